/*
 * Declares the holders numbered 4, which follow the same pattern as the other numbered groups: one
 * class filled in full by its constructor, seven input classes on DeleteSymbolPriceInputParent
 * that receive only a stamp id, and QueryDeleteOption4 on QueryDeleteOptionObject.
 */
using System;

namespace AlertEngine
{
    /// <summary>
    /// [Serializable] marks instances for runtime serialization; the three longs are its whole
    /// state.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPrice4
    {
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }

        /// <summary>
        /// An argument list like (9, 4, 1001) stores QueryStampId 9, MarketSegment 4 and Token
        /// 1001, so callers must pass the segment before the token.
        /// </summary>
        public DeleteSymbolPrice4(long intQueryStampId, long nMarketSegment, long nToken)
        {
            this.QueryStampId = intQueryStampId;
            this.MarketSegment = nMarketSegment;
            this.Token = nToken;
        }
    }
    /// <summary>
    /// Constructed from a stamp id alone; Token and MarketSegment are plain settable properties
    /// left at zero.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPriceInput4 : DeleteSymbolPriceInputParent
    {
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }

        public DeleteSymbolPriceInput4(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;

        }
    }
    /// <summary>
    /// Identical in members to DeleteSymbolPriceInput4, as are 4_2 to 4_6; they differ only by type
    /// name.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPriceInput4_1 : DeleteSymbolPriceInputParent
    {

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }

        public DeleteSymbolPriceInput4_1(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;
        }
    }
    [Serializable]
    public class DeleteSymbolPriceInput4_2 : DeleteSymbolPriceInputParent
    {
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }

        public DeleteSymbolPriceInput4_2(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;
        }
    }
    [Serializable]
    public class DeleteSymbolPriceInput4_3 : DeleteSymbolPriceInputParent
    {
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }

        public DeleteSymbolPriceInput4_3(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;

        }
    }
    [Serializable]
    public class DeleteSymbolPriceInput4_4 : DeleteSymbolPriceInputParent
    {
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
        /// <summary>
        /// Same constructor as the other input classes: base() runs, then only QueryStampId is
        /// assigned.
        /// </summary>
        public DeleteSymbolPriceInput4_4(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;
        }
    }
    [Serializable]
    public class DeleteSymbolPriceInput4_5 : DeleteSymbolPriceInputParent
    {
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
        public DeleteSymbolPriceInput4_5(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;
        }
    }
    /// <summary>
    /// Final input class of the group; an instance made only from a stamp id reads back zero for
    /// both Token and MarketSegment.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPriceInput4_6 : DeleteSymbolPriceInputParent
    {
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }

        public DeleteSymbolPriceInput4_6(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;
        }
    }

    /// <summary>
    /// QueryStampId lives on QueryDeleteOptionObject; this subclass adds nothing but the
    /// constructor that sets it.
    /// </summary>
    [Serializable]
    public class QueryDeleteOption4 : QueryDeleteOptionObject
    {
        public QueryDeleteOption4(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;
        }
    }
}
