/*
 * Defines serializable holders for a query stamp, a market segment and a token, all long, with no
 * logic. DeleteSymbolPrice32 takes the three values in its constructor. DeleteSymbolPriceInput32
 * and the _1 to _6 variants derive from DeleteSymbolPriceInputParent and take only the stamp at
 * construction. QueryDeleteOption32 records the stamp on its QueryDeleteOptionObject base.
 */
namespace AlertEngine
{
    using System;

    [Serializable]
    public class DeleteSymbolPrice32
    {
        /// <summary>
        /// The order is stamp, segment, token, the reverse of the Token and MarketSegment
        /// declarations. All three are long, so a swapped call compiles silently.
        /// </summary>
        public DeleteSymbolPrice32(long intQueryStampId, long nMarketSegment, long nToken)
        {
            this.QueryStampId = intQueryStampId;
            this.MarketSegment = nMarketSegment;
            this.Token = nToken;
        }

        /// <summary>
        /// [Serializable] covers the compiler-generated backing fields of these auto-properties.
        /// </summary>
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    /// <summary>
    /// The constructor sets only the stamp; Token and MarketSegment remain zero until assigned.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPriceInput32 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput32(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    /// <summary>
    /// Same shape as DeleteSymbolPriceInput32, as are the _2 to _6 types after it.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPriceInput32_1 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput32_1(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput32_2 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput32_2(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput32_3 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput32_3(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput32_4 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput32_4(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput32_5 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput32_5(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput32_6 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput32_6(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    /// <summary>
    /// This class declares no QueryStampId, so the assignment targets the member on
    /// QueryDeleteOptionObject.
    /// </summary>
    [Serializable]
    public class QueryDeleteOption32 : QueryDeleteOptionObject
    {
        public QueryDeleteOption32(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }
    }
}
