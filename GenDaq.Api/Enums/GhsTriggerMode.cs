/*
 * Per-channel trigger modes, from Off 0 to QualifierDual 7.
 */
namespace GenDaq.Api.Enums
{
    public enum GhsTriggerMode : int
    {
        Off,
        Basic,
        Dual,
        Window,
        DualWindow,
        Sequential,
        QualifierBasic,
        QualifierDual,
    }
}
