/*
 * Trigger arm state from GetTriggerArmState: Disarmed 0, Armed 1.
 */
namespace GenDaq.Api.Enums
{
    public enum GhsTriggerArmState : int
    {
        Disarmed,
        Armed
    }
}
