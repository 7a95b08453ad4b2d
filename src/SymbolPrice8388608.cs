/*
 * Defines the 8388608 group of price records on SymbolPriceParent: one record that holds only keys
 * and seven input records. Every constructor copies its arguments onto inherited properties
 * without conversion or checks. Unlike the 16384 and 16385 input records, these input constructors
 * take PredefinedId as long rather than int.
 */
using System;

namespace AlertEngine
{
    #region 8388608
    /// <summary>
    /// Key-only record: segment, token and query id are set, and PredefinedId is written to PQID as
    /// well, so both hold the same value. Its PredefinedId parameter is int, unlike the input
    /// records below.
    /// </summary>
    [Serializable]
    public class SymbolPrice8388608 : SymbolPriceParent
    {
        public SymbolPrice8388608(long pMarketsegmentId, long pToken, int PredefinedId)
        {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PredefinedQueryId = PredefinedId;
            this.PQID = PredefinedId;
        }
    } 

    /// <summary>
    /// Full input record: seven arguments stored unchanged, with PredefinedId passed as long; a
    /// null strFormat is kept.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput8388608 : SymbolPriceParent
    {
        public SymbolPriceInput8388608(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, long PredefinedId, string strFormat, long pPQID)
        {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }
    } 

    /// <summary>
    /// Same body as SymbolPriceInput8388608; nothing depends on the suffix.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput8388608_1 : SymbolPriceParent
    {
        public SymbolPriceInput8388608_1(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, long PredefinedId, string strFormat, long pPQID)
        {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }
    } 

    /// <summary>
    /// pPQID is taken separately from PredefinedId, so the two ids may differ.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput8388608_2 : SymbolPriceParent
    {
        public SymbolPriceInput8388608_2(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, long PredefinedId, string strFormat, long pPQID)
        {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }
    } 

    /// <summary>
    /// Same direct copy; the price is not scaled.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput8388608_3 : SymbolPriceParent
    {
        public SymbolPriceInput8388608_3(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, long PredefinedId, string strFormat, long pPQID)
        {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }
    } 

    /// <summary>
    /// Same direct copy with no range checks.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput8388608_4 : SymbolPriceParent
    {
        public SymbolPriceInput8388608_4(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, long PredefinedId, string strFormat, long pPQID)
        {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }
    } 

    /// <summary>
    /// Same direct copy; QueryStamp stored as given.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput8388608_5 : SymbolPriceParent
    {
        public SymbolPriceInput8388608_5(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, long PredefinedId, string strFormat, long pPQID)
        {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }
    } 

    /// <summary>
    /// The last input variant in this group, with the same body as the others.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput8388608_6 : SymbolPriceParent
    {
        public SymbolPriceInput8388608_6(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, long PredefinedId, string strFormat, long pPQID)
        {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PriceValue = pPriceValue;
            this.QueryStampId = QueryStamp;
            this.PredefinedQueryId = PredefinedId;
            this.Format = strFormat;
            this.PQID = pPQID;
        }
    } 
    #endregion
    
}
