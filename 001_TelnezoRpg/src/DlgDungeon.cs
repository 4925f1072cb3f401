using System;
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;

/// <summary>
/// The dungeon dialog of the stage select: a tab for each kind of dungeon, showing that kind's panel
/// (Contents/NAME, the panel's component on it). It opens on SelectStageScene.ShowDungeonSubStagePanel.
/// </summary>
public class DlgDungeon : Dialog
{
	public enum PanelType
	{
		AllDay,
		Guardian,
		SpecialGuardian,
		Dragon,
		Gold,
		Colossus,
		Lupin,
	}

	public static string Path = "UI/SelectStage/DlgDungeon";

	/// <summary>The panels the dialog has, and the uid key of the dungeon stage each shows (none: the panel finds its own).</summary>
	private static readonly Dictionary<PanelType, KeyValuePair<Type, string>> sPanels = new Dictionary<PanelType, KeyValuePair<Type, string>>
	{
		{ PanelType.SpecialGuardian, new KeyValuePair<Type, string>(typeof(DlgDungeon_Panel_SpecialGuardian), null) },
		{ PanelType.Gold, new KeyValuePair<Type, string>(typeof(DlgDungeon_Panel_Gold), "gold.dungeon") },
		{ PanelType.Colossus, new KeyValuePair<Type, string>(typeof(DlgDungeon_Panel_Colossus), null) },
		{ PanelType.Lupin, new KeyValuePair<Type, string>(typeof(DlgDungeon_Panel_Lupin), null) },
	};

	/// <summary>The panel of the dungeon kind that a dungeon stage's battle type names (the day's element dungeons otherwise).</summary>
	public static PanelType ConvertBattleTypeToDungeonPanel(BattleType battleType)
	{
		switch (battleType)
		{
			case BattleType.AncientDungeon: return PanelType.Guardian;
			case BattleType.DragonDungeon: return PanelType.Dragon;
			case BattleType.Lupin_Battle: return PanelType.Lupin;
			default: return PanelType.AllDay;
		}
	}

	protected override void OnDialogInit()
	{
		SetDialogBtnHandler("Top/BtnBack", "OnBtnClose");
		SetDialogBtnHandler("Tabs/BtnSpecialGuardian", "OnBtnSpecialGuardian");
		SetDialogBtnHandler("Tabs/BtnGold", "OnBtnGold");
		SetDialogBtnHandler("Tabs/BtnColossus", "OnBtnColossus");
		SetDialogBtnHandler("Tabs/BtnLupin", "OnBtnLupin");
	}

	protected override void OnDialogShow()
	{
		SelectPanel(sPanels.ContainsKey(SelectStageScene.ShowDungeonSubStagePanel) ? SelectStageScene.ShowDungeonSubStagePanel : PanelType.Gold);
	}

	/// <summary>Shows the panel of that kind (the others hide) with its dungeon stage, refreshed.</summary>
	public void SelectPanel(PanelType type)
	{
		foreach (PanelType other in sPanels.Keys)
		{
			if (other != type)
			{
				NGUITools.SetActive(GetDialogChild("Contents/" + other).gameObject, false);
			}
		}
		UnityEngine.GameObject go = GetDialogChild("Contents/" + type).gameObject;
		NGUITools.SetActive(go, true);
		DlgDungeon_Panel_Base panel = (DlgDungeon_Panel_Base)go.GetComponent(sPanels[type].Key);
		string stageKey = sPanels[type].Value;
		if (stageKey != null)
		{
			panel.SetData(GameDataManager.instance.GetDungeonStage(GameDataManager.instance.GetUidByString(stageKey)));
		}
		panel.Refresh(true);
	}

	private void OnBtnSpecialGuardian()
	{
		SelectPanel(PanelType.SpecialGuardian);
	}

	private void OnBtnGold()
	{
		SelectPanel(PanelType.Gold);
	}

	private void OnBtnColossus()
	{
		SelectPanel(PanelType.Colossus);
	}

	private void OnBtnLupin()
	{
		SelectPanel(PanelType.Lupin);
	}
}
