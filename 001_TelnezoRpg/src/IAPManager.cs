using UnityEngine;
using SSUnityGameLib;
using System.Collections.Generic;
using System;
using TelnezoRpg;
using Newtonsoft.Json.Linq;
using Clover;
using Protocol;
using CloverLib;

/// <summary>
/// IAP Manager is a singleton to make easy using in-app purchase(IAP)
/// </summary>
public class IAPManager : MonoBehaviourSingleton<IAPManager>, IIAPManager {

    /// <summary>
    /// IAP를 사용하기 위해서는 먼저 Init을 호출해줘야 한다.
    /// Init을 하면 UnitySingleton CloverIAP를 초기화 한다.
    /// </summary>
    /// 

    public delegate void deleOnPurchaseResult();
    public deleOnPurchaseResult SetOnPurchaseResult
    {
        get { return IAPManagerDelegate.SetOnPurchaseResult; }
        set { IAPManagerDelegate.SetOnPurchaseResult = value; }
    }
    private static CloverLib.CloverIAP.deleOnRestoreProductResult setOnRestoreProductResult;

    public static AppStore APPSTORE
    {
        get
        {
            AppStore result = AppStore.AppStoreGlobal;

#if UNITY_EDITOR
            if(MonoBehaviourSingleton<LoginManager>.instance.IsDevServer)
            {
                result = AppStore.AppStoreDev;
            }
#endif

            result = AppStore.AppStoreDev;

            return result;
        }
    }

	public void InitIAP() {

        ResisterAllProducts();
        ResisterCB();
        Client.instance.RegisterPacketHandler(this, 999);
        
    }

    /// <summary>
    /// Android, Amazon 플랫폼에서 로그인을 한 경우 이전에 결재했던 아이템 정보를 다시 받아온다.
    /// (iOS, WP의 경우 Cocoa 등의 오픈소스에서 자동적으로 알아서 처리해 줌)
    /// </summary>
    public void RestoreTransaction() {
        CloverIAP.Instance.RestoreTransaction();
    }

    private void ResisterCB() {
        CloverIAP.Instance.SetOnPurchaseProductResult = (CloverIAP.ProductInfo pi, string receipt, string signature, CloverIAP.PurchaseType type) =>
        {
            LoadingPanel.Hide();

            string productId = string.Empty;

            ulong purchaseId = 0;

            if(type == CloverIAP.PurchaseType.PurchaseTypePurchased && pi != null)
            {
                productId = pi.productId;

                MsgShopItem shopItem = GetShopItem(productId);

                try
                {
                    JObject jServer = JObject.Parse(receipt);

                    JToken jToken;
                    
                    if(jServer.TryGetValue("developerPayload", out jToken))
                    {
                        purchaseId = ulong.Parse(jToken.Value<string>());
                    }
                }
                catch(Exception)
                {
                    string message = string.Format(StringTable.Get("str.shop.stargem.purchase.failure"), 5.ToString());
                    
                    DlgMessageBox.Create(message, DlgMessageBox.MsgBoxType.Confirm);
                    FinishTransaction(productId);
                    
                    SendPurchaseErrorLog(CloverIAP.PurchaseType.PurchaseTypeFailedByInvalidJson, pi, purchaseId.ToString(), receipt);
                    
                    return;
                }
                
                if(purchaseId == 0)
                {
                    SendPurchaseErrorLog(CloverIAP.PurchaseType.PurchaseTypeFailedByInvalidPurchaseId, pi, purchaseId.ToString(), receipt);
                }
                
                if(shopItem != null)
                {
                    if(purchaseId == 0)
                    {
                        purchaseId = SettingDataManager.instance.GetPurchaseIdByShopUid(shopItem.uid);
                    }
                    
                    ReqShopPurchase.ReceiptInfo info = new ReqShopPurchase.ReceiptInfo();
                    
                    info.pid = productId;
                    info.token = receipt;
                    info.store = APPSTORE;
                    info.signature = signature;
                    info.currency_unit = pi.currencyCode;
                    info.price = float.Parse(pi.valuePrice);
                    
                    Client.instance.RequestShopPurchase(shopItem.uid, 1, purchaseId, info);
                }
                else
                {
                    string message = string.Format(StringTable.Get("str.shop.stargem.purchase.failure"), 7.ToString());
                    
                    DlgMessageBox.Create(message, DlgMessageBox.MsgBoxType.Confirm);
                    
                    FinishTransaction(string.Empty);

                    SendPurchaseErrorLog(CloverIAP.PurchaseType.PurchaseTypeFailedByInvalidProduct, pi, purchaseId.ToString(), receipt);
                    
                    return;
                }
            }
            else
            {
                string message = string.Format(StringTable.Get("str.shop.stargem.purchase.failure"), ((int)type).ToString());
                
                if(type == CloverIAP.PurchaseType.PurchaseTypeFailed)
                {
                    message = message.Replace("(0)", string.Empty);
                }
                
                DlgMessageBox.Create(message, DlgMessageBox.MsgBoxType.Confirm);
                
                if(type != CloverIAP.PurchaseType.PurchaseTypeFailed)
                {
                    if(pi != null)
                    {
                        productId = pi.productId;
                    }

                    FinishTransaction(productId);
                }

                if(string.IsNullOrEmpty(productId) == false)
                {
                    MsgShopItem shopItem = GetShopItem(productId);

                    if(shopItem != null)
                    {
                        purchaseId = SettingDataManager.instance.GetPurchaseIdByShopUid(shopItem.uid);
                    }
                }
                
                SendPurchaseErrorLog(type, pi, purchaseId.ToString(), receipt);
            }
        };
        
        CloverIAP.Instance.SetOnRestoreProductResult = (List<string> ids, CloverIAP.PurchaseType type) =>
        {
            LoadingPanel.Hide();
        };
    }

    private void ResisterAllProducts() {

        List<uint> shopUidList = GameDataManager.instance.GetShopItemByItemType(MsgShopItem.ItemType.RECHARGE);

        List<uint> secondShopUidList = GameDataManager.instance.GetShopItemByCategoryType(MsgShopItem.CategoryType.EVENT, MsgShopItem.WhereType.EVENT_SHOP);

        shopUidList.AddRange(secondShopUidList);

        foreach(uint shopUid in shopUidList)
        {
            MsgShopItem shopItem = GameDataManager.instance.GetShopItem(shopUid);

            if(shopItem != null && shopItem.cash_meta != null)
            {
                string pid = GetPid(shopItem);
                
                if(string.IsNullOrEmpty(pid) == false)
                {
                    CloverIAP.ProductInfo pi = new CloverIAP.ProductInfo();

                    pi.title = TelnezoRpg.StringTable.Get(shopItem.name);

                    pi.available = true;

                    MsgShopItemMetaCash.CashMetaData CashMeta = GameDataManager.instance.GetAppStoreMetaOfShopItemByAppStore(AppStore.AppStoreDev, shopItem);

                    pi.countryCode = "KR";

                    pi.currencyCode = "KRW";

                    pi.valuePrice = (CashMeta != null) ? CashMeta.price_kr.ToString() : shopItem.price.price.ToString();

                    pi.itemType = CloverIAP.ItemType.ItemTypeConsumable;

                    pi.readablePrice = Utils.ToCurrency(pi.valuePrice);

                    pi.productId = pid;
                    
                    CloverIAP.Instance.AddProductInfo(pi);
                }
            }
        }

        
        CloverIAP.Instance.RequestAllProductInfos();
    }
    
    public void Purchase(MsgShopItem si, ulong purchaseId)
    {
        if(MonoBehaviourSingleton<LoginManager>.instance.IsDevServer)
        {
            Client.instance.RequestShopPurchase(si.uid, 1, purchaseId, null);
        }
        else if(si.price.type == PriceType.KRW && si.cash_meta != null)
        {
            string productId = GetPid(si);
            
            if(string.IsNullOrEmpty(productId) == false)
            {
                CloverIAP.ProductInfo productInfo = CloverIAP.Instance.GetProductInfo(productId);
                
                if(productInfo != null)
                {
                    LoadingPanel.Show();
                    
                    SettingDataManager.instance.SetLastPurchaseData(si.uid, purchaseId, productInfo.productId);
                    
                    CloverIAP.Instance.PurchaseItem(productInfo.productId, productInfo.title, productInfo.readablePrice, productInfo.itemType, purchaseId, false);
                }
            }
        }
        else
        {
            Client.instance.RequestShopPurchase(si.uid, 1, 0, null);
        }
    }

    /// <summary>
    /// A paid purchase that the store still holds unfinished is handed to the server again (restore)
    /// and the answer is true; the caller then starts no new purchase.
    /// </summary>
    public void CheckPendingTransaction(bool bCheckGuestAccount = false, PendingTransactionDelegate dele = null)
    {
        bool hasPendingTransaction = CloverIAP.Instance.HasPendingTransaction();
        CloverLog.Log("IAPManager.CheckPendingTransaction - {0} {1}", bCheckGuestAccount.ToString(), hasPendingTransaction.ToString());
        if(hasPendingTransaction)
        {
            RestoreTransaction();
        }
        if(dele != null)
        {
            dele(hasPendingTransaction);
        }
    }

    public void FinishTransaction(string pid)
    {
        CloverIAP.Instance.FinishTransaction();
        
        if(SetOnPurchaseResult != null)
        {
            SetOnPurchaseResult();
        }
        
        SetOnPurchaseResult = null;
    }

    private void SendPurchaseErrorLog(CloverIAP.PurchaseType type, CloverIAP.ProductInfo pi, string purchaseId, string receipt)
    {
        try
        {
            Dictionary<string, object> dic = new Dictionary<string, object>()
            {
                {"error_type", type.ToString()},
                {"purchase_id", purchaseId},
                {"receipt", receipt},
            };

            if(pi != null)
            {
                dic.Add("product_id", pi.productId);
            }

            string title = (type == CloverIAP.PurchaseType.PurchaseTypeFailed) ? "purchase_cancel" : "purchase_error";

            TelnezoRpg.WebLog.Log(title, dic, false);
        }
        catch(Exception)
        {
        }
    }

    public static MsgShopItem GetShopItem(string productId)
    {
        MsgShopItem result = null;
        
        uint shopUid = SettingDataManager.instance.GetShopUidByProductId(productId);
        
        if(shopUid > 0)
        {
            result = GameDataManager.instance.GetShopItem(shopUid);
            
            if(result == null)
            {
                result = GameDataManager.instance.GetShopItemByAppStorePid(APPSTORE, productId);
            }
        }
        else
        {
            result = GameDataManager.instance.GetShopItemByAppStorePid(APPSTORE, productId);
        }
        
        return result;
    }

    public static string GetPid(MsgShopItem shopItem)
    {
        string result = GameDataManager.instance.GetAppStorePidOfShopItemByAppStore(AppStore.AppStoreDev, shopItem);
        
        return result;
    }

    //////////////////////////////////////////////////////////////////////////////////////////////
    //// Packet Handler
    //////////////////////////////////////////////////////////////////////////////////////////////

    public void OnPacketRspShopPurchase(HttpResponseCode httpCode, Result resCode, RspShopPurchase rspPurchase)
    {
        if(gameObject.activeSelf == false)
        {
            return;
        }

        MsgShopItem shopItem = GameDataManager.instance.GetShopItem(rspPurchase.shop_item_uid);
                        
        if(shopItem == null || shopItem.price.type != PriceType.KRW)
        {
            return;
        }

        string productId = GetPid(shopItem);
        
        bool needFinish = false;
        
        if(Clover.Check.IsRspOk(httpCode, resCode))
        {
            CloverIAP.ProductInfo info =  CloverIAP.Instance.GetProductInfo(productId);
            CloverLog.Log(info.ToString());
            MonoBehaviourSingleton<FTTManager>.instance.Log433Purchase(productId, float.Parse(info.valuePrice), info.currencyCode, shopItem);

            if(shopItem.category != MsgShopItem.CategoryType.EVENT)
            {
                Toast.Show(StringTable.Get("ustr.dlg.shop.purchase.succ"), Toast.ToastTimeType.Normal, false);
            }
            
            needFinish = true;
            
            SettingDataManager.instance.DeletePurchaseIdByShopUid(rspPurchase.shop_item_uid);
            SettingDataManager.instance.DeleteShopUidByProductId(info.productId);
        }
        else if((int)resCode == (int)Result.SHOP_PREV_PURCHASE_PURCHASED || (int)resCode == (int)Result.SHOP_PREV_PURCHASE)
        {
            DlgMessageBox.Create(StringTable.Get("str.err.shop.purchase.already.completed"), DlgMessageBox.MsgBoxType.Confirm);
            
            needFinish = true;
        }
        else if((int)resCode == (int)Result.SHOP_RECEIPT_FAIL_IN_RECEIPT || (int)resCode == (int)Result.SHOP_RECEIPT_FAIL_DUPLICATED_TOKEN || (int)resCode == (int)Result.SHOP_RECEIPT_TRANSACTION_ID || (int)resCode == (int)Result.SHOP_RECEIPT_UNKNOWN_PRODUCT_ID || (int)resCode == (int)Result.SHOP_RECEIPT_UNKNOWN_STORE_KEY || (int)resCode == (int)Result.SHOP_CURRENCY_NOT_ENOUGH)
        {
            string message = string.Format(StringTable.Get("str.shop.stargem.purchase.failure"), ((int)resCode).ToString());
            
            DlgMessageBox.Create(message, DlgMessageBox.MsgBoxType.Confirm);
            
            needFinish = true;
        }
        else if((int)resCode == (int)Result.APPLE_IAP_VERIFICATION_ERROR || (int)resCode == (int)Result.GOOGLE_IAP_VERIFICATION_ERROR)
        {
            string message = string.Format(StringTable.Get("str.err.shop.stargem.purchase.failure.billing"), ((int)resCode).ToString());
            
            DlgMessageBox.Create(message, DlgMessageBox.MsgBoxType.Confirm);
            
            needFinish = true;
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
        
        if(needFinish == true)
        {
            SetOnPurchaseResult = null;
            
            FinishTransaction(productId);
        }
    }

    /// <summary>A store purchase's outcome; the number is the code shown to the player.</summary>
    public enum IAPPurchaseType
    {
        PurchaseTypePending = 0,
        PurchaseTypePurchased,
        PurchaseTypeFailedByInvalidProduct,
        PurchaseTypeFailedByInvalidShopItem,
        PurchaseTypeFailedByAlreadyOwned,
        PurchaseTypeBillingNotSupport,
        PurchaseTypeIgnore,
    }

    /// <summary>A product the store lists, with the receipt of its purchase.</summary>
    public class Product : CloverIAP.ProductInfo
    {
        public string developerPayload;
        public string signature;
        public string amazonUserId;
        public string receipt;

        public string price
        {
            get { return readablePrice; }
        }

        public string ToReceiptInfo()
        {
            return receipt;
        }
    }
}
