using SharedAssembly.DataSinkSource;

namespace RemoteAppPlugin.DataSinkSource
{
    /// <summary>
    /// The plugin's names for the data numbers that SharedAssembly defines.
    /// </summary>
    public enum DataSources
    {
        Trackbar1Source = DataID.TRACKBAR_SOURCE_1,
        Trackbar2Source = DataID.TRACKBAR_SOURCE_2,
        TextBox1Source = DataID.TEXTBOX1_SOURCE,
        TextBox2Source = DataID.TEXTBOX2_SOURCE,
        MenuConfigurationSource = DataID.FIXED_MENU_ITEMS_SOURCE,
        MenuConfigurationSelectionSource = DataID.FIXED_MENU_SELECTION_SOURCE,
        MenuDatabindingSelectionSource = DataID.DATABOUND_MENU_SELECTION_SOURCE,
        RAImageSource = DataID.IMAGE_SOURCE
    }

    public enum DataSinks
    {
        Trackbar1Sink = DataID.TRACKBAR_SINK_1,
        Trackbar2Sink = DataID.TRACKBAR_SINK_2,
        TextBox3Sink = DataID.TEXTBOX3_SINK,
        TextBox4Sink = DataID.TEXTBOX4_SINK,
        MenuDatabindingSink = DataID.DATABOUND_MENU_ITEMS_SINK,
        MenuDatabindingSelectionSink = DataID.DATABOUND_MENU_SELECTION_SINK,
        MenuConfigurationSelectionSink = DataID.FIXED_MENU_SELECTION_SINK,
        RAImageSink = DataID.IMAGE_SINK
    }

    public class DataSinkSourceListDefs
    {
        /// <summary>
        /// The sinks the plugin asks the host to refresh when a client connects.
        /// </summary>
        public enum DataSourceTypes
        {
            ExeName = DataID.TEXTBOX3_SINK,
            AppIconFileInfo = DataID.TEXTBOX4_SINK,
            AppIconFileLocation = DataID.DATABOUND_MENU_ITEMS_SINK,
            AppIconFilename = DataID.DATABOUND_MENU_SELECTION_SINK,
            AppWindowIcon = DataID.IMAGE_SINK,
            PresetVolume = DataID.TRACKBAR_SINK_1
        }

        /// <summary>
        /// The sinks that the two "Set Trackbar position" commands set.
        /// </summary>
        public enum DataSinkTypes
        {
            PresetVolumeLower = DataID.TRACKBAR_SINK_1,
            PresetVolumeHigher = DataID.TRACKBAR_SINK_2
        }
    }
}
