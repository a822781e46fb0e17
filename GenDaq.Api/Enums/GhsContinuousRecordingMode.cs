/*
 * Continuous recording modes per slot, from Reserved 0 to StopOnTrigger 4.
 */
namespace GenDaq.Api.Enums
{
    public enum GhsContinuousRecordingMode : int
    {
        Reserved,
        Standard,
        Circular,
        Limited,
        StopOnTrigger,
    }
}
