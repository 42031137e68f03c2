/*
 * Integer command codes, three per trackbar (step up, step down, set position), numbered 0 to 5
 * without gaps.
 */
namespace SharedAssembly.Commands
{
    public class CommandID
    {
        public const int ADJUST_TRACKBAR1_UP = 0;
        public const int ADJUST_TRACKBAR1_DOWN = 1;
        public const int SET_TRACKBAR1_POSITION = 2;

        public const int ADJUST_TRACKBAR2_UP = 3;
        public const int ADJUST_TRACKBAR2_DOWN = 4;
        public const int SET_TRACKBAR2_POSITION = 5;
    }
}
