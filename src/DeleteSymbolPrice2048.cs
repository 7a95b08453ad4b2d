/*
 * Provides serializable holders for a query stamp, a market segment and a token, each a long, with
 * no logic of their own. DeleteSymbolPrice2048 takes all three in its constructor. Six input
 * types, DeleteSymbolPriceInput2048 and _1 to _5, derive from DeleteSymbolPriceInputParent and
 * receive only the stamp at construction.
 */
namespace AlertEngine
{
    using System;

    [Serializable]
    public class DeleteSymbolPrice2048
    {
        /// <summary>
        /// The argument order is stamp, segment, token, while Token is declared before
        /// MarketSegment; all three are long, so a swapped call still compiles.
        /// </summary>
        public DeleteSymbolPrice2048(long intQueryStampId, long nMarketSegment, long nToken)
        {
            this.QueryStampId = intQueryStampId;
            this.MarketSegment = nMarketSegment;
            this.Token = nToken;
        }

        /// <summary>
        /// Public setters allow the values to be replaced after construction.
        /// </summary>
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    /// <summary>
    /// Token and MarketSegment are left at zero by this constructor and must be set separately.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPriceInput2048 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput2048(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    /// <summary>
    /// Same members and constructor as DeleteSymbolPriceInput2048, as are the _2 to _5 types.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPriceInput2048_1 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput2048_1(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput2048_2 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput2048_2(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput2048_3 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput2048_3(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput2048_4 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput2048_4(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput2048_5 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput2048_5(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }
}
