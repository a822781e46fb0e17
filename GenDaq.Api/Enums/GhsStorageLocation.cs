/*
 * Storage locations: Reserved 0, Remote 1, Local1 2, Local2 3.
 */
namespace GenDaq.Api.Enums
{
    public enum GhsStorageLocation : int
    {
        Reserved,
        Remote,
        Local1,
        Local2
    }
}
