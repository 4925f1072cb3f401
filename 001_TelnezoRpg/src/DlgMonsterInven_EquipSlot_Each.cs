/*
 * Draws one equipment slot. An empty slot shows a part-specific background and hides the icon and
 * edge. A filled slot sets the background, icon and edge sprites, with their atlas and scale, from
 * the item's game data. A badge count appears only when the slot is empty and the count is above
 * zero. DlgMonsterInven_EquipSlot fills the slot through SetData, and SetBadges changes only the
 * badge.
 */
using UnityEngine;
using Protocol;
using TelnezoRpg;

public class DlgMonsterInven_EquipSlot_Each : MonoBehaviour
{
    private int mBadgeCount;
    /// <summary>
    /// The slot number, 1 to 3, as assigned by DlgMonsterInven_EquipSlot.
    /// </summary>
    private uint mIndex;

    private Transform mTrBadge;
    private UISprite mSpBg;
    private UISprite mSpEquip;
    private UISprite mSpEdge;
    private UILabel mLblBadge;

    private MsgUserEquip mUserEquip;

    private EquipPartType mEquipPartType;

    public MsgUserEquip UserEquip
    {
        get { return mUserEquip; }
    }

    public uint Index
    {
        get { return mIndex; }
    }

    public EquipPartType PartType
    {
        get { return mEquipPartType; }
    }

    void Awake()
    {
        mTrBadge = transform.Find("New");
        mSpBg = transform.Find("Bg").GetComponent<UISprite>();
        mSpEquip = transform.Find("Equip").GetComponent<UISprite>();
        mSpEdge = transform.Find("Edge").GetComponent<UISprite>();
        mLblBadge = transform.Find("New/TxtBadge").GetComponent<UILabel>();
    }

    public void SetData(EquipPartType pt, MsgUserEquip ue, int badge, uint index)
    {
        mEquipPartType = pt;
        mUserEquip = ue;
        mBadgeCount = badge;
        mIndex = index;
        Refresh();
    }

    public void SetBadges(int badge)
    {
        mBadgeCount = badge;
        UpdateBadge();
    }

    private void Refresh()
    {
        UpdateUserEquip();
        UpdateBadge();
    }

    private void UpdateUserEquip()
    {
        // The empty branch resets the background atlas, because a filled item may have switched it
        // to another atlas earlier.
        if (mUserEquip == null)
        {
            mSpBg.atlas = TelnezoRpg.MonoBehaviourSingleton<TelnezoRpg.ResourceManager>.instance.LoadUIAtlas("UIAtlas/_common");
            mSpBg.spriteName = StringHelper.EquipBgName(mEquipPartType);
            NGUITools.SetActive(mSpEquip.gameObject, false);
            NGUITools.SetActive(mSpEdge.gameObject, false);
            return;
        }

        MsgEquip eq = GameDataManager.instance.GetEquip(mUserEquip.equip_uid);
        UIAtlas atlas = null;
        float scale = 1f;
        // Each sprite helper returns a name and outputs an atlas and a scale. The shared atlas and
        // scale variables are applied right after each call, before the next call overwrites them.
        mSpBg.spriteName = StringHelper.EquipBgSpriteName(eq, out atlas, out scale);
        mSpBg.atlas = atlas;
        mSpBg.transform.localScale = new Vector3(scale, scale, scale);

        // Unlike the background and edge, the icon sprite also depends on the item's tier.
        mSpEquip.spriteName = StringHelper.EquipSpriteName(eq, mUserEquip.tier, out atlas, out scale);
        mSpEquip.atlas = atlas;
        mSpEquip.transform.localScale = new Vector3(scale, scale, scale);

        mSpEdge.spriteName = StringHelper.EquipEdgeSpriteName(eq, out atlas, out scale);
        mSpEdge.atlas = atlas;
        mSpEdge.transform.localScale = new Vector3(scale, scale, scale);

        NGUITools.SetActive(mSpEquip.gameObject, true);
        NGUITools.SetActive(mSpEdge.gameObject, true);
    }

    private void UpdateBadge()
    {
        mLblBadge.text = mBadgeCount.ToString();
        // The text is set even while the badge is hidden. For example, an empty slot with a count
        // of 3 shows "3", while a filled slot hides the badge whatever the count.
        NGUITools.SetActive(mTrBadge.gameObject, (mUserEquip == null) && (mBadgeCount > 0));
    }
}
