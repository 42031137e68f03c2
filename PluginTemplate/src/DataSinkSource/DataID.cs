namespace PluginTemplate.DataSinkSource
{
    /// <summary>
    /// Sources and sinks reuse the same numbers, so an ID means something only together with its
    /// direction.
    /// </summary>
    public class DataID
    {
        // Put your data source identifiers here
        public const int DATASOURCE_1 = 0;
        public const int DATASOURCE_2 = 1;

        /// <summary>
        /// Source group 2 starts at 100, matching the command ID grouping.
        /// </summary>
        public const int DATASOURCE_3 = 100; // Data IDs are in groups for easier enumeration and set/get access
        public const int DATASOURCE_4 = 101;

        // Put you data sink identifiers here
        public const int DATASINK_1 = 0;
        public const int DATASINK_2 = 1;

        /// <summary>
        /// Sink group 2 starts at 100, as with the sources.
        /// </summary>
        public const int DATASINK_3 = 100;
        public const int DATASINK_4 = 101;

    }
}
