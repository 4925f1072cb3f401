/*
 * Drives one inventory slot that shows a user item, a user equipment piece, or an "add"
 * placeholder with a count. Awake caches the child widgets, blanks the slot and routes clicks to
 * SetOnBtnSelect. SetItemData or SetEquipData stores the data and show flags, sets Type and Id,
 * then calls the matching Refresh, which fills the icon and runs the grade, new-badge, lock and
 * check updaters. The updaters branch on Type, and the grade, new badge and lock appear only for
 * equipment.
 */
using System;
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class CommonInvenItem : MonoBehaviour
{
    public delegate void OnDeleBtnSelect(CommonInvenItem commonInvenItem);

    public enum InvenItemType
    {
        UserEquip,
        UserItem
    }

    /// <summary>
    /// Starts as an empty handler so OnBtnClick can call it without a null check; assigning null
    /// would make a click throw.
    /// </summary>
    public OnDeleBtnSelect SetOnBtnSelect = ((CommonInvenItem commonInvenItem) => { });

    /// <summary>
    /// Holds the item uid for items or the equipment instance id for equipment, and 0 when the data
    /// passed in is null.
    /// </summary>
    public ulong Id { get; set; }

    public InvenItemType Type { get; set; }

    public bool IsCheck
    {
        get
        {
            return this.mIsCheck;
        }
    }

    public MsgUserEquip UserEquip
    {
        get
        {
            return this.mUserEquip;
        }
    }

    /// <summary>
    /// Each Find assumes the child exists. SetInit then leaves the slot blank, and the method name
    /// OnBtnClick is registered for this object's button.
    /// </summary>
    private void Awake()
    {
        this.mRewardUIHelper = new RewardUIHelper();
        this.mTrContents = base.transform.Find("Contents");
        this.mTrNew = this.mTrContents.Find("New");
        this.mSpGrade = this.mTrContents.Find("Grade").GetComponent<UISprite>();
        this.mSpBg = this.mTrContents.Find("Bg").GetComponent<UISprite>();
        this.mSpIcon = this.mTrContents.Find("Icon").GetComponent<UISprite>();
        this.mSpEdge = this.mTrContents.Find("Edge").GetComponent<UISprite>();
        this.mSpCheck = this.mTrContents.Find("Check").GetComponent<UISprite>();
        this.mLblTxt = this.mTrContents.Find("Txt").GetComponent<UILabel>();
        this.mTrLocked = this.mTrContents.Find("Locked").GetComponent<UISprite>();
        this.mSpAdd = base.transform.GetComponentWithFind<UISprite>("Add");
        this.mCurrentCount = this.mSpAdd.transform.Find("Txt").GetComponent<UILabel>();
        this.SetInit();
        this.SetBtnHandlerForSelf("OnBtnClick");
    }

    /// <summary>
    /// Clears both data references and hides the contents and Add panels; Type, Id, the check state
    /// and the show flags keep their old values.
    /// </summary>
    public void SetInit()
    {
        this.mUserEquip = null;
        this.mUserItem = null;
        this.ShowContents(false);
        this.ShowAdd(false);
    }

    public void SetItemData(MsgUserItem userItem, bool isShowNewBadge = false, bool isShowGrade = false, bool isShowLock = false, bool isShowTxt = true)
    {
        this.Type = CommonInvenItem.InvenItemType.UserItem;
        this.mUserItem = userItem;
        this.mIsShowNewBadge = isShowNewBadge;
        this.mIsShowGrade = isShowGrade;
        this.mIsShowLock = isShowLock;
        this.mIsShowTxt = isShowTxt;
        // A null item gives Id 0, and RefreshItem then returns at once, so the slot keeps whatever
        // it showed before; otherwise item_uid is cast to uint.
        uint? itemUid;
        if (userItem == null)
        {
            itemUid = null;
        }
        else
        {
            itemUid = new uint?((uint)userItem.item_uid);
        }

        this.Id = ((itemUid == null) ? 0U : itemUid.Value);
        this.RefreshItem();
    }

    public void SetEquipData(MsgUserEquip userEquip, bool isShowNewBadge = true, bool isShowGrade = true, bool isShowLock = true, bool isShowTxt = true)
    {
        this.Type = CommonInvenItem.InvenItemType.UserEquip;
        this.mUserEquip = userEquip;
        // The definition is looked up by equip_uid, or by 0 for a null equip; RefreshEquip does
        // nothing if either the equip or this lookup is null.
        this.mEquip = GameDataManager.instance.GetEquip((userEquip == null) ? 0U : ((uint)userEquip.equip_uid));
        this.mIsShowNewBadge = isShowNewBadge;
        this.mIsShowGrade = isShowGrade;
        this.mIsShowLock = isShowLock;
        this.mIsShowTxt = isShowTxt;
        ulong? equipId;
        if (userEquip == null)
        {
            equipId = null;
        }
        else
        {
            // Id is the instance id rather than equip_uid, so two copies of one equipment get
            // different Ids; UpdateNew checks that same id.
            equipId = new ulong?((ulong)userEquip.id);
        }

        this.Id = ((equipId == null) ? 0UL : equipId.Value);
        this.RefreshEquip();
    }

    /// <summary>
    /// Shows the placeholder instead of the contents; for equipCount 3 and equipMaxCount 10 the
    /// label reads "3/10". Stored data and Id are left unchanged.
    /// </summary>
    public void SetAddType(int equipCount, int equipMaxCount)
    {
        this.ShowContents(false);
        this.ShowAdd(true);
        this.mCurrentCount.IfDo(delegate (UILabel target)
        {
            target.text = equipCount + "/" + equipMaxCount;
        });
    }

    public void RefreshItem()
    {
        if (this.mUserItem == null)
        {
            return;
        }

        // Type is already UserItem here, so the grade, new-badge and lock updaters all hide their
        // sprites for items.
        this.ShowContents(true);
        this.ShowAdd(false);
        this.UpdateItem();
        this.UpdateGrade();
        this.UpdateNew();
        this.UpdateLocked();
        this.UpdateCheck();
    }

    public void RefreshEquip()
    {
        if (this.mUserEquip == null || this.mEquip == null)
        {
            return;
        }

        // Same sequence as RefreshItem, but with Type UserEquip the grade, new badge and lock can
        // show when their flags allow.
        this.ShowContents(true);
        this.ShowAdd(false);
        this.UpdateEquip();
        this.UpdateGrade();
        this.UpdateNew();
        this.UpdateLocked();
        this.UpdateCheck();
    }

    private void ShowContents(bool isContents)
    {
        if (this.mTrContents == null)
        {
            return;
        }

        this.mTrContents.Do(delegate (Transform target)
        {
            target.gameObject.SetActive(isContents);
        });
    }

    private void ShowAdd(bool isAdd)
    {
        if (this.mSpAdd == null)
        {
            return;
        }

        this.mSpAdd.Do(delegate (UISprite target)
        {
            target.gameObject.SetActive(isAdd);
        });
    }

    public void SetCheck(bool check)
    {
        this.mIsCheck = check;
        this.UpdateCheck();
    }

    private void UpdateEquip()
    {
        UIAtlas atlas = null;
        float scale = 1f;
        // Each StringHelper call returns a sprite name and fills the atlas and a uniform scale
        // through out parameters; the icon also depends on the equip's tier.
        string spriteName = StringHelper.EquipBgSpriteName(this.mEquip, out atlas, out scale);
        this.mSpBg.atlas = atlas;
        this.mSpBg.spriteName = spriteName;
        this.mSpBg.transform.localScale = new Vector3(scale, scale, scale);
        spriteName = StringHelper.EquipSpriteName(this.mEquip, this.mUserEquip.tier, out atlas, out scale);
        this.mSpIcon.atlas = atlas;
        this.mSpIcon.spriteName = spriteName;
        this.mSpIcon.transform.localScale = new Vector3(scale, scale, scale);
        spriteName = StringHelper.EquipEdgeSpriteName(this.mEquip, out atlas, out scale);
        this.mSpEdge.atlas = atlas;
        this.mSpEdge.spriteName = spriteName;
        this.mSpEdge.transform.localScale = new Vector3(scale, scale, scale);
        // Tier 1 is the base: tier 3 gives 2, shown as "+2", while tier 1 gives 0 and the label is
        // hidden. The format puts a plus before positive numbers.
        int tierBonus = (int)(this.mUserEquip.tier - 1);
        NGUITools.SetActive(this.mLblTxt.gameObject, this.mIsShowTxt && tierBonus > 0);
        this.mLblTxt.text = tierBonus.ToString("+#;-#;0");
    }

    private void UpdateItem()
    {
        string atlasName = string.Empty;
        string spriteName = string.Empty;
        string extra = string.Empty;
        this.mRewardUIHelper.Set(this.mUserItem);
        this.mRewardUIHelper.FillSimple(ref atlasName, ref spriteName, ref extra);
        // Applies only when the helper returns a sprite name: the background and edge atlases are
        // cleared so only the icon shows. Otherwise the previous sprites stay.
        if (!string.IsNullOrEmpty(spriteName))
        {
            this.mSpBg.atlas = null;
            this.mSpIcon.atlas = ResourceManager.instance.LoadUIAtlas(atlasName);
            this.mSpIcon.spriteName = spriteName;
            this.mSpEdge.atlas = null;
        }

        this.mLblTxt.gameObject.SetActive(this.mIsShowTxt);
        // Shows item_count_delta as a plain integer whenever text display is on, even when it is
        // 0.
        this.mLblTxt.text = this.mUserItem.item_count_delta.ToString();
    }

    private void UpdateGrade()
    {
        // With grade display off the sprite is hidden; with it on, only equipment shows a grade,
        // taken from the definition's grade.
        if (!this.mIsShowGrade)
        {
            NGUITools.SetActive(this.mSpGrade.gameObject, this.mIsShowGrade);
            return;
        }

        if (this.Type == CommonInvenItem.InvenItemType.UserEquip)
        {
            NGUITools.SetActive(this.mSpGrade.gameObject, this.mIsShowGrade);
            this.mSpGrade.spriteName = StringHelper.MonsterGradeByGrade((MonsterGrade)this.mEquip.grade);
            Vector3 localScale = this.mSpGrade.transform.localScale;
            // The scale is saved before MakePixelPerfect and put back after, so the existing scale
            // survives the resize.
            this.mSpGrade.MakePixelPerfect();
            this.mSpGrade.transform.localScale = localScale;
        }
        else
        {
            NGUITools.SetActive(this.mSpGrade.gameObject, false);
        }
    }

    private void UpdateNew()
    {
        if (!this.mIsShowNewBadge)
        {
            NGUITools.SetActive(this.mTrNew.gameObject, this.mIsShowNewBadge);
            return;
        }

        if (this.Type == CommonInvenItem.InvenItemType.UserEquip)
        {
            // Equipment shows the badge when the new-checker reports this instance id as new.
            NGUITools.SetActive(this.mTrNew.gameObject, UserDataManager.instance.NewChecker(UserDataManager.NewCheckerDataType.Equip, this.mUserEquip.id));
        }
        else
        {
            NGUITools.SetActive(this.mTrNew.gameObject, false);
        }
    }

    private void UpdateLocked()
    {
        if (!this.mIsShowLock)
        {
            NGUITools.SetActive(this.mTrLocked.gameObject, this.mIsShowLock);
            return;
        }

        if (this.Type == CommonInvenItem.InvenItemType.UserEquip)
        {
            NGUITools.SetActive(this.mTrLocked.gameObject, this.mUserEquip.locked);
        }
        else
        {
            NGUITools.SetActive(this.mTrLocked.gameObject, false);
        }
    }

    /// <summary>
    /// Public so callers can resync the check sprite; it reads only mIsCheck, which SetCheck
    /// changes and the refreshes leave alone.
    /// </summary>
    public void UpdateCheck()
    {
        NGUITools.SetActive(this.mSpCheck.gameObject, this.mIsCheck);
    }

    /// <summary>
    /// Hands this slot to the subscriber, which can read Id, Type, IsCheck and UserEquip.
    /// </summary>
    private void OnBtnClick()
    {
        this.SetOnBtnSelect(this);
    }

    private RewardUIHelper mRewardUIHelper;

    private bool mIsCheck;

    private bool mIsShowGrade;

    private bool mIsShowNewBadge;

    private bool mIsShowLock;

    private bool mIsShowTxt;

    private MsgUserEquip mUserEquip;

    private MsgUserItem mUserItem;

    private MsgEquip mEquip;

    private Transform mTrContents;

    private Transform mTrAdd;

    private Transform mTrNew;

    private UISprite mSpGrade;

    private UISprite mSpBg;

    private UISprite mSpIcon;

    private UISprite mSpEdge;

    private UISprite mSpCheck;

    private UISprite mTrLocked;

    private UILabel mLblTxt;

    private UISprite mSpAdd;

    private UILabel mCurrentCount;
}
