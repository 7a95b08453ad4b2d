/*
 * Declares the holders numbered 8. DeleteSymbolPrice8 carries a stamp id, segment and token set
 * together, the DeleteSymbolPriceInput8 classes from 8 to 8_6 carry the same properties but are
 * built from the stamp id alone, and QueryDeleteOption8 sets a stamp id on the option base. Every
 * class here is a plain data holder with no logic beyond assignment.
 */
using System;

namespace AlertEngine
{
    /// <summary>
    /// [Serializable] allows the runtime's formatters to serialize all three auto-property values.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPrice8
    {
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }

        /// <summary>
        /// Assigns in argument order stamp id, segment, token; for example (3, 8, 22) gives
        /// QueryStampId 3, MarketSegment 8 and Token 22.
        /// </summary>
        public DeleteSymbolPrice8(long intQueryStampId, long nMarketSegment, long nToken)
        {
            this.QueryStampId = intQueryStampId;
            this.MarketSegment = nMarketSegment;
            this.Token = nToken;
        }
    }
    /// <summary>
    /// Derives from DeleteSymbolPriceInputParent, which declares nothing, so all three properties
    /// are its own.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPriceInput8 : DeleteSymbolPriceInputParent
    {
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }


        public DeleteSymbolPriceInput8(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;
        }
    }
    /// <summary>
    /// One of seven input classes here with matching members; a value created by its constructor
    /// has Token and MarketSegment equal to zero.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPriceInput8_1 : DeleteSymbolPriceInputParent
    {
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }


        public DeleteSymbolPriceInput8_1(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;
        }
    }
    [Serializable]
    public class DeleteSymbolPriceInput8_2 : DeleteSymbolPriceInputParent
    {
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }


        public DeleteSymbolPriceInput8_2(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;
        }
    }
    [Serializable]
    public class DeleteSymbolPriceInput8_3 : DeleteSymbolPriceInputParent
    {
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }

        public DeleteSymbolPriceInput8_3(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;

        }

    }
    [Serializable]
    public class DeleteSymbolPriceInput8_4 : DeleteSymbolPriceInputParent
    {
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }

        public DeleteSymbolPriceInput8_4(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;
        }

    }
    [Serializable]
    public class DeleteSymbolPriceInput8_5 : DeleteSymbolPriceInputParent
    {
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
        /// <summary>
        /// base() is the parameterless DeleteSymbolPriceInputParent constructor, which does
        /// nothing.
        /// </summary>
        public DeleteSymbolPriceInput8_5(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;
        }
    }
    /// <summary>
    /// Last input class; like the rest it sets QueryStampId only.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPriceInput8_6 : DeleteSymbolPriceInputParent
    {
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
        public DeleteSymbolPriceInput8_6(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;
        }
    }

    [Serializable]
    public class QueryDeleteOption8 : QueryDeleteOptionObject
    {
        /// <summary>
        /// Stores the stamp id through the inherited QueryStampId property after the empty base
        /// constructor.
        /// </summary>
        public QueryDeleteOption8(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;
        }
    }
}
