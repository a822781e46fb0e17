/*
 * Sweep recording modes per slot: Reserved 0, Normal 1, PreTrigger 2.
 */
namespace GenDaq.Api.Enums
{
    public enum GhsSweepRecordingMode : int
    {
        Reserved,
        Normal,
        PreTrigger
    }
}
