/*
 * Static tables that describe the plugin's commands. Each trackbar gets two button commands for
 * stepping up and down, plus one data command for setting its position. The two trackbar lists are
 * then gathered under display names in CommandGroupList. Static field initializers run in the
 * order they are written, so both trackbar lists exist before the group list takes references to
 * them.
 */
using System;
using System.Collections.Generic;
using VectirInterface;

namespace RemoteAppPlugin.Commands
{
    public class CommandLists
    {
        /// <summary>
        /// Enable delay given to the data-type position commands; the step buttons use 0 instead.
        /// </summary>
        private const int DefaultEnableDelay = 400;

        /// <summary>
        /// The command IDs come from casting the Commands enum values to int, so each descriptor's
        /// ID follows that enum.
        /// </summary>
        public static List<CommandDescriptor> Trackbar1Commands = new List<CommandDescriptor>()
        {
            new CommandDescriptor{ID = (int)Commands.Trackbar1Up, Name = "Trackbar 1 up", Description = "Moves Trackbar 1 up in RemoteApplication", Type = CommandType.Button, EnableDelay=0},
            new CommandDescriptor{ID = (int)Commands.Trackbar1Down, Name = "Trackbar 1 down", Description = "Moves Trackbar 1 down in RemoteApplication", Type = CommandType.Button, EnableDelay=0},
            new CommandDescriptor{ID = (int)Commands.Trackbar1PositionSet, Name = "Set Trackbar 1 position", Description ="Sets the position of Trackbar 1 in RemoteApplication", Type = CommandType.Data, EnableDelay=DefaultEnableDelay}
        };

        public static List<CommandDescriptor> Trackbar2Commands = new List<CommandDescriptor>()
        {
            new CommandDescriptor{ID = (int)Commands.Trackbar2Up, Name = "Trackbar 2 up", Description = "Moves Trackbar 2 up in RemoteApplication", Type = CommandType.Button, EnableDelay=0},
            new CommandDescriptor{ID = (int)Commands.Trackbar2Down, Name = "Trackbar 2 down", Description = "Moves Trackbar 2 down in RemoteApplication", Type = CommandType.Button, EnableDelay=0},
            new CommandDescriptor{ID = (int)Commands.Trackbar2PositionSet, Name = "Set Trackbar 2 position", Description ="Sets the position of Trackbar 2 in RemoteApplication", Type = CommandType.Data, EnableDelay=DefaultEnableDelay}
        };

        /// <summary>
        /// This field must stay below the lists it references. If it were moved above them, it
        /// would capture null when the static initializers run.
        /// </summary>
        public static List<CommandGroup> CommandGroupList = new List<CommandGroup>()
        {
            new CommandGroup{GroupName = "Trackbar 1", Commands = Trackbar1Commands},        
            new CommandGroup{GroupName = "Trackbar 2", Commands = Trackbar2Commands}        
        };
    }
}
