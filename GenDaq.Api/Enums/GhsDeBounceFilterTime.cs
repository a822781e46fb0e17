/*
 * Debounce choices returned by GetExternalTriggerPulseWidth, numbered 0 to 4.
 */
namespace GenDaq.Api.Enums
{
    public enum GhsDeBounceFilterTime : int
    {
        DeBounceFilterTime_05,
        DeBounceFilterTime_1,
        DeBounceFilterTime_2,
        DeBounceFilterTime_5,
        DeBounceFilterTime_10
    }
}
