/*
 * Runs in-app purchases for cash shop items through a store billing call and sends the receipt to
 * the game server. Shop items with cash metadata become product ids. RequestAllProducts prices
 * those ids from app-store metadata into mProductInfoMap. Purchase buys through
 * PurchaseConsumableProduct, which reports to PurchaseResult, and that sends the server request.
 * The server's answer arrives in OnPacketRspShopPurchase, which may call FinishTransaction.
 * IAPManagerDelegate.SetOnPurchaseResult is a one-shot callback: every path that ends a purchase
 * invokes it if set and then clears it. Purchase ids are also saved per shop item in
 * SettingDataManager as a fallback for the receipt.
 */
using Clover;
using Protocol;
using System;
using System.Collections.Generic;
using TelnezoRpg;
using UnityEngine;

public class IAPManager_Amazon : MonoBehaviourSingleton<IAPManager_Amazon>, IIAPManager
{
	private bool mIsCheckingPendingTransaction;

	private PendingTransactionDelegate mPendingTransactionDelegate;

	/// <summary>
	/// Kept as a static count.
	/// </summary>
	private static int CntRequestProductData = 5;

	/// <summary>
	/// Filled by RequestAllProducts. GetProductInfo returns null for ids that are missing here.
	/// </summary>
	private Dictionary<string, IAPManager.Product> mProductInfoMap = new Dictionary<string, IAPManager.Product>();

	private List<string> mProductIds = new List<string>();

	/// <summary>
	/// Builds the id list only while it is empty, but logs every id on each call.
	/// </summary>
	private void InitProductId()
	{
		if (mProductIds.Count == 0)
		{
			MsgShopItem[] shopItems = GameDataManager.instance.GetShopItems();
			for (int i = 0; i < shopItems.Length; i++)
			{
				MsgShopItem msgShopItem = shopItems[i];
				if (msgShopItem.cash_meta != null)
				{
					string text = IAPManager.GetPid(msgShopItem);
					if (!string.IsNullOrEmpty(text))
					{
						mProductIds.Add(text);
					}
				}
			}
		}
		foreach (string mProductId in mProductIds)
		{
			CloverLog.Log("IAPManager.InitProductId {0}", mProductId);
		}
	}

	/// <summary>
	/// The packet handler must be registered before a purchase can get a server response. The
	/// product ids must exist before RequestAllProducts can price them.
	/// </summary>
	public void InitIAP()
	{
		Client.instance.RegisterPacketHandler(this, 999);
		InitProductId();
		InitAmazonSDK();
	}

	public IAPManager.Product GetProductInfo(string productId)
	{
		IAPManager.Product value = null;
		if (mProductInfoMap.TryGetValue(productId, out value))
		{
			return value;
		}
		CloverLog.Log($"IAPManager.unknown inapp id : {productId}");
		return null;
	}

	/// <summary>
	/// The first failing condition gives the reason. In the lobby, purchases wait until the footer
	/// requests reach MaintenanceTime in enum order. Outside the lobby, only the stage select and
	/// battle scenes are allowed.
	/// </summary>
	private bool CheckAvailableProcessPurchase()
	{
		string text = string.Empty;
		if (string.IsNullOrEmpty(Client.instance.UserToken))
		{
			text = "usertoken is empty";
		}
		else if (!TutorialManager.instance.IsTutorialCompleted)
		{
			text = "does not complete tutorial";
		}
		else if (SceneManager.CurrScene == "LobbyScene")
		{
			LobbyScene lobbyScene = SceneManager.Scene as LobbyScene;
			if (lobbyScene == null || lobbyScene.CurrentFooterRequests < LobbyScene.FooterRequests.MaintenanceTime)
			{
				text = "LobbyScene does not finish FooterRequests";
			}
		}
		else if (SceneManager.CurrScene != "SelectStageScene" && SceneManager.CurrScene != "BattleScene")
		{
			text = $"not allow scene - {SceneManager.CurrScene}";
		}
		if (string.IsNullOrEmpty(text))
		{
			return true;
		}
		CloverLog.Log("CheckAvableProcessPurchase - {0}", text);
		// PurchaseTypeIgnore logs the refusal without firing or clearing the purchase result
		// callback.
		SendPurchaseErrorLog(IAPManager.IAPPurchaseType.PurchaseTypeIgnore, null, string.Empty, string.Empty, text);
		return false;
	}

	public void Purchase(MsgShopItem si, ulong purchaseId)
	{
		// On a dev server the store is skipped and the server is asked directly with the given
		// purchase id.
		if (MonoBehaviourSingleton<LoginManager>.instance.IsDevServer)
		{
			Client.instance.RequestShopPurchase(si.uid, 1, purchaseId);
		}
		else if (si == null)
		{
			SendPurchaseErrorLog(IAPManager.IAPPurchaseType.PurchaseTypeFailedByInvalidShopItem, null, purchaseId.ToString(), string.Empty, string.Empty);
		}
		else if (si.price.type == PriceType.google_billing_v3 && si.cash_meta != null)
		{
			string pid = IAPManager.GetPid(si);
			if (!string.IsNullOrEmpty(pid))
			{
				IAPManager.Product productInfo = GetProductInfo(pid);
				if (productInfo != null)
				{
					LoadingPanel.Show();
					// Saves the purchase id so PurchaseResult can recover it when the payload does
					// not parse.
					SettingDataManager.instance.SetLastPurchaseData(si.uid, purchaseId, productInfo.productId);
					PurchaseConsumableProduct(productInfo.productId, purchaseId.ToString());
				}
				else
				{
					// An item whose product was never priced shows an error with code 8, ends the
					// callback, and logs InvalidProduct, which also triggers a fresh
					// RequestAllProducts.
					string text = string.Format(StringTable.Get("ustr.err.purchase.temporary.info.err"), 8.ToString());
					DlgMessageBox.Create(text);
					if (IAPManagerDelegate.SetOnPurchaseResult != null)
					{
						IAPManagerDelegate.SetOnPurchaseResult();
					}
					IAPManagerDelegate.SetOnPurchaseResult = null;
					string text2 = $"client not found product - {si.uid} {pid}";
					SendPurchaseErrorLog(IAPManager.IAPPurchaseType.PurchaseTypeFailedByInvalidProduct, null, purchaseId.ToString(), string.Empty, text2);
				}
			}
		}
		else
		{
			Client.instance.RequestShopPurchase(si.uid, 1, 0uL);
		}
	}

	/// <summary>
	/// Hides the loading panel in every case. Nothing further happens for AlreadyOwned or when
	/// CheckAvailableProcessPurchase refuses.
	/// </summary>
	private void PurchaseResult(IAPManager.IAPPurchaseType purchaseType, IAPManager.Product product, string strResult)
	{
		CloverLog.Log("IAPManager.PurchaseResult - {0}", purchaseType.ToString());
		if (product != null)
		{
			CloverLog.Log("IAPManager.PurchaseResult  product - {0}", product.ToString());
		}
		LoadingPanel.Hide();
		if (purchaseType != IAPManager.IAPPurchaseType.PurchaseTypeFailedByAlreadyOwned && CheckAvailableProcessPurchase())
		{
			string text = string.Empty;
			string text2 = string.Empty;
			string text3 = string.Empty;
			string text4 = string.Empty;
			ulong num = 0uL;
			if (product != null)
			{
				text = product.productId;
				text2 = product.ToReceiptInfo();
				text4 = product.developerPayload;
				text3 = product.signature;
			}
			if (purchaseType == IAPManager.IAPPurchaseType.PurchaseTypePurchased)
			{
				MsgShopItem shopItem = IAPManager.GetShopItem(text);
				// The payload is the purchase id string set in PurchaseConsumableProduct. If it
				// parses to 0, the id saved for the shop item is used instead.
				ulong.TryParse(text4, out num);
				if (num == 0 && shopItem != null)
				{
					num = SettingDataManager.instance.GetPurchaseIdByShopUid(shopItem.uid);
				}
				ReqShopPurchase.ReceiptInfo receiptInfo = new ReqShopPurchase.ReceiptInfo();
				receiptInfo.pid = text;
				receiptInfo.token = text2;
				receiptInfo.store = IAPManager.APPSTORE;
				receiptInfo.signature = text3;
				receiptInfo.currency_unit = product.currencyCode;
				ReqShopPurchase.ReceiptInfo receiptInfo2 = receiptInfo;
				receiptInfo2.etc = product.amazonUserId;
				float price = 0f;
				// A price that does not parse is sent as 0.
				float.TryParse(product.valuePrice, out price);
				receiptInfo2.price = price;
				Toast.Show(StringTable.Get("ustr.err.restoring.purchase.history"));
				Client.instance.RequestShopPurchase(shopItem.uid, 1, num, receiptInfo2);
			}
			else
			{
				string text5 = StringTable.Get("str.shop.stargem.purchase.failure");
				if (purchaseType == IAPManager.IAPPurchaseType.PurchaseTypeFailedByInvalidProduct)
				{
					text5 = StringTable.Get("ustr.err.purchase.temporary.info.err");
				}
				// The purchase type's number fills the message's format slot.
				string text6 = string.Format(text5, ((int)purchaseType).ToString());
				if (purchaseType == IAPManager.IAPPurchaseType.PurchaseTypePending)
				{
					text6 = text6.Replace("(0)", string.Empty);
				}
				if (purchaseType == IAPManager.IAPPurchaseType.PurchaseTypeBillingNotSupport)
				{
					text5 = StringTable.Get("str.err.unavailable.googleplay");
				}
				DlgMessageBox.Create(text6);
				if (!string.IsNullOrEmpty(text))
				{
					// Reads the saved purchase id for the error log, then deletes it so it is not
					// reused by a later purchase.
					MsgShopItem shopItem2 = IAPManager.GetShopItem(text);
					if (shopItem2 != null)
					{
						num = SettingDataManager.instance.GetPurchaseIdByShopUid(shopItem2.uid);
						SettingDataManager.instance.DeletePurchaseIdByShopUid(shopItem2.uid);
					}
				}
				SendPurchaseErrorLog(purchaseType, product, num.ToString(), text2, strResult);
			}
		}
	}

	/// <summary>
	/// Ends the one-shot callback. Off the dev server it also passes the id to
	/// FinishPendingTransactions, which only logs it.
	/// </summary>
	public void FinishTransaction(string productId)
	{
		CloverLog.Log("IAPManager.FinishTransaction");
		if (IAPManagerDelegate.SetOnPurchaseResult != null)
		{
			IAPManagerDelegate.SetOnPurchaseResult();
		}
		IAPManagerDelegate.SetOnPurchaseResult = null;
		if (!MonoBehaviourSingleton<LoginManager>.instance.IsDevServer)
		{
			FinishPendingTransactions(productId);
		}
	}

	/// <summary>
	/// InvalidProduct refreshes the product map before logging. Pending is logged as
	/// "purchase_cancel" and every other type as "purchase_error". Exceptions while building or
	/// sending the log are swallowed.
	/// </summary>
	private void SendPurchaseErrorLog(IAPManager.IAPPurchaseType type, IAPManager.Product pi, string purchaseId, string receipt, string meessage, int response = 0)
	{
		if (type == IAPManager.IAPPurchaseType.PurchaseTypeFailedByInvalidProduct)
		{
			RequestAllProducts();
		}
		if (type != IAPManager.IAPPurchaseType.PurchaseTypeIgnore)
		{
			if (IAPManagerDelegate.SetOnPurchaseResult != null)
			{
				IAPManagerDelegate.SetOnPurchaseResult();
			}
			IAPManagerDelegate.SetOnPurchaseResult = null;
		}
		try
		{
			Dictionary<string, object> dictionary = new Dictionary<string, object>();
			dictionary.Add("error_type", type.ToString());
			dictionary.Add("purchase_id", purchaseId);
			dictionary.Add("receipt", receipt);
			dictionary.Add("meessage", meessage);
			dictionary.Add("response", response.ToString());
			Dictionary<string, object> dictionary2 = dictionary;
			if (pi != null)
			{
				dictionary2.Add("product_id", pi.productId);
			}
			string eventName = (type != IAPManager.IAPPurchaseType.PurchaseTypePending) ? "purchase_error" : "purchase_cancel";
			WebLog.Log(eventName, dictionary2);
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Logs nothing when the product is unknown. Otherwise it sends the product id, price and
	/// currency under "rb_btn".
	/// </summary>
	private void SendPurchaseSuccessLog(IAPManager.Product pi, MsgShopItem shopItem)
	{
		if (pi != null)
		{
			float valuePrice = 0f;
			float.TryParse(pi.valuePrice, out valuePrice);
			try
			{
				Dictionary<string, object> dictionary = new Dictionary<string, object>();
				dictionary.Add("item_name", pi.productId);
				Dictionary<string, object> param = dictionary;
				if (pi != null)
				{
					param.Add("product_id", pi.productId);
					param.Add("price", pi.price);
					param.Add("currencyCode", pi.currencyCode);
					param.Add("valuePrice", pi.valuePrice);
				}
				WebLog.Log("rb_btn", param);
			}
			catch (Exception)
			{
			}
		}
	}

	/// <summary>
	/// Handles only responses that arrive while this object is active, for shop items priced
	/// through the billing type.
	/// </summary>
	public void OnPacketRspShopPurchase(global::Clover.HttpResponseCode httpCode, Result resCode, RspShopPurchase rspPurchase)
	{
		if (base.gameObject.activeSelf)
		{
			MsgShopItem shopItem = GameDataManager.instance.GetShopItem(rspPurchase.shop_item_uid);
			if (shopItem != null && shopItem.price.type == PriceType.google_billing_v3)
			{
				string pid = IAPManager.GetPid(shopItem);
				bool flag = false;
				if (Check.IsRspOk(httpCode, resCode))
				{
					IAPManager.Product productInfo = GetProductInfo(pid);
					// The success dialog is skipped only for stamina refill items when a result
					// callback is still pending.
					if ((shopItem.category != MsgShopItem.CategoryType.stamina_re && shopItem.item_type != MsgShopItem.ItemType.count_refill_stamina) || IAPManagerDelegate.SetOnPurchaseResult == null)
					{
						string text = string.Format(StringTable.Get("ustr.dlg.shop.purchase.succ.cash"), StringTable.Get(shopItem.name));
						DlgMessageBox.Create(text);
						SoundManager.instance.PlaySound(SoundManager.SoundType.notice_congratulation);
					}
					flag = true;
					// Clears both saved mappings for this purchase so they are not reused later.
					SettingDataManager.instance.DeletePurchaseIdByShopUid(rspPurchase.shop_item_uid);
					SettingDataManager.instance.DeleteShopUidByProductId(pid);
					SendPurchaseSuccessLog(productInfo, shopItem);
				}
				else if ((int)resCode == 554 || (int)resCode == 555 || (int)resCode == 600 || (int)resCode == 946)
				{
					string text2 = StringTable.Get("str.err.shop.purchase.already.completed");
					DlgMessageBox.Create(text2);
					flag = true;
				}
				else if ((int)resCode == 550 || (int)resCode == 551 || (int)resCode == 552 || (int)resCode == 553 || (int)resCode == 563 || (int)resCode == 556 || (int)resCode == 566)
				{
					string text3 = string.Format(StringTable.Get("str.shop.stargem.purchase.failure"), ((int)resCode).ToString());
					DlgMessageBox.Create(text3);
					flag = true;
				}
				else if ((int)resCode == 226 || (int)resCode == 227)
				{
					string text4 = string.Format(StringTable.Get("str.err.shop.stargem.purchase.failure.billing"), ((int)resCode).ToString());
					DlgMessageBox.Create(text4);
					flag = true;
				}
				else if ((int)resCode == 664 || (int)resCode == 663 || (int)resCode == 921 || (int)resCode == 999)
				{
					flag = true;
				}
				else
				{
					Utils.ShowCommonErrorDialog(resCode);
				}
				if (flag)
				{
					FinishTransaction(rspPurchase.amazon_receipt_id);
				}
			}
		}
	}

	private void InitAmazonSDK()
	{
		RequestAllProducts();
	}

	private void RegisterCB()
	{
	}

	/// <summary>
	/// Items without metadata for IAPManager.APPSTORE get no entry, and their purchases later fail
	/// as invalid products. The won price is used as the value and its currency string as the
	/// readable price, with the code fixed to "KRW".
	/// </summary>
	private void RequestAllProducts()
	{
		CloverLog.Log("IAPManager.RequestAllProducts");
		// The store lists the game's cash products with their prices.
		foreach (string pid in mProductIds)
		{
			MsgShopItem shopItem = IAPManager.GetShopItem(pid);
			MsgShopItemMetaCash.CashMetaData cashMeta = GameDataManager.instance.GetAppStoreMetaOfShopItemByAppStore(IAPManager.APPSTORE, shopItem);
			if (cashMeta != null)
			{
				IAPManager.Product product = new IAPManager.Product();
				product.productId = pid;
				product.title = StringTable.Get(shopItem.name);
				product.valuePrice = cashMeta.price_kr.ToString();
				product.readablePrice = Utils.ToCurrency(product.valuePrice);
				product.currencyCode = "KRW";
				mProductInfoMap[pid] = product;
			}
		}
	}

	/// <summary>
	/// On a dev server the delegate is called at once with false. Otherwise it is only stored in
	/// mPendingTransactionDelegate.
	/// </summary>
	public void CheckPendingTransaction(bool checkCanUsePayment, PendingTransactionDelegate dele)
	{
		CloverLog.Log("IAPManager.CheckPendingTransaction - {0}", checkCanUsePayment.ToString());
		if (MonoBehaviourSingleton<LoginManager>.instance.IsDevServer)
		{
			if (dele != null)
			{
				dele(false);
			}
		}
		else
		{
			mPendingTransactionDelegate = dele;
		}
	}

	/// <summary>
	/// Buy returns the receipt, or null when nothing was paid, and null is reported as Pending with
	/// "not paid". The product comes from mProductInfoMap, which Purchase checked beforehand.
	/// </summary>
	private void PurchaseConsumableProduct(string productId, string purchase_id)
	{
		CloverLog.Log("IAPManager.PurchaseConsumableProduct - {0}", productId);
		IAPManager.Product product = GetProductInfo(productId);
		string receipt = Billing.StoreBilling.Buy(productId, purchase_id);
		if (receipt == null)
		{
			PurchaseResult(IAPManager.IAPPurchaseType.PurchaseTypePending, product, "not paid");
			return;
		}
		product.receipt = receipt;
		product.developerPayload = purchase_id;
		PurchaseResult(IAPManager.IAPPurchaseType.PurchaseTypePurchased, product, receipt);
	}

	private void FinishPendingTransactions(string receiptID)
	{
		CloverLog.Log("IAPManager.FinishPendingTransactions - {0}", receiptID);
	}
}
