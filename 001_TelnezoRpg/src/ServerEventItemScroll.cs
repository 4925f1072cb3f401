/*
 * Unity component with a public OnRefresh method whose body is empty.
 */
using UnityEngine;

public class ServerEventItemScroll : MonoBehaviour 
{
	public void OnRefresh()
	{
		
	}
}
