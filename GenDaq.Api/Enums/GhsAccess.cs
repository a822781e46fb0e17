/*
 * Access level a connection reports, with ReadOnly 0 and ReadWrite 1.
 */
namespace GenDaq.Api.Enums
{
    public enum GhsAccess : int
    {
        ReadOnly,
        ReadWrite
    }
}
