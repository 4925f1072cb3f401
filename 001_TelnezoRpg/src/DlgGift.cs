/*
 * Runs a gift dialog with three tabbed panels: friend, system and monster gifts. Init binds the
 * buttons by name and stores each panel and its tab button in dictionaries keyed by PanelType,
 * with every panel hidden. Each show updates the gift data, writes a count badge on every tab and
 * opens one tab. Every tab handler calls SelectPanel, which swaps the visible panel and refreshes
 * it, then SetTabSelected for the tab state. Panels keep a ParentDlg back-reference and call
 * UpdateMsgCount on it when they refresh.
 */
using UnityEngine;
using System.Collections.Generic;
using TelnezoRpg;

public class DlgGift : Dialog
{
	public static string Path = "UI/Lobby/Gift/DlgGift";

    public enum PanelType { None = 0, Friend, System, Monster }

    /// <summary>
    /// Starts as None, the enum default, so the first SelectPanel call always counts as a change.
    /// </summary>
    PanelType mSelectedPanelType;
    public PanelType SelectedPanel { get { return mSelectedPanelType; } }
    
    /// <summary>
    /// Panel now on screen, or null before the first selection.
    /// </summary>
    DlgGift_BasePanel mPanel = null;
    /// <summary>
    /// Both dictionaries are filled only in OnDialogInit. Indexing them with a type that has no
    /// entry, such as None, throws KeyNotFoundException.
    /// </summary>
    Dictionary<PanelType, DlgGift_BasePanel> mDicPanel = new Dictionary<PanelType, DlgGift_BasePanel>();
    Dictionary<PanelType, Common_Button_Tab> mDicTab = new Dictionary<PanelType, Common_Button_Tab>();

    protected override void OnDialogInit()
	{
		SetDialogBtnHandler("BtnClose", "OnBtnClose");
        SetDialogBtnHandler("Btns/BtnFriend", "OnBtnFriend");
        SetDialogBtnHandler("Btns/BtnSystem", "OnBtnSystem");
        SetDialogBtnHandler("Btns/BtnMonster", "OnBtnMonster");

        {
            DlgGift_BasePanel panel = GetDialogChild("Contents/SystemPanel").GetComponent<DlgGift_SystemPanel>();
            panel.ParentDlg = this;
            // Hiding deactivates the panel's GameObject, which also unregisters its packet handler
            // through the base class OnDisable.
            panel.Show(false);
            mDicPanel[PanelType.System] = panel;

            mDicTab[PanelType.System] = GetDialogChild("Btns/BtnSystem").GetComponent<Common_Button_Tab>();
            mDicTab[PanelType.System].SetStringTable("ustr.gift.tab.system");
        }

        {
            DlgGift_BasePanel panel = GetDialogChild("Contents/FriendPanel").GetComponent<DlgGift_FriendPanel>();
            panel.ParentDlg = this;
            panel.Show(false);
            mDicPanel[PanelType.Friend] = panel;        

            mDicTab[PanelType.Friend] = GetDialogChild("Btns/BtnFriend").GetComponent<Common_Button_Tab>();
            mDicTab[PanelType.Friend].SetStringTable("ustr.gfit.tab.friend");
        }

        {
            DlgGift_BasePanel panel = GetDialogChild("Contents/MonsterPanel").GetComponent<DlgGift_MonsterPanel>();
            panel.ParentDlg = this;
            panel.Show(false);
            mDicPanel[PanelType.Monster] = panel;

            mDicTab[PanelType.Monster] = GetDialogChild("Btns/BtnMonster").GetComponent<Common_Button_Tab>();
            mDicTab[PanelType.Monster].SetStringTable("ustr.gift.tab.monster");
        }
    }

    protected override void OnDialogShow()
    {
        base.OnDialogShow();

        // Runs before the badge counts and the tab choice below read the gift lists.
        UserDataManager.instance.UpdateGifts(true);

        // Message Count
        UpdateMsgCount(PanelType.Friend);
        UpdateMsgCount(PanelType.System);
        UpdateMsgCount(PanelType.Monster);

        // Opens Friend only when friend gifts exist and system gifts don't: 3 friend and 0 system
        // gives Friend, 3 and 1 gives System, and 0 friend gives System.
        if (UserDataManager.instance.GetUserGift(Protocol.MsgUserGift.GiftSenderType.Friend).Count > 0 &&
            UserDataManager.instance.GetUserGift(Protocol.MsgUserGift.GiftSenderType.System).Count == 0)
        {
            OnBtnFriend();
        }
        else
        {
            OnBtnSystem();
        }
    }

    /// <summary>
    /// Selecting the same type again does nothing unless force is true. With force, the panel is
    /// unchanged, so only Refresh runs. Going from System to Friend hides System, shows Friend,
    /// then refreshes Friend.
    /// </summary>
    public void SelectPanel(PanelType sp, bool force = false)
    {
        PanelType lastSelectedPanelType = mSelectedPanelType;
        mSelectedPanelType = sp;

        if (lastSelectedPanelType != sp || force)
        {
            DlgGift_BasePanel originalPanel = mPanel;
            mPanel = mDicPanel[mSelectedPanelType];

            if (originalPanel != mPanel)
            {
                if (originalPanel != null)
                {
                    originalPanel.Show(false);
                }

                mPanel.Show(true);
            }

            mPanel.Refresh();
        }
    }

    private void SetTabSelected(PanelType panelType) 
    {
        // Passes true only to the tab whose key matches and false to all others.
        foreach (KeyValuePair<PanelType, Common_Button_Tab> pair in mDicTab) 
        {
            pair.Value.SetActive(pair.Key == panelType);
        }
    }

    public void UpdateMsgCount(PanelType panelType)
    {
        int count = 0;

        // Looked up before the switch, so an unknown type throws here.
        Common_Button_Tab tab = mDicTab[panelType];

        switch (panelType) 
        {
            case PanelType.System:
                count = UserDataManager.instance.GetUserGift(Protocol.MsgUserGift.GiftSenderType.System).Count;
                break;
            case PanelType.Friend:
                count = UserDataManager.instance.GetUserGift(Protocol.MsgUserGift.GiftSenderType.Friend).Count;
                break;
            case PanelType.Monster:
                // Monster counts come from the instant-monster list, not from a GiftSenderType
                // list.
                count = UserDataManager.instance.GetUserGiftInstantMonster().Count;
                break;
        }

        // A count of 0 still sets the badge, to "0".
        tab.SetBadge(count.ToString());
    }

    /// <summary>
    /// Bound by name in OnDialogInit, through the "OnBtnFriend" string.
    /// </summary>
    void OnBtnFriend()
    {
        SelectPanel(PanelType.Friend);
        SetTabSelected(PanelType.Friend);
    }

    void OnBtnSystem()
    {
        SelectPanel(PanelType.System);
        SetTabSelected(PanelType.System);
    }

    void OnBtnMonster()
    {
        SelectPanel(PanelType.Monster);
        SetTabSelected(PanelType.Monster);
    }
}
