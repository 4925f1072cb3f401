using System.Collections.Generic;
using Protocol;
using TelnezoRpg;

/// <summary>
/// Plays an NPC's talk sequence of the game data: its lines one after another in the NPC talk
/// dialog, then tells the caller the talk ended.
/// </summary>
public class NPCTalkManager : MonoBehaviourSingleton<NPCTalkManager>
{
    public delegate void NPCTalkCompleted();
    public delegate void NPCTalkDialogCreated(Dialog dlg);

    /// <summary>The talk dialog while a sequence plays, else null.</summary>
    public Dialog CurrentNPCTalkUI { get; private set; }

    /// <summary>
    /// Plays the sequence of that uid; an unknown sequence ends at once. created gets the dialog
    /// before the first line shows.
    /// </summary>
    public void PlayNPCTalkSequence(uint sequenceUid, NPCTalkCompleted completed = null, NPCTalkDialogCreated created = null)
    {
        MsgNPCTalkSequence sequence = GameDataManager.instance.GetNPCTalkSequence(sequenceUid);
        if (sequence == null || sequence.talks.Count == 0)
        {
            if (completed != null)
            {
                completed();
            }
            return;
        }

        DlgNPCTalk dlg = Dialog.Create<DlgNPCTalk>();
        CurrentNPCTalkUI = dlg;
        if (created != null)
        {
            created(dlg);
        }
        dlg.Play(sequence.talks.ConvertAll(talk => talk.text), delegate ()
        {
            CurrentNPCTalkUI = null;
            if (completed != null)
            {
                completed();
            }
        });
    }

    /// <summary>Plays the introduction of that scene: the talk sequence "npc.introduce.SCENE" (SCENE in lower case).</summary>
    public void PlayNPCTalkIntroduce(MsgNPCTalkTopic.Scene scene, NPCTalkCompleted completed)
    {
        PlayNPCTalkSequence(GameDataManager.instance.GetUidByString("npc.introduce." + scene.ToString().ToLowerInvariant()), completed);
    }
}
