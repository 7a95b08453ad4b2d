/*
 * Serializable record that pairs a query stamp with a market segment and a token, all three set by
 * the constructor and writable afterward.
 */
using System;
namespace AlertEngine
{
	[Serializable]
	public class PreQueryDeleteObject
	{
		public PreQueryDeleteObject(long intQueryStampId, long nMarketSegment, long nToken)
		{
			this.QueryStampId = intQueryStampId;
			this.MarketSegment = nMarketSegment;
			this.Token = nToken;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
}
