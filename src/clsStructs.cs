/*
 * Converts between raw byte buffers and fixed-layout structs that describe market data feed
 * messages and alert requests and results, and feeds decoded best-five quotes into a shared
 * per-segment market statistics cache. Bytes are copied into unmanaged memory and read back with
 * Marshal.PtrToStructure, and structs are turned into bytes the same way in reverse. Every wire
 * struct uses Pack = 1, so its byte size is the plain sum of its field sizes and the declared
 * field order is the byte order. Each quote struct's GetMarketDataObject looks up or creates the
 * MarketDataContent for its header's MarketSegmentId in DataAccess.dictMarketDataMarketStats, then
 * passes it the top-of-book values.
 */
using System;
using System.Runtime.InteropServices;

namespace AlertEngine
{
    /// <summary>
    /// Holds the static conversion helpers and the nested wire structs. GetMessageHeader is the
    /// only instance member, so it needs an instance, while the other helpers are called on the
    /// type.
    /// </summary>
    public class clsStructs
    {
        /// <summary>
        /// Decodes a struct of runtime type t from byteData starting at startIndex. If any step
        /// throws, the exception is logged through ErrorLog, not rethrown, and the method returns
        /// null, so callers must check for null. A null byteData ends the same way, through the
        /// NullReferenceException raised by byteData.Length.
        /// </summary>
        public static object GetStructFromBytes(Type t, byte[] byteData, Int32 startIndex)
        {
            object StructObject = null;
            try
            {
                // This is the unmanaged size, which with Pack = 1 is the sum of the fields, for
                // example 189 bytes for TagNSEEqBestFive.
                int structSize = Marshal.SizeOf(t);
                byte[] localData;
                // A buffer shorter than the struct is zero-padded up to structSize, so the
                // trailing fields read as zero instead of the copy failing. For example, 150 bytes
                // for a 189-byte struct at index 0 gains 39 zero bytes at the end. The padding
                // copies from index 0, so it only helps when startIndex is 0; with a larger
                // startIndex a short buffer still makes Marshal.Copy throw, and the method returns
                // null.
                if (byteData.Length < structSize)
                {
                     localData = new byte[structSize];
                     Buffer.BlockCopy(byteData, 0, localData, 0, byteData.Length);
                }
                else
                {
                    localData = byteData;
                }
                // Unmanaged scratch block; the finally below frees it even when copying or
                // marshaling throws.
                IntPtr ptr = Marshal.AllocHGlobal(structSize);
                try
                {
                    // Requires startIndex + structSize <= localData.Length; otherwise Marshal.Copy
                    // throws and the catch below handles it.
                    Marshal.Copy(localData, startIndex, ptr, structSize);
                    StructObject = Marshal.PtrToStructure(ptr, t);
                }
                finally
                {
                    Marshal.FreeHGlobal(ptr);
                }
            }
            catch (Exception ex)
            {
                // Logs the innermost exception's text, then execution falls through to return the
                // still-null result.
                ErrorLog.WriteLog(ex.GetBaseException().ToString());
            }
            return StructObject;
        }

        /// <summary>
        /// Generic form of the method above, with the same padding and error handling. On failure
        /// it returns default(T); for a struct type that is an all-zero instance, which cannot be
        /// told apart from a message that really held zeros.
        /// </summary>
        public static T GetStructFromBytes<T>(byte[] byteData, Int32 startIndex)
        {
            T StructObject = default(T);
            try
            {
                int structSize = Marshal.SizeOf(typeof(T));
                byte[] localData;
                if (byteData.Length < structSize)
                {
                    localData = new byte[structSize];
                    Buffer.BlockCopy(byteData, 0, localData, 0, byteData.Length);
                }
                else
                {
                    localData = byteData;
                }
                IntPtr ptr = Marshal.AllocHGlobal(structSize);
                try
                {
                    Marshal.Copy(localData, startIndex, ptr, structSize);
                    StructObject = (T)Marshal.PtrToStructure(ptr, typeof(T));
                }
                finally
                {
                    Marshal.FreeHGlobal(ptr);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog(ex.GetBaseException().ToString());
            }
            return StructObject;
        }

        /// <summary>
        /// Decodes from the first byte, the one case where zero-padding of a short buffer fully
        /// applies.
        /// </summary>
        public static T GetStructFromBytes<T>(byte[] byteData)
        {
            return GetStructFromBytes<T>(byteData, 0);
        }

        /// <summary>
        /// Unlike the static decoders, this reads only the leading header, does no padding and
        /// catches nothing. A buffer shorter than tagMessageHeader (26 bytes) makes Marshal.Copy
        /// throw to the caller. The finally frees the unmanaged block after the return value has
        /// been built.
        /// </summary>
        public tagMessageHeader GetMessageHeader(byte[] Bytes)
        {
            int headerSize = Marshal.SizeOf(typeof(tagMessageHeader));
            IntPtr ptr = Marshal.AllocHGlobal(headerSize);
            try
            {
                Marshal.Copy(Bytes, 0, ptr, headerSize);
                return (tagMessageHeader)Marshal.PtrToStructure(ptr, typeof(tagMessageHeader));
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        /// <summary>
        /// Encodes obj into a new array of exactly Marshal.SizeOf bytes in declared field order,
        /// the inverse of GetStructFromBytes. fDeleteOld is false because the freshly allocated
        /// block holds no earlier structure to release. A null obj throws from GetType.
        /// </summary>
        public static byte[] GetBytesFromStruct(object obj)
        {
            Type t = obj.GetType();
            byte[] byteData = null;
            int structSize = Marshal.SizeOf(t);
            byteData = new byte[structSize];
            IntPtr ptr = Marshal.AllocHGlobal(structSize);
            Marshal.StructureToPtr(obj, ptr, false);
            Marshal.Copy(ptr, byteData, 0, structSize);
            Marshal.FreeHGlobal(ptr);
            return byteData;
        }

        /// <summary>
        /// Equity best-five quote. It holds the 26-byte header, the last-trade fields, five buy
        /// levels then five sell levels of 10 bytes each, the buy and sell totals and the day OHLC:
        /// 189 bytes in all. Fields must keep this order and width, because marshaling maps them to
        /// consecutive bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TagNSEEqBestFive
        {
            public tagMessageHeader MsgHeader;
            public int Token;
            public int TotalQtyTraded;
            public int LastTradedPrice;
            public byte NetChangeIndicator;
            public int NetChangeFromPrevClose;
            public int LastTradedQty;
            public int LastTradedTime;
            public int AvgTradedPrice;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPBuy1;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPBuy2;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPBuy3;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPBuy4;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPBuy5;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPSell1;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPSell2;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPSell3;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPSell4;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPSell5;
            public double TotalBuy;
            public double TotalSell;
            public short MBOOrMBPIndicator;
            public int ClosePrice;
            public int OpenPrice;
            public int HighPrice;
            public int LowPrice;
            public object GetMarketDataObject()
            {
                // The cache is keyed by market segment alone. The Token given to the constructor
                // comes from the first message seen for that segment, and later messages for the
                // segment reuse that entry whatever their token.
                if (!DataAccess.dictMarketDataMarketStats.TryGetValue(MsgHeader.MarketSegmentId, out  MarketDataContent objMarketDataMarketStats))
                {
                    objMarketDataMarketStats = new MarketDataContent(MsgHeader.MarketSegmentId, Token);
                    DataAccess.dictMarketDataMarketStats.Add(MsgHeader.MarketSegmentId, objMarketDataMarketStats);
                }
                // Only level one of the depth is passed on, as MBPBuy1 and MBPSell1 price and
                // quantity. Levels two to five, TotalBuy, TotalSell, NetChangeIndicator and
                // LastTradedTime are decoded but not forwarded. This layout has no open interest
                // or lifetime range, so those argument slots and the last one get 0.
                return objMarketDataMarketStats.UpdateMarketData(Token, MsgHeader.MarketSegmentId, LastTradedPrice, OpenPrice, ClosePrice,HighPrice,LowPrice, MBPBuy1.Price, MBPSell1.Price, LastTradedQty, MBPBuy1.Qty, MBPSell1.Qty, AvgTradedPrice, TotalQtyTraded, MsgHeader.TimeStamp,0,0,0, NetChangeFromPrevClose,0);
            }
        }

        /// <summary>
        /// Derivatives variant: the same first 189 bytes as the equity quote, followed by a 20-byte
        /// open interest block and the lifetime high and low, 217 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TagNSEDervBestFive
        {
            public tagMessageHeader MsgHeader;
            public int Token;
            public int TotalQtyTraded;
            public int LastTradedPrice;
            public byte NetChangeIndicator;
            public int NetChangeFromPrevClose;
            public int LastTradedQty;
            public int LastTradedTime;
            public int AvgTradedPrice;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPBuy1;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPBuy2;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPBuy3;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPBuy4;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPBuy5;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPSell1;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPSell2;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPSell3;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPSell4;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPSell5;
            public double TotalBuy;
            public double TotalSell;
            public short MBOOrMBPIndicator;
            public int ClosePrice;
            public int OpenPrice;
            public int HighPrice;
            public int LowPrice;
            [MarshalAs(UnmanagedType.Struct)]
            public TagOpenInterestDetails OIDetails;
            public int LifeTimeHigh;
            public int LifeTimeLow;

            /// <summary>
            /// Fills one of two percentage-gap fields on objMarketData, scaled by 100 * 100 so the
            /// stored value is the percent times 100. It runs only while OpenPercentAbovePrevClose
            /// is still 0 and both Open and PClose are nonzero, which also keeps the division by
            /// PClose away from zero. When Open does not exceed PClose the below field is written
            /// instead, and an open equal to the close writes 0 there.
            /// </summary>
            void GetOpenPercentAbovePrevClose(MarketData objMarketData)
            {
                if (objMarketData.OpenPercentAbovePrevClose == 0 && objMarketData.Open != 0 && objMarketData.PClose != 0)
                {
                    if (objMarketData.Open > objMarketData.PClose)
                        objMarketData.OpenPercentAbovePrevClose = ((objMarketData.Open - objMarketData.PClose) / objMarketData.PClose) * 100 * 100;
                    else
                        objMarketData.OpenPercentBelowPrevClose = ((objMarketData.PClose - objMarketData.Open) / objMarketData.PClose) * 100 * 100;
                }
            }

            public object GetMarketDataObject()
            {
                if (!DataAccess.dictMarketDataMarketStats.TryGetValue(MsgHeader.MarketSegmentId, out  MarketDataContent objMarketDataMarketStats))
                {
                    objMarketDataMarketStats = new MarketDataContent(MsgHeader.MarketSegmentId, Token);
                    DataAccess.dictMarketDataMarketStats.Add(MsgHeader.MarketSegmentId, objMarketDataMarketStats);
                }
                // Same cache lookup as the equity quote. Here the open interest, lifetime high and
                // low and lifetime high open interest fill the slots that equity sets to 0.
                return objMarketDataMarketStats.UpdateMarketData(Token, MsgHeader.MarketSegmentId, LastTradedPrice, OpenPrice, ClosePrice, HighPrice, LowPrice, MBPBuy1.Price, MBPSell1.Price, LastTradedQty, MBPBuy1.Qty, MBPSell1.Qty, AvgTradedPrice, TotalQtyTraded, MsgHeader.TimeStamp, OIDetails.OpenInterest, LifeTimeHigh, LifeTimeLow, NetChangeFromPrevClose, OIDetails.LifeTimeHighOI);

            }

        }

        /// <summary>
        /// Commodity variant, laid out like the derivatives quote but with NumberOfTrades between
        /// the open interest block and the lifetime high and low: 221 bytes in all. NumberOfTrades
        /// is not passed on below.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TagMCXBestFive
        {
            [MarshalAs(UnmanagedType.Struct)]
            public tagMessageHeader MsgHeader;
            public int Token;
            public int TotalQtyTraded;
            public int LastTradedPrice;
            public byte NetChangeIndicator;
            public int NetChangeFromPrevClose;
            public int LastTradedQty;
            public int LastTradedTime;
            public int AvgTradedPrice;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPBuy1;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPBuy2;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPBuy3;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPBuy4;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPBuy5;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPSell1;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPSell2;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPSell3;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPSell4;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPSell5;
            public double TotalBuy;
            public double TotalSell;
            public short MBOOrMBPIndicator;
            public int ClosePrice;
            public int OpenPrice;
            public int HighPrice;
            public int LowPrice;
            [MarshalAs(UnmanagedType.Struct)]
            public TagMCXOpenInterestDetailsBestFive OIDetails;
            public int NumberOfTrades;
            public int LifeTimeHigh;
            public int LifeTimeLow;
            public object GetMarketDataObject()
            {

                if (!DataAccess.dictMarketDataMarketStats.TryGetValue(MsgHeader.MarketSegmentId, out  MarketDataContent objMarketDataMarketStats))
                {
                    objMarketDataMarketStats = new MarketDataContent(MsgHeader.MarketSegmentId, Token);
                    DataAccess.dictMarketDataMarketStats.Add(MsgHeader.MarketSegmentId, objMarketDataMarketStats);
                }

                // Same argument list as the derivatives quote, with open interest values taken
                // from this struct's own OI block type.
                return objMarketDataMarketStats.UpdateMarketData(Token, MsgHeader.MarketSegmentId, LastTradedPrice, OpenPrice, ClosePrice, HighPrice, LowPrice, MBPBuy1.Price, MBPSell1.Price, LastTradedQty, MBPBuy1.Qty, MBPSell1.Qty, AvgTradedPrice, TotalQtyTraded, MsgHeader.TimeStamp, OIDetails.OpenInterest, LifeTimeHigh, LifeTimeLow, NetChangeFromPrevClose, OIDetails.LifeTimeHighOI);
            }

        }

        /// <summary>
        /// One depth level of 10 bytes: quantity, price, then the order count as a 2-byte short.
        /// NoOfOrders is not forwarded by any GetMarketDataObject here.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TagBestFiveDetails
        {
            public int Qty;
            public int Price;
            public short NoOfOrders;
        }

        /// <summary>
        /// Five ints, 20 bytes. TagMCXOpenInterestDetailsBestFive has the identical layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TagOpenInterestDetails
        {
            /// <summary>
            /// GetMarketDataObject reads only OpenInterest and LifeTimeHighOI. The other three
            /// values are decoded but not forwarded.
            /// </summary>
            public int OpenInterest;
            public int OpenInterestHigh;
            public int OpenInterestLow;
            public int LifeTimeHighOI;
            public int LifeTimeLowOI;
        }

        /// <summary>
        /// Serves as the OI block of TagMCXBestFive, which forwards the same two values as the
        /// derivatives quote.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TagMCXOpenInterestDetailsBestFive
        {
            public int OpenInterest;
            public int OpenInterestHigh;
            public int OpenInterestLow;
            public int LifeTimeHighOI;
            public int LifeTimeLowOI;
        }

        /// <summary>
        /// Equity variant with NumberOfTrades and an 8-byte circuit limit pair after the day
        /// prices, 201 bytes in all. Neither extra field reaches UpdateMarketData.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TagBSEEqBestFive
        {
            public tagMessageHeader MsgHeader;
            public int Token;
            public int TotalQtyTraded;
            public int LastTradedPrice;
            public byte NetChangeIndicator;
            public int NetChangeFromPrevClose;
            public int LastTradedQty;
            public int LastTradedTime;
            public int AvgTradedPrice;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPBuy1;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPBuy2;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPBuy3;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPBuy4;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPBuy5;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPSell1;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPSell2;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPSell3;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPSell4;
            [MarshalAs(UnmanagedType.Struct)]
            public TagBestFiveDetails MBPSell5;
            public double TotalBuy;
            public double TotalSell;
            public short MBOOrMBPIndicator;
            public int ClosePrice;
            public int OpenPrice;
            public int HighPrice;
            public int LowPrice;
            public int NumberOfTrades;
            public TagCircuitLimit CircuitLimit;
            public object GetMarketDataObject()
            {
                if (!DataAccess.dictMarketDataMarketStats.TryGetValue(MsgHeader.MarketSegmentId, out MarketDataContent objMarketDataMarketStats))
                {
                    objMarketDataMarketStats = new MarketDataContent(MsgHeader.MarketSegmentId, Token);
                    DataAccess.dictMarketDataMarketStats.Add(MsgHeader.MarketSegmentId, objMarketDataMarketStats);
                }
                // Passes the same zero slots as TagNSEEqBestFive.
                return objMarketDataMarketStats.UpdateMarketData(Token, MsgHeader.MarketSegmentId, LastTradedPrice, OpenPrice, ClosePrice, HighPrice, LowPrice, MBPBuy1.Price, MBPSell1.Price, LastTradedQty, MBPBuy1.Qty, MBPSell1.Qty, AvgTradedPrice, TotalQtyTraded, MsgHeader.TimeStamp, 0, 0, 0, NetChangeFromPrevClose,0);
            }
        }

        /// <summary>
        /// Two 4-byte limits, upper then lower, 8 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TagCircuitLimit
        {
            public int UpperCircuit;
            public int LowerCircuit;
        }

        /// <summary>
        /// Alert query record of 139 bytes. Each ByValTStr string occupies exactly its SizeConst
        /// bytes (6, 6 and 15). QueryInputs always spans ten Int64 values, 80 bytes, however many
        /// inputs a query uses. Token and MarketSegmentId are 8 bytes here, unlike the 4-byte
        /// fields in the quote and token structs.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct structClientAlert
        {
            public int QueryId;
            public UInt64 QueryStampId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
            public string GroupCode;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
            public string Clientid;
            public Int64 Token;
            public Int64 MarketSegmentId;
            public Int16 ReoccurenceFlag;
            public Int16 CarryForwardFlag;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public Int64[] QueryInputs;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
            public string strRemark;
        }

        /// <summary>
        /// Common message header of 26 bytes (4 + 3 + 2 + 2 + 9 + 2 + 4). Its MarketSegmentId is
        /// the key into the shared market statistics cache.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct tagMessageHeader
        {
            public Int32 TimeStamp;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
            public String AlphaChar;
            public Int16 MsgCode;
            public Int16 ErrorCode;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
            public String TimeStamp1;
            public Int16 MsgLength;
            public Int32 MarketSegmentId;
        }

        /// <summary>
        /// Same fields as tagMessageHeader but with a 2-byte MarketSegmentId, 24 bytes in all. The
        /// two layouts are not interchangeable: reading one with the other shifts every following
        /// field by two bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct tagMessageHeaderShort
        {
            public Int32 TimeStamp;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
            public String AlphaChar;
            public Int16 MsgCode;
            public Int16 ErrorCode;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
            public String TimeStamp1;
            public Int16 MsgLength;
            public Int16 MarketSegmentId;
        }

        /// <summary>
        /// Alert result of 1101 bytes, most of it the 1024-byte result text. QueryStampId is 8
        /// bytes here.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct tagNesperAlertResult
        {
            public tagMessageHeader tagMsgeHeader;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public String DealerId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
            public String GroupCode;
            public UInt64 QueryStampId;
            
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public String strResult;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
            public string strRemark;
            public Int32 Token;
            public Int16 AlertSubscriptionType;
        }

        /// <summary>
        /// Custom alert request of 1137 bytes. QueryStampId is a 4-byte UInt32 here, while the
        /// other alert structs use 8 bytes, so a stamp must fit in 32 bits to round-trip through
        /// this layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct tagNesperCustomAlert
        {
            public tagMessageHeader tagMsgeHeader;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public String DealerId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
            public String GroupCode;

            /// <summary>
            /// Embedded inline as 8 bytes, segment then token, not as a reference.
            /// </summary>
            public tagNesperUniqueToken NesperUniqueToken;

            public Int16 CarryForwardFlag;
            public Int16 ReoccurenceFlag;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public String strQueryname;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public String strUserQuery;

            public UInt32 QueryStampId;
            public Int16 AlertSubscriptionType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
            public String strRemark;
        }

        /// <summary>
        /// One predefined query entry of 98 bytes with no header of its own. It appears as an
        /// element of the AlertQuery array in the multiple-alert struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct tagNesperPredefinedAlert
        {
            public Int32 PreDefinedQueryId;
            public Int16 CarryForwardFlag;
            public Int16 ReoccurenceFlag;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public Int64[] QueryInputs;
            public UInt64 QueryStampId;
            public Int16 AlertSubscriptionType;
        }

        /// <summary>
        /// Batch request of 2427 bytes. AlertQuery always occupies 20 slots and MultipleTokens 50
        /// slots, whatever NoOfRecords and NoOfTokens hold.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct tagNesperPredefinedMultipleAlert
        {
            public tagMessageHeader tagMsgeHeader;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public String DealerId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
            public String GroupCode;

            public Int16 NoOfRecords;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public tagNesperPredefinedAlert[] AlertQuery;

            public Int16 NoOfTokens;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
            public tagNesperUniqueToken[] MultipleTokens;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
            public string strRemark;

        }

        /// <summary>
        /// Segment and token pair, 8 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct tagNesperUniqueToken
        {
            public Int32 MarketSegmentId;
            public Int32 Token;
        }
    }
}
