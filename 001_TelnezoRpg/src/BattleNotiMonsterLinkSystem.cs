/*
 * Plays a battle notice for each active link bonus in turn. The caller hands over the bonus list
 * and our team's monster objects through the two setters before the dialog is shown; showing it
 * starts CoShowEffect. For each bonus, that coroutine fills in the link text, loads and spawns the
 * 3D effect, reveals the text with its tweens, highlights the linked monsters and plays a sound.
 * The Skip button only sets a flag, which the coroutine checks between bonuses. When the sequence
 * ends, the dialog fades out (unless skipped), destroys the spawned effects and closes itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Protocol;
using TelnezoRpg;

public class BattleNotiMonsterLinkSystem : Dialog
{
	private const string EffectName = "Effect_Common/UI_Link_01A";

	public static string Path = "Battle/LinkSystem/BattleNotiMonsterLinkSystem";

	/// <summary>
	/// Must be set before the dialog is shown, since CoShowEffect iterates it without a null check
	/// and would throw on null.
	/// </summary>
	List<MsgAvailableLinkBonus> mLinkBonus;
	List<BattleManager.BattleMonsterObject> mOurTeamBMO;
	/// <summary>
	/// Every effect Show3DEffect spawns, kept so that later bonuses and the end of the sequence can
	/// destroy them.
	/// </summary>
	List<GameObject> mEffects = new List<GameObject>();
	/// <summary>
	/// Read only by CoShowEffect, after a bonus's effects are shown and again after its 1.4 second
	/// wait, so a press takes effect at the next of those checks.
	/// </summary>
	bool mSkip;

	public void SetLinkBonus(List<MsgAvailableLinkBonus> lbList)
	{
		mLinkBonus = lbList;
	}

	public void SetOurTeamBMO(List<BattleManager.BattleMonsterObject> l)
	{
		mOurTeamBMO = l;
	}

	protected override void OnDialogInit()
	{
		Transform trBackPanel = GetDialogChild("BackPanel");
		if(trBackPanel != null)
		{
			UITexture tex = trBackPanel.GetComponent<UITexture>();
			if(tex != null)
			{
				tex.alpha = 0.01f;
			}
		}

		SetDialogBtnHandler("BtnSkip", "OnBtnSkip");
	}

	void OnBtnSkip()
	{
		mSkip = true;
	}

	protected override void OnDialogShow()
	{
		StartCoroutine(CoShowEffect());
	}

	/// <summary>
	/// Left empty, so closing is left to the DlgMsgClose message sent at the end of CoShowEffect.
	/// </summary>
	protected override void OnBtnClose()
	{

	}

	IEnumerator CoShowEffect()
	{
		foreach(MsgAvailableLinkBonus lb in mLinkBonus)
		{
			SetLinkEffectMsg(lb);

			string effectPath = EffectName;

			// 기존 이펙트 제거.
			foreach (GameObject g in mEffects)
			{
				Destroy(g);
			}

			// Waits for the asynchronous load, so the text and highlights appear only after the
			// effect exists.
			yield return StartCoroutine(Show3DEffect(effectPath));

			ShowLinkEffectMsg(lb);
			
			ShowLinkEffectMonster(lb);

			SoundManager.instance.PlaySound(SoundManager.SoundType.monster_gem_equip, 0.0f, false);

			// Skipping stops after the current bonus has been shown; any remaining bonuses are not
			// played.
			if(true == mSkip)
			{
				break;
			}

			yield return new WaitForSeconds(1.4f);

			if(true == mSkip)
			{
				break;
			}
		}

		// The fade-out runs only on the unskipped path; a skip goes straight to cleanup and close.
		if(false == mSkip)
		{
			// 페이드아웃.
			TweenAlpha ta = TweenAlpha.Begin(gameObject, 0.5f, 0.0f, 0.0f);
			yield return new WaitForSeconds(0.7f);
		}
		

		// 이펙트 제거.
		foreach (GameObject g in mEffects)
		{
			Destroy(g);
		}

		SendDialogMsg(DlgMsgClose, true);
	}

	void ShowLinkEffectMonster(MsgAvailableLinkBonus lb)
	{
		// 발동된 몬스터 이펙트
		foreach (ulong msgMonsterId in lb.user_monster_ids)
		{
			foreach (BattleManager.BattleMonsterObject mo in mOurTeamBMO)
			{
				// Each id in the message is compared with every team member, so each matching
				// monster gets the rim highlight, and an id with no match is ignored.
				if(msgMonsterId == mo.settingData.UserMonster.RawObject.id)
				{
					mo.battleActor.SetRimColorDimming(MonsterBattleActor.BattleDimmingColor, 0.15f, 0.9f, 0.15f);
				}
			}
		}
	}

	void SetLinkEffectMsg(MsgAvailableLinkBonus lb)
	{
		Transform trLinkInfo = GetDialogChild("LinkInfo");

		UILabel lbName = GetDialogChild("LinkInfo/Name").GetComponent<UILabel>();
		UILabel lbDesc = GetDialogChild("LinkInfo/Desc").GetComponent<UILabel>();

		// If the bonus uid has no data, the labels keep their previous text, but LinkInfo is still
		// hidden below.
		Protocol.MsgLinkBonus data = GameDataManager.instance.GetLinkBonusItem(lb.link_bonus_uid);

		if(data != null)
		{
			// 라인에 대한 메시지 출력.
			string name = StringTable.Get(data.name);
			string linkTarget = StringHelper.GetStringForLinkBonusTaget(data.target);
			string linkDesc = StringHelper.GetStringForLinkBonusDesc(data);
			string strFormat = StringTable.Get("ustr.link.bonus.desc.format.battle");

			lbName.text = name;
			lbDesc.text = Utils.ReplaceNewLine(string.Format(strFormat, linkTarget, linkDesc), " ");
		}

		// Hidden here and shown again by ShowLinkEffectMsg, so each bonus's text appears only
		// after its effect has loaded.
		NGUITools.SetActive(trLinkInfo.gameObject, false);
	}

	void ShowLinkEffectMsg(MsgAvailableLinkBonus lb)
	{
		Transform trLinkInfo = GetDialogChild("LinkInfo");
		NGUITools.SetActive(trLinkInfo.gameObject, true);

		// 트윈 효과 활성화
		UITweener[] tweeners = GetDialogChild("LinkInfo").GetComponents<UITweener>();
		
		foreach( UITweener t in tweeners )
		{
			t.enabled = true;
			// Rewinding before playing forward lets the same tweens replay for every bonus.
			t.ResetToBeginning();
			t.PlayForward();
		}
	}

	IEnumerator Show3DEffect(string effectPath)
	{
		// 생성할 부모
		Transform trEffectRoot = GlobalGOHolder.ThreeDRoot.transform;

		// 생성 오브젝트
		GameObject goMake = null;

		yield return StartCoroutine(ResourceManager.instance.LoadAsync(effectPath, typeof(GameObject), (Object res) =>
		{
			goMake = (GameObject)res;
		}));

		// A failed load leaves goMake null, so nothing is spawned or tracked, and the sequence
		// goes on without an effect.
		if(goMake != null)
		{
			// 이펙트 생성.
			GameObject g = GameObject.Instantiate(goMake) as GameObject;

			if(g != null)
			{
				g.transform.parent = trEffectRoot;
				g.transform.localPosition = Vector3.zero;
				g.transform.localRotation = Quaternion.identity;
				g.transform.localScale = Vector3.one;

				Transform trLinkInfo = GetDialogChild("LinkInfo");

				Camera cam = Utils.FindUICam();
				// Moves the effect, parented under the 3D root, to the screen position of the
				// LinkInfo text, as seen by the UI camera.
				StartCoroutine(Utils.CorrectPosition(g, cam, trLinkInfo.position, Vector3.zero, false));

				// 이펙트 리스트에 추가.
				mEffects.Add(g);
			}
		}
	}
}
