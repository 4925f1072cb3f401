/*
 * Edits the arena defense deck: five slot widgets mirror an array of chosen owned monsters, and a
 * scrolling list of all owned monsters lets the player toggle each one in or out. On show, the
 * slot widgets are emptied, owned monsters are reloaded and sorted by grade, and the saved defense
 * slot record is replayed through the same add routine that taps use. Each successful add or
 * remove redraws the list and the leader skill panel, which reads only the first slot. Submit
 * checks the season and fill rules, then sends the five ids, and the response handler closes the
 * dialog on success.
 */
using UnityEngine;
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;
using System;

public class DlgArena_DefensePanel_Deck : Dialog
{
	public static string Path = "UI/Arena/DlgArena_DefensePanel_Deck";

	const int SLOT_COUNT = 5;
    /// <summary>
    /// Index of the stored monster slot record that holds the defense deck, used both to load it
    /// and as the index sent on submit.
    /// </summary>
    const int ARENA_DEFENSE_SLOT_INDEX = 9;
	List<MonsterItem> mListSlot = new List<MonsterItem>();
	/// <summary>
	/// Parallel to mListSlot: entry i is the monster in slot i, or null when empty. Its literal
	/// size must stay equal to SLOT_COUNT.
	/// </summary>
	MsgUserMonster[] mSlotUserMonsters = new MsgUserMonster[5];

	/// <summary>
	/// When true, submit skips the season check and also sends a meta flag, and closing is refused.
	/// </summary>
	bool mIsTutorial;

	UILabel mLblSkillName;
	UILabel mLblSkillDesc;

	UIInfiniteTableView mITVList;
	MonsterItem.OnDeleBtnSelect mDeleBtnClick;
	MonsterItem.OnDeleBtnLongTouch mDeleBtnLongTouch;
	List<MsgUserMonster> mUserMonsterList;

	protected override void OnDialogInit()
	{
		mLblSkillName = GetDialogChild("Contents/LeaderSkill/TxtName").GetComponent<UILabel>();
		mLblSkillDesc = GetDialogChild("Contents/LeaderSkill/TxtDesc").GetComponent<UILabel>();

		mITVList = GetDialogChild("Contents/UserMonster/List/ScrollView").GetComponent<UIInfiniteTableView>();

		// slot item 
		mListSlot.Add(GetDialogChild("Contents/Slot_0").GetComponent<MonsterItem>());
		mListSlot.Add(GetDialogChild("Contents/Slot_1").GetComponent<MonsterItem>());
		mListSlot.Add(GetDialogChild("Contents/Slot_2").GetComponent<MonsterItem>());
		mListSlot.Add(GetDialogChild("Contents/Slot_3").GetComponent<MonsterItem>());
		// The order of these adds fixes each slot's index, and OnBtnSubmit treats index 4 as the
		// special fifth slot.
		mListSlot.Add(GetDialogChild("Contents/Slot_4").GetComponent<MonsterItem>()); // 5번째칸

		for (int i = 0; i < SLOT_COUNT; ++i)
		{
			mSlotUserMonsters[i] = null;
		}

		// 슬롯 삭제시 이벤트 루틴 추가
		foreach (var it in mListSlot)
		{
			// Tapping a filled slot removes that monster, and tapping an empty slot does nothing.
			it.SetOnBtnSelect = (MonsterItem selectedItem, MsgUserMonster userMonster) =>
				{
					if (userMonster == null)
						return true;
					
					SlotRemove(userMonster);
					return true;
				};
		}

		// The cell's check state picks the direction: a checked cell is removed, and an unchecked
		// one goes into the first free slot.
		mDeleBtnClick = (MonsterItem clickedItem, MsgUserMonster userMonster) =>
		{
			if (clickedItem.Check)
				SlotRemove(userMonster);
			else
				SlotAdd(userMonster);
			return true;
		};
		// A long press only opens the 3D info view for that owned monster and leaves the deck
		// unchanged.
		mDeleBtnLongTouch = (MonsterItem selectedItem, MsgUserMonster userMonster) => {
			var dlg = Dialog.Create<DlgMonster3DInfo>();
            dlg.IsUserMonter = true;
            dlg.UserMonster = userMonster;
            dlg.Refresh();
            return true;	
		};

		SetDialogBtnHandler("Contents/BtnSubmit", "OnBtnSubmit");
		SetDialogBtnHandler("BtnClose", "OnBtnClose");
	}



	protected override void OnDialogShow()
	{
		// clear
		for (int i = 0; i < SLOT_COUNT; ++i)
		{
			mListSlot[i].SetData(null, false);
		}
		Refresh();
	}

	public void SetTutorial(bool isTutorial)
	{
		mIsTutorial = isTutorial;
	}

	void Refresh()
	{
		// The sorted order is what cell indexes map to in UpdateList.
		mUserMonsterList = UserDataManager.instance.GetUserMonsterList(true);
		mUserMonsterList.Sort(Utils.CompareMonsterGrade);

		// UpdateSlot runs first so that UpdateList can take its check marks from the filled slot
		// array.
		UpdateSlot();
		UpdateList(true);
		UpdateLeaderSkill();
	}

	void UpdateSlot()
	{
		// 방어덱의 세팅을 가져옵니다.

		var slot = UserDataManager.instance.GetMonsterSlotByIndex(ARENA_DEFENSE_SLOT_INDEX);

		// Ids whose lookup returns null are skipped, and SlotAdd fills the first free slot, so
		// gaps close up. For example, ids saved only in positions 2 and 4 land in slots 0 and 1.
		var uids = new List<ulong>() { slot.slot_1, slot.slot_2, slot.slot_3, slot.slot_4, slot.slot_5 };

		foreach(ulong userMonsterId in uids)
		{
			MsgUserMonster mUserMonster = UserDataManager.instance.GetUserMonsterById(userMonsterId);
			if (mUserMonster != null)
			{
				// 덱을 추가시킵니다.
				SlotAdd(mUserMonster);
			}
		}
	}

	/// <summary>
	/// 리스트를 갱신합니다.
	/// </summary>
	/// <param name="is_force">Is force.</param>
	void UpdateList(bool is_force = false)
	{
		// Cells are bound by index on demand, and each bind reads its check state from SlotExist
		// at that moment.
		mITVList.InitOrRefresh(mUserMonsterList.Count, (UIInfiniteTableCellItem cellItem, int index) =>
			{
				// cellItem에 있는 리소스를 찾아서 초기화 하는 루틴을 가집니다.
				if (index < 0 || index >= mUserMonsterList.Count)
					return;

				var go = cellItem.Target.gameObject;
				var item = go.GetComponent<DlgSubStageSelect_SelectMonsterItem>();
				item.SetData(DlgSubStageSelect_SelectMonsterItem.Mode.UserMonster, mUserMonsterList[index]);
				item.SetCheck((SlotExist(item.UserMonster)));
				item.SetOnBtnSelect = mDeleBtnClick;
				item.SetOnBtnLongTouch = mDeleBtnLongTouch;
			}, null);

		// Only Refresh passes true, so the scroll position resets on show but is kept after slot
		// changes.
		if (is_force)
		{
			mITVList.ResetPosition();
		}
	}

	void UpdateLeaderSkill()
	{
		var skillName = string.Format(StringTable.Get("ustr.dlg.ready.to.battle.no.leader.skill.name"));
		var skillDesc = string.Format(StringTable.Get("ustr.dlg.ready.to.battle.no.leader.skill.desc"));
		MsgUserMonster umMsg = mSlotUserMonsters[0];
		MonsterItem mi = mListSlot[0];

		// An empty first slot shows the default no-leader-skill texts and clears that slot's
		// highlight.
		if (umMsg == null || umMsg.monster_uid == 0)
		{
			mLblSkillName.text = skillName;
			mLblSkillDesc.text = skillDesc;
			mi.SetSelect(false);
			return;
		}

		MsgMonster monster = GameDataManager.instance.GetMonster(umMsg.monster_uid);
		// Missing game data returns early and leaves the labels and highlight as they were.
		if (monster == null)
			return;

		MsgMonsterSkill skill_data = GameDataManager.instance.GetMonsterSkill(monster.leader_skill);
		if(skill_data == null)
			return;

		var status_data = GameDataManager.instance.GetStatusEffect(skill_data.status_effect);
		if(status_data == null)
			return;

		bool select = false;
		// The highlight needs both SWT_LEADER_SKILL_2 and an effect aimed at the player's own team
		// or the battle. A SWT_LEADER_SKILL_2 monster whose effect targets anything else shows its
		// skill text but gets no highlight.
		if(umMsg.stat_weight_type == MonsterStatWeightType.SWT_LEADER_SKILL_2)
		{
			if(status_data.where == MsgStatusEffect.StatusEffectWhere.SEW_TARGET_MY_TEAM ||
			   status_data.where == MsgStatusEffect.StatusEffectWhere.SEW_BATTLE)
			{
				select = true;
			}
		}

		mi.SetSelect(select);

		string txt_1 = string.Empty;
		string txt_2 = string.Empty;
		umMsg.GetLeaderSkillTxt(out txt_1, out txt_2);

		// Other weight types keep the default texts even though the skill text was fetched.
		if(umMsg.stat_weight_type == MonsterStatWeightType.SWT_LEADER_SKILL_2)
		{
			skillName = txt_1;
			skillDesc = txt_2; 
		}

		mLblSkillName.text = skillName;
		mLblSkillDesc.text = skillDesc;
	}

	/// <summary>
	/// Compares by id, so a different object for the same monster still counts as present.
	/// </summary>
	bool SlotExist(MsgUserMonster um)
	{
		for (int i = 0; i < SLOT_COUNT; ++i)
		{
			if (mSlotUserMonsters[i] != null &&
				mSlotUserMonsters[i].id == um.id)
				return true;
		}
		return false;
	}

	/// <summary>
	/// When all five slots are full, nothing changes, so a sixth pick is ignored.
	/// </summary>
	void SlotAdd(MsgUserMonster um)
	{
		if (um == null)
			return;

		for (int i = 0; i < SLOT_COUNT; ++i)
		{
			if (mSlotUserMonsters[i] == null)
			{
				mSlotUserMonsters[i] = um;
				mListSlot[i].SetData(um, false);
				UpdateList();
				UpdateLeaderSkill();
				break;
			}
		}
	}

	/// <summary>
	/// Clears only the first matching slot and leaves a gap there. Later slots do not shift, so the
	/// next add fills that gap.
	/// </summary>
	void SlotRemove(MsgUserMonster um)
	{
		if (um == null || um.id == 0)
			return;

		for (int i = 0; i < SLOT_COUNT; ++i)
		{
			if (mSlotUserMonsters[i] != null &&
				mSlotUserMonsters[i].id == um.id)
			{
				mSlotUserMonsters[i] = null;
				mListSlot[i].SetData(null, false);
				UpdateList();
				UpdateLeaderSkill();
				break;
			}
		}
	}

	// 승급을 위해 조건을 기존의 덱 슬롯 5개에 마법 슬롯을 강제로 움직이게 변경
	
	void OnBtnSubmit()
	{
		if(!mIsTutorial && !UserDataManager.instance.IsArenaSeasonOpen())
		{
			Toast.Show(StringTable.Get("str.arena.rank.sum.up.ranking"));
			return;
		}

        // If slot 4 is filled, all of slots 0 to 3 must be too. Otherwise at least one of them is
        // needed. For example, slots 0, 1 and 4 give idx 2, and the deck is rejected with
        // condition 2.
        bool isMagicExist = (mListSlot[4].UserMonster != null);
		var idx = 0;

        for (int i = 0; i < 4; i++ )
        {
			if(mListSlot[i].UserMonster != null)
			{
				idx++;
			}
        }

        if (isMagicExist)
        {
            if (idx < 4)
            {
                Toast.Show(StringTable.Get("str.arena.defense.condition.2"));
                return;
            }
        }
        else
        {
			if (idx == 0)
            {
				Toast.Show(StringTable.Get("str.arena.defense.condition.1"));
				return;
            }
        }

		// The meta flag is requested before the slot request and does not depend on that request's
		// outcome.
		if (mIsTutorial)
		{
			// 튜토리얼 쪽
			var value = new MsgUserMeta();
			value.type = UserMetaType.UMT_IS_DONE_ARENA_DEFENSE_PLACEMENT;
			value.value_type = UserMetaValueType.UMVT_BOOL;
			value.v_bool = true;

			Client.instance.RequestSetOrUpdateUserMeta(value);
		}

		MsgMonsterSlotData msg = new MsgMonsterSlotData();
		msg.index = (uint)ARENA_DEFENSE_SLOT_INDEX;
		// Ids are read from the slot widgets, not from the slot array, and empty slots are sent as
		// 0.
		msg.slot_1 = mListSlot[0].UserMonster != null ? mListSlot[0].UserMonster.id : 0;
		msg.slot_2 = mListSlot[1].UserMonster != null ? mListSlot[1].UserMonster.id : 0;
		msg.slot_3 = mListSlot[2].UserMonster != null ? mListSlot[2].UserMonster.id : 0;
		msg.slot_4 = mListSlot[3].UserMonster != null ? mListSlot[3].UserMonster.id : 0;
		msg.slot_5 = mListSlot[4].UserMonster != null ? mListSlot[4].UserMonster.id : 0;
		// A defense deck has no friend monster, marked by -1 and 0.
		msg.friend_slot_idx = -1;
		msg.friend_user_id = 0;

		Client.instance.RequestSetMonsterSlot(msg);
	}

	protected override void OnBtnClose()
	{
		// 튜토리얼 중에는 닫기 버튼 막기
		if (mIsTutorial)
		{
			Toast.Show(StringTable.Get("str.arena.defense.deck.tutorial.warning"));
			// 운영 결정으로 방어덱 설정에 들어온 유저는 무조건 방어덱 세팅을 완료시키게 변경
			// 방어덱 설정의 보상을 위한 정책입니다
			return;
		}

		DlgMessageBox msg = DlgMessageBox.Create(StringTable.Get("str.arena.defense.deck.close"), string.Empty, DlgMessageBox.MsgBoxType.YesNo);
		msg.setOkButtonTitle(StringTable.Get("str.arena.defense.setting.going.on")).setCancelButtonTitle(StringTable.Get("str.arena.defense.setting.exit"));
		msg.SetOnDialogMsg = (dlgMsg) =>
		{
			// The dialog closes only on a message that is neither cancel nor positive, so both
			// labeled buttons keep it open.
			if (!DlgMessageBox.IsCancelMsg(dlgMsg) && !DlgMessageBox.IsPositiveMsg(dlgMsg))
			{
				base.OnBtnClose();
			}
		};
	}

	/// <summary>
	/// A non-OK HTTP code shows nothing. A success toasts and closes, and
	/// FAIL_MAGIC_SLOT_NEED_MONSTER gets its own toast.
	/// </summary>
	public void OnPacketRspSetMonsterSlot(Clover.HttpResponseCode httpCode, Result resCode, RspSetMonsterSlot rsp)
	{
		if (httpCode == Clover.HttpResponseCode.OK)
		{
			if (resCode == Result.SUCCESS)
			{
				Toast.Show(StringTable.Get("str.arena.defense.deck.success"));
                SendDialogMsg(DlgMsgClose, true);
			}
			else if (resCode == Result.FAIL_MAGIC_SLOT_NEED_MONSTER)
				Toast.Show(StringTable.Get("ustr.err.arena.has.empty.slot"));
			else
				Utils.ShowCommonErrorDialog(resCode);
		}
	}
}
