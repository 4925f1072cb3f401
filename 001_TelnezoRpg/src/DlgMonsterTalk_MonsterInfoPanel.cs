/*
 * Shows the monster selected in the parent monster-talk dialog as an icon and name, and lets the
 * player switch its element or open a 3D info dialog. Awake caches the child widgets and wires the
 * button handlers. Refresh and both handlers read the parent's SelectedMonster and
 * SelectedUserMonster. An element button replaces the parent's SelectedUserMonster with the same
 * monster in another element, then has the parent refresh.
 */
using UnityEngine;
using System.Collections.Generic;
using TelnezoRpg;
using Protocol;

public partial class DlgMonsterTalk_MonsterInfoPanel : MonoBehaviour {
	protected DlgMonsterTalk mParentDlg;
	public DlgMonsterTalk ParentDlg {
		get { return mParentDlg; } set { mParentDlg = value; }
	}

	private Transform trBtnIcon;
	private MonsterItem mMonsterItem;
	private UILabel labelMonName;

	/// <summary>
	/// Element buttons keyed by their GameObject name; if two children share a name, only the last
	/// transform is kept.
	/// </summary>
	private Dictionary<string, Transform> mDicElementBtn = new Dictionary<string, Transform>();
	
	void Awake() {
		trBtnIcon = transform.Find("BtnIcon");
		mMonsterItem = trBtnIcon.Find("MonsterItem_1").GetComponent<MonsterItem>();
		labelMonName = trBtnIcon.Find("Name").GetComponent<UILabel>();
		this.SetBtnHandler(trBtnIcon.Find("MonsterItem_1"), "OnBtnMonsterInfo");
		
		Transform trBtns = transform.Find("Btns");
		if (trBtns != null) {
			for (int i = 0; i < trBtns.childCount; ++i) {
				Transform go = trBtns.GetChild(i);
				this.SetBtnHandler(go, "OnBtnElement");
				mDicElementBtn[go.gameObject.name] = go;
			}
		}
	}

	public void Refresh() {
		MsgMonster m = mParentDlg.SelectedMonster;
		MsgUserMonster um = mParentDlg.SelectedUserMonster;
		// Both selections are used without a null check, so they must be set before Refresh runs.
		// The icon shows a level-0 copy at the monster's born grade, keeping only the user's stat
		// weight type.
		MsgUserMonster virtual_um = GameDataManager.instance.ConvertToDisplayMonster(m, 0, m.born_grade, um.stat_weight_type, 0);
		mMonsterItem.SetData(virtual_um);
		labelMonName.text = StringTable.Get(m.name);

		RefreshElementBtns();
	}

	void OnBtnElement(GameObject go) {
		MsgMonster m = mParentDlg.SelectedMonster;
		MsgUserMonster um = mParentDlg.SelectedUserMonster;
		MonsterElementType e = m.element;
		// A button name not listed here leaves e at the current element, so the check below
		// returns without changing anything.
		switch (go.name) {
		case "BtnElementFire"	: e = MonsterElementType.FIRE; 	break;
		case "BtnElementWater"	: e = MonsterElementType.AQUA;	break;
		case "BtnElementTree"	: e = MonsterElementType.TREE;	break;
		case "BtnElementLight"	: e = MonsterElementType.LIGHT;	break;
		case "BtnElementDark"	: e = MonsterElementType.DARK;	break;
		}
		if (m.element == e) {
			return;
		}

		// If no monster exists for the looked-up id, the selection stays as it was, but the parent
		// still refreshes.
		uint monster_uid = DlgMonsterTalk.GetMonsterUID(m.uid, e);
		MsgMonster new_m = GameDataManager.instance.GetMonster(monster_uid, false);
		if (new_m != null) {
			MsgUserMonster display_data = GameDataManager.instance.ConvertToDisplayMonster(new_m, 0, new_m.born_grade, um.stat_weight_type, 0);
			mParentDlg.SelectedUserMonster = display_data;
		}

		mParentDlg.Refresh();
	}

	void OnBtnMonsterInfo() {
		MsgMonster m = mParentDlg.SelectedMonster;
		MsgUserMonster um = mParentDlg.SelectedUserMonster;
		if (m == null) {
			return;
		}
		// With no user monster selected, stats are weighted as RARE.
		MonsterStatWeightType stat_weight_type = um != null ? um.stat_weight_type : MonsterStatWeightType.RARE;
		MonsterStatType stat_type = m != null ? m.def_stat_type : MonsterStatType.BALANCE;
		MsgUserMonster display_data = GameDataManager.instance.ConvertToDisplayMonster(m, 0, m.born_grade, stat_weight_type, 0);
		DlgMonster3DInfo dlgInfo = Dialog.Create<DlgMonster3DInfo>(false, null);
		// Opens the info dialog as a monster the player does not own, with its talk button hidden.
		dlgInfo.IsUserMonter = false;
		dlgInfo.UserMonster = display_data;
		dlgInfo.SetBtnMonsterTalk(false);
		dlgInfo.Refresh();
	}
}
