using System.Collections.Generic;
using Protocol;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// The preview pane of the summon popups: the monster (or egg) that the chosen entry gives, and the
/// summon button with its price and the check for a multiple summon. The popup fills the button
/// through SetUpdateBtnSummon and is told a touch on it through SetOnSummon.
/// </summary>
public class DlgMonsterSummon_Preview : MonoBehaviour
{
    public delegate void DeleOnSummon(bool bMultipleSummon);
    public delegate void DeleUpdateBtnSummon(DlgMonsterInven_PriceBtn btnSummon, bool bMultipleSummon);
    public delegate void DeleUpdateBtnMultipleSummonCheck(CheckBox checkBox);

    public DeleOnSummon SetOnSummon;
    public DeleUpdateBtnSummon SetUpdateBtnSummon;
    public DeleUpdateBtnMultipleSummonCheck SetUpdateBtnMultipleSummonCheck;

    private MonsterItem mMonsterItem;
    private UILabel mLblName;
    private GameObject mGoEmpty;
    private DlgMonsterInven_PriceBtn mBtnSummon;
    private CheckBox mCheckMultiple;

    private void Awake()
    {
        mMonsterItem = transform.Find("MonsterItem").GetComponent<MonsterItem>();
        mLblName = transform.Find("Name").GetComponent<UILabel>();
        mGoEmpty = transform.Find("Empty").gameObject;
        mBtnSummon = transform.Find("BtnSummon").GetComponent<DlgMonsterInven_PriceBtn>();
        mCheckMultiple = transform.Find("CheckMultiple").GetComponent<CheckBox>();
        mCheckMultiple.SetBtnHandlerForSelf("OnBtnClick");
        mCheckMultiple.SetOnBtnClick = (selected) => RefreshBtnSummon();
        NGUITools.SetActive(mCheckMultiple.gameObject, false);
        this.SetBtnHandler("BtnSummon", "OnBtnSummon");
    }

    private bool MultipleSummon
    {
        get { return NGUITools.GetActive(mCheckMultiple.gameObject) && mCheckMultiple.Selected; }
    }

    public void SetButtonTitle(string title)
    {
        mBtnSummon.SetText(title);
    }

    /// <summary>Shows the monster that the chosen entry gives.</summary>
    public void SetData(MsgUserMonster userMonster)
    {
        MsgMonster monster = userMonster != null ? GameDataManager.instance.GetMonster(userMonster.monster_uid, true) : null;
        mMonsterItem.SetData(userMonster);
        mLblName.text = monster != null ? StringTable.Get(monster.name) : string.Empty;
        Show();
    }

    /// <summary>Shows the egg that hatches (its monster is unknown until then).</summary>
    public void SetData(MsgItem egg)
    {
        mMonsterItem.SetData(null, false, false, true);
        mLblName.text = egg != null ? StringTable.Get(egg.name) : string.Empty;
        Show();
    }

    /// <summary>Shows the monsters that may come out: the first one, and the names of all.</summary>
    public void SetData(List<MsgUserMonster> userMonsters)
    {
        List<string> names = new List<string>();
        foreach (MsgUserMonster userMonster in userMonsters)
        {
            names.Add(StringTable.Get(GameDataManager.instance.GetMonster(userMonster.monster_uid, true).name));
        }
        mMonsterItem.SetData(userMonsters.Count > 0 ? userMonsters[0] : null);
        mLblName.text = string.Join(", ", names);
        Show();
    }

    /// <summary>Shows the monsters that the revive event may bring back (its random table).</summary>
    public void SetData(MsgReviveMonster revive, ReviveType type)
    {
        List<MsgUserMonster> userMonsters = new List<MsgUserMonster>();
        MsgRandom random = GameDataManager.instance.GetRandom(revive.revive_monsters_uid);
        if (random != null)
        {
            foreach (MsgRandomItem item in random.items)
            {
                MsgMonster monster = GameDataManager.instance.GetMonster(item.uid, true);
                if (monster != null)
                {
                    userMonsters.Add(GameDataManager.instance.ConvertToDisplayMonster(monster, 1));
                }
            }
        }
        SetData(userMonsters);
    }

    private void Show()
    {
        ShowEmpty(false);
        RefreshBtnSummon();
        RefreshBtnMultipleSummonCheck();
    }

    public void ShowEmpty(bool empty)
    {
        NGUITools.SetActive(mGoEmpty, empty);
        NGUITools.SetActive(mMonsterItem.gameObject, !empty);
        NGUITools.SetActive(mLblName.gameObject, !empty);
        NGUITools.SetActive(mBtnSummon.gameObject, !empty);
    }

    public void RefreshBtnSummon()
    {
        if (SetUpdateBtnSummon != null)
        {
            SetUpdateBtnSummon(mBtnSummon, MultipleSummon);
        }
    }

    /// <summary>The popup decides whether the check shows; without its say the check stays hidden.</summary>
    public void RefreshBtnMultipleSummonCheck()
    {
        if (SetUpdateBtnMultipleSummonCheck != null)
        {
            SetUpdateBtnMultipleSummonCheck(mCheckMultiple);
        }
    }

    private void OnBtnSummon()
    {
        if (SetOnSummon != null)
        {
            SetOnSummon(MultipleSummon);
        }
    }
}
