// Stand-in for the EasyTouch plug-in (Gesture): only the members the game's scripts call.
using UnityEngine;

public class Gesture
{
    public Vector2 position;
    public Vector2 startPosition;
    public int touchCount;
    public float deltaPinch;
    public GameObject pickObject;
}
