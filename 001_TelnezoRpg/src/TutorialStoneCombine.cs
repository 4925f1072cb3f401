using System.Collections;

/// <summary>
/// The star stone combine's tutorial: the blacksmith's talk, no dialog steps.
/// </summary>
public class TutorialStoneCombine : TutorialBase
{
	protected override IEnumerator CoRun()
	{
		yield return StartCoroutine(ShowAndWaitNPCTalk("npc.tseq.stonecombine.01"));

		PostCoRun(false);
	}
}
