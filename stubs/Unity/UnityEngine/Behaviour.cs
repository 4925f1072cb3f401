// Stand-in for the Unity engine (UnityEngine.Behaviour): only the members the game's scripts call.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value)
                    return;
                isEnabled = value;
                EngineHost.EnabledChanged(this, value);
            }
        }

        internal bool isActiveAndEnabled
        {
            get { return isEnabled && !destroyed && gameObject.activeInHierarchy; }
        }
    }
}
