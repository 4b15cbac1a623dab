// Stand-in for the Google Play Games plugin's basic types: the response status codes and the user profile that Player builds on.
namespace GooglePlayGames.BasicApi
{
    /// <summary>Success codes are positive; failures are zero or negative.</summary>
    public enum ResponseStatus
    {
        Success = 1,
        SuccessWithStale = 2,
        Unknown = 0,
        LicenseCheckFailed = -1,
        InternalError = -2,
        NotAuthorized = -3,
        VersionUpdateRequired = -4,
        Timeout = -5,
    }

    /// <summary>A player's public profile: display name, player id and avatar URL.</summary>
    public class PlayGamesUserProfile
    {
        public string userName { get; }
        public string id { get; }
        public string AvatarURL { get; }

        public PlayGamesUserProfile(string displayName, string playerId, string avatarUrl)
        {
            userName = displayName;
            id = playerId;
            AvatarURL = avatarUrl;
        }

        public override string ToString() => "[Player: '" + userName + "' (id " + id + ")]";
    }
}
