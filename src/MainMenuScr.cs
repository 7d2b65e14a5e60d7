/*
 * Loops a menu animation in which three bags ride a belt to a light spot and jump into a cart.
 * MoveBelt and Reset start each other by name, so the two alternate without end. Every step looks
 * objects up with GameObject.Find, so ch, belt, bag1 to bag3, MacLight and cart1 must exist and be
 * active. Activeshine runs once alongside.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;

public class MainMenuScr : MonoBehaviour
{

	/// <summary>
	/// Landing points for the jumps of bag1, bag2 and bag3, passed to DOJump.
	/// </summary>
	public Vector3 pos1;
	public Vector3 pos2;
	public Vector3 pos3;
	public GameObject par;
	// Use this for initialization
	void Start ()
	{
		StartCoroutine("MoveBelt");
		StartCoroutine("Activeshine");
	}
	
	/// <summary>
	/// Enables par one second after Start; it is not part of the loop.
	/// </summary>
	IEnumerator Activeshine(){
		yield return new WaitForSeconds(1f);
		par.SetActive(true);
	}
	
	IEnumerator MoveBelt(){
			// Each iTween step uses islocal, so x and y are local coordinates. The wait after each
			// tween equals its time, so the next step starts only once it finishes.
			iTween.MoveTo(GameObject.Find("ch"), iTween.Hash("x", 0.67f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds(2f);
		// A higher sorting order draws the bags over lower-order sprites while they ride the belt;
		// each drops to 4 on reaching the light spot.
		GameObject.Find ("bag1").GetComponent<SpriteRenderer>().sortingOrder = 10;
		GameObject.Find ("bag2").GetComponent<SpriteRenderer>().sortingOrder = 10;
		GameObject.Find ("bag3").GetComponent<SpriteRenderer>().sortingOrder = 10;
			iTween.MoveTo(GameObject.Find("belt"), iTween.Hash("x", -6.21f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds(3f);
			iTween.MoveTo(GameObject.Find("bag1"), iTween.Hash("x", 3.04f,"y", 1.48f, "time", .5f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds(.5f);
			GameObject.Find ("bag1").GetComponent<SpriteRenderer>().sortingOrder = 4;
			GameObject.Find ("MacLight").GetComponent<SpriteRenderer>().enabled = true;
			yield return new WaitForSeconds(1f);
			GameObject.Find ("MacLight").GetComponent<SpriteRenderer>().enabled = false;
			// DOJump(end, power 1, one jump, 1 s) tweens position. Reparenting to cart1 0.1 s
			// later leaves the landing point unchanged, and the bag then moves with cart1.
			GameObject.Find ("bag1").transform.DOJump(pos1, 1f, 1, 1f);
			yield return new WaitForSeconds(0.1f);
			GameObject.Find ("bag1").transform.parent = GameObject.Find ("cart1").transform;
			yield return new WaitForSeconds(0.2f);
			iTween.MoveTo(GameObject.Find("belt"), iTween.Hash("x", -7.86f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(GameObject.Find("bag2"), iTween.Hash("x", 4.65f,"y", 1.58f, "time", .5f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds(.5f);
			GameObject.Find ("bag2").GetComponent<SpriteRenderer>().sortingOrder = 4;
			GameObject.Find ("MacLight").GetComponent<SpriteRenderer>().enabled = true;
			yield return new WaitForSeconds(1f);
			GameObject.Find ("MacLight").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("bag2").transform.DOJump(pos2, 1f, 1, 1f);
			yield return new WaitForSeconds(0.1f);
			GameObject.Find ("bag2").transform.parent = GameObject.Find ("cart1").transform;
			yield return new WaitForSeconds(0.2f);
			iTween.MoveTo(GameObject.Find("belt"), iTween.Hash("x", -8.35f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds(1f);
			iTween.MoveTo(GameObject.Find("bag3"), iTween.Hash("x", 5.15f,"y", 1.62f, "time", .5f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds(.5f);
			GameObject.Find ("bag3").GetComponent<SpriteRenderer>().sortingOrder = 4;
			GameObject.Find ("MacLight").GetComponent<SpriteRenderer>().enabled = true;
			yield return new WaitForSeconds(1f);
			GameObject.Find ("MacLight").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find ("bag3").transform.DOJump(pos3, 1f, 1, 1f);
			yield return new WaitForSeconds(0.1f);
			GameObject.Find ("bag3").transform.parent = GameObject.Find ("cart1").transform;
			yield return new WaitForSeconds(1.5f);
			// The 1.6 s since the last jump began lets that 1 s jump finish before ch leaves.
			iTween.MoveTo(GameObject.Find("ch"), iTween.Hash("x", -8.77f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds(2f);
		StartCoroutine("Reset");
	}
	
	IEnumerator Reset(){
	// Tweens of 0.001 s act as snaps back to the starting x positions.
	iTween.MoveTo(GameObject.Find("belt"), iTween.Hash("x", 1.57f, "time", .001f, "islocal", true, "easetype", iTween.EaseType.linear));
	iTween.MoveTo(GameObject.Find("ch"), iTween.Hash("x", 11.42f, "time", .001f, "islocal", true, "easetype", iTween.EaseType.linear));
	// The pause lets those snaps finish before the bags are reparented, so a still-moving belt
	// does not carry them.
	yield return new WaitForSeconds(0.1f);
	GameObject.Find ("bag1").transform.parent = GameObject.Find ("belt").transform;
	GameObject.Find ("bag2").transform.parent = GameObject.Find ("belt").transform;
	GameObject.Find ("bag3").transform.parent = GameObject.Find ("belt").transform;
	yield return new WaitForSeconds(0.1f);
	// Set after reparenting, these positions are relative to belt and restore the starting layout.
	GameObject.Find ("bag1").transform.localPosition = new Vector3(4.11f, 0.48f);
	GameObject.Find ("bag2").transform.localPosition = new Vector3(6.07f, 0.41f);
	GameObject.Find ("bag3").transform.localPosition = new Vector3(8.01f, 0.41f);
	yield return new WaitForSeconds(0.1f);

	StartCoroutine("MoveBelt");
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
