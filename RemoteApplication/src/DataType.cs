/*
 * One enum gathers the numbers of four SharedAssembly tables (data sources, data sinks, events and
 * commands), so the client can name everything it sends or receives with a single type.
 */
using SharedAssembly.Commands;
using SharedAssembly.DataSinkSource;
using SharedAssembly.Events;

namespace RemoteApplication
{
    /// <summary>
    /// The client's names for the data, event and command numbers that SharedAssembly defines.
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// Client-prefixed members and the FixedMenu pair name what the client itself sends, with
        /// its trackbars, text boxes, menus and image as sources.
        /// </summary>
        ClientTrackbar1 = DataID.TRACKBAR_SOURCE_1,
        ClientTrackbar2 = DataID.TRACKBAR_SOURCE_2,
        ClientTextBox1 = DataID.TEXTBOX1_SOURCE,
        ClientTextBox2 = DataID.TEXTBOX2_SOURCE,
        FixedMenu = DataID.FIXED_MENU_ITEMS_SOURCE,
        FixedMenuItemSelected = DataID.FIXED_MENU_SELECTION_SOURCE,
        ClientDataboundMenuItemSelected = DataID.DATABOUND_MENU_SELECTION_SOURCE,
        ClientImage = DataID.IMAGE_SOURCE,

        /// <summary>
        /// Server-prefixed members and the databound menu name what the plugin fills on the client;
        /// ServerTextbox1 and ServerTextbox2 carry the TEXTBOX3 and TEXTBOX4 sinks, which the tests
        /// read from textBox3 and textBox4.
        /// </summary>
        ServerTrackbar1 = DataID.TRACKBAR_SINK_1,
        ServerTrackbar2 = DataID.TRACKBAR_SINK_2,
        ServerTextbox1 = DataID.TEXTBOX3_SINK,
        ServerTextbox2 = DataID.TEXTBOX4_SINK,
        DataboundMenu = DataID.DATABOUND_MENU_ITEMS_SINK,
        DataboundMenuItemSelected = DataID.DATABOUND_MENU_SELECTION_SINK,
        ServerFixedMenuItemSelected = DataID.FIXED_MENU_SELECTION_SINK,
        ServerImage = DataID.IMAGE_SINK,

        ClientButton1 = EventID.BUTTON_1_CLICK,
        ClientButton2 = EventID.BUTTON_2_CLICK,
        ClientButton3 = EventID.BUTTON_3_CLICK,
        ClientCheckBox1Checked = EventID.CHECKBOX_1_CHECKED,
        ClientCheckBox1Unchecked = EventID.CHECKBOX_1_UNCHECKED,
        ClientCheckBox2Checked = EventID.CHECKBOX_2_CHECKED,
        ClientCheckBox2Unchecked = EventID.CHECKBOX_2_UNCHECKED,
        ClientCheckBox3Checked = EventID.CHECKBOX_3_CHECKED,
        ClientCheckBox3Unchecked = EventID.CHECKBOX_3_UNCHECKED,

        /// <summary>
        /// Only the four step commands have members here; the two SET_TRACKBAR position commands
        /// that the plugin's Commands enum names have none.
        /// </summary>
        ServerTrackbar1Up = CommandID.ADJUST_TRACKBAR1_UP,
        ServerTrackbar1Down = CommandID.ADJUST_TRACKBAR1_DOWN,
        ServerTrackbar2Up = CommandID.ADJUST_TRACKBAR2_UP,
        ServerTrackbar2Down = CommandID.ADJUST_TRACKBAR2_DOWN
    }
}
