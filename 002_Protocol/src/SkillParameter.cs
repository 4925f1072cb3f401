namespace Protocol
{
  /// <summary>Names of a monster's parameters, read by name from its data.</summary>
  public static class SkillParameter
  {
    public const string hp = "hp";
  }
}
