/*
 * On/off flag used by zeroing and auto range: Disable 0, Enable 1.
 */
namespace GenDaq.Api.Enums
{
    public enum GhsEnableDisable : int
    {
        Disable,
        Enable,
    }
}
