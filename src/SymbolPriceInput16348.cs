/*
 * Defines five input records, numbered _2 to _6, on SymbolPriceParent. Each constructor copies
 * segment, token, price, stamp, query id, format and PQID straight onto inherited properties, with
 * no conversion, scaling or validation. Their bodies match the 16384 and 16385 input records, with
 * PredefinedId typed int.
 */
using System;

namespace AlertEngine
{
    #region 16348
    /// <summary>
    /// Stores all seven arguments unchanged; a null strFormat stays null.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput16348_2 : SymbolPriceParent
    {
        public SymbolPriceInput16348_2(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, string strFormat, long pPQID)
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
    /// Same body as SymbolPriceInput16348_2; PredefinedId and pPQID are set independently.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput16348_3 : SymbolPriceParent
    {
        public SymbolPriceInput16348_3(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, string strFormat, long pPQID)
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
    public class SymbolPriceInput16348_4 : SymbolPriceParent
    {
        public SymbolPriceInput16348_4(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, string strFormat, long pPQID)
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
    /// Same direct copy with no checks on segment or token.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput16348_5 : SymbolPriceParent
    {
        public SymbolPriceInput16348_5(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, string strFormat, long pPQID)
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
    /// The last variant in this file, with the same body as the others.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput16348_6 : SymbolPriceParent
    {
        public SymbolPriceInput16348_6(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, string strFormat, long pPQID)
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
