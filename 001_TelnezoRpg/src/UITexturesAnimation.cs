/*
 * Cycles the UITexture on this object through the textures array, one texture every waitSec
 * seconds and wrapping back to the first. A new loop starts each time the object is enabled, one
 * frame after enabling.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UITexturesAnimation : MonoBehaviour
{
    [SerializeField]
    Texture[] textures;

    UITexture _texture;

    public float waitSec = 0.2f;

    void Awake()
    {
        _texture = GetComponent<UITexture>();
    }

    void OnEnable()
    {
        StartCoroutine(RoutineAnimation());
    }

    IEnumerator RoutineAnimation()
    {
        yield return null;
        int index = 0;
        while (true)
        {
            _texture.mainTexture = textures[index];
            index++;

            if (index >= textures.Length)
                index = 0;

            yield return new WaitForSeconds(waitSec);
        }
    }


}
