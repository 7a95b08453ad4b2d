/*
 * Subclass of MarketData that adds no members; its constructor only calls the base constructor.
 */
namespace AlertEngine
{
	public class MarketData8388608 : MarketData
	{
		public MarketData8388608()
			: base()
		{
		}
	}
}
