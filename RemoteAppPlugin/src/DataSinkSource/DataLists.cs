/*
 * Static tables that describe each value the plugin exchanges. Sinks take values into the remote
 * application and sources supply values from it. Every descriptor pairs an ID, cast from the
 * DataSinks or DataSources enum, with a display name, a description and the .NET type of the
 * value. The per-control lists are then gathered into DataSourceGroups and DataSinkGroups by name.
 * Both group lists reference the earlier fields, so they have to stay last, because static
 * initializers run in the order they are written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VectirInterface;

namespace RemoteAppPlugin.DataSinkSource
{
    public class DataLists
    {
        /// <summary>
        /// Both trackbar sinks carry int values. The 0 - 100 range appears only in the description
        /// text; nothing in this table restricts the value.
        /// </summary>
        public static List<DataDescriptor> TrackbarDataSinks = new List<DataDescriptor>()
        {
            new DataDescriptor
            {ID = (int)DataSinks.Trackbar1Sink, 
             Name = "Trackbar 1 Sink", 
             Description = "Sets the position of trackbar 1 in the remote application. Range: 0 - 100.", 
             DataType = typeof(int)
            },
            new DataDescriptor
            {ID = (int)DataSinks.Trackbar2Sink, 
             Name = "Trackbar 2 Sink", 
             Description = "Sets the position of trackbar 2 in the remote application. Range: 0 - 100.", 
             DataType = typeof(int)
            }
        };

        /// <summary>
        /// Read-side counterparts of the trackbar sinks, also typed int with the same stated 0 -
        /// 100 range.
        /// </summary>
        public static List<DataDescriptor> TrackbarDataSources = new List<DataDescriptor>()
        {
            new DataDescriptor
            {ID = (int)DataSources.Trackbar1Source, 
             Name = "Trackbar 1 Source", 
             Description = "Integer value that indicates the position of Trackbar 1. Range: 0 - 100.", 
             DataType = typeof(int)
            },
            new DataDescriptor
            {ID = (int)DataSources.Trackbar2Source, 
             Name = "Trackbar 2 Source", 
             Description = "Integer value that indicates the position of Trackbar 2. Range: 0 - 100.", 
             DataType = typeof(int)
            }
        };

        /// <summary>
        /// Text box sinks cover TextBox 3 and 4, while the sources below cover TextBox 1 and 2. So
        /// no text box appears as both a sink and a source here.
        /// </summary>
        public static List<DataDescriptor> TextBoxDataSinks = new List<DataDescriptor>()
        {
            new DataDescriptor
            {ID = (int)DataSinks.TextBox3Sink, 
             Name = "TextBox 3 Sink", 
             Description = "Sets TextBox 3 text in RemoteApplication", 
             DataType = typeof(string)
            },
            new DataDescriptor
            {ID = (int)DataSinks.TextBox4Sink, 
             Name = "TextBox 4 Sink", 
             Description = "Sets TextBox 4 text in RemoteApplication", 
             DataType = typeof(string)
            }
        };

        /// <summary>
        /// Sources that read the text of TextBox 1 and 2 as strings.
        /// </summary>
        public static List<DataDescriptor> TextBoxDataSources = new List<DataDescriptor>()
        {
            new DataDescriptor
            {ID = (int)DataSources.TextBox1Source, 
             Name = "TextBox 1 Source", 
             Description = "Gets TextBox 1 text in RemoteApplication", 
             DataType = typeof(string)
            },
            new DataDescriptor
            {ID = (int)DataSources.TextBox2Source, 
             Name = "TextBox 2 Source", 
             Description = "Gets TextBox 2 text in RemoteApplication", 
             DataType = typeof(string)
            }
        };

        /// <summary>
        /// Three menu sinks, all typed string: one fills the databound menu's items, and two select
        /// an item, one in the fixed menu and one in the databound menu.
        /// </summary>
        public static List<DataDescriptor> MenuDataSinks = new List<DataDescriptor>()
        {
            new DataDescriptor
            {ID = (int)DataSinks.MenuDatabindingSink, 
             Name = "Databound Menu Items Sink", 
             Description = "Sets the items in the databound menu in RemoteApplication", 
             DataType = typeof(string)
            },
            new DataDescriptor
            {ID = (int)DataSinks.MenuConfigurationSelectionSink, 
             Name = "Fixed Menu Selection Sink", 
             Description = "Selects a menu item in the fixed menu in RemoteApplication", 
             DataType = typeof(string)
            },
            new DataDescriptor
            {ID = (int)DataSinks.MenuDatabindingSelectionSink, 
             Name = "Databound Menu Selection Sink", 
             Description = "Selects a menu item in the databound menu in RemoteApplication", 
             DataType = typeof(string)
            },
        };

        /// <summary>
        /// Of all the descriptors in this class, only the fixed menu items source uses
        /// List&lt;string&gt;. The two selection sources report a selected item's name as a plain
        /// string.
        /// </summary>
        public static List<DataDescriptor> MenuDataSources = new List<DataDescriptor>()
        {
            new DataDescriptor
            {ID = (int)DataSources.MenuConfigurationSource, 
             Name = "Fixed Menu Items Source", 
             Description = "Supplies items from the fixed menu in RemoteApplication", 
             DataType = typeof(List<string>)
            },
            new DataDescriptor
            {ID = (int)DataSources.MenuConfigurationSelectionSource, 
             Name = "Fixed Menu Selection Source", 
             Description = "The name of the selected item in the fixed menu in RemoteApplication", 
             DataType = typeof(string)
            },
            new DataDescriptor
            {ID = (int)DataSources.MenuDatabindingSelectionSource, 
             Name = "Databound Menu Selection Source", 
             Description = "The name of the selected item in the databound menu in RemoteApplication", 
             DataType = typeof(string)
            }
        };

        /// <summary>
        /// An image source typed System.Drawing.Image; the matching sink follows.
        /// </summary>
        public static List<DataDescriptor> ImageDataSources = new List<DataDescriptor>()
        {
            new DataDescriptor
            {ID = (int)DataSources.RAImageSource, 
             Name = "RemoteApplication Image Source", 
             Description = "Supplies an image read from file in RemoteApplication", 
             DataType = typeof(System.Drawing.Image)
            }
        };

        /// <summary>
        /// A single sink that sets the databound image, using the same Image type as the source
        /// above.
        /// </summary>
        public static List<DataDescriptor> ImageDataSinks = new List<DataDescriptor>()
        {
            new DataDescriptor
            {ID = (int)DataSinks.RAImageSink, 
             Name = "RemoteApplication Image Sink", 
             Description = "Sets the databound image in RemoteApplication", 
             DataType = typeof(System.Drawing.Image)
            }
        };

        /// <summary>
        /// Source groups shown by name. The order is Trackbar, Textbox, Menus, Images.
        /// </summary>
        public static List<DataGroup> DataSourceGroups = new List<DataGroup>()
        {
            new DataGroup{GroupName = "Trackbar", DataList = TrackbarDataSources},        
            new DataGroup{GroupName = "Textbox", DataList = TextBoxDataSources},        
            new DataGroup{GroupName = "Menus", DataList = MenuDataSources},        
            new DataGroup{GroupName = "Images", DataList = ImageDataSources},        
        };

        /// <summary>
        /// Uses the same group names in the same order as DataSourceGroups, but each name points to
        /// the sink list instead of the source list.
        /// </summary>
        public static List<DataGroup> DataSinkGroups = new List<DataGroup>()
        {
            new DataGroup{GroupName = "Trackbar", DataList = TrackbarDataSinks},        
            new DataGroup{GroupName = "Textbox", DataList = TextBoxDataSinks},        
            new DataGroup{GroupName = "Menus", DataList = MenuDataSinks},        
            new DataGroup{GroupName = "Images", DataList = ImageDataSinks},        
        };
    }
}
