/// <summary>
/// Auto-battle option names; End, placed last, has the value five, the count of options before it.
/// </summary>
public enum AutoBattleOption
{
    IsStop_MaxLevelArchive,
    IsIgnore_Rare,
    IsIgnore_Mutant,
    IsIgrnoe_GaurdianDungeon,
    IsIgrnore_AutoSellRuneUnder4Star,
    End,
}
