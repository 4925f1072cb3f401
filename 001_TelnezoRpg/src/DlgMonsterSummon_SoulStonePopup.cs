/*
 * Popup that lists the user's soulstone entries and summons the selected monster. Refresh re-sorts
 * only when the list contents changed. UpdateList fills the infinite table and restores or picks a
 * selection. Each row's select callback copies that row's monster, price and summonability into
 * fields that the summon flow reads. OnBtnSummon confirms, then checks inventory and gold before
 * sending the request. The response handler plays the summon scene, then prunes the used entry and
 * redraws the list.
 */
using UnityEngine;
using System.Collections.Generic;
using TelnezoRpg;

public class DlgMonsterSummon_SoulStonePopup : Dialog
{
	public static string Path = "UI/Lobby/MonsterSummon/DlgMonsterSummon_SoulStonePopup";

	/// <summary>
	/// Currently selected row; it is cleared on disable and whenever the selected entry is removed
	/// after a summon.
	/// </summary>
	private DlgMonsterSummon_SoulstoneItem mLastSelected;

	private GameObject mSpawnMonster;

	private Protocol.MsgUserMonster mLastSelectedUserMonster;
	private Protocol.MsgUserMonsterDictData mLastSelectedUserMonsterDictData;
	private bool mLastSelectedIsSummonable;
	private Protocol.MsgPrice mLastSelectedPrice;

	private Transform mTrScrollView;
	private Transform mTrTxtMsg;
	private UIInfiniteTableView mTableView;
	/// <summary>
	/// Entries shown in the table; SortItems sorts the fetched list in place, and that list
	/// replaces this one only when a re-sort happened.
	/// </summary>
	private List<Protocol.MsgUserMonsterDictData> mList;
	/// <summary>
	/// Hash codes of "uid_soulstone" keys from the last sort, used to detect whether the list
	/// changed.
	/// </summary>
	private HashSet<int> mSetHash;
	/// <summary>
	/// Index of the selected row in mList, or -1 for no selection.
	/// </summary>
	private int mLastSelectedIndex = -1;
	private DlgMonsterSummon_Preview mMonsterPreview;
	#region Initialize

	protected override void OnDialogInit ()
	{
		mTrTxtMsg = GetDialogChild("TxtMsg");

		mTrScrollView = GetDialogChild("List/ScrollView");
		mTableView = mTrScrollView.GetComponent<UIInfiniteTableView>();

		mMonsterPreview = GetDialogChild("Preview").GetComponent<DlgMonsterSummon_Preview>();
		// The preview's summon button routes here and the multiple-summon flag is ignored.
		mMonsterPreview.SetOnSummon = delegate(bool bMultipleSummon) {
			OnBtnSummon();
		};

		mMonsterPreview.SetUpdateBtnSummon = delegate(DlgMonsterInven_PriceBtn btnSummon, bool bMultipleSummon) {
			UpdateBtnSummon(btnSummon);
		};

		SetDialogBtnHandler ("BtnSummon", "OnBtnSummon");
		SetDialogBtnHandler ("BtnClose", "OnBtnClose");
	}

	protected override void OnDialogRefresh()
	{
		Refresh();
	}

	#endregion

	#region Refresh

	public void SetData()
	{
	}

	void OnDisable()
	{
		// Clearing the selection makes the next UpdateList auto-select the first row again.
		mLastSelected = null;
		mLastSelectedIndex = -1;
	}
	private void Refresh()
	{
		List<Protocol.MsgUserMonsterDictData> list = TelnezoRpg.UserDataManager.instance.GetSoulstoneList();

		List<Protocol.MsgUserMonsterDictData> sortedList = SortItems(list);

		// A null result means nothing changed, so the existing mList is kept; the manager list is
		// fetched again only if none exists yet.
		if(sortedList != null)
		{
			mList = sortedList;
		}
		else
		{
			if(mList == null)
			{
				mList = TelnezoRpg.UserDataManager.instance.GetSoulstoneList();
			}
		}

		UpdateList(true);
		mMonsterPreview.SetButtonTitle(TelnezoRpg.StringTable.Get("ustr.do.summon"));
	}


	private void UpdateList(bool force = false)
	{
		if(mList == null)
		{
			return;
		}

		int size = mList.Count;

		mMonsterPreview.ShowEmpty(size == 0);


		if(!force && mLastSelected != null && size > 0)
		{
			mMonsterPreview.SetData(mLastSelected.UserMonster);
		}

		DlgMonsterSummon_SoulstoneItem itemFirst = null;

		mTableView.InitOrRefresh(size,
		                         delegate(UIInfiniteTableCellItem item, int index) {

			GameObject obj = item.Target;
			DlgMonsterSummon_SoulstoneItem summonItem = obj.GetComponent<DlgMonsterSummon_SoulstoneItem>();

			summonItem.SetData(mList[index]);

			// Selecting a row deselects the previous one, captures its data and refreshes the
			// summon button. The preview is reloaded only when the index changed.
			summonItem.SetOnBtnSelect = delegate(DlgMonsterSummon_SoulstoneItem selectedItem)
			{
				if(mLastSelected != null)
				{
					mLastSelected.Select(false);
				}

				mLastSelected = selectedItem;

				mLastSelectedUserMonster = mLastSelected.UserMonster;
				mLastSelectedPrice = mLastSelected.Price;
				mLastSelectedUserMonsterDictData = mLastSelected.UserMonsterDictData;
				mLastSelectedIsSummonable = mLastSelected.IsSummonable;
				mLastSelected.Select(true);

				mMonsterPreview.RefreshBtnSummon();

				if(mLastSelectedIndex != index)
				{
					mMonsterPreview.SetData(selectedItem.UserMonster);
				}

				mLastSelectedIndex = index;

				return true;
			};

			summonItem.Select(false);

			// With a saved selection, the cell at that index re-runs its select callback so the
			// highlight and captured data follow the recycled cell; with none, the index-0 cell is
			// remembered for auto-selection.
			if(mLastSelectedIndex >= 0)
			{
				if(mLastSelectedIndex == index)
				{
					summonItem.SetOnBtnSelect(summonItem);
				}
				else
				{
					summonItem.Select(false);
				}
			}
			else
			{
				if(index == 0)
				{
					itemFirst = summonItem;
				}
			}

		}, null);

		if(force)
		{
			mTableView.ResetPosition();
		}

		// Selecting the first row after InitOrRefresh gives a list with no selection a default
		// choice; this happens only if the index-0 cell was set up during that call.
		if(itemFirst != null)
		{
			itemFirst.SetOnBtnSelect(itemFirst);
		}


		bool bShow = (size == 0);
		NGUITools.SetActive(mTrTxtMsg.gameObject, bShow);
	}

	/// <summary>
	/// Orders entries by soulstone progress, highest first, then by born grade, highest first. For
	/// example, 30 of 50 stones (0.6) comes before 10 of 40 (0.25).
	/// </summary>
	int SortBySummonable(Protocol.MsgUserMonsterDictData lhs, Protocol.MsgUserMonsterDictData rhs) 
	{
		Protocol.MsgMonster monster_lhs = TelnezoRpg.GameDataManager.instance.GetMonster(lhs.monster_uid);
		Protocol.MsgMonster monster_rhs = TelnezoRpg.GameDataManager.instance.GetMonster(rhs.monster_uid);

		float sumLhs = (float)lhs.soulstone / monster_lhs.required_soulstone;
		float sumRhs = (float)rhs.soulstone / monster_rhs.required_soulstone;

		if(sumLhs < sumRhs)
			return 1;
		else if(sumLhs > sumRhs)
			return -1;

		uint grade_lhs = (uint)monster_lhs.born_grade;
		uint grade_rhs = (uint)monster_rhs.born_grade;

		if(grade_lhs < grade_rhs)
			return 1;
		else if(grade_lhs > grade_rhs)
			return -1;


		return 0;

	}

	private List<Protocol.MsgUserMonsterDictData> SortItems(List<Protocol.MsgUserMonsterDictData> items)
	{
		bool bNeedSort = false;


		int count = items.Count;

		if(mSetHash == null)
		{
			mSetHash = new HashSet<int>();

		}
		// The list counts as unchanged only when the count matches and every key hash is already
		// in the set; a new key or a count difference forces a sort.
		if(mSetHash.Count == items.Count)
		{
			for(int i = 0; i < count; ++i)
			{
				string key = string.Format("{0}_{1}", items[i].monster_uid, items[i].soulstone);
				int hashKey = key.GetHashCode();

				if(mSetHash.Contains(hashKey) == false)
				{
					bNeedSort = true;
					break;
				}
			}

		}
		else
		{
			bNeedSort = true;
		}


		if(bNeedSort)
		{
			// Sorts the caller's list in place, then rebuilds the key set from the sorted entries.
			items.Sort(SortBySummonable);

			mSetHash.Clear();

			for(int i = 0; i < count; ++i)
			{
				string key = string.Format("{0}_{1}", items[i].monster_uid, items[i].soulstone);
				int hashKey = key.GetHashCode();

				mSetHash.Add(hashKey);
			}

			return items;
		}
		else
		{
			return null;
		}
	}
	#endregion


	void UpdateBtnSummon(DlgMonsterInven_PriceBtn btnSummon)
	{
		if(mLastSelected != null)
		{
			btnSummon.SetPrice(mLastSelected.Price);
			btnSummon.SetState(mLastSelected.IsSummonable);
		}
		else
		{
			// With nothing selected, the button shows a zero gold price and is disabled.
			Protocol.MsgPrice price = new Protocol.MsgPrice();
			price.type = Protocol.PriceType.GOLD;
			price.price = 0;

			btnSummon.SetPrice(price);
			btnSummon.SetState (false);
		}
	}
	private void OnBtnSummon()
	{
		if(mLastSelectedUserMonster == null)
		{
			return;
		}

		if(mLastSelectedIsSummonable == false)
		{
			Toast.Show(TelnezoRpg.StringTable.Get("ustr.dlg.monster.summon.toast.no.soulstone"));
			return;
		}

		DlgMessageBox box = DlgMessageBox.CreateBuyBox(TelnezoRpg.StringTable.Get("ustr.dlg.summon.confirm"),
		                                               string.Empty,
		                                               TelnezoRpg.StringTable.Get("ustr.dlg.summon.soulstone.title"),
		                                               mLastSelectedPrice,
		                                               DlgMessageBox.MsgBoxType.CancelableBuy, false);

		box.setOkButtonTitle(TelnezoRpg.StringTable.Get("ustr.do.summon"));

		box.SetOnDialogMsg = delegate(string dlgMsg) {
			if(DlgMessageBox.IsPositiveMsg(dlgMsg))
			{
				// The capacity check counts the monster about to be summoned: 49 owned plus 1
				// against a cap of 50 passes, but 50 plus 1 does not.
				long inventoryCount = TelnezoRpg.UserDataManager.instance.UserMonsterCount + 1;


				if(inventoryCount > TelnezoRpg.UserDataManager.instance.User.MonsterInvenCnt)
				{
					Utils.ShowMaxOrExtendMonsterInvenDialog();
					return;
				}

				uint currentGold = TelnezoRpg.UserDataManager.instance.User.Gold;
				// When gold is short, the shortfall is passed to the instant-buy prompt and no
				// request is sent; a price of 500 with 320 held gives 180.
				if(currentGold < mLastSelectedPrice.price )
				{
					uint diff = mLastSelectedPrice.price -currentGold;
					Utils.GoldInstantBuyOrShop(TelnezoRpg.StringTable.Get("ustr.do.summon"), (uint)diff, null, false);
					return;
				}

				TelnezoRpg.Client.instance.RequestMonsterSummonBySoulstone(mLastSelectedUserMonster.monster_uid);
			}
		};
	}

	public void OnPacketRspMonsterSummonBySoulstone(Clover.HttpResponseCode httpCode, Protocol.Result resCode, Protocol.RspMonsterSummonBySoulstone rsp)
	{
		if (Clover.Check.IsRspOk(httpCode, resCode))
		{

			// The callback is set before SoulStone starts the full-scene presentation, so the
			// success toast and the monster info dialog open once that scene hides.
			TelnezoRpg.MonoBehaviourSingleton<FullSceneManager>.instance.SetOnShowFullScene = delegate(bool show) {
				if(show == false)
				{
					Toast.Show(TelnezoRpg.StringTable.Get("ustr.dlg.monster.summon.toast.soulstone.summon.success"));

					DlgMonster3DInfo dlg = Dialog.Create<DlgMonster3DInfo>();
					dlg.IsUserMonter = true;
					dlg.SetBtnRune(false);
					dlg.UserMonster = rsp.user_monster;
					dlg.Refresh();
				}

			};

			TelnezoRpg.MonoBehaviourSingleton<FullSceneManager>.instance.SoulStone(rsp.user_monster);


			// bRemoveItem decides whether the selection is reset and the list is redrawn with
			// force, which resets the scroll position and auto-selects the first row.
			bool bRemoveItem = false;

			if(mList.Count <= mLastSelectedIndex || mList[mLastSelectedIndex] == null)
			{
				bRemoveItem = true;
			}
			else if(mList[mLastSelectedIndex].soulstone == 0)
			{
				mList.RemoveAt(mLastSelectedIndex);
				bRemoveItem = true;
			}

			if(bRemoveItem)
			{
				mLastSelected = null;
				mLastSelectedIndex = -1;
			}

			UpdateList(bRemoveItem);

		}
		else
		{
			// A gold shortage reported by the server gets the same instant-buy prompt, with the
			// shortfall computed from the current gold.
			if(resCode == Protocol.Result.PAYMENT_GOLD_NOT_ENOUGH)
			{
				uint diff = mLastSelectedPrice.price - TelnezoRpg.UserDataManager.instance.User.Gold;
				Utils.GoldInstantBuyOrShop(TelnezoRpg.StringTable.Get("ustr.do.summon"), diff, null, false);
			}
			else
			{
				Utils.ShowCommonErrorDialog(resCode);
			}
		}
	}
}
