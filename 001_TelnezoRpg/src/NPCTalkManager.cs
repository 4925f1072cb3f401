using TelnezoRpg;

/// <summary>
/// Plays an NPC's talk sequence of the game data in the talk dialog: the caller hears when the
/// dialog is made and when the talk ends (the dialog is closed).
/// </summary>
public class NPCTalkManager : MonoBehaviourSingleton<NPCTalkManager>
{
    public delegate void NPCTalkCompleted();
    public delegate void NPCTalkDialogCreated(Dialog dlg);

    /// <summary>The talk dialog being shown, or null.</summary>
    public DlgNPCTalk CurrentNPCTalkUI { get; private set; }

    public void PlayNPCTalkSequence(uint uid, NPCTalkCompleted completed = null, NPCTalkDialogCreated created = null)
    {
        Protocol.MsgNPCTalkSequence sequence = GameDataManager.instance.GetNPCTalkSequence(uid);
        if (sequence == null)
        {
            if (completed != null) completed();
            return;
        }
        DlgNPCTalk dlg = Dialog.Create<DlgNPCTalk>();
        CurrentNPCTalkUI = dlg;
        dlg.SetOnDialogMsg = delegate(string msg)
        {
            if (CurrentNPCTalkUI == dlg) CurrentNPCTalkUI = null;
            if (completed != null) completed();
        };
        if (created != null) created(dlg);
    }
}
