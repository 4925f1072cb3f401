/*
 * Hosts the light contract screen and switches between a contract-choice panel and a
 * bonus-progress panel. Callers pick the panel with SetPanelType; the choice takes effect on the
 * next refresh. Each refresh hides both panels, then shows only the selected one, and only if its
 * data is found. Both panels are wired to swap the shared character art, and the bonus panel's
 * final-bonus callback closes this dialog. After a successful light contract response, a script
 * dialog plays first. When it finishes, the view moves to the bonus panel and a start toast is
 * shown.
 */
using Clover;
using Protocol;
using UnityEngine;

public class DlgLightContract : Dialog
{
	public enum PanelType
	{
		ContractPanel,
		BonusPanel
	}

	public static string Path = "UI/Lobby/Contract/DlgLightContract";

	private PanelType mSelectedPanelType;

	private TweenAlpha mTACharacter;

	private TweenPosition mTPCharacter;

	private UITexture mTexCharacter;

	private DlgLightContract_ContractPanel mContractPanel;

	private DlgLightContract_BonusPanel mBonusPanel;

	protected override void OnDialogInit()
	{
		mTACharacter = GetDialogChild("Character").GetComponent<TweenAlpha>();
		mTPCharacter = GetDialogChild("Character").GetComponent<TweenPosition>();
		mContractPanel = GetDialogChild("ContractPanel").GetComponent<DlgLightContract_ContractPanel>();
		mBonusPanel = GetDialogChild("BonusPanel").GetComponent<DlgLightContract_BonusPanel>();
		mTexCharacter = GetDialogChild("Character").GetComponent<UITexture>();
		SetDialogBtnHandler("BtnClose", "OnBtnClose");
		mContractPanel.SetOnDeleUpdateCharacter = (DlgLightContract_ContractPanel.OnDeleUpdateCharacter)delegate(string textureName)
		{
			UpdateCharacter(textureName);
			return true;
		};
		mBonusPanel.SetOnDeleUpdateCharacter = (DlgLightContract_BonusPanel.OnDeleUpdateCharacter)delegate(string textureName)
		{
			UpdateCharacter(textureName);
			return true;
		};
		mBonusPanel.SetOnDeleGetFinalBonus = (DlgLightContract_BonusPanel.OnDeleGetFinalBonus)delegate
		{
			OnBtnClose();
			return true;
		};
		// Showing both panels during init lets an inactive panel run its Awake on first
		// activation. The bonus panel finds its children and registers its packet handler there.
		// UpdatePanel later hides whichever panel is not selected.
		mContractPanel.Show(show: true);
		mBonusPanel.Show(isShow: true);
	}

	protected override void OnDialogRefresh()
	{
		UpdatePanel();
	}

	/// <summary>
	/// Only stores the choice; nothing changes on screen until OnDialogRefresh or UpdatePanel runs.
	/// </summary>
	public void SetPanelType(PanelType pt)
	{
		mSelectedPanelType = pt;
	}

	private void UpdatePanel()
	{
		// Hiding both first means a failed lookup below leaves no panel visible rather than a
		// stale one.
		mContractPanel.Show(show: false);
		mBonusPanel.Show(isShow: false);
		switch (mSelectedPanelType)
		{
		case PanelType.ContractPanel:
			UpdateContractPanel();
			break;
		case PanelType.BonusPanel:
			UpdateBonusPanel();
			break;
		}
	}

	private void UpdateContractPanel()
	{
		// Same local-day season lookup as the dark preview, but it follows light_contractor
		// instead.
		System.DateTime dateTimeFromUnixTime = GameTime.GetDateTimeFromUnixTime(GameTime.ServerUtcNow + TelnezoRpg.UserDataManager.instance.User.TimeZone);
		MsgDailyBonusSeason dailyBonusSeason = TelnezoRpg.GameDataManager.instance.GetDailyBonusSeason(dateTimeFromUnixTime);
		if (dailyBonusSeason != null)
		{
			MsgContractorSeason contractorSeasonByUid = TelnezoRpg.GameDataManager.instance.GetContractorSeasonByUid(dailyBonusSeason.light_contractor);
			if (contractorSeasonByUid != null)
			{
				mContractPanel.SetData(contractorSeasonByUid);
				mContractPanel.Show(show: true);
			}
		}
	}

	private void UpdateBonusPanel()
	{
		// The check is on LightContract, which is what gets displayed.
		if (TelnezoRpg.UserDataManager.instance.LightContract != null)
		{
			mBonusPanel.SetData(TelnezoRpg.UserDataManager.instance.LightContract);
			mBonusPanel.Show(isShow: true);
		}
	}

	/// <summary>
	/// Loads the art from UI/Lobby/Contract/Src by name. The fade and slide tweens are re-enabled
	/// and reset, so every character change replays both animations from the start.
	/// </summary>
	private void UpdateCharacter(string textureName)
	{
		string path = string.Format("UI/Lobby/Contract/Src/{0}", textureName);
		mTexCharacter.mainTexture = (TelnezoRpg.MonoBehaviourSingleton<TelnezoRpg.ResourceManager>.instance.Load(path, typeof(Texture)) as Texture);
		mTACharacter.enabled = true;
		mTPCharacter.enabled = true;
		mTACharacter.ResetToBeginning();
		mTPCharacter.ResetToBeginning();
	}

	public void OnPacketRspLightContract(HttpResponseCode httpCode, Result resCode, RspLightContract rsp)
	{
		// On success it reads the contract from UserDataManager.LightContract rather than from
		// rsp.
		if (Check.IsRspOk(httpCode, resCode))
		{
			DlgContract_Script dlgContract_Script = Dialog.Create<DlgContract_Script>(true);
			dlgContract_Script.SetData(DlgContract_Script.MessageType.Start, TelnezoRpg.UserDataManager.instance.LightContract);
			// The switch to the bonus panel waits for the script dialog's message callback, so the
			// bonus view appears only after the start script is done.
			dlgContract_Script.SetOnDialogMsg = delegate
			{
				mSelectedPanelType = PanelType.BonusPanel;
				UpdatePanel();
				global::Toast.Show(TelnezoRpg.StringTable.Get("ustr.contract.start"));
			};
		}
		else
		{
			global::Utils.ShowCommonErrorDialog(resCode);
		}
	}
}
