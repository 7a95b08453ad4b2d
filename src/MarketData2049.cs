/*
 * Subclass of MarketData that adds no members; its constructor only calls the base constructor.
 */
namespace AlertEngine
{
	public class MarketData2049 : MarketData
	{
		public MarketData2049()
			: base()
		{
		}
	}
}
