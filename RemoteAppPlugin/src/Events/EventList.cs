/*
 * Static tables that describe the events the plugin can raise. These are three button-click events
 * and separate checked and unchecked events for each of three check boxes. Each descriptor's ID is
 * cast from the Events enum. The two lists are gathered by name into eventGroupList, which has to
 * stay below them because static initializers run in the order they are written.
 */
using System.Collections.Generic;
using VectirInterface;

namespace RemoteAppPlugin.Events
{
    public class EventList
    {
        /// <summary>
        /// One click event for each of buttons 1 to 3.
        /// </summary>
        public static List<EventDescriptor> ButtonEventList = new List<EventDescriptor>()
        {
            new EventDescriptor{ID = (int)Events.Button1click, Name = "Button 1 clicked", Description = "Triggered when a Button 1 is clicked in RemoteApplication"},
            new EventDescriptor{ID = (int)Events.Button2click, Name = "Button 2 clicked", Description = "Triggered when a Button 2 is clicked in RemoteApplication"},
            new EventDescriptor{ID = (int)Events.Button3click, Name = "Button 3 clicked", Description = "Triggered when a Button 3 is clicked in RemoteApplication"}
        };

        /// <summary>
        /// Six entries, two per check box. Checking and unchecking are separate events, so each
        /// state change can be bound on its own.
        /// </summary>
        public static List<EventDescriptor> CheckBoxEventList = new List<EventDescriptor>()
        {
            new EventDescriptor{ID = (int)Events.CheckBox1Checked, Name="Checkbox 1 checked", Description="Triggered when Checkbox 1 is checked in RemoteApplication"},
            new EventDescriptor{ID = (int)Events.CheckBox1Unchecked, Name="Checkbox 1 unchecked", Description="Triggered when a Checkbox 1 is unchecked in RemoteApplication"},
            new EventDescriptor{ID = (int)Events.CheckBox2Checked, Name="Checkbox 2 checked", Description="Triggered when Checkbox 2 is checked in RemoteApplication"},
            new EventDescriptor{ID = (int)Events.CheckBox2Unchecked, Name="Checkbox 2 unchecked", Description="Triggered when a Checkbox 2 is unchecked in RemoteApplication"},
            new EventDescriptor{ID = (int)Events.CheckBox3Checked, Name="Checkbox 3 checked", Description="Triggered when Checkbox 3 is checked in RemoteApplication"},
            new EventDescriptor{ID = (int)Events.CheckBox3Unchecked, Name="Checkbox 3 unchecked", Description="Triggered when a Checkbox 3 is unchecked in RemoteApplication"}
    };

        /// <summary>
        /// The "Button" and "CheckBox" group names point to the lists above. Moving this field
        /// above them would capture null references.
        /// </summary>
        public static List<EventGroup> eventGroupList = new List<EventGroup>()
        {
            new EventGroup{GroupName = "Button",   Events = ButtonEventList},        
            new EventGroup{GroupName = "CheckBox", Events = CheckBoxEventList},        
        };
    }
}
