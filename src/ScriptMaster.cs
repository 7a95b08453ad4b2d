/*
 * Builds one contract's instrument record from raw master fields and derives two display strings
 * from them. The constructor trims the text fields, stores the numbers, and looks up the segment
 * name in DataAccess.dictMerketSegmentMaster. Only then does it call FillAssetName, which needs
 * that name, the trimmed instrument fields and the formatted expiry. Setting nExpiryDate at any
 * time also rewrites nExpiryDate_Date, but sAssetName is built once and is not refreshed by later
 * property changes.
 */
using System;

namespace AlertEngine
{
	/// <summary>
	/// This class is used to store Script Contract's Instrument Name and its Market segment id
	/// </summary>
	public class ScriptMaster
	{
		/// <summary>
		/// This will inialize all the instrument info for script master
		/// </summary>
		public ScriptMaster(int pnMarketSegmentId, int pnToken , string psSymbol , string psSeries , short pnInstrumentType ,string psInstrumentName , int pnExpiryDate ,
							double pnStrikePrice , string psOptionType , int  pnPriceDen , int pnPriceNum  , int  pnGenNum  , int  pnGenDen  , int  pnRegularLot,
							double pnPriceBdAttribute,  string psDecimalLocator)
		{

			this.nMarketSegmentId = pnMarketSegmentId;
			this.nToken = pnToken;
			// Trim is called on the symbol, series, instrument name and option type, so a null for
			// any of them throws. DecimalLocator is stored untrimmed.
			this.sSymbol = psSymbol.Trim();
			this.sSeries = psSeries.Trim();
			this.nInstrumentType = pnInstrumentType;
			this.sInstrumentName = psInstrumentName.Trim();
			// Going through the property setter fills nExpiryDate_Date, which FillAssetName reads.
			this.nExpiryDate = pnExpiryDate;
			this.nStrikePrice = pnStrikePrice;
			this.sOptionType = psOptionType.Trim() ;
			this.nGenDen = pnGenDen ;
			this.nGenNum = pnGenNum ;
			this.nPriceDen = pnPriceDen ;
			this.nPriceNum = pnPriceNum;
			this.nRegLot = pnRegularLot;
			this.nPriceBdAttribute = pnPriceBdAttribute;
			this.DecimalLocator = psDecimalLocator;
			DataAccess.dictMerketSegmentMaster.TryGetValue(pnMarketSegmentId, out sMarketSegmentName);
			FillAssetName();
		}

		/// <summary>
		/// Starts as an empty string; the constructor's TryGetValue call then writes it through its
		/// out argument.
		/// </summary>
		public  string sMarketSegmentName = "" ;
		
		private int _nExpiryDate;

		// Variables Created
		public string sAssetName { get; set; }
		public int nMarketSegmentId { get; set; }
		public Int32 nToken { get; set; }
		public string sSymbol { get; set; }
		public string sSeries { get; set; }
		public Int16 nInstrumentType { get; set; }
		public string sInstrumentName { get; set; }
		public int nExpiryDate { get { return _nExpiryDate; }
			set
			{
				_nExpiryDate = value;
				// Upper-cased day, three-letter month and four-digit year taken from
				// DataAccess.getDate; the month text follows the current culture.
				this.nExpiryDate_Date = DataAccess.getDate(value).ToString("ddMMMyyyy").ToUpper();
			}
		}

		public string nExpiryDate_Date { get; set; }

		/// <summary>
		/// filling the asset names from cm market segment master and market segment master due to status change...Sc sheet need the value
		/// </summary>
		private void FillAssetName()
		{
			if (sInstrumentName.StartsWith("OPT"))
			{
				// Uses four decimals for the BSE segments and segment 268435456, and two
				// otherwise, so a strike of 1.5 shows as 1.5000 or as 1.50.
				String sStrikePriceFormat =  (nMarketSegmentId == (int)MarketData.MktSegment.BSE_CurrencyFutures || nMarketSegmentId == (int)MarketData.MktSegment.BSE || nMarketSegmentId == 268435456 /*268435456 for ZEUS*/)? string.Format("{0:0.0000}",nStrikePrice): string.Format("{0:0.00}",nStrikePrice);
				// The double space before the expiry date is part of the format string.
				sAssetName = string.Format("{0} {1} {2}  {3} {4} {5}", sMarketSegmentName, sInstrumentName, sSymbol, nExpiryDate_Date , sStrikePriceFormat, sOptionType) ;
			}
			else
			{
				switch (sInstrumentName.Trim())
				{
					case "COM":
						sAssetName = string.Format("{0} {1}", sMarketSegmentName, sSymbol);
						break;
					// An empty instrument name is treated like EQTY and gets the symbol and
					// series. Names that are neither options nor COM get the instrument name,
					// symbol and expiry.
					case "":
					case "EQTY":
						sAssetName = string.Format("{0} {1} {2}", sMarketSegmentName, sSymbol, sSeries);
						break;
					default:
						sAssetName = string.Format("{0} {1} {2} {3}", sMarketSegmentName, sInstrumentName, sSymbol, nExpiryDate_Date);
						break;
				}
			}
		}
		public double nStrikePrice { get; set; }
		public string sOptionType { get; set; }
		public Int32 nPriceDen { get; set; }
		public Int32 nPriceNum { get; set; }
		public Int32 nGenNum { get; set; }
		public Int32 nGenDen { get; set; }
		public Int32 nRegLot { get; set; }
		public Double nPriceBdAttribute { get; set; }
		public string DecimalLocator { get; set; }
	}
}
