/*
 * Shows one user monster in a separate 3D viewer in place of the main UI and camera. Show keeps a
 * single static instance: it destroys any previous one, instantiates the prefab and sets the mode
 * and monster while the object is inactive. While enabled, the viewer hides the main UI root and
 * camera; in lobby mode it also shows the lobby ship and hides the ship's spawned monsters.
 * OnDisable restores all of these. Start moves the camera, loads the monster under MonsterRoot and
 * registers the close and back-button handlers; Hide destroys the instance.
 */
using UnityEngine;
using TelnezoRpg;
using Protocol;

public class MonsterDetailViewer : MonoBehaviour
{
    public enum SceneMode
    {
        None,
        LobbyDialog,
        WorldMap,
    }

    private MsgUserMonster mUserMonster;
    private SceneMode mSceneMode = SceneMode.LobbyDialog;

    private GameObject mLobbyShip;
    private bool mLobbyShipActive;

    private GameObject mLobbyShipMonsters;
    private bool mLobbyShipMonstersActive;

    private Transform mSelfDirectionalLight;

    private Transform mThreeDRoot;
    private Transform mMonsterRoot;
    private Camera mThreeDCamera;
    private LobbyTouch mLobbyTouch;

    /// <summary>
    /// The single live viewer; Show replaces it and Hide clears it.
    /// </summary>
    private static MonsterDetailViewer sMonsterDetailViewer;

    public static void Show(SceneMode mode, MsgUserMonster um)
    {
        Hide();
        GameObject prefab = ResourceManager.instance.Load("MonsterDetail/MonsterDetailViewer") as GameObject;
        if (prefab != null)
        {
            GameObject obj = Instantiate(prefab, Vector3.zero, Quaternion.identity) as GameObject;
            if (obj != null)
            {
                MonsterDetailViewer monsterDetailViewer = obj.GetComponent<MonsterDetailViewer>();
                if (monsterDetailViewer != null)
                {
                    // Deactivating here runs OnDisable, which undoes what the first OnEnable did
                    // under the default mode before SetData sets the real mode.
                    obj.SetActive(false);
                    monsterDetailViewer.SetData(mode, um);
                    obj.SetActive(true);
                    sMonsterDetailViewer = monsterDetailViewer;
                }
            }
        }
    }

    public static void Hide()
    {
        if (sMonsterDetailViewer != null)
        {
            // Deactivated before Destroy so that OnDisable restores the main UI, camera and lobby
            // state at once; Destroy itself only takes effect later in the frame.
            sMonsterDetailViewer.gameObject.SetActive(false);
            Destroy(sMonsterDetailViewer.gameObject);
            sMonsterDetailViewer = null;
        }
    }

    void Awake()
	{
		mThreeDRoot = this.transform.Find("3D Root");
		if(this.mThreeDRoot != null)
		{
			Transform camera = this.mThreeDRoot.Find("Camera");
			if(camera != null)
			{
				mThreeDCamera = camera.GetComponent<Camera>(); 
				// MonsterRoot starts as a child of the camera, so it follows the camera until
				// SetCamera reparents it.
				mMonsterRoot = camera.Find("MonsterRoot");
			}
		}
	}

    void Start()
    {
		// Runs after Show has called SetData, so mSceneMode and mUserMonster are already set.
		SetCamera();
        SetMonster();
        SetUI();
    }

    private void SetUI()
    {
        Transform uiRoot = transform.Find("UI Root");
        if (uiRoot != null)
        {
            this.SetBtnHandler("UI Root/BtnClose", "OnBtnClose");
            // Pushes this viewer's close onto the back-button stack; OnDestroy pops the same
            // handler.
            TelnezoRpg.SceneManager.PushBackBtnHandler(this.OnBtnClose);
        }

    }

    void OnBtnClose()
    {
		Hide();
    }

    public void SetData(SceneMode mode, MsgUserMonster um)
    {
        mSceneMode = mode;
        mUserMonster = um;
    }

    private void SetMonster()
    {
        if (mMonsterRoot != null)
        {
            // Returns without loading a model when the monster id has no game data.
            MsgMonster monster = GameDataManager.instance.GetMonster(mUserMonster.monster_uid, true);
			if(monster == null)
			{
				return;
			}
			
			MonsterStatWeightType weightType = (MonsterStatWeightType)mUserMonster.stat_weight_type;
			MsgMonsterCostume costume = mUserMonster.Costume();
            GameObject monsterObject = MonsterLoader.LoadMonster(monster.resource_name, weightType, Vector3.zero, Quaternion.identity, costume, true);
			MonsterActor monsterActor = monsterObject.GetComponent<MonsterActor>();
            monsterActor.InitActor(monster,false);

			MonsterSettingData monsterSettingData = monsterObject.GetComponent<MonsterSettingData>();
			// With a costume, the texture names come from the costume instead of the base monster.
			monsterSettingData.ResourceName = costume == null ? monster.resource_name : costume.texture_name;
			monsterSettingData.BaseResourceName = costume == null ? monster.base_resource_name : costume.base_texture_name;
			
			monsterActor.InsertAniNameToPlayMaker();
			
            // Placed at the root's origin with no rotation, so the monster sits exactly where
            // MonsterRoot is.
            monsterObject.transform.parent = mMonsterRoot.transform;
            monsterObject.transform.localPosition = Vector3.zero;
            monsterObject.transform.localRotation = Quaternion.identity;
        }
    }

    void SetCamera()
    {
		if(this.mThreeDCamera == null)
		{
			return;
		}
		
		if(this.mSceneMode == MonsterDetailViewer.SceneMode.LobbyDialog)
		{
			LobbyScene lobbyScene = TelnezoRpg.SceneManager.Scene as LobbyScene;
			if(lobbyScene != null)
			{
				Transform targetTransform = null;
				GameObject lobbyShip = lobbyScene.LobbyShip;
				if(lobbyShip != null)
				{
					// Moves the camera to the ship's MonsterDetailCamera anchor. MonsterRoot,
					// still a child of the camera, moves with it and is then reparented to 3D
					// Root; SetParent keeps its world position, so it stays in front of the moved
					// camera.
					targetTransform = lobbyShip.transform.Find("MonsterDetailCamera");
					if(targetTransform != null)
					{
						this.mThreeDCamera.transform.position = targetTransform.transform.position;
						this.mThreeDCamera.transform.rotation = targetTransform.transform.rotation;
						this.mMonsterRoot.transform.SetParent(this.mThreeDRoot);
					}
				}

				// Lobby touch is turned off while the viewer is open and turned back on in
				// OnDisable.
				GameObject easyTouch = GameObject.Find("EasyTouch");
				if(easyTouch != null)
				{
					mLobbyTouch = easyTouch.GetComponent<LobbyTouch>();
					if(mLobbyTouch != null)
					{
						mLobbyTouch.EnableTouch(false);
					}
				}
			}
		}
    }

    // Update is called once per frame
    void Update()
    {
    }

	/// <summary>
	/// OnEnable first runs before SetData and Start when the prefab is instantiated active; Show
	/// then re-enables the object after SetData so mSceneMode is current. mLobbyTouch is not yet
	/// found here, so SetCamera turns touch off once it finds it.
	/// </summary>
	void OnEnable()
	{
		if (GlobalGOHolder.UIRootContainer != null)
		{
			GlobalGOHolder.UIRootContainer.SetActive(false);
		}

		if(GlobalGOHolder.MainCamera != null)
		{
			GlobalGOHolder.MainCamera.SetActive(false);
		}

		if(this.mSceneMode == SceneMode.LobbyDialog)
		{
			LobbyScene lobbyScene = TelnezoRpg.SceneManager.Scene as LobbyScene;
			
			if(lobbyScene != null)
			{
				this.mLobbyShip = lobbyScene.LobbyShip;
				if(this.mLobbyShip != null)
				{
					// Remembers whether the ship was active so that OnDisable can restore it.
					mLobbyShipActive = this.mLobbyShip.gameObject.activeSelf;
					this.mLobbyShip.gameObject.SetActive(true);
				}
				this.mLobbyShipMonsters = lobbyScene.MonsterSpawnRoot;
				if(this.mLobbyShipMonsters != null)
				{
					this.mLobbyShipMonstersActive = this.mLobbyShipMonsters.gameObject.activeSelf;
					// The lobby's spawned monsters stay hidden for as long as the viewer is open.
					this.mLobbyShipMonsters.gameObject.SetActive(false);
				}
			}

			Transform directionalLight = this.transform.Find("3D Root/Directional Light");
			if(directionalLight != null)
			{
				// The viewer's own light is off in lobby mode; OnDisable turns it back on.
				directionalLight.gameObject.SetActive(false);
			}
			if(this.mLobbyTouch != null)
			{
				this.mLobbyTouch.EnableTouch(false);
			}
		}
		else if(this.mSceneMode == SceneMode.WorldMap)
		{
			
		}
	}

	void OnDestroy()
	{
		// Removes the back-button handler pushed in SetUI.
		TelnezoRpg.SceneManager.PopBackBtnHandler(this.OnBtnClose);
	}

	void OnDisable()
	{
		if (GlobalGOHolder.UIRootContainer != null)
		{
			GlobalGOHolder.UIRootContainer.gameObject.SetActive(true);
		}

		if(GlobalGOHolder.MainCamera != null)
		{
			GlobalGOHolder.MainCamera.SetActive(true);
		}

		if(this.mSceneMode == SceneMode.LobbyDialog)
		{
			if(this.mLobbyShip != null)
			{
				// Restores the active states saved in OnEnable.
				this.mLobbyShip.gameObject.SetActive(mLobbyShipActive);
			}
			if(this.mLobbyShipMonsters != null)
			{
				this.mLobbyShipMonsters.gameObject.SetActive(this.mLobbyShipMonstersActive);
			}

			Transform directionalLight = this.transform.Find("3D Root/Directional Light");
			if(directionalLight != null)
			{
				directionalLight.gameObject.SetActive(true);
			}

			if(this.mLobbyTouch != null)
			{
				this.mLobbyTouch.EnableTouch(true);
			}
		}
		else if(this.mSceneMode == SceneMode.WorldMap)
		{
			
		}
	}
}
