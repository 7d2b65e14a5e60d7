using UnityEngine;

/// <summary>
/// Pulses the object's scale in a loop. The iTween component that this adds is the one that
/// counter and AddingInList switch off and on.
/// </summary>
public class iTweenScaleHelper : MonoBehaviour
{
	void Start ()
	{
		Vector3 scale = transform.localScale;
		iTween.ScaleTo (gameObject, iTween.Hash ("x", scale.x * 1.1f, "y", scale.y * 1.1f, "time", 0.5f, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
	}
}
