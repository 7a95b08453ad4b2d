/*
 * Defines serializable containers for a query stamp, a market segment and a token, each a long,
 * that only store values. DeleteSymbolPrice128 is filled in full by its constructor.
 * DeleteSymbolPriceInput128 and its _1 to _6 variants derive from DeleteSymbolPriceInputParent and
 * take only the stamp when built, leaving the other two for later assignment. QueryDeleteOption128
 * stores the stamp through its QueryDeleteOptionObject base.
 */
namespace AlertEngine
{
    using System;

    [Serializable]
    public class DeleteSymbolPrice128
    {
        /// <summary>
        /// The constructor takes the segment before the token, the reverse of their declaration
        /// order below. A caller passing (stamp, token, segment) compiles without error, because
        /// all three are long.
        /// </summary>
        public DeleteSymbolPrice128(long intQueryStampId, long nMarketSegment, long nToken)
        {
            this.QueryStampId = intQueryStampId;
            this.MarketSegment = nMarketSegment;
            this.Token = nToken;
        }

        /// <summary>
        /// With [Serializable], the backing fields of these auto-properties hold the serialized
        /// state.
        /// </summary>
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    /// <summary>
    /// Only the stamp is set; Token and MarketSegment hold zero until written.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPriceInput128 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput128(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    /// <summary>
    /// Identical in shape to DeleteSymbolPriceInput128, as are the _2 to _6 types that follow.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPriceInput128_1 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput128_1(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput128_2 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput128_2(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput128_3 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput128_3(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput128_4 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput128_4(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput128_5 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput128_5(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput128_6 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput128_6(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    /// <summary>
    /// QueryStampId is not declared in this class, so it resolves to the member on
    /// QueryDeleteOptionObject.
    /// </summary>
    [Serializable]
    public class QueryDeleteOption128 : QueryDeleteOptionObject
    {
        public QueryDeleteOption128(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }
    }
}
