/*
 * Works out what equipment adds to a monster's stats, plus equipment prices, display names and
 * option-tier checks. MakeEquipStat turns one user equipment into EquipEffectStat entries, one per
 * unlocked base effect with its optional values added; ApplyEquipToMonster sums those by effect
 * type and passes the totals to ApplyEquipEffect.SetVal, which turns them into per-stat bonuses
 * against the monster's base values. Two static dictionaries cache results for the life of the
 * process: prices keyed by equipment hash and action, and applied effects keyed by a sum of update
 * timestamps, so changed data gets a new key.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using TelnezoRpg;
using Protocol;

public class EquipHelper
{
    /// <summary>
    /// One effect of one equipment: its type, plus either vInt or vFloat depending on useFloat,
    /// which the ApplyValByType overloads set.
    /// </summary>
    public class EquipEffectStat
    {
        public RuneEffectType type;
        public EncData<float> prob = new EncData<float>(0f);
        public EncData<float> vFloat = new EncData<float>(0f);
        public EncData<int> vInt = new EncData<int>(0);

        public bool useFloat;

        public EquipEffectStat()
        { }

        /// <summary>
        /// Flat types read the integer field and rate or probability types read the float field;
        /// for any other type it returns 0 and leaves useFloat unchanged.
        /// </summary>
        float ApplyValByType(MsgRuneEffect re)
        {
            float ret = 0f;
            switch (re.type)
            {
                case RuneEffectType.RuneEffectType_attack:
                case (RuneEffectType.RuneEffectType_defence):
                case (RuneEffectType.RuneEffectType_heal):
                case (RuneEffectType.RuneEffectType_hp):
                    ret = re.v_int;
                    this.useFloat = false;
                    break;

                case (RuneEffectType.RuneEffectType_attack_rate):
                case (RuneEffectType.RuneEffectType_defence_rate):
                case (RuneEffectType.RuneEffectType_heal_rate):
                case (RuneEffectType.RuneEffectType_hp_rate):
                case (RuneEffectType.RuneEffectType_critical):
                case (RuneEffectType.RuneEffectType_critical_prob):
                case (RuneEffectType.RuneEffectType_status_effect_resistance):
                case (RuneEffectType.RuneEffectType_status_critical_resistance):
                    ret = re.v_float;
                    this.useFloat = true;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Sums the optional effect values at each index returned by
        /// Utils.GetEquipAdditionalEffects, cast to int, reading v_int or v_float by the same
        /// flat-or-rate split as the single-effect overload.
        /// </summary>
        float ApplyValByType(MsgUserEquip ue, MsgEquipOptionalEffect eoe, EquipEffectType eet, RuneEffectType type)
        {
            float ret = 0f;
            switch (type)
            {
                case RuneEffectType.RuneEffectType_attack:
                case (RuneEffectType.RuneEffectType_defence):
                case (RuneEffectType.RuneEffectType_heal):
                case (RuneEffectType.RuneEffectType_hp):
                    var additionals = Utils.GetEquipAdditionalEffects(ue, eet);
                    foreach (var add in additionals)
                    {
                        ret += eoe.v_int[(int)add];
                    }
                    this.useFloat = false;
                    break;

                case (RuneEffectType.RuneEffectType_attack_rate):
                case (RuneEffectType.RuneEffectType_defence_rate):
                case (RuneEffectType.RuneEffectType_heal_rate):
                case (RuneEffectType.RuneEffectType_hp_rate):
                case (RuneEffectType.RuneEffectType_critical):
                case (RuneEffectType.RuneEffectType_critical_prob):
                case (RuneEffectType.RuneEffectType_status_effect_resistance):
                case (RuneEffectType.RuneEffectType_status_critical_resistance):
                    var additionals2 = Utils.GetEquipAdditionalEffects(ue, eet);
                    foreach (var add in additionals2)
                    {
                        ret += eoe.v_float[(int)add];
                    }
                    this.useFloat = true;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Overwrites the stored value with the base effect; flat values are rounded into vInt.
        /// </summary>
        public void SetOriginStat(MsgRuneEffect re)
        {
            this.type = re.type;

            var val = this.ApplyValByType(re);
            if (this.useFloat)
            {
                this.vFloat.Value = val;
            }
            else
            {
                this.vInt.Value = Mathf.RoundToInt(val);
            }
        }

        /// <summary>
        /// Adds to the value set by SetOriginStat instead of replacing it, so SetOriginStat has to
        /// run first for the sum to include the base effect.
        /// </summary>
        public void AddOptionalStat(MsgUserEquip ue, MsgEquipOptionalEffect eoe, EquipEffectType eet, RuneEffectType type)
        {
            this.type = type;

            var val = this.ApplyValByType(ue, eoe, eet, type);

            if (this.useFloat)
            {
                this.vFloat.Value += val;
            }
            else
            {
                this.vInt.Value += Mathf.RoundToInt(val);
            }
        }

        /// <summary>
        /// Flat and rate variants of the same stat share one label; an unknown type gives an empty
        /// string.
        /// </summary>
        public string GetStringName()
        {
            string Name = string.Empty;
            if (this.type == RuneEffectType.RuneEffectType_attack || this.type == (RuneEffectType.RuneEffectType_attack_rate))
            {
                Name = StringTable.Get("ustr.attack");
            }
            else if (this.type == (RuneEffectType.RuneEffectType_defence) || this.type == (RuneEffectType.RuneEffectType_defence_rate))
            {
                Name = StringTable.Get("ustr.defence");
            }
            else if (this.type == (RuneEffectType.RuneEffectType_heal) || this.type == (RuneEffectType.RuneEffectType_heal_rate))
            {
                Name = StringTable.Get("ustr.heal");
            }
            else if (this.type == (RuneEffectType.RuneEffectType_hp) || this.type == (RuneEffectType.RuneEffectType_hp_rate))
            {
                Name = StringTable.Get("ustr.hp");
            }
            else if (this.type == (RuneEffectType.RuneEffectType_critical))
            {
                Name = StringTable.Get("ustr.critical");
            }
            else if (this.type == (RuneEffectType.RuneEffectType_critical_prob))
            {
                Name = StringTable.Get("ustr.critical.prob");
            }
            else if (this.type == (RuneEffectType.RuneEffectType_status_effect_resistance))
            {
                Name = StringTable.Get("ustr.status.effect.resistance");
            }
            else if (this.type == (RuneEffectType.RuneEffectType_status_critical_resistance))
            {
                Name = StringTable.Get("ustr.status.critical.resistance");
            }
            return Name;
        }

        /// <summary>
        /// Float values are shown as percentages with one decimal and a trailing ".0" removed:
        /// 0.125 becomes "+12.5%" and 0.1 becomes "+10%". Zero gets a "+" in both branches;
        /// negatives carry only their own minus sign.
        /// </summary>
        public string GetStringValue(bool addSign = true)
        {
            float fPoint = this.vFloat.Value;
            int iPoint = this.vInt.Value;

            string ret = string.Empty;
            if (this.useFloat)
            {
                string sign = (fPoint >= 0) ? "+" : string.Empty;

                string pointFloatStr = (fPoint * 100).ToString("F1");
                string[] fStrSplit = pointFloatStr.Split('.');
                if (fStrSplit != null && fStrSplit.Length == 2 && fStrSplit[1] == "0")
                {
                    pointFloatStr = fStrSplit[0];
                }

                ret = (addSign ? sign : string.Empty) + pointFloatStr + "%";
            }
            else
            {
                string sign = (iPoint < 0) ? string.Empty : "+";
                ret = (addSign ? sign : string.Empty) + iPoint.ToString();
            }
            return ret;
        }

        public float GetValue()
        {
            if (this.useFloat)
            {
                return this.vFloat.Value;
            }
            return this.vInt.Value;
        }

        public string GetFullName()
        {
            return string.Format("{0} {1}", this.GetStringName(), this.GetStringValue());
        }
    }

    /// <summary>
    /// Equipment bonuses per stat for one monster, filled by SetVal; each field holds only the
    /// bonus, not base plus bonus.
    /// </summary>
    public class ApplyEquipEffect
    {
        public EncData<float> attack = new EncData<float>(0f);
        public EncData<float> defence = new EncData<float>(0f);
        public EncData<float> heal = new EncData<float>(0f);
        public EncData<float> hp = new EncData<float>(0f);
        public EncData<float> criticalProb = new EncData<float>(0f);
        public EncData<float> criticalDamage = new EncData<float>(0f);
        public EncData<float> statusEffectResistance = new EncData<float>(0f);
        public EncData<float> statusCriticalResistance = new EncData<float>(0f);

        public ApplyEquipEffect() { }

        public void SetVal(MsgUserMonster um, Dictionary<RuneEffectType, float> dicEffect)
        {
            // With a null dictionary nothing is written, so every field stays at its initial 0.
            if (dicEffect != null)
            {
                // Base stats are loaded first because the rate effects below multiply them before
                // each field is overwritten with the bonus.
                EncProto<MsgMonster> srcMonster = GameDataManager.instance.GetEncMonster(um.monster_uid);

                this.attack.Value = um.AttackValue();
                this.defence.Value = um.DefenceValue();
                this.hp.Value = um.HpValue();
                this.heal.Value = um.HealValue();
                this.criticalProb.Value = srcMonster.GetProperty<float>("critical_prob");
                this.criticalDamage.Value = srcMonster.GetProperty<float>("critical_damage");

                this.statusEffectResistance.Value = srcMonster.GetProperty<float>("status_effect_resistance");

                // attack sum, rate
                float resultAdd = 0;
                // Bonus equals the flat value truncated to int plus the rounded base times rate:
                // base 200, flat 30.7 and rate 0.1 give 30 + 20 = 50.
                if (dicEffect.ContainsKey(RuneEffectType.RuneEffectType_attack))
                {
                    resultAdd += (int)dicEffect[RuneEffectType.RuneEffectType_attack];
                }
                if (dicEffect.ContainsKey(RuneEffectType.RuneEffectType_attack_rate))
                {
                    resultAdd += Mathf.RoundToInt(this.attack.Value * dicEffect[RuneEffectType.RuneEffectType_attack_rate]);
                }
                this.attack.Value = resultAdd;

                // defence sum, rate
                float resultDef = 0;
                if (dicEffect.ContainsKey(RuneEffectType.RuneEffectType_defence))
                {
                    resultDef += (int)dicEffect[RuneEffectType.RuneEffectType_defence];
                }
                if (dicEffect.ContainsKey(RuneEffectType.RuneEffectType_defence_rate))
                {
                    resultDef += Mathf.RoundToInt(this.defence.Value * dicEffect[RuneEffectType.RuneEffectType_defence_rate]);
                }
                this.defence.Value = resultDef;

                // heal sum, rate
                float resultHeal = 0;
                if (dicEffect.ContainsKey(RuneEffectType.RuneEffectType_heal))
                {
                    resultHeal += (int)dicEffect[RuneEffectType.RuneEffectType_heal];
                }
                if (dicEffect.ContainsKey(RuneEffectType.RuneEffectType_heal_rate))
                {
                    resultHeal += Mathf.RoundToInt(this.heal.Value * dicEffect[RuneEffectType.RuneEffectType_heal_rate]);
                }
                this.heal.Value = resultHeal;

                // hp sum, rate
                float resultHp = 0;
                if (dicEffect.ContainsKey(RuneEffectType.RuneEffectType_hp))
                {
                    resultHp += (int)dicEffect[RuneEffectType.RuneEffectType_hp];
                }
                if (dicEffect.ContainsKey(RuneEffectType.RuneEffectType_hp_rate))
                {
                    resultHp += Mathf.RoundToInt(this.hp.Value * dicEffect[RuneEffectType.RuneEffectType_hp_rate]);
                }
                this.hp.Value = resultHp;

                // critical damage
                float resultCriticalDamage = 0f;
                // Critical and resistance fields take only the summed equipment value; the base
                // read earlier for these is replaced.
                if (dicEffect.ContainsKey(RuneEffectType.RuneEffectType_critical))
                {
                    resultCriticalDamage += dicEffect[RuneEffectType.RuneEffectType_critical];
                }
                this.criticalDamage.Value = resultCriticalDamage;

                // critical prob
                float resultCriticalProb = 0f;
                if (dicEffect.ContainsKey(RuneEffectType.RuneEffectType_critical_prob))
                {
                    resultCriticalProb += dicEffect[RuneEffectType.RuneEffectType_critical_prob];
                }
                this.criticalProb.Value = resultCriticalProb;

                // effect resist
                float resultStatusEffectResistance = 0f;
                if (dicEffect.ContainsKey(RuneEffectType.RuneEffectType_status_effect_resistance))
                {
                    resultStatusEffectResistance += dicEffect[RuneEffectType.RuneEffectType_status_effect_resistance];
                }
                this.statusEffectResistance.Value = resultStatusEffectResistance;

                // status critical resist
                float resultStatusCriticalResistance = 0f;
                if (dicEffect.ContainsKey(RuneEffectType.RuneEffectType_status_critical_resistance))
                {
                    resultStatusCriticalResistance += dicEffect[RuneEffectType.RuneEffectType_status_critical_resistance];
                }
                this.statusCriticalResistance.Value = resultStatusCriticalResistance;
            }
        }
    }

    /// <summary>
    /// Price cache keyed by "&lt;equipment hash&gt;_&lt;action&gt;"; entries are never removed.
    /// </summary>
    static Dictionary<string, uint> DicUserEquipPriceByAction = new Dictionary<string, uint>();
    /// <summary>
    /// Applied-effect cache keyed by the monster timestamp plus its equipment timestamps; filled
    /// only for the monster's own equipment.
    /// </summary>
    static Dictionary<long, ApplyEquipEffect> DicUserMonsterAppliedEquipEffect = new Dictionary<long, ApplyEquipEffect>();

    public static uint GetUserEquipPrice(List<MsgUserEquip> l, MonsterRuneUIAction action)
    {
        uint ret = 0;

        // Equipment with no definition or no tier-and-grade setting adds nothing to the total.
        foreach (var ue in l)
        {
            var key = string.Format("{0}_{1}", ue.HashKeyForEquipPrice(), action.ToString());
            uint price = 0;
            var e = GameDataManager.instance.GetEquip(ue.equip_uid);
            if (e == null)
            {
                continue;
            }

            MsgEquipSetting equipSetting;
            // On a cache miss only the sell price is looked up; any other action is stored as 0
            // and gets its price from the switch below.
            if (DicUserEquipPriceByAction.TryGetValue(key, out price) == false)
            {
                equipSetting = GameDataManager.instance.GetEquipSettingByTierAndGrade(ue.tier, e.grade);
                if (equipSetting == null)
                {
                    continue;
                }
                switch (action)
                {
                    case MonsterRuneUIAction.ACTION_SELL:
                        price = equipSetting.sell_price.price;
                        break;
                }
                DicUserEquipPriceByAction.Add(key, price);
            }

            equipSetting = GameDataManager.instance.GetEquipSettingByTierAndGrade(ue.tier, e.grade);
            if (equipSetting == null)
            {
                continue;
            }
            // Upgrade and unequip prices are recomputed on every call, so a running discount event
            // takes effect at once; sell keeps the cached price.
            switch (action)
            {
                case MonsterRuneUIAction.ACTION_UPGRADE:
                    {
                        uint p = equipSetting.upgrade_price.price;
                        var evt = ServerEventManager.instance.GetRunningEventByType(MsgRunningServerEvent.ServerEventType.SET_EQUIP_UPGRADE_PRICE);
                        if (evt != null)
                        {
                            // Discount is price times the event value, rounded: 1000 at 0.3
                            // becomes 1000 - 300 = 700.
                            p -= (uint)Math.Round((float)p * evt.val);
                        }

                        price = p;
                    }
                    break;

                case MonsterRuneUIAction.ACTION_EQUIP:
                    price = 0;
                    break;

                case MonsterRuneUIAction.ACTION_UNEQUIP:
                    {
                        uint p = equipSetting.unequip_price.price;
                        var evt = ServerEventManager.instance.GetRunningEventByType(MsgRunningServerEvent.ServerEventType.SET_EQUIP_UNEQUIP_PRICE);
                        if (evt != null)
                        {
                            p -= (uint)Math.Round((float)p * evt.val);
                        }

                        price = p;
                    }
                    break;
            }
            ret += price;
        }
        return ret;
    }

    public static string MakeEquipThumnailNmae(EquipPartType type)
    {
        if (type == EquipPartType.EPT_Artifact)
        {
            return "icon_makeup_artifact";
        }

        if (type == EquipPartType.EPT_Essence)
        {
            return "icon_makeup_essence";
        }

        if (type == EquipPartType.EPT_Magicstone)
        {
            return "icon_makeup_magicstone";
        }

        return string.Empty;
    }

    /// <summary>
    /// Tier 1 shows the plain name; higher tiers are shown as a plus level one below the tier, so
    /// tier 3 gives "(+2) Name".
    /// </summary>
    public static string MakeEquipName(MsgEquip r, uint tier)
    {
        string name = StringTable.Get(r.name);
        if (tier > 1)
        {
            name = string.Format("(+{0}) {1}", (tier - 1).ToString(), name);
        }
        return name;
    }

    public static string MakeOneEquipPrice(MsgUserEquip ue, MonsterRuneUIAction action)
    {
        var list = new List<MsgUserEquip>();
        list.Add(ue);
        var price = GetUserEquipPrice(list, action);
        return Utils.ToCurrency(price);
    }

    public static string MakeEquipsPrice(Dictionary<ulong, MsgUserEquip> selectedUserEquipMap, MonsterRuneUIAction action)
    {
        var list = new List<MsgUserEquip>();
        foreach (var ue in selectedUserEquipMap)
        {
            if (ue.Value.locked == false)
            {
                list.Add(ue.Value);
            }
        }

        uint price = 0;
        if (list.Count > 0)
        {
            price = GetUserEquipPrice(list, action);
        }

        return Utils.ToCurrency(price);
    }

    /// <summary>
    /// True only for tiers above 1 and below 16 where Utils.Modulus of the tier by the configured
    /// setting is 0.
    /// </summary>
    public static bool CheckEquipWillBeAddOption(MsgUserEquip ue)
    {
        var me = GameDataManager.instance.GetEquip(ue.equip_uid);

        var tier = ue.tier;
        var addStatCondition = GameDataManager.GetSetting("equip.add.optional.effect.tier").v_int;
        var isFinalStat = (tier >= 16 ? true : false);
        if (Utils.Modulus((int)tier, addStatCondition) == 0 && tier > 1 && !isFinalStat)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns null when no slot id is set, and a list that may be empty when slot ids are set but
    /// lookups fail; friend monsters read the friend store. Order is slot 1, 2, 3.
    /// </summary>
    private static List<MsgUserEquip> MakeUserEquipList(MsgUserMonster um)
    {
        List<MsgUserEquip> r = null;
        if (um.equip_id1 > 0 || um.equip_id2 > 0 || um.equip_id3 > 0)
        {
            r = new List<MsgUserEquip>();

            if (um.equip_id1 > 0)
            {
                MsgUserEquip ue = null;
                if (um.is_friend)
                {
                    ue = UserDataManager.instance.GetFriendUserEquip(um.equip_id1);
                }
                else
                {
                    ue = UserDataManager.instance.GetUserEquip(um.equip_id1);
                }

                if (ue != null)
                {
                    r.Add(ue);
                }
            }

            if (um.equip_id2 > 0)
            {
                MsgUserEquip ue = null;
                if (um.is_friend)
                {
                    ue = UserDataManager.instance.GetFriendUserEquip(um.equip_id2);
                }
                else
                {
                    ue = UserDataManager.instance.GetUserEquip(um.equip_id2);
                }

                if (ue != null)
                {
                    r.Add(ue);
                }
            }

            if (um.equip_id3 > 0)
            {
                MsgUserEquip ue = null;
                if (um.is_friend)
                {
                    ue = UserDataManager.instance.GetFriendUserEquip(um.equip_id3);
                }
                else
                {
                    ue = UserDataManager.instance.GetUserEquip(um.equip_id3);
                }

                if (ue != null)
                {
                    r.Add(ue);
                }
            }
        }
        return r;
    }

    /// <summary>
    /// 몬스터를 장착상태로 봤을 때, 몬스터 스탯에 장비로 인해 붙는 수치를 반환
    /// </summary>
    /// <param name="customEquips">현재 변경 상황을 반영하기 위해,
    /// 클라 내에서 변경중일 때 장비 정보를 임의 변경 후 적용해볼 때 사용</param>
    public static ApplyEquipEffect ApplyEquipToMonster(MsgUserMonster um, List<MsgUserEquip> customEquips = null, MsgUserMonster selected_um = null)
    {
        // The list comes from the original monster even when selected_um is given, so a compare
        // view pairs that equipment with the selected monster's stats.
        List<MsgUserEquip> l = null;
        if (customEquips != null)
        {
            l = customEquips;
        }
        else
        {
            l = MakeUserEquipList(um);
        }

        // 몬스터 비교장비 보기 일 경우
        if (selected_um != null)
        {
            um = selected_um;
        }
            
        // Any update to the monster or to one of its equipment changes the sum and bypasses old
        // cache entries.
        long hashKey = um.update_timestamp;
        if (l != null)
        {
            //장비중 변경하는 경우값을 적용하기 위해 장비 업데이트 시간도 해쉬키에 적용
            foreach (var ue in l)
            {
                hashKey += ue.update_timestamp;
            }
        }

        ApplyEquipEffect applied = null;
        var isSelf = (selected_um == null);
        // A compare view (selected_um given) is always recomputed and never cached, so it cannot
        // overwrite the monster's own entry.
        if (!DicUserMonsterAppliedEquipEffect.TryGetValue(hashKey, out applied) || !isSelf)
        {
            Dictionary<RuneEffectType, float> d = null;
            if (l != null && l.Count > 0)
            {
                d = new Dictionary<RuneEffectType, float>();
                List<EquipEffectStat> el = new List<EquipEffectStat>();
                foreach (var ue in l)
                {
                    List<EquipEffectStat> list = null;
                    if (MakeEquipStat(ref list, ue))
                    {
                        el.AddRange(list);
                    }
                }

                // Effects of the same type from different equipment are added: two attack effects
                // of 20 and 15 give attack 35.
                foreach (var e in el)
                {
                    if (!d.ContainsKey(e.type))
                    {
                        d[e.type] = 0f;
                    }
                    d[e.type] = d[e.type] + e.GetValue();
                }
            }

            applied = new ApplyEquipEffect();
            // With no equipment, d stays null and SetVal writes nothing, so every bonus is 0.
            applied.SetVal(um, d);

            if (isSelf)
            {
                DicUserMonsterAppliedEquipEffect.Add(hashKey, applied);
            }
        }

        return applied;
    }
            
    public static List<MsgUserEquip> MakeUserEquipListFromUserMonster(MsgUserMonster um)
    {
        // Monster and slot ids are recorded before the lookups; a throw below skips the clear at
        // the end, so these values remain for the crash report.
        LoginManager.instance.ClearCrashMetaLog();
        LoginManager.instance.AddCrashMetaLog("user_monster_id", um.id.ToString());
        LoginManager.instance.AddCrashMetaLog("user_monster_uid", um.monster_uid.ToString());
        LoginManager.instance.AddCrashMetaLog("is_friend", um.is_friend.ToString());
        LoginManager.instance.AddCrashMetaLog("equip_id1", um.equip_id1.ToString());
        LoginManager.instance.AddCrashMetaLog("equip_id2", um.equip_id2.ToString());
        LoginManager.instance.AddCrashMetaLog("equip_id3", um.equip_id3.ToString());

        List<MsgUserEquip> l = new List<MsgUserEquip>();
        
        if (um.equip_id1 > 0)
        {
            var ue = UserDataManager.instance.GetUserEquip(um.equip_id1, um.is_friend);
            if (ue != null)
            {
                l.Add(ue);
            }
            else
            {
                // Unlike MakeUserEquipList, a set slot id with missing data is an error here
                // rather than skipped.
                throw new Exception("um.equip_id1 larger than zero, but no data");
            }
        }
        
        if (um.equip_id2 > 0)
        {
            var ue = UserDataManager.instance.GetUserEquip(um.equip_id2, um.is_friend);
            if (ue != null)
            {
                l.Add(ue);
            }
            else
            {
                throw new Exception("um.equip_id2 larger than zero, but no data");
            }
        }
        
        if (um.equip_id3 > 0)
        {
            var ue = UserDataManager.instance.GetUserEquip(um.equip_id3, um.is_friend);
            if (ue != null)
            {
                l.Add(ue);
            }
            else
            {
                throw new Exception("um.equip_id3 larger than zero, but no data");
            }
        }
        
        LoginManager.instance.ClearCrashMetaLog();
        return l;
    }

    /// <summary>
    /// 장비 스탯값 가져오기
    /// optional이 있는 장비일 경우 optional 정보 생성
    /// </summary>
    public static bool MakeEquipStat(ref List<EquipEffectStat> effects, MsgUserEquip ue)
    {
        var me = GameDataManager.instance.GetEquip(ue.equip_uid);
        if (me == null)
        {
            return false;
        }

        var tier = ue.tier;
        var eoes = GameDataManager.instance.GetEquipOptionalEffectsWithIdx(me.euqip_optional_effect_idx);
        if (eoes == null)
        {
            return false;
        }

        effects = new List<EquipEffectStat>();
        // One base effect per five tiers: tiers 1 to 5 give index 0 and one effect, tier 6 gives
        // two, tier 16 gives four. me.effects needs at least effectIdx + 1 entries.
        var effectIdx = (tier - 1) / 5;
        
        for (int i = 0; i <= effectIdx; i++)
        {
            var mre = me.effects[i];

            var ees = new EquipEffectStat();
            ees.SetOriginStat(mre);

            effects.Add(ees);
        }

        // Optional effect set i is paired with base effect i and with the equipment effect type
        // converted from i, so the two lists share index order.
        for (int i = 0; i < effects.Count; i++)
        {
            var eoe = eoes[i];
            effects[i].AddOptionalStat(ue, eoe, Utils.ConvertIntToEquipEffectType(i), effects[i].type);
        }
        return true;
    }
}
