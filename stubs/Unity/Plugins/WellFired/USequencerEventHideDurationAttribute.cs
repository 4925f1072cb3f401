// Stand-in for the uSequencer plug-in (WellFired.USequencerEventHideDurationAttribute): only the members the game's scripts call.
using System;

namespace WellFired
{
    [AttributeUsage(AttributeTargets.Class)]
    public class USequencerEventHideDurationAttribute : Attribute
    {
    }
}
