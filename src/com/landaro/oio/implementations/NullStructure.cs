/*
 * Supplies an IPaymentStructure whose payment ID is always empty.
 */
using com.landaro.oio.interfaces;

namespace com.landaro.oio.implementations
{
	public class NullStructure : IPaymentStructure
	{
		public string GetPaymentID(string doc, string deb)
		{
			return "";
		}
	}
}
