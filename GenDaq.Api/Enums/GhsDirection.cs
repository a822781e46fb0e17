/*
 * Edge direction for triggers: RisingEdge 0, FallingEdge 1.
 */
namespace GenDaq.Api.Enums
{
    public enum GhsDirection : int
    {
        RisingEdge,
        FallingEdge,
    }
}
