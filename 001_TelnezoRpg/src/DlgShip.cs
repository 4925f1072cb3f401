/*
 * Hosts the airship dialog, which has two content panels, Select and Module, each paired with a
 * tab button under Main/Btns. OnDialogInit finds the panels, the tabs and the top control and
 * wires the buttons. Every dialog refresh resets the view to Select. A tab click stores the chosen
 * type and calls Refresh, which shows only the matching panel and marks only the matching tab
 * active. A successful module upgrade response refreshes the top control.
 */
using TelnezoRpg;
using System.Collections.Generic;

using Protocol;
using Clover;

public class DlgShip : Dialog
{
    public static string Path = "UI/Lobby/Ship/DlgShip";
    
    private enum PanelType
    {
        Select = 1,
        Module = 2,
    }

    private Dictionary<PanelType, DlgShip_BasePanel> mDicNameToPanel;
    private Dictionary<PanelType, Common_Button_Tab> mDicNameToTab;

    /// <summary>
    /// Starts as Select, and OnDialogRefresh sets Select again, so each dialog refresh goes back to
    /// the first tab whatever was picked before.
    /// </summary>
    private PanelType mPanelType = PanelType.Select;
    private PanelTopControl mPanelTopControl;

    protected override void OnDialogInit()
    {
        // Panel
        mPanelTopControl = GetDialogChild("Top/PanelTopControl").GetComponent<PanelTopControl>();

        mDicNameToPanel = new Dictionary<PanelType, DlgShip_BasePanel>();
        mDicNameToTab = new Dictionary<PanelType, Common_Button_Tab>();

        mDicNameToPanel.Add(PanelType.Select, GetDialogChild("Main/Contents/DlgShip_SelectPanel").GetComponent<DlgShip_BasePanel>());
        mDicNameToPanel.Add(PanelType.Module, GetDialogChild("Main/Contents/DlgShip_ModulePanel").GetComponent<DlgShip_BasePanel>());

        // 버튼 텝
        mDicNameToTab.Add(PanelType.Select, GetDialogChild("Main/Btns/BtnSelect").GetComponent<Common_Button_Tab>());
        mDicNameToTab[PanelType.Select].SetStringTable(StringTable.Get(StringTable.ID.USTR_USER_INFO_AIRSHIP_SKIN_SELECT));

        mDicNameToTab.Add(PanelType.Module, GetDialogChild("Main/Btns/BtnModule").GetComponent<Common_Button_Tab>());
        mDicNameToTab[PanelType.Module].SetStringTable(StringTable.Get(StringTable.ID.USTR_USER_INFO_AIRSHIP_MODULE));

        SetDialogBtnHandler("Main/Btns/BtnSelect", "OnBtnSelect");
        SetDialogBtnHandler("Main/Btns/BtnModule", "OnBtnModule");

        SetDialogBtnHandler("Top/BtnClose", "OnBtnClose");
    }

    protected override void OnDialogRefresh()
    {
        SetPanelType(PanelType.Select);

        Refresh();
    }

    private void SetPanelType(PanelType t)
    {
        mPanelType = t;
    }

    private void Refresh()
    {
        UpdatePanel();
        UpdateBtnTap();
    }

    private void UpdatePanel()
    {
        foreach (var item in mDicNameToPanel)
        {
            // Showing a panel also makes that panel run its own Refresh; hiding a panel only
            // deactivates it.
            item.Value.Show(item.Key == mPanelType);
        }
    }

    private void UpdateBtnTap()
    {
        foreach (var item in mDicNameToTab)
        {
            item.Value.SetActive(item.Key == mPanelType);
        }
    }

    private void OnBtnSelect()
    {
        SetPanelType(PanelType.Select);

        Refresh();
    }

    private void OnBtnModule()
    {
        SetPanelType(PanelType.Module);

        Refresh();
    }

    public void OnPacketRspShipModuleUpgrade(HttpResponseCode httpCode, Result resCode, RspUserShipModuleUpgrade rsp)
    {
        if (Check.IsRspOk(httpCode, resCode) == true)
        {
            // Only a successful response refreshes the top bar; failed responses change nothing
            // here.
            mPanelTopControl.RefreshAll();
        }
    }
}
