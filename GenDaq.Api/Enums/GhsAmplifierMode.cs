/*
 * Amplifier modes; None is -1, so Basic is 0 and ThermoResistor is 7.
 */
namespace GenDaq.Api.Enums
{
    public enum GhsAmplifierMode : int
    {
        None = -1,
        Basic,
        Bridge,
        Icp,
        ThermoCouple,
        BasicSensor,
        Charge,
        Current4_20,
        ThermoResistor
    }
}
