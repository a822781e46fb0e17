/*
 * Signal coupling choices read and set per channel, numbered by declaration order from GND 0 to
 * Charge 16; reordering the members changes the stored numbers.
 */
namespace GenDaq.Api.Enums
{
    public enum GhsSignalCoupling : int
    {
        GND,
        DC,
        AC,
        DC_RMS,
        AC_RMS,
        DC_Frequency,
        AC_Frequency,
        DC_TrueRMS,
        AC_TrueRMS,
        DC_ExternalProbe,
        AC_ExternalProbe,
        Reference,
        ZeroReset,
        SinglePrecision,
        DoublePrecision,
        QuadPrecision,
        Charge,
    }
}
