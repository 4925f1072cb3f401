/*
 * Runs a clan boss's turns in battle. Each turn advances a per-wave turn counter and an
 * accumulated one, updates the MP gauge on a scene HP bar, and picks which of our teams the boss's
 * actor attacks, and with which skill flag, from the wave and turn number. SetData supplies the
 * battle manager and monster actor that the turn logic calls, and gathers named hit points for
 * each team. AddWave must run before the first turn, since no attack is issued while mWave is
 * still 0. GetHitEffectPositionList returns the hit points of the team set through
 * SelectedEnemyTeam, falling back to a named point on the actor.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Protocol;
using System;

/// <summary>
/// MonsterBattleActor_ClanBoss
/// - 클랜 보스
/// </summary>
public class MonsterBattleActor_ClanBoss : MonoBehaviour
{
    //
    // Fields
    //
    private const int MaxTurnCnt = 3;

    // 참조
    MsgStageMonster mStageMonster;
    MonsterBattleActor mMonsterBattleActor;
    /// <summary>
    /// Fetched from the same GameObject in SetData and may stay null, so AddWave checks it before
    /// resetting its add values.
    /// </summary>
    MonsterBattleActor_Boss mMonsterBattleActor_Boss;
    MonsterSettingData mMonsterSettingData;
    BattleManager mBattleManager;
    /// <summary>
    /// Found by GameObject name in Awake; it stays null when the scene has no such object, and
    /// every SetMp call checks for that.
    /// </summary>
    ClanBossBattleHpBar mClanBossBattleHpBar;

    int mWave;          // 현재 wave
    int mTurnCnt;       // 현재 wave에서의 턴 수
    /// <summary>
    /// Counts turns across all waves; AddWave resets only mTurnCnt, never this.
    /// </summary>
    int mAccumTurnCnt;  // 누적 턴 수
    /// <summary>
    /// Chooses which hit-point list GetHitEffectPositionList returns; only the values 1 and 2 map
    /// to a list.
    /// </summary>
    int mSelectedEnemyTeam;

    /// <summary>
    /// Filled by SetData in index order 1 to 10, skipping names that aren't found, so a list
    /// position need not equal the point's number.
    /// </summary>
    List<Transform> mHitPositionTeam1 = new List<Transform>();
    List<Transform> mHitPositionTeam2 = new List<Transform>();
    //
    // Properties
    //
    public int SelectedEnemyTeam { set { mSelectedEnemyTeam = value; } }

    //
    // MonoBehaviour Methods
    //

    // Use this for initialization
    void Awake()
    {
        GameObject obj = GameObject.Find("ClanBossBattleHpBar");
        if (null != obj)
        {
            mClanBossBattleHpBar = obj.GetComponent<ClanBossBattleHpBar>();
        }
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    //
    // Methods
    //
    public void AddWave()
    {
        // Restarting the per-wave counter makes the next ActionByTurn play turn 1 of the new
        // wave's pattern.
        mWave++;
        mTurnCnt = 0;

        if (mMonsterBattleActor_Boss != null)
        {
            mMonsterBattleActor_Boss.ResetAddValues();
        }
    }

    public void AddTurnCnt()
    {
        mTurnCnt++;
        mAccumTurnCnt++;

        // Turns 1 to 3 fill the gauge in equal thirds. For example, turn 2 gives width 1/3,
        // prevVal 1/3 and givenVal 2/3, so SetMp(2/3, 1/3, true) is called.
        if (mTurnCnt <= MaxTurnCnt)
        {
            float width = 1f / (float)(MaxTurnCnt);
            float prevVal = (float)(mTurnCnt - 1) * width;
            float givenVal = (float)mTurnCnt * width;
            
            if (mClanBossBattleHpBar != null)
            {
                mClanBossBattleHpBar.SetMp(givenVal, prevVal, true);
            }
        }
        else
        {
            // 3마리 이상일 경우에는 그냥 풀로 채운다.
            if (mClanBossBattleHpBar != null)
            {
                mClanBossBattleHpBar.SetMp(1f, 0f, true);
            }
        }
    }

    public IEnumerator ActionByTurn()
    {
        // The counter is raised before branching, so the first call in a wave sees mTurnCnt 1.
        AddTurnCnt();

        // The boss waits one second before it acts.
        yield return new WaitForSeconds(1f);

        // Only waves 1 and 2 issue an attack; any other wave value goes straight to the gauge
        // check.
        if (mWave == 1)
        {
            // 1 wave
            switch (mTurnCnt)
            {
                case 1:
                    // 1팀 타겟에 2팀 모두 공격
                    List<BattleManager.BattleMonsterObject> team1 = mBattleManager.MakeTeamMembersByCond(mBattleManager.ClanOurTeam1, MonsterBattleActor.MonsterLifeState.Alive);
                    if (0 < team1.Count)
                    {
                        // Targets are the living members only, and an empty team skips the action.
                        // The four flags pick the pattern: turn 1 sets the first flag, turn 2 the
                        // second, turns 3 and later set the third in wave 1 and the fourth in wave
                        // 2.
                        mMonsterBattleActor.ActionWithTargetAndSkill(team1, true, false, false, false);
                    }

                    break;
                case 2:
                    // 2팀 타겟에 1팀 모두 공격
                    List<BattleManager.BattleMonsterObject> team2 = mBattleManager.MakeTeamMembersByCond(mBattleManager.ClanOurTeam2, MonsterBattleActor.MonsterLifeState.Alive);
                    if (0 < team2.Count)
                    {
                        mMonsterBattleActor.ActionWithTargetAndSkill(team2, false, true, false, false);
                    }

                    break;
                case 3:
                    List<BattleManager.BattleMonsterObject> duda = mBattleManager.MakeTeamMembersByCond(mBattleManager.AllOurTeam, MonsterBattleActor.MonsterLifeState.Alive);
                    if (0 < duda.Count)
                    {
                        mMonsterBattleActor.ActionWithTargetAndSkill(duda, false, false, true, false);
                    }

                    break;
                default:
                    List<BattleManager.BattleMonsterObject> etc = mBattleManager.MakeTeamMembersByCond(mBattleManager.AllOurTeam, MonsterBattleActor.MonsterLifeState.Alive);
                    if (0 < etc.Count)
                    {
                        mMonsterBattleActor.ActionWithTargetAndSkill(etc, false, false, true, false);
                    }
                    break;
            }
        }
        else if(mWave == 2)
        {
            // 2 wave
            switch (mTurnCnt)
            {
                case 1:
                    // 1팀 타겟에 2팀 모두 공격
                    List<BattleManager.BattleMonsterObject> team1 = mBattleManager.MakeTeamMembersByCond(mBattleManager.ClanOurTeam1, MonsterBattleActor.MonsterLifeState.Alive);
                    if (0 < team1.Count)
                    {
                        mMonsterBattleActor.ActionWithTargetAndSkill(team1, true, false, false, false);
                    }

                    break;
                case 2:
                    List<BattleManager.BattleMonsterObject> team2 = mBattleManager.MakeTeamMembersByCond(mBattleManager.ClanOurTeam2, MonsterBattleActor.MonsterLifeState.Alive);
                    if (0 < team2.Count)
                    {
                        mMonsterBattleActor.ActionWithTargetAndSkill(team2, false, true, false, false);
                    }
                    break;
                case 3:
                    // 3의 스킬 : 1, 2팀 모두
                    List<BattleManager.BattleMonsterObject> etc = mBattleManager.MakeTeamMembersByCond(mBattleManager.AllOurTeam, MonsterBattleActor.MonsterLifeState.Alive);
                    if (0 < etc.Count)
                    {
                        mMonsterBattleActor.ActionWithTargetAndSkill(etc, false, false, false, true);
                    }
                    break;
                default:
                    List<BattleManager.BattleMonsterObject> three = mBattleManager.MakeTeamMembersByCond(mBattleManager.AllOurTeam, MonsterBattleActor.MonsterLifeState.Alive);
                    if (0 < three.Count)
                    {
                        mMonsterBattleActor.ActionWithTargetAndSkill(three, false, false, false, true);
                    }

                    break;
            }
        }

        // Once the boss has acted on turn 3 or later, the gauge is drawn from 1 back to 0. On turn
        // 4 and later, AddTurnCnt has first filled it completely with SetMp(1, 0).
        if (mTurnCnt >= MaxTurnCnt)
        {
            // mp 게이지바는 비운다.
            if (mClanBossBattleHpBar != null)
            {
                mClanBossBattleHpBar.SetMp(0f, 1f, true);
            }
        }

        yield break;
    }

    public void SetData(MsgStageMonster sm, MonsterBattleActor mba, MonsterSettingData msd, BattleManager bm)
    {
        this.mStageMonster = sm;
        this.mMonsterBattleActor = mba;
        this.mMonsterSettingData = msd;
        this.mBattleManager = bm;

        // This is an optional component, and AddWave tolerates it being null.
        mMonsterBattleActor_Boss = gameObject.GetComponent<MonsterBattleActor_Boss>();

        // Probes Point_Hit_Team1_1 through _10 and Point_Hit_Team2_1 through _10 anywhere under
        // this transform, adding only those found.
        for (int idx = 1; idx <= 10; ++idx)
        {
            string team1PointName = string.Format("Point_Hit_Team1_{0}", idx);
            Transform team1Transform = transform.FindChildRecursively(team1PointName, false);

            if (null != team1Transform)
            {
                mHitPositionTeam1.Add(team1Transform);
            }

            string team2PointName = string.Format("Point_Hit_Team2_{0}", idx);
            Transform team2Transform = transform.FindChildRecursively(team2PointName, false);

            if (null != team2Transform)
            {
                mHitPositionTeam2.Add(team2Transform);
            }
        }
    }


    /// <summary>
    /// 타격이펙트가 표시될 위치들을 리턴합니다.
    /// 이 Method가 null을 리턴하면 호출자는 null에 대해서 체크하고 에러처리 할 것
    /// </summary>
    /// <param name="defPointName">현재 위치이름</param>
    /// <returns></returns>
    public List<Transform> GetHitEffectPositionList(string defPointName)
    {
        List<Transform> list = null;
        // Any other value, including the default 0, leaves list null, which the caller has to
        // handle.
        if (mSelectedEnemyTeam == 1)
        {
            list = mHitPositionTeam1;
        }
        else if(mSelectedEnemyTeam == 2)
        {
            list = mHitPositionTeam2;
        }

        // When a team has no named hit points, the actor's transform named defPointName is added
        // to the stored list itself. Later calls then return that fallback without looking it up
        // again, even if they pass a different name.
        if (list != null && list.Count == 0)
        {
            list.Add(mMonsterBattleActor.GetTransformByName(defPointName));
        }

        return list;
    }
}
