/*
 * Digital output modes set per output, from Low 0 to Alarm 4.
 */
namespace GenDaq.Api.Enums
{
    public enum GhsDigitalOutMode : int
    {
        Low,
        High,
        Acquiring,
        Trigger,
        Alarm,
    }
}
