using System;
using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// A monster's stats as labels, one child a stat ("HP", "Attack", "Defence", "Heal", each with its "Value"):
/// the stats the filter names are shown, the others hidden.
/// </summary>
public class MonsterStats : MonoBehaviour
{
    public enum StatDispMode
    {
        SHOW_INC_WITH_VALUE,
    }

    public enum Type
    {
        UserMonster,
    }

    [Flags]
    public enum Filter
    {
        HP = 1,
        Attack = 2,
        Defence = 4,
        Heal = 8,
    }

    public void SetData(StatDispMode mode, MsgMonster monster, MsgUserMonster userMonster, Type type, Filter filter)
    {
        SetStat(Filter.HP, userMonster.hp, filter);
        SetStat(Filter.Attack, userMonster.attack, filter);
        SetStat(Filter.Defence, userMonster.defence, filter);
        SetStat(Filter.Heal, userMonster.heal, filter);
    }

    private void SetStat(Filter stat, float value, Filter filter)
    {
        Transform tr = transform.Find(stat.ToString());
        bool show = (filter & stat) != 0;
        NGUITools.SetActive(tr.gameObject, show);
        if (show)
        {
            UIHelper.SetLabelText(tr, "Value", ((int)value).ToString());
        }
    }
}
