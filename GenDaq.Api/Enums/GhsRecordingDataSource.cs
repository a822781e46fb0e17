/*
 * Data source for the high and low rate storage flags: SyncChannels 0, SyncRealTimeFormulas 1.
 */
namespace GenDaq.Api.Enums
{
    public enum GhsRecordingDataSource : int
    {
        SyncChannels,
        SyncRealTimeFormulas
    }
}
