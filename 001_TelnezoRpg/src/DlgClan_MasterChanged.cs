/*
 * Extends DlgClan_BattleInfo for the master-changed notice. It adds the user's clan name and shows
 * the clan emblem on both sides. It also overrides the my-clan button to open the clan panel in
 * the stage selection scene. That jump is refused with a toast while the season is being
 * calculated or when there is no current season.
 */
using UnityEngine;

public class DlgClan_MasterChanged : DlgClan_BattleInfo
{
    public static string Path = "UI/Clan/Lobby/DlgClan_MasterChanged";

    protected override void OnDialogInit()
    {
        base.OnDialogInit();

        // With no clan, the name and emblem widgets keep their existing contents.
        Protocol.MsgClan myClan = TelnezoRpg.UserDataManager.instance.Clan;
        if (myClan != null)
        {
            UILabel cLName = GetDialogChild("ClanInfo/Name").GetComponent<UILabel>();
            if (cLName != null)
                cLName.text = myClan.name;

            UISprite emblemL = GetDialogChild("ClanInfo/Emblem/Left").GetComponent<UISprite>();
            UISprite emblemR = GetDialogChild("ClanInfo/Emblem/Right").GetComponent<UISprite>();
            if (emblemL != null && emblemR != null)
                emblemL.spriteName = emblemR.spriteName = TelnezoRpg.GameDataManager.instance.GetClanEmblem(myClan.emblem_id).icon;
        }
    }

    protected override void OnBtnMyClan()
    {
        if (TelnezoRpg.UserDataManager.instance.GetClanBattleSeasonState == Protocol.ClanBattleSeasonState.CBSS_CALC)
        {
            Toast.Show(TelnezoRpg.StringTable.Get("ustr.clan.season.calculating"), Toast.ToastTimeType.Normal, false);
            return;
        }

        // The panel choice is set before the scene check, so when SelectStageScene is already
        // current no switch happens and only this value changes.
        SelectStageScene.ShowPanel = SelectStageScene.PanelType.Clan;
        if (TelnezoRpg.SceneManager.CurrScene != "SelectStageScene")
        {
            Protocol.MsgClanSeason currentSeasonInfo = TelnezoRpg.GameDataManager.instance.GetCurrentClanSeason();
            if (currentSeasonInfo == null)
            {
                // The same calculating toast is shown when no current season is found.
                Toast.Show(TelnezoRpg.StringTable.Get("ustr.clan.season.calculating"), Toast.ToastTimeType.Normal, false);
                return;
            }
            TelnezoRpg.SceneManager.switchScene("SelectStageScene");
        }
    }
}
