using Protocol;

/// <summary>A store's purchase manager, as the shop dialogs use it.</summary>
public interface IIAPManager
{
	void Purchase(MsgShopItem si, ulong purchaseId);

	void FinishTransaction(string productId);
}
