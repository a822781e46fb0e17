/*
 * Stop conditions from GetStopDataRecording, numbered from 1, so 0 matches no member.
 */
namespace GenDaq.Api.Enums
{
    public enum GhsStopDataRecording : int
    {
        StopAcquisition = 1,
        FirstTrigger,
        ReTrigger,
        StopTrigger
    }
}
