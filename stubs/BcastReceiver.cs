// Stand-in for the maker's broadcast receiver library (namespace RENBEMEX.ODIN.BcastReceiver):
// a UDP listener that hands every datagram to the program as an ArrayList of byte[], and the two
// enums of the feed's message codes and exchange segments.
using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace RENBEMEX.ODIN.BcastReceiver
{
    // The feed's message codes (Int16, in the header's MsgCode).
    public enum BroadcastMessage : short
    {
        NSE_EQ_MARKET_BEST_FIVE = 7201,
        NSE_DERV_MARKET_BEST_FIVE = 7202,
        NSE_CURRENCY_MARKET_BEST_FIVE = 7203,
        BSE_EQ_MARKET_BEST_FIVE = 7204
    }

    // Market segment ids as the header's MarketSegmentId carries them.
    public enum ExchangeType
    {
        tagExchangeMCXFO = 1,
        tagExchangeNCDEXFO = 2,
        tagExchangeNSXFO = 8,
        tagExchangeCDSEFO = 16,
        tagExchangeNSESLB = 32,
        tagExchangeMF = 128
    }

    public class BcastConfig
    {
        public string REMOTE_MULTICAST_IP_ADDRESS;
        public string REMOTE_UDP_IP_ADDRESS;
        public string LOCAL_UDP_IP_ADDRESS;
        public int REMOTE_UDP_PORT;
        public int SKIP_FACTOR;
    }

    public class AutoQueue
    {
        public delegate void AutoQueueEnqueued(object sender, object data);
    }

    public class NotificationEventArgs : EventArgs
    {
        public NotificationEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }

    public delegate void NotificationEventHandler(object sender, NotificationEventArgs e);

    public static class Notifier
    {
        public static event NotificationEventHandler Notification;

        internal static void Notify(object sender, string message)
        {
            NotificationEventHandler handler = Notification;
            if (handler != null)
            {
                handler(sender, new NotificationEventArgs(message));
            }
        }
    }

    public class UDPReceiver
    {
        private BcastConfig config;
        private AutoQueue.AutoQueueEnqueued callback;
        private UdpClient client;
        private volatile bool stopped;

        public void Initialize(BcastConfig config, AutoQueue.AutoQueueEnqueued callback)
        {
            this.config = config;
            this.callback = callback;
        }

        public void Start()
        {
            IPAddress local = string.IsNullOrEmpty(config.LOCAL_UDP_IP_ADDRESS) ? IPAddress.Any : IPAddress.Parse(config.LOCAL_UDP_IP_ADDRESS);
            client = new UdpClient();
            client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            client.Client.Bind(new IPEndPoint(local, config.REMOTE_UDP_PORT));
            if (!string.IsNullOrEmpty(config.REMOTE_MULTICAST_IP_ADDRESS))
            {
                try
                {
                    client.JoinMulticastGroup(IPAddress.Parse(config.REMOTE_MULTICAST_IP_ADDRESS), local);
                }
                catch (Exception ex)
                {
                    Notifier.Notify(this, "joining " + config.REMOTE_MULTICAST_IP_ADDRESS + " failed: " + ex.Message);
                }
            }
            Thread receiver = new Thread(Receive);
            receiver.IsBackground = true;
            receiver.Name = "UDPReceiver";
            receiver.Start(client);
        }

        private void Receive(object state)
        {
            UdpClient udp = (UdpClient)state;
            IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
            while (true)
            {
                byte[] datagram;
                try
                {
                    datagram = udp.Receive(ref sender);
                }
                catch (Exception ex)
                {
                    if (!stopped)
                    {
                        Notifier.Notify(this, "receive failed: " + ex.Message);
                    }
                    return;
                }
                try
                {
                    callback(this, new ArrayList { datagram });
                }
                catch (Exception ex)
                {
                    Notifier.Notify(this, "handler failed: " + ex.Message);
                }
            }
        }

        public void Stop()
        {
            stopped = true;
            if (client != null)
            {
                client.Close();
                client = null;
            }
        }
    }
}
