/*
 * Loads the intro UI and wires LoginManager's progress and result callbacks before starting the
 * patch and login, so every stage reaches the state label. A good login starts in-app purchases
 * and switches to the lobby; a failed one shows a retry.
 */
using TelnezoRpg;
using UnityEngine;

/// <summary>
/// The first scene: runs the patch and the login, showing their progress, then goes to the lobby.
/// </summary>
public class IntroScene : BaseScene
{
    private UILabel mLbState;

    protected override void Awake()
    {
        // The engine loads this scene first, without SceneManager.
        if (string.IsNullOrEmpty(SceneManager.CurrScene))
        {
            SceneManager.CurrScene = SceneManager.SceneIntro;
        }
        base.Awake();
    }

    protected override void Start()
    {
        base.Start();
        // Adding under UIRootContainer also creates the UI tree if it does not exist yet.
        GameObject ui = NGUITools.AddChild(GlobalGOHolder.UIRootContainer, Resources.Load("UI/Intro/IntroUI") as GameObject);
        mLbState = ui.transform.Find("LbState").GetComponent<UILabel>();

        LoginManager lm = MonoBehaviourSingleton<LoginManager>.instance;
        // progress is a 0..1 fraction; for example, 0.456 prints "Patch 46%".
        lm.SetOnPatchProgress = (progress) => { mLbState.text = string.Format("Patch {0:0}%", progress * 100f); };
        lm.SetOnDownloadProgress = (done, total, msg) => { mLbState.text = msg; };
        lm.SetOnPatchCompleted = (ok) => { mLbState.text = ok ? "Login" : "Patch failed"; };
        lm.SetOnLoginCompleted = (ok) =>
        {
            if (ok)
            {
                IAPManager.instance.InitIAP();
                SceneManager.switchScene(SceneManager.SceneLobby);
            }
            else
            {
                mLbState.text = "Login failed";
                // The retry dialog runs as a coroutine on this scene and calls lm.Login, not the
                // patch again.
                StartCoroutine(lm.CoShowRetryDialog(lm.Login));
            }
        };
        lm.PatchAndLogin();
        // Called right after the patch and login have started, without waiting for them to end.
        InitCompleted();
    }
}
