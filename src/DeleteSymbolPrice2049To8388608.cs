/*
 * Defines six serializable records, each holding a query stamp, a token and a market segment as
 * longs, with all three filled by the constructor. The classes have identical members and share no
 * base type, so code that handles them can tell them apart only by type. Constructor arguments
 * arrive in stamp, segment, token order, which differs from the order the properties are declared
 * in.
 */
using System;
namespace AlertEngine
{
	[Serializable]
	public class DeleteSymbolPrice2049
	{
		/// <summary>
		/// Argument order is stamp, segment, token: new DeleteSymbolPrice2049(1, 2049, 500) gives
		/// MarketSegment 2049 and Token 500.
		/// </summary>
		public DeleteSymbolPrice2049(long intQueryStampId, long nMarketSegment, long nToken)
		{
			this.QueryStampId = intQueryStampId;
			this.MarketSegment = nMarketSegment;
			this.Token = nToken;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPrice4096
	{
		public DeleteSymbolPrice4096(long intQueryStampId, long nMarketSegment, long nToken)
		{
			this.QueryStampId = intQueryStampId;
			this.MarketSegment = nMarketSegment;
			this.Token = nToken;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPrice16348
	{
		public DeleteSymbolPrice16348(long intQueryStampId, long nMarketSegment, long nToken)
		{
			this.QueryStampId = intQueryStampId;
			this.MarketSegment = nMarketSegment;
			this.Token = nToken;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPrice16384
	{
		/// <summary>
		/// There is no parameterless constructor, so serializers that need one cannot create these
		/// records.
		/// </summary>
		public DeleteSymbolPrice16384(long intQueryStampId, long nMarketSegment, long nToken)
		{
			this.QueryStampId = intQueryStampId;
			this.MarketSegment = nMarketSegment;
			this.Token = nToken;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPrice16385
	{
		public DeleteSymbolPrice16385(long intQueryStampId, long nMarketSegment, long nToken)
		{
			this.QueryStampId = intQueryStampId;
			this.MarketSegment = nMarketSegment;
			this.Token = nToken;
		}
		public long QueryStampId { get; set; }
		public long Token { get; set; }
		public long MarketSegment { get; set; }
	}
	[Serializable]
	public class DeleteSymbolPrice8388608
	{
		/// <summary>
		/// Nothing ties MarketSegment to the class name; the caller chooses both.
		/// </summary>
		public DeleteSymbolPrice8388608(long intQueryStampId, long nMarketSegment, long nToken)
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
