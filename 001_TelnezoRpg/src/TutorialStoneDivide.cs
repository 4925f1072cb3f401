/*
 * One-step tutorial for stone dividing that shows a single NPC talk and then calls
 * PostCoRun(false). Its current and next steps are both the stone-divide trainer step.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Protocol;
using TelnezoRpg;

public class TutorialStoneDivide : TutorialBase
{
	public override TutorialStep CurrTutorialStep { get { return TutorialStep.TUTORIAL_STONEDIVIDE_TRAINER; } }

	/// <summary>
	/// 튜토리얼 끝나면 다이얼로그를 보여주지 않기 위해서 NextTutorialStep이 CurrTutorialStep과 같도록함
	/// </summary>
	public override TutorialStep NextTutorialStep { get { return TutorialStep.TUTORIAL_STONEDIVIDE_TRAINER; } }

	protected override IEnumerator CoRun()
	{
		yield return StartCoroutine(ShowAndWaitNPCTalk("npc.tseq.stonedecompose.01"));

		PostCoRun(false);

		yield break;
	}
}
