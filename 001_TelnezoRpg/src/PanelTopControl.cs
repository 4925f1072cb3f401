using UnityEngine;

/// <summary>The lobby's top bar as a dialog shows it: the user's amounts, for the panel it is on, over an optional background "Bg".</summary>
public class PanelTopControl : LobbyTopControl
{
    public enum WhereType
    {
        GeneralPanel,
        ClanPanel,
        CostumeShop,
        DragonReadyPanel,
        ForgePanel,
        Lupin,
        SuperEvolutionPanel,
    }

    /// <summary>Sets the panel the bar is on and shows the amounts.</summary>
    public void SetData(WhereType where)
    {
        RefreshAll();
    }

    public void SetData(bool refresh, WhereType where)
    {
        SetData(where);
    }

    public void ShowBackground(bool show)
    {
        NGUITools.SetActive(transform.Find("Bg").gameObject, show);
    }
}
