/*
 * Minimum pulse width choices for timer/counter channels, numbered 0 to 6 by declaration order;
 * the name, not the stored integer, carries the width.
 */
namespace GenDaq.Api.Enums
{
    public enum GhsTimerCounterDeBouncerFilterTime : int
    {
        GHSTimerCounterDeBouncerFilterTime_01us,
        GHSTimerCounterDeBouncerFilterTime_02us,
        GHSTimerCounterDeBouncerFilterTime_05us,
        GHSTimerCounterDeBouncerFilterTime_1us,
        GHSTimerCounterDeBouncerFilterTime_2us,
        GHSTimerCounterDeBouncerFilterTime_5us,
        GHSTimerCounterDeBouncerFilterTime_10us,
    }
}
