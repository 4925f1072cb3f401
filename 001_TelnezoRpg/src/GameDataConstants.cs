/// <summary>
/// Holds game tuning values that are read from the settings store by key and wrapped in EncData,
/// one static field per value. Load fills every field, so each one is null until Load has run.
/// Calling Load again builds new EncData objects, and code still holding an earlier reference keeps
/// the old value. MaxRune has a private setter, so Load is the only place that can assign it. The
/// public fields can also be replaced by any caller.
/// </summary>
public class GameDataConstants
{
    /// <summary>
    /// The explicit null matches the default that the other static fields already get, so no field
    /// has a value before Load.
    /// </summary>
    public static TelnezoRpg.EncData<float> BattlePlaySpeed1X = null;
    public static TelnezoRpg.EncData<float> BattlePlaySpeed2X;
    public static TelnezoRpg.EncData<float> BattlePlaySpeed3X;

    public static TelnezoRpg.EncData<int> BattleObjectPerHpCrystal;
    public static TelnezoRpg.EncData<int> BattleObjectPerMpCrystal;
    public static TelnezoRpg.EncData<int> BattleObjectPerGold;
    public static TelnezoRpg.EncData<uint> MaxBattleGem;
    public static TelnezoRpg.EncData<uint> MaxDragonBattleGem;
    public static TelnezoRpg.EncData<uint> MaxBattleGold;
    public static TelnezoRpg.EncData<uint> MaxBattleMonsterSkillBook;
    /// <summary>
    /// This is read as a float from the key battle.soul.randrange.mul.
    /// </summary>
    public static TelnezoRpg.EncData<float> BattleSoulRandRangeMul;

    // マックスルーン
    public static TelnezoRpg.EncData<float> MaxRune { get; private set; }

    // クランボス継続ダメージ
    public static TelnezoRpg.EncData<int> ClanBossOngoingConstantDamage;

    /// 複数戦闘 残り時間による自動回復の１体当たりの加算値 
    public static TelnezoRpg.EncData<float> BattleColossusRemainDeckHealConstant;
    /// 複数戦闘 残り時間による自動回復の１体当たりの減算値 
    public static TelnezoRpg.EncData<float> BattleColossusRemainDeckHealDivider;
    /// <summary>
    /// This is loaded with its constant and divider siblings from keys under dungeon.colossus
    /// rather than battle.colossus.
    /// </summary>
    public static TelnezoRpg.EncData<float> BattleColossusRemainDeckHealMax;

    /// クラン対戦 1ラウンドの制限時間(秒)とラウンド数
    public static TelnezoRpg.EncData<int> ClanVsClanBattleTimeCheck;
    /// <summary>
    /// This holds the number of rounds, while ClanVsClanBattleTimeCheck above holds the per-round
    /// time limit in seconds.
    /// </summary>
    public static TelnezoRpg.EncData<int> ClanVsClanBattleRound;

    /// <summary>
    /// Every read passes false as the second argument to GetSetting and takes v_float or v_int
    /// depending on the field's type.
    /// </summary>
    public static void Load()
    {
        GameDataConstants.MaxRune = new TelnezoRpg.EncData<float>(TelnezoRpg.GameDataManager.GetSetting("max.rune", false).v_float);

        GameDataConstants.BattlePlaySpeed1X = new TelnezoRpg.EncData<float>(TelnezoRpg.GameDataManager.GetSetting("battle.play.speed.1x", false).v_float);
        GameDataConstants.BattlePlaySpeed2X = new TelnezoRpg.EncData<float>(TelnezoRpg.GameDataManager.GetSetting("battle.play.speed.2x", false).v_float);
        GameDataConstants.BattlePlaySpeed3X = new TelnezoRpg.EncData<float>(TelnezoRpg.GameDataManager.GetSetting("battle.play.speed.3x", false).v_float);

        // BattleCrystal
        GameDataConstants.BattleObjectPerHpCrystal = new TelnezoRpg.EncData<int>(TelnezoRpg.GameDataManager.GetSetting("battle.object.per.hp_crystal", false).v_int);
        GameDataConstants.BattleObjectPerMpCrystal = new TelnezoRpg.EncData<int>(TelnezoRpg.GameDataManager.GetSetting("battle.object.per.mp_crystal", false).v_int);
        GameDataConstants.BattleObjectPerGold = new TelnezoRpg.EncData<int>(TelnezoRpg.GameDataManager.GetSetting("battle.object.per.gold", false).v_int);
        // The setting is read as an int and cast to uint, so in the default unchecked context a
        // stored -1 would become 4294967295. The same applies to the three uint limits below.
        GameDataConstants.MaxBattleGem = new TelnezoRpg.EncData<uint>((uint)TelnezoRpg.GameDataManager.GetSetting("max.battle.gem", false).v_int);
        GameDataConstants.MaxDragonBattleGem = new TelnezoRpg.EncData<uint>((uint)TelnezoRpg.GameDataManager.GetSetting("max.dragonbattle.gem", false).v_int);
        GameDataConstants.MaxBattleGold = new TelnezoRpg.EncData<uint>((uint)TelnezoRpg.GameDataManager.GetSetting("max.battle.gold", false).v_int);
        GameDataConstants.MaxBattleMonsterSkillBook = new TelnezoRpg.EncData<uint>((uint)TelnezoRpg.GameDataManager.GetSetting("max.skill_book.per.battle", false).v_int);
        GameDataConstants.BattleSoulRandRangeMul = new TelnezoRpg.EncData<float>(TelnezoRpg.GameDataManager.GetSetting("battle.soul.randrange.mul", false).v_float);

        GameDataConstants.ClanBossOngoingConstantDamage = new TelnezoRpg.EncData<int>(TelnezoRpg.GameDataManager.GetSetting("clan.boss.ongoing.constant.damage", false).v_int);

        // 複数戦闘 残り時間による自動回復
        GameDataConstants.BattleColossusRemainDeckHealConstant = new TelnezoRpg.EncData<float>(TelnezoRpg.GameDataManager.GetSetting("dungeon.colossus.remain.deck.heal.constant", false).v_float);
        GameDataConstants.BattleColossusRemainDeckHealDivider = new TelnezoRpg.EncData<float>(TelnezoRpg.GameDataManager.GetSetting("dungeon.colossus.remain.deck.heal.divider", false).v_float);
        GameDataConstants.BattleColossusRemainDeckHealMax = new TelnezoRpg.EncData<float>(TelnezoRpg.GameDataManager.GetSetting("dungeon.colossus.remain.deck.heal.max", false).v_float);

        // The key is clan.battle.vs.time.check, which does not follow the field's ClanVsClan
        // naming.
        GameDataConstants.ClanVsClanBattleTimeCheck = new TelnezoRpg.EncData<int>(TelnezoRpg.GameDataManager.GetSetting("clan.battle.vs.time.check", false).v_int);
        GameDataConstants.ClanVsClanBattleRound = new TelnezoRpg.EncData<int>(TelnezoRpg.GameDataManager.GetSetting("clan.battle.vs.round", false).v_int);
    }
}
