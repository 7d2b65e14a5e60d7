/*
 * Platform hooks for building a token client and platform configuration, placing popups by
 * Gravity, and fetching player stats through a status-code callback.
 */
using System;
using GooglePlayGames.BasicApi;
using GooglePlayGames.OurUtils;
using GooglePlayGames.Native.PInvoke;

namespace GooglePlayGames
{
    internal interface IClientImpl
    {
        TokenClient CreateTokenClient(bool reset);

        void SetGravityForPopups(System.IntPtr apiClient, Gravity gravity);

        PlatformConfiguration CreatePlatformConfiguration(PlayGamesClientConfiguration clientConfig);

		void GetPlayerStats (IntPtr apiClientPtr, Action<CommonStatusCodes, PlayerStats> callback);
	}
}
