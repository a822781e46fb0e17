/*
 * Channel filter types, numbered by declaration order from Bessel 0 to FIR3dB 11.
 */
namespace GenDaq.Api.Enums
{
    public enum GhsFilterType : int
    {
        Bessel,
        Butterworth,
        Elliptic,
        FIR,
        IIR,
        Wideband,
        Bessel_AA,
        Butterworth_AA,
        SigmaDeltaWB,
        SigmaDelta,
        BandPass,
        FIR3dB,
    }
}
