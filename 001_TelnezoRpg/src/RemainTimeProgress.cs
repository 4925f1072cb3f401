/*
 * A MonoBehaviour whose Start and Update bodies are empty.
 */
using UnityEngine;
using TelnezoRpg;
using Protocol;

public class RemainTimeProgress : MonoBehaviour
{
	void Start ()
    {
        
    }
	
	void Update ()
    {
		
	}
}
