// Stand-in for the Google Play Games plug-in (not the plug-in itself): Activate prints, and the
// types that src/Com/Google/Android/Gms/Games/Stats/levelclasses.cs names are bare declarations.
using System;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static void Activate() => Console.WriteLine("playgames: activate");
    }

    public interface TokenClient { }

    public class PlayGamesLocalUser
    {
        public class PlayerStats { }
    }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration { }
}

namespace GooglePlayGames.BasicApi
{
    public enum CommonStatusCodes { }
    public enum ResponseStatus { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation { }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent { }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class PendingResult<R> { }
    public class GoogleApiClient { }
    public class Status { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class PlayerStats { }
    public class Stats_LoadPlayerStatsResultObject { }
}
