/*
 * Declares serializable records for a query stamp, a market segment and a token, all long, that
 * only store values. DeleteSymbolPrice64 is filled by its constructor. DeleteSymbolPriceInput64
 * and its _1 to _6 variants derive from DeleteSymbolPriceInputParent and get only the stamp at
 * construction. QueryDeleteOption64 keeps the stamp on its QueryDeleteOptionObject base.
 */
namespace AlertEngine
{
    using System;

    [Serializable]
    public class DeleteSymbolPrice64
    {
        /// <summary>
        /// The arguments are stamp, segment, token, while Token is declared ahead of MarketSegment.
        /// Because all three are long, the compiler accepts a swapped call.
        /// </summary>
        public DeleteSymbolPrice64(long intQueryStampId, long nMarketSegment, long nToken)
        {
            this.QueryStampId = intQueryStampId;
            this.MarketSegment = nMarketSegment;
            this.Token = nToken;
        }

        /// <summary>
        /// [Serializable] serialization stores the backing fields of these auto-properties.
        /// </summary>
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    /// <summary>
    /// Only the stamp is passed in; Token and MarketSegment are zero until assigned.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPriceInput64 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput64(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    /// <summary>
    /// Identical in shape to DeleteSymbolPriceInput64, as are the _2 to _6 types.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPriceInput64_1 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput64_1(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput64_2 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput64_2(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput64_3 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput64_3(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput64_4 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput64_4(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput64_5 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput64_5(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput64_6 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput64_6(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    /// <summary>
    /// With no QueryStampId declared here, the stamp goes to the member on QueryDeleteOptionObject.
    /// </summary>
    [Serializable]
    public class QueryDeleteOption64 : QueryDeleteOptionObject
    {
        public QueryDeleteOption64(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }
    }
}
