/*
 * One serializable input record; its constructor sets only the query stamp, so Token and
 * MarketSegment stay 0 until assigned.
 */
using System;
namespace AlertEngine
{
	[Serializable]
	public class DeleteSymbolPriceInput8388608_6 : DeleteSymbolPriceInputParent
	{
		public DeleteSymbolPriceInput8388608_6(long intQueryStampId)
		{
			this.QueryStampId = intQueryStampId;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
}
