/*
 * Serializable holder of one symbol's market segment, token and predefined query id; the
 * parameterless constructor leaves all three at zero for later assignment.
 */
using System;

namespace AlertEngine
{
    [Serializable]
    public class PredefinedSymbol6
    {
        public long Token { get; set; }

        public long MarketSegment { get; set; }

        public int PredefinedQueryId { get; set; }

        public PredefinedSymbol6(long pMarketsegmentId, long pToken, int PredefinedId, string strFormat, long pPQID)
        {
            this.MarketSegment = pMarketsegmentId;
            this.Token = pToken;
            this.PredefinedQueryId = PredefinedId;
        }

        public PredefinedSymbol6()
        {

        }
    }
}
