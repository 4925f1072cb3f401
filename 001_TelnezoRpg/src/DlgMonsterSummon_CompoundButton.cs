/*
 * A summon menu button for the compound type. SetData shows the result monster of the first
 * compound tree root, Refresh updates only the count badge, and a click opens the compound tree
 * dialog for the same type.
 */
using System.Collections.Generic;
using UnityEngine;
using TelnezoRpg;

public class DlgMonsterSummon_CompoundButton : DlgMonsterSummon_MainButton
{   
    #region OVERRIDE

    protected override void Init()
    {
        base.Init();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void SetData()
    {
        base.SetData();

        // With no compound roots, or any lookup along the way coming back null, the shown monster
        // and badge are left unchanged.
        List<SummonableListItem> summonTrees = GameDataManager.instance.GetSummonableTreeRootMonsterList(Protocol.MsgSummon.SummonType.COMPOUND);
        if(summonTrees.Count > 0)
        {
            SummonableListItem item = summonTrees[0];

            if(item != null)
            {
                Protocol.MsgMonster msgMonster = GameDataManager.instance.GetMonster(item.Summon.result_monster, true);
                if (msgMonster != null)
                {
                    // The result monster is shown as a display copy built with fixed grade Normal
                    // and Balance weighting, not as an owned monster.
                    Protocol.MsgUserMonster userMonster = GameDataManager.instance.ConvertToDisplayMonster(msgMonster,0,Protocol.MonsterGrade.Normal, Protocol.MonsterStatWeightType.Balance);
                    if (userMonster != null)
                    {
                        mMonsterItem.SetData(userMonster);
                        RefreshBadge();
                    }
                }
            }
        }
    }

    
    protected override void UpdateTimeLeft()
    {
        base.UpdateTimeLeft();
    }

    protected override void OnBtnClick()
    {
        base.OnBtnClick();

        DlgMonsterSummon_CompoundTree dlgSummonCompoundTree = Dialog.Create<DlgMonsterSummon_CompoundTree>();
        dlgSummonCompoundTree.SetData(Protocol.MsgSummon.SummonType.COMPOUND);
    }

    public override void Refresh()
    {
        RefreshBadge(); //최신화
    }

    #endregion

    #region PRIVATE

    void RefreshBadge()
    {
        string badgetext = UserDataManager.instance.GetSummonBadgeText(Protocol.MsgSummon.SummonType.COMPOUND);
        // A count text of "0" hides the badge just as a missing text does.
        if(!string.IsNullOrEmpty(badgetext) && badgetext != "0")
        {
            mTextBadge.Show();
            mTextBadge.SetData(badgetext);
        }
        else
        {
            mTextBadge.Hide();
        }
    }

    #endregion
}
