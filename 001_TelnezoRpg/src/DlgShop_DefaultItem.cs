/*
 * A shop list entry that adds an egg-name label, a cool-down message, special buy routing for
 * egg-type items and a refresh on purchase responses to the base item. While mNeedUpdate is set,
 * LateUpdate keeps calling RefreshTime each frame and OnBtnBuy ignores clicks. GetStrRefreshTime
 * picks a format with or without days.
 */
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgShop_DefaultItem : DlgShop_BaseItem
{
	void	LateUpdate () {
		if( mShopItem == null) {
			return;
		}
		if ( mNeedUpdate ) {
			RefreshTime ();
		}
	}
    /// <summary>
    /// 화면에 표시
    /// </summary>
    public override void Refresh()
    {
        base.Refresh();

        // egg name
        if (mShopItem.item_type == MsgShopItem.ItemType.MonsterEgg)
        {
            mLbContentTxt.text = GameDataManager.instance.GetMonsterEggName(mShopItem);
        }
    }

    protected override string GetStrRefreshTime(int day, int hour, int min, int sec)
    {
        string msg = string.Empty;


        if (day > 0)
        {
            // With days left, all four values fill the day format. Otherwise only hour, minute and
            // second are passed, so 0 days, 2h 5m 9s uses the shorter format with 2, 5 and 9.
            msg = string.Format(StringTable.Get("str.shop.cool.time.day.available"), 
                                new object[] { day, hour, min, sec });
        }
        else
        {
            msg = string.Format(StringTable.Get("str.shop.cool.time.available"), 
                                new object[] { hour, min, sec });
        }

        return msg;
    }

    public override void OnBtnBuy()
	{
		if( mNeedUpdate ) {
			return;
		}

        // Telnezo-egg, lottery-egg and ButNewOpen items mark themselves selected and use the
        // monster display path instead of the base purchase.
        if(mShopItem.item_type == MsgShopItem.ItemType.UseTelnezoEgg ||
			mShopItem.item_type == MsgShopItem.ItemType.UseLotteryEgg ||
			mShopItem.item_type == MsgShopItem.ItemType.ButNewOpen)
        {
            SetSelectedShopItem();
            OnBtnBuyWithMonsterDisplay();

        }else
        {
            base.OnBtnBuy ();
        }
    }

    public void OnPacketRspRecved(Clover.HttpResponseCode httpCode, Result resCode, object rsp)
    {
        if (!Clover.Check.IsRspOk(httpCode, resCode))
        {
            return;
        }

        System.Type rsptype = rsp.GetType();
        if (rsptype == typeof(RspShopPurchase))
        {
            RspShopPurchase shopPurchaseRsp = (RspShopPurchase)rsp;
            if (shopPurchaseRsp != null)
            {
                // Refreshes when this item was the one bought, or when this is a lottery egg and
                // the bought item is of type EggLotteryBoxReward.
                if (shopPurchaseRsp.shop_item_uid == mShopItem.uid)
                {
                    Refresh();
                }
				else if(mShopItem.item_type == MsgShopItem.ItemType.UseLotteryEgg)
				{
					MsgShopItem shopitem = GameDataManager.instance.GetShopItem (shopPurchaseRsp.shop_item_uid);
					if(shopitem.item_type == MsgShopItem.ItemType.EggLotteryBoxReward)
					{
						Refresh ();
					}
				}

            }
        }
    }
}
