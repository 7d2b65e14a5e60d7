/// <summary>
/// Five banner size options, valued 0 through 4 in declaration order.
/// </summary>
public enum BannerSize
{
	Banner,
	SmartBanner,
	MediumRectangle,
	IABBanner,
	Leaderboard
}
