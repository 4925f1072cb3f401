/*
 * Picker dialog that lists the given owned monsters in an infinite table view and returns one of
 * them through SetOnMonsterSelect when Select is pressed. Tapping a monster checks it in order: a
 * representative monster is refused with a toast, a locked one offers to send an unlock request,
 * and one with any skill level asks for confirmation before it is selected. A successful unlock
 * response selects the unlocked monster. The Select button is enabled only while a monster is
 * selected.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using TelnezoRpg;
using Protocol;
using Clover;


public class DlgMonsterSummon_CompoundPopup_UserMonsterList : Dialog
{    
    public static string Path = "UI/Lobby/MonsterSummon/DlgMonsterSummon_CompoundPopup_UserMonsterList";

    public delegate void deleOnBtnSelect(MsgUserMonster userMonster);

    /// <summary>
    /// Starts as an empty delegate, so OnBtnSelect can call it even when the caller sets no
    /// handler.
    /// </summary>
    public deleOnBtnSelect SetOnMonsterSelect = (userMonster) => { };
    MsgUserMonster mSelectedUserMonster;
    List<MsgUserMonster> mUserMonsterList;
    UIInfiniteTableView mITV;        
    
    protected override void OnDialogInit()
    {
        mITV = GetDialogChild("Monsters/ScrollView/List").GetComponent<UIInfiniteTableView>();
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
        SetDialogBtnHandler("BtnSelect", "OnBtnSelect");                
    }
    
    public void SetData(List<MsgUserMonster> monsters)
    {
        // Keeps the caller's list reference, so any change to the list is a change to the caller's
        // list.
        mUserMonsterList = monsters;
        Refresh();
    }

    private void Refresh()
    {        
        UpdateMonsterList();
        UpdateBtnSelect();
    }

    /// <summary>
    /// Does nothing while no monster is selected. Otherwise it passes the selection to the callback
    /// and closes this dialog.
    /// </summary>
    private void OnBtnSelect()
    {
        if (mSelectedUserMonster != null)
        {
            SetOnMonsterSelect(mSelectedUserMonster);
            OnBtnClose();
        }
    }    

    private void UpdateMonsterList()
    {
        // The cell callback fills each visible cell; the index guard skips cells that fall outside
        // the list.
        mITV.InitOrRefresh(mUserMonsterList.Count, (item, index) => {

            if (index < 0 || index >= mUserMonsterList.Count)
                return;

            var monsterItem = item.Target.GetComponent<MonsterItem>();
            monsterItem.SetData(mUserMonsterList[index], false, true, false, true);
            monsterItem.ChangeCheckDepthToFront();
            monsterItem.SetOnBtnSelect = (_monsterItem, userMonster) => {

                if (UserDataManager.instance.IsRepresentUserMonster(userMonster))
                {
                    // 대표로 설정된 몬스터는 선택할수 없습니다.
                    Toast.Show(StringTable.Get("ustr.dlg.monster.summon.notice.represent.monster"), Toast.ToastTimeType.Normal);                                        
                }
                else if (userMonster.locked)
                {
                    // Confirming sends an unlock request only. The monster is selected later, in
                    // OnPacketRspSetLockMonster, once the server reports it unlocked.
                    var msgBox = DlgMessageBox.Create(StringTable.Get("ustr.revive.festival.locked"), StringTable.Get("ustr.dlg.summon.sub.desc"), string.Empty, DlgMessageBox.MsgBoxType.YesNo);

                    msgBox.setOkButtonTitle(StringTable.Get("ustr.choice"));
                    msgBox.SetOnDialogMsg = (dlgMsg) => {

                        if (DlgMessageBox.IsPositiveMsg(dlgMsg))
                        {
                            Client.instance.RequestSetLockMonster(userMonster.id, false);
                        }
                    };
                }
                else if(userMonster.default_skill_level > 0 || userMonster.active_skill_level > 0)
                {
                    //  스킬의 경우. 체크 상황이 아니면 확인 메세지 출력
                    if (!monsterItem.Check)
                    {
                        string message = StringTable.Get("ustr.monster.skill.book.warning");

                        DlgMessageBox msq = DlgMessageBox.Create(message, DlgMessageBox.MsgBoxType.CancelableConfirm).setOkButtonTitle(StringTable.Get("ustr.ok"));
                        msq.SetOnDialogMsg = (dlgMsg) => {
                            // Runs only when the box is confirmed; cancel leaves the selection as it was.
                            if (DlgMessageBox.IsPositiveMsg(dlgMsg))
                            {
                                UpdateSelect(userMonster);
                                UpdateBtnSelect();
                            }
                        };
                    }
                    
                }
                else
                {
                    UpdateSelect(userMonster);
                    UpdateBtnSelect();
                }
                
                // Returns true for every outcome, including refused or pending selections.
                return true;
            };
            // A long press opens the 3D info view for that monster and does not change the
            // selection.
            monsterItem.SetOnBtnLongTouch = (_monsterItem, userMonster) => {

                var dlg = Dialog.Create<DlgMonster3DInfo>();
                dlg.IsUserMonter = true;
                dlg.UserMonster = userMonster;
                dlg.Refresh();
                return true;
            };
            
        });
    }

    private void UpdateBtnSelect()
    {        
        var btnSelect = GetDialogChild("BtnSelect").GetComponent<UIButton>();
        btnSelect.isEnabled = (mSelectedUserMonster != null);
    }

    /// <summary>
    /// Stores the selection and then walks the currently built cells. The matching cell is redrawn
    /// with the passed data, so that state such as the lock is up to date, and each cell's check
    /// mark is set only when its id matches the selection.
    /// </summary>
    private void UpdateSelect(MsgUserMonster userMonster)
    {
        mSelectedUserMonster = userMonster;
        foreach (var item in mITV.List)
        {
            var monsterItem = item.Target.GetComponent<MonsterItem>();
            var isSelect = (monsterItem.UserMonster.id == mSelectedUserMonster.id);
            if (isSelect)
            {                
                monsterItem.SetData(userMonster, false, true, false, true);
            }
            
            monsterItem.SetCheck(monsterItem.UserMonster == null ? false : isSelect);            
        }
    }

    /// <summary>
    /// After a successful unlock, the monster is fetched again from UserDataManager and selected.
    /// Among failures, only the two not-found codes show a toast.
    /// </summary>
    public void OnPacketRspSetLockMonster(HttpResponseCode httpCode, Result resCode, RspSetLockMonster rsp)
    {
        if (Check.IsRspOk(httpCode, resCode))
        {
            if (!rsp.locked)
            {
                MsgUserMonster userMonster = UserDataManager.instance.GetUserMonsterById(rsp.user_monster_id, true);

                UpdateSelect(userMonster);
                UpdateBtnSelect();
                Toast.Show(StringTable.Get("ustr.monster.unlock.setting.done.toast"), Toast.ToastTimeType.Normal);
            }
        }
        else
        {
            if (resCode == Result.UNITE_MONSTER_NOT_FOUND ||
               resCode == Result.LOCK_UNLOCK_MONSTER_NOT_FOUND)
            {
                Toast.Show(StringTable.Get("ustr.dlg.monster.inven.info.notice.unlock.arena.monster"), Toast.ToastTimeType.Normal);
            }

        }
    }
}
