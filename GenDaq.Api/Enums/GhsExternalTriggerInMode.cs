/*
 * Edge modes for the external trigger input; Disabled is 0.
 */
namespace GenDaq.Api.Enums
{
    public enum GhsExternalTriggerInMode : int
    {
        Disabled,
        RisingEdge,
        FallingEdge
    }
}
