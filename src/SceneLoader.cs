/*
 * Static wrappers over SceneManager.LoadScene by value, build index or name, plus a count of
 * completed scenes kept in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneLoader
{

    public SceneToLoad sceneToLoad;
    public SceneToLoad currentScene;
    public SceneToLoad lastScene;

    public static void LoadScene(SceneToLoad loadThisScene)
    {
        SceneManager.LoadScene(loadThisScene.ToString());
    }

	public static void LoadScene(int sceneNumber)
    {
        SceneManager.LoadScene(sceneNumber);

    }

	public static void LoadScene(string sceneName)
	{
		SceneManager.LoadScene(sceneName);

	}

    /// <summary>
    /// Keyed by the loaded scene's name, where a missing key reads 0. The first completion of a
    /// scene raises NumberOfUnlockScenes by one (2 becomes 3) and saves 1 for the scene; later
    /// completions change nothing.
    /// </summary>
    public static void SceneCompletedUpdateSelectionScene()
    {
        if (PlayerPrefs.GetInt(Application.loadedLevelName) != 1)
        {
            PlayerPrefs.SetInt("NumberOfUnlockScenes", PlayerPrefs.GetInt("NumberOfUnlockScenes") + 1);
            PlayerPrefs.SetInt(Application.loadedLevelName, 1);
        }
        
    }
}
