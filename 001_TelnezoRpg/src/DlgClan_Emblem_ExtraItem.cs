/*
 * Emblem cell for the purchasable list that adds an owned or not-owned state, a price and a rank
 * condition to the base drawing. Awake looks up the extra children, and each field stays null if
 * its child is missing. Refresh first lets the base draw the icon and lock, then picks the state
 * from the user's purchases and fills the labels.
 */
using UnityEngine;

public class DlgClan_Emblem_ExtraItem : DlgClan_Emblem_BaseItem
{
    protected UILabel mLbRank;
    protected UILabel mLbPrice;

    protected Transform mTrNotOwned;
    protected Transform mTrOwned;
    

    protected override void Awake()
    {
        base.Awake();

        Transform tr;
    
        tr = transform.Find("Rank/Txt");
        if(tr != null)
        {
            mLbRank = tr.GetComponent<UILabel>();
        }

        tr = transform.Find("Btn/NotOwned/Txt");
        if(tr != null)
        {
            mLbPrice = tr.GetComponent<UILabel>();
        }

        tr = transform.Find("Btn/NotOwned");
        if (tr != null)
        {
            mTrNotOwned = tr;
        }

        tr = transform.Find("Btn/Owned");
        if (tr != null)
        {
            mTrOwned = tr;
        }

        tr = transform.Find("Rank/Txt");
        if(tr != null)
        {
            mLbRank = tr.GetComponent<UILabel>();
        }

        // Assigned after Btn/NotOwned/Txt, so when both children exist the Price label is the one
        // used.
        tr = transform.Find("Btn/NotOwned/Price");
        if (tr != null)
        {
            mLbPrice = tr.GetComponent<UILabel>();
        }
    }

    public override void SetData(int index, Protocol.MsgClanEmblemData clanEmblem)
    {
        base.SetData(index, clanEmblem);
    }

    public override void Refresh()
    {
        // The lines after this read mClanEmblem directly, so Refresh needs SetData to have run
        // with an emblem.
        base.Refresh();

        bool owned = TelnezoRpg.UserDataManager.instance.IsPurchasedClanEmblem(mClanEmblem.uid);
        // Exactly one of the two button states is shown, chosen by whether the user has bought
        // this emblem.
        NGUITools.SetActive(mTrNotOwned.gameObject, !owned);
        NGUITools.SetActive(mTrOwned.gameObject, owned);
        mLbPrice.text = Utils.ToCurrency(mClanEmblem.price.price);

        UpdateRankTxt(mClanEmblem.condition_rank);
    }

    public override void SetSelect(bool isSelect)
    {
        base.SetSelect(isSelect);
    }

    /// <summary>
    /// Only the exact values 1, 10, 100, 300, 1000 and 3000 have their own text; any other value,
    /// such as 50, gets the seventh condition string.
    /// </summary>
    protected void UpdateRankTxt(uint rank)
    {
        if (rank == 1)
        {
            mLbRank.text = TelnezoRpg.StringTable.Get("ustr.clan.emblem.condition1");
        }
        else if (rank == 10)
        {
            mLbRank.text = TelnezoRpg.StringTable.Get("ustr.clan.emblem.condition2");
        }
        else if (rank == 100)
        {
            mLbRank.text = TelnezoRpg.StringTable.Get("ustr.clan.emblem.condition3");
        }
        else if (rank == 300)
        {
            mLbRank.text = TelnezoRpg.StringTable.Get("ustr.clan.emblem.condition4");
        }
        else if (rank == 1000)
        {
            mLbRank.text = TelnezoRpg.StringTable.Get("ustr.clan.emblem.condition5");
        }
        else if (rank == 3000)
        {
            mLbRank.text = TelnezoRpg.StringTable.Get("ustr.clan.emblem.condition6");
        }
        else
        {
            mLbRank.text = TelnezoRpg.StringTable.Get("ustr.clan.emblem.condition7");
        }
    }
}
