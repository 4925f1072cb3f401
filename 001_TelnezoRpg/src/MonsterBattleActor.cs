using System;
using System.Collections.Generic;
using UnityEngine;
using Protocol;

/// <summary>
/// A monster fighting in the battle scene: its HP, its buffed stats and the status effects it
/// puts on others and carries itself; its model as a monster actor's (its opacity).
/// </summary>
public class MonsterBattleActor : MonsterActor
{
    /// <summary>Stats that status effects raise and lower while they last.</summary>
    public enum BuffStat
    {
        Criticals,
        Penestrait,
        ResistValue,
    }

    private readonly Dictionary<BuffStat, float> mBuffStats = new Dictionary<BuffStat, float>();

    public BattleManager.BattleMonsterObject MyBMO;

    public BattleManager battleManager;

    public MonsterSettingData CurrMonsterSettingData { get; set; }

    public float CurrHp { get; private set; }

    public bool UseAutoScale { get; set; }

    public float this[BuffStat stat]
    {
        get
        {
            float v;
            return mBuffStats.TryGetValue(stat, out v) ? v : 0f;
        }
        set { mBuffStats[stat] = value; }
    }

    public void SetData(BattleManager.BattleMonsterObject myBmo, BattleManager bm)
    {
        MyBMO = myBmo;
        battleManager = bm;
        CurrMonsterSettingData = myBmo.settingData;
        CurrHp = myBmo.settingData.hpValue;
    }

    /// <summary>True for a monster of the team we fight against.</summary>
    public bool IsEnemy
    {
        get { return MyBMO != null && !MyBMO.isOurTeam; }
    }

    /// <summary>The monster's entrance in a cut scene: it plays its move and fades in over moveTime, then stands idle.</summary>
    public void PlayMoveForCutScene(float moveTime)
    {
        StartCoroutine(CoMoveForCutScene(moveTime));
    }

    private System.Collections.IEnumerator CoMoveForCutScene(float moveTime)
    {
        PlayAnimation("Move", "Idle", true);
        for (float t = 0f; t < moveTime; t += Time.deltaTime)
        {
            SetAlphaBlend(t / moveTime);
            yield return null;
        }
        SetAlphaBlend(1f);
        PlayAnimation("Idle", "Idle", true);
    }

    /// <summary>MP a monster needs for its active skill; each of its actions gives one.</summary>
    public const float MaxMp = 3f;

    public float CurrMp { get; private set; }

    /// <summary>True while the battle waits for this monster's action in the current round.</summary>
    public bool MyTurn { get; set; }

    public bool CanActiveSkill()
    {
        return !IsDead && CurrMp >= MaxMp;
    }

    /// <summary>
    /// The player's action with this monster: an attack on the first enemy still alive, or, with
    /// activeSkill and full MP, an attack on every enemy alive that spends the MP. False when it
    /// is not this monster's turn or the skill is not ready.
    /// </summary>
    public bool ActionWithManual(bool activeSkill)
    {
        if (!MyTurn || IsDead || battleManager == null || battleManager.IsBattleEnd)
            return false;
        if (activeSkill && !CanActiveSkill())
            return false;
        Act(activeSkill);
        battleManager.OnManualActionDone();
        return true;
    }

    /// <summary>The monster's action in its turn; a normal attack gives one MP.</summary>
    public void Act(bool activeSkill)
    {
        MyTurn = false;
        List<BattleManager.BattleMonsterObject> enemies = battleManager.GetTeam(MyBMO, true).FindAll(b => !b.battleActor.IsDead);
        if (enemies.Count == 0)
            return;
        if (activeSkill)
        {
            CurrMp = 0f;
            foreach (BattleManager.BattleMonsterObject e in enemies)
                battleManager.Attack(MyBMO, e);
        }
        else
        {
            battleManager.Attack(MyBMO, enemies[0]);
            CurrMp = Mathf.Min(MaxMp, CurrMp + 1f);
        }
        if (HPBar != null)
        {
            HPBar.SetMp(CurrMp, MaxMp);
        }
    }

    /// <summary>Which monsters of a team a search takes.</summary>
    public enum MonsterLifeState
    {
        Alive,
        Dead,
    }

    /// <summary>
    /// The monster's attack with one of its four skills (the flag set names which) on each of
    /// the targets; its turn is used.
    /// </summary>
    public void ActionWithTargetAndSkill(List<BattleManager.BattleMonsterObject> targets, bool skill1, bool skill2, bool skill3, bool skill4)
    {
        MyTurn = false;
        foreach (BattleManager.BattleMonsterObject t in targets)
            battleManager.Attack(MyBMO, t);
    }

    /// <summary>The point of that name on the monster's model, or the model itself when it has none.</summary>
    public Transform GetTransformByName(string pointName)
    {
        Transform t = transform.FindChildRecursively(pointName, false);
        return t != null ? t : transform;
    }

    /// <summary>The rim colour a monster is lit with when a notice points at it.</summary>
    public static readonly Color BattleDimmingColor = new Color(1f, 0.9f, 0.3f, 1f);

    /// <summary>The rim colour the monster is lit with now (clear when none).</summary>
    public Color RimColor { get; private set; }

    /// <summary>Lights the monster's rim with the colour while it comes in and stays; it is off again as it goes out.</summary>
    public void SetRimColorDimming(Color color, float inTime, float stayTime, float outTime)
    {
        StopCoroutine("CoRimColorDimming");
        StartCoroutine(CoRimColorDimming(color, inTime, stayTime, outTime));
    }

    private System.Collections.IEnumerator CoRimColorDimming(Color color, float inTime, float stayTime, float outTime)
    {
        RimColor = color;
        yield return new WaitForSeconds(inTime + stayTime);
        RimColor = Color.clear;
        yield return new WaitForSeconds(outTime);
    }

    /// <summary>The HP bar over the monster: it moves as the HP changes.</summary>
    public BattleHPBar HPBar { get; set; }

    private void RefreshHPBar(float prevHp)
    {
        float max = CurrMonsterSettingData.hpValue;
        if (HPBar != null && max > 0f)
            HPBar.SetHp(CurrHp / max, prevHp / max, true);
    }

    public bool IsDead
    {
        get { return CurrHp <= 0f; }
    }

    /// <summary>Damage from an attack, already reduced by defence and effects.</summary>
    public void Damaged(Damage dmg)
    {
        float prev = CurrHp;
        CurrHp = Mathf.Max(0f, CurrHp - dmg.value);
        RefreshHPBar(prev);
    }

    /// <summary>HP given back by an effect at a turn, up to the monster's HP.</summary>
    public void HPHealByOnGoing(int heal)
    {
        float prev = CurrHp;
        CurrHp = Mathf.Min(CurrMonsterSettingData.hpValue, CurrHp + heal);
        RefreshHPBar(prev);
    }

    /// <summary>The effect's name shown over the monster for a moment.</summary>
    public void ShowStatusEffectTxt(MsgStatusEffect se)
    {
        GameObject prefab = (GameObject)TelnezoRpg.ResourceManager.instance.Load("Battle/BattleStatusEffectTxt");
        GameObject go = NGUITools.AddChild(gameObject, prefab);
        go.GetComponent<BattleStatusEffectTxt>().SetCustom(TelnezoRpg.StringTable.Get(TelnezoRpg.GameDataManager.instance.GetStatusEffectName(se)), string.Empty);
        Destroy(go, 1.5f);
    }

    /// <summary>Plays the model's animation, then the next one when it is done (looping it when loopNext).</summary>
    public new void PlayAnimation(string aniName, string nextAniName, bool loopNext)
    {
        Animation anim = GetComponent<Animation>();
        if (anim == null)
            return;
        anim.Play(aniName);
    }

    /// <summary>
    /// Damage from a status effect ticking at a turn: taken as it is, no defence and no
    /// critical.
    /// </summary>
    public void DamagedByOnGoingDecHp(Damage dmg)
    {
        float prev = CurrHp;
        CurrHp = Mathf.Max(0f, CurrHp - dmg.value);
        RefreshHPBar(prev);
    }

    /// <summary>
    /// Puts a status effect by this monster on bmoTarget (or, when the effect names a team and a
    /// count, on that many monsters of the target's own or enemy team). ignoreProb applies it
    /// without rolling its probability.
    /// </summary>
    public void ApplyStatusEffect(BattleManager.BattleMonsterObject bmoTarget, MsgStatusEffect se, bool ignoreProb = false)
    {
        if (!ignoreProb && se.prob > 0f && UnityEngine.Random.value > se.prob)
            return;

        foreach (BattleManager.BattleMonsterObject t in FindTargets(bmoTarget, se))
        {
            AddStatusEffect(t, se);
        }
    }

    private List<BattleManager.BattleMonsterObject> FindTargets(BattleManager.BattleMonsterObject bmoTarget, MsgStatusEffect se)
    {
        List<BattleManager.BattleMonsterObject> ret = new List<BattleManager.BattleMonsterObject>();
        if (se.how_many <= 0 || battleManager == null)
        {
            ret.Add(bmoTarget);
            return ret;
        }

        List<BattleManager.BattleMonsterObject> team = battleManager.GetTeam(bmoTarget, se.target_team == MsgStatusEffect.Target_Team.enemy);
        List<BattleManager.BattleMonsterObject> alive = team.FindAll(b => !b.battleActor.IsDead);
        if (se.how_to_find == MsgStatusEffect.Fine_Type.self)
        {
            ret.Add(bmoTarget);
            return ret;
        }
        while (ret.Count < se.how_many && alive.Count > 0)
        {
            int i = UnityEngine.Random.Range(0, alive.Count);
            ret.Add(alive[i]);
            alive.RemoveAt(i);
        }
        return ret;
    }

    private void AddStatusEffect(BattleManager.BattleMonsterObject target, MsgStatusEffect se)
    {
        List<MonsterSettingData.ApplyStatusEffect> list = target.settingData.StatusEffects;
        int turn = (int)se.turn;
        MonsterSettingData.ApplyStatusEffect ase = CreateStatusEffect(target, se, turn);
        NStatusEffect nse = ase as NStatusEffect;

        if (nse == null || !nse.IsAbleAddMoreThenOne())
        {
            MonsterSettingData.ApplyStatusEffect old = list.Find(a => a.StatusEffect.sub_type == se.sub_type);
            if (old != null)
            {
                NStatusEffect nOld = old as NStatusEffect;
                if (nOld != null && !nOld.IsAbleToOverwrite(target, MyBMO, se, turn))
                    return;
                // An effect that took the new data over itself stays, keeping what it counted.
                if (nOld != null && nOld.StatusEffect == se)
                    return;
                list.Remove(old);
                if (nOld != null)
                    nOld.End();
            }
        }

        list.Add(ase);
        if (nse != null)
            nse.OnStart();
    }

    /// <summary>
    /// The effect's class is SEST_ and its sub type (SEST_N_Curse for N_Curse); a sub type without
    /// a class of its own is a plain effect.
    /// </summary>
    private MonsterSettingData.ApplyStatusEffect CreateStatusEffect(BattleManager.BattleMonsterObject target, MsgStatusEffect se, int turn)
    {
        Type t = Type.GetType("SEST_" + se.sub_type.ToString());
        if (t != null && typeof(NStatusEffect).IsAssignableFrom(t))
            return (MonsterSettingData.ApplyStatusEffect)Activator.CreateInstance(t, target, MyBMO, se, turn);
        return new MonsterSettingData.ApplyStatusEffect(target, MyBMO, se, turn);
    }

    /// <summary>
    /// A turn of this monster passes: effects that tick do so, then every counted effect loses a
    /// turn and those run out end.
    /// </summary>
    public void OnTurnPassed()
    {
        List<MonsterSettingData.ApplyStatusEffect> list = CurrMonsterSettingData.StatusEffects;
        foreach (MonsterSettingData.ApplyStatusEffect ase in list.ToArray())
        {
            NStatusEffect nse = ase as NStatusEffect;
            if (nse != null)
                nse.OnGoingDec();
        }
        foreach (MonsterSettingData.ApplyStatusEffect ase in list.ToArray())
        {
            if (ase.DecTurn())
            {
                list.Remove(ase);
                NStatusEffect nse = ase as NStatusEffect;
                if (nse != null)
                    nse.End();
            }
        }
    }
}
