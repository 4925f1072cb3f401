using System;
using System.Collections.Generic;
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
    /// <summary>The 3D place the preview's models stand in (its "Previewer" child).</summary>
    protected GameObject mPreviewer;
    /// <summary>The stuffs loaded in the preview, and whether the monster is shown.</summary>
    private readonly List<GameObject> mStuffs = new List<GameObject>();
    private bool mShowMonster = true;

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

    /// <summary>
    /// The rig the models stand in ("Previewer", part of the preview's prefab), placed apart from the other previews':
    /// it carries the light that the screens find by name to turn it.
    /// </summary>
    protected virtual void Awake()
    {
        Transform previewer = transform.Find("Previewer");
        if (previewer != null)
        {
            mPreviewer = previewer.gameObject;
            previewer.position = PreviewTextureRenderer.NextPosition();
            previewer.Find("MonsterPreviewDirectionalLight");
        }
    }

    public GameObject Previewer
    {
        get { return mPreviewer; }
    }

    /// <summary>Sets up the preview's place and renders it into a texture of that size on the preview (clean: removes what was loaded).</summary>
    protected void InitPreview(bool clean, int textureSize)
    {
        if (clean)
        {
            Clean();
        }
        RenderTexture texture = new RenderTexture(textureSize, textureSize, 24);
        CurrentCamera.targetTexture = texture;
        UITexture uiTexture = GetComponent<UITexture>();
        if (uiTexture != null)
        {
            uiTexture.mainTexture = texture;
        }
    }

    /// <summary>Removes the monster and the stuffs loaded in the preview.</summary>
    public void Clean()
    {
        if (mMonster != null)
        {
            Destroy(mMonster);
            mMonster = null;
        }
        foreach (GameObject stuff in mStuffs)
        {
            Destroy(stuff);
        }
        mStuffs.Clear();
    }

    /// <summary>Shows or hides the monster, also the one loaded next.</summary>
    public void ShowMonster(bool show)
    {
        mShowMonster = show;
        if (mMonster != null)
        {
            mMonster.SetActive(show);
        }
    }

    /// <summary>Loads the monster's model (in its costume) over frames in place of the one shown, then tells SetOnMonsterLoadCompleted.</summary>
    public void LoadMonster(MsgMonster monster, MonsterStatWeightType weightType, MsgMonsterCostume costume, bool firstTime, bool rotate, bool clean = true)
    {
        if (clean && mMonster != null)
        {
            Destroy(mMonster);
        }
        StartCoroutine(MonsterLoader.LoadMonsterAsync(monster.resource_name, weightType, Vector3.zero, Quaternion.identity, costume, go =>
        {
            mMonster = go;
            if (mMonster != null)
            {
                mMonster.SetActive(mShowMonster);
                mMonster.transform.SetParent(transform, false);
            }
            if (SetOnMonsterLoadCompleted != null)
            {
                SetOnMonsterLoadCompleted(firstTime);
            }
        }));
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
        mStuffs.Add(go);
        return go;
    }

    /// <summary>Places a copy of a stuff in the preview on the named layer, kept when the monster changes.</summary>
    public GameObject LoadFixedLayerStuff(GameObject stuff, Vector3 localPosition, Quaternion localRotation, Vector3 localScale, string layerName)
    {
        return LoadStuff(stuff, localPosition, localRotation, localScale, LayerMask.NameToLayer(layerName));
    }
}
