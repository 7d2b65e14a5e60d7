/*
 * Collects dragged items into a shopping cart: each item that enters this object's trigger is
 * recorded in counter.ItemList by its numeric name, fixed in place as a child of the cart and
 * counted, and once the count reaches TotalItems the remaining items are frozen and the buttons
 * appear. Next moves the camera on and ColliderOn reopens dragging when that move ends, while Done
 * hands the category and item list to the counter scene and loads it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class AddingInList : MonoBehaviour
{
	/// <summary>
	/// Static, so it is shared and outlives scene loads; Start sets it back to zero along with the
	/// item list.
	/// </summary>
	public static int noOfCounter = 0;
	public int TotalItems;
	public GameObject cart1;
	public GameObject itemColOff;
	public GameObject buttons;
	public GameObject[] WalingAnim;
	public Vector3 CartPosition;
	public int Catgerory;
	public GameObject indicator;

	public float val = 0.3f;
	void Start ()
	{
		noOfCounter = 0;
		counter.ItemList = new System.Collections.Generic.List<int>();
	}
	/// <summary>
	/// Runs for each item dropped on the cart; the item's name must parse as an int, or int.Parse
	/// throws and the rest of this handler is skipped.
	/// </summary>
	void OnTriggerEnter2D (Collider2D Col)
	{
		ProjectManager.PlaySound (SoundName.dragdrop,false,0);
		Col.GetComponent <SpriteRenderer> ().sortingOrder = 51;
		gameObject.transform.GetChild (0).gameObject.SetActive (true);
		indicator.SetActive (false);

		counter.ItemList.Add(int.Parse(Col.gameObject.name));


		Col.gameObject.GetComponent <Drag_Telrara> ().enabled = false;
		Col.gameObject.GetComponent<BoxCollider2D> ().enabled = false;
		Col.gameObject.GetComponent <iTween> ().enabled = false;

		Col.gameObject.transform.localScale = new Vector3 (1, 1, 1);
		Col.gameObject.transform.SetParent (transform);
		// Each item shifts right by half of val, so with val 0.3 successive items sit 0.15 apart
		// along x.
		CartPosition.x += val / 2;
		Col.gameObject.transform.localPosition = CartPosition;
		noOfCounter += 1;
		// Only an exact match triggers; Next sets the count to 4 and TotalItems to 7, so three
		// more drops bring the buttons back.
		if (TotalItems == noOfCounter) {
			for (int i = 0; itemColOff.transform.childCount > i; i++) {
				itemColOff.transform.GetChild (i).GetComponent <BoxCollider2D> ().enabled = false;
				itemColOff.transform.GetChild (i).GetComponent <iTween> ().enabled = false;
			}
			buttons.SetActive (true);
		}
	}
	IEnumerator Done ()
	{
		this.gameObject.GetComponent <BoxCollider2D> ().enabled = false;
		ProjectManager.isFromGamePlay = true;
		counter.Catgeroy = Catgerory;
		counter.gamePlayConter = true;
		WalingAnim [0].GetComponent <Animator> ().enabled = true;
		WalingAnim [1].GetComponent <Animator> ().enabled = true;
		WalingAnim [2].GetComponent <Animator> ().enabled = true;
		iTween.MoveTo (cart1.gameObject, iTween.Hash ("x",11f,"time",2.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo (this.gameObject, iTween.Hash ("x",11f,"time",2.5f,"islocal",true,"easetype",iTween.EaseType.linear));
		// Waits as long as the 2.5-second moves, so the scene changes once the cart has left.
		yield return new WaitForSeconds (2.5f);
		SceneManager.LoadScene ("counter");

	}
	void Next ()
	{
		noOfCounter = 4;
		this.gameObject.GetComponent <BoxCollider2D> ().enabled = false;
		ProjectManager.PlaySound (SoundName.cart,false,0);
		WalingAnim [0].GetComponent <Animator> ().enabled = true;
		WalingAnim [1].GetComponent <Animator> ().enabled = true;
		WalingAnim [2].GetComponent <Animator> ().enabled = true;
		GetComponent <AddingInList> ().TotalItems=7;
		iTween.MoveTo (Camera.main.gameObject, iTween.Hash ("x", 6.25f, "y", 0, "time", 2.5f, "easetype", iTween.EaseType.linear));
		Invoke ("ColliderOn", 2.5f);
	}

	void ColliderOn ()
	{
		gameObject.GetComponent <BoxCollider2D> ().enabled = true;
		ProjectManager.StopSound (SoundName.cart);
		WalingAnim [0].GetComponent <Animator> ().enabled = false;
		WalingAnim [1].GetComponent <Animator> ().enabled = false;
		WalingAnim [2].GetComponent <Animator> ().enabled = false;
		for (int i = 0; itemColOff.transform.childCount > i; i++) {
			itemColOff.transform.GetChild (i).GetComponent<BoxCollider2D> ().enabled = true;
			itemColOff.transform.GetChild (i).GetComponent <iTween> ().enabled = true;
		}
	}
}
