/*
 * Channel kinds; Invalid is 0, followed by analog, event and timer/counter.
 */
namespace GenDaq.Api.Enums
{
    public enum GhsChannelType : int
    {
        Invalid,
        Analog,
        Event,
        TimerCounter
    }
}
