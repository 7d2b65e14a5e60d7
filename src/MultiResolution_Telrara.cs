/*
 * Fixes the main camera's aspect ratio at start, regardless of screen shape.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class MultiResolution_Telrara : MonoBehaviour 
{
	void Start ()
	{
		Camera.main.aspect = 1.77777778f;
	}

	void Update () 
	{
	
	}
}
