using UnityEngine;

/// <summary>
/// Wobbles the object by turning it to and fro in a loop. The iTween component that this adds is
/// the one that AddingInList switches off and on.
/// </summary>
public class iTweenRotateHelper : MonoBehaviour
{
	void Start ()
	{
		iTween.RotateTo (gameObject, iTween.Hash ("z", 8f, "time", 0.5f, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
	}
}
