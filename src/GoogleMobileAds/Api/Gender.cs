/*
 * Three gender values; Unknown is 0, the default for the type.
 */
namespace GoogleMobileAds.Api
{
	public enum Gender
	{
		Unknown,
		Male,
		Female
	}
}
