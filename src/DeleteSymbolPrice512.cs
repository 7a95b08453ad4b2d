/*
 * Holds serializable containers of a query stamp, a market segment and a token, each a long, with
 * no behaviour beyond storage. DeleteSymbolPrice512 receives all three through its constructor.
 * DeleteSymbolPriceInput512 and _1 to _6 derive from DeleteSymbolPriceInputParent and take only
 * the stamp when built. QueryDeleteOption512 passes the stamp to its QueryDeleteOptionObject base.
 */
namespace AlertEngine
{
    using System;

    [Serializable]
    public class DeleteSymbolPrice512
    {
        /// <summary>
        /// Segment comes before token in the arguments but after it in the declarations below; with
        /// all parameters long, a swap is not caught by the compiler.
        /// </summary>
        public DeleteSymbolPrice512(long intQueryStampId, long nMarketSegment, long nToken)
        {
            this.QueryStampId = intQueryStampId;
            this.MarketSegment = nMarketSegment;
            this.Token = nToken;
        }

        /// <summary>
        /// The values can be changed after construction through the public setters.
        /// </summary>
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    /// <summary>
    /// Token and MarketSegment stay zero until a caller sets them, because only the stamp is passed
    /// in.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPriceInput512 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput512(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    /// <summary>
    /// Same members and constructor as DeleteSymbolPriceInput512; the _2 to _6 types repeat the
    /// pattern.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPriceInput512_1 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput512_1(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput512_2 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput512_2(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput512_3 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput512_3(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput512_4 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput512_4(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput512_5 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput512_5(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput512_6 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput512_6(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    /// <summary>
    /// The stamp is stored in the member inherited from QueryDeleteOptionObject; this class
    /// declares none.
    /// </summary>
    [Serializable]
    public class QueryDeleteOption512 : QueryDeleteOptionObject
    {
        public QueryDeleteOption512(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }
    }
}
