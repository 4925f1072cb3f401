/// <summary>
/// Where the super evolution festival stands (the season's state), and the festival dialog's
/// tabs (eve and festival).
/// </summary>
public enum SuperEvolutionFestivalType
{
    None,
    Eve,
    Festival,
    Event,
    Happening,
    Announcement,
    Progress,
    EVE = Eve,
    FESTIVAL = Festival,
}
