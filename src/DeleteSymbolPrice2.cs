/*
 * Declares the holders numbered 2: DeleteSymbolPrice2 takes stamp id, segment and token at
 * construction, the seven DeleteSymbolPriceInput2 classes take only the stamp id, and
 * QueryDeleteOption2 fixes a stamp id on the shared option base.
 */
using System;

namespace AlertEngine
{
    [Serializable]
    public class DeleteSymbolPrice2
    {
        /// <summary>
        /// Parameter order is stamp id, segment, token, which differs from the order the properties
        /// are declared in; swapping the last two stores a token as the segment.
        /// </summary>
        public DeleteSymbolPrice2(long intQueryStampId, long nMarketSegment, long nToken)
        {
            this.QueryStampId = intQueryStampId;
            this.MarketSegment = nMarketSegment;
            this.Token = nToken;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    /// <summary>
    /// Only QueryStampId is set; Token and MarketSegment stay at zero until assigned, and the same
    /// holds for 2_1 to 2_6.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPriceInput2 : DeleteSymbolPriceInputParent
    {
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }

        /// <summary>
        /// Writing base() explicitly has the same effect as leaving it out, since the base has one
        /// parameterless constructor.
        /// </summary>
        public DeleteSymbolPriceInput2(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;
        }
    }
    /// <summary>
    /// Same shape as DeleteSymbolPriceInput2; the suffix is the only difference between these
    /// classes.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPriceInput2_1 : DeleteSymbolPriceInputParent
    {
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }

        public DeleteSymbolPriceInput2_1(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;
        }
    }
    [Serializable]
    public class DeleteSymbolPriceInput2_2 : DeleteSymbolPriceInputParent
    {
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }

        public DeleteSymbolPriceInput2_2(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;
        }
    }
    [Serializable]
    public class DeleteSymbolPriceInput2_3 : DeleteSymbolPriceInputParent
    {
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }

        public DeleteSymbolPriceInput2_3(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;

        }

    }
    [Serializable]
    public class DeleteSymbolPriceInput2_4 : DeleteSymbolPriceInputParent
    {
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }

        public DeleteSymbolPriceInput2_4(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;
        }
    }
    [Serializable]
    public class DeleteSymbolPriceInput2_5 : DeleteSymbolPriceInputParent
    {
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }

        public DeleteSymbolPriceInput2_5(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;
        }
    }
    /// <summary>
    /// Last of the seven input classes in this group; it derives from DeleteSymbolPriceInputParent,
    /// which has no members of its own.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPriceInput2_6 : DeleteSymbolPriceInputParent
    {
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }

        public DeleteSymbolPriceInput2_6(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;
        }
    }
    /// <summary>
    /// The base constructor runs first with no arguments, then the stamp id is stored on the base
    /// property.
    /// </summary>
    [Serializable]
    public class QueryDeleteOption2 : QueryDeleteOptionObject
    {
        public QueryDeleteOption2(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;
        }
    }
}
