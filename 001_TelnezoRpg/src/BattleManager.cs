using System.Collections.Generic;
using UnityEngine;
using Protocol;
using TelnezoRpg;

/// <summary>
/// Runs a battle on the battle scene: the two teams, their turns, the attacks with the status
/// effects that change them, and the end when one team has no monster left alive.
/// </summary>
public class BattleManager : MonoBehaviour
{
    /// <summary>A monster taking part in the battle: its object, its actor and its data.</summary>
    public class BattleMonsterObject
    {
        public GameObject gameObject;
        public MonsterBattleActor battleActor;
        public MonsterSettingData settingData;
        public bool isOurTeam;
    }

    public List<BattleMonsterObject> AllOurTeam = new List<BattleMonsterObject>();
    public List<BattleMonsterObject> AllEnemyTeam = new List<BattleMonsterObject>();

    /// <summary>Critical hits deal this much more (added to the damage multiplier).</summary>
    private const float CriticalDamageBonus = 0.5f;

    private int mTurn;

    public bool IsBattleEnd { get; private set; }
    public bool IsWin { get; private set; }

    public BattleMonsterObject AddMonster(MsgUserMonster um, bool ourTeam)
    {
        BattleMonsterObject bmo = new BattleMonsterObject();
        bmo.gameObject = new GameObject((ourTeam ? "Our" : "Enemy") + "Monster" + (ourTeam ? AllOurTeam.Count : AllEnemyTeam.Count));
        bmo.gameObject.transform.parent = transform;
        bmo.settingData = new MonsterSettingData(um);
        bmo.battleActor = bmo.gameObject.AddComponent<MonsterBattleActor>();
        bmo.isOurTeam = ourTeam;
        bmo.battleActor.SetData(bmo, this);
        (ourTeam ? AllOurTeam : AllEnemyTeam).Add(bmo);
        bmo.battleActor.MyTurn = ourTeam;
        return bmo;
    }

    /// <summary>The team of bmo, or the team it fights against.</summary>
    public List<BattleMonsterObject> GetTeam(BattleMonsterObject bmo, bool enemyOfIt)
    {
        return bmo.isOurTeam != enemyOfIt ? AllOurTeam : AllEnemyTeam;
    }

    /// <summary>
    /// Starts the battle: the user's monsters of the selected slot (else the first ones) against
    /// the stage's monsters.
    /// </summary>
    public void StartBattle()
    {
        UserDataManager udm = UserDataManager.instance;
        List<MsgUserMonster> ours = udm.GetUserMonsterList(true);
        for (int i = 0; i < ours.Count && i < 3; i++)
            AddMonster(ours[i], true);
        foreach (MsgStageMonster sm in BattleDataManager.instance.EnemyMonsters)
            AddMonster(new MsgUserMonster() { monster_uid = sm.monster_uid, lev = sm.lev, grade = sm.grade }, false);
        mTurn = 0;
        IsBattleEnd = false;
        CheckEnd();
        StartRound();
    }

    /// <summary>
    /// An attack: the target may be taken over by an effect on it (a protector), the attacker's
    /// and the target's effects change the damage multiplier, a critical adds to it, and the
    /// defence less the attacker's penetration is taken off.
    /// </summary>
    public int Attack(BattleMonsterObject attacker, BattleMonsterObject target)
    {
        foreach (MonsterSettingData.ApplyStatusEffect ase in target.settingData.StatusEffects.ToArray())
        {
            NStatusEffect nse = ase as NStatusEffect;
            BattleMonsterObject other = nse == null ? null : nse.OnTargetted(attacker);
            if (other != null && !other.battleActor.IsDead)
            {
                target = other;
                break;
            }
        }

        bool critical = Random.value < attacker.battleActor[MonsterBattleActor.BuffStat.Criticals];
        float mul = 1f + (critical ? CriticalDamageBonus : 0f);
        foreach (MonsterSettingData.ApplyStatusEffect ase in attacker.settingData.StatusEffects.ToArray())
        {
            NStatusEffect nse = ase as NStatusEffect;
            if (nse != null)
                nse.OnDoAttackSkill(target, attacker, critical, ref mul);
        }
        foreach (MonsterSettingData.ApplyStatusEffect ase in target.settingData.StatusEffects.ToArray())
        {
            NStatusEffect nse = ase as NStatusEffect;
            if (nse != null)
                nse.OnBeforeDamaged(target, attacker, critical, ref mul);
        }

        float penetrate = Mathf.Clamp01(attacker.battleActor[MonsterBattleActor.BuffStat.Penestrait]);
        float defence = target.settingData.defenceValue * (1f - penetrate);
        int value = Mathf.Max(0, (int)(attacker.settingData.AttackValueApplyedBuff() * Mathf.Max(0f, mul) - defence));
        Damage dmg = new Damage(0, value, Damage.DamageType.Normal, attacker.battleActor);
        target.battleActor.Damaged(dmg);
        return value;
    }

    /// <summary>
    /// One round: our monsters that have not acted yet attack (the auto battle), then every living
    /// enemy attacks, then each living monster's turn passes for its effects and a new round
    /// waits for our monsters' actions.
    /// </summary>
    public void PlayTurn()
    {
        if (IsBattleEnd)
            return;
        mTurn++;
        foreach (BattleMonsterObject a in AllOurTeam.ToArray())
            if (a.battleActor.MyTurn && !a.battleActor.IsDead) a.battleActor.Act(false);
        foreach (BattleMonsterObject a in AllEnemyTeam.ToArray())
            AttackFirstAlive(a, AllOurTeam);
        foreach (BattleMonsterObject a in AllOurTeam.ToArray())
            if (!a.battleActor.IsDead) a.battleActor.OnTurnPassed();
        foreach (BattleMonsterObject a in AllEnemyTeam.ToArray())
            if (!a.battleActor.IsDead) a.battleActor.OnTurnPassed();
        CheckEnd();
        StartRound();
    }

    /// <summary>After a player's action: when none of our living monsters waits any more, the round goes on.</summary>
    public void OnManualActionDone()
    {
        CheckEnd();
        if (!AllOurTeam.Exists(b => b.battleActor.MyTurn && !b.battleActor.IsDead))
            PlayTurn();
    }

    private void StartRound()
    {
        foreach (BattleMonsterObject a in AllOurTeam)
            a.battleActor.MyTurn = !IsBattleEnd && !a.battleActor.IsDead;
    }

    public int CurrTurn
    {
        get { return mTurn; }
    }

    private void AttackFirstAlive(BattleMonsterObject attacker, List<BattleMonsterObject> others)
    {
        if (attacker.battleActor.IsDead)
            return;
        BattleMonsterObject target = others.Find(b => !b.battleActor.IsDead);
        if (target != null)
            Attack(attacker, target);
    }

    private void CheckEnd()
    {
        bool oursAlive = AllOurTeam.Exists(b => !b.battleActor.IsDead);
        bool enemiesAlive = AllEnemyTeam.Exists(b => !b.battleActor.IsDead);
        if (!oursAlive || !enemiesAlive)
        {
            IsBattleEnd = true;
            IsWin = oursAlive;
        }
    }
}
