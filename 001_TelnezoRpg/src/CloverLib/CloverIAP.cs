namespace CloverLib
{
	/// <summary>
	/// The game maker's store helper: the product record a store lists.
	/// </summary>
	public class CloverIAP
	{
		public class ProductInfo
		{
			public string readablePrice;
			public string currencyCode;
			public string valuePrice;
		}
	}
}
