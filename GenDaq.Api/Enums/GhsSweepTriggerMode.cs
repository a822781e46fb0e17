/*
 * Sweep trigger modes used by the calls that replace sweep stretch, numbered 0 to 2.
 */
namespace GenDaq.Api.Enums
{
    public enum GhsSweepTriggerMode : int
    {
        FirstTrigger,
        EveryTrigger,
        StopTrigger
    }
}
