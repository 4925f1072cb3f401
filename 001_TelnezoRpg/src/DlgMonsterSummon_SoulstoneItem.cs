using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// A monster's soul stones in the soul stone summon list: the monster, the stones held against the
/// stones its summon takes, and the gold price of the summon ("summon.soulstone.price"). A touch
/// passes the item to SetOnBtnSelect.
/// </summary>
public class DlgMonsterSummon_SoulstoneItem : MonoBehaviour
{
    public delegate bool OnDeleBtnSelect(DlgMonsterSummon_SoulstoneItem selectedItem);

    public OnDeleBtnSelect SetOnBtnSelect;

    private MsgUserMonsterDictData mDictData;
    private MsgMonster mMonster;
    private MsgUserMonster mUserMonster;

    public MsgUserMonsterDictData UserMonsterDictData { get { return mDictData; } }

    /// <summary>The monster the summon gives, at its born grade.</summary>
    public MsgUserMonster UserMonster { get { return mUserMonster; } }

    public MsgPrice Price
    {
        get { return new MsgPrice { type = PriceType.GOLD, price = (uint)GameDataManager.GetSetting("summon.soulstone.price").v_int }; }
    }

    /// <summary>Whether the user holds the stones that the monster's summon takes.</summary>
    public bool IsSummonable { get { return mDictData.soulstone >= mMonster.required_soulstone; } }

    public void SetData(MsgUserMonsterDictData dictData)
    {
        mDictData = dictData;
        mMonster = GameDataManager.instance.GetMonster(dictData.monster_uid);
        mUserMonster = GameDataManager.instance.ConvertToDisplayMonster(mMonster, 1, mMonster.born_grade);
        GetComponent<MonsterItem>().SetData(mUserMonster);
        UIHelper.SetLabelText(transform, "Count", string.Format("{0}/{1}", dictData.soulstone, mMonster.required_soulstone));
    }

    public void Select(bool select)
    {
        NGUITools.SetActive(transform.Find("Select").gameObject, select);
    }

    private void OnClick()
    {
        if (SetOnBtnSelect != null)
        {
            SetOnBtnSelect(this);
        }
    }
}
