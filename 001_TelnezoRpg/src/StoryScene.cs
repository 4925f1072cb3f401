/*
 * Plays the downloaded "intro" video through the main camera's letterbox player, then switches to
 * the character selection scene once it stops, or at once when no intro file is available.
 */
using UnityEngine;
using Protocol;
using Clover;
using TelnezoRpg;

public class StoryScene : BaseScene
{
	private PlayVideoLetterbox mPlayer = null;

	protected override void Start()
	{
		base.Start();

		InitCompleted();
	}

	protected override bool CheckResize()
	{
		return false;
	}

	protected override void Awake()
	{
		base.Awake();
		
		// 동영상 재생기
		mPlayer = GlobalGOHolder.MainCamera.GetComponent<PlayVideoLetterbox>();
		var fileData = Clover.DownloadManager.instance.GetFileData("intro");
		// A missing entry or path clears mPlayer, so the check below switches scenes without
		// playing.
		if (fileData == null || fileData.fullpath == null)
		{
			mPlayer = null;
		}
		else
		{
			mPlayer.movieName = "file://" + fileData.fullpath;
		}

		if (mPlayer == null)
			SceneManager.switchScene("SelectCharScene");
	}

	protected override void Update()
	{
		// 동영상 종료
		if (mPlayer != null && mPlayer.IsStopped)
		{
			SceneManager.switchScene("SelectCharScene");
		}
	}
}
