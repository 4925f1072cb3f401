/// <summary>
/// The callback that a dialog sets before a store purchase; the store manager fires and clears it once the
/// purchase has ended (finished, failed or refused).
/// </summary>
public static class IAPManagerDelegate
{
	public static IAPManager.deleOnPurchaseResult SetOnPurchaseResult;
}
