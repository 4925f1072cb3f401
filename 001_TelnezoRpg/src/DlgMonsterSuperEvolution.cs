/*
 * Runs a two-tab dialog whose tab panels are built from prefabs only the first time each tab is
 * chosen. After that, switching tabs only hides and shows the existing panels. OnDialogInit fills
 * mDicPanelInfo with one PanelInfo per tab and sets both tab labels to the unselected colour.
 * OnDialogShow then opens the SuperEvolution tab through LoadPanel, and mShowPanelType tracks
 * which tab is current. Each loaded panel gets a ParentDlg link back to this dialog.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using TelnezoRpg;
using Protocol;


public class DlgMonsterSuperEvolution : Dialog
{
	public static string Path = "UI/Lobby/SuperEvolution/DlgMonsterSuperEvolution";
	UIWidget mLeftBg;
	UIWidget mRightBg;



	/// <summary>
	/// With hideImmediately both backgrounds are switched off and left/right are ignored. Otherwise
	/// both are switched on and cross-faded over 0.5 seconds: the left one fades in when left is
	/// true, and the right one fades in when it is false.
	/// </summary>
	public void ShowBg(bool left, bool right, bool hideImmediately)
	{
		if (hideImmediately)
		{
			NGUITools.SetActive(this.mLeftBg.gameObject, false);
			NGUITools.SetActive(this.mRightBg.gameObject, false);
		}
		else
		{
			NGUITools.SetActive(this.mLeftBg.gameObject, true);
			NGUITools.SetActive(this.mRightBg.gameObject, true);
			if (left)
			{
				// Zeroing alpha first makes the fade-in start from invisible even if this
				// background was already showing.
				this.mLeftBg.alpha = 0f;
				TweenAlpha tw_lc = TweenAlpha.Begin(this.mLeftBg.gameObject, 0.5f, 1f, 0f);
				tw_lc.ResetToBeginning();
				tw_lc.Play();

				TweenAlpha tw_rc = TweenAlpha.Begin(this.mRightBg.gameObject, 0.5f, 0f, 0f);
				tw_rc.ResetToBeginning();
				tw_rc.Play();
			}
			else
			{
				this.mRightBg.alpha = 0f;
				TweenAlpha tw_lc = TweenAlpha.Begin(this.mRightBg.gameObject, 0.5f, 1f, 0f);
				tw_lc.ResetToBeginning();
				tw_lc.Play();

				TweenAlpha tw_rc = TweenAlpha.Begin(this.mLeftBg.gameObject, 0.5f, 0f, 0f);
				tw_rc.ResetToBeginning();
				tw_rc.Play();
			}
		}
		
	}

	protected override void OnDialogInit()
	{
		this.SetDialogBtnHandler("Top/BtnClose", "OnBtnClose");
		this.SetDialogBtnHandler("Top/BtnTabSuperEvolution", "OnBtnTab");
		this.SetDialogBtnHandler("Top/BtnTabStuffList", "OnBtnTab");

		this.mLeftBg = this.GetDialogChild("Bg/LeftSelected").GetComponent<UIWidget>();
		this.mRightBg = this.GetDialogChild("Bg/RightSelected").GetComponent<UIWidget>();

		// Both selection backgrounds start hidden before any tab is chosen.
		this.ShowBg(false, false, true);

		PanelInfo pComm = new PanelInfo();
		pComm.panelPrefabPath = "UI/Lobby/SuperEvolution/DlgMonsterSuperEvolutionSE";
		pComm.panelType = PanelType.SuperEvolution;
		pComm.panelRoot = this.GetDialogChild("Main/SuperEvolution");
		pComm.btnTxt = this.GetDialogChild("Top/BtnTabSuperEvolution/Txt").GetComponent<UILabel>();
		this.mDicPanelInfo.Add(pComm.panelType, pComm);

		PanelInfo pCom = new PanelInfo();
		pCom.panelPrefabPath = "UI/Lobby/SuperEvolution/DlgMonsterSuperEvolutionStuffList";
		pCom.panelType = PanelType.StuffList;
		pCom.panelRoot = this.GetDialogChild("Main/StuffList");
		pCom.btnTxt = this.GetDialogChild("Top/BtnTabStuffList/Txt").GetComponent<UILabel>();
		this.mDicPanelInfo.Add(pCom.panelType, pCom);

		// No panel is loaded yet, so this only sets each tab label to the unselected colour.
		foreach (var p in this.mDicPanelInfo.Values)
		{
			p.Select(false, this);
		}
	}

	/// <summary>
	/// Both tab buttons share this handler and are told apart by GameObject name. These names must
	/// match the hierarchy paths registered in OnDialogInit.
	/// </summary>
	void OnBtnTab(GameObject goBtn)
	{
		if (goBtn == null)
			return;

		if (goBtn.name == "BtnTabSuperEvolution")
		{
			this.LoadPanel(PanelType.SuperEvolution);
		}
		else if (goBtn.name == "BtnTabStuffList")
		{
			this.LoadPanel(PanelType.StuffList);
		}
	}


	/// <summary>
	/// Starting at None means the first LoadPanel always goes ahead. None has no dictionary entry,
	/// so there is nothing to hide on that first call.
	/// </summary>
	PanelType mShowPanelType = PanelType.None;
	void LoadPanel(PanelType pt)
	{
		// Clicking the tab that is already open does nothing.
		if (this.mShowPanelType == pt)
			return;

		PanelType hidePt = this.mShowPanelType;
		this.mShowPanelType = pt;

		if (this.mDicPanelInfo.ContainsKey(hidePt))
			this.mDicPanelInfo[hidePt].Select(false, this);
		if (this.mDicPanelInfo.ContainsKey(this.mShowPanelType))
			this.mDicPanelInfo[this.mShowPanelType].Select(true, this);
	}

	public enum PanelType
	{
		None,
		SuperEvolution,
		StuffList,
	}

	Dictionary<PanelType, PanelInfo> mDicPanelInfo = new Dictionary<PanelType, PanelInfo>();

	class PanelInfo
	{
		public PanelType panelType = PanelType.None;
		public string panelPrefabPath = string.Empty;
		public UILabel btnTxt;
		public DlgMonsterSuperEvolutionBasePanel panel;
		public Transform panelRoot;

		/// <summary>
		/// Colours the tab label for its state. When selected, it shows the panel, instantiating
		/// the prefab first if this is the first selection. If loading fails, nothing is shown,
		/// panel stays null, and the next selection tries again.
		/// </summary>
		public void Select(bool select, DlgMonsterSuperEvolution dlg)
		{
			if (select)
			{
				this.btnTxt.color = ColorHelper._19;
			}
			else
			{
				this.btnTxt.color = new Color(151f/255f, 111f/255f, 110f/255f);
			}
			
			if (select == true)
			{
				if (this.panel != null)
				{
					this.panel.Show();
				}
				else if (string.IsNullOrEmpty(this.panelPrefabPath) == false)
				{
					bool load = this.LoadPanel(dlg);
					if (load == true)
					{
						this.panel.Show();
					}
				}
			}
			else
			{
				if (this.panel != null)
				{
					this.panel.Hide();
				}
			}
		}

		/// <summary>
		/// Instantiates the prefab under panelRoot. The prefab root must carry a
		/// DlgMonsterSuperEvolutionBasePanel, and any missing step returns false without setting
		/// panel.
		/// </summary>
		bool LoadPanel(DlgMonsterSuperEvolution dlg)
		{
			if (string.IsNullOrEmpty(this.panelPrefabPath))
				return false;

			GameObject obj = ResourceManager.instance.Load(this.panelPrefabPath) as GameObject;
			if (obj != null)
			{
				GameObject panelObj = NGUITools.AddChild(this.panelRoot.gameObject, obj);
				if (panelObj != null)
				{
					DlgMonsterSuperEvolutionBasePanel pan = panelObj.GetComponent<DlgMonsterSuperEvolutionBasePanel>();
					if (pan != null)
					{
						this.panel = pan;
						this.panel.ParentDlg = dlg;
						return true;
					}
				}
			}

			return false;
		}
	}

	protected override void OnDialogShow()
	{
		Transform t = this.GetDialogChild("Top/PanelTopControl");
		if (t != null)
		{
			PanelTopControl p = t.GetComponent<PanelTopControl>();
			if (p != null)
			{
				p.SetData(PanelTopControl.WhereType.SuperEvolutionPanel);
			}
		}

		// Every show returns to the SuperEvolution tab, even if StuffList was open when the dialog
		// was last hidden.
		this.LoadPanel(PanelType.SuperEvolution);
	}
}
