/*
 * Timer/counter modes: RPM, frequency, count and angle, each in unidirectional, bidirectional or
 * quadrature form, with reference-position variants for angle, numbered 0 to 14.
 */
namespace GenDaq.Api.Enums
{
    public enum GhsTimerCounterMode : int
    {
        RPMUniDirectional,
        RPMBiDirectional,
        RPMQuadrature,
        FrequencyUniDirectional,
        FrequencyBiDirectional,
        FrequencyQuadrature,
        CountUniDirectional,
        CountBiDirectional,
        CountQuadrature,
        AngleQuadrature,
        AngleQuadratureWithRefPos,
        AngleUniDirectional,
        AngleUniDirectionalWithRefPos,
        AngleBiDirectional,
        AngleBiDirectionalWithRefPos
    }
}
