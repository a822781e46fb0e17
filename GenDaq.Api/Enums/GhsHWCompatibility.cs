/*
 * Hardware compatibility reported for a configuration: Incompatible 0, Compatible 1.
 */
namespace GenDaq.Api.Enums
{
    public enum GhsHWCompatibility : int
    {
        Incompatible,
        Compatible,
    }
}
