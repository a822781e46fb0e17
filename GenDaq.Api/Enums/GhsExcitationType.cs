/*
 * Excitation kinds, in plain and strobed forms, numbered 0 to 5.
 */
namespace GenDaq.Api.Enums
{
    public enum GhsExcitationType : int
    {
        Voltage,
        Voltage_Sense,
        Current,
        Voltage_Strobed,
        Voltage_Sense_Strobed,
        Current_Strobed
    }
}
