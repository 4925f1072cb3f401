/*
 * Fills one cell of a daily bonus dialog from a reward entry. SetBonusItem is the entry point: it
 * stores the entry, sets the widget draw order, picks the normal or special frame and day label,
 * shows either a monster card or an item icon, and finally marks the cell as upcoming, past or
 * current against the given day count. The chosen frame and its dark overlay are kept in fields so
 * that the last step can toggle them. Children are found by fixed path names, so the prefab must
 * contain them.
 */
using UnityEngine;
using TelnezoRpg;
using Protocol;

public class DlgDailyBonusItem : MonoBehaviour 
{
	/// <summary>
	/// Reward entry shown by this cell; set only by SetBonusItem and read by every helper.
	/// </summary>
	private Protocol.MsgDailyBonus.MsgDailyBonusItem	mBonusItem;
	/// <summary>
	/// Frame (Normal or Special) picked by SetDefaultInfo, and its dark overlay; both are null
	/// until that method runs.
	/// </summary>
	private Transform mTrSelected;
	private Transform mTrSelectedDark;
	private bool mIsNormal = false;

	void Start () 
	{
	}

	private void	SetDepth() 
	{
		// Depths rise from 1000 in array order, so Completed/Txt gets 1005 and draws above the
		// Completed overlay, which draws above the dark frames and texts. A missing path makes
		// Find return null and the GetComponent call throw.
		int iDepth = 1000;
		string[] arrPath = new string[]{
			"Normal/Txt",
			"Special/Txt",
			"NormalDark",
			"SpecialDark",
			"Completed",
			"Completed/Txt",
		};

		foreach (string strPath in arrPath) {
			transform.Find (strPath).GetComponent<UIWidget>().depth = iDepth++;
		}
	}
	/// <summary>
	/// 선택하지 않았을 때.. 기본 정보 설정
	/// </summary>
	private void	SetDefaultInfo()
	{
		// Only the NORMAL show type uses the Normal frame; any other type falls to Special. The
		// chosen frame's dark overlay is left untouched here and is toggled later by SetCompleted.
		mIsNormal = (mBonusItem.show_type == MsgDailyBonus.MsgDailyBonusItemShowType.DAILY_BONUS_ITEM_SHOW_NORMAL);
		Transform trNormal = transform.Find ("Normal");
		Transform trSpecial = transform.Find ("Special");
		Transform trNormalDark = transform.Find ("NormalDark");
		Transform trSpecialDark = transform.Find ("SpecialDark");
		Transform trSelected = null;
		Transform trSelectedDark = null;

		if (mIsNormal)
		{
			NGUITools.SetActive (trNormal.gameObject, true);
			NGUITools.SetActive (trSpecial.gameObject, false);
			NGUITools.SetActive (trSpecialDark.gameObject, false);
			trSelected = trNormal;
			trSelectedDark = trNormalDark;
		}
		else
		{
			NGUITools.SetActive (trSpecial.gameObject, true);
			NGUITools.SetActive (trNormal.gameObject, false);
			NGUITools.SetActive (trNormalDark.gameObject, false);
			trSelected = trSpecial;
			trSelectedDark = trSpecialDark;
		}

		mTrSelected = trSelected;
		mTrSelectedDark = trSelectedDark;

		UIHelper.SetLabelText (trSelected, "Idx", mBonusItem.day.ToString());

		SetDefaultInfoTxt (trSelected);
	}


	private void	SetDefaultInfoTxt(Transform trSelected) 
	{
		// Monster rewards end with an empty label; other rewards show uid_data.amount formatted by
		// Utils.ToCurrency.
		string strTxt = string.Empty;
		if (mBonusItem.instant_monster_meta != null)
		{
			MsgMonster monster = GameDataManager.instance.GetMonster(mBonusItem.instant_monster_meta.monster_uid, false);
			if (monster != null)
			{
				strTxt = string.Empty;
			}
		}
		else
		{
			strTxt = string.Format ("{0}", Utils.ToCurrency (mBonusItem.uid_data.amount));
		}

		UIHelper.SetLabelText (trSelected, "Txt", strTxt);
	}



	/// <summary>
	/// 아이콘 정보 설정 - 몬스터
	/// </summary>
	/// <param name="trMonster">Tr monster.</param>
	private void	SetIconInfoMonster(Transform trMonster)
	{
		MsgMonster monster = GameDataManager.instance.GetMonster(mBonusItem.instant_monster_meta.monster_uid, false);
		if (monster == null) {
			return;
		}

		// Builds a display monster at the species' born grade with the entry's stat weight type.
		// An unknown monster uid returns before this, leaving the card as it was.
		MsgUserMonster userMonster = GameDataManager.instance.ConvertToDisplayMonster(monster, 0, monster.born_grade, mBonusItem.instant_monster_meta.stat_weight_type , 0);

		MonsterItem monsterItem = trMonster.Find ("MonsterItem").GetComponent<MonsterItem> ();

		monsterItem.SetData (userMonster, false, false, false);
		// Tapping the card opens a 3D info dialog for a monster the user does not own; a null
		// selection returns false and opens nothing.
		monsterItem.SetOnBtnSelect = (self, selectedMonster) => {
			if (selectedMonster == null) {
				return false;
			}

			DlgMonster3DInfo dlgInfo = Dialog.Create<DlgMonster3DInfo> (false, null);
			dlgInfo.IsUserMonter = false;
			dlgInfo.UserMonster = selectedMonster;
			dlgInfo.Refresh ();

			return true;
		};

	}

	/// <summary>
	/// 아이콘 정보 설정 - 아이템
	/// </summary>
	/// <param name="trItem">Tr item.</param>
	private void	SetIconInfoItem(Transform trItem)
	{
		// Defaults are the common atlas at scale 1. Listed currency uids map straight to sprites
		// in that atlas; any other uid is looked up as an item.
		string strAtlas = "UIAtlas/_common";
		string strSprite = string.Empty;
		Vector3 vScale = new Vector3 (1, 1);
		Vector3 vPos = Vector3.zero;

		uint uiUid = mBonusItem.uid_data.uid;
		// 재화
		if (uiUid == 100001u)
		{
			strSprite = "currency_icon_gold_large";
		}
		else if (uiUid == 100004u || uiUid == 100013u || uiUid == 100014u)
		{
			strSprite = "currency_icon_gem_large";
		}
		else if (uiUid == 100007u)
		{
			strSprite = "currency_icon_wing_large";
		}
		else if (uiUid == 100009u)
		{
			strSprite = "currency_icon_arena_point_large";
		}
		else if (uiUid == 100008u)
		{
			strSprite = "currency_icon_arena_ticket_large";
		}
		else if (uiUid == 100012u)
		{
			strSprite = "currency_icon_dragon_ticket_large";
		}
		// 아이템
		else {
			MsgItem item = GameDataManager.instance.GetItem(uiUid);
			if (item != null) {
				strSprite = item.icon;
				// Evolution, egg and gasha items use the food icon atlas, with eggs drawn at 1.5
				// scale; other item types keep the common atlas with the item's own icon name.
				if (item.type == MsgItem.ItemType.EVOLUTION_ITEM) {
					vScale = new Vector3(1.0f, 1.0f);
					strAtlas = "UIAtlas/_icon_food";
				} else if (item.type == MsgItem.ItemType.EGG) {
					vScale = new Vector3(1.5f, 1.5f);
					strAtlas = "UIAtlas/_icon_food";
				} else if (item.type == MsgItem.ItemType.GASHA) {
					vScale = new Vector3(1.0f, 1.0f);
					strAtlas = "UIAtlas/_icon_food";
				}



			}
		}

		UISprite icon = trItem.Find ("Icon").GetComponent<UISprite> ();

		// With no sprite name, as for an unknown uid, the icon keeps what it showed before.
		// MakePixelPerfect sizes it to native pixels first, so the scale set next multiplies that
		// size.
		if (icon != null && string.IsNullOrEmpty (strSprite) == false) {

			icon.atlas = TelnezoRpg.ResourceManager.instance.LoadUIAtlas (strAtlas);
			icon.spriteName = strSprite;
			icon.MakePixelPerfect ();

			icon.transform.localScale = vScale;
			icon.transform.localPosition = vPos;
		}


	}

	/// <summary>
	/// 아이콘 정보 설정
	/// </summary>
	private void	SetIconInfo ()
	{
		// Exactly one of the Monster and Item panels ends active, chosen by whether the entry
		// carries monster metadata.
		Transform trMonsterInfo = transform.Find ("Monster");
		Transform trItemInfo = transform.Find ("Item");

		// 몬스터
		if (mBonusItem.instant_monster_meta != null)
		{
			NGUITools.SetActive (trItemInfo.gameObject, false);
			NGUITools.SetActive (trMonsterInfo.gameObject, true);
			SetIconInfoMonster (trMonsterInfo);
		}
		// 아이템
		else 
		{
			NGUITools.SetActive (trItemInfo.gameObject, true);
			NGUITools.SetActive (trMonsterInfo.gameObject, false);
			SetIconInfoItem (trItemInfo);
		}
	}

	/// <summary>
	/// A later day hides both the Completed mark and the dark overlay, an earlier day shows both,
	/// and the equal day also shows Now inside the chosen frame. For example, with currDayCnt 3,
	/// day 2 is dimmed, and day 3 is dimmed and marked Now.
	/// </summary>
	private void	SetCompleted(int currDayCnt) {

		Transform trCompleted = transform.Find ("Completed");
		if (mBonusItem.day > currDayCnt) {
			NGUITools.SetActive (trCompleted.gameObject, false);
			NGUITools.SetActive(mTrSelectedDark.gameObject, false);
		} else if (mBonusItem.day < currDayCnt) {
			NGUITools.SetActive (trCompleted.gameObject, true);
			NGUITools.SetActive(mTrSelectedDark.gameObject, true);
		} else {
			NGUITools.SetActive (trCompleted.gameObject, true);
			NGUITools.SetActive(mTrSelectedDark.gameObject, true);
			NGUITools.SetActive(mTrSelected.Find("Now").gameObject, true);
		}
	}

	public void SetBonusItem(MsgDailyBonus.MsgDailyBonusItem bonusItem, int currDayCnt)
	{
		mBonusItem = bonusItem;

		// Order matters: SetDefaultInfo fills mTrSelected and mTrSelectedDark, which SetCompleted
		// dereferences.
		SetDepth();
		SetDefaultInfo ();
		SetIconInfo ();
		SetCompleted (currDayCnt);
	}

}
