/*
 * Defines the four states a get or set command can report.
 */
namespace GenDaqApiDotNet.UserControls;

internal class GetSetCommand
{
    public enum CommandStatus
    {
        Disabled,
        Processing,
        Error,
        Successful
    }

    public GetSetCommand()
    {
    }
}
