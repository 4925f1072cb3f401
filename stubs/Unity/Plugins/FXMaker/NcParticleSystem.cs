// Stand-in for the FXMaker plug-in (NcParticleSystem): only the members the game's scripts call. Effects are art: nothing is drawn.
using UnityEngine;

public class NcParticleSystem : MonoBehaviour
{
    public void ResetParticleEmit(bool bClearOldParticle) { }
}
