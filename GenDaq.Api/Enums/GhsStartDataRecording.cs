/*
 * Start conditions numbered from 1, up to ReducedAndTriggerToMemory 4, so the default value 0
 * matches no member.
 */
namespace GenDaq.Api.Enums
{
    public enum GhsStartDataRecording : int
    {
        OnStartOfAcquisition = 1,
        WaitForTrigger,
        WaitForTriggerToMemory,
        ReducedAndTriggerToMemory
    }
}
