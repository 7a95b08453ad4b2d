/*
 * Receives exchange broadcast packets over UDP, decodes the message types it knows, and raises a
 * static event with the resulting market data object. A StartBcast overload reads addresses and
 * port from an INI file or an XML element, then the five-argument overload starts a UDPReceiver
 * whose callback, OnBrodcastReceived, splits each batch onto the static objBcastRecvQueue. That
 * queue's handler, ProcessBcast, inserts two bytes into each packet when flagLongShort is 1, reads
 * the header, decodes by message code and dispatches through ProcessBcastStruct to
 * SendBcastPacket. The constructor must run before packets arrive, since it creates the queue the
 * callback writes to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Collections;
using System.Net;
using System.Net.Sockets;


using RENBEMEX.ODIN.BcastReceiver;
using AlertMessageQueue;
using RENBEMEX.Zeus.Utilities;

namespace AlertEngine
{
    /// <summary>
    /// Each instance holds only the receiver and the last decoded object; the queue, the flag and
    /// the event are static.
    /// </summary>
    internal class clsBcastReciever
    {
        /// <summary>
        /// Static, so every instance raises to the same subscribers; the handler receives the
        /// market data object.
        /// </summary>
        public static event SendBcast SendBacstEvent;
        /// <summary>
        /// Each constructor call assigns a new queue here, so the static callback feeds the queue
        /// of the most recently built instance.
        /// </summary>
        public static AlertQueue objBcastRecvQueue; //Consuming Queue - Incoming Broadcast Udp Packet       

        /// <summary>
        /// Replaced on each StartBcast call; StopBcast stops only the receiver from the latest
        /// call.
        /// </summary>
        private UDPReceiver UdpBroadcast;

        /// <summary>
        /// Holds the last decoded market data object between decoding and dispatch in ProcessBcast.
        /// </summary>
        private Object objMkt;

        /// <summary>
        /// Creates the consuming queue and attaches ProcessBcast as its dequeue handler; no socket
        /// is opened until StartBcast.
        /// </summary>
        public clsBcastReciever()
        {
            //Instantiating message queue.        
            objBcastRecvQueue = AlertQueue.CreateQueue("objBcastRecvQueue", true, ZEBUS_QUEUE_TYPE.LongConsumingDataService);
            //Adding a event handler to the queue which will process incoming broadcast udp packets
            objBcastRecvQueue.DataDequeueHandlerDelegateFunction += ProcessBcast;
        }
        /// <summary>
        /// Reads the BROADCAST section with empty addresses, port 9999 and skip factor 0 as the
        /// fallback arguments, then hands off to the five-argument overload.
        /// </summary>
        public void StartBcast(IniFile piniNesper)
        {
            string REMOTE_MULTICAST_IP_ADDRESS = "";
            string REMOTE_UDP_IP_ADDRESS = "";
            string LOCAL_UDP_IP_ADDRESS = "";
            int REMOTE_UDP_PORT = 9999;
            int SKIP_FACTOR = 0;

            REMOTE_MULTICAST_IP_ADDRESS = piniNesper.GetString("BROADCAST", "REMOTE_MULTICAST_IP_ADDRESS", "");
            REMOTE_UDP_IP_ADDRESS = piniNesper.GetString("BROADCAST", "REMOTE_UDP_IP_ADDRESS", "");
            LOCAL_UDP_IP_ADDRESS = piniNesper.GetString("BROADCAST", "LOCAL_UDP_IP_ADDRESS", "");
            REMOTE_UDP_PORT = piniNesper.GetInt32("BROADCAST", "REMOTE_UDP_PORT", 9999);
            SKIP_FACTOR = piniNesper.GetInt32("BROADCAST", "SKIP_FACTOR", 0);
            // Set before the receiver starts, so the first packets are decoded with it too.
            flagLongShort = piniNesper.GetInt32("OTHER_SETTINGS", "SHORT_MARKET_SEGMENT", 0);
            StartBcast(REMOTE_MULTICAST_IP_ADDRESS, REMOTE_UDP_IP_ADDRESS, LOCAL_UDP_IP_ADDRESS, REMOTE_UDP_PORT,SKIP_FACTOR);
            
        }

        /// <summary>
        /// Reads the same settings from a BroadCast element; an unparsable port falls back to 9999
        /// and an unparsable skip factor becomes zero, and a missing attribute throws on the Value
        /// read.
        /// </summary>
        public void StartBcast(XElement elePredefinedQueryXMLObject)
        {
            string REMOTE_MULTICAST_IP_ADDRESS = "";
            string REMOTE_UDP_IP_ADDRESS = "";
            string LOCAL_UDP_IP_ADDRESS = "";
            int REMOTE_UDP_PORT = 9999;
            int SKIP_FACTOR=0;

            // Attributes on this sequence returns matches from every BroadCast element in document
            // order, so FirstOrDefault takes each value from the first element that has it.
            IEnumerable<XElement> xeBroadCast = elePredefinedQueryXMLObject.Descendants("BroadCast");
            REMOTE_MULTICAST_IP_ADDRESS = xeBroadCast.Attributes("REMOTE_MULTICAST_IP_ADDRESS").FirstOrDefault().Value;
            REMOTE_UDP_IP_ADDRESS = xeBroadCast.Attributes("REMOTE_UDP_IP_ADDRESS").FirstOrDefault().Value;
            LOCAL_UDP_IP_ADDRESS = xeBroadCast.Attributes("LOCAL_UDP_IP_ADDRESS").FirstOrDefault().Value;
            if (!int.TryParse(xeBroadCast.Attributes("REMOTE_UDP_PORT").FirstOrDefault().Value, out REMOTE_UDP_PORT))
                REMOTE_UDP_PORT = 9999;
            int.TryParse(xeBroadCast.Attributes("SKIP_FACTOR").FirstOrDefault().Value, out SKIP_FACTOR);
            // Hands the parsed values to the five-argument overload, which does the actual start.
            StartBcast(REMOTE_MULTICAST_IP_ADDRESS, REMOTE_UDP_IP_ADDRESS, LOCAL_UDP_IP_ADDRESS, REMOTE_UDP_PORT,SKIP_FACTOR);
           
        }

        /// <summary>
        /// Returns the last IPv4 address in the host's DNS entry, since each match overwrites the
        /// previous one, or an empty string when there is none; "InterNetwork" is the AddressFamily
        /// name for IPv4.
        /// </summary>
        public static string GetLocalIPAddress()
        {
            string VarIPAddress = "";
            // Dns.GetHostEntry resolves the local host name, so the list holds this machine's
            // addresses as DNS reports them.
            IPHostEntry hostEntry = Dns.GetHostEntry(Dns.GetHostName());
            foreach (IPAddress ipAddress in hostEntry.AddressList)
            {
                if (ipAddress.AddressFamily.ToString() == "InterNetwork")
                {
                    VarIPAddress = ipAddress.ToString();
                }
            }
            return VarIPAddress;
        }

        /// <summary>
        /// A failure while starting is logged and thrown on to the caller, so the start stops
        /// there.
        /// </summary>
        public void StartBcast(string REMOTE_MULTICAST_IP_ADDRESS, string REMOTE_UDP_IP_ADDRESS, string LOCAL_UDP_IP_ADDRESS, int REMOTE_UDP_PORT,int SKIP_FACTOR)
        {
            try
            {
                BcastConfig objBcast = new BcastConfig();

                // The three address strings are passed through unchanged; an empty string from a
                // missing INI key reaches the receiver as is.
                objBcast.REMOTE_MULTICAST_IP_ADDRESS = REMOTE_MULTICAST_IP_ADDRESS;
                objBcast.REMOTE_UDP_IP_ADDRESS = REMOTE_UDP_IP_ADDRESS;
                objBcast.LOCAL_UDP_IP_ADDRESS = LOCAL_UDP_IP_ADDRESS;
                objBcast.REMOTE_UDP_PORT = REMOTE_UDP_PORT;
                objBcast.SKIP_FACTOR = 0;
                // Binds the static OnBrodcastReceived to the delegate type the receiver's
                // Initialize takes.
                AutoQueue.AutoQueueEnqueued objAutoQueue = OnBrodcastReceived;
                // Subscribes to a static notifier; an earlier call's handler is removed first, so
                // each message is logged once.
                RENBEMEX.ODIN.BcastReceiver.Notifier.Notification -= new NotificationEventHandler(Notifier_Notification);
                RENBEMEX.ODIN.BcastReceiver.Notifier.Notification += new NotificationEventHandler(Notifier_Notification);
                UdpBroadcast = new UDPReceiver();
                UdpBroadcast.Initialize(objBcast, objAutoQueue);
                UdpBroadcast.Start();
            }
            catch (Exception Ex)
            {
                ErrorLog.WriteLog(Ex.GetBaseException().ToString());
                // A bare throw keeps the original stack trace.
                throw;
            }
        }
        /// <summary>
        /// Forwards each receiver notification message to the error log with a fixed prefix.
        /// </summary>
        void Notifier_Notification(object sender, NotificationEventArgs e)
        {
            ErrorLog.WriteLog("UDPReceiver :: " + e.Message);
        }
        /// <summary>
        /// Needs a prior successful StartBcast, since UdpBroadcast is null until then.
        /// </summary>
        public void StopBcast()
        {
            UdpBroadcast.Stop();
        }

        /// <summary>
        /// Static so it can be bound without an instance; data that is not an ArrayList is ignored,
        /// and each element of a list is enqueued on its own, in list order.
        /// </summary>
        public static void OnBrodcastReceived(object Sender, object data)
        {
            if (data is ArrayList)
            {
                ArrayList listOfBroadcast = data as ArrayList;

                foreach (var broadcast in listOfBroadcast)
                {
                    objBcastRecvQueue.Enqueue(broadcast);
                }                
            }
        }

        /// <summary>
        /// 0 passes packets through as received and 1 inserts two bytes; only the INI StartBcast
        /// overload sets it, so the XML overload leaves the earlier value.
        /// </summary>
        public static int flagLongShort=0;

        /// <summary>
        /// Event executed by Bcast queue to process broadcast udp packets
        /// </summary>
        /// <param name="objBcastMsg"></param>
        private void ProcessBcast(Object objBcastMsg)
        {
                byte[] objBcastPacket = null;
                switch (flagLongShort)
                {
                    case 0:
                        {
                            objBcastPacket = objBcastMsg as byte[];
                            break;
                        }
                    case 1:
                        {
                            // Widens by two bytes at offset 24: a 100-byte packet becomes 102
                            // bytes, bytes 0 to 23 keep their place, bytes 24 to 99 move to 26 to
                            // 101, and bytes 24 and 25 stay zero because a new array starts
                            // zeroed.
                            var shortPacket = objBcastMsg as byte[];
                            objBcastPacket = new byte[shortPacket.Length + 2];
                            System.Buffer.BlockCopy(shortPacket, 0, objBcastPacket, 0, 24);
                            System.Buffer.BlockCopy(shortPacket, 24, objBcastPacket, 26, shortPacket.Length - 24);
                            break;
                        }
                }
                
                // The header is read from the start of the possibly widened packet; its MsgCode
                // picks the body layout and its MarketSegmentId picks the dispatch case.
                clsStructs.tagMessageHeader objMessageHeader = clsStructs.GetStructFromBytes<clsStructs.tagMessageHeader>(objBcastPacket);

                // Only these four message codes are decoded; a packet with any other code is not
                // dispatched.
                switch (objMessageHeader.MsgCode)
                {
                    // Each case reads the whole packet into the matching struct and converts it to
                    // a market data object before dispatch by segment.
                    case (int)BroadcastMessage.NSE_CURRENCY_MARKET_BEST_FIVE:
                        clsStructs.TagMCXBestFive objTagMCXBestFive = clsStructs.GetStructFromBytes<clsStructs.TagMCXBestFive>(objBcastPacket);
                        objMkt = objTagMCXBestFive.GetMarketDataObject();
                        ProcessBcastStruct(objMkt, objMessageHeader.MarketSegmentId);
                        break;

                    case (int)BroadcastMessage.NSE_EQ_MARKET_BEST_FIVE:
                        clsStructs.TagNSEEqBestFive objTagNSEEqBestFive = clsStructs.GetStructFromBytes<clsStructs.TagNSEEqBestFive>(objBcastPacket);
                        objMkt = objTagNSEEqBestFive.GetMarketDataObject();
                        ProcessBcastStruct(objMkt, objMessageHeader.MarketSegmentId);
                        break;

                    case (int)BroadcastMessage.NSE_DERV_MARKET_BEST_FIVE:
                        clsStructs.TagNSEDervBestFive objTagNSEDervBestFive = clsStructs.GetStructFromBytes<clsStructs.TagNSEDervBestFive>(objBcastPacket);
                        objMkt = objTagNSEDervBestFive.GetMarketDataObject();
                        ProcessBcastStruct(objMkt, objMessageHeader.MarketSegmentId);
                        break;

                    case (int)BroadcastMessage.BSE_EQ_MARKET_BEST_FIVE:
                        clsStructs.TagBSEEqBestFive objTagBSEEqBestFive = clsStructs.GetStructFromBytes<clsStructs.TagBSEEqBestFive>(objBcastPacket);
                        objMkt = objTagBSEEqBestFive.GetMarketDataObject();
                        ProcessBcastStruct(objMkt, objMessageHeader.MarketSegmentId);
                        break;
                }
        }
        /// <summary>
        /// Casts the decoded object to the MarketData type for the header's segment id before
        /// sending; the as cast gives null, not an exception, when the object is of another type.
        /// </summary>
        void ProcessBcastStruct(object objMktdata, int MarketSegmentId)
        {
                // Segments with no case here are dropped.
                switch (MarketSegmentId)
                {
                    // Cases mix ExchangeType and MarketData.MktSegment constants, so their values
                    // must differ or the switch fails to compile; a segment equal to
                    // tagExchangeMCXFO, for instance, is sent as MarketData1.
                    case (int)ExchangeType.tagExchangeMCXFO:
                        MarketData1 oMarketData1 = objMktdata as MarketData1;
                        SendBcastPacket(oMarketData1);
                        break;

                    case (int)ExchangeType.tagExchangeNCDEXFO:
                        MarketData2 oMarketData2 = objMktdata as MarketData2;
                        SendBcastPacket(oMarketData2);
                        break;

                    case (int)MarketData.MktSegment.FO_FX:
                        MarketData4 oMarketData4 = objMktdata as MarketData4;
                        SendBcastPacket(oMarketData4);
                        break;

                    case (int)ExchangeType.tagExchangeNSXFO:
                        MarketData8 oMarketData8 = objMktdata as MarketData8;
                        SendBcastPacket(oMarketData8);
                        break;
                    case (int)ExchangeType.tagExchangeCDSEFO:
                        MarketData16 oMarketData16 = objMktdata as MarketData16;
                        SendBcastPacket(oMarketData16);
                        break;

                    case (int)ExchangeType.tagExchangeNSESLB:
                        MarketData32 oMarketData32 = objMktdata as MarketData32;
                        SendBcastPacket(oMarketData32);
                        break;

                    case (int)MarketData.MktSegment.CD:
                        MarketData64 oMarketData64 = objMktdata as MarketData64;
                        SendBcastPacket(oMarketData64);
                        break;

                    case (int)ExchangeType.tagExchangeMF:
                        MarketData128 oMarketData128 = objMktdata as  MarketData128;
                        SendBcastPacket(oMarketData128);
                        break;

                    case (int)MarketData.MktSegment.FO:
                        MarketData256 oMarketData256 = objMktdata as  MarketData256;
                        SendBcastPacket(oMarketData256);
                        break;
                    case (int)MarketData.MktSegment.SLBM:
                        MarketData257 oMarketData257 = objMktdata as  MarketData257;
                        SendBcastPacket(oMarketData257);
                        break;
                    case (int)MarketData.MktSegment.FO_IRD:
                    MarketData512 oMarketData512 = objMktdata as MarketData512;
                    SendBcastPacket(oMarketData512);
                    break;

                    case (int)MarketData.MktSegment.BSE:
                        MarketData1024 oMarketData1024 = objMktdata as MarketData1024;
                        SendBcastPacket(oMarketData1024);
                        break;

                    case (int)MarketData.MktSegment.BSE_SmeEquity:
                        MarketData1025 oMarketData1025 = objMktdata as MarketData1025;
                        SendBcastPacket(oMarketData1025);
                        break;

                    case (int)MarketData.MktSegment.BSE_CurrencyFutures:
                        MarketData2048 oMarketData2048 = objMktdata as MarketData2048;
                        SendBcastPacket(oMarketData2048);
                        break;

                    case (int)MarketData.MktSegment.COMMODITY:
                        MarketData2049 oMarketData2049= objMktdata as MarketData2049;
                        SendBcastPacket(oMarketData2049);
                        break;

                    case (int)MarketData.MktSegment.CX:
                        MarketData4096 oMarketData4096 = objMktdata as MarketData4096;
                        SendBcastPacket(oMarketData4096);
                        break;
                    case 16348:
                        MarketData16348 oMarketData16348 = objMktdata as MarketData16348;
                        SendBcastPacket(oMarketData16348);
                        break;
                    case (int)MarketData.MktSegment.MCX:
                        MarketData16384 oMarketData16384 = objMktdata as MarketData16384;
                        SendBcastPacket(oMarketData16384);
                        break;
                    case (int)MarketData.MktSegment.FO_FXFUTURE:
                        MarketData8388608 oMarketData8388608 = objMktdata as MarketData8388608;
                        SendBcastPacket(oMarketData8388608);
                        break;

                    case (int)MarketData.MktSegment.MF:
                        MarketData16385 oMarketData16385 = objMktdata as MarketData16385;
                        SendBcastPacket(oMarketData16385);
                        break;
                }
        }
        /// <summary>
        /// Raises the static event only when it has subscribers; the argument is a market data
        /// object.
        /// </summary>
        public void SendBcastPacket(object objMarketData)
        {
            if (SendBacstEvent != null)
                SendBacstEvent(objMarketData);
        }
    }
}
