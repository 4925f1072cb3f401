/*
 * Coroutine tutorial for clan-versus-clan defense, in which NPC talks and button prompts lead the
 * player into the battlefield dialog and then the defense deck dialog. It polls every 0.1 s until
 * each dialog appears and the battlefield's cover display ends, then waits for the deck dialog to
 * send a message. A positive message saves the tutorial flag and shows the final talk; otherwise
 * the panel closes and the battlefield dialog is told to close. PostCoRun(false) runs on both
 * paths.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Protocol;
using TelnezoRpg;

public class TutorialCVC : TutorialBase
{
	protected override IEnumerator CoRun()
	{
		mTutorialCont = false;
		mTutorialPanel = Dialog.Create<TutorialPanel>();
		// Pressing next on the panel sets mTutorialCont.
		mTutorialPanel.SetOnNext = () =>
		{
			mTutorialCont = true;
		};

		yield return StartCoroutine(ShowAndWaitNPCTalk("npc.tseq.clan.vs.intro"));

		yield return StartCoroutine(ShowAndWaitButtonClick("DlgClan_SelectBattleType(Clone)", "BtnVsClan", true));

		NGUITools.SetActive(mTutorialPanel.gameObject, false);

		Transform trDlgBattleField = null;

		// 잠시 기다렸다가 
		while (trDlgBattleField == null)
		{
			// The dialog is found by its clone name under the UI dialog root, and the loop keeps
			// polling until it exists.
			trDlgBattleField = GlobalGOHolder.UIDialogBase.transform.Find("DlgClanVersus_BattleField(Clone)");
			yield return new WaitForSeconds(0.1f);
		}

		DlgClanVersus_BattleField dlgClanVersusBattleField = trDlgBattleField.GetComponent<DlgClanVersus_BattleField>();
		while (dlgClanVersusBattleField.IsShowCoverEnd == false) 
		{
			yield return new WaitForSeconds(0.1f);
		} 

		yield return StartCoroutine(ShowAndWaitNPCTalk("npc.tseq.clan.vs.defence"));

		yield return StartCoroutine(ShowAndWaitButtonClick("DlgClanVersus_BattleField(Clone)", "BottomLeft", "BtnDefenseDeck", true));

		NGUITools.SetActive(mTutorialPanel.gameObject, false);

		// 잠시 기다렸다가 
		bool isWait = true;
		bool isSuccess = false;
		Transform trDlg = GlobalGOHolder.UIDialogBase.transform.Find("DlgClanVersus_DefenseDeck(Clone)");
		if (trDlg != null)
		{
			DlgClanVersus_DefenseDeck dlg = trDlg.GetComponent<DlgClanVersus_DefenseDeck>();
			// Puts the deck dialog into Settings mode each time before it refreshes.
			dlg.SetOnDialogPreRefresh = () =>
			{
				dlg.SetData(DlgClanVersus_DefenseDeck.Type.Settings);
			};

			if (dlg != null)
			{
				// Any message ends the wait, but only a positive one counts as success.
				dlg.SetOnDialogMsg = (dlgMsg) =>
				{
					isWait = false;

					if (DlgMessageBox.IsPositiveMsg(dlgMsg))
					{
						isSuccess = true;
					}
				};
			}
		}
		// isWait is cleared only by the deck dialog's message callback.
		while (isWait)
		{
			yield return new WaitForSeconds(0.1f);
		}

		if (isSuccess)
		{
			UserDataManager.instance.SaveUserMeta(UserMetaType.CLAN_VS_TUTORIAL_DEFENSE_REGIST, true);

			yield return StartCoroutine(ShowAndWaitNPCTalk("npc.tseq.clan.vs.fin"));

			mTutorialPanel.CloseDialog();
		}
		else
		{
			mTutorialPanel.CloseDialog();
			if (dlgClanVersusBattleField != null)
			{
				dlgClanVersusBattleField.SendDialogMsg("Close", true);
			}
		}

		PostCoRun(false);

		yield break;
	}
}
