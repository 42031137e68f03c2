/*
 * The tests drive the client form through its control names and handler names while a
 * PluginHarness hosts the plugin, then check the traffic in both directions. Changes made on the
 * client are confirmed by polling the lines the host received through Sees. Calls made by the host
 * go through host.Call, SetImage or RunExtended and are confirmed by polling the form's controls
 * with Client.Until. Each test that connects starts the harness before the connect click, mostly
 * through Connected. Tests that need another mode, or some state set before connecting, build the
 * harness and client themselves.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Windows.Forms;
using SharedAssembly.Commands;
using SharedAssembly.DataSinkSource;
using Xunit;

namespace RemoteControl.Tests
{
    /// <summary>
    /// The client against RemoteAppPlugin over real remoting channels.
    /// </summary>
    public class ClientTests
    {
        /// <summary>
        /// Checks each entry against the host's received lines through Client.Until; a failure
        /// names the missing entry and lists every line received so far.
        /// </summary>
        private static void Sees(PluginHarness host, params string[] entries)
        {
            foreach (string entry in entries)
                Assert.True(Client.Until(() => host.Received().Contains(entry)), entry + " not in: " + string.Join("; ", host.Received()));
        }

        /// <summary>
        /// Starts the harness in Local mode before the client exists, then connects through the
        /// button handler; the harness is handed back so the test can check what reached it.
        /// </summary>
        private static Client Connected(out PluginHarness host)
        {
            host = PluginHarness.Start("Local");
            Client client = new Client();
            client.Click("btnConnect_Click");
            Assert.Equal("Online/Disconnect", client.Status);
            return client;
        }

        [Fact]
        public void StartShowsTheSavedSettingsAndClosingSavesThem()
        {
            // The arguments are the saved ConnectionMode and IPAddress that the form starts from;
            // the checks after the block show that disposing the form saves the current values.
            using (Client client = new Client("Network", "127.0.0.5"))
            {
                Assert.True(client.Get<RadioButton>("radioBtnNetwork").Checked);
                Assert.True(client.Get<TextBox>("textBoxIPAddress").Enabled);
                Assert.Equal("127.0.0.5", client.Get<TextBox>("textBoxIPAddress").Text);
                // Switching to this computer disables the address box and, unlike switching to the
                // network in the next test, shows no message.
                client.Get<RadioButton>("radioBtnThisComputer").Checked = true;
                Assert.False(client.Get<TextBox>("textBoxIPAddress").Enabled);
                // The address typed into the disabled box is still the one saved below.
                client.Get<TextBox>("textBoxIPAddress").Text = "127.0.0.1";
                Assert.Empty(client.Messages);
            }
            Assert.Equal("Local", Client.Saved("ConnectionMode"));
            Assert.Equal("127.0.0.1", Client.Saved("IPAddress"));
        }

        [Fact]
        public void LocalConnectionSendsTheClientStateAndDisconnects()
        {
            // Even with null passed for the mode, the host ends up with ClientAppLocation set to
            // Local.
            PluginHarness host = PluginHarness.Start(null);
            Assert.Equal("Local", host.Setting("ClientAppLocation"));
            using (Client client = new Client())
            {
                // This text is typed before connecting, so its arrival below shows that connecting
                // sends the client's current state, with the still-empty textBox2 sent as an empty
                // value.
                client.Get<TextBox>("textBox1").Text = "one";
                client.Click("btnConnect_Click");
                Assert.Equal("Online/Disconnect", client.Status);
                // The image sent on connecting has the picture box's own width and height.
                PictureBox box = client.Get<PictureBox>("pictureBoxFileImage");
                Sees(host, "data 4 = " + string.Join(",", Enumerable.Range(1, 9).Select(i => "Menu Item " + i)), "data 5 = Menu Item 1",
                    "data 2 = one", "data 3 = ", "data 7 = image " + box.Width + "x" + box.Height);
                // The client's connection makes the plugin ask the host for its sinks.
                Sees(host, "refresh 102", "refresh 103", "refresh 104", "refresh 105", "refresh 107", "refresh 100");

                // A second click on the same button disconnects.
                client.Click("btnConnect_Click");
                Assert.Equal("Offline/Connect", client.Status);
                client.Click("btn1_Click");
                // Once the client is offline, a button click must not reach the host as an event.
                Assert.DoesNotContain("event 0", host.Received());
            }
        }

        [Fact]
        public void NetworkConnectionWarnsAndNeedsAValidAddress()
        {
            PluginHarness host = PluginHarness.Start("Network");
            using (Client client = new Client())
            {
                // Single fails if the switch raised anything other than exactly one message.
                client.Get<RadioButton>("radioBtnNetwork").Checked = true;
                Assert.Contains("set to a network connection", client.Messages.Single());
                Assert.True(client.Get<TextBox>("textBoxIPAddress").Enabled);

                // 256 is outside an octet's 0 to 255 range, so the connect is refused with a
                // message and the status stays offline.
                client.Get<TextBox>("textBoxIPAddress").Text = "127.0.0.256";
                client.Click("btnConnect_Click");
                Assert.Equal("Please enter a valid IP address", client.Messages.Last());
                Assert.Equal("Offline/Connect", client.Status);

                // Surrounding spaces don't stop the connect, so the address is accepted once
                // trimmed.
                client.Get<TextBox>("textBoxIPAddress").Text = " 127.0.0.1 ";
                client.Click("btnConnect_Click");
                Assert.Equal("Online/Disconnect", client.Status);
                client.Click("btn2_Click");
                // textBox1 is still empty here, so the connection sends it as an empty value; the
                // button click arrives as an event once the client is online.
                Sees(host, "data 2 = ", "event 1");
            }
        }

        [Fact]
        public void TrackbarsAndTextBoxesReachTheHostAsTheyChange()
        {
            using (Client client = Connected(out PluginHarness host))
            {
                // These values are set after connecting, so each one must be sent when it changes
                // rather than at connection.
                client.Get<TrackBar>("trackBarData1").Value = 30;
                client.Get<TrackBar>("trackBarData2").Value = 70;
                client.Get<TextBox>("textBox1").Text = "a";
                client.Get<TextBox>("textBox2").Text = "b";
                Sees(host, "data 0 = 30", "data 1 = 70", "data 2 = a", "data 3 = b");
            }
        }

        [Fact]
        public void ButtonsAndCheckBoxesReachTheHostAsEvents()
        {
            using (Client client = Connected(out PluginHarness host))
            {
                // Each checkbox is turned on and then off, so every pass gives one click and two
                // checkbox events, nine events over the three passes.
                foreach (int i in new[] { 1, 2, 3 })
                {
                    client.Click("btn" + i + "_Click");
                    client.Get<CheckBox>("checkBox" + i).Checked = true;
                    client.Get<CheckBox>("checkBox" + i).Checked = false;
                }
                Sees(host, "event 0", "event 1", "event 2", "event 100", "event 101", "event 102", "event 103", "event 104", "event 105");
            }
        }

        [Fact]
        public void MenusAreFilledSelectedAndSent()
        {
            using (Client client = Connected(out PluginHarness host))
            {
                ListBox databound = client.Get<ListBox>("listBoxDataboundMenu");
                ListBox fixedMenu = client.Get<ListBox>("listBoxFixedMenu");
                // The host fills the databound list and then picks an item by its text; the
                // selection lands on index 1 because "beta" is the second item.
                Assert.True((bool)host.Call("SetStringList", DataID.DATABOUND_MENU_ITEMS_SINK, new List<string> { "alpha", "beta" }));
                Assert.True(Client.Until(() => databound.Items.Count == 2));
                host.Call("SetStringData", DataID.DATABOUND_MENU_SELECTION_SINK, "beta");
                Assert.True(Client.Until(() => databound.SelectedIndex == 1));
                // Double-clicking sends the selected item's text back to the host.
                client.Click("listBoxDataboundMenu_DoubleClick");
                Sees(host, "data 6 = beta");

                // A fixed menu selection from the host selects the item and is sent back.
                host.Call("SetStringData", DataID.FIXED_MENU_SELECTION_SINK, "Menu Item 3");
                // Index 2 is the third item, which matches "Menu Item 3".
                Assert.True(Client.Until(() => fixedMenu.SelectedIndex == 2));
                Sees(host, "data 5 = Menu Item 3");
                // A selection made on the client is sent on the double-click; index 4 gives the
                // fifth item.
                fixedMenu.SelectedIndex = 4;
                client.Click("listBoxFixedMenu_DoubleClick");
                Sees(host, "data 5 = Menu Item 5");
            }
        }

        [Fact]
        public void ImagesAreLoadedSentAndShownScaledDown()
        {
            using (Client client = Connected(out PluginHarness host))
            {
                PictureBox fileBox = client.Get<PictureBox>("pictureBoxFileImage");
                string small = Path.Combine(Path.GetTempPath(), "remote-small.jpg");
                string large = Path.Combine(Path.GetTempPath(), "remote-large.png");
                // Both files go to the temp folder; the large one is one pixel wider than the file
                // picture box, which is enough for it to be refused.
                new Bitmap(100, 80).Save(small, ImageFormat.Jpeg);
                new Bitmap(fileBox.Width + 1, 50).Save(large, ImageFormat.Png);

                client.FileToOpen = small;
                client.Click("btnLoadImage_Click");
                Sees(host, "data 7 = image 100x80");
                // A small image is shown at its own 100-pixel width in the file box.
                Assert.Equal(100, fileBox.Image.Width);
                client.FileToOpen = large;
                client.Click("btnLoadImage_Click");
                Assert.StartsWith("The maximum allowed image dimensions are", client.Messages.Single());
                // The refused image leaves the earlier one in place.
                Assert.Equal(100, fileBox.Image.Width);

                PictureBox shown = client.Get<PictureBox>("pictureBoxDatabound");
                // Scaling keeps the aspect ratio: with a box W wide and H high, an image 2W by H
                // shrinks to W by H/2, and one W by 2H shrinks to W/2 by H.
                Assert.True(host.SetImage(DataID.IMAGE_SINK, shown.Width * 2, shown.Height));
                Assert.True(Client.Until(() => shown.Image != null && shown.Image.Width == shown.Width));
                Assert.Equal(shown.Height / 2, shown.Image.Height);
                host.SetImage(DataID.IMAGE_SINK, shown.Width, shown.Height * 2);
                Assert.True(Client.Until(() => shown.Image.Height == shown.Height));
                Assert.Equal(shown.Width / 2, shown.Image.Width);
            }
        }

        [Fact]
        public void HostSetsTrackbarsWithinRangeAndTextBoxes()
        {
            using (Client client = Connected(out PluginHarness host))
            {
                Assert.True((bool)host.Call("SetIntegerData", DataID.TRACKBAR_SINK_1, 40));
                // 101 is past the trackbar's top, which the commands test shows is 100, so the
                // value is dropped and the trackbar stays at 0, yet the call still returns true.
                Assert.True((bool)host.Call("SetIntegerData", DataID.TRACKBAR_SINK_2, 101));
                host.Call("SetStringData", DataID.TEXTBOX3_SINK, "three");
                host.Call("SetStringData", DataID.TEXTBOX4_SINK, "four");
                // The test waits for textBox4, the last one set, before reading the other controls
                // directly.
                Assert.True(Client.Until(() => client.Get<TextBox>("textBox4").Text == "four"));
                Assert.Equal(40, client.Get<TrackBar>("trackBarData1").Value);
                Assert.Equal(0, client.Get<TrackBar>("trackBarData2").Value);
                Assert.Equal("three", client.Get<TextBox>("textBox3").Text);
                // A trackbar moved by the host is sent back to the host as a source value.
                Sees(host, "data 0 = 40");
            }
        }

        [Fact]
        public void CommandsMoveTrackbarsByTwoWithinRange()
        {
            using (Client client = Connected(out PluginHarness host))
            {
                TrackBar trackbar1 = client.Get<TrackBar>("trackBarData1");
                TrackBar trackbar2 = client.Get<TrackBar>("trackBarData2");
                // Each trackbar starts one step from an end, so the steps of 2 reach the limits:
                // 99+2 clamps to 100, 100-2 gives 98, 1-2 clamps to 0 and 0+2 gives 2.
                trackbar1.Value = 99;
                trackbar2.Value = 1;
                Assert.True((bool)host.Call("RunStandardCommand", CommandID.ADJUST_TRACKBAR1_UP));
                Assert.True(Client.Until(() => trackbar1.Value == 100));
                host.Call("RunStandardCommand", CommandID.ADJUST_TRACKBAR1_DOWN);
                Assert.True(Client.Until(() => trackbar1.Value == 98));
                host.Call("RunStandardCommand", CommandID.ADJUST_TRACKBAR2_DOWN);
                Assert.True(Client.Until(() => trackbar2.Value == 0));
                host.Call("RunStandardCommand", CommandID.ADJUST_TRACKBAR2_UP);
                Assert.True(Client.Until(() => trackbar2.Value == 2));

                // The extended "Set Trackbar position" commands carry the position as payload.
                Assert.True(host.RunExtended(CommandID.SET_TRACKBAR1_POSITION, 40));
                Assert.True(host.RunExtended(CommandID.SET_TRACKBAR2_POSITION, 60));
                Assert.True(Client.Until(() => trackbar1.Value == 40 && trackbar2.Value == 60));
            }
        }

        [Fact]
        public void HostRequestsMakeTheClientSendASourceAgain()
        {
            PluginHarness host = PluginHarness.Start("Local");
            using (Client client = new Client())
            {
                // The value is set before connecting; RefreshDataSource then makes the client send
                // the trackbar's value again.
                client.Get<TrackBar>("trackBarData2").Value = 25;
                client.Click("btnConnect_Click");
                Assert.True((bool)host.Call("RefreshDataSource", DataID.TRACKBAR_SOURCE_2));
                Sees(host, "data 1 = 25");
            }
        }

        [Fact]
        public void ClientGoesOfflineWhenThePluginClosesOrTheServerVanishes()
        {
            using (Client client = Connected(out PluginHarness host))
            {
                // The box is filled on the client so that its clearing on going offline can be
                // seen.
                client.Get<TextBox>("textBox4").Text = "shown";
                host.Call("ClosePlugin");
                Assert.True(Client.Until(() => client.Status == "Offline/Connect"));
                Assert.Equal("", client.Get<TextBox>("textBox4").Text);
                // After closing, the plugin reports setting a sink as failed.
                Assert.False((bool)host.Call("SetStringData", DataID.TEXTBOX3_SINK, "late"));
            }
            using (Client client = Connected(out PluginHarness host))
            {
                // As when the server's offline notice is cut off after it shut the client's channel.
                ChannelServices.UnregisterChannel(client.Get<IpcChannel>("ipcChannel"));
                // With the client's channel already gone, the client must still reach the offline
                // state after the host vanishes.
                host.Vanish();
                Assert.True(Client.Until(() => client.Status == "Offline/Connect"));
            }
        }
    }
}
