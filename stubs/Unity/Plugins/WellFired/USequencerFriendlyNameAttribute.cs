// Stand-in for the uSequencer plug-in (WellFired.USequencerFriendlyNameAttribute): only the members the game's scripts call.
using System;

namespace WellFired
{
    [AttributeUsage(AttributeTargets.Class)]
    public class USequencerFriendlyNameAttribute : Attribute
    {
        public USequencerFriendlyNameAttribute(string friendlyName) { FriendlyName = friendlyName; }

        public string FriendlyName { get; private set; }
    }
}
