/*
 * Declares the holders numbered 16: DeleteSymbolPrice16, the DeleteSymbolPriceInput16 variants on
 * the empty input base, and QueryDeleteOption16 on the option base. A second namespace block
 * reopens AlertEngine with a using inside it. The classes there have the same shape as the ones
 * above, with members in a different order and with the base constructor called implicitly.
 */
using System;


namespace AlertEngine
{
    /// <summary>
    /// Like DeleteSymbolPrice1024, and unlike the other numbered variants, this one also has a
    /// parameterless constructor and Update, so one instance can be reused for new values.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPrice16
    {

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }

        /// <summary>
        /// Leaves all three values at zero; call Update before reading them.
        /// </summary>
        public DeleteSymbolPrice16()
        {
        }

        /// <summary>
        /// Overwrites all three values in the same argument order as the constructor: Update(7, 16,
        /// 2885) sets QueryStampId 7, MarketSegment 16 and Token 2885.
        /// </summary>
        public void Update(long intQueryStampId, long nMarketSegment, long nToken)
        {
            this.QueryStampId = intQueryStampId;
            this.MarketSegment = nMarketSegment;
            this.Token = nToken;
        }

        /// <summary>
        /// Makes the same assignments as Update, but at construction, for callers that do not reuse
        /// the instance.
        /// </summary>
        public DeleteSymbolPrice16(long intQueryStampId, long nMarketSegment, long nToken)
        {
            this.QueryStampId = intQueryStampId;
            this.MarketSegment = nMarketSegment;
            this.Token = nToken;
        }
    }
    /// <summary>
    /// Input16 and each of 16_1 to 16_6 keep the three properties but take only the stamp id, so
    /// Token and MarketSegment stay zero until set.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPriceInput16 : DeleteSymbolPriceInputParent
    {

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }

        public DeleteSymbolPriceInput16(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;

        }

    }
    [Serializable]
    public class DeleteSymbolPriceInput16_1 : DeleteSymbolPriceInputParent
    {

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }


        public DeleteSymbolPriceInput16_1(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;

        }


    }
    [Serializable]
    public class DeleteSymbolPriceInput16_2 : DeleteSymbolPriceInputParent
    {

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }


        public DeleteSymbolPriceInput16_2(long intQueryStampId)
            : base()
        {
            this.QueryStampId = intQueryStampId;
        }
    }
}

namespace AlertEngine
{
    using System;

    [Serializable]
    public class DeleteSymbolPriceInput16_3 : DeleteSymbolPriceInputParent
    {
        /// <summary>
        /// With no base() written here, C# still runs the parameterless
        /// DeleteSymbolPriceInputParent constructor first.
        /// </summary>
        public DeleteSymbolPriceInput16_3(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput16_4 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput16_4(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput16_5 : DeleteSymbolPriceInputParent
    {
        public DeleteSymbolPriceInput16_5(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class DeleteSymbolPriceInput16_6 : DeleteSymbolPriceInputParent
    {
        /// <summary>
        /// The last of the seven Input16 classes; like the others it sets only QueryStampId.
        /// </summary>
        public DeleteSymbolPriceInput16_6(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    /// <summary>
    /// Sets only the stamp id, which is declared on QueryDeleteOptionObject.
    /// </summary>
    [Serializable]
    public class QueryDeleteOption16 : QueryDeleteOptionObject
    {
        public QueryDeleteOption16(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }
    }
}
