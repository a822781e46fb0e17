/*
 * Acquisition states from GetAcquisitionState, numbered 0 (Reserved) to 5 (Preview).
 */
namespace GenDaq.Api.Enums
{
    public enum GhsAcquisitionState : int
    {
        Reserved,
        Recording,
        Pause,
        SavingData,
        Idle,
        Preview
    }
}
