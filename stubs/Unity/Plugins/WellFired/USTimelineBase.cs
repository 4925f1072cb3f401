// Stand-in for the uSequencer plug-in (WellFired.USTimelineBase): only the members the game's scripts call.
using UnityEngine;

namespace WellFired
{
    public class USTimelineBase : MonoBehaviour
    {
    }
}
