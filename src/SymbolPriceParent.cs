/*
 * Plain settable holder pairing a query stamp id with a price value, token, market segment, query
 * ids and a format string.
 */
namespace AlertEngine
{
    public class SymbolPriceParent
    {
        public long QueryStampId { get; set; }
        public double PriceValue { get; set; }
        public long Token { get; set; }
        public long MarketSegment { get; set; }
        public long PredefinedQueryId { get; set; }
        public string Format { get; set; }
        public long PQID { get; set; }
    }
}
