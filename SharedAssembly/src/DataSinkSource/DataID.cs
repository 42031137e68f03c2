/*
 * Integer identifiers for data items: sources take 0 to 7 and sinks take 100 to 107.
 */
namespace SharedAssembly.DataSinkSource
{
    public class DataID
    {
        public const int TRACKBAR_SOURCE_1 = 0;
        public const int TRACKBAR_SOURCE_2 = 1;
        public const int TEXTBOX1_SOURCE = 2;
        public const int TEXTBOX2_SOURCE = 3;
        public const int FIXED_MENU_ITEMS_SOURCE = 4;
        public const int FIXED_MENU_SELECTION_SOURCE = 5;
        public const int DATABOUND_MENU_SELECTION_SOURCE = 6;
        public const int IMAGE_SOURCE = 7;

        /// <summary>
        /// Sinks start at 100 so they never overlap the sources. Offsets do not pair a sink with
        /// its same-named source, as FIXED_MENU_SELECTION_SOURCE 5 and FIXED_MENU_SELECTION_SINK
        /// 106 show.
        /// </summary>
        public const int TRACKBAR_SINK_1 = 100;
        public const int TRACKBAR_SINK_2 = 101;
        public const int TEXTBOX3_SINK = 102;
        public const int TEXTBOX4_SINK = 103;
        public const int DATABOUND_MENU_ITEMS_SINK = 104;
        public const int DATABOUND_MENU_SELECTION_SINK = 105;
        public const int FIXED_MENU_SELECTION_SINK = 106;
        public const int IMAGE_SINK = 107;
    }
}
