// Stand-in for the CoreTweet Twitter client (a sign-in service that this build cannot reach).
// It never signs in: every sign-in call fails with an exception that says so. Only the members
// that the project calls are here.
using System;

namespace CoreTweet
{
    /// <summary>
    /// The PIN sign-in calls of the Twitter client.
    /// </summary>
    public static class OAuth
    {
        private const string NotAvailable = "Twitter sign-in is not available: this build carries a stand-in for the Twitter client.";

        /// <summary>
        /// One sign-in attempt; the PIN that the user gets belongs to it.
        /// </summary>
        public class OAuthSession
        {
            /// <summary>
            /// The page where the user allows the access and reads the PIN.
            /// </summary>
            public Uri AuthorizeUri { get; private set; }
        }

        /// <summary>
        /// Starts a sign-in; the stand-in always fails.
        /// </summary>
        public static OAuthSession Authorize(string consumerKey, string consumerSecret, string oauthCallback)
        {
            throw new InvalidOperationException(NotAvailable);
        }

        /// <summary>
        /// Trades the PIN for the access tokens; the stand-in always fails.
        /// </summary>
        public static Tokens GetTokens(OAuthSession session, string pin)
        {
            throw new InvalidOperationException(NotAvailable);
        }
    }
}
