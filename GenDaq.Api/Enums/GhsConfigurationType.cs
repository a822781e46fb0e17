/*
 * Configuration kinds for the configuration query calls: Reserved 0, User 1.
 */
namespace GenDaq.Api.Enums
{
    public enum GhsConfigurationType : int
    {
        Reserved,
        User
    }
}
