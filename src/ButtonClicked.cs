/*
 * Turns this object into a tap button: a touch that begins on its BoxCollider2D plays one of three
 * click sounds at random, briefly enlarges it, hides an optional indicator and sends a named
 * message to a target object.
 */
using UnityEngine;

public class ButtonClicked : MonoBehaviour
{
	private int val;
	public GameObject TragetObject;
	public string SendMessageToTraget;
	public int IntParameter = -1;
	public string StringParameter = "None";
	public float ScaleObj = 1.1f;
	public float endScale=1;
	public GameObject IndicatorOff;

	void ScaleOff ()
	{
		gameObject.transform.localScale = new Vector3 (endScale, endScale, 1);
	}

	void Update ()
	{
			
		if (Utility.getTouched_Phase2D (0) == TouchPhase.Began) {
			if (Utility.isClicked_2D (GetComponent <BoxCollider2D> ())) {
				val = Random.Range (0, 3);
				if (val == 0) {
					ProjectManager.PlaySound (SoundName.click1, false, 0);
				} else if (val == 1) {
					ProjectManager.PlaySound (SoundName.click2, false, 0);		
				} else {
					ProjectManager.PlaySound (SoundName.click3, false, 0);		
				}

				gameObject.transform.localScale = new Vector3 (ScaleObj, ScaleObj, ScaleObj);

				// ScaleOff later sets the scale back to endScale.
				Invoke ("ScaleOff", 0.3f);


				if (IndicatorOff != null)
					IndicatorOff.SetActive (false);
				
				if (TragetObject != null) {
					// -1 and "None" mean no argument; an int wins over a string when both are set.
					if (IntParameter != -1)
						TragetObject.SendMessage (SendMessageToTraget, IntParameter);
					else if (StringParameter != "None")
						TragetObject.SendMessage (SendMessageToTraget, StringParameter);
					else
						TragetObject.SendMessage (SendMessageToTraget);
				}
			}
		}
	}


}
