/*
 * Dialog that lets the player enlarge the monster inventory in two ways: a normal extension paid
 * in game currency, which sends RequestExtendMonsterInven(false) directly, and a maximum extension
 * bought through the in-app purchase flow. For the maximum path, OnBtnMaxExtend checks for pending
 * store transactions and then requests a purchase id. OnPacketRspPurchaseId starts the store
 * purchase, OnPacketRspShopPurchase asks the server to apply the extension with the current
 * max-extend state, and OnPacketRspExtendMonsterInven closes the dialog on success. m_shopItem is
 * filled while the max-extend area is refreshed and links these steps, so a refresh must run
 * before the max button is pressed.
 */
using System.Collections.Generic;
using Protocol;
using UnityEngine;

using TelnezoRpg;

public class DlgExtendMonsterInven : Dialog
{
    public static string Path = "UI/Lobby/MonsterInven/DlgExtendMonsterInven";

    private int m_maxExtendState = 0;

    /// <summary>
    /// Setting the state also picks the inventory bounds used by the max-extend labels: 1 gives
    /// 100–200 and 2 gives 200–300. Any other value is still stored and used for the shop-item
    /// lookup and the extend request, but leaves the bounds unchanged.
    /// </summary>
    public int MaxExtendState
    {
        set
        {
            m_maxExtendState = value;

			if (value == 1)
			{
				m_nMinInven = 100;
				m_nMaxInven = 200;
			}
			else if (value == 2)
			{
				m_nMinInven = 200;
				m_nMaxInven = 300;
			}
        }
    }

    int m_nMinInven = 200;
    int m_nMaxInven = 300;

    // 초기 몬스터 인벤토리 크기
    int m_nInitInven = 50;

    // 추가되는 몬스터 인벤토리 슬롯 수
    int m_nAddCnt = 5;

    // 유저가 구매해온 Idx
    int m_nUserIdxInvenSlot = 1;

    MsgShopItem m_shopItem = null;

    UIButton m_btnMaxBuy;
    UIButton m_btnNormalBuy;

    List<MsgShopItem> m_extendMonsterSlotShopItems;
    
    protected override void OnBtnClose()
	{
		// Detaches the purchase-result callback so a later store result no longer runs this
		// dialog's LockBuyButton.
		IAPManagerDelegate.SetOnPurchaseResult = null; 
		base.OnBtnClose();
	}

    protected override void OnDialogInit()
	{
        m_btnMaxBuy = GetDialogChild("Content/MaxExtend/BtnBuy").GetComponent<UIButton>();
        m_btnNormalBuy = GetDialogChild("Content/NormalExtend/BtnBuy").GetComponent<UIButton>();

        // These settings replace the field defaults above, including any maximum written earlier
        // by the MaxExtendState setter.
        m_nMaxInven = GameDataManager.GetSetting("max.monster").v_int;
        m_nInitInven = GameDataManager.GetSetting("init.monster").v_int;
        m_nAddCnt = GameDataManager.GetSetting("monster.add.monster.slot").v_int;

        m_nUserIdxInvenSlot = (int)(UserDataManager.instance.User.MonsterInvenCnt - m_nInitInven) / m_nAddCnt;

        m_extendMonsterSlotShopItems = new List<MsgShopItem>();

        // The list keeps the order of the returned uids, and GetPriceNormalExtend indexes it by
        // purchase count.
        List<uint> extendMonsterSlotShopItemUids = GameDataManager.instance.GetShopItemByItemType(MsgShopItem.ItemType.STORAGE_MONSTER_SLOT, MsgShopItem.WhereType.INGAME);
        for (int i=0; i<extendMonsterSlotShopItemUids.Count; ++i)
        {
            m_extendMonsterSlotShopItems.Add(GameDataManager.instance.GetShopItem(extendMonsterSlotShopItemUids[i]));
		}

		SetDialogBtnHandler("Content/MaxExtend/BtnBuy", "OnBtnMaxExtend");
		SetDialogBtnHandler("Content/NormalExtend/BtnBuy", "OnBtnNormalExtend");
		SetDialogBtnHandler("BtnClose", "OnBtnClose");

        // 펜딩 트랜잭션이 남아있는지 확인
		IAPManager.instance.CheckPendingTransaction();
	}

	protected override void OnDialogRefresh()
	{
        UpdateMaxExtend();
        UpdateNormalExtend();
    }

    /// <summary>
    /// MaxExtend 영역 UI 업데이트
    /// </summary>
    private void UpdateMaxExtend()
    {
		int openPenaltyCount = GameDataManager.GetSetting("monster.add.monster.slot.max.condition").v_int;//패널티 몹박스 갯수

		UILabel lbCount = GetDialogChild("Content/MaxExtend/Count").GetComponent<UILabel>();
		// Shows how many slots are still missing to reach the maximum. For example, a maximum of
		// 300 and 220 owned shows 80.
		lbCount.text = string.Format(StringTable.Get("ustr.china.banhao.cnt"), (m_nMaxInven - UserDataManager.instance.User.MonsterInvenCnt));

		UILabel lbOpenCount = GetDialogChild("Content/MaxExtend/Info/Label").GetComponent<UILabel>();
		// Integer division in steps of 5 plus one. For example, a minimum of 100, a penalty of 10
		// and 60 owned gives (100 + 10 - 60) / 5 + 1 = 11.
		lbOpenCount.text = string.Format(StringTable.Get("ustr.inventory.max.open.desc"), (m_nMinInven + openPenaltyCount - UserDataManager.instance.User.MonsterInvenCnt) / 5 + 1);
		
		UILabel lbMaximum = GetDialogChild("Content/MaxExtend/Label").GetComponent<UILabel>();
		lbMaximum.text = string.Format(StringTable.Get("ustr.dlg.monster.extend.monster.inven.to"), m_nMaxInven);

        Transform btnBuy = m_btnMaxBuy.transform;
		UILabel lbTxt = btnBuy.Find("Txt").GetComponent<UILabel>();
		UISprite spPriceIcon = btnBuy.Find("Price/PriceType").GetComponent<UISprite>();
        UILabel lbPrice = btnBuy.Find("Price/Price").GetComponent<UILabel>();
		
		// GetMaxExtendShopItem also caches the item in m_shopItem, which the purchase handlers
		// later compare against response uids.
		UIHelper.SetPriceUIWithCash(lbTxt, spPriceIcon, lbPrice, GetMaxExtendShopItem());
	}

    /// <summary>
    /// NormalExtend 영역 UI 업데이트
    /// </summary>
    private void UpdateNormalExtend()
    {
		UILabel lbCount = GetDialogChild("Content/NormalExtend/Count").GetComponent<UILabel>();
		lbCount.text = string.Format(StringTable.Get("ustr.china.banhao.cnt"), m_nAddCnt);

		UILabel lbInfo = GetDialogChild("Content/NormalExtend/Label").GetComponent<UILabel>();
		lbInfo.text = string.Format(StringTable.Get("ustr.dlg.monster.extend.monster.inven.in.shop"), m_nAddCnt);

		UIHelper.SetPriceUI(GetDialogChild("Content/NormalExtend/BtnBuy"), "Price", GetPriceNormalExtend(m_nUserIdxInvenSlot));
    }

    /// <summary>
    /// 최대구매 아이템 반환.
    /// </summary>
    private MsgShopItem GetMaxExtendShopItem()
    {
        // Looks up the max-extend shop item for the current state, so changing MaxExtendState
        // changes which product is sold.
        uint uid = GameDataManager.instance.GetMaxExtendStorageUidByTypeAndState(MonsterStorageType.MONSTER, m_maxExtendState);
		m_shopItem = GameDataManager.instance.GetShopItem(uid);
        return m_shopItem;
    }

    /// <summary>
    /// 일반 확장 가격 반환
    /// </summary>
    /// <param name="index"></param>
    private MsgPrice GetPriceNormalExtend(int index)
    {
        return m_extendMonsterSlotShopItems[index].price;
    }

    void LockBuyButton(bool bLock)
    {
        m_btnMaxBuy.isEnabled = !bLock;
        m_btnNormalBuy.isEnabled = !bLock;
    }


    /// <summary>
    /// extend button handler
    /// </summary>
	void OnBtnNormalExtend()
	{
        MsgPrice msgPrice = GetPriceNormalExtend(m_nUserIdxInvenSlot);
        // When the player can pay, the server performs the normal extension directly, with no
        // store purchase involved.
        if (UserDataManager.instance.IsAvailableToBuy(msgPrice))
        {
            // 구매요청
            Client.instance.RequestExtendMonsterInven(false);
        }
        else
        {
			// 가격에 따라 팝업창 다름
			if (msgPrice.type == PriceType.CASH_BC || msgPrice.type == PriceType.CASH_EC || msgPrice.type == PriceType.CASH_FORTUNE_GOLD)
			{
				// 다이아 구매유도 바로가기
				Utils.GoGemShopWithConfirmDialog();
			}
			else if (msgPrice.type == PriceType.GOLD)
			{
				// Passes the gold shortfall. For example, a price of 500 with 320 gold owned asks
				// for 180.
				Utils.GoldInstantBuyOrShop("", msgPrice.price - UserDataManager.instance.User.Gold);
			}
        }
	}

    /// <summary>
    /// max extend button handler.
    /// </summary>
	void OnBtnMaxExtend()
	{
		// Only a Game Center login on an iPhone buying a CASH_NORMAL item gets the guest-login
		// prompt. Confirming runs the same pending-check and purchase sequence as below, and
		// cancelling re-enables the buttons.
		if (SNSManager.LoggedInSNSType == AccountPlatformType.GC &&
		    UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer &&
		    m_shopItem.price.type == PriceType.CASH_NORMAL)
		{
			// 애플 정책적으로, IOS기기에서, GameCneter 로그인시에 유료 템 눌러서 구매하기시, Guest Login 유도 팝업.
			string msg = StringTable.Get("str.shop.ios.guest.try.purchase.desc");
			string msgSub = StringTable.Get("str.shop.ios.guest.try.purchase.desc.sub");
			
			DlgMessageBox_GuestBuy.Create(msg, msgSub)
				.setOkButtonTitle(StringTable.Get("ustr.shop.ios.guest.try.purchase.btn.1"))
				.setCancelButtonTitle(StringTable.Get("ustr.shop.ios.guest.try.purchase.btn.2"))
				.SetOnDialogMsg = delegate(string dlgMsg) 
			{
				if (DlgMessageBox.IsPositiveMsg(dlgMsg))
				{
					LoadingPanel.Show(true);
					// The callback from the pending-transaction check decides whether to proceed.
					// An outstanding transaction stops the new purchase and re-enables the
					// buttons.
					IAPManager.instance.CheckPendingTransaction(true, delegate(bool hasPendingTransaction)
					                                            {
						LoadingPanel.Hide();
						if (hasPendingTransaction)
						{
							LockBuyButton(false);
							return;
						}
						
						// The callback is registered before the purchase id is requested, so the
						// buttons are re-enabled whenever the store reports a result.
						IAPManagerDelegate.SetOnPurchaseResult = delegate() {
							LockBuyButton(false);
						};
						Client.instance.RequestPurchaseId(m_shopItem.uid);
					});
				}
				else if (DlgMessageBox.IsCancelMsg(dlgMsg))
				{
                    LockBuyButton(false);
				}
			};

            return;
		}

		LoadingPanel.Show(true);
		IAPManager.instance.CheckPendingTransaction(true, delegate(bool hasPendingTransaction) 
		{
			LoadingPanel.Hide();
			if (hasPendingTransaction)
			{
				LockBuyButton(false);
				return;
			}
			
			IAPManagerDelegate.SetOnPurchaseResult = delegate() {
				LockBuyButton(false);
			};
			Client.instance.RequestPurchaseId(m_shopItem.uid);
		});
	}

    public void OnPacketRspPurchaseId(Clover.HttpResponseCode httpCode, Result resCode, RspPurchaseId rsp)
    {
        // Buttons are re-enabled on any failure, before the checks that may drop the response.
        if (Clover.Check.IsRspOk(httpCode, resCode) == false)
            LockBuyButton(false);

        if (!gameObject.activeSelf || rsp == null)
            return;

        // Ignores responses for shop items other than the one this dialog is selling.
        if (m_shopItem == null || rsp.shop_item_uid != m_shopItem.uid)
            return;

        if (Clover.Check.IsRspOk(httpCode, resCode))
        {
            MsgShopItem item = GameDataManager.instance.GetShopItem(rsp.shop_item_uid);

            IAPManagerDelegate.SetOnPurchaseResult = delegate() {
                LockBuyButton(false);
            };

            // Starts the store purchase with the server-issued id. Completion arrives in
            // OnPacketRspShopPurchase.
            IAPManager.instance.Purchase(item, rsp.purchase_id);
        }
		else if (resCode == Result.TIME_OVER)
		{
			DlgMessageBox dlg = DlgMessageBox.Create(StringTable.Get("str.package.shop.purchase.time.exceed"), DlgMessageBox.MsgBoxType.Confirm);
		}
		else if (resCode == Result.PURCHASE_COUNT_EXCEED)
		{
			DlgMessageBox dlg = DlgMessageBox.Create(StringTable.Get("str.package.shop.purchase.limit.exceed"), DlgMessageBox.MsgBoxType.Confirm);
		}
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }

    public void OnPacketRspShopPurchase(Clover.HttpResponseCode httpCode, Result resCode, RspShopPurchase rspPurchase)
    {
        if (!gameObject.activeSelf || rspPurchase == null)
            return;

        // The buttons are re-enabled for every response that reaches here, even one later ignored
        // for a different item.
        LockBuyButton(false);

        if (m_shopItem == null || rspPurchase.shop_item_uid != m_shopItem.uid)
            return;

        if (Clover.Check.IsRspOk(httpCode, resCode) && rspPurchase.shop_item_uid == m_shopItem.uid)
		{
            // Passes the stored max-extend state so the server applies the matching maximum tier.
            Client.instance.RequestExtendMonsterInven(true, m_maxExtendState);
		}
    }

    public void OnPacketRspExtendMonsterInven(Clover.HttpResponseCode httpCode, Result resCode, RspExtendMonsterInven rsp)
    {
        if (Clover.Check.IsRspOk(httpCode, resCode))
        {
            // Clears the cached item so late purchase responses no longer match it.
            m_shopItem = null;
			OnBtnClose();
        }
        else
        {
            Utils.ShowCommonErrorDialog(resCode);
        }
    }
}
