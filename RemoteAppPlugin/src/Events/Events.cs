/*
 * Each member takes its value straight from SharedAssembly's EventID, so casting between Events
 * and EventID keeps the number unchanged, and RemoteApplication's DataType uses the same numbers.
 */
using SharedAssembly.Events;

namespace RemoteAppPlugin.Events
{
    /// <summary>
    /// The plugin's names for the event numbers that SharedAssembly defines.
    /// </summary>
    public enum Events
    {
        Button1click = EventID.BUTTON_1_CLICK,
        Button2click = EventID.BUTTON_2_CLICK,
        Button3click = EventID.BUTTON_3_CLICK,
        CheckBox1Checked = EventID.CHECKBOX_1_CHECKED,
        /// <summary>
        /// Each checkbox gets two members, one per state, so a toggle is reported by which number
        /// is raised rather than by a value.
        /// </summary>
        CheckBox1Unchecked = EventID.CHECKBOX_1_UNCHECKED,
        CheckBox2Checked = EventID.CHECKBOX_2_CHECKED,
        CheckBox2Unchecked = EventID.CHECKBOX_2_UNCHECKED,
        CheckBox3Checked = EventID.CHECKBOX_3_CHECKED,
        CheckBox3Unchecked = EventID.CHECKBOX_3_UNCHECKED
    }
}
