/// <summary>
/// Four scene choices, Main_Menu through Store_Scene, valued 0 to 3.
/// </summary>
public enum SceneToLoad
{
	Main_Menu,
	Selection_Scene,
	GamePlay,
	Store_Scene
}
