/*
 * Drives the loading panel. Awake picks how many steps the bar covers for the current scene, fits
 * the UI root and camera to the screen, and hides the panel. Run then shows a loading template and
 * loads the listed asset bundles one at a time, reporting each through SetProgress, which tweens
 * the gauge toward the new value over 0.1 seconds. DestroyLoadingPanel snaps the gauge to its last
 * target and removes the loader object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using TelnezoRpg;
using Protocol;

public class SceneLoader : MonoBehaviour
{
	/// <summary>
	/// Makes Run load the bundles only once per loader instance.
	/// </summary>
	bool			IsLoadGame = false;
	
	/// <summary>
	/// Divisor used by SetProgress; it stays 1 if the current scene is not the lobby, stage select
	/// or battle scene.
	/// </summary>
	uint			mStepCount = 1;
	UITexture		mProgress;
	float			mProgressValue = 0.0f;
	UITexture 		mTextureBg;
	UILabel 		mLbTxt;
	Transform		mTrSocial;
	Transform		mTrGoogle;
	Transform		mTrGameCenter;
	UILabel			mLbGoogle;
	UILabel			mLbFacebook;
	GameObject		_this;

	void Init (uint allStep)
	{
		mStepCount = allStep;
	}

	// progress bar를 촘촘하게(?) 흐르게 하기 위한 함수
	void OnUpdateProgressBar(float val)
	{
		mProgress.fillAmount = val;
	}

	// 각 로딩별로 값을 업데이트시켜줌
	public void SetProgress(uint step, float prog)
	{
		// Example: with 5 steps, step 0 with prog 0.5 gives 0.1, and step 1 with prog 1 gives 0.4.
		mProgressValue = ((float)step + prog) / (float)mStepCount;
		// Stopping the running tween first keeps two tweens from fighting over the gauge.
		iTween.Stop(gameObject);
		iTween.ValueTo(gameObject, iTween.Hash(
			"from",			mProgress.fillAmount, 
			"to",			mProgressValue,  
			"time",			0.1f, 
			"looptype",		iTween.LoopType.none,
			"easetype",		iTween.EaseType.linear, 
			"onupdate",		"OnUpdateProgressBar", 
			"onupdatetarget",	gameObject));
	}

	public void DestroyLoadingPanel()
	{
		mProgress.fillAmount = mProgressValue;
		Destroy(GameObject.Find("Common_SceneLoader(Clone)"));		
	}

	/// <summary>
	/// 로딩 초기화 
	/// </summary>
	void Awake()
	{
		// Must be found before the SetProgress call below, which reads its fillAmount.
		mProgress = transform.Find("LoadingPanel/LoadingProgress/Gauge").GetComponent<UITexture>();
		if(SceneManager.CurrScene == SceneName.LobbyScene) {
			Init(5);
		} else if(SceneManager.CurrScene == SceneName.SelectStageScene) {
			Init(3);
		} else if(SceneManager.CurrScene == SceneName.BattleScene) {
			Init(6);
		}
		mProgress.fillAmount = 0.0f;
		SetProgress(0, 0.0f);	

		// 화면에 꽉차게 달래서 넣은 코드
		UIRoot uiRoot = gameObject.GetComponent<UIRoot>();
		uiRoot.manualHeight = Screen.height;
		uiRoot.minimumHeight = 320;
		uiRoot.maximumHeight = 1080;
                		
		Camera mainCam = GameObject.Find("Camera").GetComponent<Camera>();
		
		float scaleW = 1280.0f / Screen.width;
		float scaleH = 720.0f / Screen.height;
		// Takes the larger of the two ratios against 1280x720; at 1920x1080 both are about 0.667.
		float scale = scaleW > scaleH ? scaleW : scaleH;
		
		float screenH = (float) Screen.height * scaleW / 720.0f;
		
		mainCam.orthographicSize = scale;
		
		// 초기화
		mLbTxt 			= transform.Find("LoadingPanel/Txt").GetComponent<UILabel>();
		mTextureBg 		= transform.Find("LoadingPanel/Img").GetComponent<UITexture>();
		// Stays hidden until SetLoadingTemplate has filled in its text and image.
		transform.Find("LoadingPanel").gameObject.SetActive(false);
		mTrSocial		= transform.Find("LoadingPanel/Social");
		mTrGoogle		= mTrSocial.Find("BtnGoogle");
		mTrGameCenter	= mTrSocial.Find("BtnGameCenter");
	}

	/// <summary>
	/// 실제로 초기화 데이터 가져오는 곳 
	/// </summary>
	public IEnumerator Run()
	{
		SetLoadingTemplate();

		// 게임 data 관련 준비 (이전엔 게임 시작되면 로딩했는데 앱 잡는 시간을 줄이기 위해 로고 띄운 시점에 시작하도록 함)
		if (!IsLoadGame)
		{
			IsLoadGame = true;
			// 꼭 우선적으로 가져왔으면 좋겠는 Asset Bundle
			List<string> excludeList = new List<string>();
			excludeList.Add("bgm");
			excludeList.Add("sound");
			excludeList.Add("common");
			excludeList.Add("monster");
			excludeList.Add ("char");
			excludeList.Add ("charatlas");
			excludeList.Add ("ui");
			excludeList.Add ("uiatlas");
			excludeList.Add ("monstericon");
			excludeList.Add ("effect");
			int excludeCnt = excludeList.Count;

			for (int i = 0 ; i < excludeCnt ; ++i)
			{
				// Each bundle finishes loading before the next one starts; after bundle i, the
				// step-0 fraction is (i+1)/10.
				yield return StartCoroutine(ResourceManager.instance.LoadAssetBundleAsync(excludeList[i], true));
				SetProgress(0, ((float)i+1)/(float)excludeCnt);
			}

			SetProgress(1, 1.0f);
		}
	}

	void SetLoadingTemplate()
	{
		MsgLoadingTemplate template = GameDataManager.instance.GetLoadingTemplate();
		string msg = template.msg;
		string load_path = string.Format("UI/Loading/{0}", template.img);
		if (template.count > 1)
		{
			// The message key is itself a format string. Random.Range excludes its upper bound, so
			// the inserted number runs from 1 to count.
			msg = string.Format(template.msg, UnityEngine.Random.Range(0, template.count) + 1);
		}

		NGUITools.SetActive(mTrSocial.gameObject, template.option == MsgLoadingTemplate.TemplateOption.SNS_LOGIN);
		if (mTrSocial.gameObject.activeSelf)
		{
			// The Game Center button shows on iPhone and the Google button shows everywhere else.
			NGUITools.SetActive(mTrGameCenter.gameObject, Application.platform == RuntimePlatform.IPhonePlayer);
			NGUITools.SetActive(mTrGoogle.gameObject, !mTrGameCenter.gameObject.activeSelf);
		}

		mTextureBg.mainTexture = (Texture) ResourceManager.instance.Load(load_path, typeof(Texture));
		mLbTxt.text = StringTable.Get(msg);
		transform.Find("LoadingPanel").gameObject.SetActive(true);
	}
}
