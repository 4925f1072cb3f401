/*
 * Runs the super stone crafting dialog: five element stone slots with the player's counts, the six
 * materials of the selected stone's recipe, a button to start a craft and one to pay cubes to
 * finish the running craft. Control flows from OnDialogRefresh into Refresh, where UpdateData
 * rebuilds the stone and holding lists and reads the craft state from the user meta JSON, then
 * UpdateUI redraws the NPC line, the slots, the selected name and icon and the material panel.
 * mSelectedIdx is shared state that indexes the stone, holding, recipe and slot lists alike.
 * Server replies come back through the two OnPacketRsp methods, and a running craft is tracked by
 * a once-per-second timer that asks the server to complete it when time runs out.
 */
using UnityEngine;
using TelnezoRpg;
using System.Collections.Generic;
using Clover;
using Protocol;

// 슈퍼스톤 조합
public class DlgSuperStoneCombine : Dialog
{
	public static string Path = "UI/Lobby/SuperEvolution/DlgSuperStoneCombine";

	/// <summary>
	/// Number of stone slots; slots are the children named "1" to "5", and the stone, holding and
	/// recipe lists are all read with indices 0 to 4.
	/// </summary>
	public const int ELEMENT_TYPE_COUNT = 5;
	/// <summary>
	/// Materials per recipe; every recipe is read at material indices 0 to 5, matching the children
	/// "1" to "6" under Stuffs.
	/// </summary>
	public const int MAX_STUFFS_COUNT = 6;
	const int MAX_AVAIL_COMBINE_COUNT = 1;
	int mMaxAvailCombineCount = MAX_AVAIL_COMBINE_COUNT;

	// local data
	int mSelectedIdx = 0;
	/// <summary>
	/// Set only in UpdateSuperStoneStuff while a craft is running, and compared with
	/// GameTime.ServerUtcNow in the same units.
	/// </summary>
	long mEndTimeCombine;	// 슈퍼스톤 만들기 이후 몇 초 있다가 완료되는지
	bool mIsCombiningAnyStone = false;	// 슈퍼스톤 조합 중인 것이 아무거나 있는지
	bool mIsCombining = false;	// 슈퍼스톤 조합 중인건지
	MsgUserMeta mUserMetaSuperStone;
	List<MsgItem> mSuperStones;
	List<MsgUserItem> mUserSuperStones;
	List<MsgSuperStoneRecipe> mSuperStoneRecipes;
	string mStrRemainTime = string.Empty;

	// ui
	List<SuperStone_Item> mSuperStoneItems;
	/// <summary>
	/// Kept so a completion reply can close the rapid popup; null whenever no popup is open.
	/// </summary>
	DlgSuperStoneCombine_MessageBox mDlgCombineMsgBox;

	Transform mTrRemainTime;
	Transform mTrCircle;
	Common_NPCBalloon mCommonNPCBallon;
	UILabel mLblSelectedStoneName;
	UILabel mLblAvailCombineCount;
	UILabel mLblRemainTime;
	UISprite mSprNPCTina;
	UISprite mSprSelecteStone;
	UIButton mBtnCombine;
	UIButton mBtnRapid;
	TweenRotation mTwrCombineBg;
	List<UISprite> mSprStuffIcons;
	List<UILabel> mLblStuffAmounts;

	protected override void OnDialogInit()
	{
		Transform trContents = GetDialogChild("Main/Contents/SuperStones");
		Transform trRightDetail = GetDialogChild("Main/Contents/RightDetail");
		Transform trStuffsInfo = trRightDetail.Find("CombineInfo/Stuffs");

		mSuperStoneItems = new List<SuperStone_Item>();
		mSprStuffIcons = new List<UISprite>();
		mLblStuffAmounts = new List<UILabel>();

		// 슈퍼스톤 보유 내역 셋팅
		for(int i = 0; i < ELEMENT_TYPE_COUNT; i++)
		{
			// The closure copies i into idx because a C# for loop variable is shared, so without
			// the copy every slot would select the loop's final value.
			SuperStone_Item crItem = trContents.Find((i+1)+"").GetComponent<SuperStone_Item>();
			mSuperStoneItems.Add(crItem);
			int idx = i;
			// A slot click only reruns UpdateUI, not UpdateData, so the selection flag reaches the
			// slots through UpdateMySuperStone.
			crItem.SetOnBtnClicked = delegate()
			{
				mSelectedIdx = idx;
				UpdateUI();
			};
		}

		// 슈퍼스톤 조합 재료 셋팅
		for(int i = 0; i < MAX_STUFFS_COUNT; i++)
		{
			Transform trEachStuff = trStuffsInfo.Find((i+1)+"");
			UISprite sprIconStuff = trEachStuff.Find("Icon").GetComponent<UISprite>();
			mSprStuffIcons.Add(sprIconStuff);
			UILabel lblAmountStuff = trEachStuff.Find("Amount").GetComponent<UILabel>();
			mLblStuffAmounts.Add(lblAmountStuff);
		}

		mTrRemainTime = trRightDetail.Find("CombineInfo/RemainTime");
		mTrCircle = trRightDetail.Find("CombineInfo/Circle");
		mCommonNPCBallon = GetDialogChild("Main/ShopNPC/Label").GetComponent<Common_NPCBalloon>();
		mLblSelectedStoneName = trRightDetail.Find("Title/Label").GetComponent<UILabel>();
		mLblAvailCombineCount = trRightDetail.Find("BtnCombine/TxtAvailCombineCount").GetComponent<UILabel>();
		mLblRemainTime = trRightDetail.Find("CombineInfo/RemainTime/Label").GetComponent<UILabel>();
		mSprNPCTina = GetDialogChild("Main/ShopNPC/Character").GetComponent<UISprite>();
		mSprSelecteStone = trRightDetail.Find("CombineInfo/Result/Sprite").GetComponent<UISprite>();
		mBtnCombine = trRightDetail.Find("BtnCombine").GetComponent<UIButton>();
		mBtnRapid = trRightDetail.Find("BtnRapid").GetComponent<UIButton>();
		mTwrCombineBg = trRightDetail.Find("CombineInfo/Bg").GetComponent<TweenRotation>();

		// Read once here; recipe i is assumed to belong to the stone at index i.
		mSuperStoneRecipes = GameDataManager.instance.GetAllSuperStoneRecipes();
		// Format string later filled with hours, minutes and seconds in UpdateRemainTime.
		mStrRemainTime = StringTable.Get("ustr.super.stone.craft.left.time");

		SetDialogBtnHandler("Main/Contents/RightDetail/BtnCombine", "OnBtnCombine");
		SetDialogBtnHandler("Main/Contents/RightDetail/BtnRapid", "OnBtnRapid");
		SetDialogBtnHandler("Top/BtnClose", "OnBtnClose");
	}

	protected override void OnDialogRefresh()
	{
		bool showSuperStoneCombine = SettingDataManager.instance.ShowSuperStoneCombine;
		// The intro talk plays only the first time; the NPC sprite is dimmed black during the
		// sequence and restored to white in its callback, and the flag is set at once so a second
		// refresh does not replay it.
		if(showSuperStoneCombine == false)
		{
			mSprNPCTina.color = ColorHelper.black;
			NPCTalkManager.instance.PlayNPCTalkSequence(GameDataManager.instance.GetUidByString("npc.tseq.superstone.info.01"), delegate()
			{
				mSprNPCTina.color = ColorHelper.white;
			});
			SettingDataManager.instance.ShowSuperStoneCombine = true;
		}

		Refresh();
	}

	void Refresh()
	{
		// UpdateData must run first, because UpdateUI reads mSuperStones and the slot data that
		// UpdateData pushes.
		UpdateData();
		UpdateUI();
	}

	void UpdateData()
	{
		// 슈퍼스톤 조합인지, 조합중인건 몇 초 남았는지
		mUserMetaSuperStone = UserDataManager.instance.GetUserMeta(Protocol.UserMetaType.CONTENTS_SUPER_STONE);

		// 슈퍼스톤 유저 보유 갯수
		mSuperStones = new List<MsgItem>();
		mUserSuperStones = new List<MsgUserItem>();
		List<MsgItem> allStones = GameDataManager.instance.GetItemsByType(MsgItem.ItemType.BEYOND_STONE);
		// Enum values come in enum order, Distinct drops aliases that share a value, and NONE is
		// skipped; the remaining order must line up with the slots and recipes.
		foreach(Protocol.MonsterElementType type in System.Linq.Enumerable.Distinct(System.Linq.Enumerable.Cast<Protocol.MonsterElementType>(System.Enum.GetValues(typeof(Protocol.MonsterElementType)))))
		{
			if(type == Protocol.MonsterElementType.NONE)
				continue;
			// 원소별 슈퍼스톤
			MsgItem superStone = allStones.Find(delegate(MsgItem x)
			{
				return x.beyond_stone_data == type;
			});
			mSuperStones.Add(superStone);

			// 원소별 유저가 갖고 있는 슈퍼스톤 갯수
			MsgUserItem userItem = UserDataManager.instance.GetUserItemByUid(superStone.uid, false);
			// A placeholder with count 0 keeps the lists aligned and gives OnBtnCombine a usable
			// item_uid for stones the player does not own.
			if(userItem == null)
			{
				userItem = new MsgUserItem();
				userItem.item_uid = superStone.uid;
				userItem.item_count = 0;
			}
			mUserSuperStones.Add(userItem);
		}

		// 슈퍼스톤 조합 정보
		JSONObject json = null;
		// With no meta record, json stays null and no slot is marked as crafting.
		if(mUserMetaSuperStone != null)
			json = new JSONObject(mUserMetaSuperStone.v_json);

		for(int i = 0; i < ELEMENT_TYPE_COUNT; i++)
		{
			bool isAvailCombine = AvailCombineSuperStone(mSuperStoneRecipes[i]);

			// 조합중인데 현재 슈퍼스톤이 조합중인것
			bool isCombining = false;
			// A slot counts as crafting only when the record has no finished_date and its
			// super_stone_uid matches this slot's stone.
			if(json != null && json.HasField("finished_date") == false && int.Parse(json.GetField("super_stone_uid").str) == mSuperStones[i].uid)
				isCombining = true;

			mSuperStoneItems[i].SetData(mSuperStones[i], mUserSuperStones[i].item_count, mSelectedIdx == i, isCombining, isAvailCombine);
		}
	}

	/// <summary>
	/// Returns false at the first material the player lacks, a missing user item counting as 0; for
	/// example, needing 3 of a material while holding 2 gives false.
	/// </summary>
	public static bool AvailCombineSuperStone(MsgSuperStoneRecipe recipe)
	{
		for(int iStuffIdx = 0; iStuffIdx < DlgSuperStoneCombine.MAX_STUFFS_COUNT; iStuffIdx++)
		{
			MsgUidAndAmount stuff = recipe.stuffs[iStuffIdx];
			MsgUserItem userItem = UserDataManager.instance.GetUserItemByUid(stuff.uid, false);
			uint userItemCount = 0;
			if(userItem != null)
				userItemCount = userItem.item_count;
			if(userItemCount < stuff.amount)
				return false;
		}
		return true;
	}

	void UpdateUI()
	{
		UpdateTina();
		UpdateMySuperStone();
		UpdateSelectedStoneName();
		UpdateSelectedStoneIcon();
		UpdateSuperStoneStuff();
	}

	void UpdateTina()
	{
		// 대사 출력
		string strTableKey = "str.npc.superstone.tseq.default.00{0}";
		// Unity's integer Random.Range excludes the maximum, so this yields 1 or 2.
		string strRandNum = UnityEngine.Random.Range(1, 3).ToString();	// 00X /1,2
		string strKey = string.Format(strTableKey, strRandNum);
		mCommonNPCBallon.DelayTime = 1;
		mCommonNPCBallon.ShowMessage(StringTable.Get(strKey), true);
	}

	void UpdateMySuperStone()
	{
		for(int i = 0; i < ELEMENT_TYPE_COUNT; i++)
		{
			// The selection flag is refreshed here because a slot click skips UpdateData.
			mSuperStoneItems[i].UpdateSelected(mSelectedIdx == i);
			mSuperStoneItems[i].Refresh();
		}
	}

	void UpdateSelectedStoneName()
	{
		if(mLblSelectedStoneName != null)
			mLblSelectedStoneName.text = StringTable.Get(mSuperStones[mSelectedIdx].name);
	}

	void UpdateSelectedStoneIcon()
	{
		if(mSprSelecteStone != null)
			mSprSelecteStone.spriteName = mSuperStones[mSelectedIdx].icon;
	}

	void UpdateSuperStoneStuff()
	{
		bool isAllStuffEnough = true;
		for(int iStuffIdx = 0; iStuffIdx < MAX_STUFFS_COUNT; iStuffIdx++)
		{
			// Materials always come from the selected stone's recipe.
			MsgUidAndAmount stuff = mSuperStoneRecipes[mSelectedIdx].stuffs[iStuffIdx];
			MsgItem item = GameDataManager.instance.GetItem(stuff.uid);
			MsgUserItem userItem = UserDataManager.instance.GetUserItemByUid(item.uid, false);

			UIButton btnIcon = mSprStuffIcons[iStuffIdx].transform.parent.GetComponent<UIButton>();
			int idx = iStuffIdx;
			// EventDelegate.Set replaces the earlier handlers, so repeated refreshes do not stack
			// clicks; idx is a per-iteration copy for the closure.
			if(btnIcon != null)
				EventDelegate.Set(btnIcon.onClick, delegate()
				{
					OnClickSuperStoneStuff(idx);
				});

			mSprStuffIcons[iStuffIdx].spriteName = item.icon;

			uint userStuffItemCount = 0;
			if(userItem != null)
				userStuffItemCount = userItem.item_count;

			string strNonEnoughCountWord = string.Empty;
			// 보유 수량 충분
			if(userStuffItemCount >= stuff.amount)
				strNonEnoughCountWord = "FFD428FF";
			// 보유 수량 부족
			else
			{
				strNonEnoughCountWord = "FE0007FF";
			}
			// NGUI inline color markup; holding 2 of a needed 5 produces "[FE0007FF]2[-]/5" in the
			// shortage color.
			mLblStuffAmounts[iStuffIdx].text = string.Format("[{0}]{1}[-]/{2}", strNonEnoughCountWord, userStuffItemCount.ToString(), stuff.amount.ToString());

			if(userStuffItemCount < stuff.amount)
				isAllStuffEnough = false;
		}
		// Evaluated after the loop, against the selected stone.
		CombineState(out mIsCombiningAnyStone, out mIsCombining);

		// The selected stone is the one crafting: spinning background, rapid button and remaining
		// time shown, combine button hidden.
		if(mIsCombining)
		{
			NGUITools.SetActive(mTrCircle.gameObject, true);
			NGUITools.SetActive(mBtnCombine.gameObject, false);
			NGUITools.SetActive(mBtnRapid.gameObject, true);
			if(mTrRemainTime.gameObject.activeSelf == false)
				NGUITools.SetActive(mTrRemainTime.gameObject, true);
			mTwrCombineBg.enabled = true;
			mSprNPCTina.spriteName = "npc_blacksmith_smile";
		}
		else
		{
			NGUITools.SetActive(mTrRemainTime.gameObject, false);
			NGUITools.SetActive(mTrCircle.gameObject, false);
			NGUITools.SetActive(mBtnCombine.gameObject, true);
			NGUITools.SetActive(mBtnRapid.gameObject, false);
			// Combining stays disabled while any stone is crafting, otherwise it is enabled only
			// when every material is sufficient.
			mBtnCombine.isEnabled = mIsCombiningAnyStone ? false : isAllStuffEnough;
			mTwrCombineBg.enabled = false;
			mSprNPCTina.spriteName = "npc_blacksmith_normal";
		}

		// The timer runs whenever any stone is crafting, even when another stone is selected;
		// CancelInvoke first keeps a refresh from starting a second one-second chain.
		if(mIsCombiningAnyStone)
		{
			mEndTimeCombine = UserDataManager.instance.GetEndDateTimeSuperStoneCombining();
			CancelInvoke("UpdateRemainTime");
			UpdateRemainTime();
		}
	}

	void UpdateRemainTime()
	{
		// Once time is up, a normal completion is requested and the chain stops because nothing
		// reschedules it.
		long dif = mEndTimeCombine - GameTime.ServerUtcNow;
		if(dif <= 0)
		{
			Client.instance.RequestCompleteCombineSuperStone(false);
			return;
		}

		// Seconds, then minutes, then hours are peeled off by modulus and division; with 60, 60
		// and 24 as the constants, 3725 gives 1 h 2 m 5 s.
		int s = (int)Utils.Modulus(dif, TimeConstants.SECS_PER_MIN);
		dif = dif / TimeConstants.SECS_PER_MIN;

		int m = (int)Utils.Modulus(dif, TimeConstants.MINS_PER_HOUR);
		dif = dif / TimeConstants.MINS_PER_HOUR;

		int h = (int)Utils.Modulus(dif, TimeConstants.HOURS_PER_DAY);
		dif = dif / TimeConstants.HOURS_PER_DAY;
		// The label is written only while visible, but the timer keeps running.
		if(mTrRemainTime.gameObject.activeSelf)
			mLblRemainTime.text = string.Format(mStrRemainTime, h, m, s);

		Invoke("UpdateRemainTime", 1f);
	}

	void OnBtnCombine()
	{
		//해당 아이템을 조합하시겠습니까?
		//조합 하는 동안에는 다른 슈퍼스톤을 만들수 없습니다.
		//CancelableConfirm
		//조합하기
		DlgMessageBox dlgMsgBox = DlgMessageBox.Create(StringTable.Get("ustr.do.craft.desc"), StringTable.Get("ustr.do.craft.desc.sub"), "", DlgMessageBox.MsgBoxType.CancelableConfirm);
		dlgMsgBox.setOkButtonTitle(StringTable.Get("ustr.do.craft"));
		dlgMsgBox.SetOnDialogMsg = delegate(string dlgMsg)
		{
			if(DlgMessageBox.IsPositiveMsg(dlgMsg))
			{
				// item_uid equals the stone's uid even for a placeholder holding.
				Client.instance.RequestCombineSuperStone(mUserSuperStones[mSelectedIdx].item_uid);
			}
		};
	}

	void OnBtnRapid()
	{
		MsgSuperStoneRecipe recipe = mSuperStoneRecipes[mSelectedIdx];

		// Clamped at 0 so an overdue craft costs nothing.
		long remaintime = System.Math.Max(mEndTimeCombine - GameTime.ServerUtcNow, 0);
		// The cost is the remaining share of cool_time times the recipe price, rounded up: 300 of
		// 600 left at price 10 costs 5, and 301 left costs 6.
		uint neccCubes = (uint)System.Math.Ceiling(1.0 * remaintime / recipe.cool_time * mSuperStoneRecipes[mSelectedIdx].price.price);
		MsgPrice price = new MsgPrice();
		price.price = neccCubes;
		price.type = PriceType.CUBE;

		// The NPC stays dimmed while the popup is open, and is restored by a successful buy, any
		// popup message or the completion reply.
		mSprNPCTina.color = ColorHelper.black;
		mDlgCombineMsgBox = Dialog.Create<DlgSuperStoneCombine_MessageBox>(false);
		mDlgCombineMsgBox.SetData(price);
		mDlgCombineMsgBox.SetOnBtnBuy = delegate()
		{
			// 구입가능
			if(UserDataManager.instance.IsAvailableToBuy(price))
			{
				Client.instance.RequestCompleteCombineSuperStone(true);
				mSprNPCTina.color = ColorHelper.white;
				mDlgCombineMsgBox.CloseDialog(false);
				mDlgCombineMsgBox = null;
			}
			// 구입불가능
			else
			{
				Utils.GoGemShopWithConfirmDialog(null, IngameShopType.SuperEvolution);
			}
		};
		mDlgCombineMsgBox.SetOnDialogMsg = delegate(string dlgMsg)
		{
			mSprNPCTina.color = ColorHelper.white;
		};
	}

	/// <summary>
	/// isCombiningAnyStone: 슈퍼스톤 조합 중인 것이 아무거나 있는지, isCombining: "현재" 조합중인 슈퍼스톤인지
	/// </summary>
	/// <param name="isCombiningAnyStone"></param>
	/// <param name="isCombining"></param>
	void CombineState(out bool isCombiningAnyStone, out bool isCombining)
	{
		// Both outputs default to false, so every early return reports no craft.
		isCombiningAnyStone = false;
		isCombining = false;

		if(mUserMetaSuperStone == null)
			return;

		JSONObject json = new JSONObject(mUserMetaSuperStone.v_json);
		if(json.HasField("utc_start_date") == false || json.HasField("super_stone_uid") == false)
			return;

		// ParseExact throws if the text does not match the 14-digit yyyyMMddHHmmss pattern.
		System.DateTime start_date = System.DateTime.ParseExact(json.GetField("utc_start_date").str, "yyyyMMddHHmmss", null);
		// A finished_date marks the craft as done, so nothing counts as running.
		if(json.HasField("finished_date"))
			return;

		isCombiningAnyStone = true;
		// isCombining compares the running stone with the selected one only.
		isCombining =  isCombiningAnyStone ? (int.Parse(json.GetField("super_stone_uid").str) == mUserSuperStones[mSelectedIdx].item_uid) : false;
	}

	public void OnPacketRspCombineSuperStone(HttpResponseCode httpCode, Result resCode, RspCombineSuperStone rsp)
	{
		// Success refreshes; a retain-limit error and fatal or unknown errors show toasts, the
		// latter with the result code, and other results go to the common error dialog.
		if(Check.IsRspOk(httpCode, resCode))
		{
			Refresh();
		}
		else if(resCode == Result.ERR_ITEM_RETAIN_EXCEED)
		{
			Toast.Show(StringTable.Get("ustr.err.item.retain.exceed"), Toast.ToastTimeType.Normal, false);
		}
		else if(resCode == Result.ERR_FATAL || resCode == Result.ERR_UNKNOWN)
		{
			Toast.Show(string.Format(StringTable.Get("ustr.err.system.code"), resCode), Toast.ToastTimeType.Normal, false);
		}
		else
		{
			Utils.ShowCommonErrorDialog(resCode);
		}
	}

	public void OnPacketRspCompleteCombineSuperStone(HttpResponseCode httpCode, Result resCode, RspCompleteCombineSuperStone rsp)
	{
		if(Check.IsRspOk(httpCode, resCode))
		{
			// Closes the rapid popup when the completion came from a cube purchase.
			if(mDlgCombineMsgBox != null)
			{
				mDlgCombineMsgBox.CloseDialog(false);
				mDlgCombineMsgBox = null;
				mSprNPCTina.color = ColorHelper.white;
			}

			DlgMessageBand dlg = Create<DlgMessageBand>(false);
			MsgItem item = GameDataManager.instance.GetItem(rsp.user_item.item_uid);
			// Builds a throwaway icon object from the super stone atlas to show in the result
			// band, scaled by 1.3.
			GameObject obj = new GameObject();
			UISprite sprite = NGUITools.AddMissingComponent<UISprite>(obj);
			sprite.atlas = ResourceManager.instance.LoadUIAtlas("UIAtlas/_icon_super_stone");
			sprite.spriteName = item.icon;
			sprite.MakePixelPerfect();
			dlg.SetData(StringTable.Get(item.name), StringTable.Get("ustr.do.craft.desc.stuff.craft.done"), obj, new Vector3(1.3f, 1.3f, 1.3f), false);
			// The refresh waits until the band closes.
			dlg.SetOnDialogMsg = delegate(string dlgMsg)
			{
				if(dlgMsg == Dialog.DlgMsgClose)
				{
					Refresh();
				}
			};

			SoundManager.instance.PlaySound(SoundManager.SoundType.simple_congratulation);
		}
		else if(resCode == Result.ERR_ITEM_RETAIN_EXCEED)
		{
			Toast.Show(StringTable.Get("ustr.err.item.retain.exceed"), Toast.ToastTimeType.Normal, false);
		}
		else if(resCode == Result.ERR_FATAL || resCode == Result.ERR_INVALID_PARAM || resCode == Result.ERR_UNKNOWN || resCode == Result.ERR_SUPER_STONE_CRAFT_IN_PROGRESS)
		{
			Toast.Show(string.Format(StringTable.Get("ustr.err.system.code"), resCode), Toast.ToastTimeType.Normal, false);
		}
		else
		{
			Utils.ShowCommonErrorDialog(resCode);
		}
	}

	void OnClickSuperStoneStuff(int idx)
	{
		// Opens item info for the clicked material of the selected recipe.
		DlgMonsterDictionary_SpawnStage_Item dlgItemInfo = Dialog.Create<DlgMonsterDictionary_SpawnStage_Item>(false);
		MsgItem item = GameDataManager.instance.GetItem(mSuperStoneRecipes[mSelectedIdx].stuffs[idx].uid);
		dlgItemInfo.SetData(item);
	}
}
