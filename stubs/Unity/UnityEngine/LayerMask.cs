// Stand-in for the Unity engine (UnityEngine.LayerMask): layers are numbered by name as they are asked for.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct LayerMask
    {
        static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

        int mask;

        public static int NameToLayer(string layerName)
        {
            lock (names)
            {
                int i = names.IndexOf(layerName);
                if (i >= 0)
                    return i;
                if (names.Count >= 32)
                    return -1;
                // Unity gives -1 for an undefined name; here it takes the next free number.
                names.Add(layerName);
                return names.Count - 1;
            }
        }

        public static implicit operator int(LayerMask m)
        {
            return m.mask;
        }

        public static implicit operator LayerMask(int value)
        {
            return new LayerMask { mask = value };
        }
    }
}
