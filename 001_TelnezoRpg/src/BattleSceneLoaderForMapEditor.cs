/*
 * Holds inspector settings for map-editor battle loading; Start is empty.
 */
using UnityEngine;


public class BattleSceneLoaderForMapEditor : MonoBehaviour
{
    public bool enableForceLoad = false;
    public int maxRound = 7;

    void Start()
    {
    }
}
