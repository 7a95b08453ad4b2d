/*
 * Declares serializable holders that each carry a query stamp id, a token and a market segment,
 * plus query-delete option types that carry only a stamp id. DeleteSymbolPrice1 takes all three
 * values in its constructor, while the DeleteSymbolPriceInput1 variants take only the stamp id and
 * leave Token and MarketSegment at zero until a caller sets them.
 */
using System;

namespace AlertEngine
{
    /// <summary>
    /// [Serializable] lets the runtime's formatters serialize instances; all three values here are
    /// set at construction.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPrice1
    {
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }

        /// <summary>
        /// Arguments come as stamp id, segment, token, not in property order; for example (5, 16,
        /// 2885) gives MarketSegment 16 and Token 2885.
        /// </summary>
        public DeleteSymbolPrice1(long intQueryStampId, long nMarketSegment, long nToken)
        {
            this.QueryStampId = intQueryStampId;
            this.MarketSegment = nMarketSegment;
            this.Token = nToken;
        }
    }
    /// <summary>
    /// Has no members; it gives every numbered input class one common base type, so a caller can
    /// hold any of them through one reference.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPriceInputParent
    {

        
        public DeleteSymbolPriceInputParent()
        {
        }

    }
    /// <summary>
    /// The seven Input1 classes, from this one to 1_6, have the same three properties and a
    /// constructor that sets only QueryStampId.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPriceInput1 : DeleteSymbolPriceInputParent
    {

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }

        public DeleteSymbolPriceInput1(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;

        }

    }
    [Serializable]
    public class DeleteSymbolPriceInput1_1 : DeleteSymbolPriceInputParent
    {

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }


        public DeleteSymbolPriceInput1_1(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;

        }


    }
    [Serializable]
    public class DeleteSymbolPriceInput1_2 : DeleteSymbolPriceInputParent
    {

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }


        public DeleteSymbolPriceInput1_2(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;
        }


    }
    [Serializable]
    public class DeleteSymbolPriceInput1_3 : DeleteSymbolPriceInputParent
    {

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }


        public DeleteSymbolPriceInput1_3(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;
        }


    }
    [Serializable]
    public class DeleteSymbolPriceInput1_4 : DeleteSymbolPriceInputParent
    {

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }

        public DeleteSymbolPriceInput1_4(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;

        }

    }
    [Serializable]
    public class DeleteSymbolPriceInput1_5 : DeleteSymbolPriceInputParent
    {

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }

        public DeleteSymbolPriceInput1_5(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;

        }


    }
    [Serializable]
    public class DeleteSymbolPriceInput1_6 : DeleteSymbolPriceInputParent
    {

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }

        public DeleteSymbolPriceInput1_6(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;
        }




    }
    /// <summary>
    /// Holds the stamp id itself, so each option subclass only sets it in its constructor; it has
    /// no other state.
    /// </summary>
    public class QueryDeleteOptionObject
    {

        public long QueryStampId { get; set; }

        public QueryDeleteOptionObject()
        {

        }
    }
    /// <summary>
    /// Adds no members; it only fixes the stamp id at construction.
    /// </summary>
    [Serializable]
    public class QueryDeleteOption1 : QueryDeleteOptionObject
    {

        public QueryDeleteOption1(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;
        }
    }
}
