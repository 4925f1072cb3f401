using TelnezoRpg;
using UnityEngine;

/// <summary>
/// Base of the scenes' components. Awake makes this scene the current one (its object is
/// GlobalGOHolder.MainGameObject); InitCompleted, called by a scene once it is set up, takes
/// away the loading panel that the scene switch put up.
/// </summary>
public class BaseScene : MonoBehaviour
{
    /// <summary>True when the scene was started on its own rather than through SceneManager.</summary>
    protected bool IsTestMode
    {
        get { return string.IsNullOrEmpty(SceneManager.CurrScene); }
    }

    protected virtual void Awake()
    {
        GlobalGOHolder.MainGameObject = gameObject;
        SceneManager.Scene = this;
    }

    protected virtual void Start()
    {
    }

    /// <summary>The device's back key goes to SceneManager.CallBackBtnHandler, once a press (by the current scene).</summary>
    protected virtual void Update()
    {
        if (SceneManager.Scene == this && Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.CallBackBtnHandler();
        }
    }

    protected virtual void OnDestroy()
    {
        OnPreDestroy();
        if (SceneManager.Scene == this)
        {
            SceneManager.Scene = null;
        }
    }

    public virtual void OnPreDestroy()
    {
    }

    /// <summary>Whether the scene follows screen size changes.</summary>
    protected virtual bool CheckResize()
    {
        return true;
    }

    protected void InitCompleted()
    {
        while (LoadingPanel.StackCount > 0)
        {
            LoadingPanel.Hide();
        }
    }

    /// <summary>The back button with nothing else to close: asks whether to quit the game.</summary>
    public void ShowExitDialog()
    {
        DlgMessageBox box = DlgMessageBox.Create(StringTable.Get("ustr.exit.game"), DlgMessageBox.MsgBoxType.YesNo);
        box.SetOnDialogMsg = (msg) =>
        {
            if (DlgMessageBox.IsPositiveMsg(msg))
            {
                Application.Quit();
            }
        };
    }

    /// <summary>Fades the screen out before a scene is laid over it (the fade is art: there is no screen here).</summary>
    public void FadeIn(bool immediately)
    {
    }

    /// <summary>Fades the screen back in (art, as FadeIn).</summary>
    public void FadeOut(bool immediately)
    {
    }

    /// <summary>Turns the UI camera's touch handling on or off.</summary>
    public void UITouchEnable(bool enable)
    {
        GlobalGOHolder.UICamera.GetComponent<UICamera>().enabled = enable;
    }
}
