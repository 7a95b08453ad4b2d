using NsdlBcast;
using log4net;
using FTIL.Zeus.Utilities;

namespace AlertEngine
{
    public delegate void SendBcast(object strdata);
}
