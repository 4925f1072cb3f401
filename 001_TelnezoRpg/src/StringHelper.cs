using System;
using System.Security.Cryptography;
using System.Text;
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// Texts and sprite names built for the UI: coloured text, remaining and elapsed times, hashes.
/// </summary>
public static class StringHelper
{
    /// <summary>The key that names the uid in the game data's uid table (empty for an unnamed uid).</summary>
    public static string ToStringByUID(this uint uid)
    {
        return TelnezoRpg.GameDataManager.instance.GetStrByUid(uid);
    }

    /// <summary>The currency icon's sprite of a currency uid (gold, gem, energy, star chip), empty for another uid.</summary>
    public static string GetCurrencyByUid(uint uid)
    {
        switch ((Protocol.SpecialUid)uid)
        {
            case Protocol.SpecialUid.Gold: return "currency_icon_gold";
            case Protocol.SpecialUid.Gem: return "currency_icon_gem";
            case Protocol.SpecialUid.Energy: return "currency_icon_wing";
            case Protocol.SpecialUid.STARCHIP: return "currency_icon_starchip";
            default: return string.Empty;
        }
    }

    /// <summary>The name of a currency uid (gold, gem, energy, star chip), else the name its uid key gives.</summary>
    public static string ToCurrencyFromSpecialUID(uint uid)
    {
        switch ((Protocol.SpecialUid)uid)
        {
            case Protocol.SpecialUid.Gold: return StringTable.Get("ustr.gold");
            case Protocol.SpecialUid.Gem:
            case Protocol.SpecialUid.Clan_Reward_Gem:
            case Protocol.SpecialUid.Clan_Reward_Free_Gem: return StringTable.Get("ustr.gem");
            case Protocol.SpecialUid.Energy: return StringTable.Get("ustr.energy");
            case Protocol.SpecialUid.STARCHIP: return StringTable.Get("ustr.starchip");
            default: return StringTable.Get(uid.ToStringByUID());
        }
    }

    /// <summary>The name of the item with that uid, or empty when the game data has no such item.</summary>
    public static string GetItemNameByUID(uint itemUid)
    {
        Protocol.MsgItem item = TelnezoRpg.GameDataManager.instance.GetItem(itemUid);
        return item != null ? TelnezoRpg.StringTable.Get(item.name) : string.Empty;
    }

    /// <summary>The texture path of a ship's icon, by the ship's shop item: "UI/Ship/" and the ship's type.</summary>
    public static string GetShipIconPath(uint shopItemUid)
    {
        return GetShipIconPath(TelnezoRpg.GameDataManager.instance.GetUserShipTypeByUid(shopItemUid));
    }

    public static string GetShipIconPath(Protocol.ShipLobbyType shipType)
    {
        return "UI/Ship/" + shipType.ToString();
    }

    /// <summary>The arena league's mark for that many winning points.</summary>
    public static string GetLeagueMarkByWinningPoint(uint winningPoint)
    {
        Protocol.MsgArenaGrade grade = TelnezoRpg.GameDataManager.instance.GetArenaGradeByWinningPoint(winningPoint);
        return grade != null ? grade.icon : string.Empty;
    }

    /// <summary>The mark of a clan member's grade: the master's, a vice master's, or none.</summary>
    public static string GetClanMasterIcon(Protocol.MsgUserClanMember member)
    {
        return GetClanMasterIcon(member.member_grade);
    }

    public static string GetClanMasterIcon(Protocol.ClanMemberGrade grade)
    {
        if (grade == Protocol.ClanMemberGrade.CMG_MASTER)
            return "icon_clan_master";
        return grade == Protocol.ClanMemberGrade.CMG_VICE_MASTER ? "icon_clan_vicemaster" : string.Empty;
    }

    /// <summary>The message a defense deck carries when its owner wrote none.</summary>
    public static string GetDefaultArenaMessage()
    {
        return TelnezoRpg.StringTable.Get("ustr.arena.default.message");
    }

    /// <summary>The text in NGUI's colour tags, e.g. "[FF0000]3[-]".</summary>
    public static string GetColoredString(Color color, string text)
    {
        return GetColoredString(ColorHelper.ColorToHex(color), text);
    }

    /// <summary>The text in NGUI's colour tags for a colour given as "RRGGBB".</summary>
    public static string GetColoredString(string hexColor, string text)
    {
        return "[" + hexColor + "]" + text + "[-]";
    }

    /// <summary>The text of the monsters a link bonus works on.</summary>
    public static string GetStringForLinkBonusTaget(uint target)
    {
        return TelnezoRpg.StringTable.Get(target);
    }

    /// <summary>The text of what a link bonus gives.</summary>
    public static string GetStringForLinkBonusDesc(Protocol.MsgLinkBonus linkBonus)
    {
        return TelnezoRpg.StringTable.Get(linkBonus.desc);
    }

    /// <summary>The name of a dungeon's open day ("Saturday", "Weekend", …).</summary>
    public static string GetWeekdayString(Protocol.MsgGeneralDungeonStageInfo.OpenDay day)
    {
        return TelnezoRpg.StringTable.Get("ustr.open.day." + (int)day);
    }

    /// <summary>Lower-case hex MD5 of the text's UTF-8 bytes.</summary>
    public static string Md5(string text)
    {
        byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(text));
        return Convert.ToHexString(hash).ToLowerInvariant();
    }

    /// <summary>
    /// Time left, e.g. "02:05:09" under a day and "1d 02:05:09" from a day on (the keys
    /// ustr.time.left and ustr.time.left.day); a past time shows zeros.
    /// </summary>
    public static string GetRemainString(long seconds)
    {
        TimeSpan left = TimeSpan.FromSeconds(Math.Max(0L, seconds));
        if (left.TotalDays < 1)
        {
            return string.Format(StringTable.Get("ustr.time.left"), left.Hours, left.Minutes, left.Seconds);
        }
        return string.Format(StringTable.Get("ustr.time.left.day"), left.Days, left.Hours, left.Minutes, left.Seconds);
    }

    public static string GetRemainTimeString(long seconds)
    {
        return GetRemainString(seconds);
    }

    /// <summary>Time left from now until end (both Unix seconds); withDays false counts the days in the hours.</summary>
    public static string GetRemainTimeString(long now, long end, bool withDays)
    {
        if (withDays)
        {
            return GetRemainString(end - now);
        }
        TimeSpan left = TimeSpan.FromSeconds(Math.Max(0L, end - now));
        return string.Format(StringTable.Get("ustr.time.left"), (int)left.TotalHours, left.Minutes, left.Seconds);
    }

    /// <summary>Time left until a gift of that expiry date (Unix seconds) expires.</summary>
    public static string ExpireDateString(ulong expireDate)
    {
        return GetRemainString((long)expireDate - GameTime.ServerUtcNow);
    }

    /// <summary>Time left until the next server midnight, shifted by that many hours.</summary>
    public static string GetRemainingTimeUntilMidnight(int offsetHours)
    {
        DateTime now = GameTime.DTServerUtcNow;
        DateTime next = now.Date.AddDays(1).AddHours(offsetHours);
        if (next <= now)
        {
            next = next.AddDays(1);
        }
        return GetRemainString((long)(next - now).TotalSeconds);
    }

    /// <summary>The format filled with the hours, minutes and seconds left until the clans' day ends (server midnight).</summary>
    public static string GetRemainingTimeUntilClanMidnight(string format)
    {
        DateTime now = GameTime.DTServerUtcNow;
        TimeSpan left = now.Date.AddDays(1) - now;
        return string.Format(format, left.Hours, left.Minutes, left.Seconds);
    }

    /// <summary>How long ago the last login (Unix seconds) was: just now, minutes, hours or days.</summary>
    public static string LastLoginDateString(ulong lastLogin)
    {
        TimeSpan ago = TimeSpan.FromSeconds(Math.Max(0L, GameTime.ServerUtcNow - (long)lastLogin));
        if (ago.TotalMinutes < 1)
        {
            return StringTable.Get("ustr.friend.login.time.just");
        }
        if (ago.TotalMinutes < 60)
        {
            return string.Format(StringTable.Get("ustr.friend.login.time.min"), ago.Minutes);
        }
        if (ago.TotalHours < 24)
        {
            return string.Format(StringTable.Get("ustr.friend.login.time.hour"), ago.Hours);
        }
        return string.Format(StringTable.Get("ustr.friend.login.time.day"), ago.Days);
    }

    /// <summary>Medal sprite of ranks 1 to 3 ("icon_61" to "icon_63"); 0 and any other rank get the plain "icon_60" that carries the number.</summary>
    public static string GetTopRankImage(int rank)
    {
        return "icon_6" + (rank >= 1 && rank <= 3 ? rank : 0);
    }

    /// <summary>Resources path of a package's icon texture.</summary>
    public static string GetPackageIconByName(string iconName)
    {
        return "UI/Shop/Package/" + iconName;
    }

    /// <summary>Sprite name of a profile icon; empty for an unknown icon.</summary>
    public static string GetUserProfileIconName(Protocol.MsgUserProfileIcon icon)
    {
        return icon != null ? icon.icon_name : string.Empty;
    }

    /// <summary>Sprite name of a grade's mark (a monster's born grade, a rune's or an equipment's rarity).</summary>
    public static string MonsterGradeByGrade(Protocol.MonsterGrade grade)
    {
        return "icon_grade_" + (int)grade;
    }

    /// <summary>Sprite name of a skill book icon, by the book's skill book grade and the monster's born grade.</summary>
    public static string GetSkillBookIconName(uint skillBookGrade, Protocol.MonsterGrade bornGrade)
    {
        return string.Format("icon_skillbook_{0}_{1}", skillBookGrade, (int)bornGrade);
    }

    /// <summary>Texture name of a skill book in the shop, by the book's skill book grade and the monster's born grade.</summary>
    public static string GetShopSkillBookIconName(uint skillBookGrade, Protocol.MonsterGrade bornGrade)
    {
        return string.Format("shop_skillbook_{0}_{1}", skillBookGrade, (int)bornGrade);
    }

    /// <summary>
    /// Sprite name of another user's profile icon: the icon the user chose, or without one (uid 0 or
    /// unknown) the portrait of the user's character in its skin.
    /// </summary>
    public static string GetProfileIconName(uint profileIconUid, Protocol.UserCharType charType, Protocol.UserCharSkinType skinType)
    {
        Protocol.MsgUserProfileIcon icon = TelnezoRpg.GameDataManager.instance.GetUserProfileIcon(profileIconUid);
        if (icon != null)
        {
            return icon.icon_name;
        }
        return string.Format("profile_{0}_{1}", charType, skinType).ToLowerInvariant();
    }

    /// <summary>The element's short name in lower case (fire, water, tree, light, dark, ...), used in sprite names.</summary>
    /// <summary>The element's name as the player reads it.</summary>
    public static string ElementName(Protocol.MonsterElementType et)
    {
        return StringTable.Get("str.monster.element." + MonsterElementName(et) + ".title");
    }

    public static string MonsterElementName(Protocol.MonsterElementType et)
    {
        string name = et.ToString();
        const string prefix = "ELEMENT_TYPE_";
        if (name.StartsWith(prefix))
        {
            name = name.Substring(prefix.Length);
        }
        else if (name.StartsWith("ME_"))
        {
            name = name.Substring(3);
        }
        return name.ToLowerInvariant();
    }

    /// <summary>Background sprite of an empty equip slot: the part's thumbnail.</summary>
    public static string EquipBgName(Protocol.EquipPartType part)
    {
        return EquipHelper.MakeEquipThumnailNmae(part);
    }

    /// <summary>Background sprite of an equipment, by its grade.</summary>
    public static string EquipBgSpriteName(Protocol.MsgEquip equip, out UIAtlas atlas, out float scale)
    {
        atlas = null;
        scale = 1f;
        return "equip_bg_grade_" + equip.grade;
    }

    /// <summary>Sprite of an equipment: its table icon.</summary>
    public static string EquipSpriteName(Protocol.MsgEquip equip, uint tier, out UIAtlas atlas, out float scale)
    {
        atlas = null;
        scale = 1f;
        return equip.icon;
    }

    /// <summary>Edge sprite of an equipment, by its rarity.</summary>
    public static string EquipEdgeSpriteName(Protocol.MsgEquip equip, out UIAtlas atlas, out float scale)
    {
        atlas = null;
        scale = 1f;
        return "equip_edge_rare_" + equip.rare;
    }

    /// <summary>Background sprite of a rune slot of the shape: rune_slot_SHAPE, SHAPE the shape's name in lower case.</summary>
    public static string RuneBgName(Protocol.MonsterRuneSlotShape shape)
    {
        return "rune_slot_" + shape.ToString().ToLowerInvariant();
    }

    /// <summary>Sprite of a rune: its table icon, drawn at full scale from the shared atlas.</summary>
    public static string RuneSpriteName(Protocol.MsgRune rune, out UIAtlas atlas, out float scale, Protocol.MsgUserRune userRune = null)
    {
        atlas = null;
        scale = 1f;
        return rune != null ? rune.icon : string.Empty;
    }

    /// <summary>A shop mark's badge text: the key str.shop.tag.NAME, NAME being the mark without MT_ in lower case (MT_New gives str.shop.tag.new).</summary>
    public static string GetShopItemMarkTypeString(Protocol.MsgShopItem.MarkType mark)
    {
        return StringTable.Get("str.shop.tag." + ShopItemMarkName(mark));
    }

    /// <summary>A shop mark's badge sprite: shop_tag_NAME (MT_Limited gives shop_tag_limited).</summary>
    public static string GetShopItemMarkTypeSpriteName(Protocol.MsgShopItem.MarkType mark)
    {
        return "shop_tag_" + ShopItemMarkName(mark);
    }

    private static string ShopItemMarkName(Protocol.MsgShopItem.MarkType mark)
    {
        // the MT_ name, not a script alias of the same value (TYPE_4 is MT_New)
        foreach (string name in Enum.GetNames(typeof(Protocol.MsgShopItem.MarkType)))
        {
            if (name.StartsWith("MT_", StringComparison.Ordinal) && Enum.Parse<Protocol.MsgShopItem.MarkType>(name) == mark)
            {
                return name.Substring(3).ToLowerInvariant();
            }
        }
        return string.Empty;
    }

    /// <summary>The ship module's name.</summary>
    public static string GetStringShipModuleTitle(Protocol.ShipModuleType type)
    {
        return TelnezoRpg.StringTable.Get(string.Format("ustr.airship.module.{0}.title", (int)type));
    }

    /// <summary>The ship module's bonus text, with {0} for the amount.</summary>
    public static string GetStringShipModuleDesc(Protocol.ShipModuleType type)
    {
        return TelnezoRpg.StringTable.Get(string.Format("ustr.airship.module.{0}.desc", (int)type));
    }
}
