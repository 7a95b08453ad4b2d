/*
 * Defines the 16385 group of price records on SymbolPriceParent: one record that holds only keys
 * and seven input records. Every constructor assigns its arguments directly to inherited
 * properties. Nothing is scaled, validated or looked up, unlike the option builders, which divide
 * the spot price by 100 and read dictScriptMaster.
 */
using System;
namespace AlertEngine
{
    #region 16385
    /// <summary>
    /// Key-only record: segment, token and query id are set, and PredefinedId is copied into PQID
    /// too, so the two ids match. Price, stamp and format are left unassigned.
    /// </summary>
    [Serializable]
    public class SymbolPrice16385 : SymbolPriceParent
    {
        public SymbolPrice16385(long pMarketsegmentId, long pToken, int PredefinedId)
        {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PredefinedQueryId = PredefinedId;
            this.PQID = PredefinedId;
        }
    } 

    /// <summary>
    /// Full input record: the price, stamp, query id, format string and PQID are stored exactly as
    /// passed; a null strFormat stays null.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput16385 : SymbolPriceParent
    {
        public SymbolPriceInput16385(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, string strFormat, long pPQID)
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
    /// Same body as SymbolPriceInput16385; no line in it depends on the suffix.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput16385_1 : SymbolPriceParent
    {
        public SymbolPriceInput16385_1(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, string strFormat, long pPQID)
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
    /// PQID comes from its own argument here, so it need not equal PredefinedQueryId.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput16385_2 : SymbolPriceParent
    {
        public SymbolPriceInput16385_2(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, string strFormat, long pPQID)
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
    /// Same direct copy; the price is not divided by 100.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput16385_3 : SymbolPriceParent
    {
        public SymbolPriceInput16385_3(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, string strFormat, long pPQID)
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
    /// Same direct copy with no range checks on segment or token.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput16385_4 : SymbolPriceParent
    {
        public SymbolPriceInput16385_4(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, string strFormat, long pPQID)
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
    /// Same direct copy; QueryStamp is stored as given.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput16385_5 : SymbolPriceParent
    {
        public SymbolPriceInput16385_5(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, string strFormat, long pPQID)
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
    public class SymbolPriceInput16385_6 : SymbolPriceParent
    {
        public SymbolPriceInput16385_6(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, string strFormat, long pPQID)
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
