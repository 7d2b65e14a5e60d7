/// <summary>
/// Seven banner placements, valued 0 to 6 from Bottom to Center.
/// </summary>
public enum BannerPosition
{
	Bottom,
	Top,
	TopLeft,
	TopRight,
	BottomLeft,
	BottomRight,
	Center
}
