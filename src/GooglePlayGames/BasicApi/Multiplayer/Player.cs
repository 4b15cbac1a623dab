using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;
using UnityEngine;

namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// Our implementation of platform-agnostic Player object (the object that represents
    /// a participant in a particular game session).
    /// </summary>
    public class Player : PlayGamesUserProfile
    {
        /// <summary>
        /// Internal, so only this assembly creates players. All three values pass to
        /// PlayGamesUserProfile.
        /// </summary>
        internal Player(string displayName, string playerId, string avatarUrl) 
            : base(displayName, playerId, avatarUrl) {}
    }
}
