namespace AlertEngine
{
    using System;

    /// <summary>
    /// Binary serialization records the type name and property backing fields, so renaming this
    /// class or its properties breaks reading payloads written earlier.
    /// </summary>
    [Serializable]
    public class DeleteSymbolPriceInput16_3 : DeleteSymbolPriceInputParent
    {
        /// <summary>
        /// Only the stamp id is set; Token and MarketSegment read 0 until assigned.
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
        public DeleteSymbolPriceInput16_6(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }

        public long QueryStampId { get; set; }

        public long Token { get; set; }

        public long MarketSegment { get; set; }
    }

    [Serializable]
    public class QueryDeleteOption16 : QueryDeleteOptionObject
    {
        /// <summary>
        /// QueryStampId comes from QueryDeleteOptionObject; this type adds no state of its own.
        /// </summary>
        public QueryDeleteOption16(long intQueryStampId)
        {
            this.QueryStampId = intQueryStampId;
        }
    }
}
