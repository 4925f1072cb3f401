// Stand-in for the uSequencer plug-in (WellFired.USSpawnPrefabEvent): only the members the game's scripts call.
// When fired it spawns its prefab at its transform.
using UnityEngine;

namespace WellFired
{
    public class USSpawnPrefabEvent : USEventBase
    {
        public GameObject spawnPrefab;
        public Transform spawnTransform;

        public override void FireEvent()
        {
            if (spawnPrefab == null) return;
            GameObject go = (GameObject)Object.Instantiate(spawnPrefab);
            if (spawnTransform != null)
            {
                go.transform.position = spawnTransform.position;
                go.transform.rotation = spawnTransform.rotation;
            }
        }

        public override void ProcessEvent(float runningTime) { }
    }
}
