using UnityEngine;

/// <summary>
/// Base of the full scenes that show a monster got. The scene's summon-again button asks
/// SetOnReSummonButton, which the popup that summoned sets, whether it may summon once more.
/// </summary>
public class FullSceneMonsterRelated : FullSceneBase
{
    public delegate bool DeleOnReSummonButton();

    public static DeleOnReSummonButton SetOnReSummonButton;

    protected virtual void FixedUpdate()
    {
    }
}
