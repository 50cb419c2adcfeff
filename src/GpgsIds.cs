//////////////////////////////////////////////////////////////////////////
/////
///// AUTO-GENERATED; DO NOT MODIFY.
/////
//////////////////////////////////////////////////////////////////////////

public static class GPGSIds
{
    /// <summary>
    /// Leaderboard identifier; as a const, its value is compiled into any code reading it.
    /// </summary>
    public const string leaderboard_black_ice_driver = "LEADERBOARD_ID_PLACEHOLDER";
}
