// Stand-in for the Unity engine (UnityEngine.Material): a bag of named colours.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public Color GetColor(string name)
        {
            Color c;
            return colors.TryGetValue(name, out c) ? c : Color.white;
        }

        public void SetColor(string name, Color value)
        {
            colors[name] = value;
        }
    }
}
