/*
 * Computes rune values for the client: the gold price of an action on a set of user runes, display
 * names and strings for rune effects, and the final stat bonuses a monster gets from its runes.
 * ApplyRuneToMonster takes the monster's slot runes or a list the caller supplies. It asks
 * MakeRuneStat for each rune's main and optional effects and MakeSetRuneStat for color set
 * bonuses, sums them by type and passes the totals to ApplyRuneEffect.SetVal. Prices and applied
 * effects are memoized in two static dictionaries keyed by hash strings, and every caller shares
 * them. Rune, rarity, setting and event data come from GameDataManager and ServerEventManager,
 * which must be loaded before any call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TelnezoRpg;

/// <summary>
/// 주문을 모아서 합성한다던지 이런거 처리하는 곳.
/// </summary>
public class RuneHelper
{
    /// <summary>
    /// 룬 가격 확인을 위해 쓰는 캐쉬. 해당 룬이 장착/해제/등을 할 경우 무효화 된다. (현재 미구현.)
    /// </summary>
    private static Dictionary<string, uint> DicUserRunePriceByAction = new Dictionary<string, uint>();
    /// <summary>
    /// 해당 몬스터에 적용된 최종 룬 확인을 위한 캐시. 몬스터가 바뀌거나, 룬이 바뀌면 무효화 된다.
    /// </summary>
    private static Dictionary<string, RuneHelper.ApplyRuneEffect> DicUserMonsterAppliedRuneEffect = new Dictionary<string, RuneHelper.ApplyRuneEffect>();

    /// <summary>
    /// 사용자의 유저룬을 대상으로 액션을 수행했을 경우에, 드는 가격.
    /// </summary>
    public static uint GetUserRunePrice(List<Protocol.MsgUserRune> l, Protocol.MonsterRuneUIAction action)
    {
        // Adds up the price of every rune in l for one action. A rune whose rune, setting or
        // rarity row is missing is skipped and adds nothing, so an empty list, or one holding only
        // unknown runes, yields 0.
        uint price = 0;
        // 각 유저 룬을 순회하며.
        foreach (var userRune in l)
        {
            // 키를 하나 만들고.
            var hashKey = string.Format("{0}_{1}", userRune.HashKeyForRunePrice(), action.ToString());
            
            // 만들어진 가격에서 값을 구함.
            uint result = 0;
            // Prices are cached per rune hash key and action for the whole session, except upgrade
            // and unequip prices, which depend on running events; nothing shown removes entries,
            // so a changed setting is not seen for a key already cached.
            if (false == DicUserRunePriceByAction.TryGetValue(hashKey, out result))
            {
                // Lookups run only on a cache miss. A skip here also caches nothing for that key,
                // so the same rune is looked up again on the next call.
                var r = GameDataManager.instance.GetRune(userRune.rune_uid);
                if( null == r )
                    continue;
                
                var setting = GameDataManager.instance.GetRuneSettingByTierAndRare(userRune.tier, userRune.rare);
                if( null == setting )
                    continue;

                var rare = GameDataManager.instance.GetRuneRareByRare(userRune.rare);
                if( null == rare )
                    continue;

                // 건이 생겼을 경우에 해당 건에 대한 금액을 리턴하고.
                switch (action)
                {
                        // 강화 가격을 구할때.
                    case Protocol.MonsterRuneUIAction.Upgrade:
                        {
                            // Upgrade price is the tier and rarity setting's price minus the
                            // running EnhanceRune event's fraction of it. With price 1000 and
                            // evt.val 0.2 the discount rounds to 200 and the result is 800.
                            var basePrice = setting.upgrade_price.price;

                            var evt = ServerEventManager.instance.GetRunningEventByType(Protocol.MsgRunningServerEvent.ServerEventType.EnhanceRune);
                            if (evt != null)
                            {
                                basePrice = basePrice - (uint)Math.Round(basePrice * evt.val);
                            }

                            result = basePrice;
                        }
                        break;
                        // 강탈은 무료.
                    case Protocol.MonsterRuneUIAction.Keep:
                        result = 0;
                        break;
                        // 장착 해제 가격 구할때,
                    case Protocol.MonsterRuneUIAction.UnEquip:
                        {
                            // Unlike the upgrade discount, the UnEquipRune event value multiplies
                            // the price itself. Price 500 with evt.val 0.5 gives 250, and evt.val
                            // 0 makes unequipping free.
                            uint _unequip_price = setting.unequip_price.price;
                            var evt = ServerEventManager.instance.GetRunningEventByType(Protocol.MsgRunningServerEvent.ServerEventType.UnEquipRune);
                            if (evt != null)
                            {
                                _unequip_price = (uint)Math.Round(_unequip_price * evt.val);
                            }
                            result = _unequip_price;
                        }
                        break;
                        // 나도 잘 모르고 있었던 판매 시 가격은 여기.
                    case Protocol.MonsterRuneUIAction.Sell:
                        {
                            // The sell tables are rebuilt from settings on each cache miss. They
                            // hold only rarity keys 1 to 6, the eleven listed colors and born
                            // optional effect counts 0 to 4. Any other rare, color or count makes
                            // the dictionary indexers below throw KeyNotFoundException.
                            Dictionary<uint, Protocol.MsgPrice> dicRare = new Dictionary<uint, Protocol.MsgPrice>();

                            dicRare[1] = GameDataManager.GetSetting("rune.price.rare.1").v_price;
                            dicRare[2] = GameDataManager.GetSetting("rune.price.rare.2").v_price;
                            dicRare[3] = GameDataManager.GetSetting("rune.price.rare.3").v_price;
                            dicRare[4] = GameDataManager.GetSetting("rune.price.rare.4").v_price;
                            dicRare[5] = GameDataManager.GetSetting("rune.price.rare.5").v_price;
                            dicRare[6] = GameDataManager.GetSetting("rune.price.rare.6").v_price;

                            Dictionary<Protocol.MonsterRuneColor, float> dicColor = new Dictionary<Protocol.MonsterRuneColor, float>();
                            dicColor[Protocol.MonsterRuneColor.Red] = GameDataManager.GetSetting("rune.price.color.red").v_float;
                            dicColor[Protocol.MonsterRuneColor.Orange] = GameDataManager.GetSetting("rune.price.color.orange").v_float;
                            dicColor[Protocol.MonsterRuneColor.Yellow] = GameDataManager.GetSetting("rune.price.color.yellow").v_float;
                            dicColor[Protocol.MonsterRuneColor.Green] = GameDataManager.GetSetting("rune.price.color.green").v_float;
                            dicColor[Protocol.MonsterRuneColor.Blue] = GameDataManager.GetSetting("rune.price.color.blue").v_float;
                            dicColor[Protocol.MonsterRuneColor.Purple] = GameDataManager.GetSetting("rune.price.color.purple").v_float;
                            dicColor[Protocol.MonsterRuneColor.White] = GameDataManager.GetSetting("rune.price.color.white").v_float;
                            dicColor[Protocol.MonsterRuneColor.Emarald] = GameDataManager.GetSetting("rune.price.color.emarald").v_float;
                            dicColor[Protocol.MonsterRuneColor.Scarlet] = GameDataManager.GetSetting("rune.price.color.scarlet").v_float;
                            dicColor[Protocol.MonsterRuneColor.LightGreen] = GameDataManager.GetSetting("rune.price.color.lightgreen").v_float;
                            dicColor[Protocol.MonsterRuneColor.Pink] = GameDataManager.GetSetting("rune.price.color.pink").v_float;

                            Dictionary<uint, float> dicOptEffCount = new Dictionary<uint, float>();
                            dicOptEffCount[0] = GameDataManager.GetSetting("rune.price.born.optional.effect.0").v_float;
                            dicOptEffCount[1] = GameDataManager.GetSetting("rune.price.born.optional.effect.1").v_float;
                            dicOptEffCount[2] = GameDataManager.GetSetting("rune.price.born.optional.effect.2").v_float;
                            dicOptEffCount[3] = GameDataManager.GetSetting("rune.price.born.optional.effect.3").v_float;
                            dicOptEffCount[4] = GameDataManager.GetSetting("rune.price.born.optional.effect.4").v_float;

                            // Sell price is the rarity base price times the color factor times the
                            // born-effect factor, truncated by the uint cast. Base 1000, color 1.5
                            // and factor 1.2 give 1800.
                            uint basePrice = dicRare[userRune.rare].price;
                            float colorVal = dicColor[(Protocol.MonsterRuneColor)r.color];
                            float bornEffCntVal = dicOptEffCount[userRune.born_optional_effect_cnt];

                            uint sellPrice = (uint)(basePrice * colorVal * bornEffCntVal);

                            result = sellPrice;
                        }
                        break;
                }
                // An action the switch does not match falls through with result 0 and is cached
                // the same way as Keep and Sell.
                if (action != Protocol.MonsterRuneUIAction.Upgrade && action != Protocol.MonsterRuneUIAction.UnEquip)
                    DicUserRunePriceByAction.Add(hashKey, result);
            }

            // A cached price is reused for every rune with the same hash key, so duplicate runes
            // in the list each add the cached value.
            price += result;
        }

        return price;
    }

    #region UtilityFunc
    /// <summary>
    /// 룬과 룬의 강화 단계를 넣어주소서...
    /// </summary>
    public static string MakeRuneName(Protocol.MsgRune r, uint tier)
    {
        // Tier 1 is shown without a prefix and tier 3 as "(+2) name". Tier 0 gets no prefix
        // either, because only tiers above 1 are decorated.
        var retc = StringTable.Get(r.name);
        if (tier > 1)
            retc = string.Format("(+{0}) {1}", (tier - 1).ToString(), retc); // 원래는 별의 개수로 표시하려다가, 별표에 결과값과 +숫자도 보여주는 것으로 결정.
        return retc;
    }
    #endregion

    public static string MakeOneRunePrice(Protocol.MsgUserRune ur, Protocol.MonsterRuneUIAction action)
    {
        // Wraps the single rune in a list so it takes the same cached pricing path as
        // MakeRunesPrice, then formats the sum with Utils.ToCurrency.
        uint price = RuneHelper.GetUserRunePrice(new List<Protocol.MsgUserRune>() { ur }, action);
        return Utils.ToCurrency(price);
    }

    public static string MakeRunesPrice(List<Protocol.MsgUserRune> urList, Protocol.MonsterRuneUIAction action)
    {
        // Prices the whole list in one call, so the string shows the summed total, not a per-rune
        // price.
        uint price = RuneHelper.GetUserRunePrice(urList, action);
        return Utils.ToCurrency(price);
    }

    /// <summary>
    /// 강화시 옵션이 추가되는 단계인지 확인한다.
    /// </summary>
    /// <param name="ur"> 업그레이드 대상 룬 </param>
    /// <returns>업그레이드 하면 변화가 생길것인지</returns>
    public static bool CheckRuneWillBeAddOption(Protocol.MsgUserRune ur)
    {
        // Returns true only when Utils.Modulus of tier by add_optional_effect_per_tier is 0, tier
        // is above 1 and tier is below max_tier. With a step of 3 and max_tier 10, tiers 3 and 6
        // give true; tiers 1, 4 and 10 give false.
        Protocol.MsgRune r = GameDataManager.instance.GetRune(ur.rune_uid);
        uint tier = ur.tier;
        bool CheckMaxTier = tier >= r.max_tier;

        // 추가 옵션 검사 로직.
        if(Utils.Modulus((int)(tier), (int)r.add_optional_effect_per_tier) == 0 && tier > 1 && !CheckMaxTier)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 만들어진 결과는 꼭! ui.runeeffect로 파싱할 것.
    /// </summary>
    private static List<Protocol.MsgUserRune> MakeUserRuneList(Protocol.MsgUserMonster um)
    {
        // Returns null, not an empty list, when no slot id is set. Otherwise the list holds the
        // slot 1, 2 and 3 runes in that order and skips any id the lookup cannot resolve, so it
        // can still be empty.
        List<Protocol.MsgUserRune> lst = null;
        if( um.rune_slot_id1 > 0 || um.rune_slot_id2 > 0 || um.rune_slot_id3 > 0)
        {
            lst = new List<Protocol.MsgUserRune>();
            if (um.rune_slot_id1 > 0)
            {
                Protocol.MsgUserRune r = null;
                // Friend monsters resolve their runes through GetFriendUserRune. Other monsters
                // use GetUserRune.
                if (um.is_friend)
                    r = UserDataManager.instance.GetFriendUserRune(um.rune_slot_id1, true);
                else
                    r = UserDataManager.instance.GetUserRune(um.rune_slot_id1, false, true);

                if(null != r)
                {
                    lst.Add(r);
                }
            }
            if (um.rune_slot_id2 > 0)
            {
                Protocol.MsgUserRune r = null;
                if (um.is_friend)
                    r = UserDataManager.instance.GetFriendUserRune(um.rune_slot_id2, true);
                else
                    r = UserDataManager.instance.GetUserRune(um.rune_slot_id2, false, true);

                if (null != r)
                {
                    lst.Add(r);
                }
            }
            if (um.rune_slot_id3 > 0)
            {
                Protocol.MsgUserRune r = null;
                if (um.is_friend)
                    r = UserDataManager.instance.GetFriendUserRune(um.rune_slot_id3, true);
                else
                    r = UserDataManager.instance.GetUserRune(um.rune_slot_id3, false, true);

                if (null != r)
                {
                    lst.Add(r);
                }
            }
        }

        return lst;
    }

    public static ApplyRuneEffect ApplyRuneToMonster(Protocol.MsgUserMonster um, List<Protocol.MsgUserRune> customRunes = null)
    {
        List<Protocol.MsgUserRune> runes = null;

        // A list from the caller replaces the slot runes entirely, so a caller can evaluate a rune
        // set other than the one in the monster's slots.
        if(customRunes != null)
        {
            runes = customRunes;
        }
        else
        {
            runes = MakeUserRuneList(um);
        }

        var hashString = new StringBuilder();

        // The cache key is the monster's stat hash, a colon, then each rune's stat hash joined in
        // list order. The same runes in a different order therefore make a separate cache entry.
        hashString.Append(string.Format("{0}:", um.HashKeyForMonsterStat()));
        if( null != runes)
        {
            foreach (var ur in runes)
            {
                hashString.Append(ur.HashKeyForMonsterStat());
            }
        }

        var hash = hashString.ToString();

        ApplyRuneEffect result = null;
        // On a hit the cached ApplyRuneEffect instance itself is returned. Every caller with the
        // same key shares one object, so changes made to it show up for later callers.
        if (false == DicUserMonsterAppliedRuneEffect.TryGetValue(hash, out result))
        {
            Dictionary<Protocol.RuneEffectType, float> dicEffect = null;
            Dictionary<Protocol.RuneSetEffectType, float> dicSetEffect = null;

            // 먼저 몬스터의 버프, 룬 등이 적용되기 이전 효과 모두 계산.
            if (null != runes && runes.Count > 0)
            {
                // Main and optional effects are summed into one dictionary by RuneEffectType, so a
                // flat attack main effect and a flat attack option add together.
                dicEffect = new Dictionary<Protocol.RuneEffectType, float>();
                var mEffects = new List<RuneEffectStat>();
                var oEffects = new List<RuneEffectStat>();
                // 룬 기본 효과 리스트 만들고,

                foreach (var ur in runes)
                {
                    // Both lists are shared across all runes. MakeRuneStat therefore merges an
                    // optional effect into an earlier rune's optional entry of the same type,
                    // while main effects stay one entry per rune effect.
                    MakeRuneStat(ref mEffects, ref oEffects, ur);
                }

                foreach (var e in mEffects)
                {
                    if( false == dicEffect.ContainsKey(e.type))
                    {
                        dicEffect[e.type] = 0;
                    }
                    dicEffect[e.type] += e.GetValue();
                }

                foreach (var e in oEffects)
                {
                    if (false == dicEffect.ContainsKey(e.type))
                    {
                        dicEffect[e.type] = 0;
                    }
                    dicEffect[e.type] += e.GetValue();
                }

                dicSetEffect = new Dictionary<Protocol.RuneSetEffectType, float>();
                var setEffects = new List<RuneSetEffectStat>();
                // Set bonuses depend on the whole rune list at once, so they are computed after
                // the per-rune loop instead of inside it.
                MakeSetRuneStat(ref setEffects, runes);

                foreach (var e in setEffects)
                {
                    if (false == dicSetEffect.ContainsKey(e.type))
                    {
                        dicSetEffect[e.type] = 0;
                    }
                    dicSetEffect[e.type] += e.GetValue();
                }
            }

            // With no runes both dictionaries stay null and SetVal leaves every stat at 0. This
            // empty result is cached too.
            result = new ApplyRuneEffect();
            result.SetVal(um, dicEffect, dicSetEffect);

            DicUserMonsterAppliedRuneEffect.Add(hash, result);
        }

        return result;
    }

    /// <summary>
    /// 유저 몬스터 정보를 기입함으로, 장착 된 모든 유저 룬을 추출한다.
    /// </summary>
    public static List<Protocol.MsgUserRune> MakeUserRuneListFromUserMonster(Protocol.MsgUserMonster um)
    {
        // 원래 세팅은 멤버로 해도 좋은데, 일단은 정적으로 설정 하는것도 나쁘지 않을 듯???
        MonoBehaviourSingleton<LoginManager>.instance.ClearCrashMetaLog();
        // The crash metadata is recorded before any lookup, so the exceptions thrown below carry
        // the monster and slot ids. The clear at the end runs only on success, so after a throw
        // the metadata stays set.
        MonoBehaviourSingleton<LoginManager>.instance.AddCrashMetaLog("user_monster_id", um.id.ToString());
        MonoBehaviourSingleton<LoginManager>.instance.AddCrashMetaLog("user_monster_uid", um.monster_uid.ToString());
        MonoBehaviourSingleton<LoginManager>.instance.AddCrashMetaLog("is_friend", um.is_friend.ToString());
        MonoBehaviourSingleton<LoginManager>.instance.AddCrashMetaLog("rune_slot_id1", um.rune_slot_id1.ToString());
        MonoBehaviourSingleton<LoginManager>.instance.AddCrashMetaLog("rune_slot_id2", um.rune_slot_id2.ToString());
        MonoBehaviourSingleton<LoginManager>.instance.AddCrashMetaLog("rune_slot_id3", um.rune_slot_id3.ToString());

        List<Protocol.MsgUserRune> myRunes = new List<Protocol.MsgUserRune>();
        if (um.rune_slot_id1 > 0)
        {
            // Unlike MakeUserRuneList, friend monsters also go through GetUserRune, with is_friend
            // as its second argument. A set slot whose rune cannot be found throws here instead of
            // being skipped.
            var ur = UserDataManager.instance.GetUserRune(um.rune_slot_id1, um.is_friend, false);
            if (null != ur)
            {
                myRunes.Add(ur);
            }
            else
            {
                throw new System.Exception("um.rune_slot_id1 larger than zero, but no data");
            }
        }
        if (um.rune_slot_id2 > 0)
        {
            var ur = UserDataManager.instance.GetUserRune(um.rune_slot_id2, um.is_friend, false);
            if (null != ur)
            {
                myRunes.Add(ur);
            }
            else
            {
                throw new System.Exception("um.rune_slot_id2 larger than zero, but no data");
            }
        }
        if (um.rune_slot_id3 > 0)
        {
            var ur = UserDataManager.instance.GetUserRune(um.rune_slot_id3, um.is_friend, false);
            if (null != ur)
            {
                myRunes.Add(ur);
            }
            else
            {
                throw new System.Exception("um.rune_slot_id3 larger than zero, but no data");
            }
        }
        MonoBehaviourSingleton<LoginManager>.instance.ClearCrashMetaLog();

        // On success the list holds one rune per non-zero slot, in slot order, and is empty when
        // no slot is set.
        return myRunes;
    }

    /// <summary>
    /// 세트 효과 계산에 쓰일 펑션.
    /// </summary>
    public static bool MakeSetRuneStat(ref List<RuneSetEffectStat> effects, List<Protocol.MsgUserRune> userRunes)
    {
        // A null list is replaced with a new one. Because effects is passed by ref, the caller
        // gets the created list back.
        if( null == effects)
        {
            effects = new List<RuneSetEffectStat>();
        }

        // Counts runes per color as they are visited. Each time a color's running count matches a
        // set definition, one set effect is added and that color's count restarts at 0.
        Dictionary<Protocol.MonsterRuneColor, uint> dicMonsterColorCount = new Dictionary<Protocol.MonsterRuneColor, uint>();
        // 각각의 유저룬을 순회하며,
        foreach (var userRune in userRunes)
        {
            if (null == userRune)
                continue;

            var basicRune = GameDataManager.instance.GetRune(userRune.rune_uid);
            if (null == basicRune)
                continue;

            Protocol.MonsterRuneColor color = (Protocol.MonsterRuneColor)basicRune.color;
            if(false == dicMonsterColorCount.ContainsKey(color) )
            {
                dicMonsterColorCount[color] = 0;
            }
            dicMonsterColorCount[color]++;

            // Example: if red has a set defined only for 2 runes, three red runes give counts 1,
            // then 2 (set added, count reset), then 1, so one red set effect. Four red runes give
            // two.
            Protocol.MsgRuneSetEffect m = GameDataManager.instance.GetRuneSetEffectByColorAndCount(color, dicMonsterColorCount[color]);
            if (null != m)
            {
                dicMonsterColorCount[color] = 0;
                
                var stat = new RuneSetEffectStat();
                stat.SetStat(m);
                effects.Add(stat);
            }
        }

        // Always returns true. Null runes and runes without a data row are skipped without any
        // signal.
        return true;
    }

    /// <summary>
    /// Attic shop에서 대상 룬 하나에 대한, 0강 UserRune을 일시적으로 만들어내어, 
    /// 강화 이펙트 확인 함수으로 넘기기 위해 존재함.
    /// </summary>
    public static Protocol.MsgUserRune MakeDummyRuneFromJojeShopListItem(Protocol.MsgJojeShopList shopItem)
    {
        // A shop item without rune_meta yields a MsgUserRune with none of the fields below
        // assigned.
        Protocol.MsgUserRune ur = new Protocol.MsgUserRune();

        if(null != shopItem.rune_meta)
        {
            Protocol.MsgJojeShopRuneMeta shopData = shopItem.rune_meta;

            ur.alive = true;
            ur.equipped = false;
            ur.id = 1;
            // Tier 1 is the unupgraded level in this class, because SetStat subtracts 1 from it to
            // get the upgrade count.
            ur.tier = 1;
            ur.rare = shopData.rare;
            ur.rune_uid = shopData.rune_uid;
            // The shop's optional effect ids are added to the new rune, so MakeRuneStat builds the
            // same options the shop item lists.
            foreach(var o in shopData.optional_effects)
            {
                ur.optional_effects.Add(o);
            }
        }

        return ur;
    }

    /// <summary>
    /// 최초 룬 효과를 만드는 펑션. 여기서 나온 결과물을 토대로 함.
    /// 룬 효과 확인 UI이 작동한다.
    /// </summary>
    public static bool MakeRuneStat(ref List<RuneEffectStat> mainEffects, ref List<RuneEffectStat> optionalEffects, Protocol.MsgUserRune ur, uint customTier = 0)
    {
        // Returns false without creating or touching either list when the rune or its rarity row
        // is missing. Callers that pass null lists can get them back still null.
        Protocol.MsgRune r = GameDataManager.instance.GetRune(ur.rune_uid);
        if (null == r)
            return false;

        Protocol.MsgRuneRare rare = GameDataManager.instance.GetRuneRareByRare(ur.rare);
        if (null == rare)
            return false;

        // A customTier above 0 evaluates the rune at that tier instead of its own; 0 keeps
        // ur.tier.
        uint tier = customTier > 0 ? customTier : ur.tier;


        if ( null == mainEffects)
        {
            mainEffects = new List<RuneEffectStat>();
        }
        int effectCount = 0;
        // 메인 이펙트를 추가.
        foreach (var re in r.rune_effects)
        {
            var effect = new RuneEffectStat();
            // Only the first main effect is scaled by the rarity value and gets per-tier growth.
            // Later main effects pass firstEffect false and keep their raw table value.
            effect.SetStat(r, re, rare, tier, effectCount == 0);

            mainEffects.Add(effect);
            ++effectCount;
        }


        if ( null == optionalEffects)
        {
            optionalEffects = new List<RuneEffectStat>();
        }
        // 추가 옵션을 추가.
        // 유저룬 데이터를 가져와, 추가 옵션을 순회하며.
        foreach (var oEffId in ur.optional_effects)
        {
            var re = GameDataManager.instance.GetRuneOptionalEffect(oEffId);
            if (null == re)
                continue;

            var effect = new RuneEffectStat();
            // Optional effects are always built at tier 1 with firstEffect true. They are scaled
            // by the rarity's optional_value but get no tier growth, since the upgrade count 1 - 1
            // is 0.
            effect.SetStat(r, re, rare, 1, true);

            // 이전에 추가 옵션에 동일한 타입이 있는지 검사하고 있으면 값을 더함. 없으면 새로 추가.
            bool bAdd = true;
            // Merges into an earlier entry of the same type. Both share the same useFloat, because
            // ApplyValByType sets it from the type alone, so only the matching field is added.
            foreach (var op in optionalEffects)
            {
                if (op.type == effect.type)
                {
                    if (effect.useFloat)
                        op.vFloat.Value += effect.vFloat.Value;
                    else
                        op.vInt.Value += effect.vInt.Value;

                    bAdd = false;
                    break;
                }
            }

            if(bAdd)
                optionalEffects.Add(effect);
        }


        return true;
    }

    public class RuneEffectStat
    {
        public Protocol.RuneEffectType type;
        /// <summary>
        /// Set by ApplyValByType for the percent types. It decides whether vFloat or vInt holds the
        /// value and how GetStringValue shows it.
        /// </summary>
        public bool useFloat;
        public Protocol.MonsterElementType element = Protocol.MonsterElementType.Normal;
        /// <summary>
        /// The probability and value fields are EncData wrappers; they are read and written through
        /// Value.
        /// </summary>
        public EncData<float> prob = new EncData<float>(0f);
        public EncData<float> vFloat = new EncData<float>(0f);
        public EncData<int> vInt = new EncData<int>(0);

        public RuneEffectStat() { }
        private float ApplyValByType(Protocol.MsgRune r, Protocol.MsgRuneRare rr, Protocol.RuneEffectType ret, uint tier)
        {
            // tier here is the upgrade count passed in by SetStat (ur.tier - 1), not the raw rune
            // tier.
            uint maxTierRemain = r.max_tier - 1;
            // Example with max_tier 6: maxTierRemain is 5, so ur.tier 6 gives count 5, which
            // counts as max and yields add*4 plus the max-upgrade bonus. ur.tier 4 gives count 3
            // and add*3.
            bool maxTier = tier >= maxTierRemain; // 근본 최대 단계인지 확인.
            uint upgradeValSize = tier - 1;

            float val = 0;
            // A type not listed returns 0 and leaves useFloat unchanged, so its value goes to
            // vInt.
            switch (ret)
            {
                case Protocol.RuneEffectType.Atk:
                    {
                        if (maxTier)
                        {
                            val = (rr.add_attack * upgradeValSize) + rr.add_attack_maxupgrade;
                        }
                        else
                        {
                            val = rr.add_attack * tier;
                        }
                    }
                    break;
                case Protocol.RuneEffectType.AtkPercent:
                    {
                        if (maxTier)
                        {
                            val = (rr.add_attack_percent * upgradeValSize) + rr.add_attack_percent_maxupgrade;
                        }
                        else
                        {
                            val = rr.add_attack_percent * tier;
                        }

                        // Each percent case sets useFloat as a side effect; the flat cases leave
                        // it as it was.
                        this.useFloat = true;
                    }
                    break;
                case Protocol.RuneEffectType.Def:
                    {
                        if (maxTier)
                        {
                            val = (rr.add_defence * upgradeValSize) + rr.add_defence_maxupgrade;
                        }
                        else
                        {
                            val = rr.add_defence * tier;
                        }
                    }
                    break;
                case Protocol.RuneEffectType.DefPercent:
                    {
                        if (maxTier)
                        {
                            val = (rr.add_defence_percent * upgradeValSize) + rr.add_defence_percent_maxupgrade;
                        }
                        else
                        {
                            val = rr.add_defence_percent * tier;
                        }

                        this.useFloat = true;
                    }
                    break;
                case Protocol.RuneEffectType.Heal:
                    {
                        if (maxTier)
                        {
                            val = (rr.add_heal * upgradeValSize) + rr.add_heal_maxupgrade;
                        }
                        else
                        {
                            val = rr.add_heal * tier;
                        }
                    }
                    break;
                case Protocol.RuneEffectType.HealPercent:
                    {
                        if (maxTier)
                        {
                            val = (rr.add_heal_percent * upgradeValSize) + rr.add_heal_percent_maxupgrade;
                        }
                        else
                        {
                            val = rr.add_heal_percent * tier;
                        }

                        this.useFloat = true;
                    }
                    break;
                case Protocol.RuneEffectType.Hp:
                    {
                        if (maxTier)
                        {
                            val = (rr.add_hp * upgradeValSize) + rr.add_hp_maxupgrade;
                        }
                        else
                        {
                            val = rr.add_hp * tier;
                        }
                    }
                    break;
                case Protocol.RuneEffectType.HpPercent:
                    {
                        if (maxTier)
                        {
                            val = (rr.add_hp_percent * upgradeValSize) + rr.add_hp_percent_maxupgrade;
                        }
                        else
                        {
                            val = rr.add_hp_percent * tier;
                        }

                        this.useFloat = true;
                    }
                    break;
                case Protocol.RuneEffectType.CriticalDamage:
                    {
                        if (maxTier)
                        {
                            val = (rr.add_critical_damage_percent * upgradeValSize) + rr.add_critical_damage_percent_maxupgrade;
                        }
                        else
                        {
                            val = rr.add_critical_damage_percent * tier;
                        }

                        this.useFloat = true;
                    }
                    break;
                case Protocol.RuneEffectType.CriticalProb:
                    {
                        if (maxTier)
                        {
                            val = (rr.add_critical_prob_percent * upgradeValSize) + rr.add_critical_prob_percent_maxupgrade;
                        }
                        else
                        {
                            val = rr.add_critical_prob_percent * tier;
                        }

                        this.useFloat = true;
                    }
                    break;


                case Protocol.RuneEffectType.StatusEffectResistance:
                    {
                        if (maxTier)
                        {
                            val = (rr.add_status_effect_resistance_percent * upgradeValSize) + rr.add_status_effect_resistance_percent_maxupgrade;
                        }
                        else
                        {
                            val = rr.add_status_effect_resistance_percent * tier;
                        }

                        this.useFloat = true;
                    }
                    break;
            }

            return val;
        }
        /// <summary>
        /// Computes value = base * (1 + rarity value) + tier growth. Example: v_int 100, rrVal 0.2,
        /// add_attack 10 and ur.tier 3 (upgrade count 2, not max) give 100 * 1.2 + 20 = 140.
        /// </summary>
        private void SetStat(Protocol.MsgRune r, Protocol.MonsterElementType element, float prob, Protocol.RuneEffectType type, float v_float, int v_int, Protocol.MsgRuneRare rr, uint tier, float rrVal, bool firstEffect = true)
        {
            this.element = element;
            this.prob.Value = prob;
            this.type = type;

            float aV = firstEffect ? rrVal : 0; // 오브젝트 가치 추가 수치
            uint uvSize = firstEffect ? tier - 1 : 0; // ur.tier는 1부터 시작하기 때문에, 1을 뺌.

            // Must run before the useFloat check below, because this call is what sets useFloat
            // for the type.
            float applyV = ApplyValByType(r, rr, type, uvSize); // 이게 각각 단계별 가치.
            // A negative rarity value flips the growth sign as well, so with a positive per-tier
            // add each upgrade subtracts instead of adds.
            if( aV < 0)
            {
                applyV = applyV * -1;
            }

            if (useFloat)
            {
                this.vFloat.Value = (v_float * (aV + 1) + applyV);
            }
            else
            {
                // Integer stats are rounded to the nearest whole number by Mathf.RoundToInt;
                // percent stats keep the float.
                this.vInt.Value = UnityEngine.Mathf.RoundToInt(v_int * (aV + 1) + applyV);
            }
        }

        public void SetStat(Protocol.MsgRune r, Protocol.MsgRuneEffect re, Protocol.MsgRuneRare rr, uint tier, bool firstEffect = true)
        {
            // Main effects scale by rr.value; the optional-effect overload below uses
            // rr.optional_value instead.
            SetStat(r, re.element, re.prob, re.type, re.v_float, re.v_int, rr, tier, rr.value, firstEffect);
        }
        public void SetStat(Protocol.MsgRune r, Protocol.MsgRuneOptionalEffect re, Protocol.MsgRuneRare rr, uint tier, bool firstEffect = true)
        {
            SetStat(r, re.element, re.prob, re.type, re.v_float, re.v_int, rr, tier, rr.optional_value, firstEffect);
        }

        public string GetStringName()
        {
            string retc = string.Empty;
            // Flat and percent variants share one label, and the value string shows which one it
            // is. Types not listed give an empty name.
            if (type == Protocol.RuneEffectType.Atk || type == Protocol.RuneEffectType.AtkPercent)
            {
                retc = StringTable.Get("ustr.attack");
            }
            else if (type == Protocol.RuneEffectType.Def || type == Protocol.RuneEffectType.DefPercent)
            {
                retc = StringTable.Get("ustr.defence");
            }
            else if (type == Protocol.RuneEffectType.Heal || type == Protocol.RuneEffectType.HealPercent)
            {
                retc = StringTable.Get("ustr.heal");
            }
            else if (type == Protocol.RuneEffectType.Hp || type == Protocol.RuneEffectType.HpPercent)
            {
                retc = StringTable.Get("ustr.hp");
            }
            else if (type == Protocol.RuneEffectType.CriticalDamage)
            {
                retc = StringTable.Get("ustr.critical");
            }
            else if (type == Protocol.RuneEffectType.CriticalProb)
            {
                retc = StringTable.Get("ustr.critical.prob");
            }
            else if (type == Protocol.RuneEffectType.StatusEffectResistance)
            {
                retc = StringTable.Get("ustr.status.effect.resistance");
            }

            return retc;
        }

        public string GetStringValue(bool addSign = true)
        {
            float fVal = this.vFloat.Value;
            int iVal = this.vInt.Value;

            string retc = string.Empty;
            if (useFloat)
            {
                // Zero gets a plus sign. Negatives get none, because the number already carries
                // its minus.
                string sign = fVal >= 0 ? "+" : string.Empty;

                // Stored as a fraction and shown as a percent with one decimal, dropping a
                // trailing .0. So 0.125 becomes "+12.5%" and 0.1 becomes "+10%".
                var FlatToStr = (fVal * 100).ToString("F1");

                var FlatSplit = FlatToStr.Split('.');
                if (FlatSplit != null && FlatSplit.Length == 2 && FlatSplit[1] == "0")
                {
                    FlatToStr = FlatSplit[0];
                }
                retc = (addSign ? sign : string.Empty) + FlatToStr + "%";
            }
            else
            {
                string sign = iVal >= 0 ? "+" : string.Empty;

                retc = (addSign ? sign : string.Empty) + iVal.ToString();
            }

            return retc;
        }

        /// <summary>
        /// Returns whichever field useFloat selects, so int stats come back as whole-number floats
        /// that ApplyRuneToMonster can sum.
        /// </summary>
        public float GetValue()
        {
            if (useFloat)
            {
                return vFloat.Value;
            }
            else
            {
                return vInt.Value;
            }
        }

        public string GetFullName()
        {
            return string.Format("{0} {1}", GetStringName(), GetStringValue(true));
        }
    }

    /// <summary>
    /// One color set bonus, copied from a MsgRuneSetEffect row by SetStat. Its value is read raw by
    /// ApplyRuneToMonster.
    /// </summary>
    public class RuneSetEffectStat
    {
        public Protocol.RuneSetEffectType type;
        public Protocol.MonsterRuneColor color;
        public EncData<float> value = new EncData<float>(0f);
        public EncData<uint> count = new EncData<uint>(0);
        /// <summary>
        /// Stays true for the percent set types and for any type other than the four flat ones. It
        /// controls whether GetStringValue multiplies by 100.
        /// </summary>
        public bool needPercent = true;

        public RuneSetEffectStat() { }
        public void SetStat(Protocol.MsgRuneSetEffect rse)
        {
            this.type = rse.type;
            this.value.Value = rse.value;
            this.color = rse.color;
            this.count.Value = rse.count;

            if (type == Protocol.RuneSetEffectType.Attack ||
                type == Protocol.RuneSetEffectType.Defence ||
                type == Protocol.RuneSetEffectType.Heal ||
                type == Protocol.RuneSetEffectType.Hp)
            {
                needPercent = false;
            }
        }

        public string GetStringName()
        {
            string retc = string.Empty;
            if (type == Protocol.RuneSetEffectType.Attack || type == Protocol.RuneSetEffectType.AttackPercent)
            {
                retc = StringTable.Get("ustr.attack");
            }
            else if (type == Protocol.RuneSetEffectType.Defence || type == Protocol.RuneSetEffectType.DefencePercent)
            {
                retc = StringTable.Get("ustr.defence");
            }
            else if (type == Protocol.RuneSetEffectType.Heal || type == Protocol.RuneSetEffectType.HealPercent)
            {
                retc = StringTable.Get("ustr.heal");
            }
            else if (type == Protocol.RuneSetEffectType.Hp || type == Protocol.RuneSetEffectType.HpPercent)
            {
                retc = StringTable.Get("ustr.hp");
            }
            else if (type == Protocol.RuneSetEffectType.CriticalDamage)
            {
                retc = StringTable.Get("ustr.critical");
            }
            else if (type == Protocol.RuneSetEffectType.CriticalProb)
            {
                retc = StringTable.Get("ustr.critical.prob");
            }
            else if (type == Protocol.RuneSetEffectType.StatusEffectResistance)
            {
                retc = StringTable.Get("ustr.status.effect.resistance");
            }

            return retc;
        }

        public string GetStringValue(bool addSign = true)
        {
            string sign = this.value.Value >= 0 ? "+" : string.Empty;
            string val = string.Empty;
            // Percent values round value*100 to a whole number, so 0.15 shows as "+15%". Flat
            // values are only rounded.
            if (needPercent)
            {
                val = UnityEngine.Mathf.RoundToInt(this.value.Value * 100).ToString() + "%";
            }
            else
            {
                val = UnityEngine.Mathf.RoundToInt(this.value.Value).ToString();
            }

            val = ((addSign ? sign : string.Empty) + val);

            return val;
        }

        public float GetValue()
        {
            // Returned raw, not multiplied by 100, so ApplyRuneEffect gets percent set values as
            // fractions to multiply base stats by.
            return this.value.Value;
        }

        public string GetFullName()
        {
            return string.Format("{0} {1}", GetStringName(), GetStringValue(true));
        }
    }

    /// <summary>
    /// Holds a monster's final rune bonuses. ApplyRuneToMonster fills it once per cache key through
    /// SetVal.
    /// </summary>
    public class ApplyRuneEffect
    {
        public EncData<float> attack = new EncData<float>(0f);
        public EncData<float> defence = new EncData<float>(0f);
        public EncData<float> heal = new EncData<float>(0f);
        public EncData<float> hp = new EncData<float>(0f);
        public EncData<float> criticalProb = new EncData<float>(0f);
        public EncData<float> criticalDamage = new EncData<float>(0f);
        public EncData<float> statusEffectResistance = new EncData<float>(0f);

        public ApplyRuneEffect() { }
        public void SetVal(Protocol.MsgUserMonster um, Dictionary<Protocol.RuneEffectType, float> dicEffect, Dictionary<Protocol.RuneSetEffectType, float> dicSetEffect)
        {
            // Callers must pass both dictionaries or neither, since the code below indexes both;
            // ApplyRuneToMonster always creates them together. With neither, every field stays 0.
            if (null != dicEffect || null != dicSetEffect)
            {
                // The monster's own critical and resistance values come from GetEncMonster's
                // property lookups.
                var monster = GameDataManager.instance.GetEncMonster(um.monster_uid);

                // 여기서 가장 처음 베이스 스탯을 구하고.
                this.attack.Value = um.AttackValue();
                this.defence.Value = um.DefenceValue();
                this.hp.Value = um.HpValue();
                this.heal.Value = um.HealValue();

                // 몬스터에 붙은 crit, statusEffect도 보여질 필요가...
                this.criticalProb.Value = monster.GetProperty<float>("critical_prob");
                this.criticalDamage.Value = monster.GetProperty<float>("critical_damage");
                this.statusEffectResistance.Value = monster.GetProperty<float>("status_effect_resistance");

                // Attack
                float attack = 0;
                // Each stat total starts at 0 and sums the flat rune, percent rune, flat set and
                // percent set bonuses. Percentages are taken of the base value stored above, and
                // the total then replaces that base. Example: base 500 with Atk 30, AtkPercent 0.1
                // and set AttackPercent 0.05 gives 30 + 50 + 25 = 105, and 105 is stored.
                if (dicEffect.ContainsKey(Protocol.RuneEffectType.Atk))
                {
                    // The int cast truncates a fractional flat total toward zero, while the
                    // percent terms are rounded.
                    attack = attack + (int)dicEffect[Protocol.RuneEffectType.Atk];
                }
                if (dicEffect.ContainsKey(Protocol.RuneEffectType.AtkPercent))
                {
                    attack = attack + UnityEngine.Mathf.RoundToInt(this.attack.Value * dicEffect[Protocol.RuneEffectType.AtkPercent]);
                }
                if (dicSetEffect.ContainsKey(Protocol.RuneSetEffectType.Attack))
                {
                    attack = attack + UnityEngine.Mathf.RoundToInt(dicSetEffect[Protocol.RuneSetEffectType.Attack]);
                }
                if (dicSetEffect.ContainsKey(Protocol.RuneSetEffectType.AttackPercent))
                {
                    // Attack값에 Effect Percentage만큼 곱해서 연산
                    attack = attack + UnityEngine.Mathf.RoundToInt(this.attack.Value * dicSetEffect[Protocol.RuneSetEffectType.AttackPercent]);
                }
                // Value를 수정
                this.attack.Value = Math.Max(attack, 0);


                // Defence
                float defence = 0;
                if (dicEffect.ContainsKey(Protocol.RuneEffectType.Def))
                {
                    defence = defence + (int)dicEffect[Protocol.RuneEffectType.Def];
                }
                if (dicEffect.ContainsKey(Protocol.RuneEffectType.DefPercent))
                {
                    defence = defence + UnityEngine.Mathf.RoundToInt(this.defence.Value * dicEffect[Protocol.RuneEffectType.DefPercent]);
                }
                if (dicSetEffect.ContainsKey(Protocol.RuneSetEffectType.Defence))
                {
                    defence = defence + UnityEngine.Mathf.RoundToInt(dicSetEffect[Protocol.RuneSetEffectType.Defence]);
                }
                if (dicSetEffect.ContainsKey(Protocol.RuneSetEffectType.DefencePercent))
                {
                    defence = defence + UnityEngine.Mathf.RoundToInt(this.defence.Value * dicSetEffect[Protocol.RuneSetEffectType.DefencePercent]);
                }
                // A negative total is floored at 0, as it is for every stat here.
                this.defence.Value = Math.Max(defence, 0);


                // Heal
                float heal = 0;
                if (dicEffect.ContainsKey(Protocol.RuneEffectType.Heal))
                {
                    heal = heal + (int)dicEffect[Protocol.RuneEffectType.Heal];
                }
                if (dicEffect.ContainsKey(Protocol.RuneEffectType.HealPercent))
                {
                    heal = heal + UnityEngine.Mathf.RoundToInt(this.heal.Value * dicEffect[Protocol.RuneEffectType.HealPercent]);
                }
                if (dicSetEffect.ContainsKey(Protocol.RuneSetEffectType.Heal))
                {
                    heal = heal + UnityEngine.Mathf.RoundToInt(dicSetEffect[Protocol.RuneSetEffectType.Heal]);
                }
                if (dicSetEffect.ContainsKey(Protocol.RuneSetEffectType.HealPercent))
                {
                    heal = heal + UnityEngine.Mathf.RoundToInt(this.heal.Value * dicSetEffect[Protocol.RuneSetEffectType.HealPercent]);
                }
                this.heal.Value = Math.Max(heal, 0);


                // Hp
                float hp = 0;
                if (dicEffect.ContainsKey(Protocol.RuneEffectType.Hp))
                {
                    hp = hp + (int)dicEffect[Protocol.RuneEffectType.Hp];
                }
                if (dicEffect.ContainsKey(Protocol.RuneEffectType.HpPercent))
                {
                    hp = hp + UnityEngine.Mathf.RoundToInt(this.hp.Value * dicEffect[Protocol.RuneEffectType.HpPercent]);
                }
                if (dicSetEffect.ContainsKey(Protocol.RuneSetEffectType.Hp))
                {
                    hp = hp + UnityEngine.Mathf.RoundToInt(dicSetEffect[Protocol.RuneSetEffectType.Hp]);
                }
                if (dicSetEffect.ContainsKey(Protocol.RuneSetEffectType.HpPercent))
                {
                    hp = hp + UnityEngine.Mathf.RoundToInt(this.hp.Value * dicSetEffect[Protocol.RuneSetEffectType.HpPercent]);
                }
                this.hp.Value = Math.Max(hp, 0);


                // CriticalDamage
                float criticalDamage = 0;
                // Critical and resistance bonuses are plain sums of rune and set values with no
                // percent-of-base term, and they replace the monster values read above.
                if (dicEffect.ContainsKey(Protocol.RuneEffectType.CriticalDamage))
                {
                    criticalDamage = criticalDamage + dicEffect[Protocol.RuneEffectType.CriticalDamage];
                }
                if (dicSetEffect.ContainsKey(Protocol.RuneSetEffectType.CriticalDamage))
                {
                    criticalDamage = criticalDamage + dicSetEffect[Protocol.RuneSetEffectType.CriticalDamage];
                }
                this.criticalDamage.Value = UnityEngine.Mathf.Max(criticalDamage, 0);


                // CriticalProb
                float criticalProb = 0;
                if (dicEffect.ContainsKey(Protocol.RuneEffectType.CriticalProb))
                {
                    criticalProb = criticalProb + dicEffect[Protocol.RuneEffectType.CriticalProb];
                }
                if (dicSetEffect.ContainsKey(Protocol.RuneSetEffectType.CriticalProb))
                {
                    criticalProb = criticalProb + dicSetEffect[Protocol.RuneSetEffectType.CriticalProb];
                }
                this.criticalProb.Value = UnityEngine.Mathf.Max(criticalProb, 0);


                // StatusEffectResistance
                // max Value는 따로 Setting값을 이용해서 clamp
                float maxStatusEffectResistance = GameDataManager.GetSetting("monster.status_effect.resistance.max.val").v_float;
                // Resistance is the only stat with an upper bound. A sum of 0.7 with a setting of
                // 0.5 is stored as 0.5, and a negative sum as 0.
                float statusEffectResistance = 0;
                if (dicEffect.ContainsKey(Protocol.RuneEffectType.StatusEffectResistance))
                {
                    statusEffectResistance = statusEffectResistance + dicEffect[Protocol.RuneEffectType.StatusEffectResistance];
                }
                if (dicSetEffect.ContainsKey(Protocol.RuneSetEffectType.StatusEffectResistance))
                {
                    statusEffectResistance = statusEffectResistance + dicSetEffect[Protocol.RuneSetEffectType.StatusEffectResistance];
                }
                this.statusEffectResistance.Value = UnityEngine.Mathf.Clamp(statusEffectResistance, 0, maxStatusEffectResistance);
            }
        }
    }
}
