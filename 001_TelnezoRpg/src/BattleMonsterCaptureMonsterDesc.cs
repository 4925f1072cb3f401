using UnityEngine;
using TelnezoRpg;

/// <summary>
/// The note over a rare monster in battle that tells it can be captured: its "Rare" object with
/// the monster's name.
/// </summary>
public class BattleMonsterCaptureMonsterDesc : MonoBehaviour
{
    /// <summary>Shows the rare note under tag for the monster goMonster.</summary>
    public static void SetRare(Transform tag, GameObject goMonster)
    {
        Transform rare = tag.Find("Rare");
        rare.gameObject.SetActive(true);
        MonsterBattleActor mba = goMonster != null ? goMonster.GetComponent<MonsterBattleActor>() : null;
        if (mba != null && mba.CurrMonsterSettingData != null)
        {
            Protocol.MsgMonster m = GameDataManager.instance.GetMonster(mba.CurrMonsterSettingData.userMonster.monster_uid);
            if (m != null)
                UIHelper.SetLabelText(rare, "Name", StringTable.Get(m.name));
        }
    }
}
