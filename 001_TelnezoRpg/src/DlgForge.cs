/*
 * Forge dialog with a blacksmith NPC and content panels chosen through tab buttons keyed by
 * PanelType. OnDialogInit registers a panel only for ForgeEquip, so SelectPanel and Refresh work
 * for that type alone, while the SpecialEquip button only shows a toast. OnDialogShow sets up the
 * top bar, selects ForgeEquip and refreshes. SetBlackSmithSmile switches the NPC to a smiling
 * sprite and message, and Update turns it back to normal after four seconds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TelnezoRpg;

public class DlgForge : Dialog {
	public enum BlackSmithState
	{
		Normal = 0,
		Smile = 1,
	}

	public enum PanelType
	{
		None = 0,
		ForgeEquip = 1,
		SpecialEquip = 2,
	}

	public static string Path = "UI/Lobby/Forge/DlgForge";

	private PanelTopControl mTopControl;
	private BlackSmithState mBlackSmithState = BlackSmithState.Normal;

	private PanelType mSelectedPanelType;
	private DlgForge_BasePanel mPanel;
	private Dictionary<PanelType, DlgForge_BasePanel> mDicPanel = new Dictionary<PanelType, DlgForge_BasePanel>();
	private Dictionary<PanelType, Common_Button_Tab> mDicTab = new Dictionary<PanelType, Common_Button_Tab>();

	private UISprite mSpCharacter;
	private Common_NPCBalloon mNPCBalloon;
	/// <summary>
	/// Local time when the smile began; Update measures the four-second window from it.
	/// </summary>
	private DateTime mStartTime;
	
	private GameObject mFrontCollider;

	public PanelType SelectedPanel
	{
		get
		{
			return mSelectedPanelType;
		}
	}

	protected override void OnDialogInit()
	{
		mSpCharacter = GetDialogChild("Main/CharPanel/Character").GetComponent<UISprite>();
		mNPCBalloon = GetDialogChild("Main/CharPanel/Character/Label").GetComponent<Common_NPCBalloon>();
		mFrontCollider = GetDialogChild("FrontCollider").gameObject;

		SetDialogBtnHandler("Top/BtnClose", "OnBtnClose");
		SetDialogBtnHandler("Main/Btns/BtnForgeEquip", "OnBtnForgeEquip");
		SetDialogBtnHandler("Main/Btns/BtnSpecialEquip", "OnBtnSpecialEquip");

		var forgeEquipPanel = GetDialogChild("Main/Contents/ForgeEquipPanel").GetComponent<DlgForge_ForgeEquipPanel>();
		// The panel starts hidden, receives OnBtnClose as its close callback and gets this dialog
		// as ParentDlg.
		forgeEquipPanel.SetOnClose = OnBtnClose; forgeEquipPanel.ParentDlg = this; forgeEquipPanel.Show(false);
		mDicPanel[PanelType.ForgeEquip] = forgeEquipPanel;
		mDicTab[PanelType.ForgeEquip] = GetDialogChild("Main/Btns/BtnForgeEquip").GetComponent<Common_Button_Tab>();
		mDicTab[PanelType.ForgeEquip].SetStringTable("ustr.equip.item");

		mDicTab[PanelType.SpecialEquip] = GetDialogChild("Main/Btns/BtnSpecialEquip").GetComponent<Common_Button_Tab>();
		mDicTab[PanelType.SpecialEquip].SetStringTable("ustr.equipmake.specialequipbutton");
	}

	protected override void OnDialogShow()
	{
		base.OnDialogShow();
		
		mTopControl = GetDialogChild("Top/PanelTopControl").GetComponent<PanelTopControl>();
		mTopControl.SetData(PanelTopControl.WhereType.ForgePanel);
		
		// Must come before Refresh, which indexes mDicPanel by the selected type and would throw
		// while that type is still None.
		OnBtnForgeEquip();

		Refresh();
	}

	public void Refresh()
	{
		mDicPanel[mSelectedPanelType].Refresh();
	}

	public void RefreshTop()
	{
		mTopControl.RefreshAll();
	}

	void Update()
	{
		if(BlackSmithState.Smile == mBlackSmithState)
		{
			var dt = DateTime.Now;
			var ts = dt-mStartTime;
			var sec = ts.TotalMilliseconds;
			// 4000 ms after the last SetBlackSmithSmile, checked once per frame.
			if (sec >= 4000)
			{
				SetBlackSmithNormal();
			}
		}
	}

	public void SetBlackSmithNormal()
	{
		// Does nothing when already normal, so the balloon is not hidden again.
		if(BlackSmithState.Normal == mBlackSmithState) return;

		mBlackSmithState = BlackSmithState.Normal;
		mSpCharacter.spriteName = "npc_blacksmith_normal";
		mNPCBalloon.HideMessage();
	}

	/// <summary>
	/// Calling this again restarts the four-second window, because mStartTime is reset at the end.
	/// </summary>
	public void SetBlackSmithSmile( bool isRare )
	{
		mBlackSmithState = BlackSmithState.Smile;
		mSpCharacter.spriteName = "npc_blacksmith_smile";
		
		if( isRare )
		{
			mNPCBalloon.DelayTime = 0;
			mNPCBalloon.ShowMessage( StringTable.Get( "str.npc.blacksmith.tseq.default.006" ), true );
		}
		else
		{
			var notRareMsgs = new List<string>();
			notRareMsgs.Add( "str.npc.blacksmith.tseq.default.004" );
			notRareMsgs.Add( "str.npc.blacksmith.tseq.default.005" );
			
			// Picks index 0 or 1, one of the two common lines.
			var randomize = UnityEngine.Random.Range( 0, notRareMsgs.Count );
			mNPCBalloon.DelayTime = 0;
			mNPCBalloon.ShowMessage( StringTable.Get(notRareMsgs[randomize]), true );
		}

		mStartTime = System.DateTime.Now;
	}

	private void CheckTutorial()
	{
		// Runs the tutorial until it completes. The flag is set only when it reports completion,
		// so a run that does not complete starts again on the next call.
		if (SettingDataManager.instance.ShowTutorialStarEssence) return;
		
		TutorialBase tut = (TutorialBase)GlobalGOHolder.MainGameObject.AddComponent(typeof(TutorialStarEssence));
		tut.Run((tu, completed)=>
		{
			if (completed)
			{
				SettingDataManager.instance.ShowTutorialStarEssence = true;
			}
		});
	}

	/// <summary>
	/// Hides the old panel and shows the new one only when they differ; force refreshes the same
	/// type again. The type must be a key of mDicPanel, so SpecialEquip would throw
	/// KeyNotFoundException.
	/// </summary>
	public void SelectPanel(PanelType sp, bool force = false)
	{
		PanelType prevPanelType = mSelectedPanelType;
		mSelectedPanelType = sp;

		if (prevPanelType != sp || force)
		{
			var prevPanel = mPanel;
			mPanel = mDicPanel[mSelectedPanelType];
			if (prevPanel != mPanel)
			{
				if (prevPanel != null)
				{
					prevPanel.Show(false);
				}

				mPanel.Show(true);
			}

			mPanel.Refresh();
		}
	}

	private void SetTabSelected(PanelType panelType)
	{
		foreach (var kv in mDicTab)
		{
			kv.Value.SetActive(kv.Key == panelType);
		}
	}

	void OnBtnForgeEquip()
	{
		SelectPanel(PanelType.ForgeEquip);
		SetTabSelected(PanelType.ForgeEquip);
	}

	void OnBtnSpecialEquip()
	{
		Toast.Show(StringTable.Get("ustr.update"));
	}

	public void BlockButtons(bool isBlock){
		NGUITools.SetActive(mFrontCollider, isBlock);
	}
	
}
