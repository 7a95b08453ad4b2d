/*
 * Subclass of MarketData that adds no members; its constructor only calls the base constructor.
 */
namespace AlertEngine
{
	public class MarketData4096 : MarketData
	{
		public MarketData4096()
			: base()
		{

		}
	}


}
