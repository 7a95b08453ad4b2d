/*
 * Holds one instrument's live quote and the figures derived from it: prices, quantities, open
 * interest, the 52-week range, and pivot support and resistance levels. The setters for LTP, High,
 * Low and the 52-week values keep the value they replace, so after each update the object holds
 * both the new and the previous reading. The Calculate methods read Pivot, High and Low as already
 * set and store their results in R1 to R4 and S1 to S4. The option methods create one
 * MarketGreekOptionData on first use, refresh it with the supplied inputs on every call, and pass
 * it a price divided by 100.
 */
using System;

namespace AlertEngine
{
    #region Market Data
    public class MarketData
    {
        /// <summary>
        /// Most members are single powers of two, but SLBM 257, BSE_SmeEquity 1025, COMMODITY 2049
        /// and MF 16385 combine bits (257 is FO | BSE_Bonds). There is no [Flags] attribute, so
        /// values must be compared whole, not tested bit by bit.
        /// </summary>
        public enum MktSegment
        {
            BSE_Bonds = 1,
            CAP = 2,
            FO_FX = 4,
            FO_DOLLAR1500 = 8,
            Eq = 16,
            SI = 32,
            CD = 64,
            BSE_RealEstate = 128,
            FO = 256,
            SLBM = 257,
            FO_IRD = 512,
            BSE = 1024,
            BSE_SmeEquity = 1025,
            BSE_CurrencyFutures = 2048,
            COMMODITY = 2049,
            CX = 4096,
            MCX = 16384,
            MF = 16385,
            FO_FXFUTURE = 8388608
        }

        public Int64 LUT { get; set; }
        public String localRecieveTime { get; set; }

        public Double Pivot { get; set; }

        public int Token { get; set; }
        /// <summary>
        /// A plain int rather than MktSegment, so any number is accepted; casting it to the enum
        /// does not check membership.
        /// </summary>
        public int MarketSegment { get; set; } 
        public string sAssetName { get; set; }
        

        public Double nPriceBdAttribute { get; set; }
        public String DecimalLocator { get; set; }

        public Double prevLTP { get; set; }
        public Double prevHigh { get; set; }
        public Double prevLow { get; set; }

        public Double prevHighLTP { get; set; }
        public Double prevLowLTP { get; set; }

        private Double _ltp = 0;
        public Double LTP
        {
            get { return _ltp; }
            set
            {
                // prevHighLTP moves up to the outgoing LTP only when both the old and the new
                // price exceed it. With prevHighLTP 100, LTP 105 and a new price of 110,
                // prevHighLTP becomes 105; a new price below it leaves it alone.
                if (value > prevHighLTP && _ltp > prevHighLTP)
                    prevHighLTP = _ltp;

                // A prevLowLTP of 0 is treated as unset and seeded with the new price, so the
                // first assignment fills it. Otherwise it drops to the outgoing LTP only when both
                // prices are below it: with prevLowLTP 100, LTP 95 and a new price of 90, it
                // becomes 95. Assigning 0 leaves it at 0, so the next price seeds it again.
                if (prevLowLTP == 0)
                    prevLowLTP = value;
                else if (prevLowLTP > value && prevLowLTP > _ltp)
                    prevLowLTP = _ltp;

                // prevLTP must be captured before _ltp is overwritten, or it would equal the new
                // price.
                prevLTP = _ltp;
                _ltp = value;
            }
        }

        public Double LTQ { get; set; }
        public Double BPrice { get; set; }
        public Double SPrice { get; set; }
        public Double Value { get; set; }
        public int Volume { get; set; }
        public int BQty { get; set; }
        public int SQty { get; set; }
        public Double PClose { get; set; }
        public Double PHigh { get; set; }
        public Double PLow { get; set; }
        public Double POpen { get; set; }

        public Double ATP { get; set; }
        public Double PValue { get; set; }
        public Double PVolume { get; set; }

        public Double Open { get; set; }

        private Double _high = 0;
        public Double High
        {
            get { return _high; }
            set
            {
                // prevHigh always receives the replaced value, even when the same price is set
                // again, so after two equal sets prevHigh equals High.
                prevHigh = _high;
                _high = value;
            }
        }

        private Double _low = 0;
        public Double Low
        {
            get { return _low; }
            set
            {
                // Same rule as High: prevLow is the value before the last assignment, starting
                // from 0.
                prevLow = _low;
                _low = value;
            }
        }
        public Double Close { get; set; }

        #region 52Weeks
        public Double Prevwk52High { get; set; }

        private Double _wk52high = 0;
        public Double wk52High
        {
            get { return _wk52high; }
            set
            {
                // Prevwk52High holds whatever the previous assignment stored, and 0 before the
                // first one.
                Prevwk52High = _wk52high;
                _wk52high = value;
            }
        }

        public Double Prevwk52Low { get; set; }
        private Double _wk52Low = 0;
        public Double wk52Low
        {
            get { return _wk52Low; }
            set
            {
                // Same save-before-replace order as wk52High.
                Prevwk52Low = _wk52Low;
                _wk52Low = value;
            }
        }
        #endregion

        public Double UseValue { get; set; }

        public Double OI { get; set; }
        public Double POI { get; set; }
        public Double PerOI { get; set; }
        public Double PerChange { get; set; }
        public Double OpenPercentAbovePrevClose { get; set; }
        public Double OpenPercentBelowPrevClose { get; set; }
        public Double VolumePercentCrossingPrevDayVolume { get; set; }
        public Double LTQPercentCrossingPrevDayVolume { get; set; }

        public Double R1 { get; set; }
        public Double R2 { get; set; }
        public Double R3 { get; set; }
        public Double R4 { get; set; }
        public Double S1 { get; set; }
        public Double S2 { get; set; }
        public Double S3 { get; set; }
        public Double S4 { get; set; }

        /// <summary>
        /// Pivot is never computed in this class, so Pivot, High and Low must be set first. With
        /// Pivot 100, High 110 and Low 90 the methods give R1 110, R2 120, R3 130, R4 150, S1 90,
        /// S2 80, S3 70 and S4 50.
        /// </summary>
        public Double CalculateR1()
        {
            R1 = (2 * Pivot) - Low;
            return R1;

        }
        public Double CalculateR2()
        {
            R2 = Pivot + (High - Low);
            return R2;
        }
        public Double CalculateR3()
        {
            R3 = High + 2 * (Pivot - Low);
            return R3;
        }
        public Double CalculateR4()
        {
            // Calls CalculateR3, so R3 is refreshed as a side effect of computing R4.
            R4 = CalculateR3() + (High - Low);
            return R4;
        }
        public Double CalculateS1()
        {
            S1 = (2 * Pivot) - High;
            return S1;
        }
        public Double CalculateS2()
        {
            S2 = Pivot - (High - Low);
            return S2;
        }
        public Double CalculateS3()
        {
            S3 = Low - 2 * (High - Pivot);
            return S3;
        }
        public Double CalculateS4()
        {
            // Likewise refreshes S3 before subtracting the range: 70 - 20 = 50 in the example
            // above.
            S4 = CalculateS3() - (High - Low);
            return S4;
        }

        /// <summary>
        /// Created by the first public option calculation and reused afterwards; later calls update
        /// it in place rather than replacing it.
        /// </summary>
        public MarketGreekOptionData mktOptionData { get; set; }
        private void CalculateOptionGreek(double pStkPrice, double pExcisePrice, double pInterestRate, double pTimeToMaturity, double pVolatility, double pDividend, double pDividenAmt, double pDividenTime, int pIsCE)
        {
            // Unlike the public methods, this always builds a new object and discards any existing
            // one.
            mktOptionData = new MarketGreekOptionData(pStkPrice, pExcisePrice, pInterestRate, pTimeToMaturity, pVolatility, pDividend, pDividenAmt, pDividenTime);
        }

        public Double CalculateBuyIV(double pStkPrice, double pExcisePrice, double pInterestRate, double pTimeToMaturity, double pVolatility, double pDividend, double pDividenAmt, double pDividenTime, int pIsCE)
        {
            // Every public option method repeats this create-or-update step, so the greek inputs
            // reflect the latest call before a price is evaluated.
            if (mktOptionData != null)
                mktOptionData.UpdateMarketGreekOptionData(pStkPrice, pExcisePrice, pInterestRate, pTimeToMaturity, pVolatility, pDividend, pDividenAmt, pDividenTime);
            else
                mktOptionData = new MarketGreekOptionData(pStkPrice, pExcisePrice, pInterestRate, pTimeToMaturity, pVolatility, pDividend, pDividenAmt, pDividenTime);

            // BPrice is scaled down by 100 before use, so a BPrice of 12550 is passed as 125.5.
            return mktOptionData.GetBuyImpliedVol(this.BPrice / 100, pIsCE);
        }

        public Double CalculateSellIV(double pStkPrice, double pExcisePrice, double pInterestRate, double pTimeToMaturity, double pVolatility, double pDividend, double pDividenAmt, double pDividenTime, int pIsCE)
        {
            if (mktOptionData != null)
                mktOptionData.UpdateMarketGreekOptionData(pStkPrice, pExcisePrice, pInterestRate, pTimeToMaturity, pVolatility, pDividend, pDividenAmt, pDividenTime);
            else
                mktOptionData = new MarketGreekOptionData(pStkPrice, pExcisePrice, pInterestRate, pTimeToMaturity, pVolatility, pDividend, pDividenAmt, pDividenTime);

            // Uses the ask side, SPrice / 100, with the same scaling as the buy path.
            return mktOptionData.GetSellImpliedVol(this.SPrice / 100, pIsCE);
        }

        public Double CalculateLTPIV(double pStkPrice, double pExcisePrice, double pInterestRate, double pTimeToMaturity, double pVolatility, double pDividend, double pDividenAmt, double pDividenTime, int pIsCE)
        {
            if (mktOptionData != null)
                mktOptionData.UpdateMarketGreekOptionData(pStkPrice, pExcisePrice, pInterestRate, pTimeToMaturity, pVolatility, pDividend, pDividenAmt, pDividenTime);
            else
                mktOptionData = new MarketGreekOptionData(pStkPrice, pExcisePrice, pInterestRate, pTimeToMaturity, pVolatility, pDividend, pDividenAmt, pDividenTime);

            // LTP is only read through its getter here, so this call leaves prevLTP, prevHighLTP
            // and prevLowLTP unchanged.
            return mktOptionData.GetLTPImpliedVol(this.LTP / 100, pIsCE);
        }

        public Double CalculateBidPerTh(double pStkPrice, double pExcisePrice, double pInterestRate, double pTimeToMaturity, double pVolatility, double pDividend, double pDividenAmt, double pDividenTime, int pIsCE)
        {
            if (mktOptionData != null)
                mktOptionData.UpdateMarketGreekOptionData(pStkPrice, pExcisePrice, pInterestRate, pTimeToMaturity, pVolatility, pDividend, pDividenAmt, pDividenTime);
            else
                mktOptionData = new MarketGreekOptionData(pStkPrice, pExcisePrice, pInterestRate, pTimeToMaturity, pVolatility, pDividend, pDividenAmt, pDividenTime);

            // Per-th figure from the bid price, again divided by 100.
            return mktOptionData.GetBidPerTh(this.BPrice / 100);
        }

        public Double CalculateOfferPerTh(double pStkPrice, double pExcisePrice, double pInterestRate, double pTimeToMaturity, double pVolatility, double pDividend, double pDividenAmt, double pDividenTime, int pIsCE)
        {
            if (mktOptionData != null)
                mktOptionData.UpdateMarketGreekOptionData(pStkPrice, pExcisePrice, pInterestRate, pTimeToMaturity, pVolatility, pDividend, pDividenAmt, pDividenTime);
            else
                mktOptionData = new MarketGreekOptionData(pStkPrice, pExcisePrice, pInterestRate, pTimeToMaturity, pVolatility, pDividend, pDividenAmt, pDividenTime);

            // Offer-side counterpart, using SPrice / 100.
            return mktOptionData.GetOfferPerTh(this.SPrice / 100);
        }

        public Double CalculateLTPperTh(double pStkPrice, double pExcisePrice, double pInterestRate, double pTimeToMaturity, double pVolatility, double pDividend, double pDividenAmt, double pDividenTime, int pIsCE)
        {
            if (mktOptionData != null)
                mktOptionData.UpdateMarketGreekOptionData(pStkPrice, pExcisePrice, pInterestRate, pTimeToMaturity, pVolatility, pDividend, pDividenAmt, pDividenTime);
            else
                mktOptionData = new MarketGreekOptionData(pStkPrice, pExcisePrice, pInterestRate, pTimeToMaturity, pVolatility, pDividend, pDividenAmt, pDividenTime);

            // Last-trade counterpart; LTP / 100 and the option type flag are passed through.
            return mktOptionData.GetLTPPerTh(this.LTP / 100, pIsCE);
        }

    }

    /// <summary>
    /// These subclasses add no members. Their suffixes, 1 through 2048, equal MktSegment values,
    /// and each one only forwards to the base constructor, so all state and behaviour come from
    /// MarketData.
    /// </summary>
    public class MarketData1 : MarketData
    {
        public MarketData1() : base() { }
    }

    public class MarketData2 : MarketData
    {
        public MarketData2() : base() { }
    }

    public class MarketData4 : MarketData
    {
        public MarketData4() : base() { }
    }

    public class MarketData8 : MarketData
    {
        public MarketData8() : base() { }
    }

    public class MarketData16 : MarketData
    {
        public MarketData16() : base() { }
    }

    public class MarketData32 : MarketData
    {
        public MarketData32() : base() { }
    }

    public class MarketData64 : MarketData
    {
        public MarketData64() : base() { }
    }

    public class MarketData128 : MarketData
    {
        public MarketData128() : base() { }
    }

    public class MarketData256 : MarketData
    {
        public MarketData256() : base() { }
    }

    public class MarketData257 : MarketData
    {
        public MarketData257() : base() { }
    }

    public class MarketData512 : MarketData
    {
        public MarketData512() : base() { }
    }

    public class MarketData1024 : MarketData
    {
        public MarketData1024() : base() { }
    }

    public class MarketData1025 : MarketData
    {
        public MarketData1025() : base() { }
    }

    public class MarketData2048 : MarketData
    {
        public MarketData2048() : base() { }
    }
    #endregion
}
