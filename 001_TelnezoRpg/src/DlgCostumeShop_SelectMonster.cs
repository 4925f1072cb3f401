/*
 * Lists the user's owned monsters that can wear one costume, lets the player toggle a set of them,
 * and asks the server to change their costumes. SetData must run before the dialog shows, because
 * OnDialogShow builds the scroll list from the filtered list it fills. Each toggle goes through
 * SelectMonster, which keeps the selected IDs and, separately, the selected monsters that would
 * change costume. Save sends every selected ID. A successful response clears the selection and
 * calls the owner's delegates: it either hands the first changed monster's old and new costume to
 * mDeleHideUI and closes, or shows a saved toast.
 */
using System.Collections.Generic;
using UnityEngine;
using Protocol;
using TelnezoRpg;

public class DlgCostumeShop_SelectMonster : Dialog
{
    public static string Path = "UI/Lobby/CostumeShop/DlgCostumeShop_SelectMonster";

    UIInfiniteTableView mITV;

    uint mSelectedCostumeUID;

    ulong mSelectedUserMonsterID;

    UIButton mBtnSave;

    MsgMonsterCostume mSelectedMonsterPrevCostume;

    List<MsgUserMonster> mUserMonsterList = new List<MsgUserMonster>();

    /// <summary>
    /// IDs whose state the player flipped from how they were shown. The request sends these IDs, so
    /// a monster already wearing the costume that is tapped here is sent too.
    /// </summary>
    List<ulong> mSelectedMonsterList = new List<ulong>(); // 선택된 MsgUserMonster만들.

    /// <summary>
    /// Only monsters not already wearing the selected costume; its first entry picks the monster
    /// reported through mDeleHideUI after saving.
    /// </summary>
    List<MsgUserMonster> mSelectedWearMonster = new List<MsgUserMonster>(); // 코스튬 바뀔 MsgUserMonster.

    MsgUserMonster FirstSelectedMonster
    {
        get
        {
            return (this.mSelectedWearMonster.Count > 0) ? this.mSelectedWearMonster[0] : null;
        }
    }

    // Start, Awake 등 실행되기 전
    // 콜되고
    // 부모클래스에서 처리
    protected override void OnDialogInit()
    {
        // css 참조
        mITV = GetDialogChild("Monsters/ScrollView/List").GetComponent<UIInfiniteTableView>();
        mBtnSave = GetDialogChild("BtnSave").GetComponent<UIButton>();
        // Stays disabled until at least one monster is selected.
        mBtnSave.isEnabled = false;

        // css에 있는 버튼들을 가져와서 BtnHandler 연결하요
        SetDialogBtnHandler("BtnSave", "OnBtnSave");
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }

    protected override void OnDialogShow()
    {
        this.RefreshMonsters();

    }

    public int SetData(uint costumeUID)
    {
        this.mSelectedCostumeUID = costumeUID;
        // Starts from the cached list, fetched with the grade sort rule, then re-sorted by the
        // costume-selection comparer.
        List<MsgUserMonster> monsters = TelnezoRpg.UserDataManager.instance.GetCachedUserMonsterList(TelnezoRpg.UserDataManager.CachedUserMonsterList.SortRule.Grade);
        // 1. 스크롤에 표시할 몬스터 리스트 세팅 (보유 된 몬스터들만 표시)

        monsters.Sort(Utils.CompareMonsterSelectCostume);
        MsgMonsterCostume costume = TelnezoRpg.GameDataManager.instance.GetMonsterCostume(costumeUID);

        this.mUserMonsterList = monsters.FindAll((MsgUserMonster monster) =>
        {
            MsgMonster monsterDetail = TelnezoRpg.GameDataManager.instance.GetMonster(monster.monster_uid);
            // Monsters below Elite match on their root monster and the costume's base species;
            // Elite monsters match on the base resource name. Evolutions above Elite match neither
            // branch and are left out.
            if (((int)monsterDetail.evolution < (int)MonsterEvolution.Elite && monsterDetail.root_monster_uid == costume.base_resource_spieces) ||
                (monsterDetail.evolution == MonsterEvolution.Elite && monsterDetail.base_resource_name == costume.base_resource_name))
            {
                return true;
            }
            return false;
        });

        // The count lets the caller see whether any monster can wear the costume.
        return mUserMonsterList.Count;
    }

    void RefreshMonsters()
    {
        // css 스크롤 포커스.
        mITV.InitOrRefresh(this.mUserMonsterList.Count, delegate(UIInfiniteTableCellItem item, int index)
        {
            // 비정상적이 인덱스 -1 이 들어오면 나간다.
            if (index < 0 || index >= this.mUserMonsterList.Count)
            {
                return;
            }

            // 셀 숫자만큼 반복하면서 차일드 갱신
            MonsterItem monsterItem = item.Target.GetComponent<MonsterItem>();
            monsterItem.SetData(mUserMonsterList[index], false, true, false, true);
            monsterItem.ChangeCheckDepthToFront();

            // A monster already wearing this costume starts checked; being in the selection list
            // flips that. For example, a monster wearing the costume that the player tapped is
            // shown unchecked.
            bool isChecked = (mUserMonsterList[index].costume_uid == mSelectedCostumeUID);
            if (mSelectedMonsterList.Contains(mUserMonsterList[index].id))
            {
                isChecked = !isChecked;
            }

            monsterItem.SetCheck(isChecked);
            // Checked cells are set inactive, unchecked ones active.
            monsterItem.SetActive(!isChecked);

            // Select 연결
            monsterItem.SetOnBtnSelect = (MonsterItem self, MsgUserMonster monster) =>
            {
                // Flips the isChecked captured for this cell binding, so repeated taps alternate
                // until the cell is bound again.
                isChecked = !isChecked;
                self.SetCheck(isChecked);

                // Select 상태에 따른 활성화 비활성화
                monsterItem.SetActive(!isChecked);

                // 리스트에 추가 삭제 저장
                SelectMonster(mUserMonsterList[index]);

                return true;
            };

            // Long Click 연결
            monsterItem.SetOnBtnLongTouch = (MonsterItem self, MsgUserMonster userMonster) =>
            {
                var dlg3DInfo = Dialog.Create<DlgMonster3DInfo>();

                dlg3DInfo.IsUserMonter = true;
                dlg3DInfo.SetBtnRune(true);
                dlg3DInfo.UserMonster = userMonster;

                dlg3DInfo.Refresh();

                return true;
            };
        }
        , null
        );

        
    }
    void SelectMonster(MsgUserMonster monster)
    {
        // A second tap on the same monster finds its ID and undoes the first tap.
        int index = mSelectedMonsterList.FindIndex(x => x == monster.id);
        if (index == -1)
        {
            mSelectedMonsterList.Add(monster.id);

            // Monsters already wearing the selected costume are tracked only by ID, not as
            // monsters whose costume changes.
            if (monster.costume_uid == 0 || (monster.costume_uid != mSelectedCostumeUID))
            {
                mSelectedWearMonster.Add(monster);
            }
        }
        else
        {
            mSelectedMonsterList.RemoveAt(index);

            if (monster.costume_uid == 0 || (monster.costume_uid != mSelectedCostumeUID))
            {
                mSelectedWearMonster.Remove(monster);
            }
        }

        mBtnSave.isEnabled = (mSelectedMonsterList.Count > 0 ? true : false);
    }

    void OnBtnSave()
    {
        if (FirstSelectedMonster != null)
        {
            // The previous costume and ID are saved before the request, because the response
            // carries the monsters with their new costume.
            this.mSelectedMonsterPrevCostume = FirstSelectedMonster.Costume();
            this.mSelectedUserMonsterID = FirstSelectedMonster.id;
        }

        TelnezoRpg.Client.instance.RequestSetMonsterCostume(mSelectedMonsterList, mSelectedCostumeUID);
    }

    protected override void OnBtnClose()
    {
        // The owner's preview callback runs before the normal close.
        mDeleShowPreview();
        base.OnBtnClose();
    }

    public void OnPacketRspSetMonsterCostume(Clover.HttpResponseCode httpCode, Protocol.Result resCode, Protocol.RspSetMonsterCostume rsp)
    {
        if (Clover.Check.IsRspOk(httpCode, resCode))
        {
            mSelectedMonsterList.Clear();
            mSelectedWearMonster.Clear();
            // Selection state is reset so the list matches the server after a save.
            mBtnSave.isEnabled = false;

            mDeleChangeTextBadge();

            // 1. 몬스터 상세의 코스튬 교체.
            if (mSelectedUserMonsterID != 0)
            {
                // 사운드 겹치면서 일시정지 되는 사운드를 잠시 줄인다.
                TelnezoRpg.MonoBehaviourSingleton<SoundManager>.instance.SetPlayingBGMVolume(0.2f);

                // Looks up the saved monster in the response to get the costume it now wears.
                var userMonster = rsp.user_monsters.Find(x => x.id == mSelectedUserMonsterID);
                mDeleHideUI(userMonster, mSelectedMonsterPrevCostume, userMonster.Costume());
                // Closes without calling mDeleShowPreview, unlike OnBtnClose.
                base.OnBtnClose();
            }
            // 2. 몬스터 리스트 코스튬 교체.
            else
            {
                // sound - success
                TelnezoRpg.MonoBehaviourSingleton<SoundManager>.instance.PlaySound(SoundManager.SoundType.battle_guide_activeskill, 0.0f, false);

                Toast.Show(TelnezoRpg.StringTable.Get("str.clan.msg.saved"));
            }
        }
    }

    public delegate void ChangeTextBadge();
    public ChangeTextBadge mDeleChangeTextBadge;

    public delegate void HideUI(MsgUserMonster userMonster, MsgMonsterCostume prevCostume, MsgMonsterCostume currentCostume);
    public HideUI mDeleHideUI;

    public delegate void ShowPreview();
    public ShowPreview mDeleShowPreview;
}
