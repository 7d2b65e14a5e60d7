/*
 * Initializes with an app ID and sets application-wide ad volume or mute.
 */
namespace GoogleMobileAds.Common
{
	public interface IMobileAdsClient
	{
		void Initialize(string appId);

		void SetApplicationVolume(float volume);

		void SetApplicationMuted(bool muted);
	}
}
