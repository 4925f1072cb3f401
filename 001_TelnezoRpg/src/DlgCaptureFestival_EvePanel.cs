/*
 * Panel for the eve phase before the capture festival starts. Refresh plays the eve tutorial once
 * per season and keeps the dark overlay hidden.
 */
using UnityEngine;
using TelnezoRpg;
using Protocol;
using Clover;

public class DlgCaptureFestival_EvePanel : DlgCaptureFestival_BasePanel
{
    protected override void Refresh()
    {
        ChceckTutorial();
        UpdateDark();
    }

    private void ChceckTutorial()
    {
        MsgCaptureFestival captureFestival = UserDataManager.instance.CaptureFestivalSeasonData;
        if (captureFestival == null) return;
        // Runs only during the Eve phase, and only when season data exists.
        if (UserDataManager.instance.CaptureFestivalType != CaptureFestivalType.Eve) return;

        // The stored season id marks the tutorial as played, and a new season id plays it again.
        if (SettingDataManager.instance.ShowTutorialCaptureFestivalEve != captureFestival.season_data.id)
        {
            // Both callbacks share this local, so the finishing callback destroys the celebration
            // effect that the dialog callback spawned.
            GameObject goMade = null;
            NPCTalkManager.instance.PlayNPCTalkSequence(GameDataManager.instance.GetUidByString("npc.capturefestival.info.001"), () =>
            {
                Destroy(goMade);
            }, (Dialog dlg) =>
            {
                var dialogRoot = dlg.GetDialogRoot();
                GameObject goSource = ResourceManager.instance.Load("UI/Effect/Celebration_Common", typeof(GameObject)) as GameObject;
                goMade = Instantiate(goSource);
                goMade.transform.SetParent(dialogRoot);
                goMade.transform.localPosition = Vector3.zero;
                goMade.transform.localScale = Vector3.one;
                SoundManager.instance.PlaySound(SoundManager.SoundType.simple_congratulation);
                // Recorded inside the dialog callback, after the effect and sound start.
                SettingDataManager.instance.ShowTutorialCaptureFestivalEve = captureFestival.season_data.id;
            });
        }
    }

    private void UpdateDark()
    {
        ShowDarkMessage(false, string.Empty);
    }

}
