/*
 * Caches the shared scene objects and creates each one when its cached value is null. A child is
 * built under its parent's getter, so asking for UIDialogBase builds UIRoot, then Container, then
 * DialogBase as needed.
 */
using UnityEngine;

/// <summary>
/// The scene's well-known objects. MainGameObject is the current scene's object (the one with its
/// BaseScene); the UI tree (UIRoot / Container / DialogBase, Dynamic), the cameras and the 3D
/// root are made when first asked for, and again after a scene change has destroyed them.
/// </summary>
public static class GlobalGOHolder
{
    private static GameObject sUIRoot;
    private static GameObject sUIRootContainer;
    private static GameObject sUIDialogBase;
    private static GameObject sUIDynamic;
    private static GameObject sUICamera;
    private static GameObject sMainCamera;
    private static GameObject sThreeDRoot;

    /// <summary>
    /// A plain field with no lazy creation; it stays null until something assigns it.
    /// </summary>
    public static GameObject MainGameObject;

    public static GameObject UIRoot
    {
        get
        {
            // Unity's overloaded == reports a destroyed object as null, so this test catches both
            // an object never made and a destroyed one.
            if (sUIRoot == null)
            {
                sUIRoot = new GameObject("UIRoot");
                sUIRoot.AddComponent<UIRoot>();
            }
            return sUIRoot;
        }
    }

    public static GameObject UIRootContainer
    {
        get
        {
            if (sUIRootContainer == null)
            {
                // If only the container was destroyed, it is rebuilt under the existing root.
                sUIRootContainer = MakeChild(UIRoot, "Container");
                sUIRootContainer.AddComponent<UIWidget>();
            }
            return sUIRootContainer;
        }
    }

    /// <summary>Parent of the open dialogs.</summary>
    public static GameObject UIDialogBase
    {
        get
        {
            if (sUIDialogBase == null)
            {
                // DialogBase and Dynamic are siblings under Container.
                sUIDialogBase = MakeChild(UIRootContainer, "DialogBase");
            }
            return sUIDialogBase;
        }
    }

    public static GameObject UIDynamic
    {
        get
        {
            if (sUIDynamic == null)
            {
                sUIDynamic = MakeChild(UIRootContainer, "Dynamic");
            }
            return sUIDynamic;
        }
    }

    public static GameObject UICamera
    {
        get
        {
            if (sUICamera == null)
            {
                // The UI camera hangs under UIRoot, so asking for it builds the root too.
                sUICamera = MakeChild(UIRoot, "UICamera");
                sUICamera.AddComponent<Camera>();
                sUICamera.AddComponent<UICamera>();
            }
            return sUICamera;
        }
    }

    public static GameObject MainCamera
    {
        get
        {
            if (sMainCamera == null)
            {
                // The main camera and the 3D root are top-level objects, outside the UI tree.
                sMainCamera = new GameObject("MainCamera");
                sMainCamera.AddComponent<Camera>();
            }
            return sMainCamera;
        }
    }

    public static GameObject ThreeDRoot
    {
        get
        {
            if (sThreeDRoot == null)
            {
                sThreeDRoot = new GameObject("3DRoot");
            }
            return sThreeDRoot;
        }
    }

    private static GameObject MakeChild(GameObject parent, string name)
    {
        // transform.parent keeps the world position, which is the origin for a freshly made
        // object.
        GameObject go = new GameObject(name);
        go.transform.parent = parent.transform;
        return go;
    }
}
