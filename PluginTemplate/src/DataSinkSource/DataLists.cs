/*
 * Builds the data catalogues that PluginTemplate.DataSourceGroups and DataSinkGroups return: four
 * private descriptor lists, two for sources and two for sinks, each wrapped in a named DataGroup.
 * The public group lists must follow the private lists they reference, because static initializers
 * run in textual order and an earlier position would capture null. Sources and sinks reuse the
 * same numbers (0, 1, 100, 101), so an ID only names an entry together with its direction.
 */
using System.Collections.Generic;
using VectirInterface;

namespace PluginTemplate.DataSinkSource
{
    public class DataLists
    {
        // Put your data source/sinks here
        private static List<DataDescriptor> DatasourceGroup1 = new List<DataDescriptor> {
            new DataDescriptor
            {
                // DataType states each value's type: this source carries an int, the next one a
                // string.
                ID = DataID.DATASOURCE_1,
                Name = "Datasource 1",
                Description = "Datasource 1 description",
                DataType = typeof(int)
            },

            new DataDescriptor
            {
                ID = DataID.DATASOURCE_2,
                Name = "Datasource 2",
                Description = "Datasource 2 description",
                DataType = typeof(string)
            },

        };

        private static List<DataDescriptor> DatasourceGroup2 = new List<DataDescriptor> {
            new DataDescriptor
            {
                // IDs 100 and 101 fall to the default branch of RefreshDataSource's outer switch
                // and are matched in its nested switch.
                ID = DataID.DATASOURCE_3,
                Name = "Datasource 3",
                Description = "Datasource 3 description",
                DataType = typeof(int)
            },

            new DataDescriptor
            {
                ID = DataID.DATASOURCE_4,
                Name = "Datasource 4",
                Description = "Datasource 4 description",
                DataType = typeof(string)
            },
            
        };

        private static List<DataDescriptor> DatasinkGroup1 = new List<DataDescriptor> {
            new DataDescriptor
            {
                // DATASINK_1 (0) is int-typed, and PluginTemplate.SetIntegerData returns true for
                // it; the string-typed DATASINK_2 (1) is matched by SetStringData instead.
                ID = DataID.DATASINK_1,
                Name = "Datasink 1",
                Description = "Datasink 1 description",
                DataType = typeof(int)
            },

            new DataDescriptor
            {
                ID = DataID.DATASINK_2,
                Name = "Datasink 2",
                Description = "Datasink 2 description",
                DataType = typeof(string)
            },
            
        };

        private static List<DataDescriptor> DatasinkGroup2 = new List<DataDescriptor> {
            new DataDescriptor
            {
                // The same pairing holds here: SetIntegerData accepts 100 and SetStringData
                // accepts 101, and any other ID makes them return false.
                ID = DataID.DATASINK_3,
                Name = "Datasink 3",
                Description = "Datasink 3 description",
                DataType = typeof(int)
            },

            new DataDescriptor
            {
                ID = DataID.DATASINK_4,
                Name = "Datasink 4",
                Description = "Datasink 4 description",
                DataType = typeof(string)
            },
            
        };

        /// <summary>
        /// Entries in this list are sources only; a sink with the same numeric ID lives in
        /// DataSinkGroups.
        /// </summary>
        public static List<DataGroup> DataSourceGroups = new List<DataGroup>{
            new DataGroup{
                GroupName = "Datasource group 1",
                DataList = DatasourceGroup1
            },
            new DataGroup{
                GroupName = "Datasource group 2",
                DataList = DatasourceGroup2
            }            
        };

        public static List<DataGroup> DataSinkGroups = new List<DataGroup>{
            new DataGroup{
                GroupName = "Datasink group 1",
                DataList = DatasinkGroup1
            },
            new DataGroup{
                GroupName = "Datasink group 2",
                DataList = DatasinkGroup2
            }            
        };
    }
}
