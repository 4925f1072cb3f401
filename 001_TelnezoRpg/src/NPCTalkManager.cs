using System;
using Protocol;
using TelnezoRpg;

/// <summary>
/// Plays an NPC's talk: the lines of a talk sequence one after another, each in a box that the player
/// closes, then tells the caller that the talk has ended.
/// </summary>
public class NPCTalkManager : MonoBehaviourSingleton<NPCTalkManager>
{
	public void PlayNPCTalkSequence(uint talkSeqUid, Action onCompleted)
	{
		MsgNPCTalkSequence sequence = GameDataManager.instance.GetNPCTalkSequence(talkSeqUid);
		PlayTalk(sequence, 0, onCompleted);
	}

	private void PlayTalk(MsgNPCTalkSequence sequence, int index, Action onCompleted)
	{
		if (sequence == null || index >= sequence.talks.Count)
		{
			if (onCompleted != null)
			{
				onCompleted();
			}
			return;
		}
		DlgMessageBox.Create(StringTable.Get(sequence.talks[index]), DlgMessageBox.MsgBoxType.Confirm).SetOnDialogMsg = (string msg) => PlayTalk(sequence, index + 1, onCompleted);
	}
}
