/*
 * Declares the event catalogue that PluginTemplate.EventGroups returns, as two private descriptor
 * lists each placed in a named EventGroup. EventGroupList is declared last because static
 * initializers run in order and would otherwise capture null lists.
 */
using System.Collections.Generic;
using VectirInterface;

namespace PluginTemplate.Events
{
    public class EventLists
    {
        // Put your events here
        private static List<EventDescriptor> EventGroup1 = new List<EventDescriptor> {
            new EventDescriptor {
                // EVENT_1 and EVENT_2 take IDs 0 and 1, and the second group starts at 100.
                ID = EventID.EVENT_1,
                Name = "Event 1",
                Description = "Event 1 description"
            },

            new EventDescriptor
            {
                ID = EventID.EVENT_2,
                Name = "Event 2",
                Description = "Event 2 description"
            }
        };

        private static List<EventDescriptor> EventGroup2 = new List<EventDescriptor> {

            new EventDescriptor {
                ID = EventID.EVENT_3,
                Name = "Event 3",
                Description = "Event 3 description"
            },

            new EventDescriptor
            {
                ID = EventID.EVENT_4,
                Name = "Event 4",
                Description = "Event 4 description",
            }
        };

        /// <summary>
        /// The groups share the list objects above rather than copies of them.
        /// </summary>
        public static List<EventGroup> EventGroupList = new List<EventGroup>
        {   
            new EventGroup
            {
                GroupName = "Event Group 1",
                Events = EventGroup1
            },

            new EventGroup
            {
                GroupName = "Event Group 2",
                Events = EventGroup2
            }            
        };
            
    }
}
