/*
 * On each refresh during the eve phase, plays the festival intro NPC talk once per festival id,
 * with a celebration effect and sound. Every refresh also clears the dark overlay message.
 */
using System;
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgSuperEvolutionFestival_EvePanel : DlgSuperEvolutionFestival_BasePanel
{
    protected override void Refresh()
    {
        this.ChceckTutorial();
        this.UpdateDark();
    }

    private void ChceckTutorial()
    {
        MsgSuperEvolutionFestival data = SEFManager.instance.CurSeasonData;
        if (null == data)
            return;

        if (SEFManager.instance.Type == SuperEvolutionFestivalType.EVE &&
            TelnezoRpg.SettingDataManager.instance.LastShowSEFEveId != data.festival_id)
        {
            // Both callbacks capture this variable: the setup callback stores the spawned effect
            // here and the other callback destroys it. The festival id is saved inside the setup
            // callback, so the talk counts as seen only once its dialog has been set up.
            GameObject go = null;
            NPCTalkManager.instance.PlayNPCTalkSequence(
                GameDataManager.instance.GetUidByString("npc.superfestival.info.001"),
                () =>
                {
                    GameObject.Destroy(go);
                },
                (dlg) =>
                {
                    Transform parent = dlg.GetDialogRoot();

                    var effectGo = TelnezoRpg.ResourceManager.instance.Load("UI/Effect/Celebration_Common", typeof(GameObject)) as GameObject;
                    go = GameObject.Instantiate(effectGo);
                    go.transform.SetParent(parent);
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localScale = Vector3.one;

                    SoundManager.instance.PlaySound(SoundManager.SoundType.simple_congratulation);
                    TelnezoRpg.SettingDataManager.instance.LastShowSEFEveId = data.festival_id;
                });
        }
    }

    private void UpdateDark()
    {
        this.SetOnDeleShowDarkMessage(false, string.Empty);
    }
}
