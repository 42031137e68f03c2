/*
 * Integer event codes: buttons use 0 to 2, and checkboxes start at 100 in checked/unchecked pairs,
 * with checked even and unchecked odd.
 */
namespace SharedAssembly.Events
{
    public class EventID
    {
        public const int BUTTON_1_CLICK = 0;
        public const int BUTTON_2_CLICK = 1;
        public const int BUTTON_3_CLICK = 2;

        public const int CHECKBOX_1_CHECKED = 100;
        public const int CHECKBOX_1_UNCHECKED = 101;
        public const int CHECKBOX_2_CHECKED = 102;
        public const int CHECKBOX_2_UNCHECKED = 103;
        public const int CHECKBOX_3_CHECKED = 104;
        public const int CHECKBOX_3_UNCHECKED = 105;
    }
}
