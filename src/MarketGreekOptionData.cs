/*
 * Holds one option's pricing inputs and derived figures, and hands all the mathematics to an
 * OptionsNET object. TimeToMaturity is kept in days and turned into years by dividing by 365. The
 * constructors and UpdateMarketGreekOptionData cache that year fraction in dblTimeToMaturity,
 * which the single-figure implied volatility and percentage methods read, while
 * CalculatePriceOptions and GetImpliedVol divide afresh. CallPrice and PutPrice are shared state:
 * the pricing and percentage methods write them and GetImpliedVol reads them, so a pricing call
 * should come first. Each calculating method catches and logs its own exceptions, leaving its
 * output properties at their previous values.
 */
using System;
using System.Text;

namespace AlertEngine
{
	/// <summary>
	/// Calculate the Option's price and other data required based on the market watch parameters
	/// </summary>
	public class MarketGreekOptionData
	{
		/// <summary>
		/// Initialize the class objects
		/// </summary>
		public MarketGreekOptionData() 
		{
			// Inputs, including dblTimeToMaturity, stay at zero until UpdateMarketGreekOptionData
			// or the property setters fill them.
			objOptionsNET = new OptionsNet.OptionsNET();
		}

		/// <summary>
		/// Initialize the class objects, supply base parameters
		/// </summary>
		public MarketGreekOptionData(double pdblStockPrice, double pdblExercisePrice,
													double pdblInterestRate, double pdblTimeToMaturity, double pdblVolatility)
		{
			objOptionsNET = new OptionsNet.OptionsNET();
			StockPrice = pdblStockPrice;
			ExercisePrice = pdblExercisePrice;
			InterestRate = pdblInterestRate;
			TimeToMaturity = pdblTimeToMaturity;
			// Must follow the TimeToMaturity assignment because it reads that property; 73 days
			// gives 73 / 365 = 0.2 years. Unlike the update method, no CheckValue run happens
			// here.
			dblTimeToMaturity = TimeToMaturity / nDaysInAYear;
			Volatility = pdblVolatility;
		}

		/// <summary>
		/// Initialize the class objects, supply base and dividend parameters
		/// </summary>
		public MarketGreekOptionData(double pdblStockPrice, double pdblExercisePrice,
													double pdblInterestRate, double pdblTimeToMaturity, 
													double pdblVolatility, double pdblDividend, 
													double pdblDividendAmount, double pdblDividendTime)
		{
			objOptionsNET = new OptionsNet.OptionsNET();
			StockPrice = pdblStockPrice;
			ExercisePrice = pdblExercisePrice;
			InterestRate = pdblInterestRate;
			TimeToMaturity = pdblTimeToMaturity;
			dblTimeToMaturity = TimeToMaturity / nDaysInAYear;
			Volatility = pdblVolatility;

			// Dividend feeds the continuous-yield calls, while DividendAmount and DividendTime
			// feed the discrete-dividend calls in CalculatePriceOptions.
			Dividend = pdblDividend;
			DividendAmount = pdblDividendAmount;
			DividendTime = pdblDividendTime;
		}
		public double BuyIV
		{
			get;
			set;
		}
		public double SellIV
		{
			get;
			set;
		}
		public double LTPIV
		{
			get;
			set;
		}
		public double BidPerToTh
		{
			get;
			set;
		}
		public double OfferPerToTh
		{
			get;
			set;
		}
		public double LTPPerToTh
		{
			get;
			set;
		}
		public double CallPrice
		{
			get;
			set;
		}
		public double PutPrice
		{
			get;
			set;
		}
		public double TimeToMaturity
		{
			get;
			set;
		}
		/// <summary>
		/// Year fraction of TimeToMaturity. Setting TimeToMaturity through its own property leaves
		/// this value as it was.
		/// </summary>
		public double dblTimeToMaturity
		{
			get;
			set;
		}

		/// <summary>
		/// Used to represent Time in Years
		/// </summary>
		public double DividendTime
		{
			get;
			set;
		}
		/// <summary>
		/// Used to represent price
		/// </summary>
		public double StockPrice
		{
			get;
			set;
		}
		/// <summary>
		/// Used to represent price
		/// </summary>
		public double ExercisePrice
		{
			get;
			set;
		}
		/// <summary>
		/// Used to represent interest rare/ cost of carry rate
		/// </summary>
		public double InterestRate
		{
			get;
			set;
		}
		/// <summary>
		/// Used to represent volatility
		/// </summary>
		public double Volatility
		{
			get;
			set;
		}
		/// <summary>
		/// Used to represent Dividend
		/// </summary>
		public double Dividend
		{
			get;
			set;
		}
		/// <summary>
		/// Used to represent Dividend Amount
		/// </summary>
		public double DividendAmount
		{
			get;
			set;
		}

		/// <summary>
		/// Divisor for turning day counts into years. The other operand is always a double, so 10
		/// days gives about 0.0274 rather than an integer 0.
		/// </summary>
		private const int nDaysInAYear = 365;

		private OptionsNet.OptionsNET objOptionsNET;

		private double dblCallPrice = 0;
		private double dblPutPrice = 0;

		/// <summary>
		/// Greeks filled by CalculatePriceOptions, mostly through ref arguments; gamma and vega in
		/// the discrete block come back as return values. Each run zeroes them first.
		/// </summary>
		private double dblCDelta = 0;
		private double dblPDelta = 0;
		private double dblCTheta = 0;
		private double dblPTheta = 0;
		private double dblGamma = 0;
		private double dblVega = 0;
		private double dblCRho = 0;
		private double dblPRho = 0;

		/// <summary>
		/// One-element arrays rebuilt on each CalculatePriceOptions run to pass a single discrete
		/// dividend.
		/// </summary>
		private double[] Dividends;
		private double[] DividendTimes;

		private double dblDividendTime;
		/// <summary>
		/// Call and put implied volatilities from GetImpliedVol, zeroed at the start of each of its
		/// runs.
		/// </summary>
		private double dblImpliedVolCall;
		private double dblImpliedVolPut;

		/// <summary>
		/// Update the parameters and recalculate the parameters
		/// </summary>
		public void UpdateMarketGreekOptionData(double pdblStockPrice, double pdblExercisePrice, 
										double pdblInterestRate, double pdblTimeToMaturity, 
										double pdblVolatility, double pdblDividend, 
										double pdblDividendAmount, double pdblDividendTime)
		{
			StockPrice = pdblStockPrice;
			ExercisePrice = pdblExercisePrice;
			InterestRate = pdblInterestRate;
			TimeToMaturity = pdblTimeToMaturity;
			dblTimeToMaturity = TimeToMaturity / nDaysInAYear;
			Volatility = pdblVolatility;

			Dividend = pdblDividend;
			DividendAmount = pdblDividendAmount;
			DividendTime = pdblDividendTime;

			// Validation runs after every value is stored, so bad inputs are kept and only logged,
			// not rejected.
			string pstrErr = CheckValue();
			if(!string.IsNullOrEmpty(pstrErr))
			{
				Program.log.Error(pstrErr);
			}
		}

		/// <summary>
		/// Calculates the option prices and greeks
		/// </summary>
		public void CalculatePriceOptions()
		{
			try
			{
				#region Black Scholes

				// Zeroing first means a throw partway through leaves the greeks of later calls at
				// zero, not at the previous run's values. CallPrice and PutPrice are not reset
				// here.
				dblCallPrice = 0;
				dblPutPrice = 0;
				dblCDelta = 0;
				dblPDelta = 0;
				dblCTheta = 0;
				dblPTheta = 0;
				dblGamma = 0;
				dblVega = 0;
				dblCRho = 0;
				dblPRho = 0;
				Dividends = null;
				DividendTimes = null;

				double dTime = TimeToMaturity/nDaysInAYear;
				// DividendTime is divided by 365 like TimeToMaturity, so here it is read as days;
				// 30 gives about 0.082 years.
				dblDividendTime = DividendTime / nDaysInAYear;

				{
					// This continuous-yield block sets both prices and every greek. The
					// discrete-dividend block below then overwrites the same values, so after a
					// full run the stored results are the discrete ones.
					CallPrice = objOptionsNET.BSCallPrice(StockPrice, ExercisePrice, 
						InterestRate, dTime, Volatility, Dividend);

					PutPrice = objOptionsNET.BSPutPrice(StockPrice, ExercisePrice, 
						InterestRate, dTime, Volatility, Dividend);

					objOptionsNET.BSDelta(StockPrice, ExercisePrice, 
						InterestRate, dTime, Volatility, Dividend,
						ref dblCDelta, ref dblPDelta);

					objOptionsNET.BSTheta(StockPrice, ExercisePrice, 
						InterestRate, dTime, Volatility, Dividend,
						ref dblCTheta, ref dblPTheta);

					objOptionsNET.BSGamma(StockPrice, ExercisePrice, 
						InterestRate, dTime, Volatility, Dividend, 
						ref dblGamma);

					objOptionsNET.BSVega(StockPrice, ExercisePrice, 
						InterestRate, dTime, Volatility, Dividend, 
						ref dblVega);

					objOptionsNET.BSRho(StockPrice, ExercisePrice, 
						InterestRate, dTime, Volatility, Dividend,
						ref dblCRho,ref dblPRho);
				}
				{
					// No dividend will be treated as Discrete Dividend having Dividend Amount as Zero and Dividend Time as Expiry

					Dividends = new double[1];
					DividendTimes = new double[1];

					// A single dividend of DividendAmount, paid at the year fraction derived from
					// DividendTime.
					Dividends[0] = DividendAmount;
					DividendTimes[0] = dblDividendTime;

					CallPrice = objOptionsNET.BSMCallintPrice(StockPrice, ExercisePrice, 
						InterestRate, dTime, Volatility, Dividends, DividendTimes);

					PutPrice = objOptionsNET.BSMputintPrice(StockPrice, ExercisePrice, 
						InterestRate, dTime, Volatility, Dividends, DividendTimes);

					objOptionsNET.BSMintdelta(StockPrice, ExercisePrice, 
						InterestRate, dTime, Volatility, Dividends, DividendTimes,
						ref dblCDelta, ref dblPDelta);

					objOptionsNET.BSMinttheta(StockPrice, ExercisePrice, 
						InterestRate, dTime, Volatility, Dividends,	DividendTimes,
						ref dblCTheta, ref dblPTheta);

					dblGamma = objOptionsNET.BSMintgamma(StockPrice, ExercisePrice, 
						InterestRate, dTime, Volatility, Dividends, DividendTimes);

					dblVega	= objOptionsNET.BSMintvega(StockPrice, ExercisePrice, 
						InterestRate, dTime, Volatility, Dividends, DividendTimes);

					objOptionsNET.BSMintrho(StockPrice, ExercisePrice, 
						InterestRate, dTime, Volatility, Dividends, DividendTimes,
						ref dblCRho, ref dblPRho);
				}
				#endregion
			}
			catch(System.Exception exc)
			{
				// GetBaseException logs the innermost cause. Values set before the failing call
				// remain.
				ErrorLog.WriteLog(exc.GetBaseException().ToString());
			}
		}
		/// <summary>
		/// Gathers every failing rule into one string with no separator, so an empty result means
		/// all checks passed; StockPrice 0 and InterestRate -1 give "0 Stock Price must be greater
		/// than 0.-1 Interest Rate must be greater than 0.". A zero interest rate, zero volatility
		/// and zero dividend amount all pass, and Dividend is bounded only from above, by 1.
		/// </summary>
		public string CheckValue()
		{
			StringBuilder objSB = new StringBuilder();
			if (StockPrice <= 0)
			{
				objSB.Append(StockPrice + " Stock Price must be greater than 0.");
			}
			if (ExercisePrice <= 0)
			{
				objSB.Append(ExercisePrice + " Exercise Price must be greater than 0.");
			}
			if (InterestRate < 0)
			{
				objSB.Append(InterestRate + " Interest Rate must be greater than 0.");
			}
			if (TimeToMaturity <= 0)
			{
				objSB.Append(TimeToMaturity + " Time To Maturity must be greater than 0.");
			}
			if (Volatility<0)
			{
				objSB.Append(Volatility + " Volatility must be greater than or equal to 0.");
			}
			if (DividendAmount < 0)
			{
				objSB.Append(DividendAmount + " Dividend Rate cannot be less than 0.");
			}
			if (Dividend > 1)
			{
				objSB.Append(Dividend + " Dividend Rate cannot be greater than 1.");
			}
			return objSB.ToString();
		}
		/// <summary>
		/// pIsCE goes to OptionsNET as an int flag. On an exception only the message is logged, and
		/// the method returns BuyIV from the last successful call, or 0 if there was none.
		/// </summary>
		public double GetBuyImpliedVol(double pdblBidPrice, int pIsCE)
		{
			try
			{
				// Uses dblTimeToMaturity, in years, which the constructors and the update method
				// set.
				BuyIV = objOptionsNET.BuyImpliedVolatility(StockPrice, ExercisePrice, 
					InterestRate, dblTimeToMaturity,Volatility,
					Dividend, pdblBidPrice,100, pIsCE);
			}
			catch(System.Exception exc)
			{
				Program.log.Error(exc.Message);
			}
			return BuyIV;
		}
		/// <summary>
		/// Same pattern as GetBuyImpliedVol with the offer price; SellIV keeps its previous value
		/// on failure.
		/// </summary>
		public double GetSellImpliedVol(double pdblOfferPrice, int pIsCE)
		{
			try
			{
				SellIV = objOptionsNET.SellImpliedVolatility(StockPrice,ExercisePrice,
					InterestRate,dblTimeToMaturity,
					Volatility,Dividend, pdblOfferPrice,100, pIsCE);
			}
			catch(System.Exception exc)
			{
				Program.log.Error(exc.Message);
			}
			return SellIV;
		}
		/// <summary>
		/// Same pattern with the last traded price; LTPIV keeps its previous value on failure.
		/// </summary>
		public double GetLTPImpliedVol(double pdblLTP, int pIsCE)
		{
			try
			{
				LTPIV = objOptionsNET.LTPImpliedVolatility(StockPrice,ExercisePrice,
					InterestRate,dblTimeToMaturity,
					Volatility,Dividend,pdblLTP,100, pIsCE);
			}
			catch(System.Exception exc)
			{
				Program.log.Error(exc.Message);
			}
			return LTPIV;
		}
		/// <summary>
		/// Reprices the call with the cached dblTimeToMaturity, overwriting CallPrice, and
		/// expresses the bid as a percentage away from it: a call of 10 and a bid of 11 give (11 -
		/// 10) / 10 * 100 = 10. A zero call price skips the division and returns the previous
		/// BidPerToTh.
		/// </summary>
		public double GetBidPerTh(double pdblBidPrice)
		{
			try
			{
				{
					CallPrice = objOptionsNET.BSCallPrice(StockPrice,ExercisePrice,
						InterestRate,dblTimeToMaturity,Volatility,Dividend);

				}
				if (CallPrice!=0)
					BidPerToTh = (pdblBidPrice - CallPrice) / CallPrice * 100;
			}
			catch(System.Exception exc)
			{
				Program.log.Error(exc.Message);
			}
			return BidPerToTh;
		}
		/// <summary>
		/// Put-side mirror of GetBidPerTh that overwrites PutPrice; a put of 4 and an offer of 3
		/// give (3 - 4) / 4 * 100 = -25.
		/// </summary>
		public double GetOfferPerTh(double pdblOfferPrice)
		{
			try
			{
				{
					PutPrice = objOptionsNET.BSPutPrice(StockPrice,ExercisePrice,
						InterestRate,dblTimeToMaturity,Volatility,Dividend);
				}
				if (PutPrice!=0)
					OfferPerToTh = (pdblOfferPrice - PutPrice) / PutPrice * 100;
			}
			catch(System.Exception exc)
			{
				Program.log.Error(exc.Message);
			}
			return OfferPerToTh;
		}
		/// <summary>
		/// Prices both legs and compares the last traded price with the leg that pIsCE selects.
		/// </summary>
		public double GetLTPPerTh(double pdblLTP, int pIsCE)
		{
			try
			{
				CallPrice = objOptionsNET.BSCallPrice(StockPrice,ExercisePrice,
					InterestRate,dblTimeToMaturity,Volatility,Dividend);
				PutPrice = objOptionsNET.BSPutPrice(StockPrice,ExercisePrice,
					InterestRate,dblTimeToMaturity,Volatility,Dividend);

				// Convert.ToBoolean treats any non-zero pIsCE as a call. A call flag with a zero
				// call price falls to the else branch and is measured against the put price.
				if (Convert.ToBoolean(pIsCE) == true && CallPrice!=0)
				{
					LTPPerToTh = (pdblLTP - CallPrice) / CallPrice * 100;
				}
				else if (PutPrice!=0)
				{
					LTPPerToTh = (pdblLTP - PutPrice) / PutPrice * 100;
				}
			}
			catch(System.Exception exc)
			{
				Program.log.Error(exc.Message);
			}
			return LTPPerToTh;
		}
		/// <summary>
		/// Resets the call and put volatilities, then derives them from the stored CallPrice and
		/// PutPrice, so they reflect whatever prices an earlier call left, or zero if there was
		/// none. It then refreshes the buy, sell and LTP volatilities and the three percentage
		/// figures from the given bid, offer and last traded price.
		/// </summary>
		public void GetImpliedVol(double pdblBidPrice, double pdblOfferPrice, double pdblLTP, int pIsCE)
		{
			try
			{
				dblImpliedVolCall = 0;
				dblImpliedVolPut = 0;

				{
					// Every implied volatility below takes the maturity as a year fraction.
					double dTimeToMaturity = TimeToMaturity/nDaysInAYear;

					dblImpliedVolPut = objOptionsNET.BSImpliedVolatilityPut(StockPrice,ExercisePrice,
						InterestRate,dTimeToMaturity,Dividend,
						PutPrice,100);

					dblImpliedVolCall = objOptionsNET.BSImpliedVolatility(StockPrice,ExercisePrice,
						InterestRate,dTimeToMaturity,Dividend,
						CallPrice,100);

					BuyIV = objOptionsNET.BuyImpliedVolatility(StockPrice,ExercisePrice,
						InterestRate,dTimeToMaturity,Volatility,
						Dividend, pdblBidPrice,100, pIsCE);

					SellIV = objOptionsNET.SellImpliedVolatility(StockPrice,ExercisePrice,
						InterestRate,dTimeToMaturity,
						Volatility,Dividend, pdblOfferPrice,100, pIsCE);

					LTPIV = objOptionsNET.LTPImpliedVolatility(StockPrice,ExercisePrice,
						InterestRate,dTimeToMaturity,
						Volatility,Dividend,pdblLTP,100, pIsCE);

					// A zero model price, as before any pricing call, leaves the figure from it in
					// place.
					if (CallPrice != 0)
						BidPerToTh = (pdblBidPrice - CallPrice) / CallPrice * 100;
					if (PutPrice != 0)
						OfferPerToTh = (pdblOfferPrice - PutPrice) / PutPrice * 100;
					// Unlike GetLTPPerTh, the put branch requires pIsCE to be zero, so a call flag
					// with a zero call price leaves LTPPerToTh unchanged.
					if (Convert.ToBoolean(pIsCE) == true && CallPrice != 0)
					{
						LTPPerToTh = (pdblLTP - CallPrice) / CallPrice * 100;
					}
					else if (Convert.ToBoolean(pIsCE) == false && PutPrice != 0)
					{
						LTPPerToTh = (pdblLTP - PutPrice) / PutPrice * 100;
					}
				}
			}
			catch(System.Exception exc)
			{
				// Logs the innermost exception; figures computed before the failing call remain
				// set.
				ErrorLog.WriteLog(exc.GetBaseException().ToString());
			}
		}
	}
}
