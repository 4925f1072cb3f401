// Stand-in for the uSequencer plug-in (WellFired.USTimelineContainer): only the members the game's scripts call.
using UnityEngine;

namespace WellFired
{
    public class USTimelineContainer : MonoBehaviour
    {
        public Transform AffectedObject;
        public string AffectedObjectPath = "";

        public USTimelineBase[] Timelines { get { return GetComponentsInChildren<USTimelineBase>(); } }
    }
}
