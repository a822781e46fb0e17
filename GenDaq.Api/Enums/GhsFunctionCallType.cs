/*
 * Call style passed to ReadNextSnapshot: NonBlocking 0, Blocking 1.
 */
namespace GenDaq.Api.Enums
{
    public enum GhsFunctionCallType : int
    {
        NonBlocking,
        Blocking
    }
}
