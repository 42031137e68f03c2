/*
 * Tests both plugins directly through IVectir in the test domain, with no client. Each plugin is
 * built through Initialised, which binds an in-memory setting store and a log of PluginLogEvent
 * messages held in instance fields. xUnit creates a new instance per test, so both start empty in
 * every test. Describes checks the descriptive properties and the flat ID sequence taken from
 * commands, events, data sources and data sinks in that order. The other tests check which IDs
 * each plugin accepts, and what it returns or logs for the rest.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SharedAssembly.DataSinkSource;
using SharedAssembly.Events;
using VectirInterface;
using Xunit;

namespace RemoteControl.Tests
{
    /// <summary>
    /// The two plugins as the host sees them before any client joins.
    /// </summary>
    public class PluginTests
    {
        /// <summary>
        /// Shared by every plugin initialised in the same test, so a second plugin sees what the
        /// first one saved.
        /// </summary>
        private readonly Dictionary<string, string> settings = new Dictionary<string, string>();
        private readonly List<string> log = new List<string>();

        /// <summary>
        /// Binds the delegates before Initialise, so settings read or saved during it go through
        /// this dictionary.
        /// </summary>
        private T Initialised<T>(T plugin) where T : IVectir
        {
            plugin.BindGetSettingDelegate(key => settings.TryGetValue(key, out string value) ? value : null);
            plugin.BindSaveSettingDelegate((key, value) => { settings[key] = value; return true; });
            plugin.PluginLogEvent += (sender, e) => log.Add(e.Message);
            plugin.Initialise();
            return plugin;
        }

        private static int[] Ids(IVectir plugin)
        {
            // Concatenates in a fixed order, and Assert.Equal compares sequences, so both order
            // and repeats matter. PluginTemplate's 0,1,100,101 appears four times, once per group
            // kind.
            return plugin.CommandGroups.SelectMany(g => g.Commands.Select(c => c.ID))
                .Concat(plugin.EventGroups.SelectMany(g => g.Events.Select(e => e.ID)))
                .Concat(plugin.DataSourceGroups.SelectMany(g => g.DataList.Select(d => d.ID)))
                .Concat(plugin.DataSinkGroups.SelectMany(g => g.DataList.Select(d => d.ID))).ToArray();
        }

        private static void Describes(IVectir plugin, string name, int id, PluginType type, int[] ids)
        {
            Assert.Equal(name, plugin.PluginName);
            Assert.Equal("Zenrimex Technology", plugin.Author);
            Assert.Equal(id, plugin.PluginID);
            Assert.Equal(type, plugin.TypeOfPlugin);
            Assert.NotNull(plugin.Icon);
            // The expected release date is the last write time of the plugin's own assembly file.
            Assert.Equal(File.GetLastWriteTime(plugin.GetType().Assembly.Location), plugin.ReleaseDate);
            Assert.Equal(ids, Ids(plugin));
        }

        [Fact]
        public void RemoteAppPluginKeepsItsSettingAndDescribesItself()
        {
            // Set before Initialise so the plugin finds a value; the next check confirms it is
            // kept as is.
            settings["ClientAppLocation"] = "Network";
            RemoteAppPlugin.RemoteAppPlugin plugin = Initialised(new RemoteAppPlugin.RemoteAppPlugin());
            Assert.Equal("Network", settings["ClientAppLocation"]);
            // Six command IDs, nine event constants, data sources 0 to 7, then eight sink
            // constants.
            Describes(plugin, "Remote Application", 50000, PluginType.Application, new[] {
                0, 1, 2, 3, 4, 5,
                EventID.BUTTON_1_CLICK, EventID.BUTTON_2_CLICK, EventID.BUTTON_3_CLICK, EventID.CHECKBOX_1_CHECKED, EventID.CHECKBOX_1_UNCHECKED,
                EventID.CHECKBOX_2_CHECKED, EventID.CHECKBOX_2_UNCHECKED, EventID.CHECKBOX_3_CHECKED, EventID.CHECKBOX_3_UNCHECKED,
                0, 1, 2, 3, 4, 5, 6, 7,
                DataID.TRACKBAR_SINK_1, DataID.TRACKBAR_SINK_2, DataID.TEXTBOX3_SINK, DataID.TEXTBOX4_SINK,
                DataID.DATABOUND_MENU_ITEMS_SINK, DataID.FIXED_MENU_SELECTION_SINK, DataID.DATABOUND_MENU_SELECTION_SINK, DataID.IMAGE_SINK });
        }

        [Fact]
        public void RemoteAppPluginRefusesDataWithoutAServerAndTheSettersItDoesNotUse()
        {
            RemoteAppPlugin.RemoteAppPlugin plugin = Initialised(new RemoteAppPlugin.RemoteAppPlugin());
            // With no server these setters return false even for sink IDs the plugin declares; the
            // remaining calls return false for the IDs given here.
            Assert.False(plugin.SetStringData(DataID.TEXTBOX3_SINK, "x"));
            Assert.False(plugin.SetIntegerData(DataID.TRACKBAR_SINK_1, 1));
            Assert.False(plugin.RunStandardCommand(0));
            Assert.False(plugin.RefreshDataSource(DataID.TEXTBOX1_SOURCE));
            Assert.False(plugin.SetBooleanData(DataID.TRACKBAR_SINK_1, true));
            Assert.False(plugin.SetIntegerList(DataID.TRACKBAR_SINK_1, new List<int> { 1 }));
            Assert.False(plugin.SetObjectData(DataID.TEXTBOX3_SINK, "x"));
        }

        [Fact]
        public void PluginTemplateDefaultsItsSettingAndDescribesItself()
        {
            PluginTemplate.PluginTemplate plugin = Initialised(new PluginTemplate.PluginTemplate());
            // No value existed, so Initialise saved "Value1" through the save delegate.
            Assert.Equal("Value1", settings["ExampleSetting"]);
            Describes(plugin, "Plugin Template", 50001, PluginType.Tool, new[] { 0, 1, 100, 101, 0, 1, 100, 101, 0, 1, 100, 101, 0, 1, 100, 101 });

            // A value already present survives a second Initialise unchanged.
            settings["ExampleSetting"] = "Value2";
            Initialised(new PluginTemplate.PluginTemplate());
            Assert.Equal("Value2", settings["ExampleSetting"]);
        }

        [Fact]
        public void PluginTemplateRunsItsStandardCommands()
        {
            PluginTemplate.PluginTemplate plugin = Initialised(new PluginTemplate.PluginTemplate());
            Assert.True(plugin.RunStandardCommand(0));
            Assert.True(plugin.RunStandardCommand(100));
            // ID 1 is not run, so the log holds only two lines: 0 logs command 1 and 100 logs
            // command 3.
            Assert.False(plugin.RunStandardCommand(1));
            Assert.Equal(new[] { "Running command 1", "Running command 3" }, log);
        }

        [Fact]
        public void PluginTemplateBuildsEditsAndRunsItsExtendedCommands()
        {
            PluginTemplate.PluginTemplate plugin = Initialised(new PluginTemplate.PluginTemplate());
            ExtendedCommand command2 = plugin.GetExtendedCommand(1);
            Assert.Equal(123, command2.Payload.Single().IntegerData);
            // Editing ID 1 raises the integer payload from 123 to 124 and sets CommandUpdated.
            Assert.Equal(124, plugin.EditExtendedCommand(1, command2).Payload[0].IntegerData);
            Assert.True(command2.CommandUpdated);

            ExtendedCommand command4 = plugin.GetExtendedCommand(101);
            Assert.Equal(new[] { "Payload string 1", "Payload string 2" }, command4.Payload.Select(p => p.StringData));
            // The edit changes command4's own payload strings, since they are checked on the same
            // object without reassigning.
            plugin.EditExtendedCommand(101, command4);
            Assert.Equal(new[] { "Payload string 1 edited", "Payload string 2 edited" }, command4.Payload.Select(p => p.StringData));

            Assert.True(plugin.RunExtendedCommand(1, command2.Payload));
            Assert.True(plugin.RunExtendedCommand(101, command4.Payload));
            Assert.Equal(new[] { "COMMAND_2 payload = 124", "COMMAND_4 payload[0] = Payload string 1 edited", "COMMAND_4 payload[1] = Payload string 2 edited" }, log);

            // ID 0 has no extended command: Get returns null, Edit hands back the same object with
            // CommandUpdated still false, and Run returns false.
            Assert.Null(plugin.GetExtendedCommand(0));
            ExtendedCommand unknown = new ExtendedCommand { Payload = command2.Payload };
            Assert.Same(unknown, plugin.EditExtendedCommand(0, unknown));
            Assert.False(unknown.CommandUpdated);
            Assert.False(plugin.RunExtendedCommand(0, command2.Payload));
        }

        [Fact]
        public void PluginTemplateAcceptsOnlyItsOwnSinks()
        {
            PluginTemplate.PluginTemplate plugin = Initialised(new PluginTemplate.PluginTemplate());
            // Integer data is accepted for 0 and 100, string data for 1 and 101; the wrong type
            // for an ID returns false.
            Assert.True(plugin.SetIntegerData(0, 1));
            Assert.True(plugin.SetIntegerData(100, 1));
            Assert.False(plugin.SetIntegerData(1, 1));
            Assert.True(plugin.SetStringData(1, "x"));
            Assert.True(plugin.SetStringData(101, "x"));
            Assert.False(plugin.SetStringData(0, "x"));
            Assert.False(plugin.RefreshDataSource(0));
        }
    }
}
