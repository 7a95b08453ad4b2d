// Stand-in for the maker's message-bus library (namespace FTIL.Zeus.ZeBusWrapper). Only the ZMQ
// connector the program uses, handing on to the NetMQ package. Each connection binds one
// endpoint named in its ini section:
//   ENDPOINT  the address to bind, e.g. tcp://127.0.0.1:5601
//   MODE      READ  - a PULL socket; every message received is handed to the handler
//             WRITE - a PUSH socket; WriteAll sends one message to a connected consumer
using System;
using System.Threading;
using NetMQ;
using NetMQ.Sockets;
using RENBEMEX.Zeus.Utilities;

namespace FTIL.Zeus.ZeBusWrapper
{
    public enum ZEBUS_CONNECTOR_TYPE
    {
        ZMQ
    }

    public struct tagZMIR_ConfigData
    {
        public string Endpoint;
        public string Mode;
    }

    public static class ZeBus_PInvoke
    {
        public static tagZMIR_ConfigData GetConfigData(string iniFileName, string section)
        {
            IniFile ini = new IniFile(iniFileName);
            tagZMIR_ConfigData config = new tagZMIR_ConfigData();
            config.Endpoint = ini.GetString(section, "ENDPOINT", "");
            config.Mode = ini.GetString(section, "MODE", "").Trim().ToUpperInvariant();
            return config;
        }
    }

    public class DotNetZebus
    {
        public delegate void DotNetZebusDataHandlerDelegate(byte[] bytes, IntPtr hHandle);

        public DotNetZebusDataHandlerDelegate DotNetZebusDataHandlerDelegateFunction;

        // How long WriteAll waits for a consumer before it gives up.
        private static readonly TimeSpan SendTimeout = TimeSpan.FromMilliseconds(200);

        private readonly string name;
        private NetMQSocket socket;
        private volatile bool connected;

        public DotNetZebus(string name, string connectionName, ZEBUS_CONNECTOR_TYPE type)
        {
            this.name = name;
        }

        public bool Connect(tagZMIR_ConfigData config)
        {
            try
            {
                if (config.Mode == "READ")
                {
                    socket = new PullSocket();
                }
                else if (config.Mode == "WRITE")
                {
                    socket = new PushSocket();
                }
                else
                {
                    return false;
                }
                socket.Options.Linger = TimeSpan.Zero;
                socket.Bind(config.Endpoint);
            }
            catch (Exception)
            {
                if (socket != null)
                {
                    socket.Dispose();
                    socket = null;
                }
                return false;
            }
            connected = true;
            if (socket is PullSocket)
            {
                Thread reader = new Thread(Receive);
                reader.IsBackground = true;
                reader.Name = name;
                reader.Start();
            }
            return true;
        }

        private void Receive()
        {
            while (connected)
            {
                byte[] bytes;
                bool received;
                lock (this)
                {
                    if (!connected)
                    {
                        break;
                    }
                    received = socket.TryReceiveFrameBytes(TimeSpan.FromMilliseconds(100), out bytes);
                }
                DotNetZebusDataHandlerDelegate handler = DotNetZebusDataHandlerDelegateFunction;
                if (received && handler != null)
                {
                    handler(bytes, IntPtr.Zero);
                }
            }
        }

        public void WriteAll(byte[] data)
        {
            lock (this)
            {
                if (!connected)
                {
                    throw new InvalidOperationException(name + " is not connected");
                }
                if (!socket.TrySendFrame(SendTimeout, data))
                {
                    throw new TimeoutException(name + " has no consumer");
                }
            }
        }

        public void Disconnect()
        {
            lock (this)
            {
                connected = false;
                if (socket != null)
                {
                    socket.Dispose();
                    socket = null;
                }
            }
        }
    }
}
