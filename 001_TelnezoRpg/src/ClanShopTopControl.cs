/*
 * Extends the lobby top bar with a clan coin label, which is filled in whenever the base class
 * refreshes everything.
 */
using TelnezoRpg;
using UnityEngine;

public class ClanShopTopControl : LobbyTopControl
{
    public override void Awake()
    {
        base.Awake();
        Transform transform = this.transform.Find("BtnClanCoin");
        // The label is looked up only when the button exists and is active at Awake; otherwise
        // RefreshClanCoin does nothing.
        if (transform != null && transform.gameObject.activeSelf)
        {
            this.mBtnClanCoinTxt = transform.Find("Txt").GetComponent<UILabel>();
        }
    }

    public override void RefreshAll()
    {
        base.RefreshAll();
        this.RefreshClanCoin();
    }

    private void RefreshClanCoin()
    {
        if (this.mBtnClanCoinTxt != null)
        {
            // Stays zero when the user has no clan.
            uint coin = 0U;
            if (UserDataManager.instance.IsExistClan())
            {
                coin = UserDataManager.instance.Clan.coin;
            }

            string coinText = Utils.ToCurrency(coin);
            this.mBtnClanCoinTxt.text = coinText;
        }
    }

    private UILabel mBtnClanCoinTxt;
}
