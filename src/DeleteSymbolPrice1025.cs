/*
 * Holds serializable records of a query stamp, a market segment and a token, all long values, with
 * no behaviour beyond storing them. DeleteSymbolPrice1025 receives all three through its
 * constructor. The seven input types, DeleteSymbolPriceInput1025 plus _1 to _6, derive from
 * DeleteSymbolPriceInputParent, and each takes only the stamp when built. QueryDeleteOption1025
 * passes just the stamp to its QueryDeleteOptionObject base.
 */
namespace AlertEngine
{
    using System;

    [Serializable]
    public class DeleteSymbolPrice1025
    {
        /// <summary>
        /// The arguments come as stamp, segment, token, but Token is declared before MarketSegment,
        /// so the last two are easy to swap at a call site. Neither value is checked.
        /// </summary>
        public DeleteSymbolPrice1025(long intQueryStampId, long nMarketSegment, long nToken)
        {
            this.QueryStampId = intQueryStampId;
            this.MarketSegment = nMarketSegment;
            this.Token = nToken;
        }

        /// <summary>
        /// Settable after construction, so the stored values can differ from what the constructor
        /// received.
        /// </summary>
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    /// <summary>
    /// Token and MarketSegment are not constructor arguments; they read zero until a caller sets
    /// them.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPriceInput1025 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput1025(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    /// <summary>
    /// Same members and constructor as DeleteSymbolPriceInput1025; only the type differs.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPriceInput1025_1 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput1025_1(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput1025_2 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput1025_2(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput1025_3 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput1025_3(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput1025_4 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput1025_4(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput1025_5 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput1025_5(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput1025_6 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput1025_6(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    /// <summary>
    /// The class declares no QueryStampId, so this writes the member inherited from
    /// QueryDeleteOptionObject.
    /// </summary>
    [Serializable]
    public class QueryDeleteOption1025 : QueryDeleteOptionObject
    {
        public QueryDeleteOption1025(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }
    }
}
