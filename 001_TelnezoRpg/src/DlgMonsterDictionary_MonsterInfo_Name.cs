using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>A monster's name plate: its name ("Name") and, for a monster owned or shown, its level ("Lev").</summary>
public class DlgMonsterDictionary_MonsterInfo_Name : MonoBehaviour
{
    public void SetData(MsgMonster monster, MsgUserMonster userMonster)
    {
        UIHelper.SetLabelText(transform, "Name", StringTable.Get(monster.name));
        UIHelper.SetLabelText(transform, "Lev", userMonster == null ? string.Empty : userMonster.lev.ToString());
    }
}
