/*
 * Drives the festival-phase panel. Each refresh plays the festival intro talk once per festival
 * id, tells the evolution status box to show, and dims the panel with a ready message while the
 * festival is still in its eve phase.
 */
using System;
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgSuperEvolutionFestival_FestivalPanel : DlgSuperEvolutionFestival_BasePanel
{
    private UILabel mLblExpire;

    private DlgSuperEvolutionFestival_FestivalPanel_Status festival_status;

    protected override void Start()
    {
        base.Start();
        // UpdateEvolutionCount uses this reference, so it must be found before Refresh runs.
        festival_status = this.transform.Find("Panel/EvolutionStatus").GetComponent<DlgSuperEvolutionFestival_FestivalPanel_Status>();
    }

    protected override void Refresh()
    {
        this.CheckTutorial();
        this.UpdateEvolutionCount();
        this.UpdateDark();
    }

    private void CheckTutorial()
    {
        MsgSuperEvolutionFestival data = SEFManager.instance.CurSeasonData;
        if (null == data)
            return;

        if (SEFManager.instance.Type == SuperEvolutionFestivalType.FESTIVAL &&
            TelnezoRpg.SettingDataManager.instance.LastShowSEFFestivalId != data.festival_id)
        {
            // Both callbacks capture this variable: the setup callback spawns the effect under the
            // talk dialog's root, and the other callback destroys it. LastShowSEFFestivalId is
            // written only in the setup callback.
            GameObject go = null;
            NPCTalkManager.instance.PlayNPCTalkSequence(
                GameDataManager.instance.GetUidByString("npc.superfestival.info.002"),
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
                    TelnezoRpg.SettingDataManager.instance.LastShowSEFFestivalId = data.festival_id;
                });
        }
    }

    private void UpdateEvolutionCount()
    {
        festival_status.Show(true);
    }

    private void UpdateDark()
    {
        // During the eve, the panel is dimmed with a ready-for-festival message; in any other
        // phase the dim is removed.
        if (SEFManager.instance.Type == SuperEvolutionFestivalType.EVE)
        {
            this.SetOnDeleShowDarkMessage(true, StringTable.Get("ustr.festival.super.ready.for.festival"));
        }
        else
        {
            this.SetOnDeleShowDarkMessage(false, string.Empty);
        }
    }
}
