/*
 * Builds option records: OptionSymbol holds the data, and each of its nine [Serializable]
 * subclasses fills it with the same constructor body. The constructor copies the caller's
 * identifiers and pricing inputs and divides the spot price by 100. It then converts the market
 * segment and token to int keys for a two-level lookup in the shared static
 * DataAccess.dictScriptMaster. A hit supplies the strike, the days left to expiry and the call
 * flag; a miss leaves those three at 0. Any exception inside the body is logged through ErrorLog
 * and not rethrown, so the new object may be only partly filled.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace AlertEngine
{
    /// <summary>
    /// Holds the inputs and looked-up contract data for one option and has no behaviour of its own;
    /// the subclasses below set its properties only in their constructors.
    /// </summary>
    public class OptionSymbol
    {
        public long QueryStampId { get; set; }
        public double PriceValue { get; set; }
        public long Token { get; set; }
        public long MarketSegment { get; set; }
        public int PredefinedQueryId { get; set; }
        /// <summary>
        /// The subclass constructors store the passed spot price divided by 100, so 245050 becomes
        /// 2450.5.
        /// </summary>
        public double StockPrice { get; set; }
        /// <summary>
        /// Copied from the matching ScriptMaster's nStrikePrice without the divide-by-100 that
        /// StockPrice gets; stays 0 when the lookup misses.
        /// </summary>
        public double ExercisePrice { get; set; }
        public double InterestRate { get; set; }
        /// <summary>
        /// Whole days from today to expiry, taken from TimeSpan.Days, so the subclass constructors
        /// only store integer counts here; an expiry that has passed gives a negative value.
        /// </summary>
        public double TimeToMaturity { get; set; }
        public double Volatility { get; set; }
        public double Dividend { get; set; }
        public double DividendAmount { get; set; }
        public double DividendTime { get; set; }
        /// <summary>
        /// 1 when the contract's option type begins with C in any case, otherwise 0. A failed
        /// lookup also leaves 0, so a miss looks the same as a type not starting with C.
        /// </summary>
        public int IsCE { get; set; }
        /// <summary>
        /// No constructor in this file assigns it, so it stays null for these option records unless
        /// other code sets it.
        /// </summary>
        public string Format { get; set; }
        /// <summary>
        /// Kept apart from PredefinedQueryId and filled from the last constructor argument. It is
        /// assigned after both int conversions, so an overflow there leaves it 0.
        /// </summary>
        public long PQID { get; set; }
    }

    #region Option16

    /// <summary>
    /// The first of the nine option builders; the notes in this constructor hold for every other
    /// subclass in this file, whose bodies are the same.
    /// </summary>
    [Serializable]
    public class OptionSymbol16 : OptionSymbol
    {
        /// <summary>
        /// Int copies of the segment and token, used only as keys into dictScriptMaster's int-keyed
        /// dictionaries.
        /// </summary>
        private int mktSegId, tkn;
        public OptionSymbol16(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp
                    , int PredefinedId, double pdblSpotPrice, double pdblInterestRate
                    , double pdblVolatility, double pdblDividend, double pdblDividendAmount, double pdblDividendTime
            , long pPQID)
        {
            // The whole body, lookup included, sits in one try, so a failed conversion or a null
            // option type is logged instead of escaping the constructor.
            try
            {
                this.MarketSegment = pMarketsegmentId;
                this.Token = pToken;
                this.PriceValue = pPriceValue;
                this.QueryStampId = QueryStamp;
                this.PredefinedQueryId = PredefinedId;
                // Only the spot price is scaled; strike, rate, volatility and dividend inputs are
                // kept as given. For example, 1875025 becomes 18750.25.
                this.StockPrice = pdblSpotPrice / 100;
                this.InterestRate = pdblInterestRate;
                this.Volatility = pdblVolatility;
                this.Dividend = pdblDividend;
                this.DividendAmount = pdblDividendAmount;
                this.DividendTime = pdblDividendTime;
                // Convert.ToInt32 on a long throws OverflowException outside the int range. The
                // catch then skips everything after this point, so PQID and the three contract
                // fields stay 0.
                mktSegId   = Convert.ToInt32(pMarketsegmentId);
                tkn = Convert.ToInt32(pToken);
                this.PQID = pPQID;

                Dictionary<int, ScriptMaster> _scriptMaster;
                
                // The first level is keyed by market segment and the second by token. A miss at
                // either level skips the contract fields without logging anything.
                if (DataAccess.dictScriptMaster.TryGetValue(mktSegId, out _scriptMaster))
                {
                    ScriptMaster objscriptMaster;
                    if (_scriptMaster.TryGetValue(tkn, out objscriptMaster))
                    {
                        this.ExercisePrice = objscriptMaster.nStrikePrice;
                        // Subtracting today's local date gives a TimeSpan whose Days truncates
                        // toward zero. An expiry 30 days ahead gives 30, one passed 3 days ago
                        // gives -3, and a time of day on the expiry value adds only whole days.
                        this.TimeToMaturity = (DataAccess.getDate(objscriptMaster.nExpiryDate) - DateTime.Today).Days;
                        // ToUpper runs before StartsWith, so "ce" and "CE" both give 1 and "PE"
                        // gives 0. A null sOptionType throws; the strike and days already set are
                        // kept, and IsCE stays 0.
                        this.IsCE = objscriptMaster.sOptionType.ToUpper().StartsWith("C") ? 1 : 0;
                    
                    }
                }
            }
            catch (Exception ex)
            {
                // GetBaseException reduces a wrapped exception to its innermost cause before
                // logging. Nothing is rethrown, so the caller sees the failure only through
                // default field values.
                ErrorLog.WriteLog(ex.GetBaseException().ToString());
            }

        } 

    }
    #endregion

    #region Option1024
    /// <summary>
    /// Same construction as OptionSymbol16: spot price divided by 100, contract fields taken from
    /// dictScriptMaster by segment then token, and any exception logged and swallowed.
    /// </summary>
    [Serializable]
    public class OptionSymbol1024 : OptionSymbol
    {
        private int mktSegId, tkn;
        public OptionSymbol1024(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp
                    , int PredefinedId, double pdblSpotPrice, double pdblInterestRate
                    , double pdblVolatility, double pdblDividend, double pdblDividendAmount, double pdblDividendTime
            , long pPQID)
        {
            try
            {
                this.MarketSegment = pMarketsegmentId;
                this.Token = pToken;
                this.PriceValue = pPriceValue;
                this.QueryStampId = QueryStamp;
                this.PredefinedQueryId = PredefinedId;
                // Spot 50000 is stored as 500 here, as in every builder in this file.
                this.StockPrice = pdblSpotPrice / 100;
                this.InterestRate = pdblInterestRate;
                this.Volatility = pdblVolatility;
                this.Dividend = pdblDividend;
                this.DividendAmount = pdblDividendAmount;
                this.DividendTime = pdblDividendTime;
                mktSegId = Convert.ToInt32(pMarketsegmentId);
                tkn = Convert.ToInt32(pToken);
                this.PQID = pPQID;

                Dictionary<int, ScriptMaster> _scriptMaster;

                // A segment or token missing from the master leaves ExercisePrice, TimeToMaturity
                // and IsCE at 0 with no log entry.
                if (DataAccess.dictScriptMaster.TryGetValue(mktSegId, out _scriptMaster))
                {
                    ScriptMaster objscriptMaster;
                    if (_scriptMaster.TryGetValue(tkn, out objscriptMaster))
                    {
                        this.ExercisePrice = objscriptMaster.nStrikePrice;
                        this.TimeToMaturity = (DataAccess.getDate(objscriptMaster.nExpiryDate) - DateTime.Today).Days;
                        this.IsCE = objscriptMaster.sOptionType.ToUpper().StartsWith("C") ? 1 : 0;

                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog(ex.GetBaseException().ToString());
            }
        }
    }
    #endregion

    #region Option16385
    /// <summary>
    /// Same constructor body as the other option builders; nothing in it depends on the number in
    /// the class name.
    /// </summary>
    [Serializable]
    public class OptionSymbol16385 : OptionSymbol
    {

        private int mktSegId, tkn;
        public OptionSymbol16385(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp
            , int PredefinedId, double pdblSpotPrice, double pdblInterestRate
            , double pdblVolatility, double pdblDividend, double pdblDividendAmount, double pdblDividendTime
            , long pPQID)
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
                // A segment above int.MaxValue makes this throw, so PQID and the contract fields
                // stay 0 and only the log records the failure.
                mktSegId = Convert.ToInt32(pMarketsegmentId);
                tkn = Convert.ToInt32(pToken);
                this.PQID = pPQID;

                Dictionary<int, ScriptMaster> _scriptMaster;

                if (DataAccess.dictScriptMaster.TryGetValue(mktSegId, out _scriptMaster))
                {
                    ScriptMaster objscriptMaster;
                    if (_scriptMaster.TryGetValue(tkn, out objscriptMaster))
                    {
                        this.ExercisePrice = objscriptMaster.nStrikePrice;
                        this.TimeToMaturity = (DataAccess.getDate(objscriptMaster.nExpiryDate) - DateTime.Today).Days;
                        this.IsCE = objscriptMaster.sOptionType.ToUpper().StartsWith("C") ? 1 : 0;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog(ex.GetBaseException().ToString());
            }
        }



    }
    #endregion

    #region Option32
    /// <summary>
    /// Identical option builder. The spot is scaled by 100 and the strike is not, so the two reach
    /// the property bag in different units unless the caller pre-scales.
    /// </summary>
    [Serializable]
    public class OptionSymbol32 : OptionSymbol
    {
        private int mktSegId, tkn;
        public OptionSymbol32(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp
            , int PredefinedId, double pdblSpotPrice, double pdblInterestRate
            , double pdblVolatility, double pdblDividend, double pdblDividendAmount, double pdblDividendTime
            , long pPQID)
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
                mktSegId = Convert.ToInt32(pMarketsegmentId);
                tkn = Convert.ToInt32(pToken);
                this.PQID = pPQID;

                Dictionary<int, ScriptMaster> _scriptMaster;

                if (DataAccess.dictScriptMaster.TryGetValue(mktSegId, out _scriptMaster))
                {
                    ScriptMaster objscriptMaster;
                    if (_scriptMaster.TryGetValue(tkn, out objscriptMaster))
                    {
                        this.ExercisePrice = objscriptMaster.nStrikePrice;
                        // Expiry dated today gives 0 days; tomorrow gives 1.
                        this.TimeToMaturity = (DataAccess.getDate(objscriptMaster.nExpiryDate) - DateTime.Today).Days;
                        this.IsCE = objscriptMaster.sOptionType.ToUpper().StartsWith("C") ? 1 : 0;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog(ex.GetBaseException().ToString());
            }
        } 
       
    }
    #endregion

    #region Option1025
    /// <summary>
    /// Identical option builder; the int conversions come before PQID, so their failure order
    /// matters for which fields end up filled.
    /// </summary>
    [Serializable]
    public class OptionSymbol1025 : OptionSymbol
    {
        private int mktSegId, tkn;
        public OptionSymbol1025(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp
            , int PredefinedId, double pdblSpotPrice, double pdblInterestRate
            , double pdblVolatility, double pdblDividend, double pdblDividendAmount, double pdblDividendTime
            , long pPQID)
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
                mktSegId = Convert.ToInt32(pMarketsegmentId);
                tkn = Convert.ToInt32(pToken);
                this.PQID = pPQID;

                Dictionary<int, ScriptMaster> _scriptMaster;

                if (DataAccess.dictScriptMaster.TryGetValue(mktSegId, out _scriptMaster))
                {
                    ScriptMaster objscriptMaster;
                    if (_scriptMaster.TryGetValue(tkn, out objscriptMaster))
                    {
                        this.ExercisePrice = objscriptMaster.nStrikePrice;
                        this.TimeToMaturity = (DataAccess.getDate(objscriptMaster.nExpiryDate) - DateTime.Today).Days;
                        // Option type "Call" and "c" both give 1; any type not starting with C
                        // gives 0.
                        this.IsCE = objscriptMaster.sOptionType.ToUpper().StartsWith("C") ? 1 : 0;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog(ex.GetBaseException().ToString());
            }
        } 
        
    }
    #endregion

    #region Option2048
    /// <summary>
    /// Identical option builder; fields set before an exception keep their values, and later ones
    /// stay at their defaults.
    /// </summary>
    [Serializable]
    public class OptionSymbol2048 : OptionSymbol
    {
        private int mktSegId, tkn;
        public OptionSymbol2048(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp
            , int PredefinedId, double pdblSpotPrice, double pdblInterestRate
            , double pdblVolatility, double pdblDividend, double pdblDividendAmount, double pdblDividendTime
            , long pPQID)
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
                mktSegId = Convert.ToInt32(pMarketsegmentId);
                tkn = Convert.ToInt32(pToken);
                this.PQID = pPQID;

                Dictionary<int, ScriptMaster> _scriptMaster;

                if (DataAccess.dictScriptMaster.TryGetValue(mktSegId, out _scriptMaster))
                {
                    ScriptMaster objscriptMaster;
                    if (_scriptMaster.TryGetValue(tkn, out objscriptMaster))
                    {
                        this.ExercisePrice = objscriptMaster.nStrikePrice;
                        this.TimeToMaturity = (DataAccess.getDate(objscriptMaster.nExpiryDate) - DateTime.Today).Days;
                        this.IsCE = objscriptMaster.sOptionType.ToUpper().StartsWith("C") ? 1 : 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // The innermost exception text is written and construction returns normally.
                ErrorLog.WriteLog(ex.GetBaseException().ToString());
            }
        }
    } 

    #endregion    

    #region Option64
    /// <summary>
    /// Identical option builder using the same static dictScriptMaster; entries added to it later
    /// are not picked up by objects already built.
    /// </summary>
    [Serializable]
    public class OptionSymbol64 : OptionSymbol
    {
        private int mktSegId, tkn;
        public OptionSymbol64(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp
            , int PredefinedId, double pdblSpotPrice, double pdblInterestRate
            , double pdblVolatility, double pdblDividend, double pdblDividendAmount, double pdblDividendTime
            , long pPQID)
        {
            try
            {
                this.MarketSegment = pMarketsegmentId;
                this.Token = pToken;
                this.PriceValue = pPriceValue;
                this.QueryStampId = QueryStamp;
                this.PredefinedQueryId = PredefinedId;
                // Spot 12345 becomes 123.45.
                this.StockPrice = pdblSpotPrice / 100;
                this.InterestRate = pdblInterestRate;
                this.Volatility = pdblVolatility;
                this.Dividend = pdblDividend;
                this.DividendAmount = pdblDividendAmount;
                this.DividendTime = pdblDividendTime;
                mktSegId = Convert.ToInt32(pMarketsegmentId);
                tkn = Convert.ToInt32(pToken);
                this.PQID = pPQID;

                Dictionary<int, ScriptMaster> _scriptMaster;

                if (DataAccess.dictScriptMaster.TryGetValue(mktSegId, out _scriptMaster))
                {
                    ScriptMaster objscriptMaster;
                    if (_scriptMaster.TryGetValue(tkn, out objscriptMaster))
                    {
                        this.ExercisePrice = objscriptMaster.nStrikePrice;
                        this.TimeToMaturity = (DataAccess.getDate(objscriptMaster.nExpiryDate) - DateTime.Today).Days;
                        this.IsCE = objscriptMaster.sOptionType.ToUpper().StartsWith("C") ? 1 : 0;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog(ex.GetBaseException().ToString());
            }
        }
    }

    #endregion    

    #region Option256
    /// <summary>
    /// Identical option builder; the token, like the segment, must fit in an int for the lookup to
    /// run.
    /// </summary>
    [Serializable]
    public class OptionSymbol256 : OptionSymbol
    {
        private int mktSegId, tkn;
        public OptionSymbol256(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp
            , int PredefinedId, double pdblSpotPrice, double pdblInterestRate
            , double pdblVolatility, double pdblDividend, double pdblDividendAmount, double pdblDividendTime
            , long pPQID)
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
                mktSegId = Convert.ToInt32(pMarketsegmentId);
                tkn = Convert.ToInt32(pToken);
                this.PQID = pPQID;

                Dictionary<int, ScriptMaster> _scriptMaster;

                if (DataAccess.dictScriptMaster.TryGetValue(mktSegId, out _scriptMaster))
                {
                    ScriptMaster objscriptMaster;
                    if (_scriptMaster.TryGetValue(tkn, out objscriptMaster))
                    {
                        this.ExercisePrice = objscriptMaster.nStrikePrice;
                        // Days are counted from DateTime.Today, so the same contract built on
                        // different days gets different values.
                        this.TimeToMaturity = (DataAccess.getDate(objscriptMaster.nExpiryDate) - DateTime.Today).Days;
                        this.IsCE = objscriptMaster.sOptionType.ToUpper().StartsWith("C") ? 1 : 0;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.WriteLog(ex.GetBaseException().ToString());
            }
        }
    }

    #endregion

    #region Option1
    /// <summary>
    /// Identical option builder; the last of the nine in this file.
    /// </summary>
    [Serializable]
    public class OptionSymbol1 : OptionSymbol
    {
        private int mktSegId, tkn;
        public OptionSymbol1(long pMarketsegmentId, long pToken, double pPriceValue, long QueryStamp
            , int PredefinedId, double pdblSpotPrice, double pdblInterestRate
            , double pdblVolatility, double pdblDividend, double pdblDividendAmount, double pdblDividendTime
            , long pPQID)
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
                mktSegId = Convert.ToInt32(pMarketsegmentId);
                tkn = Convert.ToInt32(pToken);
                this.PQID = pPQID;

                Dictionary<int, ScriptMaster> _scriptMaster;

                if (DataAccess.dictScriptMaster.TryGetValue(mktSegId, out _scriptMaster))
                {
                    ScriptMaster objscriptMaster;
                    if (_scriptMaster.TryGetValue(tkn, out objscriptMaster))
                    {
                        this.ExercisePrice = objscriptMaster.nStrikePrice;
                        this.TimeToMaturity = (DataAccess.getDate(objscriptMaster.nExpiryDate) - DateTime.Today).Days;
                        this.IsCE = objscriptMaster.sOptionType.ToUpper().StartsWith("C") ? 1 : 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed like the others; the caller still receives the object.
                ErrorLog.WriteLog(ex.GetBaseException().ToString());
            }
        }

    }

    #endregion    
}
