/*
 * Declares serializable value holders for a query stamp, a market segment and a token, all long,
 * with no behaviour beyond storage. DeleteSymbolPrice256 gets all three from its constructor.
 * DeleteSymbolPriceInput256 and the _1 to _6 variants derive from DeleteSymbolPriceInputParent and
 * take only the stamp at construction. QueryDeleteOption256 keeps the stamp on its
 * QueryDeleteOptionObject base.
 */
namespace AlertEngine
{
    using System;

    [Serializable]
    public class DeleteSymbolPrice256
    {
        /// <summary>
        /// The parameters run stamp, segment, token, unlike the declaration order below. Since all
        /// are long, swapping the last two is not caught at compile time.
        /// </summary>
        public DeleteSymbolPrice256(long intQueryStampId, long nMarketSegment, long nToken)
        {
            this.QueryStampId = intQueryStampId;
            this.MarketSegment = nMarketSegment;
            this.Token = nToken;
        }

        /// <summary>
        /// These auto-properties' backing fields are what [Serializable] serialization captures.
        /// </summary>
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    /// <summary>
    /// Only the stamp is given here; Token and MarketSegment are zero until a caller assigns them.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPriceInput256 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput256(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    /// <summary>
    /// Same members and constructor as DeleteSymbolPriceInput256; the _2 to _6 types repeat the
    /// pattern.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPriceInput256_1 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput256_1(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput256_2 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput256_2(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput256_3 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput256_3(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput256_4 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput256_4(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput256_5 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput256_5(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput256_6 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput256_6(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    /// <summary>
    /// The stamp goes to the member inherited from QueryDeleteOptionObject, since this class
    /// declares none.
    /// </summary>
    [Serializable]
    public class QueryDeleteOption256 : QueryDeleteOptionObject
    {
        public QueryDeleteOption256(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }
    }
}
