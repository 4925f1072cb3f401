using System;
using Protocol;
using UnityEngine;

/// <summary>
/// A monster shown on a UI texture through its own camera: holds the camera and the monster's model shown
/// (the rendering itself is the engine's).
/// </summary>
public class MonsterPreviewTexture : MonoBehaviour
{
    protected Camera mCamera;
    private GameObject mMonster;

    /// <summary>Whether a monster loaded plays its happy motion first (the engine's animation).</summary>
    public bool EnableFirstHappy = true;

    /// <summary>Told when a monster has loaded (true the first time).</summary>
    public Action<bool> SetOnMonsterLoadCompleted;

    /// <summary>The preview camera's field of view.</summary>
    public float CustomFOV
    {
        get { return CurrentCamera.fieldOfView; }
        set { CurrentCamera.fieldOfView = value; }
    }

    public Camera CurrentCamera
    {
        get
        {
            if (mCamera == null)
            {
                mCamera = transform.Find("Camera").GetComponent<Camera>();
            }
            return mCamera;
        }
    }

    public GameObject Monster
    {
        get { return mMonster; }
        set { mMonster = value; }
    }

    /// <summary>Stops the shown monster's animation.</summary>
    public void AnimationStop()
    {
        Animation ani = mMonster != null ? mMonster.GetComponent<Animation>() : null;
        if (ani != null)
        {
            ani.Stop();
        }
    }

    /// <summary>Shows the preview's texture dimmed (the side not chosen) or lit.</summary>
    public void SetDarkPreviewMode(bool dark)
    {
        UIWidget texture = GetComponent<UIWidget>();
        if (texture != null)
        {
            texture.color = dark ? Color.gray : Color.white;
        }
    }

    /// <summary>Loads the monster's model in place of the one shown, then tells SetOnMonsterLoadCompleted.</summary>
    public void LoadMonster(MsgMonster monster, MonsterStatWeightType weightType, MsgMonsterCostume costume, bool firstTime, bool rotate, bool clean)
    {
        if (clean && mMonster != null)
        {
            Destroy(mMonster);
        }
        mMonster = MonsterLoader.LoadMonster(monster.resource_name, weightType);
        if (mMonster != null)
        {
            mMonster.transform.SetParent(transform, false);
        }
        if (SetOnMonsterLoadCompleted != null)
        {
            SetOnMonsterLoadCompleted(firstTime);
        }
    }

    /// <summary>Places a copy of a stuff (a foot panel, a particle) in the preview, on the layer given (0: the preview's own).</summary>
    public GameObject LoadStuff(GameObject stuff, Vector3 localPosition, Quaternion localRotation, Vector3 localScale, int layer = 0)
    {
        GameObject go = (GameObject)Instantiate(stuff);
        go.transform.SetParent(transform, false);
        go.transform.localPosition = localPosition;
        go.transform.localRotation = localRotation;
        go.transform.localScale = localScale;
        go.layer = layer != 0 ? layer : gameObject.layer;
        return go;
    }

    /// <summary>Places a copy of a stuff in the preview on the named layer, kept when the monster changes.</summary>
    public GameObject LoadFixedLayerStuff(GameObject stuff, Vector3 localPosition, Quaternion localRotation, Vector3 localScale, string layerName)
    {
        return LoadStuff(stuff, localPosition, localRotation, localScale, LayerMask.NameToLayer(layerName));
    }
}
