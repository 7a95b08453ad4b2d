/*
 * Builds one option record for an alert query. The constructor copies query and pricing inputs
 * onto inherited properties and divides the spot price by 100. It then finds the contract in
 * DataAccess.dictScriptMaster by segment and token to set strike, days to expiry and the call
 * flag. Any exception is logged and swallowed, which leaves the object partly filled.
 */
using System;

namespace AlertEngine
{
	[Serializable]
	public class OptionSymbol128 : OptionSymbol
	{
		private int mktSegId;

		private int tkn;

		public OptionSymbol128(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp, int PredefinedId, double pdblSpotPrice, double pdblInterestRate, double pdblVolatility, double pdblDividend, double pdblDividendAmount, double pdblDividendTime, long pPQID)
		{
			try
			{
				this.MarketSegment = pMarketsegmentId;
				this.Token = pToken;
				this.PriceValue = pPriceValue;
				this.QueryStampId = QueryStamp;
				this.PredefinedQueryId = PredefinedId;
				// Only the spot price is scaled: 245050 becomes 2450.5.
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
                if (DataAccess.dictScriptMaster.TryGetValue(mktSegId, out dict))
                {
                    ScriptMaster scriptmaster = null;
                    if (dict.TryGetValue(tkn, out scriptmaster))
                    {
                        this.ExercisePrice = scriptmaster.nStrikePrice;
                        // Whole days from today's date; a contract past expiry gives a negative
                        // count.
                        this.TimeToMaturity = (DataAccess.getDate(scriptmaster.nExpiryDate) - DateTime.Today).Days;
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
