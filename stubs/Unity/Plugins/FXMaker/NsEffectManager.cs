// Stand-in for the FXMaker plug-in (NsEffectManager): only the members the game's scripts call. Effects are art: replays show nothing.
using UnityEngine;

public static class NsEffectManager
{
    public static void RunReplayEffectEx(GameObject root, bool bClearOldParticle, bool bRecursive, bool bActiveOnly) { }

    public static void SetReplayEffect(GameObject root, bool bClearOldParticle, bool bRecursive) { }
}
