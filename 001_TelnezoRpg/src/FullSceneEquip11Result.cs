/*
 * Shows the results of a multi-draw purchase as cards in preset slots, then a crystal reward and a
 * close button. Awake gathers the slot transforms and hides the special mark and the crystal
 * panel. The owner must call SetUserItems and SetUserEquips, and SetShopItem for the crystal
 * lookup, after instantiating this panel and before Start, because Start launches
 * PlayItemAnimation at once and that coroutine reads both lists. The coroutine fills the slots in
 * order, items first and equipment after them, then calls ShowCrystalUI. Last, it binds the close
 * button to OnBtnClose, which invokes the owner's SetOnClose delegate.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using Protocol;
using TelnezoRpg;

public class FullSceneEquip11Result : MonoBehaviour
{
    public delegate void deleOnClose();
    /// <summary>
    /// Defaults to an empty lambda so OnBtnClose can invoke it even when the owner never assigns a
    /// handler.
    /// </summary>
    public deleOnClose SetOnClose = () => {};
    
    /// <summary>
    /// Both lists stay null until their setters run; PlayItemAnimation reads Count on each, so both
    /// must be assigned, as empty lists if there is nothing of that kind.
    /// </summary>
    private List<MsgUserItem> mUserItems = null;
    private List<MsgEquipReward> mEquipRewards = null;

    private Transform mEquipItemRootMiddle;   // 중앙 장비 포지션
    private Transform mSpecialMark;  // 스페셜
    private Transform mTrCrystal;
    private UILabel mLbGainCrystal;
    private Transform mTrBonusCrystal;
    private UILabel mLbBonusCrystal;
    
    /// <summary>
    /// Read by ShowCrystalUI to look up the shop item whose crystal reward is displayed.
    /// </summary>
    private uint mShopItemUid = 0;
    private uint mItemUid = 0;

    /// <summary>
    /// Item count plus equipment count, computed when the animation starts; it selects the
    /// single-card path and the layout, and sets how many slots get filled.
    /// </summary>
    private int mTotalCnt = 0;
    /// <summary>
    /// Filled in Awake in child order, first from "Equips" and then from "SpecialEquip", so the
    /// last entry is the slot PlayItemAnimation treats as special when every slot is used.
    /// </summary>
    private List<Transform> mEquipItemRoots = new List<Transform>();

    GameObject mBtnClose = null;
    
    void Awake()
    {
        string[] equipParts = { "Equips", "SpecialEquip" };
        
        // A missing container is skipped and leaves fewer slots; PlayItemAnimation then draws
        // nothing if the results outnumber them.
        for(int i=0; i<2; i++)
        {
            Transform trEquips = this.transform.Find(equipParts[i]);
            if (trEquips != null)
            {
                foreach (Transform itemTr in trEquips)
                {
                    string itemTrName = itemTr.name;
                    
                    // The exact-name test must come first: "EquipItemRootMiddle" also contains
                    // "EquipItemRoot" and would otherwise be added as an ordinary slot.
                    if (itemTrName.Equals("EquipItemRootMiddle"))
                    {
                        this.mEquipItemRootMiddle = itemTr;
                    }
                    else if (itemTrName.Contains("EquipItemRoot"))
                    {
                        this.mEquipItemRoots.Add(itemTr);
                    }
                }
            }
        }
        
        mSpecialMark = transform.Find("SpecialEquip/Special");
        // Kept invisible until the last slot in the list is filled.
        mSpecialMark.gameObject.GetComponent<UIWidget>().alpha = 0f;
        
        mTrCrystal = transform.Find("Crystal");
        mLbGainCrystal = mTrCrystal.Find("GainCrystal/Txt").GetComponent<UILabel>();
        mTrBonusCrystal = mTrCrystal.Find("BonusCrystal");
        mLbBonusCrystal = mTrBonusCrystal.Find("Txt").GetComponent<UILabel>();

        // The crystal panel stays hidden until ShowCrystalUI decides whether the shop item has a
        // reward.
        NGUITools.SetActive(mTrBonusCrystal.gameObject, false);
        NGUITools.SetActive(mTrCrystal.gameObject, false);
    }
    
	void Start ()
    {
        // The close button stays hidden until the animation ends, so the panel cannot be closed in
        // the middle of the reveal.
        this.mBtnClose = this.transform.Find("FullSceneClose").gameObject;
        if (this.mBtnClose != null)
        {
            NGUITools.SetActive(mBtnClose, false);
        }
        
        // Start runs after the owner's setter calls that follow instantiation, so the lists are in
        // place when the coroutine reads them.
        StartCoroutine(PlayItemAnimation());
    }

    /// <summary>
    /// Bound by name through SetBtnHandler at the end of PlayItemAnimation.
    /// </summary>
    private void OnBtnClose()
    {
        this.SetOnClose();
    }
        
    public void SetUserItems(List<MsgUserItem> userItems)
    {
        mUserItems = userItems;
    }
    public void SetUserEquips(List<MsgEquipReward> equipRewards)
    {
        this.mEquipRewards = equipRewards;
    }
    public void SetShopItem(uint shopItemUid, uint itemUid)
    {
        mShopItemUid = shopItemUid;
        mItemUid = itemUid;        
    }

    private IEnumerator PlayItemAnimation()
    {
        // Example: 3 items and 8 equipment give a total of 11.
        mTotalCnt = mUserItems.Count + mEquipRewards.Count;
        // With more results than slots the coroutine ends here, so no card, crystal panel or close
        // button is shown.
        if (mEquipItemRoots.Count < mTotalCnt)
        {
            yield break;
        }

        Transform trEquips = transform.Find("Equips");
        Transform trPosition = transform.Find("EquipsPositions/Equips11");
        // With 11 slots, 11 results keep the Equips11 layout, while 1 to 10 results switch to
        // Equips10; the Equips container is then moved to that layout's local position.
        if (mEquipItemRoots.Count > mTotalCnt)  // 10개일땐
        {
            trPosition = transform.Find("EquipsPositions/Equips10");
        }

        if (trEquips != null && trPosition != null)
        {
            trEquips.localPosition = trPosition.localPosition;
        }
        
        // A single result goes into the middle slot, with no per-card delay and no special mark.
        if (mTotalCnt == 1)
        {
            // With a total of one, exactly one list holds a single entry, so a non-empty equipment
            // list decides the type.
            bool isEquip = mEquipRewards.Count > 0;
            Transform equipInvenRoot = mEquipItemRootMiddle;

            MsgEquipReward equipReward = null;
            MsgUserItem userItem = null;

            if (isEquip)
                equipReward = mEquipRewards[0];
            else
                userItem = mUserItems[0];

            SoundManager.instance.PlayCutSceneSound("monster_party_on");

            string prefabPath = string.Empty;
            int grade = 1;

            if (isEquip)
            {
                grade = (int)equipReward?.grade;
                // Grades above 3 are clamped, so 4 and 5 both use the 5Star prefab; an item whose
                // GetItem returns null keeps grade 1.
                if (grade > 3)
                    grade = 3;
            }
            else
            {
                MsgItem item = userItem?.GetItem();
                if (item != null)
                {
                    grade = (int)item.grade;
                    if (grade > 3)
                        grade = 3;
                }
            }

            // Grades 1, 2 and 3 pick the Normal, 4Star and 5Star prefabs; any other value, such as
            // 0, keeps this Normal default.
            prefabPath = "UI/FullScene/FullSceneEquip11Result_EquipItem_Normal";
            if(grade == 1)
            {
                prefabPath = "UI/FullScene/FullSceneEquip11Result_EquipItem_Normal";
            }
            else if(grade == 2)
            {
                prefabPath = "UI/FullScene/FullSceneEquip11Result_EquipItem_4Star";
            }
            else if(grade == 3)
            {
                prefabPath = "UI/FullScene/FullSceneEquip11Result_EquipItem_5Star";
            }
                
            // If the prefab fails to load, the slot stays empty, but the coroutine still goes on
            // to the crystal panel and the close button.
            GameObject goAsset = (GameObject)MonoBehaviourSingleton<ResourceManager>.instance.Load(prefabPath, null);
            if (goAsset != null)
            {
                GameObject item = NGUITools.AddChild(equipInvenRoot.gameObject, goAsset);
                if (item != null)
                {
                    // Resets the card's local placement so it sits on the slot's origin at its own
                    // size.
                    item.transform.localPosition = Vector3.zero;
                    item.transform.localScale = Vector3.one;

                    CommonInvenItem equip = item.GetComponent<CommonInvenItem>();
                    if (equip != null)
                    {
                        if (isEquip)
                            equip.SetEquipData(equipReward.user_equip);
                        else
                            equip.SetItemData(userItem);
                        
                    }
                }
            }
        }
        else
        {
            // 장비 그리기
            for (int i = 0; i < mEquipItemRoots.Count; ++i)
            {
                // Slots past the result count stay empty and add no delay, because the wait is
                // inside this branch.
                if (mTotalCnt > i)
                {
                    // Items take the first slots and equipment the rest: with 3 items and 8
                    // equipment, i = 0..2 read mUserItems[0..2] and i = 3..10 read
                    // mEquipRewards[0..7].
                    bool isEquip = i >= mUserItems.Count;
                    int idx = !isEquip ? i : i - mUserItems.Count;
                    Transform equipInvenRoot = mEquipItemRoots[i];

                    MsgUserItem userItem = isEquip ? null : mUserItems[idx];
                    MsgEquipReward equipReward = null;
                    if (isEquip && idx < mEquipRewards.Count)
                    {
                        equipReward = mEquipRewards[idx];
                    }

                    // This tests for the last slot, not the last result, so the special mark and
                    // the congratulation sound appear only when the results fill every slot; with
                    // 10 results and 11 slots the mark stays hidden.
                    if (i == mEquipItemRoots.Count - 1)
                    {
                        mSpecialMark.gameObject.GetComponent<UIWidget>().alpha = 1f;
                        SoundManager.instance.PlayCutSceneSound("simple_congratulation");
                    }
                    else
                        SoundManager.instance.PlayCutSceneSound("monster_party_on");

                    string prefabPath = string.Empty;
                    int grade = 1;
                    if (isEquip)
                    {
                        grade = (int)equipReward.grade;
                        if (grade > 3)
                            grade = 3;
                    }
                    else
                    {
                        MsgItem item = userItem.GetItem();
                        if (item != null)
                        {
                            grade = (int)item.grade;
                            if (grade > 3)
                                grade = 3;
                        }
                    }

                    prefabPath = "UI/FullScene/FullSceneEquip11Result_EquipItem_Normal";
                    if(grade == 1)
                    {
                        prefabPath = "UI/FullScene/FullSceneEquip11Result_EquipItem_Normal";
                    }
                    else if(grade == 2)
                    {
                        prefabPath = "UI/FullScene/FullSceneEquip11Result_EquipItem_4Star";
                    }
                    else if(grade == 3)
                    {
                        prefabPath = "UI/FullScene/FullSceneEquip11Result_EquipItem_5Star";
                    }
                
                    GameObject goAsset = (GameObject)MonoBehaviourSingleton<ResourceManager>.instance.Load(prefabPath, null);
                    if (goAsset != null)
                    {
                        GameObject item = NGUITools.AddChild(equipInvenRoot.gameObject, goAsset);
                        if (item != null)
                        {
                            item.transform.localPosition = Vector3.zero;
                            item.transform.localScale = Vector3.one;

                            CommonInvenItem equip = item.GetComponent<CommonInvenItem>();
                            if (equip != null)
                            {
                                // The index split above leaves only one of the two non-null for
                                // any slot.
                                if (userItem != null)
                                    equip.SetItemData(userItem);
                                else if (equipReward != null)
                                    equip.SetEquipData(equipReward.user_equip);
                            }
                        }
                    }

                    // One card every 0.15 s, so 11 cards take about 1.65 s before the crystal
                    // step.
                    yield return new WaitForSeconds(0.15f);
                }
            }
        }
        
        // A short pause comes first, then the crystal panel, and 0.4 s later the close button
        // appears and is bound to OnBtnClose.
        yield return new WaitForSeconds(0.1f);

        ShowCrystalUI();

        yield return new WaitForSeconds(0.4f);
        NGUITools.SetActive(mBtnClose, true);
        this.SetBtnHandler(mBtnClose.transform.Find("Btn"), "OnBtnClose");
    }

    private void ShowCrystalUI()
    {
        // The panel appears only when the shop item exists and carries a crystal reward; otherwise
        // it stays hidden.
        MsgShopItem shopItem = GameDataManager.instance.GetShopItem(mShopItemUid);
        if (shopItem != null && shopItem.crystal_reward != null)
        {
            NGUITools.SetActive(mTrCrystal.gameObject, true);
            uint gainCrystalCnt = shopItem.crystal_reward.crystal_reward;
            bool isBonusCrystal = false;
            NGUITools.SetActive(mTrBonusCrystal.gameObject, isBonusCrystal);
            if (isBonusCrystal)
            {
                mLbBonusCrystal.text = string.Format(StringTable.Get("ustr.dlg.shop.gacha.crystal.bonus.rewards"), shopItem.crystal_reward.crystal_bonus_reward);
                gainCrystalCnt += shopItem.crystal_reward.crystal_bonus_reward;
            }

            MsgRunningServerEvent evt = ServerEventManager.instance.GetRunningEventByType(MsgRunningServerEvent.ServerEventType.SECRETSHOP_CRYSTAL);
            // A running SECRETSHOP_CRYSTAL event scales the count by its val and rounds up: 33
            // crystals with val 1.5 give 49.5, which becomes 50.
            if (evt != null)
                gainCrystalCnt = (uint)Mathf.Ceil(gainCrystalCnt * evt.val);

            mLbGainCrystal.text = gainCrystalCnt.ToCurrency();
        }
        else
        {
            NGUITools.SetActive(mTrCrystal.gameObject, false);
        }
    }
}
