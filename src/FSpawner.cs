/*
 * Builds the grid for a find-the-odd-one round. Each round picks one prefab pair at random and
 * fills the cells. DestroyGameObjects, called from FSpriteClick once a tap resolves, clears the
 * grid. Unless time is over, it also lays out a new grid and advances the growth counters. Those
 * counters are static, shared across instances, and reset in Update once Ftimeover is set.
 */
using System;
using System.Collections;
using UnityEngine;

public class FSpawner : MonoBehaviour
{
	public Vector3 position;
	public GameObject[] character1;
	public GameObject[] character2;
	public GameObject[] character3;
	public GameObject[] character4;
	public GameObject[] character5;
	public GameObject[] character6;
	public GameObject[] character7;
	public GameObject[] character8;
	public GameObject[] character9;
	public GameObject[] character10;
	private float offset = CCAppController.getMWidth(10f);
	private float spriteWidth = CCAppController.getMWidth(84.5f);
	private float spriteHeight =CCAppController.getMHeight(102.5f);
	int noOfRows = 2;
	int noOfColumns = 2;
	/// <summary>
	/// Sized for the largest grid, 4 by 4, because rows and columns are each capped at 4.
	/// </summary>
	GameObject[] sprites = new GameObject[16];
	float screenCenterX = Screen.width / 2;
	float screenCenterY = Screen.height / 2;
	/// <summary>
	/// Counts respawns toward the next growth step; starting at 1 makes the first respawn trigger
	/// growth.
	/// </summary>
	static int inrow = 1;
	static bool increaseColumn;
	GameObject[] character = new GameObject[2];
 public ArrayList charList = new ArrayList();
	void Start ()
	{
		
	}
	
	void Awake()
	{
		position = new Vector3 (0, 0, 0);
		CCAppController.Ftimeover = false;
		FSpriteClick.isClicked = false;
		
		charList.Add (character1);
   	charList.Add (character2);
	charList.Add (character3);
	charList.Add (character4);
	charList.Add (character5);
	charList.Add (character6);
	charList.Add (character7);
	charList.Add (character8);
	charList.Add (character9);
	charList.Add (character10);
		SpawnGameObjects ();
		
	}

	/// <summary>
	/// Index 0 of the chosen array is the common item and index 1 is the odd item. Exactly one
	/// cell, oddCell, gets the odd item.
	/// </summary>
	void SpawnGameObjects()
		{
        // Range with int bounds excludes the upper bound, so rnd is 0 to 9, one per charList
        // entry.
        int rnd = UnityEngine.Random.Range (0, 10);
		character = (GameObject[])charList[rnd];
		
		// Cells sit 2 * spriteWidth apart around the screen centre; with 2 columns, x is centerX -
		// spriteWidth and then centerX + spriteWidth.
		float startX = screenCenterX - ((noOfColumns - 1) * spriteWidth);
		float startY =screenCenterY + ((noOfRows - 1) * spriteHeight);
		int incr = 0;

		int oddCell = UnityEngine.Random.Range (0, (noOfRows * noOfColumns) );
		
		for (int i = 0; i < noOfRows; i++){
		for (int j = 0; j < noOfColumns; j++)
		{
		position = Camera.main.ScreenToWorldPoint(new Vector3(startX, startY, 10));
		if(oddCell == incr){
					sprites[incr] = Instantiate(character[1], position, Quaternion.identity);
				}else{
					sprites[incr] = Instantiate(character[0], position, Quaternion.identity);
				}
		startX = startX + (spriteWidth * 2);
		incr++;
		}
		
		
		startY = startY - (spriteHeight * 2);
		startX = screenCenterX - ((noOfColumns - 1) * spriteWidth);
		}
		
		}
		public void DestroyGameObjects()
		{
		for (int i = 0; i < sprites.Length; i++)
		{
		if (sprites[i] != null)
		{
		Destroy(sprites[i]);
		}
		}
		// Spawning comes before growing, so a new size appears only from the following round.
		if (!CCAppController.Ftimeover){
		SpawnGameObjects();
		increaseSprites();
		}
		
		}
	
	/// <summary>
	/// Grows on every second call, alternating rows then columns up to 4 each. From 2x2 (rows x
	/// columns) the steps are 3x2, 3x3, 4x3, then 4x4.
	/// </summary>
	void increaseSprites(){
		inrow++;
		if(inrow == 2){
			inrow = 0;
			if(increaseColumn){
				if(noOfColumns < 4)
				noOfColumns++;
				increaseColumn = false;
			}else{
				if(noOfRows < 4)
				noOfRows++;
				increaseColumn = true;
			}
			
		}
		}
	
	void Update () {
		if(CCAppController.Ftimeover){
			inrow = 1;
			increaseColumn = false;
			// Runs every frame while Ftimeover stays set; DestroyGameObjects then only clears and
			// never respawns.
			DestroyGameObjects();
		}
		
	}
}
