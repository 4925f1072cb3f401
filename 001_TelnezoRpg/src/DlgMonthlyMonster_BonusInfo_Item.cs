/*
 * Shows one monster row of the monthly bonus list. Awake must run first, because it caches the
 * Normal and Hidden children that the other methods use. SetData builds a display monster from
 * master data and marks the row released once its release date is not after the user's local time.
 * Refresh then shows either the Normal or the Hidden subtree. For a released row it fills the
 * monster item and bonus text and sets a click handler that opens a 3D info dialog.
 */
using Protocol;
using TelnezoRpg;
using UnityEngine;

public class DlgMonthlyMonster_BonusInfo_Item : MonoBehaviour
{
    private Transform mTrNormal = null;
    private Transform mTrHidden = null;

    private UILabel mLbBonusNormal = null;

    private MonsterItem mMonsterItem = null;

    private MsgMonthlyMonsterData mMonthlyMonsterData = null;
    private MsgUserMonster mUserMonster = null;
    private bool mIsRelease = false;

    private void Awake()
    {
        mTrNormal = transform.Find("Normal");
        mLbBonusNormal = mTrNormal.Find("Bonus/Txt").GetComponent<UILabel>();
        mMonsterItem = mTrNormal.Find("MonsterItem").GetComponent<MonsterItem>();

        mTrHidden = transform.Find("Hidden");
    }

    public void SetData(MsgMonthlyMonsterData monsterData)
    {
        mMonthlyMonsterData = monsterData;

        var mstMonster = GameDataManager.instance.GetMonster(mMonthlyMonsterData.monster_uid, true);
        var oGrade = mstMonster.born_grade;
        // Monsters at maximum evolution are shown at SSS; every other monster is shown at its born
        // grade.
        if(mstMonster.evolution == MonsterEvolution.EVOLUTION_MAX)
            oGrade = MonsterGrade.SSS;

        mUserMonster = GameDataManager.instance.ConvertToDisplayMonster(mstMonster, 0, oGrade, MonsterStatWeightType.WEIGHT_BEST10, 0, 0, 0, 0);
        // The local time is cast to ulong so it can be compared with release_date; a release date
        // equal to now counts as released.
        var oReleaseDate = (ulong)UserDataManager.instance.ConvertUtcToUserLocalTime(GameTime.ServerUtcNow);
        mIsRelease = mMonthlyMonsterData.release_date <= oReleaseDate;

        Refresh();
    }

    void Refresh()
    {
        NGUITools.SetActive(mTrNormal.gameObject, mIsRelease);
        // Hidden is active exactly when Normal is not.
        NGUITools.SetActive(mTrHidden.gameObject, !mTrNormal.gameObject.activeSelf);

        if(mIsRelease)
        {
            mMonsterItem.SetData(mUserMonster, false, false, false, true);
            // The click handler opens the 3D info dialog for the clicked monster, marks it as not
            // the user's own and returns true.
            mMonsterItem.SetOnBtnSelect = delegate(MonsterItem mosnterItem, MsgUserMonster userMonster) 
            {
                var oDialog = Dialog.Create<DlgMonster3DInfo>(false, null);
                oDialog.IsUserMonter     = false;
                oDialog.UserMonster = userMonster;
                oDialog.Refresh();

                return true;
            }; 
            mLbBonusNormal.text = mMonthlyMonsterData.ToLeagueBuffFormattedString();
        }
    }
}
