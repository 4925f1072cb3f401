/*
 * Runs a popup where the player fills a row of slots with owned monsters and spends gold to trade
 * them for a revive summon, in one of three modes (Revive, SpecialRevive, LegendRevive). SetData
 * picks the mode, loads the event that is running at the user's current time, builds the slots and
 * calls Refresh, which redraws the slots, preview, probability, candidate list and reward gauge.
 * Tapping list cells moves monsters in and out of the slots, and the preview's summon button sends
 * the mode's request once every slot is filled. A one-second repeating timer watches the event's
 * close time and reloads the next event. Server responses come back through the OnPacketRsp
 * handlers, which clear the slots and play the egg cutscene.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;

/// <summary>
/// The model is mReviveType plus mReviveMonster, the event loaded for the current time.
/// mReviveMonster can be null when no event is running, so methods that read it check for null
/// unless they are only reached from a shown event.
/// </summary>
public class DlgMonsterSummon_RevivePopup : Dialog {

	public static string Path = "UI/Lobby/MonsterSummon/DlgMonsterSummon_RevivePopup";

	/// <summary>
	/// Count of slot objects under Status/Slot/ResourceSlot, named Slot_0 to Slot_4;
	/// InitResourceSlot hides all of them and then shows only the ones the mode uses.
	/// </summary>
	private const uint SLOT_MAX = 5;
	/// <summary>
	/// Slots used by SpecialRevive and LegendRevive.
	/// </summary>
	private const uint EVENT_REVIVE_COUNT = 3;
	/// <summary>
	/// Slots used by Revive; equal to SLOT_MAX, so Revive uses every slot.
	/// </summary>
	private const uint REVIVE_COUNT = 5;

	/// <summary>
	/// Length of mSlots and the bound of every slot loop; set by InitResourceSlot from the mode and
	/// never above SLOT_MAX.
	/// </summary>
	private uint mNumberOfSource;

	// View - offset
	private uint mStartIndex;

	// View - resource
	private GameObject mGoPreviewMonster;
	private Transform mTrReviveReward;
	private Transform mTrEventReviveReward;
	private Transform mTrReviveInfo;
	private Transform mTrReviveCount;
	private Transform mTrEventReviveCount;
	private UILabel mLbTitle = null;
	private UILabel mLbPercent = null;
	private UILabel mLbTxtDesc = null;
	private UILabel mLbEventReviveGem = null;
	private UILabel mLbEmpty = null;
	private UILabel mLbReviveCount = null;
	private UILabel mLbEventReviveCount = null;
	private UIInfiniteTableView mITVList = null;
	private DlgMonsterSummon_Preview mMonsterPreview = null;
	private DlgMonsterSummon_RevivePanel_Gauges mGauges = null;
	/// <summary>
	/// Slot widgets in use, in display order; filled by InitResourceSlot, so every slot helper
	/// needs SetData to have run first.
	/// </summary>
	private MonsterItem[] mSlots = null;
	private uint mResourceCount = 0;
	/// <summary>
	/// Set in OnDialogInit from the regular revive data; UpdateReviveSpecial later overwrites it
	/// with the count for the active mode.
	/// </summary>
	private uint mUserReviveCount = 0;

	private UISprite mSprSpecialReviveCountGaugeFill = null;
	private Transform mTrSpecialReviveCountGaugeEffect = null;
	private UISpriteFillAmountFromAnim mUISpriteFillAmountFromAnim = null;

	// ReviveType
	private ReviveType mReviveType;

	// Model - Model data
	private MsgReviveMonster mReviveMonster;

	// timer
	private ulong mEndTimeStamp;


	/// <summary>
	/// Looks up every child widget by its hierarchy path and caches it, logging an error when a
	/// path is missing. It also wires the preview's callbacks and the button handlers, so
	/// everything here must exist before SetData is called.
	/// </summary>
	protected override void OnDialogInit()
	{
		base.OnDialogInit();

		Transform trObj = null;

		trObj = GetDialogChild("Title/Label");
		if( trObj == null)
		{
			CloverLog.Log( "Title/Label is null");
		}
		mLbTitle = trObj.GetComponent<UILabel>();

		trObj = GetDialogChild("Status/TxtEmpty");
		if( trObj == null)
		{
			CloverLog.LogError( "Status/TxtEmpty is null");
		}
		mLbEmpty = trObj.GetComponent<UILabel>();
		
		// - 리바이벌 퍼센트
		trObj = GetDialogChild( "Status/Slot/Info/TxtDesc");
		if( trObj == null)
		{
			CloverLog.LogError( "Status/Slot/Info/TxtDesc is null");
		}
		mLbPercent = trObj.GetComponent<UILabel>();
		
		// - Gauge
		trObj = GetDialogChild( "Status/Slot/Info/Gauges");
		if( trObj == null)
		{
			CloverLog.LogError( "Status/Slot/Info/Gauges is null");
		}
		mGauges = trObj.GetComponent< DlgMonsterSummon_RevivePanel_Gauges>();

		// - List
		trObj = GetDialogChild( "List/ScrollView");
		if( trObj == null)
		{
			CloverLog.LogError( "List/ScrollView is null");
		}
		mITVList = trObj.GetComponent< UIInfiniteTableView>();

		// - Reward(Monster Slot)
		trObj = GetDialogChild( "Status/Reward/ReviveReward");
		if( trObj == null)
		{
			CloverLog.LogError( "Status/Reward/ReviveReward is null");
		}
		mTrReviveReward = trObj;

		trObj = GetDialogChild( "Status/Reward/EventReviveReward");
		if( trObj == null)
		{
			CloverLog.LogError( "Status/Reward/EventReviveReward");
		}
		mTrEventReviveReward = trObj;

		trObj = GetDialogChild( "Status/Reward/RewardInfo/Gauge/Fill");
		if( trObj == null)
		{
			CloverLog.LogError( "Status/Reward/RewardInfo/Gauge/Fill is null");
		}
		mSprSpecialReviveCountGaugeFill = trObj.GetComponent<UISprite>();
		
		trObj = GetDialogChild("Status/Reward/RewardInfo/Gauge/Fill/Effect");
		if( trObj == null)
		{
			CloverLog.LogError( "Status/Reward/RewardInfo/Gauge/Fill/Effect is null");
		}
		mTrSpecialReviveCountGaugeEffect = trObj;
		
		trObj = GetDialogChild( "Status/Reward/RewardInfo/Revive");
		if( trObj == null)
		{
			CloverLog.LogError( "Status/Reward/RewardInfo/Revive");
		}
		mTrReviveCount = trObj;

		trObj = GetDialogChild( "Status/Reward/RewardInfo/EventRevive");
		if( trObj == null)
		{
			CloverLog.LogError( "Status/Reward/RewardInfo/EventRevive");
		}
		mTrEventReviveCount = trObj;

		trObj = GetDialogChild( "Status/Reward/RewardInfo/Revive/TxtCount");
		if( trObj == null)
		{
			CloverLog.LogError( "Status/Reward/RewardInfo/Revive/TxtCount is null");
		}
		mLbReviveCount = trObj.GetComponent<UILabel>();

		trObj = GetDialogChild( "Status/Reward/RewardInfo/EventRevive/TxtCount");
		if( trObj == null)
		{
			CloverLog.LogError( "Status/Reward/RewardInfo/EventRevive/TxtCount is null");
		}
		mLbEventReviveCount = trObj.GetComponent<UILabel>();

		// - PreviewMonster
		trObj = GetDialogChild( "DlgMonsterSummon_Preview");
		if( trObj == null)
		{
			CloverLog.LogError( "DlgMonsterSummon_Preview is null");
		}
		mMonsterPreview = trObj.GetComponent< DlgMonsterSummon_Preview>();
		
		// - 오른쪽하단 힌트
		trObj = GetDialogChild( "List/TxtDesc");
		if( trObj == null)
		{
			CloverLog.LogError( "List/TxtDesc is null");
		}
		mLbTxtDesc = trObj.GetComponent< UILabel>();

		// - 이벤트보상젬
		trObj = GetDialogChild( "Status/Reward/EventReviveReward/TxtAmount");
		if( trObj == null)
		{
			CloverLog.LogError( "Status/Reward/EventReviveReward/TxtAmount is null");
		}
		mLbEventReviveGem = trObj.GetComponent<UILabel>();

		// - reviveinfo
		trObj = GetDialogChild( "Status/Slot/Info/ReviveInfo");
		if( trObj == null)
		{
			CloverLog.LogError( "Status/Slot/Info/ReviveInfo is null");
		}
		mTrReviveInfo = trObj;
		
		// Adds the fill-animation component to this object if it is not already there;
		// UpdateReviveSpecial runs its coroutine to animate the reward gauge.
		mUISpriteFillAmountFromAnim = NGUITools.AddMissingComponent<UISpriteFillAmountFromAnim>( this.gameObject);

		mUserReviveCount = UserDataManager.instance.GetReviveMonsterData().revive_count;

		// callback setting
		mMonsterPreview.SetOnSummon = ( bool bMultipleSummon) =>
		{
			// The multiple-summon flag is ignored, because this popup always summons once with the
			// monsters in the slots.
			OnBtnSummon();
		};
		
		mMonsterPreview.SetUpdateBtnSummon = ( DlgMonsterInven_PriceBtn btnSummon, bool bMultipleSummon) =>
		{
			// The preview calls back here whenever it redraws its button, so the price and enabled
			// state come from this popup's event and slots.
			UpdateBtnSummon( btnSummon);
		};

		// button handler setting
		SetDialogBtnHandler( "Status/Slot/Info/ReviveInfo/BtnInfo", "OnBtnInfo");
		// OnBtnReviveSpecialMonsterInfo acts only in Revive mode, which is also the only mode
		// where UpdateReviveSpecial shows this Revive group.
		SetDialogBtnHandler( "Status/Reward/RewardInfo/Revive/BtnInfo", "OnBtnReviveSpecialMonsterInfo");
		SetDialogBtnHandler( "BtnClose", "OnBtnClose");
	}

	protected override void OnDialogShow()
	{
		base.OnDialogShow();
	}

	protected override void PostDialogShow()
	{
		base.PostDialogShow();
	}

	protected override void OnDialogRefresh()
	{
		base.OnDialogRefresh();
	}

	/// <summary>
	/// Drops the loaded event and close time, and CancelInvoke stops the one-second timer so a
	/// hidden popup does not keep polling. SetData must run again to load an event before the popup
	/// is useful.
	/// </summary>
	protected override void OnDialogHide(bool hideBySystem=false)
	{
		base.OnDialogHide( hideBySystem);

		mReviveMonster = null;
		mEndTimeStamp = 0;
		
		CancelInvoke();
	}

	public void SetData( ReviveType type)
	{
		// The mode decides the title, which event lookup is used, how many slots there are, which
		// list feeds the table and which summon request is sent.
		mReviveType = type;
		
		if( mReviveType == ReviveType.Revive)
		{
			mLbTitle.text = StringTable.Get("ustr.dlg.monster.summon.button.revive");
			// The event is chosen by the user's current time, so it can be null when no event is
			// running. The close_date read below is skipped in that case.
			mReviveMonster = GameDataManager.instance.GetReviveMonster( GameTime.DTUserNow);
		}
		else if( mReviveType == ReviveType.SpecialRevive)
		{
			mLbTitle.text = StringTable.Get("ustr.revive.festival.title");
			mReviveMonster = GameDataManager.instance.GetSpecialReviveMonster( GameTime.DTUserNow);
		}
		else if( mReviveType == ReviveType.LegendRevive)
		{
			mLbTitle.text = StringTable.Get("ustr.revive.festival.title");
			mReviveMonster = GameDataManager.instance.GetLegendReviveMonster( GameTime.DTUserNow);
		}
		
		// Must run before Refresh, because RefreshSlot, UpdateInfo and the list cells all read
		// mSlots and mNumberOfSource. Each call builds a new slot array and re-registers the slot
		// callbacks.
		InitResourceSlot();
		
		Refresh();

		// Refresh has already started the timer when an event exists, so it is started here
		// only when an event exists and the timer is not already running.
		if( mReviveMonster != null && !IsInvoking( "UpdateRevivePopup"))
		{
			mEndTimeStamp = mReviveMonster.close_date;
			InvokeRepeating( "UpdateRevivePopup", 0, 1.0f);
		}
	}

	/// <summary>
	/// The order matters. Slots are cleared first, so UpdateInfo counts zero Good monsters and the
	/// list cells draw unchecked. UpdateList(true) scrolls back to the top, and
	/// UpdateReviveSpecial(true) animates the gauge from zero.
	/// </summary>
	private void Refresh()
	{
		RefreshSlot();
		
		UpdateMonsterPreview();
		
		UpdateInfo();
		UpdateList(true);
		
		UpdateReviveSpecial(true);

		// 시간초과및 부활 이벤트 상태가 변경되었을 경우 타이머가 정확하게 작동하도록 재식한다
		if( mReviveMonster != null)
		{
			// CancelInvoke stops every Invoke on this component, so the timer is restarted against
			// the close time of the event that is loaded now.
			CancelInvoke();
			mEndTimeStamp = mReviveMonster.close_date;
			InvokeRepeating( "UpdateRevivePopup", 0, 1.0f);
		}
	}

	/// <summary>
	/// Places the mode's slots in the middle of the five-slot row and hooks up their tap and
	/// long-press handlers.
	/// </summary>
	private void InitResourceSlot()
	{
		mNumberOfSource = (uint)(mReviveType == ReviveType.Revive ? REVIVE_COUNT : EVENT_REVIVE_COUNT);
		
		mSlots = new MonsterItem[mNumberOfSource];

		// Hides all five slots first, so slots left over from a previous mode with more slots do
		// not stay visible.
		for (int i = 0; i < SLOT_MAX; ++i) 
		{
			string slotName = string.Format ("Status/Slot/ResourceSlot/Slot_{0}", i.ToString ());
			var s = GetDialogChild (slotName).GetComponent<MonsterItem> ();
			
			NGUITools.SetActive (s.gameObject, false);
		}

		// Offset that centres the used slots. Revive: (5 - 5) / 2 = 0, so it uses Slot_0 to
		// Slot_4. Event modes: (5 - 3) / 2 = 1, so they use Slot_1 to Slot_3.
		int remainder = (int)(SLOT_MAX - mNumberOfSource)/2;
		for (int i = 0; i < mNumberOfSource; ++i) 
		{
			string slotName = string.Format ("Status/Slot/ResourceSlot/Slot_{0}", (i + remainder).ToString ());
			mSlots[i] = GetDialogChild (slotName).GetComponent<MonsterItem> ();

			NGUITools.SetActive( mSlots[i].gameObject, true);

			// Tapping a filled slot takes its monster out. The list is refreshed without resetting
			// the scroll position, so the matching cell is redrawn unchecked where the player left
			// it.
			mSlots[i].SetOnBtnSelect = (MonsterItem selectedItem, MsgUserMonster userMonster) =>
			{
				if( userMonster != null)
				{
					RemoveSlot( userMonster);
					
					UpdateList(false);
					UpdateInfo();
					
					mMonsterPreview.RefreshBtnSummon();
				}
				
				return true;
			};

			// A long press on a filled slot opens the 3D monster info for that monster; an empty
			// slot does nothing.
			mSlots[i].SetOnBtnLongTouch = (MonsterItem selectedItem, MsgUserMonster userMonster) =>
			{
				if( userMonster == null)
				{
					return true;
				}

				var dlg = Dialog.Create<DlgMonster3DInfo>();
				dlg.IsUserMonter = true;
				dlg.SetBtnRune( true);
				dlg.UserMonster = userMonster;
				dlg.Refresh();

				return true;
			};
		}
	}

	/// <summary>
	/// Empties every used slot; the trailing SetData flags are the same ones AddSlot and RemoveSlot
	/// use, so an empty slot looks the same however it was cleared.
	/// </summary>
	private void RefreshSlot()
	{
		for (int i = 0; i < mNumberOfSource; ++i) 
		{
			mSlots[i].SetData( null, false, true, false, true);
			mSlots[i].SetActive( true);
		}
	}

	/// <summary>
	/// With no event loaded, the preview shows its empty state and gets no event data.
	/// </summary>
	private void UpdateMonsterPreview()
	{
		if( mReviveMonster == null)
		{
			mMonsterPreview.ShowEmpty( true);
		}
		else
		{
			mMonsterPreview.SetData( mReviveMonster, mReviveType);
			
			mMonsterPreview.SetButtonTitle( StringTable.Get("ustr.dlg.monster.summon.button.revive"));
		}
	}

	/// <summary>
	/// Runs after a slot changes from a list tap, so the probability text and the summon button's
	/// enabled state follow the slot contents.
	/// </summary>
	private void UpdateResourceMonster()
	{
		UpdateInfo();
		mMonsterPreview.RefreshBtnSummon();
	}

	/// <summary>
	/// Shows the reward and info groups for the mode, then redraws the revive probability from the
	/// slots and the event's gem reward.
	/// </summary>
	private void UpdateInfo()
	{
		// revive
		NGUITools.SetActive( mTrReviveReward.gameObject, mReviveType == ReviveType.Revive);
		NGUITools.SetActive( mTrEventReviveReward.gameObject, mReviveType == ReviveType.SpecialRevive || mReviveType == ReviveType.LegendRevive);

		NGUITools.SetActive( mTrReviveInfo.gameObject, mReviveType == ReviveType.Revive);


		// Counts slotted monsters with the Good stat weight type. Only those raise the gauges and
		// the probability; the other monsters still fill slots.
		uint slotReviveCount = 0;
		foreach( MonsterItem item in mSlots)
		{
			if( item != null &&
			   item.UserMonster != null &&
			   item.UserMonster.stat_weight_type == MonsterStatWeightType.MonsterStatWeightType_Good
			   )
				slotReviveCount += 1;
		}

		mGauges.SetData( mReviveType, slotReviveCount);
		
		{
			// 부활확률을 업데이트 한다
			//
			// 특정부활 갯수당 백분율 - monster.revive.special.prob 에 세팅된 값
			//   Ex) 입력된 값이 0.35 이면 특정부활 슬롯에 넣은 몬스터가 1개당 35%임
			//       특정부활 슬롯에 몬스터를 2개 넣었을 경우 부활확률은 70%가 됨 
			long percent = (long)(slotReviveCount * (int)(GameDataManager.GetSetting("monster.revive.special.prob").v_float * 100));
			// The setting is multiplied by 100 and cut to an int before it is multiplied by the
			// count, so 0.355 gives 35 per monster and two monsters show 70.
			mLbPercent.text = string.Format( StringTable.Get( "ustr.dlg.monster.summon.revive.special.prob"), percent.ToString());
	
			if( mReviveMonster != null)
			{
				// The gem amount is the first entry of the event's special_reward random table.
				// When that table has no items, the label keeps its previous text.
				MsgRandom rand = GameDataManager.instance.GetRandom( mReviveMonster.special_reward);
				if (rand.items.Count > 0) 
				{
					mLbEventReviveGem.text = rand.items [0].amount.ToString ();
				}				
			}
		}
	}

	/// <summary>
	/// Binds the candidate list for the mode to the table view and sets the hint and empty-list
	/// text. isForce scrolls back to the top; slot changes pass false so the player keeps their
	/// place.
	/// </summary>
	private void UpdateList(bool isForce=true)
	{		
		List< MsgUserMonster> resourceMonsters = null;

		// UpdateList
		if( mReviveType == ReviveType.Revive)
		{
			resourceMonsters = UserDataManager.instance.GetCachedReviveMonsterList( mReviveMonster);
			mLbTxtDesc.text = StringTable.Get( "ustr.dlg.monster.summon.revive.desc");
		}
		else if( mReviveType == ReviveType.SpecialRevive)
		{
			resourceMonsters = UserDataManager.instance.GetCachedSpecialReviveMonsterList( mReviveMonster);
			mLbTxtDesc.text = StringTable.Get( "ustr.revive.festival.condition.desc");
		}
		else if( mReviveType == ReviveType.LegendRevive)
		{
			resourceMonsters = UserDataManager.instance.GetCachedLegendReviveMonsterList( mReviveMonster);
			mLbTxtDesc.text = StringTable.Get( "ustr.revive.festival.condition.5star");
		}
		
		// Assumes the mode matched one of the three branches above; resourceMonsters stays null
		// otherwise.
		int count = resourceMonsters.Count;
		
		mITVList.InitOrRefresh(
		count,
		                    (UIInfiniteTableCellItem item, int index) =>
		                    {
		                        // The cell callback captures count, so it ignores any index at or
		                        // past the list length it was bound with.
		                        if (count <= index) { return; }

		                        GameObject target = item.Target;
		                        bool isBan = false;
		                        if( mReviveMonster != null)
		                        {
		                            // A monster is banned when its monster_uid is in the event's
		                            // ban list; with no event, nothing is banned.
		                            isBan = mReviveMonster.ban_monster_uids.Contains( resourceMonsters[index].monster_uid);
		                        }

								var ss = target.GetComponent<MonsterItem>();
		                        ss.SetData(resourceMonsters[index], false, true, false, true);
		                        // A tap runs its checks in this order: empty cell, full slots,
		                        // representative monster, ban, lock, then the grade and evolution
		                        // warnings. The first check that fails stops the tap, so a blocked
		                        // monster never reaches a slot.
		                        ss.SetOnBtnSelect = (MonsterItem selectedItem, MsgUserMonster userMonster) =>
		                        {
		                            if( userMonster == null)
		                            {
		                                return true;
		                            }
		                            
		                            // Selecting a new monster while every slot is filled is
		                            // ignored silently. Unchecking a monster is still allowed,
		                            // because selectedItem.Check is true for a cell already in a
		                            // slot.
		                            if( !selectedItem.Check && IsFullSlot())
		                            {
		                                return true;
		                            }	
		                            
		                            MsgMonster monsterData = GameDataManager.instance.GetMonster( userMonster.monster_uid, true);
		                            
		                            if( userMonster.id == UserDataManager.instance.User.RepresentativeMonsterId)
		                            {
		                                Toast.Show( StringTable.Get( "ustr.dlg.monster.unavailable.represent.monster"), Toast.ToastTimeType.Normal, false);
		                                
		                                return true;
		                            }
		                            
		                            // A banned pick is refused only in SpecialRevive. In the other
		                            // modes the ban shows only through SetBan on the cell.
		                            if( mReviveType == ReviveType.SpecialRevive)
		                            {
		                                if( isBan)
		                                {
		                                    Toast.Show( StringTable.Get( "ustr.revive.festival.ban.monster"), Toast.ToastTimeType.Normal, false);
		                                    
		                                    return true;
		                                }
		                            }
		                            
		                            // Locked monsters are refused in Revive. In the event modes
		                            // the player is offered an unlock, and
		                            // OnPacketRspSetLockMonster puts the unlocked monster into a
		                            // slot when the server confirms.
		                            if( userMonster.locked)
		                            {
		                                if( mReviveType == ReviveType.Revive)
		                                {
		                                    Toast.Show( StringTable.Get( "ustr.dlg.monster.unavailable.locked.monster"), Toast.ToastTimeType.Normal, false);
		                                }
		                                else
		                                {
		                                    var dlg = DlgMessageBox.Create( StringTable.Get( "ustr.revive.festival.locked"),
		                                                                   StringTable.Get( "ustr.dlg.summon.sub.desc"),
		                                                                   string.Empty,
		                                                                   DlgMessageBox.MsgBoxType.YesNo);

		                                    dlg.setOkButtonTitle( StringTable.Get( "ustr.choice"));
		                                    
		                                    dlg.SetOnDialogMsg = ( string dlgMsg) =>
		                                    {
		                                        if( DlgMessageBox.IsPositiveMsg( dlgMsg))
		                                        {
		                                            Client.instance.RequestSetLockMonster( userMonster.id, false);
		                                        }
		                                    }; 
		                                }
		                                
		                                return true;
		                            }
		                            
		                            // An unchecked cell is being added; a checked cell is being
		                            // removed, in the else branch below.
		                            if( !selectedItem.Check)
		                            {
		                                string confirmMsg = null;
		                                MonsterGrade monsterGrade = MonsterGrade.MonsterGrade_Diamond;
		                                
		                                // Grade limit for the mode: Diamond for Revive, Legend for
		                                // SpecialRevive, Master for LegendRevive. A monster above
		                                // the limit gets a warning before it is added.
		                                switch( mReviveType)
		                                {
		                                    case ReviveType.Revive:
			                                    {
			                                        monsterGrade = MonsterGrade.MonsterGrade_Diamond;
			                                    }
			                                    break;
		                                    case ReviveType.SpecialRevive:
			                                    {
			                                        monsterGrade = MonsterGrade.MonsterGrade_Legend;
			                                    }
			                                    break;
		                                    case ReviveType.LegendRevive:
			                                    {
			                                        monsterGrade = MonsterGrade.MonsterGrade_Master;
			                                    }
			                                    break;
		                                }
		                                
		                                // Only the first matching warning is shown: a grade above
		                                // the limit, then evolution above 1, then a pasted_count
		                                // above 0. With none of them, the monster is added at
		                                // once.
		                                if( userMonster.grade > monsterGrade)
		                                {
		                                    confirmMsg = StringTable.Get( "ustr.dlg.monster.summon.revive.upper.monster");
		                                }
		                                else if( (int)monsterData.evolution > 1)
		                                {
		                                    confirmMsg = StringTable.Get( "ustr.dlg.summon.evolved.monster");
		                                }
		                                else if( userMonster.pasted_count > 0)
		                                {
		                                    confirmMsg = StringTable.Get( "ustr.evolution.warning");
		                                }
		                                
		                                if( confirmMsg != null)
		                                {
		                                    DlgMessageBox confirmBox 
		                                    = DlgMessageBox.Create( confirmMsg,
		                                                           string.Empty,
		                                                           DlgMessageBox.MsgBoxType.CancelableConfirm);
		                                    
		                                    // The monster is added and the cell checked only on a
		                                    // positive answer; cancelling leaves both slot and
		                                    // cell unchanged.
		                                    confirmBox.SetOnDialogMsg = (string dlgMsg) =>
		                                    {
		                                        if( DlgMessageBox.IsPositiveMsg( dlgMsg))
		                                        {
		                                            AddSlot( userMonster);
		                                            selectedItem.SetCheck( !selectedItem.Check);
		                                            
		                                            UpdateResourceMonster();
		                                        }
		                                    };
		                                }
		                                else
		                                {
		                                    // AddSlot fills the first empty slot; the check mark
		                                    // is flipped by hand so the cell matches without a
		                                    // rebind.
		                                    AddSlot( userMonster);
		                                    selectedItem.SetCheck( !selectedItem.Check);
		                                    
		                                    UpdateResourceMonster();
		                                }
		                            }
		                            else
		                            {
		                                RemoveSlot( userMonster);
		                                selectedItem.SetCheck( !selectedItem.Check);	
		                                
		                                UpdateResourceMonster();
		                            }
		                            
		                            return true;
		                        };
		                        
		                        // Cells are rebound by index, so the check mark is always rebuilt
		                        // from slot membership by id rather than kept from an earlier
		                        // binding.
		                        ss.SetCheck( IsContainInSlot( resourceMonsters[index]));
		                        ss.SetBan( isBan);
		                    });
		
		// A forced update resets the scroll position; without it the table stays where the player
		// left it.
		if( isForce)
			mITVList.ResetPosition();
		
		// The empty label shows only when the mode's list has no monsters; its text depends on the
		// mode.
		NGUITools.SetActive( mLbEmpty.gameObject, count < 1);
		if( count < 1)
		{
			if( mReviveType == ReviveType.Revive)
			{
				mLbEmpty.text = StringTable.Get( "ustr.dlg.monster.summon.revive.no.monster");
			}
			else if( mReviveType == ReviveType.SpecialRevive)
			{
				mLbEmpty.text = StringTable.Get( "ustr.dlg.monster.summon.revive.festival.no.monster");
			}
			else if( mReviveType == ReviveType.LegendRevive)
			{
				mLbEmpty.text = StringTable.Get( "ustr.dlg.monster.summon.revive.legendfestival.no.monster");				
			}
		}
	}

	/// <summary>
	/// Timer callback, run once a second by InvokeRepeating. It does nothing until the current time
	/// passes mEndTimeStamp, the event's close_date read as Unix time.
	/// </summary>
	private void UpdateRevivePopup()
	{
		DateTime endTime = GameTime.GetDateTimeFromUnixTime( (long)mEndTimeStamp);
		DateTime now = GameTime.DTUserNow;
		
		if( now > endTime)
		{
			// The timer is stopped first; Refresh starts it again if a new event has been loaded.
			CancelInvoke();
			
			if( mReviveType == ReviveType.Revive)
			{
				// The result is null when no new regular event is running; the uid is stored only
				// when one exists.
				mReviveMonster = GameDataManager.instance.GetReviveMonster( now);
				// 부활 팝업 알림 동일한 이벤트의 경우 알림을 하지 않도록 체크
				if( mReviveMonster != null)
					SettingDataManager.instance.LastReviveMonsterUID = mReviveMonster.uid;

				// For Revive the redraw waits for the notice to close; the handler runs on any
				// message from the box, confirm or not.
				var dlg = DlgMessageBox.Create( StringTable.Get( "ustr.dlg.monster.summon.revive.refreshed"), DlgMessageBox.MsgBoxType.Confirm);
				dlg.setOkButtonTitle( StringTable.Get( "ustr.summon.revive.refreshed.btn\n"));

				dlg.SetOnDialogMsg = ( string dlgMsg) =>
				{
					mUserReviveCount = 0;
					
					Refresh();
				};
			}
			else if( mReviveType == ReviveType.SpecialRevive)
			{
				// For the event modes the next event is loaded and redrawn at once, then a toast
				// says the event ended. When no new event exists, the preview shows empty and the
				// timer stays off.
				mReviveMonster = GameDataManager.instance.GetSpecialReviveMonster( now);
				mUserReviveCount = 0;
				
				Refresh();
				
				Toast.Show( StringTable.Get( "ustr.summon.rebirth.end.msg"), Toast.ToastTimeType.Normal, false);
			}
			else if( mReviveType == ReviveType.LegendRevive)
			{
				mReviveMonster = GameDataManager.instance.GetLegendReviveMonster( now);
				mUserReviveCount = 0;
				
				Refresh();
				
				Toast.Show( StringTable.Get( "ustr.summon.rebirth.end.msg"), Toast.ToastTimeType.Normal, false);
			}
		}
	}

	/// <summary>
	/// Redraws the reward-count labels and animates the count gauge. isFocusFirst starts the fill
	/// from zero; otherwise it starts from the current fill so the gauge grows from where it was.
	/// </summary>
	private void UpdateReviveSpecial( bool isFocusFirst=false)
	{		
		// The maximum comes from the event's special_count; without an event it stays 0 and the
		// gauge stays empty.
		int reviveSpecialMaxCount = 0;
		if( mReviveMonster != null)
			reviveSpecialMaxCount = (int)mReviveMonster.special_count;			
		
		NGUITools.SetActive( mTrReviveCount.gameObject, mReviveType == ReviveType.Revive);
		NGUITools.SetActive( mTrEventReviveCount.gameObject, mReviveType == ReviveType.SpecialRevive
		                     || mReviveType == ReviveType.LegendRevive);

		MsgReviveMonsterData reviveMonsterData = null;
		if( mReviveType == ReviveType.Revive)
		{
			reviveMonsterData = UserDataManager.instance.GetReviveMonsterData();
		}
		else if( mReviveType == ReviveType.SpecialRevive)
		{
			reviveMonsterData = UserDataManager.instance.GetSpecialReviveMonsterData();
		}
		else if( mReviveType == ReviveType.LegendRevive)
		{
			reviveMonsterData = UserDataManager.instance.GetLegendReviveMonsterData();
		}
		
		// Both labels are set, but only the one for the current mode is active. A missing data
		// record counts as zero revives.
		mUserReviveCount = (uint)( reviveMonsterData != null ? reviveMonsterData.revive_count : 0);
		mLbReviveCount.text = string.Format( StringTable.Get( "ustr.summon.revive.egg.gain.times"), mUserReviveCount, reviveSpecialMaxCount);		
		mLbEventReviveCount.text = string.Format( StringTable.Get( "ustr.revive.festival.reward.cnt"), mUserReviveCount, reviveSpecialMaxCount);
		
		// 부활 이벤트 횟수게이지		
		float percent = 0;
		// Fill is the count over the maximum, for example 2 of 5 gives 0.4. A zero maximum is
		// skipped to avoid dividing by zero.
		if( reviveSpecialMaxCount != 0)
		{
			percent = mUserReviveCount / (float)reviveSpecialMaxCount;
		}
		
		float amount = 0f;
		if( !isFocusFirst)
		{
			amount = mSprSpecialReviveCountGaugeFill.fillAmount;
		}
		
		// Animates the fill sprite and its effect from amount to percent; the last argument, 0.4f,
		// is passed to ProgressFillWithEffect.
		StartCoroutine( mUISpriteFillAmountFromAnim.ProgressFillWithEffect( mSprSpecialReviveCountGaugeFill, mTrSpecialReviveCountGaugeEffect, amount, percent, 0.4f));
	}

	/// <summary>
	/// True when every non-null used slot holds a monster. It is also true when there are no used
	/// slots.
	/// </summary>
	private bool IsFullSlot()
	{
		bool isFull = true;
		for( int i = 0 ; i < mNumberOfSource ; ++i)
		{
			if( mSlots[i] != null)
			{
				if( mSlots[i].UserMonster == null)
				{
					isFull = false;
					break;
				}
			}
		}
		
		return isFull;
	}
	
	/// <summary>
	/// Membership is checked by the user monster id, not by reference, so a freshly fetched copy of
	/// the same monster still matches.
	/// </summary>
	private bool IsContainInSlot( MsgUserMonster umon)
	{
		bool isContain = false;
		for( int i = 0 ; i < mNumberOfSource ; ++i)
		{
			if( mSlots[i] != null &&
			   mSlots[i].UserMonster != null &&
			   mSlots[i].UserMonster.id == umon.id)
			{
				isContain = true;
				break;
			}
		}
		
		return isContain;
	}

	/// <summary>
	/// Puts the monster into the first empty slot and does nothing when all are full. It does not
	/// check for duplicates; callers decide add or remove from the cell's check mark.
	/// </summary>
	private void AddSlot(MsgUserMonster umon)
	{
		for( int i = 0 ; i < mNumberOfSource ; ++i)
		{
			if( mSlots[i] != null)
			{
				if( mSlots[i].UserMonster == null)
				{
					mSlots[i].SetData( umon, false, true, false, true);					
					
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// Empties only the first slot whose monster has the same id.
	/// </summary>
	private void RemoveSlot( MsgUserMonster umon)
	{
		for( int i = 0 ; i < mNumberOfSource ; ++i)
		{
			if( mSlots[i] != null &&
			   	mSlots[i].UserMonster != null &&
			    mSlots[i].UserMonster.id == umon.id)
			{
				mSlots[i].SetData( null, false, true, false, true);
				
				break;
			}
		}
	}

	/// <summary>
	/// Price uses a count of 1 and is read from mReviveMonster, so it relies on an event being
	/// loaded. The state passed is true only when a slot array exists and every slot is filled.
	/// </summary>
	private void UpdateBtnSummon( DlgMonsterInven_PriceBtn btnSummon)
	{
		btnSummon.SetPrice( mReviveMonster.price, 1);
		btnSummon.SetState( (mSlots != null) && IsFullSlot());
	}

	// Event Handler
	private void OnBtnSummon()
	{
		// Short on gold: the shortfall is passed on, for example price 1000 with 700 gold gives
		// 300. Since Gold is below the price here, the subtraction cannot go below zero.
		if( UserDataManager.instance.User.Gold < mReviveMonster.price.price)
		{
			uint iapCount = mReviveMonster.price.price - UserDataManager.instance.User.Gold;
			
			Utils.GoldInstantBuyOrShop( string.Empty, iapCount, StringTable.Get( "ustr.dlg.monster.level.up.not.enough.gold"));
		}
		else
		{
			// Slot ids are collected now, before the confirm box, so the request sends the
			// monsters that were in the slots at the time of the tap.
			List< ulong> rsc = new List<ulong>();
		
			foreach( MonsterItem item in mSlots)
			{
				rsc.Add( item.UserMonster.id);
			}
			
			var dlg = DlgMessageBox.CreateBuyBox( StringTable.Get( "ustr.dlg.monster.summon.revive.confirm"),
			                                     StringTable.Get( "ustr.dlg.summon.sub.desc"),
			                                     StringTable.Get( "ustr.do.summon.revive"),
			                                     mReviveMonster.price,
			                                     DlgMessageBox.MsgBoxType.CancelableBuy,
			                                     false,
			                                     1);
			
			dlg.setOkButtonTitle( StringTable.Get( "ustr.dlg.monster.summon.button.revive"));
			
			// On a positive answer, sends the request for the current mode with the event uid and
			// the slotted ids; the matching OnPacketRsp handler handles the reply.
			dlg.SetOnDialogMsg = ( string dlgMsg) =>
			{
				if( DlgMessageBox.IsPositiveMsg( dlgMsg))
				{
					if( mReviveType == ReviveType.Revive)
					{
						Client.instance.RequestMonsterSummonByRevive( mReviveMonster.uid, rsc);
					}
					else if( mReviveType == ReviveType.SpecialRevive)
					{
						Client.instance.RequestMonsterSummonBySpecialRevive( mReviveMonster.uid, rsc);
					}
					else if( mReviveType == ReviveType.LegendRevive)
					{
						Client.instance.RequestMonsterSummonByLegendRevive( mReviveMonster.uid, rsc);
					}
				}
			};
		}
	}
	
	/// <summary>
	/// Acts only in Revive mode, which is also the only mode where UpdateInfo shows the ReviveInfo
	/// group holding this button.
	/// </summary>
	public void OnBtnInfo()
	{
		if( mReviveType == ReviveType.Revive)
		{
			// DlgMonsterSummon_RevivePanel_Info
			var dlg = Dialog.Create<DlgMonsterSummon_RevivePanel_Info>();

			dlg.SetTitle( StringTable.Get( "ustr.dlg.monster.summon.revive.popup.title"));
			dlg.SetData( mReviveMonster);
		}
	}

	public void OnBtnReviveSpecialMonsterInfo()
	{
		if( mReviveType == ReviveType.Revive)
		{
			// DlgMonsterSummon_RevivePanel_Info
			var dlg = Dialog.Create<DlgMonsterSummon_RevivePanel_Info>();
			dlg.SetTitle( StringTable.Get( "ustr.dlg.revive.egg.title"));
			// The extra true argument opens the same info dialog for the revive egg reward rather
			// than the revive itself.
			dlg.SetData( mReviveMonster, true);
		}
	}

	/// <summary>
	/// Reply to the unlock requested from a list tap in the event modes. On success the
	/// now-unlocked monster goes into the first empty slot, and the list is redrawn without
	/// scrolling so its cell shows checked.
	/// </summary>
	public void OnPacketRspSetLockMonster( Clover.HttpResponseCode httpCode, Result resCode, RspSetLockMonster rsp)
	{
		if( Clover.Check.IsRspOk( httpCode, resCode))
		{
			MsgUserMonster umon = UserDataManager.instance.GetUserMonsterById( rsp.user_monster_id);
			
			// AddSlot skips this when the slots filled up while the unlock was pending.
			AddSlot( umon);
			UpdateList(false);
			UpdateResourceMonster();
			
			Toast.Show( StringTable.Get( "ustr.monster.unlock.setting.done.toast"), Toast.ToastTimeType.Normal, false);
		}
		else if( resCode == Result.FAIL_MON_ALREADY_FRIEND_ARENA || resCode == Result.FAIL_MON_ALREADY_FRIEND_DEFENCE) // 우정아레나
		{			
			Toast.Show( StringTable.Get( "ustr.dlg.monster.inven.info.notice.unlock.arena.monster"), Toast.ToastTimeType.Normal, false);
		}
		else if( resCode == Result.FAIL_MON_FORCED_LOCK)
		{
			// 강제 잠금 상태의 몬스터
			Toast.Show( StringTable.Get( "ustr.mission.forced.lock"), Toast.ToastTimeType.Normal, false); 
		}
	}

	/// <summary>
	/// On success, resets the popup the same way Refresh does, but animates the gauge from its
	/// current fill to show the new count, then plays the egg cutscene with the summoned monster.
	/// Known failure codes show a toast; any other code shows the common error dialog.
	/// </summary>
	public void OnPacketRspMonsterSummonByRevive( Clover.HttpResponseCode httpCode, Result resCode, RspMonsterSummonByRevive rsp)
	{
		if( Clover.Check.IsRspOk( httpCode, resCode))
		{		
			RefreshSlot();
			
			UpdateInfo();
			UpdateList( true);

			UpdateReviveSpecial( false);
			
			mMonsterPreview.RefreshBtnSummon();

			MsgMonsterEggCutScene eggCutScene = null;
			string eggName = string.Empty;

			// The cutscene only plays when both the event's cutscene and egg name resolve;
			// otherwise the popup is refreshed with no animation.
			eggCutScene = GameDataManager.instance.GetMonsterEggCutScene(mReviveMonster.cutscene_uid);

			eggName = GameDataManager.instance.GetMonsterEggName( mReviveMonster.egg, false);

			if( eggCutScene != null &&
			    string.IsNullOrEmpty( eggName) == false)
			{
				// 8132:자신의 몬스터 부활 확률에 당첨되었습니다
				MonoBehaviourSingleton<FullSceneManager>.instance.SetOnShowFullScene = (bool show) =>
				{
					// The full-scene callback is set before Egg is called, so it is in place when
					// the cutscene ends. Ending is reported as show == false.
					if( show == false)
					{
						// Toast 노출
						string toastMsg = StringTable.Get( "ustr.dlg.monster.summon.toast.revive.success");
						Toast.Show( toastMsg, Toast.ToastTimeType.Normal, false);
						
						// 3d 연출
						var dlg3dInfo = Dialog.Create<DlgMonster3DInfo>();
						dlg3dInfo.IsUserMonter = true;
						dlg3dInfo.SetBtnRune( false);
						dlg3dInfo.UserMonster = rsp.result_monster;
						dlg3dInfo.Refresh();

						// A bonus monster adds a second stage: closing the 3D info shows the
						// reward band, and the band's message plays a second egg cutscene for that
						// monster.
						if( rsp.reward_special_monster != null)
						{
							dlg3dInfo.SetOnDialogMsg = (string dlgMsg) =>
							{
								if( dlgMsg == Dialog.DlgMsgClose)
								{
									// 보상 팝업을 노출 시킴
									string title = StringTable.Get("ustr.summon.revive.egg.get");
									string desc = StringTable.Get("ustr.dlg.monster.summon.revive.egg.check");
									string texType = "UIAtlas/_icon_food";
									string spriteName = "icon_egg_good_dl_reward";
					
									DlgMessageBand dlgBand = Dialog.Create<DlgMessageBand>();
									dlgBand.SetData( title,
									                desc,
									                texType,
									                spriteName,
									                false,
									                default(Vector3));
					
									dlgBand.SetOnDialogMsg = ( string msg) => 
									{
										// The full-scene callback is replaced before the second
										// Egg call, so when that cutscene ends the bonus monster
										// is shown instead of the summoned one.
										MonoBehaviourSingleton<FullSceneManager>.instance.SetOnShowFullScene = (bool bShow) =>
										{
											if( bShow == false)
											{
												Toast.Show( toastMsg, Toast.ToastTimeType.Normal, false);
												
												// 3d 연출
												var dlgInfo = Dialog.Create<DlgMonster3DInfo>();
												dlgInfo.IsUserMonter = true;
												dlgInfo.SetBtnRune( false);
												dlgInfo.UserMonster = rsp.reward_special_monster;
												dlgInfo.Refresh();
											}
										};
										
										List<MsgUserMonster> rewardList = new List<MsgUserMonster>();
										rewardList.Add( rsp.reward_special_monster);
										
										// The second cutscene and egg name come from the item
										// looked up by the key "item.egg.008", not from the event.
										MsgItem egg = GameDataManager.instance.GetItem( GameDataManager.instance.GetUidByString( "item.egg.008"));
										MsgMonsterEggCutScene eggCutScene1 = GameDataManager.instance.GetMonsterEggCutScene(egg.meta.cutscene_uid );										
										string eggName1 = GameDataManager.instance.GetMonsterEggName( egg.meta.egg, false);

										MonoBehaviourSingleton<FullSceneManager>.instance.Egg( eggCutScene1, eggName1, rewardList);
									};
								}
							};	
						}
					}
				};
				
				// Starts the first cutscene with the summoned monster; everything after it runs
				// from the callback set above.
				List<MsgUserMonster> newList = new List<MsgUserMonster>();
				newList.Add( rsp.result_monster);
				MonoBehaviourSingleton<FullSceneManager>.instance.Egg( eggCutScene, eggName, newList);
			}
		}
		else if( resCode == Result.FAIL_MIN_MONSTER_UID)
		{
			Toast.Show( StringTable.Get( "ustr.dlg.monster.summon.revive.desc"), Toast.ToastTimeType.Normal, false);
		}
		else if( resCode == Result.FAIL_PRECONDITION_REPRESENT_MONSTER)
		{
			Toast.Show( StringTable.Get( "ustr.dlg.monster.unavailable.represent.monster"), Toast.ToastTimeType.Normal, false);
		}
		else if( resCode == Result.FAIL_PRECONDITION_LOCKED_MONSTER)
		{
			Toast.Show( StringTable.Get( "ustr.dlg.monster.summon.revive.locked.monster"), Toast.ToastTimeType.Normal, false);
		}
		else if( resCode == Result.FAIL_PRECONDITION_EMPTY_INVENTORY)
		{
			Toast.Show( StringTable.Get( "ustr.dlg.monster.summon.revive.not.enough.monster.inventory"), Toast.ToastTimeType.Normal, false);
		}
		else if( resCode == Result.FAIL_CURRENCY)
		{
			// The shortfall is computed the same way as in OnBtnSummon. The server found the gold
			// insufficient even though the client allowed the request; if the client still holds
			// at least the price, the gold shop is offered.
			Utils.GoldInstantBuyOrShopForPrice( string.Empty, mReviveMonster.price.price, StringTable.Get( "ustr.dlg.monster.level.up.not.enough.gold"));
		}
		else if( resCode == Result.FAIL_MON_REVIVE_EXPIRED)
		{
			Toast.Show( StringTable.Get( "ustr.summon.revive.season.expired"), Toast.ToastTimeType.Normal, false);
		}
		else
		{
			Utils.ShowCommonErrorDialog( resCode);
		}
	}
	
	/// <summary>
	/// Handles the SpecialRevive reply in the same way as the Revive reply, but it requires a
	/// result monster and skips the cutscene existence check. It has no failure branches, so an
	/// error reply leaves the popup unchanged.
	/// </summary>
	public void OnPacketRspMonsterSummonBySpecialRevive( Clover.HttpResponseCode httpCode, Result resCode, RspMonsterSummonBySpecialRevive rsp)
	{
		if( Clover.Check.IsRspOk( httpCode, resCode) &&
		   rsp.result_monster != null)
		{		
			RefreshSlot();
			
			UpdateInfo();
			UpdateList( true);
			
			UpdateReviveSpecial( false);
			
			mMonsterPreview.RefreshBtnSummon();
			
			// 8132:자신의 몬스터 부활 확률에 당첨되었습니다
			MonoBehaviourSingleton<FullSceneManager>.instance.SetOnShowFullScene = (bool bShow ) =>
			{
				// After the cutscene the 3D info opens. The handler below shows the event reward
				// band on any message from that dialog, not only on close.
				if( bShow == false)
				{
					var dlg = Dialog.Create<DlgMonster3DInfo>();
					dlg.IsUserMonter = true;
					dlg.SetBtnRune( true);
					dlg.UserMonster = rsp.result_monster;
					dlg.Refresh();					
					
					dlg.SetOnDialogMsg = ( string dlgMsg) =>
					{
						// The band is shown only when the reply carries a reward and the event's
						// special_reward table has at least one entry; only the first entry is
						// shown.
						if( rsp.reward == null)
						{
							return;
						}
						
						MsgRandom rand = GameDataManager.instance.GetRandom( mReviveMonster.special_reward);
						if( rand.items.Count < 1)
						{
							return;
						}

						string title = StringTable.Get("ustr.revive.festival.reward.get.title");
						string desc = string.Empty, texType = string.Empty,
						spriteName = string.Empty;

						// A currency reward uses the gem box sprite and the currency name. An item
						// reward uses the item's own icon and name. Any other type shows no band.
						if( rand.items[ 0].type == MsgRandomItem.DataType.Currency)
						{
							texType = "UIAtlas/_common";
							spriteName = "icon_gem_box";
							desc = string.Format( StringTable.Get( "ustr.revive.festival.reward.get.desc"), StringHelper.ToCurrencyFromSpecialUID( rand.items[ 0].uid), rand.items[ 0].amount);
						}
						else if( rand.items[ 0].type == MsgRandomItem.DataType.Item)
						{
							texType = "UIAtlas/_icon_food";
							MsgItem item = GameDataManager.instance.GetItem( rand.items[ 0].uid);
							spriteName = item.icon;
							desc = string.Format( StringTable.Get( "ustr.revive.festival.reward.get.desc"), StringTable.Get( item.name), rand.items[ 0].amount);
						}
						else
						{
							// 별도의 처리를 하지 않는다
							return;
						}
						
						// The congratulation sound plays only when a band will be shown, because
						// the other cases returned above.
						MonoBehaviourSingleton<SoundManager>.instance.PlaySound(SoundManager.SoundType.simple_congratulation);
						var dlg1 = Dialog.Create<DlgMessageBand>();						
						dlg1.SetData( title, desc, texType, spriteName, false, default(Vector3));
					};
				}
			};
			
			List<MsgUserMonster> newList = new List<MsgUserMonster>();
			newList.Add( rsp.result_monster);
			
			// The cutscene and egg name come from the event without null checks, unlike the Revive
			// handler.
			MsgMonsterEggCutScene eggCutScene = GameDataManager.instance.GetMonsterEggCutScene(mReviveMonster.cutscene_uid );
			
			string eggName = GameDataManager.instance.GetMonsterEggName( mReviveMonster.egg, false);
			MonoBehaviourSingleton<FullSceneManager>.instance.Egg( eggCutScene, eggName, newList);
		}		
	}
	


	/// <summary>
	/// Handles the LegendRevive reply, with the same flow as the SpecialRevive handler: refresh,
	/// egg cutscene, 3D info, then the reward band from the event's special_reward. It has no
	/// failure branches, so an error reply leaves the popup unchanged.
	/// </summary>
	public void OnPacketRspMonsterSummonByLegendRevive( Clover.HttpResponseCode httpCode, Result resCode, RspMonsterSummonByLegendRevive rsp)
	{
		if( Clover.Check.IsRspOk( httpCode, resCode) &&
		   rsp.result_monster != null)
		{		
			RefreshSlot();
			
			UpdateInfo();
			UpdateList( true);
			
			UpdateReviveSpecial( false);
			
			mMonsterPreview.RefreshBtnSummon();
			
			// 8132:자신의 몬스터 부활 확률에 당첨되었습니다
			MonoBehaviourSingleton<FullSceneManager>.instance.SetOnShowFullScene = (bool bShow ) =>
			{
				// After the cutscene ends, the 3D info for the summoned monster opens. Its
				// messages trigger the reward band check below.
				if( bShow == false)
				{
					var dlg = Dialog.Create<DlgMonster3DInfo>();
					dlg.IsUserMonter = true;
					dlg.SetBtnRune( true);
					dlg.UserMonster = rsp.result_monster;
					dlg.Refresh();					
					
					// As in the SpecialRevive handler, a missing reward or an empty reward table
					// shows nothing, and only the first table entry is shown.
					dlg.SetOnDialogMsg = ( string dlgMsg) =>
					{
						if( rsp.reward == null)
						{
							return;
						}
						
						MsgRandom rand = GameDataManager.instance.GetRandom( mReviveMonster.special_reward);
						if( rand.items.Count < 1)
						{
							return;
						}
						
						string title = StringTable.Get("ustr.revive.festival.reward.get.title");
						string desc = string.Empty, texType = string.Empty,
						spriteName = string.Empty;

						if( rand.items[ 0].type == MsgRandomItem.DataType.Currency)
						{
							texType = "UIAtlas/_common";
							spriteName = "icon_gem_box";
							desc = string.Format( StringTable.Get( "ustr.revive.festival.reward.get.desc"), StringHelper.ToCurrencyFromSpecialUID( rand.items[ 0].uid), rand.items[ 0].amount);
						}
						else if( rand.items[ 0].type == MsgRandomItem.DataType.Item)
						{
							texType = "UIAtlas/_icon_food";
							MsgItem item = GameDataManager.instance.GetItem( rand.items[ 0].uid);
							spriteName = item.icon;
							desc = string.Format( StringTable.Get( "ustr.revive.festival.reward.get.desc"), StringTable.Get( item.name), rand.items[ 0].amount);
						}
						else
						{
							// 별도의 처리를 하지 않는다
							return;
						}

						MonoBehaviourSingleton<SoundManager>.instance.PlaySound(SoundManager.SoundType.simple_congratulation);
						// The band uses the title, description and sprite chosen above; the false
						// flag and default position are passed as in the other reward bands.
						var dlg1 = Dialog.Create<DlgMessageBand>();
						dlg1.SetData( title, desc, texType, spriteName, false, default(Vector3));
					};
				}
			};
			
			List<MsgUserMonster> newList = new List<MsgUserMonster>();
			newList.Add( rsp.result_monster);
			
			MsgMonsterEggCutScene eggCutScene = GameDataManager.instance.GetMonsterEggCutScene(mReviveMonster.cutscene_uid);
			
			string eggName = GameDataManager.instance.GetMonsterEggName( mReviveMonster.egg, false);
			MonoBehaviourSingleton<FullSceneManager>.instance.Egg( eggCutScene, eggName, newList);
		}		
	}

}
