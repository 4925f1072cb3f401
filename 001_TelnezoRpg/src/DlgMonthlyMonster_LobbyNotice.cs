/*
 * Shows a lobby notice for a monthly monster season. SetData stores the season data and an
 * optional monthly record, then calls Refresh. Refresh fills the period, title and subtitle labels
 * from the string table and moves the info block. Whether the monthly record is present decides
 * the layout, the subtitle and whether an NPC talk plays. The confirm and cancel buttons report
 * true or false through SetOnDeleBtnClick, if it is set, and then close the dialog.
 */
using UnityEngine;

public class DlgMonthlyMonster_LobbyNotice : Dialog
{
    public static string Path = "UI/Lobby/MonthlyMonster/DlgMonthlyMonster_LobbyNotice";

    public delegate void OnDeleBtnClick(bool isConfirm);
    /// <summary>
    /// Optional callback: it receives true from the confirm button and false from the cancel
    /// button, just before the dialog closes.
    /// </summary>
    public OnDeleBtnClick SetOnDeleBtnClick;

    Protocol.MsgMonthlyMonsterSeasonData mMonsterSeasonData = null;
    Protocol.MsgMonthlyMonsterData mMonthlyMonsterData = null;

    protected override void OnDialogInit()
    {
        // The handler strings here match the names of the two button methods below.
        SetDialogBtnHandler("Anchor/BtnConfirm", "OnBtnConfirm");
        SetDialogBtnHandler("Anchor/BtnCancel", "OnBtnCancel");
    }

    public void SetData(Protocol.MsgMonthlyMonsterSeasonData monsterSeasonData, Protocol.MsgMonthlyMonsterData monthlyMonsterData = null)
    {
        mMonsterSeasonData = monsterSeasonData;
        mMonthlyMonsterData = monthlyMonsterData; //신규 시즌 정보 표시(null) 혹은 이전 달 사용이력 정보 표시

        Refresh();
    }

    void Refresh()
    {
        if (mMonsterSeasonData == null)
            return;

        // True whenever a monthly record was passed to SetData. It hides the Panel, uses the
        // NewSubSeason position and the released subtitle, and plays the NPC talk.
        bool isNewMonth = mMonthlyMonsterData == null ? false : true;

        UILabel txtPeriod = GetDialogChild("Anchor/Contents/Info/Period/Label").GetComponent<UILabel>();

        var openDate = GameTime.GetDateTimeFromUnixTime(mMonsterSeasonData.open_date);
        var closeDate = GameTime.GetDateTimeFromUnixTime(mMonsterSeasonData.close_date);

        txtPeriod.text = string.Format("{0} ~ {1}", openDate.ToString("MM/dd HH:mm"), closeDate.ToString("MM/dd HH:mm"));
        // Fills the localized period pattern with eight values in order: open month, day, hour and
        // minute, then close month, day, hour and minute.
        txtPeriod.text = string.Format(TelnezoRpg.StringTable.Get("ustr.period"), openDate.Month, openDate.Day, openDate.Hour, openDate.Minute, closeDate.Month, closeDate.Day, closeDate.Hour, closeDate.Minute);

        NGUITools.SetActive(GetDialogChild("Anchor/Contents/Panel").gameObject, !isNewMonth);

        Vector3 posInfo = Vector3.zero;
        string subTitleText = string.Empty;
        if (isNewMonth)
        {
            posInfo = GetDialogChild(@"Anchor/Contents/InfoPosition/NewSubSeason").localPosition;
            subTitleText = TelnezoRpg.StringTable.Get("ustr.lobby.monthly.monster.new.monster.relaeased");

            NPCTalkManager.instance.PlayNPCTalkSequence(TelnezoRpg.GameDataManager.instance.GetUidByString("npc.month.info.001"));
        }
        else
        {
            posInfo = GetDialogChild(@"Anchor/Contents/InfoPosition/NewSeason").localPosition;
            subTitleText = TelnezoRpg.StringTable.Get("ustr.lobby.monthly.monster.updated");
        }

        Transform trInfo = GetDialogChild("Anchor/Contents/Info");
        trInfo.localPosition = posInfo;

        UILabel txtInfoTitle = GetDialogChild("Anchor/Contents/Info/Title").GetComponent<UILabel>();
        // Line breaks in the title string are replaced with spaces.
        txtInfoTitle.text = Utils.ReplaceNewLine(TelnezoRpg.StringTable.Get("ustr.lobby.monthly.monster"), " ");

        UILabel txtInfoSubTitle = GetDialogChild("Anchor/Contents/Info/SubTitle").GetComponent<UILabel>();
        txtInfoSubTitle.text = subTitleText;
    }

    void OnBtnConfirm()
    {
        if (SetOnDeleBtnClick != null)
        {
            SetOnDeleBtnClick.Invoke(true);
        }

        OnBtnClose();
    }

    void OnBtnCancel()
    {
        if (SetOnDeleBtnClick != null)
        {
            SetOnDeleBtnClick.Invoke(false);
        }

        OnBtnClose();
    }
}
