using System.Collections.Generic;
using TelnezoRpg;

/// <summary>
/// The monster summon screen: one button a way of summoning (DlgMonsterSummon_*Button under
/// "Buttons", named after the way). Each button is set up when the screen opens and shows its
/// badge again on each refresh, e.g. when a popup it opened closes.
/// </summary>
public class DlgMonsterSummon : Dialog
{
    public static string Path = "UI/Lobby/MonsterSummon/DlgMonsterSummon";

    private readonly List<DlgMonsterSummon_MainButton> mButtons = new List<DlgMonsterSummon_MainButton>();

    protected override void OnDialogInit()
    {
        base.OnDialogInit();
        mButtons.Add(GetDialogChild("Buttons/Hatchery").GetComponent<DlgMonsterSummon_HatcheryButton>());
        mButtons.Add(GetDialogChild("Buttons/Soulstone").GetComponent<DlgMonsterSummon_SoulstoneButton>());
        mButtons.Add(GetDialogChild("Buttons/Compound").GetComponent<DlgMonsterSummon_CompoundButton>());
        mButtons.Add(GetDialogChild("Buttons/EventCompound").GetComponent<DlgMonsterSummon_EventCompoundButton>());
        mButtons.Add(GetDialogChild("Buttons/StarEssence").GetComponent<DlgMonsterSummon_StarEssenceHatcheryButton>());
        mButtons.Add(GetDialogChild("Buttons/Revive").GetComponent<DlgMonsterSummon_ReviveButton>());
        mButtons.Add(GetDialogChild("Buttons/LegendRevive").GetComponent<DlgMonsterSummon_LegendReviveButton>());
        mButtons.Add(GetDialogChild("Buttons/EventRevive").GetComponent<DlgMonsterSummon_EventReviveButton>());
        foreach (DlgMonsterSummon_MainButton button in mButtons)
        {
            button.SetData();
        }
        SetDialogBtnHandler("BtnClose", "OnBtnClose");
    }

    protected override void OnDialogRefresh()
    {
        base.OnDialogRefresh();
        foreach (DlgMonsterSummon_MainButton button in mButtons)
        {
            button.Refresh();
        }
    }
}
