/// <summary>
/// The revive event a revive popup is opened for: the regular revive, the special revive festival or the
/// legend revive festival. The buttons name the same events by the place that opens them.
/// </summary>
public enum ReviveType
{
    Revive = 0,
    SpecialRevive = 1,
    LegendRevive = 2,

    ReviveTypeMonsterSummonPopup = Revive,
    Event = SpecialRevive,
    ReviveTypeMonsterSummonPackageEvent = LegendRevive,
}
