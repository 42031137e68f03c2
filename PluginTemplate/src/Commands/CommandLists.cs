/*
 * Declares the static command catalogue that PluginTemplate.CommandGroups hands to the host, as
 * two descriptor lists each wrapped in a named CommandGroup. Standard IDs are run by
 * RunStandardCommand, while ExtendedOptionSelection IDs go through GetExtendedCommand,
 * EditExtendedCommand and RunExtendedCommand. Static initializers run in textual order, so
 * CommandGroupList must stay below the group lists or it would capture null.
 */
using System;
using System.Collections.Generic;
using VectirInterface;

namespace PluginTemplate.Commands
{
    public class CommandLists
    {
        // Put your commands here
        private const int DefaultCmndEnableDelay = 400;
        private const int RepeatedCmndEnableDelay = 0;

        public static List<CommandDescriptor> Group1Commands = new List<CommandDescriptor> {
            #region Group 1
            new CommandDescriptor {
                // COMMAND_1 (0) is Standard, so GetExtendedCommand returns null for it and
                // RunStandardCommand logs it and returns true.
                ID = CommandID.COMMAND_1,
                Name = "Command 1",
                Description = "Command 1 description",
                Type = CommandType.Standard,
                EnableDelay = DefaultCmndEnableDelay,
            },

            new CommandDescriptor
            {
                ID = CommandID.COMMAND_2,
                Name = "Command 2",
                Description = "Command 2 description",
                Type = CommandType.ExtendedOptionSelection,
                EnableDelay = DefaultCmndEnableDelay,
            },
        #endregion
        };

        public static List<CommandDescriptor> Group2Commands = new List<CommandDescriptor> {
            #region Group 2
            new CommandDescriptor {
                // COMMAND_3 starts at 100, leaving room for more group 1 IDs after 0 and 1.
                ID = CommandID.COMMAND_3,
                Name = "Command 3",
                Description = "Command 3 description",
                Type = CommandType.Standard,
                EnableDelay = DefaultCmndEnableDelay,
            },

            new CommandDescriptor
            {
                ID = CommandID.COMMAND_4,
                Name = "Command 4",
                Description = "Command 4 description",
                Type = CommandType.ExtendedOptionSelection,
                EnableDelay = DefaultCmndEnableDelay,
            },
        #endregion
        };        
        
        /// <summary>
        /// The groups hold references to the same list objects, so a descriptor added to
        /// Group1Commands at run time also appears in Group 1.
        /// </summary>
        public static List<CommandGroup> CommandGroupList = new List<CommandGroup>
        {   
            new CommandGroup
            {
                GroupName = "Group 1",
                Commands = Group1Commands                
            },

            new CommandGroup
            {
                GroupName = "Group 2",
                Commands = Group2Commands
            }
            
        };
            
    }
}
