/*
 * Channel input coupling choices, from SingleEndedPositive 0 to FloatingDifferential 4.
 */
namespace GenDaq.Api.Enums
{
    public enum GhsInputCoupling : int
    {
        SingleEndedPositive,
        SingleEndedNegative,
        Differential,
        Current,
        FloatingDifferential,
    }
}
