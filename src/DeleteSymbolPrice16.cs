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

        public DeleteSymbolPrice16()
        {
        }

        /// <summary>
        /// Overwrites all three fields at once, matching the three-argument constructor.
        /// </summary>
        public void Update(long intQueryStampId, long nMarketSegment, long nToken)
        {
            this.QueryStampId = intQueryStampId;
            this.MarketSegment = nMarketSegment;
            this.Token = nToken;
        }

        public DeleteSymbolPrice16(long intQueryStampId, long nMarketSegment, long nToken)
        {
            this.QueryStampId = intQueryStampId;
            this.MarketSegment = nMarketSegment;
            this.Token = nToken;
        }
    }
    [Serializable]
    public class DeleteSymbolPriceInput16 : DeleteSymbolPriceInputParent
    {

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }

        /// <summary>
        /// Only the query stamp is set; Token and MarketSegment stay zero until assigned.
        /// </summary>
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
