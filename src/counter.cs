/*
 * Runs the pay-for-items round: one item at a time is shown with a random price, the player types
 * that price on number buttons, presses add and drags the item into the bag, after which the next
 * item appears. Items come from ItemList in the category set by the cart game when gamePlayConter
 * is true, or else one random item each from Cat1, Cat2 and Cat3. After the last item the total is
 * paid out as notes and the machine slides in. The statics are set by other scenes or survive
 * reloads, so Start resets the totals.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class counter : MonoBehaviour
{

	public static bool gamePlayConter;
	public static int Catgeroy;
	private bool twice;
	public static int price;
	public static int totalValue;
	public static int counterForCoins;
	private int tens;
	private int units;
	private bool correct;
	/// <summary>
	/// Filled by AddingInList with the child indices of the items placed in the cart.
	/// </summary>
	public static List<int> ItemList = null;
	public static int counterForCheck;
	public GameObject Cat1;
	public GameObject Cat2;
	public GameObject Cat3;
	public GameObject Number;
	public GameObject AddBtn;
	public GameObject HandIndicator;
	public Text calculatorText;
	public Text calculatorText2;
	public Text priceTagText;
	public GameObject PriceTag;
	/// <summary>
	/// Index of the last item in ItemList, not a count.
	/// </summary>
	private static int TotalNumberOfItems;
	bool notAgain = true;
	private GameObject droppedItem;
	private bool isLastItem;
	public GameObject Bag;
	public GameObject machineAnim;
	public GameObject[] monenyPrefab;
	public GameObject IndicatorMoneny;
	public GameObject Particle;

	/// <summary>
	/// Runs two seconds after Start; in cart mode ItemList must hold at least one index, since its
	/// first entry is shown.
	/// </summary>
	void StartDelay ()
	{
		if (gamePlayConter) {
			TotalNumberOfItems = ItemList.Count - 1;
			// With one item the first one shown is already the last.
			isLastItem = TotalNumberOfItems == 0;
			print (TotalNumberOfItems);
			ProjectManager.isFromCounter = false;
			if (Catgeroy == 1) {
				Cat1.transform.GetChild (ItemList [0]).gameObject.SetActive (true);
			} else if (Catgeroy == 2) {
				Cat2.transform.GetChild (ItemList [0]).gameObject.SetActive (true);
			} else {
				Cat3.transform.GetChild (ItemList [0]).gameObject.SetActive (true);
			}
		} else {
			ProjectManager.isFromCounter = true;
			Cat1.transform.GetChild (Random.Range (0, Cat1.transform.childCount)).gameObject.SetActive (true);
		}
		PriceGenerator ();
	}
	void Start ()
	{
		price = 0;
		counterForCoins = 0;
		totalValue = 0;
		counterForCheck=0;
		Invoke ("StartDelay", 2);
	}
	void ClickEvent (int value)
	{
		
		// Prices of 10 or more take two presses, tens first: for 15, pressing 1 sets twice and
		// shows 1, then pressing 5 completes it.
		if (price >= 10) {
			tens = price / 10;
			units = price % 10;
			// A wrong tens digit leaves twice false, so the player retries the tens digit.
			if (!twice) {
				if (tens == value) {
					correct = false;
					twice = true;
					calculatorText.fontSize = 33;
					calculatorText.text = "" + tens;


					calculatorText2.fontSize = 33;
					calculatorText2.text = "" + tens;
				} else {
					correct = false;
					calculatorText.fontSize = 18;
			
					calculatorText2.fontSize = 18;

					ProjectManager.PlaySound (SoundName.wrong, false, 0);
					calculatorText.text = "Sorry,Wrong Input,Expected Value:" + price;
					calculatorText2.text = "Sorry,Wrong Input,Expected Value:" + price;

				}
			} else {
				// A wrong units digit clears twice, so entry starts again from the tens digit.
				if (units == value) {

					calculatorText.fontSize = 33;
					calculatorText.text = "" + price;

					calculatorText2.fontSize = 33;
					calculatorText2.text = "" + price;
					correct = true;
					twice = false;
					// On success the number buttons are frozen and enlarged and the add button is
					// switched on; AddItem checks correct before acting.
					for (int i = 0; i < Number.transform.childCount; i++) {
						Number.transform.GetChild (i).GetComponent <ButtonClicked> ().enabled = false;
						Number.transform.GetChild (i).GetComponent <iTween> ().enabled = false;
						Number.transform.GetChild (i).localScale = new Vector3 (1.8f, 1.8f, 1.8f);
					}
					AddBtn.GetComponent <ButtonClicked> ().enabled = true;
					AddBtn.GetComponent <iTweenScaleHelper> ().enabled = true;
					if (AddBtn.GetComponent <iTween> ())
						AddBtn.GetComponent <iTween> ().enabled = true;
					AddBtn.GetComponent <Animator> ().enabled = true;
				} else {
					twice = false;
					calculatorText.fontSize = 18;
				
					calculatorText2.fontSize = 18;
					ProjectManager.PlaySound (SoundName.wrong, false, 0);
					calculatorText.text = "Sorry,Wrong Input,Expected Value:" + price;
					calculatorText2.text = "Sorry,Wrong Input,Expected Value:" + price;

				}
			}
		} else {
			// The only single-digit price PriceGenerator makes is 5, entered in one press.
			if (value == price) {

				correct = true;
				calculatorText.fontSize = 33;
				calculatorText.text = "" + price;
				calculatorText2.fontSize = 33;
				calculatorText2.text = "" + price;
				for (int i = 0; i < Number.transform.childCount; i++) {
					Number.transform.GetChild (i).GetComponent <ButtonClicked> ().enabled = false;
					Number.transform.GetChild (i).GetComponent <iTween> ().enabled = false;
					Number.transform.GetChild (i).localScale = new Vector3 (1.8f, 1.8f, 1.8f);
				}
				AddBtn.GetComponent <ButtonClicked> ().enabled = true;
				AddBtn.GetComponent <iTweenScaleHelper> ().enabled = true;
				if (AddBtn.GetComponent <iTween> ())
					AddBtn.GetComponent <iTween> ().enabled = true;
				AddBtn.GetComponent <Animator> ().enabled = true;
			} else {
				correct = false;
				calculatorText.fontSize = 22;
		
				calculatorText2.fontSize = 18;
				ProjectManager.PlaySound (SoundName.wrong, false, 0);
				calculatorText.text = "Sorry,Wrong Input,Expected Value:" + price;
				calculatorText2.text = "Sorry,Wrong Input,Expected Value:" + price;
			}
		}
	}
	void AddItem ()
	{
		// notAgain blocks a second add until NextItemActive reopens it; a press before the price
		// is entered only shows an error.
		if (correct && notAgain) {
			AddBtn.GetComponent <Animator> ().enabled = false;
			PriceTag.SetActive (false);
			AddBtn.GetComponent <iTweenScaleHelper> ().enabled = false;
			AddBtn.transform.localScale = new Vector3 (1.8f, 1.8f, 1.8f);
			AddBtn.GetComponent <ButtonClicked> ().enabled = false;
			if (AddBtn.GetComponent <iTween> ())
				AddBtn.GetComponent <iTween> ().enabled = false;
			// The bag slides in, and after one second BagDelay shows the hand hint and enables
			// this collider so the item can be dropped on it.
			iTween.MoveTo (Bag.gameObject,iTween.Hash("x",3.18f,"y",1.32f,"time",1f,"easetype",iTween.EaseType.linear));
			Invoke ("BagDelay", 1f);
			notAgain = false;
			correct = false;
			twice = false;
			totalValue += price;
			calculatorText.fontSize = 30;
			calculatorText.text = "Total Price :  " + totalValue;

			calculatorText2.fontSize = 30;
			calculatorText2.text = "Total Price :  " + totalValue;

		} else {
			calculatorText.fontSize = 22;
	
			calculatorText2.fontSize = 22;
			ProjectManager.PlaySound (SoundName.wrong, false, 0);
			calculatorText.text = "Sorry,Wrong Operation";
			calculatorText2.text = "Sorry,Wrong Operation";
		}
	}
	void BagDelay ()
	{
		HandIndicator.SetActive (true);
		GetComponent <BoxCollider2D> ().enabled = true;
	}
	void PriceGenerator ()
	{
		PriceTag.SetActive (true);
		// The int overload excludes the upper bound, so val is 1 to 4 and price is 5, 10, 15 or
		// 20.
		int val = Random.Range (1,5);
		price = 5 * val;
		priceTagText.text = price + "$";

	}
	void NextItemActive ()
	{
		notAgain = true;
		GetComponent <BoxCollider2D> ().enabled = false;
		for (int i = 0; i < Number.transform.childCount; i++) {
			Number.transform.GetChild (i).GetComponent <ButtonClicked> ().enabled = true;
			Number.transform.GetChild (i).GetComponent <iTween> ().enabled = true;
		}
		// In cart mode this indexes ItemList and matches TotalNumberOfItems on the last index;
		// three items give indices 0, 1, 2, and the last is 2.
		counterForCheck+=1;
		if (gamePlayConter) {
			if (counterForCheck == TotalNumberOfItems) {
				isLastItem = true;
			}
			if (Catgeroy == 1) {
				Cat1.transform.GetChild (ItemList [counterForCheck]).gameObject.SetActive (true);
			} else if (Catgeroy == 2) {
				Cat2.transform.GetChild (ItemList [counterForCheck]).gameObject.SetActive (true);
			} else {
				Cat3.transform.GetChild (ItemList [counterForCheck]).gameObject.SetActive (true);
			}
			PriceGenerator ();
		
		} else {
			// Without the cart game, the second item comes from Cat2 and the third from Cat3,
			// which ends the round.
			if (counterForCheck == 1) {
				Cat2.transform.GetChild (Random.Range (0, Cat2.transform.childCount)).gameObject.SetActive (true);
			}
			if (counterForCheck == 2) {
				Cat3.transform.GetChild (Random.Range (0, Cat3.transform.childCount)).gameObject.SetActive (true);
				isLastItem = true;
			}
			PriceGenerator ();
		}
	}

	/// <summary>
	/// Fires when the dragged item reaches this collider; both colliders and the item's dragging
	/// are turned off so it cannot trigger again, then it shrinks into the bag.
	/// </summary>
	void OnTriggerEnter2D (Collider2D col)
	{ 
		Particle.SetActive (true);
		ProjectManager.PlaySound (SoundName.dragdrop,false,0);
		GetComponent <BoxCollider2D> ().enabled = false;
		HandIndicator.SetActive (false);
		col.GetComponent <BoxCollider2D> ().enabled = false;
		col.GetComponent <Drag_Telrara> ().enabled = false;
		col.transform.position = new Vector3 (3.17f,2.83f,0);
		iTween.ScaleTo(col.gameObject,iTween.Hash("x",0.5f,"y",0.5f,"time",1f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo (col.gameObject, iTween.Hash ("x",3.17f,"y",0.92f,"time",1f,"easetype",iTween.EaseType.linear));
		droppedItem = col.gameObject;
		Invoke ("DelayNext", 1f);
	}
	/// <summary>
	/// Runs a second after the drop, once the item's move into the bag is done.
	/// </summary>
	void DelayNext()
	{
		iTween.MoveTo (Bag.gameObject,iTween.Hash("x",8.7f,"y",1.32f,"time",0.5f,"easetype",iTween.EaseType.linear));
		if (!isLastItem) {
			droppedItem.gameObject.SetActive (false);
			NextItemActive ();
		} else {
			droppedItem.gameObject.SetActive (false);
			IndicatorMoneny.SetActive (true);
			Moneny (totalValue);
			iTween.MoveTo (machineAnim,iTween.Hash ("x",-0.099f,"y",-1.83f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
			machineAnim.GetComponent <BoxCollider2D> ().enabled = true;
		}
	}

	/// <summary>
	/// Splits the total greedily into 50, 20, 10 and 5 notes, one instance per step under
	/// monenyPrefab[0], each counted in counterForCoins; 35 gives 20, 10 and 5, three notes.
	/// Recursion stops below 5, and sums of generated prices, all multiples of 5, end at exactly 0.
	/// </summary>
	void Moneny (int price)
	{
		if (price >= 50) {
			counterForCoins += 1;
			Instantiate (monenyPrefab [4], monenyPrefab [0].transform);
			Moneny (price - 50);
		} else if (price >= 20) {
			counterForCoins += 1;
			Instantiate (monenyPrefab [3], monenyPrefab [0].transform);
			Moneny (price - 20);
		} else if (price >= 10) {
			counterForCoins += 1;
			Instantiate (monenyPrefab [2], monenyPrefab [0].transform);
			Moneny (price - 10);
		} else if (price >= 5) {
			counterForCoins += 1;
			Instantiate (monenyPrefab [1], monenyPrefab [0].transform);
			Moneny (price - 5);
		} else {
			return;
		}

	}

}
