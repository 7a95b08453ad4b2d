/*
 * Fills an option record for a predefined alert query from its arguments and the shared script
 * master cache. Pricing inputs are stored as given, except the spot price, which is divided by
 * 100. Strike, days to expiry and a call flag come from the cached contract when both the segment
 * and the token are found. Errors are logged and suppressed.
 */
using System;

namespace AlertEngine
{
    [Serializable]
    public class OptionSymbol16384 : OptionSymbol
    {
        private int mktSegId;

        private int tkn;

        public OptionSymbol16384(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, double pdblSpotPrice, double pdblInterestRate, double pdblVolatility, double pdblDividend, double pdblDividendAmount, double pdblDividendTime, long pPQID)
        {
            try
            {
                this.MarketSegment = pMarketsegmentId;
                this.Token = pToken;
                this.PriceValue = pPriceValue;
                this.QueryStampId = QueryStamp;
                this.PredefinedQueryId = PredefinedId;
                this.StockPrice = pdblSpotPrice / 100;
                this.InterestRate = pdblInterestRate;
                this.Volatility = pdblVolatility;
                this.Dividend = pdblDividend;
                this.DividendAmount = pdblDividendAmount;
                this.DividendTime = pdblDividendTime;
                this.mktSegId = Convert.ToInt32(pMarketsegmentId);
                this.tkn = Convert.ToInt32(pToken);
                this.PQID = pPQID;

                System.Collections.Generic.Dictionary<int, ScriptMaster> dict = null;
                // A missing segment or token leaves ExercisePrice, TimeToMaturity and IsCE
                // unassigned here, and nothing is logged.
                if (DataAccess.dictScriptMaster.TryGetValue(mktSegId, out dict))
                {
                    ScriptMaster scriptmaster = null;
                    if (dict.TryGetValue(tkn, out scriptmaster))
                    {
                        this.ExercisePrice = scriptmaster.nStrikePrice;
                        this.TimeToMaturity = (DataAccess.getDate(scriptmaster.nExpiryDate) - DateTime.Today).Days;
                        // Case-insensitive first-letter test: "ce" or "Call" give 1 and "PE" gives
                        // 0; a null option type throws, and the exception is logged.
                        this.IsCE = scriptmaster.sOptionType.ToUpper().StartsWith("C") ? 1 : 0;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog(ex.GetBaseException().ToString());
            }
        }
    }
}
