/// <summary>How a skill's effect on the monster itself is set up in the monster's battle settings (inspector data).</summary>
[System.Serializable]
public class SelfEffectSetting
{
}
