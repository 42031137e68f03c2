namespace PluginTemplate.Commands
{
    /// <summary>
    /// Command IDs shared by the command lists, the extended-command switches and the
    /// standard-command switch; each ID must be unique across all groups.
    /// </summary>
    public class CommandID
    {
        // Put your command enumerations here
        public const int COMMAND_1 = 0;
        public const int COMMAND_2 = 1; // Ext command 1

        /// <summary>
        /// Group 2 starts at 100, so each group can grow to 100 IDs before clashing with the next.
        /// </summary>
        public const int COMMAND_3 = 100; // Commands should be in separate groups to the data IDs
        public const int COMMAND_4 = 101; // Ext command 2


    }
}
