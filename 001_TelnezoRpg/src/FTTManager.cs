using System.Collections.Generic;
using Protocol;
using TelnezoRpg;

/// <summary>The game's purchase tracking: a finished cash purchase goes to the web event log.</summary>
public class FTTManager : MonoBehaviourSingleton<FTTManager>
{
	public void Log433Purchase(string productId, float price, string currencyCode, MsgShopItem shopItem)
	{
		Dictionary<string, object> param = new Dictionary<string, object>()
		{
			{"product_id", productId},
			{"price", price},
			{"currency_code", currencyCode},
			{"shop_item_uid", shopItem.uid},
		};
		WebLog.Log("purchase", param, false);
	}
}
