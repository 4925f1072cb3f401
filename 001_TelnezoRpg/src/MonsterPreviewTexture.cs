using UnityEngine;

/// <summary>
/// A monster shown on a UI texture through its own camera: holds the camera and the monster's model shown
/// (the rendering itself is the engine's).
/// </summary>
public class MonsterPreviewTexture : MonoBehaviour
{
    protected Camera mCamera;
    private GameObject mMonster;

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
}
