// Stand-in for the CoreTweet Twitter client (a sign-in service that this build cannot reach):
// the tokens that a sign-in hands back. The stand-in never signs in, so none is ever made.
namespace CoreTweet
{
    /// <summary>
    /// The access granted to one account.
    /// </summary>
    public class Tokens
    {
        public string AccessToken { get; private set; }

        public string AccessTokenSecret { get; private set; }

        public string ScreenName { get; private set; }
    }
}
