/*
 * Subclass of MarketData that adds no members; its constructor only calls the base constructor.
 */
namespace AlertEngine
{
	public class MarketData16384 : MarketData
	{
		public MarketData16384()
			: base()
		{
		}
	}
}
