/*
 * Shows the score as a GUI label: Update rebuilds the static text from Fscore each frame, and
 * OnGUI draws it at ScorePos, scaled through getMWidth and getMHeight.
 */
using UnityEngine;

public class FHighScore : MonoBehaviour
{
	public GUIStyle bubbleStyle;
	public int fontSize;
	public Vector2 ScorePos;
	private static string _bubbleTxt;
	Vector3 rectPosition;


	
	void Awake()
	{
		rectPosition = Camera.main.WorldToScreenPoint (gameObject.transform.position);
		bubbleStyle.fontSize = Mathf.FloorToInt (CCAppController.getMWidth (fontSize));
	}
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Any text set through SetText is replaced here on the next frame.
		_bubbleTxt = "Score : " + CCAppController.Fscore;
	}
	
	void OnGUI()
	{ 
		GUI.Label (new Rect(CCAppController.getMWidth(ScorePos.x),CCAppController.getMHeight(ScorePos.y), 0, 0), _bubbleTxt, bubbleStyle);
	} 
	
	
	
	public static void SetText(string bubbleTxt){
		_bubbleTxt = bubbleTxt;
	}
	
}
