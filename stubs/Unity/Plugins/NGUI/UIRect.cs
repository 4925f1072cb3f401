// Stand-in for NGUI (UIRect): only the members the game's scripts call.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public virtual float alpha { get; set; } = 1f;

    public Transform cachedTransform { get { return transform; } }
}
