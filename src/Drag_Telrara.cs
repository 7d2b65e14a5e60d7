/*
 * Lets the touched object be dragged: a touch that begins on its collider raises its sorting
 * order, plays a click, swaps its sprite and shows an optional object; the object then follows the
 * touch each frame, and on release it returns to where it started with its layer and sprite
 * restored.
 */
using UnityEngine;

public class Drag_Telrara : MonoBehaviour
{
	private Vector3 initialPosition;
	public float moveAway;
	private Vector2 offset;
	public bool check;
    public GameObject ClickOnOff;
    public GameObject indicator;
    public Sprite[] spriteToChange;
    public int orderlayervalue=51;
    int currentLayer;
  /// <summary>
  /// Points at the most recently started instance; each Start overwrites it.
  /// </summary>
  public static  Drag_Telrara Dragref;
	int val;
 
    void Start()
    {
		Dragref = this;
    }

	void Update ()
	{
		if (Utility.getTouched_Phase2D (0) == TouchPhase.Began) {
			if (Utility.isClicked_2D (GetComponent <BoxCollider2D> ())) {
                currentLayer = GetComponent<SpriteRenderer>().sortingOrder;
                GetComponent<SpriteRenderer>().sortingOrder = orderlayervalue;
				val = Random.Range (0, 3);
				if (val == 0) {
					ProjectManager.PlaySound (SoundName.click1, false, 0);
				} else if (val == 1) {
					ProjectManager.PlaySound (SoundName.click2, false, 0);		
				} else {
					ProjectManager.PlaySound (SoundName.click3, false, 0);		
				}
				GetComponent <SpriteRenderer> ().enabled = true;
				// The object keeps its offset from the touch point, raised by moveAway on y.
				offset = new Vector2 (gameObject.transform.position.x-Utility.getPositionVector2 ().x,gameObject.transform.position.y+moveAway-Utility.getPositionVector2 ().y);
				check = true;
				initialPosition = transform.position;
                if (indicator != null)
                    indicator.SetActive(false);
                // A non-empty spriteToChange needs at least two sprites: index 1 while dragging,
                // index 0 after release.
                if (spriteToChange.Length != 0)
                {
                    GetComponent<SpriteRenderer>().sprite = spriteToChange[1];
                }
                if(ClickOnOff!=null)
                {
                    ClickOnOff.SetActive(true);
                }
			}
		}
		if (check) {
			transform.position = new Vector3 (Utility.getPositionVector2 ().x + offset.x, Utility.getPositionVector2 ().y + offset.y,transform.position.z);		
		}
		// Disabling this component during a drag, as the cart and counter triggers do, stops
		// Update, so the object is never sent back here.
		if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended) {
			if (check) {
                GetComponent<SpriteRenderer>().sortingOrder = currentLayer;
                check = false;
				
				 transform.position= initialPosition;
                    if (spriteToChange.Length != 0)
                    {
                        GetComponent<SpriteRenderer>().sprite = spriteToChange[0];
                    }
                    if(ClickOnOff!=null)
                    {
                        ClickOnOff.SetActive(false);
                    }
	
			}
		}
        
        
		
		
	}
	
}
