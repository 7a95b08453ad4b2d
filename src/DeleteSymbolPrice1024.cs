/*
 * Declares serializable holders that each carry a query stamp, a market segment and a token as
 * long values, and hold no logic beyond storing them. DeleteSymbolPrice1024 takes all three at
 * once, through its three-argument constructor or through Update on an instance built empty. The
 * seven input types, DeleteSymbolPriceInput1024 and its _1 to _6 variants, derive from
 * DeleteSymbolPriceInputParent and take only the stamp when built. QueryDeleteOption1024 records
 * only the stamp, on its QueryDeleteOptionObject base.
 */
namespace AlertEngine
{
    using System;

    /// <summary>
    /// Like DeleteSymbolPrice16, and unlike the other DeleteSymbolPrice types, this one can be
    /// built empty and refilled later through Update.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPrice1024
    {
        /// <summary>
        /// Leaves QueryStampId, Token and MarketSegment at zero, the long default, until Update or
        /// the setters assign them.
        /// </summary>
        public DeleteSymbolPrice1024()
        {
        }

        /// <summary>
        /// Overwrites all three values with no checks, so a reused instance keeps nothing from its
        /// earlier contents. The arguments come as stamp, segment, token, which is not the order
        /// the properties are declared in, so callers must not swap the last two.
        /// </summary>
        public void Update(long intQueryStampId, long nMarketSegment, long nToken)
        {
            this.QueryStampId = intQueryStampId;
            this.MarketSegment = nMarketSegment;
            this.Token = nToken;
        }

        /// <summary>
        /// Makes the same three assignments as Update, so building with values and building empty
        /// then calling Update give the same state.
        /// </summary>
        public DeleteSymbolPrice1024(long intQueryStampId, long nMarketSegment, long nToken)
        {
            this.QueryStampId = intQueryStampId;
            this.MarketSegment = nMarketSegment;
            this.Token = nToken;
        }

        /// <summary>
        /// Public setters let any holder change the values after construction; with [Serializable],
        /// the compiler-generated backing fields of these auto-properties are what gets serialized.
        /// </summary>
        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    /// <summary>
    /// Only the stamp is set here; Token and MarketSegment stay zero until assigned. The _1 to _6
    /// variants below have the same members and constructor.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPriceInput1024 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput1024(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput1024_1 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput1024_1(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput1024_2 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput1024_2(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput1024_3 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput1024_3(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput1024_4 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput1024_4(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput1024_5 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput1024_5(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput1024_6 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput1024_6(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    /// <summary>
    /// This class declares no QueryStampId, so the assignment writes the member inherited from
    /// QueryDeleteOptionObject.
    /// </summary>
    [Serializable]
    public class QueryDeleteOption1024 : QueryDeleteOptionObject
    {
        public QueryDeleteOption1024(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }
    }
}
