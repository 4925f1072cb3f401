/*
 * Full-screen detail view for a dictionary monster. SetData clones the preview's camera and points
 * the clone at a new render texture the size of the UI root. The dialog shows that texture, so the
 * same monster is drawn full screen. SetData also puts a foot panel under the monster, remembers
 * the monster's rotation, and hands the cloned camera to the controller for drag and pinch input.
 * SetData has to run before the dialog is shown, because PostDialogShow reveals the panel it
 * creates. Closing restores the rotation and destroys the panel, the texture and the camera.
 */
using UnityEngine;

public class DlgMonsterDictionary_Detail : Dialog {

    public static string Path = "UI/Lobby/MonsterDictionary/DlgMonsterDictionary_Detail";

    private UITexture mTexMonster;
    private UITexture mTexBg;

    private Camera mCamera;
    private Transform mTrMonster;
    private GameObject mGoFootPanel;

    private DlgMonsterDictionary_Detail_Controller mController;
    private MonsterPreviewTexture mPreviewTexture;
    /// <summary>
    /// Monster rotation at the time SetData ran. The controller turns the monster while dragging,
    /// and OnBtnClose puts this value back.
    /// </summary>
    private Quaternion mOriginMonsterQuaternion = Quaternion.identity;

    protected override void OnDialogInit() {
        mTexMonster = GetDialogChild("Main/TexMonster").GetComponent<UITexture>();
        mTexBg = GetDialogChild("Bg").GetComponent<UITexture>();

        mController = GetDialogChild("Main/TexMonster").GetComponent<DlgMonsterDictionary_Detail_Controller>();

        SetDialogBtnHandler("Top/BtnClose", "OnBtnClose");
    }

    protected override void PostDialogShow() {
        NGUITools.SetActive(mGoFootPanel, true);
    }

    public void SetData(MonsterPreviewTexture previewTexture) {
        this.mPreviewTexture = previewTexture;

        RenderTexture rt = CreateRenderTexture();
        GameObject goCamera = Object.Instantiate(previewTexture.CurrentCamera.gameObject) as GameObject;
        UIWidget widgetUIRoot = GlobalGOHolder.UIRootContainer.GetComponent<UIWidget>();

        mCamera = goCamera.GetComponent<Camera>();
        mCamera.targetTexture = rt;
        mTexMonster.mainTexture = rt;
        // Sized like the UI root, the same size the render texture is built from, so the image
        // fills the screen.
        mTexMonster.width = widgetUIRoot.width;
        mTexMonster.height = widgetUIRoot.height;

        // On UI roots wider than 1280 units, the background keeps its aspect ratio based on its
        // width.
        if (1280 < widgetUIRoot.width) {
            mTexBg.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;
        }

        // SET FOOT PANEL
        mTrMonster = previewTexture.Monster.transform;

        GameObject prefabFootPanel = TelnezoRpg.MonoBehaviourSingleton<TelnezoRpg.ResourceManager>.instance.Load("UI/Lobby/MonsterDictionary/FootPanel/MonsterDictionary_Detail_FootPanel") as GameObject;
        mGoFootPanel = Object.Instantiate(prefabFootPanel) as GameObject;

        Transform trFootPanel = mGoFootPanel.transform;
        // Parented to the monster at its local origin, so the panel stays under the monster while
        // it turns.
        trFootPanel.SetParent(mTrMonster);
        trFootPanel.localPosition = Vector3.zero;
        // Hidden here and shown later in PostDialogShow.
        NGUITools.SetActive(mGoFootPanel, false);

        // SET MONSTER POSITION
        mOriginMonsterQuaternion = mTrMonster.localRotation;

        mController.SetData(goCamera, previewTexture);
        previewTexture.AnimationStop();
    }

    private RenderTexture CreateRenderTexture() {
        RenderTexture result = null;

        UIWidget widgetUIRoot = GlobalGOHolder.UIRootContainer.GetComponent<UIWidget>();
        float MULTIPLY_RATE = 1f;
        int width = widgetUIRoot.width;
        int height = widgetUIRoot.height;

        // A RenderQuality of 0 halves each side. For example, a 1280x720 root gives a 640x360
        // texture, which the widget still stretches to full size.
        bool isLowRenderQuality = TelnezoRpg.SettingDataManager.instance.RenderQuality == 0;
        if (isLowRenderQuality) {
            MULTIPLY_RATE = 0.5f;
            width = (int)(width * MULTIPLY_RATE);
            height = (int)(height * MULTIPLY_RATE);
        }

        // 24-bit depth buffer, with no mipmaps and no multisampling.
        result = new RenderTexture(width, height, 24);
        result.anisoLevel = 0;
        result.autoGenerateMips = false;
        result.useMipMap = false;
        result.filterMode = FilterMode.Bilinear;
        result.wrapMode = TextureWrapMode.Clamp;
        result.antiAliasing = 1;

        return result;
    }

    protected override void OnBtnClose() {
        base.OnBtnClose();

        mPreviewTexture.AnimationStop();
        mTrMonster.localRotation = mOriginMonsterQuaternion;
        NGUITools.SetActive(mGoFootPanel, false);
        Destroy(mGoFootPanel);

        if (mCamera != null) {
            RenderTexture rt = mCamera.targetTexture;
            // The camera and the widget drop the texture before it is released and destroyed.
            mCamera.targetTexture = null;
            mTexMonster.mainTexture = null;
            if (rt != null) {
                rt.Release();
                Destroy(rt);
            }
            Destroy(mCamera.gameObject);
            // Cleared so that a second close skips this cleanup.
            mCamera = null;
        }
    }
}
