namespace PluginTemplate.Events
{
    /// <summary>
    /// Event IDs, grouped by hundreds like the command and data IDs.
    /// </summary>
    public class EventID
    {
        // Put your event enumerations here
        public const int EVENT_1 = 0;
        public const int EVENT_2 = 1;

        /// <summary>
        /// Group 2 starts at 100 so group 1 can hold up to 100 events.
        /// </summary>
        public const int EVENT_3 = 100; // Event IDs are in groups for easier enumeration
        public const int EVENT_4 = 101;
    }
}
