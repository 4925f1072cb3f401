/*
 * Keeps a clickable tag floating above the forge object. On start it creates the tag prefab under
 * the dynamic UI root, but only during the EXTERNAL_DETAIL_START tutorial step and not when
 * ChinaManager.IsAlvaRaBanhao is set. Its select callback opens the lobby's forge and returns
 * true. Each frame the forge's world position is converted to screen space and the tag is placed
 * 100 units above it.
 */
using TelnezoRpg;
using UnityEngine;

public class LobbyShipForge : MonoBehaviour {
    GameObject mTagUI;
    LobbyScene mLobbyScene;
    LobbyForgeTag mLobbyForgeTag;

    public LobbyScene CurrLobbyScene { set { mLobbyScene = value; } }

    void Start() {
        CreateTag();
    }

    void Update() {
        var screenPos = this.WorldToScreen(transform.position);
        if (mTagUI != null) {
            var correctedPos = screenPos;
            correctedPos.y += 100;
            mTagUI.transform.localPosition = correctedPos;
        }
    }

    void CreateTag() {
        if (ChinaManager.IsAlvaRaBanhao) {
            return;
        }

        if (TutorialManager.instance.CurrTutorialStep != Protocol.TutorialStep.EXTERNAL_DETAIL_START) {
            return;
        }

        if (mTagUI == null) {
            var TagPrefab = (GameObject)MonoBehaviourSingleton<ResourceManager>.instance.Load("UI/Lobby/Forge/LobbyForgeTag", null, null);

            if (TagPrefab != null) {
                var UIRoot = GlobalGOHolder.UIDynamic.transform;
                mTagUI = NGUITools.AddChild(UIRoot.gameObject, TagPrefab);
            }
        }
        mLobbyForgeTag = mTagUI.GetComponent<LobbyForgeTag>();
        mLobbyForgeTag.SetOnBtnSelect = () => {
            if (mLobbyScene != null) {
                mLobbyScene.OnBtnForge();
            }
            return true;
        };

    }

}
