/*
 * Menu and scene handlers reached by name, such as through ButtonClicked's SendMessage or Invoke:
 * they start or stop character animations, slide a container to pos, store the chosen character,
 * and load the next scene after a one-second delay. Counter and PlayBtnClick store the target
 * scene name in val, which _Delay reads when it fires, so a second call within that second changes
 * the target. PlayBtnClick also clears counter.gamePlayConter, so the counter scene picks random
 * items.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class FunctionsEvent : MonoBehaviour
{
    public GameObject[] Selection;
    public GameObject cont;
    public Vector3 pos;
    bool playStarted;
    string val;
    public GameObject Item;


    IEnumerator Start()
    {
        // Application.loadedLevel is the build index; only in scene 4 are the door sprites swapped
        // after half a second, and GameObject.Find needs both objects to exist there.
        if (Application.loadedLevel == 4)
        {
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("doorcloses").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dooropen").GetComponent<SpriteRenderer>().enabled = true;
        }



    }
    void Legs()
    {
        ProjectManager.StopSound(SoundName.walking);
        Selection[0].GetComponent<Animator>().enabled = false;
        Selection[1].GetComponent<Animator>().enabled = false;
        Selection[2].GetComponent<Animator>().enabled = false;
    }

    void SceneSelection()
    {
        Invoke("SelectionDelay", 0.5f);

    }

    void SelectionDelay()
    {
        Selection[0].SetActive(false);
        Selection[1].SetActive(true);
        iTween.MoveTo(cont, iTween.Hash("position", pos, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
    }
    void CharacterSelection(int val)
    {

        // characterSelection reads this index to show the matching character.
        PlayerPrefs.SetInt("Character", val);

        Selection[0].SetActive(false);
        Selection[1].SetActive(true);
        iTween.MoveTo(cont, iTween.Hash("position", pos, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));

    }
    void Counter(string val)
    {
        this.val = val;
        Invoke("_Delay", 1f);
    }
    void PlayBtn()
    {
        // playStarted makes Play run once; later presses do nothing.
        if (!playStarted)
        {
            playStarted = true;
            Selection[0].GetComponent<Animator>().enabled = true;
            Selection[0].transform.GetChild(0).gameObject.SetActive(true);
            Selection[0].GetComponent<ButtonClicked>().enabled = true;
        }
    }
    void _Delay()
    {
        // GetInt returns 0 when the key is unset, so unless RemoveAds is 1, Cosmetics and
        // Accessories first load CMain Scene, with the real target kept in
        // DProjectManager.loadSceneName.
        if (PlayerPrefs.GetInt("RemoveAds") != 1)
        {
            if (val == "Cosmetics" || val == "Accessories")
            {
                DProjectManager.loadSceneName = val;

                val = "CMain Scene";
            }
        }
        SceneManager.LoadScene(val);



    }
    void PlayBtnClick(string val)
    {
        Selection[0].SetActive(true);
        ProjectManager.isFromGamePlay = false;
        counter.gamePlayConter = false;
        this.val = val;
        Invoke("_Delay", 1f);


    }

    void Home()
    {

        SceneManager.LoadScene("MainMenu");

    }
    void CartOff()
    {
        GetComponent<Animator>().enabled = false;
    }
    void ObjectDragOn()
    {
        for (int i = 0; Item.transform.childCount > i; i++)
        {
            Item.transform.GetChild(i).GetComponent<BoxCollider2D>().enabled = true;
            if (Item.transform.GetChild(i).GetComponent<iTweenScaleHelper>())
                Item.transform.GetChild(i).GetComponent<iTweenScaleHelper>().enabled = true;
            if (Item.transform.GetChild(i).GetComponent<iTweenRotateHelper>())
                Item.transform.GetChild(i).GetComponent<iTweenRotateHelper>().enabled = true;
        }
    }
}
