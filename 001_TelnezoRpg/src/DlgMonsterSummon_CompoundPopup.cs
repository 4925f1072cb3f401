/*
 * Shows a compound summon: the result monster and two material slots, each filled with one owned
 * monster picked from a separate list dialog. The left and right candidate lists start as copies
 * of the summonable item's two resource lists. Picking a monster takes it out of both lists, and
 * the monster it replaces goes back to each list whose original resource list contains it. SetData
 * runs InitData and then Refresh, which fills the lists, draws the slots and sets up the preview.
 * The summon button checks the selection, the limited-time window and gold before sending the
 * request, and the response plays the summon scene and then opens the new monster's info.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using TelnezoRpg;
using Protocol;
using Clover;

public class DlgMonsterSummon_CompoundPopup : Dialog
{
    /// <summary>
    /// Summon definition this popup works on; it supplies the result monster, both material
    /// definitions, both resource lists and the price.
    /// </summary>
    SummonableListItem mSummonableItem;
    /// <summary>
    /// Monster chosen for the left slot, or null while the slot is empty; the summon button stays
    /// disabled and OnBtnSummon refuses until both selections are set.
    /// </summary>
    MsgUserMonster mSelectedLeftUserMonster;
    MsgUserMonster mSelectedRightUserMonster;
    DlgMonsterSummon_CompoundMonsterItem parentItem;
    DlgMonsterSummon_CompoundMonsterItem leftItem;
    DlgMonsterSummon_CompoundMonsterItem rightItem;
    DlgMonsterSummon_Preview mMonsterPreview;
    /// <summary>
    /// Monsters still offered in the left picker; a monster chosen for either slot is removed from
    /// this list until it is replaced.
    /// </summary>
    List<MsgUserMonster> mLeftUserMonsterList;
    List<MsgUserMonster> mRightUserMonsterList;

    public static string Path = "UI/Lobby/MonsterSummon/DlgMonsterSummon_CompoundPopup";

    /// <summary>
    /// Caches the child components. Item1 shows the result monster and Item2 and Item3 are the two
    /// material slots; buttons are bound by method name.
    /// </summary>
    protected override void OnDialogInit()
    {
        mLeftUserMonsterList = new List<MsgUserMonster>();
        mRightUserMonsterList = new List<MsgUserMonster>();
        mMonsterPreview = GetDialogChild("Main/Preview").GetComponent<DlgMonsterSummon_Preview>();
        parentItem = GetDialogChild("Main/Contents/Item1").GetComponent<DlgMonsterSummon_CompoundMonsterItem>();
        leftItem = GetDialogChild("Main/Contents/Item2").GetComponent<DlgMonsterSummon_CompoundMonsterItem>();
        rightItem = GetDialogChild("Main/Contents/Item3").GetComponent<DlgMonsterSummon_CompoundMonsterItem>();

        SetDialogBtnHandler("BtnSummon", "OnBtnSummon");        
        SetDialogBtnHandler("BtnClose", "OnBtnClose");  
    }

    /// <summary>
    /// 새로 진행할 Summon 데이터를 지정
    /// </summary>
    /// <param name="summonableItem"></param>
    public void SetData(SummonableListItem summonableItem)
    {
        // InitData and Refresh both use the components cached in OnDialogInit.
        mSummonableItem = summonableItem;

        InitData();
        Refresh();
    }
    
    /// <summary>
    /// Wires the touch handlers of the two material slots and writes the material name labels; the
    /// result item is drawn once here.
    /// </summary>
    private void InitData()
    {
        // 부모형
        parentItem.SetData(mSummonableItem, DlgMonsterSummon_CompoundMonsterItem.TreeIndex.Parent, false, false, true);

        // 좌
        leftItem.SetOnTouch = () =>
        {
            // Each touch opens a new picker that shows the left list itself. The list is sorted in
            // place first, so the order change stays in this popup's list.
            var dlg = Dialog.Create<DlgMonsterSummon_CompoundPopup_UserMonsterList>();
            mLeftUserMonsterList.Sort(Utils.CompareMonsterSelectCostume);
            dlg.SetData(mLeftUserMonsterList);
            dlg.SetOnMonsterSelect = (userMonster) =>
            {
                RemoveUserMonster(userMonster.id);  // 양쪽다 같이 지울것!
                RemoveUserMonster(userMonster.id, true);

                // The replaced choice goes back to the left list it was taken from. Example:
                // monster 7 is in both resource lists and sits in the left slot; picking 9 removes
                // 9 from both lists and returns 7 to the left list and, because of the check
                // below, to the right list too.
                if (mSelectedLeftUserMonster != null)
                {
                    mLeftUserMonsterList.Add(mSelectedLeftUserMonster);

                    // Tests the right resource list, so the replaced monster returns to the right
                    // picker only if it was eligible there from the start.
                    if (ContainsMaterialMonster(mSelectedLeftUserMonster, true))
                    {
                        mRightUserMonsterList.Add(mSelectedLeftUserMonster);
                    }                    
                }

                mSelectedLeftUserMonster = userMonster;
                UpdateItem();
                mMonsterPreview.RefreshBtnSummon();                
            };
        };

        // 우
        rightItem.SetOnTouch = () =>
        {
            var dlg = Dialog.Create<DlgMonsterSummon_CompoundPopup_UserMonsterList>();
            mRightUserMonsterList.Sort(Utils.CompareMonsterSelectCostume);
            dlg.SetData(mRightUserMonsterList);
            dlg.SetOnMonsterSelect = (userMonster) =>
            {
                // A null pick is ignored and leaves the right slot unchanged.
                if (userMonster != null)
                {
                    RemoveUserMonster(userMonster.id);   // 양쪽다 같이 지울것!
                    RemoveUserMonster(userMonster.id, true);

                    if (mSelectedRightUserMonster != null)
                    {
                        mRightUserMonsterList.Add(mSelectedRightUserMonster);
                        // Without the flag this tests the left resource list, mirroring the left
                        // handler.
                        if (ContainsMaterialMonster(mSelectedRightUserMonster))
                        {
                            mLeftUserMonsterList.Add(mSelectedRightUserMonster);
                        }
                    }                    

                    mSelectedRightUserMonster = userMonster;
                    UpdateItem();
                    mMonsterPreview.RefreshBtnSummon();
                }
            };
        };

        var lblLeftMonsterName = GetDialogChild("Main/Contents/LeftMonsterName").GetComponent<UILabel>();
        var lblRightMonsterName = GetDialogChild("Main/Contents/RightMonsterName").GetComponent<UILabel>();
        // Label reads as "name(element)". The element key goes through StringTable.Get twice: the
        // text from the first lookup is looked up again.
        lblLeftMonsterName.text = string.Format("{0}({1})", StringTable.Get(mSummonableItem.LeftMonster.name), StringTable.Get(StringTable.Get(mSummonableItem.LeftMonster.element)));
        lblRightMonsterName.text = string.Format("{0}({1})", StringTable.Get(mSummonableItem.RightMonster.name), StringTable.Get(StringTable.Get(mSummonableItem.RightMonster.element)));
    }

    /// <summary>
    /// The lists must be filled before UpdateItem, because the empty-slot view reads their counts
    /// through IsExistUserMonster.
    /// </summary>
    private void Refresh()
    {
        UpdateUserMonsterList();
        UpdateItem();
        UpdatePreview();
    }

    /// <summary>
    /// An empty slot shows the material definition with a flag saying whether any candidate
    /// remains; a filled slot shows the chosen monster.
    /// </summary>
    private void UpdateItem()
    {
        // 좌
        if (mSelectedLeftUserMonster == null)
        {
            leftItem.SetData(mSummonableItem, DlgMonsterSummon_CompoundMonsterItem.TreeIndex.Left, IsExistUserMonster(), true, true);
        }
        else
        {
            leftItem.SetData(mSelectedLeftUserMonster, false, false);
        }

        // 우        
        if (mSelectedRightUserMonster == null)
        {
            rightItem.SetData(mSummonableItem, DlgMonsterSummon_CompoundMonsterItem.TreeIndex.Right, IsExistUserMonster(true), true, true);
        }
        else
        {
            rightItem.SetData(mSelectedRightUserMonster, false, false);
        }
    }

    /// <summary>
    /// Appends rather than replaces, and nothing here clears the lists. A monster that is in both
    /// resource lists ends up in both candidate lists.
    /// </summary>
    private void UpdateUserMonsterList()
    {        
        foreach (MsgUserMonster monster in mSummonableItem.LeftResourceMonster.MonsterList)
        {
            mLeftUserMonsterList.Add(monster);
        }

        foreach (MsgUserMonster monster in mSummonableItem.RightResourceMonster.MonsterList)
        {
            mRightUserMonsterList.Add(monster);
        }
    }

    /// <summary>
    /// True only when the list for that side is non-null and holds at least one entry; the default
    /// side is left.
    /// </summary>
    private bool IsExistUserMonster(bool isRight = false)
    {
        List<MsgUserMonster> tUserMonsterList = mLeftUserMonsterList;
        if (isRight)
        {
            tUserMonsterList = mRightUserMonsterList;
        }

        return (tUserMonsterList != null && tUserMonsterList.Count > 0) ? true : false;
    }

    /// <summary>
    /// Searches the summonable item's original resource list by id, not the current candidate list.
    /// The answer therefore tells whether the monster was eligible for that side, even while it is
    /// sitting in a slot.
    /// </summary>
    private bool ContainsMaterialMonster(MsgUserMonster userMonster, bool isRight = false)
    {
        List<MsgUserMonster> tUserMonsterList = mSummonableItem.LeftResourceMonster.MonsterList;
        if (isRight)
        {
            tUserMonsterList = mSummonableItem.RightResourceMonster.MonsterList;
        }

        foreach (MsgUserMonster monster in tUserMonsterList)
        {
            if (monster.id == userMonster.id)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Removes only the first entry with a matching id and returns false when there is none.
    /// Callers ignore the result, since a monster may be in only one list.
    /// </summary>
    private bool RemoveUserMonster(ulong id, bool isRight = false)
    {
        List<MsgUserMonster> tUserMonsterList = mLeftUserMonsterList;
        if (isRight)
        {
            tUserMonsterList = mRightUserMonsterList;
        }
        
        for (int i = 0; i < tUserMonsterList.Count; i++)
        {
            if (tUserMonsterList[i].id == id)
            {
                tUserMonsterList.RemoveAt(i);
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Hooks the preview's summon button to OnBtnSummon. The button is enabled only when both slots
    /// are filled and shows the summon price with a count of 1. The preview displays the result
    /// monster converted at its born grade.
    /// </summary>
    private void UpdatePreview()
    {

        mMonsterPreview.SetOnSummon = (summon) =>
        {
            OnBtnSummon();
        };

        mMonsterPreview.SetUpdateBtnSummon = (btnSummon, bMultipleSummon) =>            // 멀티소환은 별도로 처리한다.
        {
            btnSummon.SetState(mSelectedLeftUserMonster != null && mSelectedRightUserMonster != null);
            btnSummon.SetPrice(mSummonableItem.Summon.price, 1);
        };

        mMonsterPreview.SetButtonTitle(StringTable.Get("ustr.do.summon"));

        MsgMonster first = mSummonableItem.ResultMonster;
        var userMonster = GameDataManager.instance.ConvertToDisplayMonster(first, 1, first.born_grade, MonsterStatWeightType.TYPE_1);        
        mMonsterPreview.SetData(userMonster);
    }

    /// <summary>
    /// Checks run in this order, and each failure shows a message or the gold purchase flow and
    /// returns before any request: both slots filled, limited summon still available, enough gold.
    /// </summary>
    private void OnBtnSummon()
    {
        if (mSelectedLeftUserMonster == null || mSelectedRightUserMonster == null)
        {
            Toast.Show(StringTable.Get("ustr.dlg.monster.summon.toast.no.selected.monster"), Toast.ToastTimeType.Normal);
            return;
        }

        MsgSummon summon = mSummonableItem.Summon;

        // 한정 소환이 지금 가능한지 확인
        if (summon.is_limited)
        {
            if (!GameDataManager.instance.IsAvailableSummon(summon))
            {
                Toast.Show(StringTable.Get("ustr.dlg.monster.summon.toast.expired.limited"), Toast.ToastTimeType.Normal);
                return;
            }
        }

        uint gold = UserDataManager.instance.User.Gold;
        if (gold < summon.price.price)
        {
            // Reached only when gold is below the price, so this unsigned difference stays
            // positive. Example: price 500 and gold 320 give 180.
            var needGold = summon.price.price - gold;
            Utils.GoldInstantBuyOrShop(StringTable.Get("ustr.do.summon"), needGold);
            return;
        }

        //소환 요청..
        Client.instance.RequestMonsterSummon(summon.uid, mSelectedLeftUserMonster.id, mSelectedRightUserMonster.id);
    }

    /// <summary>
    /// On success, the callback for the end of the full-scene effect is registered before the
    /// effect starts. When the scene hides, this popup closes and an info dialog for the new
    /// monster opens.
    /// </summary>
    public void OnPacketRspMonsterSummon(HttpResponseCode httpCode, Result resCode, RspMonsterSummon rsp)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {            
            MonoBehaviourSingleton<FullSceneManager>.instance.SetOnShowFullScene = (show) => {

                if (show == false)
                {
                    // 소환 성공 처리~
                    Toast.Show(StringTable.Get("ustr.dlg.monster.summon.toast.summon.success"), Toast.ToastTimeType.Normal);
                    
                    // This popup closes before the info dialog for the new monster is created.
                    OnBtnClose();
                    var dlg = Dialog.Create<DlgMonster3DInfo>();
                    dlg.IsUserMonter = true;
                    dlg.SetBtnRune(false);
                    dlg.UserMonster = rsp.user_monster;
                    dlg.Refresh();
                }
            };

            MonoBehaviourSingleton<FullSceneManager>.instance.Summon(mSelectedLeftUserMonster, mSelectedRightUserMonster, rsp.user_monster);
        }
        else if (resCode == Result.SUMMON_NOT_ENOUGH_GOLD)
        {            
            // Recalculates the shortfall with the client's current gold after the server refused.
            // If the client still holds at least the price, the gold shop is offered instead.
            Utils.GoldInstantBuyOrShopForPrice(StringTable.Get("ustr.do.summon"), mSummonableItem.Summon.price.price);
        }

        // 기간이 만료된 미니이벤트소환.
        else if (resCode == Result.SUMMON_CAPTURE_DATE_INALID)
        {
            // 기간이 만료된 미니 이벤트 소환상품입니다.
            Toast.Show(StringTable.Get("ustr.dlg.monster.summon.toast.no.summon"), Toast.ToastTimeType.Normal);
        }

        // 그외
        else
        {
            // Unlisted errors show the common error dialog and also close this popup. The
            // not-enough-gold and expired cases keep it open.
            Utils.ShowCommonErrorDialog(resCode);
            OnBtnClose();

        }
    }
}
