
/*
 * Declares SendBcast, a callback delegate taking any market-data object.
 */
namespace AlertEngine
{
    public delegate void SendBcast(object objMarketData);
}
