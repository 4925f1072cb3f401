using UnityEngine;

/// <summary>
/// The clan emblem picker: a tab of free emblems and a tab of purchasable (extra) ones. The
/// shown panel reports each selection back through OnSelectEmblem, which shows it in the preview.
/// </summary>
public class DlgClan_Emblem : Dialog
{
    public static string Path = "UI/Clan/DlgClan_Emblem";

    /// <summary>DT_Manage: the clan's own emblem is changed on the server; DT_Create: only picked for a new clan.</summary>
    public enum DialogType
    {
        DT_Create,
        DT_Manage
    }

    private DlgClan_Emblem_BasePanel mFreePanel;
    private DlgClan_Emblem_BasePanel mExtraPanel;
    private UISprite mSpPreview;

    private Protocol.MsgClanEmblemData mClanEmblem;
    private DialogType mDialogType = DialogType.DT_Create;

    protected override void OnDialogInit()
    {
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
        SetDialogBtnHandler("Tabs/BtnFree", "OnBtnFree");
        SetDialogBtnHandler("Tabs/BtnExtra", "OnBtnExtra");
        mSpPreview = GetDialogChild("Preview/Emblem").GetComponent<UISprite>();
        mFreePanel = GetDialogChild("Panels/FreeEmblemPanel").GetComponent<DlgClan_Emblem_FreeEmblemPanel>();
        mExtraPanel = GetDialogChild("Panels/ExtraEmblemPanel").GetComponent<DlgClan_Emblem_ExtraEmblemPanel>();
        mExtraPanel.Show(false);
    }

    /// <summary>Call before the first refresh: the emblem now chosen (null for none) and what the choice is for.</summary>
    public void SetData(Protocol.MsgClanEmblemData clanEmblem, DialogType dialogType)
    {
        mClanEmblem = clanEmblem;
        mDialogType = dialogType;
    }

    /// <summary>Keeps the tab that is shown (the free one when the dialog opens), as when a message box above it closes.</summary>
    protected override void OnDialogRefresh()
    {
        if (mExtraPanel.gameObject.activeSelf)
        {
            ShowPanel(mExtraPanel, mFreePanel);
        }
        else
        {
            ShowPanel(mFreePanel, mExtraPanel);
        }
    }

    private void OnBtnFree()
    {
        ShowPanel(mFreePanel, mExtraPanel);
    }

    private void OnBtnExtra()
    {
        ShowPanel(mExtraPanel, mFreePanel);
    }

    private void ShowPanel(DlgClan_Emblem_BasePanel show, DlgClan_Emblem_BasePanel hide)
    {
        hide.Show(false);
        show.Show(true);
        show.SetData(gameObject, mClanEmblem, mDialogType);
        show.Refresh();
    }

    /// <summary>Sent by the panels each time an emblem is selected.</summary>
    private void OnSelectEmblem(Protocol.MsgClanEmblemData clanEmblem)
    {
        mClanEmblem = clanEmblem;
        mSpPreview.spriteName = clanEmblem != null ? clanEmblem.icon : string.Empty;
    }
}
