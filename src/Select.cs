/// <summary>
/// Three screen selections: mainmenu 0, selection 1, gameplay 2.
/// </summary>
public enum Select
{
	mainmenu,
	selection,
	gameplay
}
