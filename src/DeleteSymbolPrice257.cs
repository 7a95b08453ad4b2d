/*
 * Contains serializable records of a query stamp, a market segment and a token, each a long, that
 * only store values. DeleteSymbolPrice257 is filled by its three-argument constructor.
 * DeleteSymbolPriceInput257 and its _1 to _6 variants derive from DeleteSymbolPriceInputParent and
 * receive only the stamp when built. QueryDeleteOption257 stores the stamp through its
 * QueryDeleteOptionObject base.
 */
namespace AlertEngine
{
    using System;

    [Serializable]
    public class DeleteSymbolPrice257
    {
        /// <summary>
        /// Takes stamp, segment, token in that order, although Token is declared first below. The
        /// compiler cannot catch a swap, because all three parameters are long.
        /// </summary>
        public DeleteSymbolPrice257(long intQueryStampId, long nMarketSegment, long nToken)
        {
            this.QueryStampId = intQueryStampId;
            this.MarketSegment = nMarketSegment;
            this.Token = nToken;
        }

        /// <summary>
        /// Public setters mean the values can be replaced at any time after construction.
        /// </summary>
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    /// <summary>
    /// Token and MarketSegment get no constructor argument and read zero until set.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPriceInput257 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput257(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    /// <summary>
    /// Same members and constructor as DeleteSymbolPriceInput257; the _2 to _6 types repeat the
    /// pattern.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPriceInput257_1 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput257_1(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput257_2 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput257_2(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput257_3 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput257_3(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput257_4 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput257_4(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput257_5 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput257_5(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput257_6 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput257_6(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    /// <summary>
    /// With no QueryStampId of its own, this class writes the one inherited from
    /// QueryDeleteOptionObject.
    /// </summary>
    [Serializable]
    public class QueryDeleteOption257 : QueryDeleteOptionObject
    {
        public QueryDeleteOption257(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }
    }
}
