/*
 * Per-channel range status from GetRangeLevelStatus: OK 0, Underrange 1, Overrange 2.
 */
namespace GenDaq.Api.Enums
{
    public enum RangeLevelStatus : int
    {
        OK,
        Underrange,
        Overrange,
    }
}
