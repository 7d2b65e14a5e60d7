/// <summary>
/// Two screen orientations, Portrait as 0 and LandScape as 1.
/// </summary>
public enum ResolutionType
{
	Portrait,
	LandScape
}
