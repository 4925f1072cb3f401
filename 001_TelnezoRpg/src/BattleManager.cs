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

    /// <summary>Our monsters act by themselves each round when on; else the battle waits for the player's actions.</summary>
    public bool IsAuto { get; set; }

    /// <summary>Seconds of battle time between the rounds of an auto battle: the time scale speeds them up.</summary>
    public const float TurnTime = 1f;

    private float mTurnTimer;
    private int mWave;
    private bool mStarted;
    private bool mEndSent;

    /// <summary>The stage's battle (wave) being fought, from 0.</summary>
    public int CurrWave
    {
        get { return mWave; }
    }

    /// <summary>
    /// Starts the battle: the user's monsters of the selected slot (else the first ones) against
    /// the monsters of the stage's first battle (or the enemies already set when the stage has
    /// none).
    /// </summary>
    public void StartBattle()
    {
        UserDataManager udm = UserDataManager.instance;
        List<MsgUserMonster> ours = BattleDataManager.instance.GetSlotMonsters(udm.SelectedMonsterSlot);
        if (ours.Count == 0)
            ours = udm.GetUserMonsterList(true);
        for (int i = 0; i < ours.Count && i < 3; i++)
            AddMonster(ours[i], true);
        mWave = 0;
        if (BattleDataManager.instance.WaveCount > 0)
            BattleDataManager.instance.LoadWave(mWave);
        AddEnemies();
        mTurn = 0;
        IsBattleEnd = false;
        mEndSent = false;
        mStarted = true;
        CheckEnd();
        StartRound();
    }

    private void AddEnemies()
    {
        foreach (MsgStageMonster sm in BattleDataManager.instance.EnemyMonsters)
            AddMonster(new MsgUserMonster() { monster_uid = sm.monster_uid, lev = sm.lev, grade = sm.grade, attack = sm.attack, defence = sm.defence, hp = sm.hp }, false);
    }

    /// <summary>
    /// When the enemies of a battle are down and the stage has another, its monsters come in and
    /// the battle goes on.
    /// </summary>
    private bool NextWave()
    {
        if (mWave + 1 >= BattleDataManager.instance.WaveCount)
            return false;
        foreach (BattleMonsterObject e in AllEnemyTeam)
            Destroy(e.gameObject);
        AllEnemyTeam.Clear();
        BattleDataManager.instance.LoadWave(++mWave);
        AddEnemies();
        IsBattleEnd = false;
        CheckEnd();
        StartRound();
        return true;
    }

    /// <summary>
    /// The battle's clock: an auto battle plays a round every TurnTime; at the end the next wave
    /// comes in, or the end is sent to the server once.
    /// </summary>
    void Update()
    {
        if (!mStarted || mEndSent)
            return;
        if (IsBattleEnd)
        {
            if (IsWin && NextWave())
                return;
            mEndSent = true;
            BattleStageInfo info = BattleDataManager.instance.CurrBattleStageInfo;
            Client.instance.RequestBattleEnd(info.CurrBattleType, info.SubStageUid, IsWin);
            return;
        }
        if (!IsAuto)
            return;
        mTurnTimer += Time.deltaTime;
        if (mTurnTimer >= TurnTime)
        {
            mTurnTimer = 0f;
            PlayTurn();
        }
    }

    /// <summary>The server's answer to the end: the result screen shows it.</summary>
    public void OnPacketRspBattleEnd(Clover.HttpResponseCode httpCode, Result resCode, RspBattleEnd rsp)
    {
        if (!Clover.Check.IsRspOk(httpCode, resCode))
        {
            Utils.ShowCommonErrorDialog(resCode);
            return;
        }
        DlgGameResult dlg = Dialog.Create<DlgGameResult>();
        dlg.SetData(new DlgGameResult.BattleEndInfo() { battleType = BattleDataManager.instance.CurrBattleType, isWin = rsp.is_win });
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
