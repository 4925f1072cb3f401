using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Base of every dialog: a component on an object made from the dialog's prefab under the dialog
/// root, kept on a stack of open dialogs. Create runs OnDialogInit at once; OnDialogShow,
/// OnDialogRefresh and PostDialogShow run one frame later, so the caller can hand over its data
/// first. The prefab's content sits under its child "Dialog" (GetDialogRoot).
/// </summary>
public class Dialog : MonoBehaviour
{
    public const string DlgMsgOk = "Ok";
    public const string DlgMsgConfirm = "Confirm";
    public const string DlgMsgNo = "No";
    public const string DlgMsgClose = "Close";

    public delegate void deleDialogMsg(string msg);

    /// <summary>Told every message the dialog sends, e.g. the button a message box was left with.</summary>
    public deleDialogMsg SetOnDialogMsg;

    /// <summary>Runs just before each OnDialogRefresh.</summary>
    public Action SetOnDialogPreRefresh;

    /// <summary>False keeps the next dialog from showing by itself: it calls ApplyDialogTween when ready.</summary>
    public static bool AllowDialogTween = true;

    protected bool IsFullScreen;
    protected List<GameObject> mFullScreenHideList;

    private static readonly List<Dialog> sDialogs = new List<Dialog>();

    private bool mShown;
    private bool mClosed;
    private Dialog mAutoHidden;
    private Action mBackHandler;

    public static T Create<T>(bool isFullScreen = false, List<GameObject> fullScreenHideList = null) where T : Dialog
    {
        return (T)Create(typeof(T), isFullScreen, fullScreenHideList);
    }

    /// <summary>
    /// Opens the dialog whose class has this name, or ends the path given (as a prefab's
    /// OpenDialogButton does).
    /// </summary>
    public static Dialog Create(string name)
    {
        Type type = typeof(Dialog).Assembly.GetType(name.Substring(name.LastIndexOf('/') + 1));
        if (type == null || !typeof(Dialog).IsAssignableFrom(type))
        {
            CloverLog.LogError("no dialog named " + name);
            return null;
        }
        return Create(type, false, null);
    }

    /// <summary>Opens the dialog and hides the dialog below it until this one closes.</summary>
    public static T CreateAutoHide<T>() where T : Dialog
    {
        Dialog below = sDialogs.Count > 0 ? sDialogs[sDialogs.Count - 1] : null;
        T dlg = Create<T>();
        if (below != null)
        {
            below.gameObject.SetActive(false);
            dlg.mAutoHidden = below;
        }
        return dlg;
    }

    private static Dialog Create(Type type, bool isFullScreen, List<GameObject> fullScreenHideList)
    {
        string path = type.Name;
        for (Type t = type; t != typeof(Dialog); t = t.BaseType)
        {
            FieldInfo pathField = t.GetField("Path", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
            if (pathField != null)
            {
                path = (string)pathField.GetValue(null);
                break;
            }
        }
        GameObject prefab = Resources.Load(path) as GameObject;
        GameObject go = prefab != null ? (GameObject)Instantiate(prefab) : new GameObject(type.Name);
        go.transform.parent = GlobalGOHolder.UIDialogBase.transform;
        Dialog dlg = go.GetComponent(type) as Dialog;
        if (dlg == null)
        {
            dlg = (Dialog)go.AddComponent(type);
        }
        dlg.IsFullScreen = isFullScreen;
        dlg.mFullScreenHideList = fullScreenHideList;
        sDialogs.Add(dlg);
        // The device's back key closes the newest dialog as its close button does.
        dlg.mBackHandler = dlg.OnBtnClose;
        TelnezoRpg.SceneManager.PushBackBtnHandler(dlg.mBackHandler);
        dlg.OnDialogInit();
        // Run outside the dialog, whose own code may stop all its coroutines as soon as it is given its data.
        TelnezoRpg.MonoBehaviourSingleton<TelnezoRpg.ResourceManager>.instance.StartCoroutine(dlg.CoShow());
        return dlg;
    }

    private IEnumerator CoShow()
    {
        yield return null;
        if (mClosed)
        {
            yield break;
        }
        mShown = true;
        if (IsFullScreen && mFullScreenHideList != null)
        {
            foreach (GameObject go in mFullScreenHideList)
            {
                if (go != null)
                {
                    NGUITools.SetActive(go, false);
                }
            }
        }
        OnDialogShow();
        if (AllowDialogTween)
        {
            ApplyDialogTween(gameObject);
        }
        AllowDialogTween = true;
        RefreshDialog();
        PostDialogShow();
    }

    /// <summary>Makes the dialog visible: the open tween of the real game is art, so the widget just shows.</summary>
    public static void ApplyDialogTween(GameObject go)
    {
        UIWidget widget = go.GetComponent<UIWidget>();
        if (widget != null)
        {
            widget.alpha = 1f;
        }
    }

    private void RefreshDialog()
    {
        if (SetOnDialogPreRefresh != null)
        {
            SetOnDialogPreRefresh();
        }
        OnDialogRefresh();
    }

    /// <summary>Runs OnDialogHide, takes the dialog off the stack, destroys it and refreshes the new top one.</summary>
    public void CloseDialog()
    {
        CloseDialog(false);
    }

    /// <summary>Closes the dialog as CloseDialog() does; hideBySystem is passed on to OnDialogHide.</summary>
    public void CloseDialog(bool hideBySystem)
    {
        if (mClosed)
        {
            return;
        }
        mClosed = true;
        OnDialogHide(hideBySystem);
        bool wasTop = sDialogs.Count > 0 && sDialogs[sDialogs.Count - 1] == this;
        Leave();
        if (mShown)
        {
            PostDialogHide();
        }
        Destroy(gameObject);
        if (mAutoHidden != null)
        {
            mAutoHidden.gameObject.SetActive(true);
        }
        if (wasTop && sDialogs.Count > 0)
        {
            Dialog top = sDialogs[sDialogs.Count - 1];
            if (top.mShown)
            {
                top.RefreshDialog();
            }
        }
    }

    /// <summary>Tells SetOnDialogMsg the message and, unless told otherwise, closes the dialog.</summary>
    public void SendDialogMsg(string msg, bool close = true)
    {
        if (SetOnDialogMsg != null)
        {
            SetOnDialogMsg(msg);
        }
        if (close)
        {
            CloseDialog();
        }
    }

    /// <summary>Destroys every open dialog without running its hide step (a scene switch).</summary>
    public static void Clear()
    {
        foreach (Dialog dlg in sDialogs.ToArray())
        {
            dlg.Leave();
            if (dlg != null)
            {
                Destroy(dlg.gameObject);
            }
        }
        sDialogs.Clear();
    }

    /// <summary>Closes every open dialog, the top one first.</summary>
    public static void ClearAndAllDialogClose()
    {
        for (int i = sDialogs.Count - 1; i >= 0; i--)
        {
            if (i < sDialogs.Count)
            {
                sDialogs[i].CloseDialog();
            }
        }
    }

    /// <summary>Takes the dialog off the stack of open dialogs, and its close off the back key's handlers.</summary>
    private void Leave()
    {
        mClosed = true;
        sDialogs.Remove(this);
        TelnezoRpg.SceneManager.mBackBtnHandlers.Remove(mBackHandler);
    }

    /// <summary>Puts this dialog under all the others, so closing those does not refresh it.</summary>
    public void SetDialogLayerToBottom()
    {
        sDialogs.Remove(this);
        sDialogs.Insert(0, this);
    }

    public Transform GetDialogRoot()
    {
        return transform.Find("Dialog");
    }

    public Transform GetDialogChild(string path)
    {
        return GetDialogRoot().Find(path);
    }

    /// <summary>Makes the button at path under the dialog root call this dialog's method of that name.</summary>
    public void SetDialogBtnHandler(string path, string methodName)
    {
        MonoBehaviourExtensions.SetBtnHandler(this, GetDialogChild(path), methodName);
    }

    /// <summary>Makes the button at path under the dialog's object call this dialog's method of that name.</summary>
    public void SetBtnHandler(string path, string methodName)
    {
        MonoBehaviourExtensions.SetBtnHandler(this, transform.Find(path), methodName);
    }

    public void SetBtnHandler(Transform button, string methodName)
    {
        MonoBehaviourExtensions.SetBtnHandler(this, button, methodName);
    }

    /// <summary>Shows or hides the dimmed backdrop "BackPanel" behind the dialog; the tween is art.</summary>
    protected void ShowBackPanel(bool show, bool tween)
    {
        NGUITools.SetActive(transform.Find("BackPanel").gameObject, show);
    }

    private void OnEnable()
    {
        OnEnableDialog();
    }

    private void Update()
    {
        OnDialogFixedUpdate();
    }

    private void OnDestroy()
    {
        if (!mClosed)
        {
            Leave();
        }
        OnDestroyDialog();
    }

    protected virtual void OnDialogInit()
    {
    }

    protected virtual void OnDialogShow()
    {
    }

    protected virtual void PostDialogShow()
    {
    }

    protected virtual void OnDialogRefresh()
    {
    }

    protected virtual void OnDialogHide(bool hideBySystem = false)
    {
    }

    /// <summary>Puts back what a full-screen dialog hid.</summary>
    protected virtual void PostDialogHide()
    {
        if (IsFullScreen && mFullScreenHideList != null)
        {
            foreach (GameObject go in mFullScreenHideList)
            {
                if (go != null)
                {
                    NGUITools.SetActive(go, true);
                }
            }
        }
    }

    protected virtual void OnEnableDialog()
    {
    }

    protected virtual void OnDestroyDialog()
    {
    }

    protected virtual void OnDialogFixedUpdate()
    {
    }

    protected virtual bool IsAutoPendingRender()
    {
        return true;
    }

    protected virtual void OnBtnClose()
    {
        SendDialogMsg(DlgMsgClose, true);
    }
}
