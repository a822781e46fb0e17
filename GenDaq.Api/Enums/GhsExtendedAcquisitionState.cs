/*
 * Finer acquisition states than GhsAcquisitionState, and numbered differently: Idle is 1 here but
 * 4 there.
 */
namespace GenDaq.Api.Enums
{
    public enum GhsExtendedAcquisitionState : int
    {
        Reserved,
        Idle,
        Starting,
        Preview,
        Pause,
        Storing,
        Reserved1,
        Reserved2,
        Recording,
        WaitingForArm,
        WaitingForTrigger,
        Triggered
    }
}
