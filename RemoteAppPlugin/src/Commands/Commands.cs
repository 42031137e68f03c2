using SharedAssembly.Commands;

namespace RemoteAppPlugin.Commands
{
    /// <summary>
    /// The plugin's names for the command numbers that SharedAssembly defines.
    /// </summary>
    public enum Commands
    {
        Trackbar1Up = CommandID.ADJUST_TRACKBAR1_UP,
        Trackbar1Down = CommandID.ADJUST_TRACKBAR1_DOWN,
        Trackbar1PositionSet = CommandID.SET_TRACKBAR1_POSITION,
        Trackbar2Up = CommandID.ADJUST_TRACKBAR2_UP,
        Trackbar2Down = CommandID.ADJUST_TRACKBAR2_DOWN,
        Trackbar2PositionSet = CommandID.SET_TRACKBAR2_POSITION
    }

    /// <summary>
    /// The extended commands: the two "Set Trackbar position" commands, whose payload is the preset value.
    /// </summary>
    public enum CommandTypes
    {
        Decrease = CommandID.SET_TRACKBAR1_POSITION,
        Increase = CommandID.SET_TRACKBAR2_POSITION
    }
}
