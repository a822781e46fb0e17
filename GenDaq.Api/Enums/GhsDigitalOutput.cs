/*
 * Selects one of the two digital outputs: Output1 is 0, Output2 is 1.
 */
namespace GenDaq.Api.Enums
{
    public enum GhsDigitalOutput : int
    {
        Output1,
        Output2,
    }
}
