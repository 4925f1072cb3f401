using System.Collections;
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

    public BattleTimeScale CurrBattleTimeScale
    {
        get { return GetComponent<BattleTimeScale>(); }
    }

    public BattleMonsterObject AddMonster(MsgUserMonster um, bool ourTeam)
    {
        BattleMonsterObject bmo = new BattleMonsterObject();
        bmo.gameObject = new GameObject((ourTeam ? "Our" : "Enemy") + "Monster" + (ourTeam ? AllOurTeam.Count : AllEnemyTeam.Count));
        bmo.gameObject.transform.parent = transform;
        bmo.settingData = new MonsterSettingData(um);
        bmo.battleActor = bmo.gameObject.AddComponent<MonsterBattleActor>();
        bmo.isOurTeam = ourTeam;
        bmo.battleActor.SetData(bmo, this);
        if (mHpBarRoot == null)
        {
            mHpBarRoot = new GameObject("HPBars");
            mHpBarRoot.transform.parent = transform;
        }
        GameObject bar = NGUITools.AddChild(mHpBarRoot, (GameObject)ResourceManager.instance.Load("Battle/BattleHPBar"));
        bar.name = bmo.gameObject.name;
        bmo.battleActor.HPBar = bar.GetComponent<BattleHPBar>();
        bmo.battleActor.HPBar.SetData(bmo.settingData, null);
        bmo.battleActor.HPBar.SetHp(1f);
        (ourTeam ? AllOurTeam : AllEnemyTeam).Add(bmo);
        bmo.battleActor.MyTurn = ourTeam;
        return bmo;
    }

    /// <summary>The clan boss battle's two teams of ours: the first half of our monsters and the rest.</summary>
    public List<BattleMonsterObject> ClanOurTeam1
    {
        get { return AllOurTeam.GetRange(0, (AllOurTeam.Count + 1) / 2); }
    }

    public List<BattleMonsterObject> ClanOurTeam2
    {
        get { return AllOurTeam.GetRange((AllOurTeam.Count + 1) / 2, AllOurTeam.Count / 2); }
    }

    /// <summary>The monsters of the team that are alive (or dead).</summary>
    public List<BattleMonsterObject> MakeTeamMembersByCond(List<BattleMonsterObject> team, MonsterBattleActor.MonsterLifeState state)
    {
        return team.FindAll(b => b.battleActor.IsDead == (state == MonsterBattleActor.MonsterLifeState.Dead));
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
    private GameObject mHpBarRoot;
    private BattleCutSceneCamera mCutSceneCamera;
    private BattleStageIndex mStageIndex;
    private UILabel mLbAuto;
    private UILabel mLbSpeed;

    /// <summary>True while a cut scene, the boss's intro or a notice plays: the battle's clock waits.</summary>
    public bool IsWaiting { get; private set; }
    private int mWave;
    private bool mStarted;
    private bool mEndSent;

    /// <summary>The stage's battle (wave) being fought, from 0.</summary>
    public int CurrWave
    {
        get { return mWave; }
    }

    /// <summary>
    /// Starts the battle: the user's monsters that the battle names (else those of the selected
    /// slot, else the first ones, up to the five that a slot holds) against the monsters of the
    /// stage's first battle (or the enemies already set when the stage has none).
    /// </summary>
    public void StartBattle()
    {
        GameObject cam = new GameObject("CutSceneCamera");
        cam.transform.parent = transform;
        mCutSceneCamera = cam.AddComponent<BattleCutSceneCamera>();
        GameObject ui = NGUITools.AddChild(GlobalGOHolder.UIRootContainer, (GameObject)ResourceManager.instance.Load("Battle/BattleUI"));
        ui.name = "BattleUI";
        this.SetBtnHandler(ui.transform.Find("BtnAuto"), "OnBtnAuto");
        this.SetBtnHandler(ui.transform.Find("BtnSpeed"), "OnBtnSpeed");
        mLbAuto = ui.transform.Find("BtnAuto/Label").GetComponent<UILabel>();
        mLbSpeed = ui.transform.Find("BtnSpeed/Label").GetComponent<UILabel>();
        mStageIndex = NGUITools.AddChild(ui, (GameObject)ResourceManager.instance.Load("Battle/BattleStageIndex")).GetComponent<BattleStageIndex>();
        RefreshButtons();

        BattleDataManager.instance.BattleEndReport = new BattleEndReport();
        if (BattleDataManager.instance.IsCVC)
        {
            StartCVCBattle(ui);
            return;
        }
        UserDataManager udm = UserDataManager.instance;
        List<MsgUserMonster> ours = BattleDataManager.instance.CurrBattleStageInfo.OurMonsters;
        if (ours.Count == 0)
        {
            ours = BattleDataManager.instance.GetSlotMonsters(udm.SelectedMonsterSlot);
            if (ours.Count == 0)
                ours = udm.GetUserMonsterList(true);
            ours = ours.GetRange(0, Mathf.Min(DlgReadyToBattle.SlotMonsterMaxCnt, ours.Count));
        }
        foreach (MsgUserMonster um in ours)
            AddMonster(um, true);
        AddMembers(ui);
        if (BattleDataManager.instance.LinkBonus.Count > 0)
            StartCoroutine(CoLinkBonus());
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

    /// <summary>
    /// The monsters of the wave come in: a rare one is detected and shown, and the stage's boss
    /// comes in after its intro.
    /// </summary>
    private void AddEnemies()
    {
        if (mStageIndex != null)
            mStageIndex.SetInfo(mWave + 1, Mathf.Max(1, BattleDataManager.instance.WaveCount));
        List<GameObject> rares = new List<GameObject>();
        BattleMonsterObject boss = null;
        foreach (MsgStageMonster sm in BattleDataManager.instance.EnemyMonsters)
        {
            BattleMonsterObject bmo = AddMonster(new MsgUserMonster() { monster_uid = sm.monster_uid, lev = sm.lev, grade = sm.grade, attack = sm.attack, defence = sm.defence, hp = sm.hp }, false);
            if (sm.is_rare)
                rares.Add(bmo.gameObject);
            if (sm.uid == BattleDataManager.instance.CurrBattleStageInfo.BossMonster && BattleDataManager.instance.WaveCount > 0)
            {
                MonsterBattleActor_Boss bossActor = bmo.gameObject.AddComponent<MonsterBattleActor_Boss>();
                bossActor.SetData(sm, bmo.battleActor, bmo.settingData, this);
                bmo.battleActor.HPBar.SetData(bmo.settingData, bossActor);
                if (BattleDataManager.instance.IsClan)
                    AddClanBoss(bmo, sm);
                boss = bmo;
            }
        }
        if (rares.Count > 0)
            StartCoroutine(CoRareMonsterDetected(rares));
        if (boss != null)
        {
            AddBossDamage(boss);
            StartCoroutine(CoBossStart(boss));
        }
    }

    /// <summary>
    /// The clan's boss fights our two teams by its turns' pattern, with its own HP bar whose
    /// gauge fills with the turns.
    /// </summary>
    private void AddClanBoss(BattleMonsterObject bmo, MsgStageMonster sm)
    {
        GameObject bar = NGUITools.AddChild(GlobalGOHolder.UIRootContainer, (GameObject)ResourceManager.instance.Load("Battle/ClanBossBattleHpBar"));
        bar.name = "ClanBossBattleHpBar";
        bmo.battleActor.HPBar = bar.GetComponent<ClanBossBattleHpBar>();
        bmo.battleActor.HPBar.SetData(bmo.settingData, bmo.gameObject.GetComponent<MonsterBattleActor_Boss>());
        MonsterBattleActor_ClanBoss clanBoss = bmo.gameObject.AddComponent<MonsterBattleActor_ClanBoss>();
        clanBoss.SetData(sm, bmo.battleActor, bmo.settingData, this);
        clanBoss.AddWave();
    }

    /// <summary>Seconds the rare monster's detection plays.</summary>
    public const float RareDetectedTime = 2f;

    /// <summary>The notice of the link bonuses that work for our monsters; the battle waits until it closes.</summary>
    private IEnumerator CoLinkBonus()
    {
        IsWaiting = true;
        bool closed = false;
        BattleNotiMonsterLinkSystem dlg = Dialog.Create<BattleNotiMonsterLinkSystem>();
        dlg.SetLinkBonus(BattleDataManager.instance.LinkBonus);
        dlg.SetOurTeamBMO(AllOurTeam);
        dlg.SetOnDialogMsg = (string msg) => { closed = true; };
        while (!closed)
            yield return null;
        IsWaiting = false;
    }

    private IEnumerator CoRareMonsterDetected(List<GameObject> rares)
    {
        while (IsWaiting)
            yield return null;
        IsWaiting = true;
        foreach (GameObject go in rares)
        {
            BattleMonsterNameTag tag = NGUITools.AddChild(go, (GameObject)ResourceManager.instance.Load("Battle/BattleMonsterNameTag")).GetComponent<BattleMonsterNameTag>();
            tag.SetMonster(go);
            tag.SetRare(true);
        }
        BattleRareMonsterDetected detected = NGUITools.AddChild(gameObject, (GameObject)ResourceManager.instance.Load("Battle/BattleRareMonsterDetected")).GetComponent<BattleRareMonsterDetected>();
        yield return StartCoroutine(detected.PlayAni(rares, RareDetectedTime));
        Destroy(detected.gameObject);
        IsWaiting = false;
    }

    /// <summary>
    /// The boss's full-screen intro: its root shows the boss's model while the intro's sequence
    /// plays, at the cut scene's time scale; the battle goes on after it.
    /// </summary>
    private IEnumerator CoBossStart(BattleMonsterObject boss)
    {
        while (IsWaiting)
            yield return null;
        IsWaiting = true;
        BattleTimeScale bts = GetComponent<BattleTimeScale>();
        if (bts != null)
            bts.CurrBattleState = BattleTimeScale.BattleState.MonsterCutScene;
        GameObject start = new GameObject("BossStartScene");
        start.AddComponent<BattleFullSceneBossStart>();
        WellFired.USSequencer sequencer = start.AddComponent<WellFired.USSequencer>();
        GameObject rootGo = NGUITools.AddChild(start, (GameObject)ResourceManager.instance.Load("Battle/FullSceneBossMonsterRoot"));
        FullSceneBossMonsterRoot root = rootGo.GetComponent<FullSceneBossMonsterRoot>();
        MsgMonster m = GameDataManager.instance.GetMonster(boss.settingData.userMonster.monster_uid);
        // The intro's timeline moves the root's boss model, the one the stage's boss takes over.
        root.targetUSTimeline.GetComponent<WellFired.USTimelineContainer>().AffectedObject = root.bossMonster.transform;
        if (m != null)
            root.SetCustomMonster(m.resource_name);
        root.LoadMonsterByUS();
        sequencer.Play();
        while (sequencer.IsPlaying)
            yield return null;
        Destroy(start);
        if (bts != null)
            bts.CurrBattleState = BattleTimeScale.BattleState.Normal;
        IsWaiting = false;
    }

    private void OnBtnAuto()
    {
        IsAuto = !IsAuto;
        RefreshButtons();
    }

    /// <summary>The battle's speed goes round one, two and three.</summary>
    private void OnBtnSpeed()
    {
        BattleTimeScale bts = GetComponent<BattleTimeScale>();
        if (bts == null)
            return;
        bts.CurrBattleSpeed = (BattleTimeScale.BattleSpeed)(((int)bts.CurrBattleSpeed + 1) % 3);
        RefreshButtons();
    }

    private void RefreshButtons()
    {
        BattleTimeScale bts = GetComponent<BattleTimeScale>();
        mLbAuto.text = StringTable.Get(IsAuto ? "ustr.battle.auto.on" : "ustr.battle.auto.off");
        mLbSpeed.text = string.Format(StringTable.Get("ustr.battle.speed"), bts != null ? (int)bts.CurrBattleSpeed + 1 : 1);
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
        RefreshMembers();
        if (!mStarted || mEndSent || IsWaiting)
            return;
        if (IsBattleEnd)
        {
            if (BattleDataManager.instance.IsCVC ? NextCVCRound() : IsWin && NextWave())
                return;
            StartCoroutine(CoEnd());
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

    /// <summary>
    /// The end: after a win the camera goes round the monsters still standing (the end's cut
    /// scene), then the end is sent to the server once.
    /// </summary>
    private IEnumerator CoEnd()
    {
        mEndSent = true;
        if (IsWin)
        {
            List<GameObject> ours = AllOurTeam.ConvertAll(b => b.gameObject);
            List<GameObject> cutScenes = new List<GameObject> { (GameObject)ResourceManager.instance.Load("Battle/CutScene/CutSceneExt_MonsterBattleEndFocus") };
            mCutSceneCamera.PlayCutScene(ours, cutScenes, null, AllEnemyTeam.ConvertAll(b => b.gameObject), false);
            yield return null;
            while (mCutSceneCamera.IsPlaying)
                yield return null;
        }
        BattleStageInfo info = BattleDataManager.instance.CurrBattleStageInfo;
        Client.instance.RequestBattleEnd(info.CurrBattleType, info.SubStageUid, IsWin, mCVCEnd);
    }

    /// <summary>The server's answer to the end: the result screen shows it.</summary>
    public void OnPacketRspBattleEnd(Clover.HttpResponseCode httpCode, Result resCode, RspBattleEnd rsp)
    {
        if (!Clover.Check.IsRspOk(httpCode, resCode))
        {
            Utils.ShowCommonErrorDialog(resCode);
            return;
        }
        if (BattleDataManager.instance.IsLupinDungeon && rsp.lupin_dungeon != null)
        {
            DlgLupinBattleResult lupin = Dialog.Create<DlgLupinBattleResult>();
            lupin.SetOnDialogMsg = msg => SceneManager.switchScene(SceneManager.SceneLobby);
            lupin.SetData(rsp.lupin_dungeon, this);
            return;
        }
        if (BattleDataManager.instance.IsCVC && rsp.cvc != null)
        {
            ShowCVCResult(rsp.cvc);
            return;
        }
        DlgGameResult dlg = Dialog.Create<DlgGameResult>();
        dlg.SetData(new DlgGameResult.BattleEndInfo() { battleType = BattleDataManager.instance.CurrBattleType, isWin = rsp.is_win, rewards_delta = rsp.rewards_delta });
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
        if (attacker.isOurTeam)
            BattleDataManager.instance.BattleEndReport.AddDamage(attacker.settingData.userMonster.id, value);
        MonsterBattleActor_Boss targetBoss = target.gameObject.GetComponent<MonsterBattleActor_Boss>();
        if (targetBoss != null && targetBoss.ApplyHit(attacker.battleActor))
            targetBoss.ApplyOngoingHpDec(attacker.battleActor);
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
        {
            MonsterBattleActor_ClanBoss clanBoss = a.gameObject.GetComponent<MonsterBattleActor_ClanBoss>();
            if (clanBoss != null && !a.battleActor.IsDead)
                StartCoroutine(clanBoss.ActionByTurn());
            else
                AttackFirstAlive(a, AllOurTeam);
        }
        foreach (BattleMonsterObject a in AllOurTeam.ToArray())
            if (!a.battleActor.IsDead) a.battleActor.OnTurnPassed();
        foreach (BattleMonsterObject a in AllEnemyTeam.ToArray())
            if (!a.battleActor.IsDead) a.battleActor.OnTurnPassed();
        foreach (BattleMonsterObject a in AllEnemyTeam.ToArray())
        {
            MonsterBattleActor_Boss boss = a.gameObject.GetComponent<MonsterBattleActor_Boss>();
            if (boss != null && !a.battleActor.IsDead) StartCoroutine(boss.ApplyOngoing());
        }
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

    #region The portraits of our monsters in the battle UI's bottom list, the active skill's name, the boss's damage

    /// <summary>A portrait of one of our monsters (BattleMemberController) and what it shows now.</summary>
    private class Member
    {
        public BattleMonsterObject bmo;
        public BattleMemberController portrait;
        public float hp = float.NaN;
        public float mp = float.NaN;
        public string effects;
        public bool touch;
        public bool dead;
    }

    private readonly List<Member> mMembers = new List<Member>();
    private GameObject mBattleUI;
    private DamageCumulativeAnimation mBossDamage;
    private MonsterBattleActor mBossDamageActor;
    private float mBossHp;

    /// <summary>The seconds the active skill's name shows.</summary>
    public const float ActiveSkillInfoTime = 1.5f;

    /// <summary>
    /// Our monsters' portraits in the bottom list, in the team's order: a touch on one acts with its monster in
    /// its turn, a swipe up uses its active skill once its MP is full.
    /// </summary>
    private void AddMembers(GameObject ui)
    {
        mBattleUI = ui;
        // A clan versus clan battle's round brings its own team.
        foreach (Member m in mMembers)
            Destroy(m.portrait.gameObject);
        mMembers.Clear();
        GameObject prefab = (GameObject)ResourceManager.instance.Load("Battle/BattleMemberController");
        foreach (BattleMonsterObject bmo in AllOurTeam)
        {
            GameObject go = NGUITools.AddChild(ui.transform.Find("BottomList").gameObject, prefab);
            go.name = "Member" + mMembers.Count;
            Member m = new Member { bmo = bmo, portrait = go.GetComponent<BattleMemberController>() };
            m.portrait.SetActor(bmo.battleActor);
            m.portrait.SetTimeScale(CurrBattleTimeScale);
            MsgMonster monster = GameDataManager.instance.GetMonster(bmo.settingData.userMonster.monster_uid);
            if (monster != null)
                m.portrait.SetProfileImage(monster.resource_name);
            m.portrait.SetElement(bmo.settingData.element);
            m.portrait.SetOnAction = (bool activeSkill) =>
            {
                // The portrait dims as it acts; the next frame lights it again if a new round gave it a turn.
                m.touch = false;
                if (activeSkill)
                    ShowActiveSkillInfo(bmo);
            };
            mMembers.Add(m);
        }
    }

    /// <summary>Each frame the portraits follow their monsters: HP (a heal shows its amount), MP, effects, death, and whether a touch acts now.</summary>
    private void RefreshMembers()
    {
        foreach (Member m in mMembers)
        {
            MonsterBattleActor actor = m.bmo.battleActor;
            if (actor.CurrHp != m.hp)
            {
                if (actor.CurrHp > m.hp)
                    m.portrait.ShowHpHeal(actor.CurrHp - m.hp);
                m.portrait.SetHP(actor.CurrHp, m.bmo.settingData.hpValue);
                m.hp = actor.CurrHp;
            }
            if (actor.CurrMp != m.mp)
            {
                m.portrait.SetMP(actor.CurrMp, MonsterBattleActor.MaxMp);
                m.mp = actor.CurrMp;
            }
            List<MonsterSettingData.ApplyStatusEffect> effects = m.bmo.settingData.StatusEffects.FindAll(e => e.IsNeedIcon);
            string key = string.Join(";", effects.ConvertAll(e => e.GetHashCode() + ":" + e.RemainTurn));
            if (key != m.effects)
            {
                m.portrait.SetStatusEffect(effects);
                m.effects = key;
            }
            if (actor.IsDead && !m.dead)
                m.portrait.SetDead(m.dead = true);
            bool touch = actor.MyTurn && !IsWaiting && !IsBattleEnd;
            if (touch != m.touch)
                m.portrait.SetTouchEnabled(m.touch = touch);
        }
        if (mBossDamage != null && mBossDamageActor != null && mBossDamageActor.CurrHp < mBossHp)
        {
            mBossDamage.AddDamage((long)(mBossHp - mBossDamageActor.CurrHp));
            mBossHp = mBossDamageActor.CurrHp;
        }
    }

    /// <summary>The name and icon of the monster's active skill over the battle for a moment, as it is used.</summary>
    private void ShowActiveSkillInfo(BattleMonsterObject bmo)
    {
        if (bmo.settingData.ActiveSkill == null)
            return;
        GameObject go = NGUITools.AddChild(mBattleUI, (GameObject)ResourceManager.instance.Load("Battle/BattleActiveSkillInfoFloat"));
        go.GetComponent<BattleActiveSkillInfoFloat>().SetSkillInfo(bmo.settingData.ActiveSkill);
        Destroy(go, ActiveSkillInfoTime);
    }

    /// <summary>The gold dungeon's and the clan's boss: the damage it takes adds up on the battle UI.</summary>
    private void AddBossDamage(BattleMonsterObject boss)
    {
        MsgDungeonSubStage gold = GameDataManager.instance.GetGoldDungeonSubStage();
        bool isGold = gold != null && BattleDataManager.instance.CurrBattleStageInfo.SubStageUid == gold.uid;
        if (mBattleUI == null || !(isGold || BattleDataManager.instance.IsClan))
            return;
        if (mBossDamage == null)
            mBossDamage = NGUITools.AddChild(mBattleUI, (GameObject)ResourceManager.instance.Load("Battle/DamageCumulativeAnimation")).GetComponent<DamageCumulativeAnimation>();
        mBossDamage.Show(true, isGold ? DamageCumulativeAnimation.Type.GoldBoss : DamageCumulativeAnimation.Type.ClanBoss);
        mBossDamageActor = boss.battleActor;
        mBossHp = boss.battleActor.CurrHp;
    }

    #endregion

    #region Clan versus clan battle
    // Our team of each round against the enemy member's team of that round, on the round's clock.

    /// <summary>Seconds a round's message shows while its monsters come in; the round's clock starts after it.</summary>
    private const float CVCRoundStartTime = 2f;

    /// <summary>How a round's monsters come in: one after the other, each from this far back and in this time.</summary>
    private const float CVCEntranceDelay = 0.1f;
    private const float CVCEntranceBackMove = 3f;
    private const float CVCEntranceMoveTime = 1f;

    private CVCBattleTime mCVCBattleTime;
    private int mCVCRound;
    private bool mCVCTimeOver;
    private bool mCVCNoNextRound;
    private MsgReqBattleEndCVC mCVCEnd;

    /// <summary>The seconds the first round lasted, on its clock.</summary>
    public int CVCBattleRound1ElapsedTime
    {
        get { return mCVCBattleTime != null ? mCVCBattleTime.Round1ElapsedTime : 0; }
    }

    public int CVCBattleRound2ElapsedTime
    {
        get { return mCVCBattleTime != null ? mCVCBattleTime.Round2ElapsedTime : 0; }
    }

    /// <summary>The battle UI's clock counts the rounds; the first round starts.</summary>
    private void StartCVCBattle(GameObject ui)
    {
        mCVCBattleTime = ui.transform.Find("CVCBattleTime").GetComponent<CVCBattleTime>();
        mCVCBattleTime.SetBattleManager(this);
        mCVCBattleTime.Show(true);
        mBattleUI = ui;
        mCVCEnd = new MsgReqBattleEndCVC();
        mCVCRound = 0;
        mTurn = 0;
        mEndSent = false;
        mStarted = true;
        StartCVCRound();
    }

    /// <summary>
    /// The next round: the last round's monsters leave, the round's teams come in as its message
    /// shows (the link bonuses' notice first, in the first round), then its clock starts.
    /// </summary>
    private void StartCVCRound()
    {
        mCVCRound++;
        List<BattleMonsterObject> leaving = new List<BattleMonsterObject>(AllOurTeam);
        leaving.AddRange(AllEnemyTeam);
        foreach (BattleMonsterObject b in leaving)
        {
            Destroy(b.battleActor.HPBar.gameObject);
            Destroy(b.gameObject);
        }
        AllOurTeam.Clear();
        AllEnemyTeam.Clear();
        BattleStageInfo info = BattleDataManager.instance.CurrBattleStageInfo;
        AddCVCTeam(info.OurRoundTeams[mCVCRound - 1], true);
        AddCVCTeam(info.EnemyRoundTeams[mCVCRound - 1], false);
        AddMembers(mBattleUI);
        mCVCTimeOver = false;
        IsBattleEnd = false;
        CheckEnd();
        StartRound();
        if (mCVCRound == 1 && BattleDataManager.instance.LinkBonus.Count > 0)
            StartCoroutine(CoLinkBonus());
        StartCoroutine(CoCVCRoundStart());
    }

    private void AddCVCTeam(List<MsgUserMonster> team, bool ourTeam)
    {
        for (int i = 0; i < team.Count; i++)
        {
            MonsterShowEffectByCVC show = AddMonster(team[i], ourTeam).gameObject.AddComponent<MonsterShowEffectByCVC>();
            show.StartDelay = CVCEntranceDelay * i;
            show.BackMovePos = CVCEntranceBackMove;
            show.MoveTime = CVCEntranceMoveTime;
        }
    }

    private IEnumerator CoCVCRoundStart()
    {
        while (IsWaiting)
            yield return null;
        IsWaiting = true;
        GameObject message = NGUITools.AddChild(mCVCBattleTime.transform.parent.gameObject, (GameObject)ResourceManager.instance.Load("Battle/CVCRoundMessage"));
        message.GetComponent<CVCRoundMessage>().SetRound(mCVCRound);
        yield return new WaitForSeconds(CVCRoundStartTime);
        Destroy(message);
        mCVCBattleTime.SetState(mCVCRound == 1 ? CVCBattleTime.FSM.StartRound1 : CVCBattleTime.FSM.StartRound2);
        IsWaiting = false;
    }

    /// <summary>
    /// The clock's time over: the round ends with both teams standing, a draw; the battle goes on
    /// to the next round when nextRound and one is left, else it ends.
    /// </summary>
    public void SetCVCGameEndByTimeOver(bool nextRound)
    {
        if (IsBattleEnd || mEndSent)
            return;
        mCVCTimeOver = true;
        mCVCNoNextRound = !nextRound;
        IsBattleEnd = true;
        IsWin = false;
    }

    /// <summary>
    /// A round's end: its result (won with the enemies down, lost with ours, a draw on time
    /// over). True when the next round starts; else the battle ends, the rounds not fought drawn,
    /// won when it won more rounds than it lost.
    /// </summary>
    private bool NextCVCRound()
    {
        mCVCEnd.round_results.Add(mCVCTimeOver ? BattleEndResultType.DRAW : IsWin ? BattleEndResultType.VICTORY : BattleEndResultType.DEFEAT);
        int rounds = BattleDataManager.instance.CurrBattleStageInfo.OurRoundTeams.Count;
        if (mCVCRound < rounds && !mCVCNoNextRound)
        {
            mCVCBattleTime.SetState(CVCBattleTime.FSM.EndRound1);
            StartCVCRound();
            return true;
        }
        mCVCBattleTime.SetState(CVCBattleTime.FSM.End);
        while (mCVCEnd.round_results.Count < rounds)
            mCVCEnd.round_results.Add(BattleEndResultType.DRAW);
        int won = mCVCEnd.round_results.FindAll(r => r == BattleEndResultType.VICTORY).Count;
        int lost = mCVCEnd.round_results.FindAll(r => r == BattleEndResultType.DEFEAT).Count;
        mCVCEnd.result = won > lost ? BattleEndResultType.VICTORY : won < lost ? BattleEndResultType.DEFEAT : BattleEndResultType.DRAW;
        mCVCEnd.is_timeout = mCVCTimeOver;
        IsWin = won > lost;
        return false;
    }

    /// <summary>The result shows the server's answer to the end; its touch goes back to the clan.</summary>
    private void ShowCVCResult(MsgRspBattleEndCVC cvc)
    {
        DlgClanVersus_GameResult dlg = Dialog.Create<DlgClanVersus_GameResult>();
        dlg.SetOnDialogMsg = msg =>
        {
            SelectStageScene.ShowPanel = SelectStageScene.PanelType.Clan;
            SceneManager.switchScene(SceneManager.SceneSelectStage);
        };
        dlg.SetData(cvc, this);
    }
    #endregion
}
