/// <summary>Which skills a skill icon shows as usable.</summary>
public enum SkillLimitFilter
{
	Available,
}
