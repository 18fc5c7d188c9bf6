namespace Com.Google.Android.Gms.Games.Stats
{
    /// <summary>
    /// Loads player stats for the given client. The answer arrives later through a PendingResult.
    /// </summary>
    public interface Stats
    {
        Com.Google.Android.Gms.Common.Api.PendingResult<Stats_LoadPlayerStatsResultObject>
            loadPlayerStats(Com.Google.Android.Gms.Common.Api.GoogleApiClient arg0,bool arg1);
    }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    
    /// <summary>
    /// Adds player stats on top of the Status that every Result carries.
    /// </summary>
    public interface Stats_LoadPlayerStatsResult : global::Com.Google.Android.Gms.Common.Api.Result 
    {
        PlayerStats getPlayerStats();
    }

}


namespace Com.Google.Android.Gms.Common.Api
{

    /// <summary>
    /// Every API result exposes a Status. Callbacks are restricted to Result types, so onResult
    /// always receives one.
    /// </summary>
    public interface Result 
    {
       Status getStatus();
    }
    public interface ResultCallback<R> where R : Result
    {
     void onResult(R arg0);
    }
}
namespace GooglePlayGames
{
    /// <summary>
    /// Interface for implementation
    /// </summary>
    internal interface IClientImpl
    {
        /// <summary>
        /// Creates the platform configuration.
        /// </summary>
        /// <returns>The platform configuration.</returns>
        GooglePlayGames.Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration();

        /// <summary>
        /// Creates an implementation of the <see cref="TokenClient"/> interface.
        /// </summary>
        TokenClient CreateTokenClient(bool reset);

        /// <summary>
        /// Reports through the callback a status code together with the stats for the native client
        /// pointer.
        /// </summary>
        void GetPlayerStats(System.IntPtr apiClient, System.Action<GooglePlayGames.BasicApi.CommonStatusCodes,
                            PlayGamesLocalUser.PlayerStats> callback);
    }

    /// <summary>
    /// Progress for the given id is a double. The callback receives a bool outcome.
    /// </summary>
    internal delegate void ReportProgress(string id, double progress, System.Action<bool> callback);
}
  
namespace GooglePlayGames.BasicApi
{
    using GooglePlayGames.BasicApi.Multiplayer;

    /// <summary>
    /// Options for selecting where to read data from for operations such as
    /// loading achievements or leaderboards.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Request to read from a local cached.
        /// </summary>
        ReadCacheOrNetwork,

        /// <summary>
        /// Request to read only from a server.
        /// </summary>
        ReadNetworkOnly,
    }

    /// <summary>
    /// A callback that is invoked when an invitation is received.
    /// </summary>
    /// <remarks>An invitation can be received at any time after authentication.
    /// Games must register for this event using the
    /// PlayGamesPlatform.RegisterInvitationDelegate.
    /// </remarks>
    /// <param name="invitation">The invitation received.</param>
    /// <param name="shouldAutoAccept">If set to <c>true</c> should automatically
    /// accept this invitation.
    /// </param>
    public delegate void InvitationReceivedDelegate(
        Invitation invitation,
        bool shouldAutoAccept);

    /// <summary>
    /// Leaderboard collection.
    /// </summary>
    public enum LeaderboardCollection
    {
        /// <summary>
        /// Public scores.
        /// </summary>
        Public = 1,

        /// <summary>
        /// Social scores.
        /// </summary>
        Social = 2,
    }

    /// <summary>
    /// Leaderboard start.
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// Top scores.
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// Player centered.
        /// </summary>
        PlayerCentered = 2,
    }

    /// <summary>
    /// Leaderboard time span.
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// Daily.
        /// </summary>
        Daily = 1,

        /// <summary>
        /// Weekly.
        /// </summary>
        Weekly = 2,

        /// <summary>
        /// All time
        /// </summary>
        AllTime = 3,
    }
}
namespace GooglePlayGames.BasicApi.Events
{
    using System;
    using System.Collections.Generic;
    using GooglePlayGames.BasicApi;

    /// <summary>
    /// Fetches read from the chosen DataSource and report a ResponseStatus with the event list or a
    /// single event. IncrementEvent takes a uint, so steps cannot be negative.
    /// </summary>
    public interface IEventsClient
    {
      
        void FetchAllEvents(DataSource source, Action<ResponseStatus, List<IEvent>> callback);

        void FetchEvent(DataSource source, string eventId, Action<ResponseStatus, IEvent> callback);
     
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }

    /// <summary>
    /// Values start at 1, so default(EventVisibility), which is 0, matches no named member.
    /// </summary>
    public enum EventVisibility
    {
        /// <summary>
        /// Events that are not visible by default and will only appear in the UI once they
        /// have been revealed by gameplay.
        /// </summary>
        Hidden = 1,

        /// <summary>
        /// Events that are visible in the event screens by default.
        /// </summary>
        Revealed = 2,
    };
}
