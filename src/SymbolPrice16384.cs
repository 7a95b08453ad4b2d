/*
 * Defines the 16384 group of price records on SymbolPriceParent: one record that holds only keys
 * and seven input records. Every constructor copies its arguments straight onto inherited
 * properties. None of them converts, scales, validates or looks anything up, so values arrive
 * exactly as the caller passed them.
 */
using System;

namespace AlertEngine
{
    #region 16384
    /// <summary>
    /// Key-only record: sets segment, token and query id, and writes PredefinedId into PQID as
    /// well, so both hold the same number. PriceValue, QueryStampId and Format are not assigned
    /// here.
    /// </summary>
    [Serializable]
    public class SymbolPrice16384 : SymbolPriceParent
    {
        public SymbolPrice16384(long pMarketsegmentId, long pToken, int PredefinedId)
        {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PredefinedQueryId = PredefinedId;
            this.PQID = PredefinedId;
        }
    } 

    /// <summary>
    /// Full input record: all seven arguments are stored unchanged, including a null strFormat.
    /// Unlike the option builders, nothing is divided by 100.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput16384 : SymbolPriceParent
    {
        public SymbolPriceInput16384(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, string strFormat, long pPQID)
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
    /// Same body as SymbolPriceInput16384; nothing in the constructor depends on the numeric
    /// suffix.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput16384_1 : SymbolPriceParent
    {
        public SymbolPriceInput16384_1(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, string strFormat, long pPQID)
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
    /// PredefinedId and pPQID are separate arguments here, so unlike SymbolPrice16384 the two ids
    /// can differ.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput16384_2 : SymbolPriceParent
    {
        public SymbolPriceInput16384_2(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, string strFormat, long pPQID)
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
    /// Same seven-argument copy; a price of 0 or a negative value is stored as is.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput16384_3 : SymbolPriceParent
    {
        public SymbolPriceInput16384_3(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, string strFormat, long pPQID)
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
    /// Same seven-argument copy with no checks on token or segment.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput16384_4 : SymbolPriceParent
    {
        public SymbolPriceInput16384_4(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, string strFormat, long pPQID)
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
    /// Same seven-argument copy; QueryStamp goes to QueryStampId unchanged.
    /// </summary>
    [Serializable]
    public class SymbolPriceInput16384_5 : SymbolPriceParent
    {
        public SymbolPriceInput16384_5(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, string strFormat, long pPQID)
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
    public class SymbolPriceInput16384_6 : SymbolPriceParent
    {
        public SymbolPriceInput16384_6(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, string strFormat, long pPQID)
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
