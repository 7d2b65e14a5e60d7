using System;
using GooglePlayGames.OurUtils;
using Logger = GooglePlayGames.OurUtils.Logger;

namespace GooglePlayGames
{
    /// <summary>
    /// Internal, so it is visible only within its own assembly.
    /// </summary>
    internal interface TokenClient
    {

        string GetEmail();

        /// <summary>
        /// Gets an OAuth 2 Authentication code which can be used with 3rd party services
        /// to authenticate this user.  This method should only be called after authorization is
        /// complete - after the AuthDelegate completes its call.
        /// </summary>
        string GetAuthCode();

        string GetIdToken();

        /// <summary>
        /// Returns nothing; the code arrives through the callback.
        /// </summary>
        void GetAnotherServerAuthCode(bool reAuthenticateIfNeeded, Action<string> callback);

        void Signout();


        void SetRequestAuthCode(bool flag, bool forceRefresh);

        void SetRequestEmail(bool flag);

        void SetRequestIdToken(bool flag);

        void SetWebClientId(string webClientId);
        void SetAccountName(string accountName);

        void AddOauthScopes(string[] scopes);

        void SetHidePopups(bool flag);

        bool NeedsToRun();

        /// <summary>
        /// The result comes back as an int through the callback.
        /// </summary>
        void FetchTokens(Action<int> callback);
    }
}
