// Stand-in for the uSequencer plug-in (WellFired.USTimelineEvent): only the members the game's scripts call.
namespace WellFired
{
    public class USTimelineEvent : USTimelineBase
    {
        public USEventBase[] Events { get { return GetComponentsInChildren<USEventBase>(); } }
    }
}
