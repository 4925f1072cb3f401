/*
 * Puts a costume shop tag over a lobby object and keeps it there. Start creates the tag once, and
 * only when the China flag is off and the tutorial step is GetFirstClothes. Update moves the tag
 * each frame to 100 units above this object's screen position. Tapping the tag opens the costume
 * shop through the lobby scene if CurrLobbyScene was set. Refresh passes through to the tag and
 * does nothing when no tag was made.
 */
using UnityEngine;
using Protocol;

/// <summary>
/// CashShop: Lobby 상의 상점 CashShop의 노출 태그 처리
/// </summary>
public class LobbyCostumeShop : MonoBehaviour
{
    GameObject mTagUI;
    LobbyScene mLobbyScene;
    LobbyCostumeShopTag mLobbyCostumeShopTag;

    public LobbyScene CurrLobbyScene
    {
        set
        {
            mLobbyScene = value;
        }
    }
    void Start()
    {
        CreateTag();
    }

    void OnDestroy()
    {
    }

    void Update()
    {
        var pos = this.WorldToScreen(transform.position);

        // Tag position calculation
        if (mTagUI != null)
        {
            var position = pos;
            // Offsets the tag 100 units up so it sits above the object, not on it.
            position.y = position.y + 100;
            position.x = position.x;

            mTagUI.transform.localPosition = position;
        }       
    }

    void CreateTag()
    {
        //중국 반호 일때는 NEW 태그 표시 안함.        
        if (TelnezoRpg.ChinaManager.IsAlvaRaBanhao)
        {
            return;
        }

        // 튜토리얼 완료 전이면 생성 안함.
        if (TutorialManager.instance.CurrTutorialStep != TutorialStep.GetFirstClothes)
        {
            return;
        }

        if (mTagUI == null)
        {
            var tagObj = TelnezoRpg.MonoBehaviourSingleton<TelnezoRpg.ResourceManager>.instance.Load("UI/Lobby/CostumeShop/LobbyCostumeShopTag") as GameObject;
            if (tagObj != null)
            {                
                var root = GlobalGOHolder.UIDynamic.transform;
                // The tag is parented under the shared dynamic UI root, not under this object,
                // which is why Update positions it by hand.
                mTagUI = NGUITools.AddChild(root.gameObject, tagObj);
            }
        }

        mLobbyCostumeShopTag = mTagUI.GetComponent<LobbyCostumeShopTag>();
        // The callback returns true even when no lobby scene is set.
        mLobbyCostumeShopTag.SetOnBtnSelect = delegate ()
        {
            // CashShop 페이지 진입
            if (mLobbyScene != null)
            {
                mLobbyScene.OnBtnCostumeShop();
            }

            return true;
        };
    }

    public void Refresh(bool forceActive = true)
    {
        if (mLobbyCostumeShopTag == null) return;

        mLobbyCostumeShopTag.Refresh(forceActive);
    }
}
