/*
 * Runs a clan shop dialog with two tabs, one for coin donation and one for buying buffs, and each
 * tab button switches between its panel. OnDialogInit fills three lookup tables, keyed by panel
 * type or by button name. OnDialogShow hides every panel and makes this dialog its parent, and
 * OnDialogRefresh then reopens the remembered tab through SelectShopPanel. A tab click maps the
 * clicked object's name to a panel type and follows the same path: highlight the tab, then swap
 * the panel. The tables are filled only in init, so init must run before any refresh or click.
 */
using UnityEngine;
using System.Collections.Generic;
using TelnezoRpg;

public class DlgClanShop : Dialog {
    public static string Path = "UI/Lobby/Shop/DlgClanShop";

    private DlgClanShop.PanelType	mSelectedPanelType;
    public DlgClanShop.PanelType SelectedPanelType
    {
        get { return mSelectedPanelType; }
        set { mSelectedPanelType = value; }
    }

    private UIWidget mWdgCharacter;
    /// <summary>
    /// Panel currently on screen. It stays null until the first SelectPanel, which lets that first
    /// call through even when the type already matches.
    /// </summary>
    private DlgShop_BasePanel		mPanel;
    private Dictionary<DlgClanShop.PanelType, DlgShop_BasePanel> mDicPanel = 
                                                new Dictionary<DlgClanShop.PanelType, DlgShop_BasePanel> ();

    private Dictionary<DlgClanShop.PanelType, Common_Button_Tab>	mDicTab = new Dictionary<DlgClanShop.PanelType, Common_Button_Tab>();
    /// <summary>
    /// Maps a tab button's GameObject name to its panel type, so the hierarchy names must match
    /// these keys exactly; an unknown name makes OnTabClick throw KeyNotFoundException.
    /// </summary>
    private Dictionary<string, DlgClanShop.PanelType> mDicBtn = new Dictionary<string, DlgClanShop.PanelType>();
    private ClanShopTopControl mClanShopTopControl;

    public enum PanelType
    {
        None,
        ClanCoin,
        ClanBuff
    }

    protected override void OnDialogInit()
    {
        base.OnDialogInit();
        SetDialogBtnHandler("Top/BtnClose", "OnBtnClose");
        SetDialogBtnHandler("Main/Btns/BtnClanCoin", "OnTabClick");
        SetDialogBtnHandler("Main/Btns/BtnClanBuff", "OnTabClick");
        mClanShopTopControl = GetDialogChild("Top/ClanShopTopControl").GetComponent<ClanShopTopControl>();
        mWdgCharacter = GetDialogChild("ShopNPC/LeftPanel/Character").GetComponent<UIWidget>();

        // PANELS
        mDicPanel[PanelType.ClanCoin] = GetDialogChild("Main/Panels/PanelClanCoin").GetComponent<DlgClanShop_ClanCoinPanel> ();
        mDicTab[PanelType.ClanCoin] = GetDialogChild("Main/Btns/BtnClanCoin").GetComponent<Common_Button_Tab>();
        mDicTab[PanelType.ClanCoin].SetStringTable("ustr.clan.coin.donation");
        mDicBtn["BtnClanCoin"] = PanelType.ClanCoin;

        mDicPanel[PanelType.ClanBuff] = GetDialogChild("Main/Panels/PanelClanBuff").GetComponent<DlgClanShop_ClanBuffPanel>();
        mDicTab[PanelType.ClanBuff] = GetDialogChild("Main/Btns/BtnClanBuff").GetComponent<Common_Button_Tab>();
        mDicTab[PanelType.ClanBuff].SetStringTable("ustr.clan.buff.buy");
        mDicBtn["BtnClanBuff"] = PanelType.ClanBuff;        

        mSelectedPanelType = PanelType.ClanCoin;
        NGUITools.SetActive(mDicTab[PanelType.ClanCoin].gameObject, true);        
    }

    protected override void OnDialogShow()
    {
        base.OnDialogShow();
        foreach (DlgShop_BasePanel panel in mDicPanel.Values)
        {
            panel.ParentDlg = this;
            panel.Show(false);
        }
    }

    protected override void OnDialogRefresh() {
        base.OnDialogRefresh();
        SelectShopPanel( mSelectedPanelType );
    }

    public void SelectShopPanel( DlgClanShop.PanelType pt )
    {
        UpdateTabSelected(pt);
        SelectPanel( pt );
    }

    private void UpdateTabSelected(DlgClanShop.PanelType panelType)
    {
        foreach (var pair in mDicTab)
        {
            pair.Value.SetActive(pair.Key == panelType);
        }
    }

    public void SelectPanel( DlgClanShop.PanelType pt )
    {
        // Skips re-showing when the requested panel is already up. On the first call after init,
        // mPanel is null, so the call falls through even though mSelectedPanelType already holds
        // ClanCoin.
        if ( mSelectedPanelType == pt && mPanel != null ) 
        {
            return;
        }
        
        if ( mPanel != null ) 
        {
            mPanel.Show( false );
        }
        
        mSelectedPanelType = pt;
        // Only ClanCoin and ClanBuff are registered, so passing PanelType.None here throws
        // KeyNotFoundException.
        mPanel = mDicPanel[mSelectedPanelType];
        mPanel.Show( true );
        mPanel.Refresh();
    }

    private void OnTabClick(GameObject go)
    {
        PanelType type = mDicBtn[go.name];
        UpdateTabSelected(type);
        SelectPanel(type);
    }
}
