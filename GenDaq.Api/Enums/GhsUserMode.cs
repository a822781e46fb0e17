/*
 * Modes for GetUserMode and SetUserMode: Reserved 0, Sweeps 1, Continuous 2, Dual 3.
 */
namespace GenDaq.Api.Enums
{
    public enum GhsUserMode : int
    {
        Reserved,
        Sweeps,
        Continuous,
        Dual
    }
}
