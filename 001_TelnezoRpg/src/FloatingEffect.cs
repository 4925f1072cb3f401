/*
 * Moves the object along move_vector around the local position captured in Start. Each leg lerps
 * over about 1/spd seconds and then reverses direction, so after the first leg the object swings
 * between localPos plus move_vector and localPos minus move_vector.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FloatingEffect : MonoBehaviour
{
    private Vector3 localPos;
    public Vector3 move_vector;
    public float spd;

    void Start()
    {
        localPos = this.transform.localPosition;
    }

    void OnEnable()
    {
        StartCoroutine(Moveable());
    }

    IEnumerator Moveable()
    {
        // Waiting one frame lets Start capture localPos, because OnEnable runs before Start on the
        // first enable.
        yield return null;

        float acc = 0;
        int ix_revert = 1;

        Vector3 tempstart = localPos;
        
        while (true)
        {
            acc += Time.deltaTime * this.spd;
            this.transform.localPosition = Vector3.Lerp(tempstart, localPos + move_vector * ix_revert, acc);

            if(acc > 1)
            {
                tempstart = localPos + move_vector * ix_revert;
                acc = 0;
                ix_revert *= -1;
            }

            yield return null;
        }
    }
}
