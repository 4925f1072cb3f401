/*
 * Dialog for the dark contract with two panels: one for the current season's contractor and one
 * for the user's active contract bonuses. SetPanelType picks the panel the next refresh shows.
 * UpdatePanel hides both panels, then shows the chosen one only if its data exists. Both panels
 * call back to swap the character texture and replay its tweens, and the bonus panel's final bonus
 * closes the dialog. A successful dark-contract response plays the start script, and when that
 * reports back the dialog switches to the bonus panel.
 */
using UnityEngine;
using System;
using Protocol;
using TelnezoRpg;

public class DlgDarkContract : Dialog
{
    public enum PanelType
    {
        ContractPanel,
        BonusPanel,
    };

    public static string Path = "UI/Lobby/Contract/DlgDarkContract";

    /// <summary>
    /// ContractPanel unless SetPanelType is called before the refresh.
    /// </summary>
    PanelType mSelectedPanelType = PanelType.ContractPanel;

    TweenAlpha mTACharacter;
    TweenPosition mTPCharacter;
    UITexture mTexCharacter;

    DlgDarkContract_ContractPanel mContractPanel;
    DlgDarkContract_BonusPanel mBonusPanel;

    protected override void OnDialogInit()
    {
        mTACharacter = GetDialogChild("Character").GetComponent<TweenAlpha>();
        mTPCharacter = GetDialogChild("Character").GetComponent<TweenPosition>();
        mContractPanel = GetDialogChild("ContractPanel").GetComponent<DlgDarkContract_ContractPanel>();
        mBonusPanel = GetDialogChild("BonusPanel").GetComponent<DlgDarkContract_BonusPanel>();
        mTexCharacter = GetDialogChild("Character").GetComponent<UITexture>();

        SetDialogBtnHandler("BtnClose", "OnBtnClose");

        mContractPanel.SetOnDeleUpdateCharacter = (string textureName) =>
        {
            UpdateCharacter(textureName);
            return true;
        };

        mBonusPanel.SetOnDeleUpdateCharacter = (string textureName) =>
        {
            UpdateCharacter(textureName);
            return true;
        };

        mBonusPanel.SetOnDeleGetFinalBonus = () =>
        {
            OnBtnClose();
            return true;
        };

        // Both panels are shown once at init; UpdatePanel hides them again on each refresh.
        mContractPanel.Show(true);
        mBonusPanel.Show(true);
    }

    protected override void OnDialogRefresh()
    {
        UpdatePanel();
    }

    public void SetPanelType(PanelType pt)
    {
        mSelectedPanelType = pt;
    }

    void UpdatePanel()
    {
        // If the chosen panel's data is missing, both panels stay hidden.
        mContractPanel.Show(false);
        mBonusPanel.Show(false);

        if (mSelectedPanelType == PanelType.ContractPanel)
        {
            UpdateContractPanel();
        }
        else if (mSelectedPanelType == PanelType.BonusPanel)
        {
            UpdateBonusPanel();
        }
    }

    void UpdateContractPanel()
    {
        // The user's TimeZone offset is added to server UTC before conversion, so the daily bonus
        // season is looked up for the user's local date.
        DateTime now = GameTime.GetDateTimeFromUnixTime(GameTime.ServerUtcNow + UserDataManager.instance.User.TimeZone);
        MsgDailyBonusSeason msgDailyBonusSeason = GameDataManager.instance.GetDailyBonusSeason(now);
        if (msgDailyBonusSeason == null)
            return;

        // The season's dark_contractor uid selects the contractor season the panel displays.
        MsgContractorSeason msgContractorSeason = GameDataManager.instance.GetContractorSeasonByUid(msgDailyBonusSeason.dark_contractor);
        if (msgContractorSeason == null)
            return;

        mContractPanel.SetData(msgContractorSeason);
        mContractPanel.Show(true);
    }

    void UpdateBonusPanel()
    {
        if (UserDataManager.instance.DarkContract == null)
            return;

        mBonusPanel.SetData(UserDataManager.instance.DarkContract);
        mBonusPanel.Show(true);
    }

    void UpdateCharacter(string textureName)
    {
        string texturePath = string.Format("UI/Lobby/Contract/Src/{0}", textureName);
        // Loads the texture from UI/Lobby/Contract/Src/ followed by the given name.
        mTexCharacter.mainTexture = MonoBehaviourSingleton<ResourceManager>.instance.Load(texturePath, typeof(Texture)) as Texture;

        mTACharacter.enabled = true;
        mTPCharacter.enabled = true;

        // Enabling and resetting both tweens replays the fade and slide on every character change.
        mTACharacter.ResetToBeginning();
        mTPCharacter.ResetToBeginning();
    }

    public void OnPacketRspDarkContract(Clover.HttpResponseCode httpCode, Result resCode, RspDarkContract rsp)
    {
        if (Clover.Check.IsRspOk(httpCode, resCode))
        {
            DlgContract_Script dlg = Create<DlgContract_Script>(true);
            dlg.SetData(DlgContract_Script.MessageType.Start, UserDataManager.instance.DarkContract);
            dlg.SetOnDialogMsg = (string dlgMsg) =>
            {
                // Once the start script reports back, the dialog switches to the bonus panel and
                // announces the start with a toast.
                mSelectedPanelType = PanelType.BonusPanel;
                UpdatePanel();

                Toast.Show(StringTable.Get("ustr.contract.start"), Toast.ToastTimeType.Normal);
            };
        }
        else
        {
            // Any failed response goes to the common error dialog for its result code.
            Utils.ShowCommonErrorDialog(resCode);
        }
    }
}
