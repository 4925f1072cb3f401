using UnityEngine;

/// <summary>A panel of the recommended monsters screen; a panel adds its own setup to Awake and Start.</summary>
public class DlgMonsterRecommend_BasePanel : MonoBehaviour
{
	protected virtual void Awake()
	{
	}

	protected virtual void Start()
	{
	}
}
