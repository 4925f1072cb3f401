/*
 * Holds the position and rotation of an attack.
 */
using UnityEngine;
public class AttackPos
{
    public Vector3 position = Vector3.zero;
    public Quaternion rotation = Quaternion.identity;
    public AttackPos(Vector3 p , Quaternion q)
    {
        position = p;
        rotation = q;
    }
}
