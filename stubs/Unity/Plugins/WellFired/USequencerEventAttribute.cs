// Stand-in for the uSequencer plug-in (WellFired.USequencerEventAttribute): only the members the game's scripts call.
using System;

namespace WellFired
{
    [AttributeUsage(AttributeTargets.Class)]
    public class USequencerEventAttribute : Attribute
    {
        public USequencerEventAttribute(string eventPath) { EventPath = eventPath; }

        public string EventPath { get; private set; }
    }
}
