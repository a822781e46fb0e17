/*
 * Sync states from GetSyncStatus; Reserved is 0, so Synced is 3.
 */
namespace GenDaq.Api.Enums
{
    public enum GhsSyncStatus : int
    {
        Reserved,
        NotSynced,
        Syncing,
        Synced,
        ReSyncing,
        NoSignal,
        CoarseSynced,
        NoGMR1000,
        NoOTMC100
    }
}
