using System.Collections.Generic;

/// <summary>
/// The gacha shop: the summon and the equipment panels, one shown at a time by its tab. It opens on
/// the summon panel, under the banner of the ticket festival that runs.
/// </summary>
public class DlgGachaShop : Dialog
{
	public static string Path = "UI/Lobby/GachaShop/DlgGachaShop";

	public enum PanelType { None = 0, Summon, Equip }

	private PanelType mSelectedPanelType;
	private readonly Dictionary<PanelType, DlgGachaShop_BasePanel> mDicPanel = new Dictionary<PanelType, DlgGachaShop_BasePanel>();

	protected override void OnDialogInit()
	{
		SetDialogBtnHandler("BtnClose", "OnBtnClose");
		SetDialogBtnHandler("Btns/BtnSummon", "OnBtnSummon");
		SetDialogBtnHandler("Btns/BtnEquip", "OnBtnEquip");

		mDicPanel[PanelType.Summon] = GetDialogChild("Contents/SummonPanel").GetComponent<DlgGachaShop_SummonPanel>();
		mDicPanel[PanelType.Equip] = GetDialogChild("Contents/EquipPanel").GetComponent<DlgGachaShop_EquipPanel>();
		foreach (DlgGachaShop_BasePanel panel in mDicPanel.Values)
		{
			panel.ParentDlg = this;
			panel.Show(false);
		}
	}

	protected override void OnDialogShow()
	{
		base.OnDialogShow();
		SelectPanel(PanelType.Summon);
		// The running ticket festival's banner.
		Protocol.MsgGachaShopEvent festival = TelnezoRpg.UserDataManager.instance.CurrGachaShopEvent;
		DlgTicketFestival_Banner banner = GetDialogChild("TicketFestival_Banner").GetComponent<DlgTicketFestival_Banner>();
		bool ticket = festival != null && festival.festival_type >= Protocol.MsgGachaShopEvent.GachaShopEventType.TICKET;
		NGUITools.SetActive(banner.gameObject, ticket);
		if (ticket)
		{
			banner.SetData(festival);
		}
	}

	/// <summary>Shows the panel from its start; the panel already shown stays as it is.</summary>
	public void SelectPanel(PanelType panelType)
	{
		if (panelType == mSelectedPanelType)
		{
			return;
		}
		if (mSelectedPanelType != PanelType.None)
		{
			mDicPanel[mSelectedPanelType].Show(false);
		}
		mSelectedPanelType = panelType;
		DlgGachaShop_BasePanel shown = mDicPanel[panelType];
		shown.Show(true);
		shown.ResetPosition();
		shown.Refresh();
	}

	private void OnBtnSummon()
	{
		SelectPanel(PanelType.Summon);
	}

	private void OnBtnEquip()
	{
		SelectPanel(PanelType.Equip);
	}
}
