using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Channels.Ipc;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using SharedAssembly;
using SharedAssembly.Callback;
using SharedAssembly.Events;

namespace RemoteApplication
{
    public partial class Form1 : Form
    {
        private static List<string> fixedMenuItems = new List<string>() { "Menu Item 1", "Menu Item 2", "Menu Item 3", "Menu Item 4", "Menu Item 5", "Menu Item 6", "Menu Item 7", "Menu Item 8", "Menu Item 9" };        
        private SharedObject sharedObject;
        private TcpChannel tcpChannel;
        private IpcChannel ipcChannel;
        private ServerCallback serverCallback;
        private Timer serverConnectionTmr;
        private bool serverConnected = false;
        private string serverIP;
        private Image imageFromFile;
        private Image defaultImage;
        private bool clientTypeRegistered;

        public Form1()
        {
            InitializeComponent();
            
            //Load the last saved settings into the form
            LoadSettings();

            //Create server callback object
            serverCallback = new ServerCallback();
            serverCallback.OnServerStringDataChanged += new OnServerStringDataChangedDelegate(ServerCallback_OnServerStringDataChanged);
            serverCallback.OnServerStringListChanged += new OnServerStringListChangedDelegate(serverCallback_OnServerStringListChanged);
            serverCallback.OnServerIntegerDataChanged += new OnServerIntegerDataChangedDelegate(serverCallback_OnServerIntegerDataChanged);
            serverCallback.OnServerImageChanged += new OnServerImageChangedDelegate(serverCallback_OnServerImageChanged);
            serverCallback.OnServerEvent += new OnServerEventDelegate(serverCallback_OnServerEvent);
            serverCallback.OnServerCommandReq += new OnServerCommandReqDelegate(serverCallback_OnServerCommandReq);
            serverCallback.OnServerDataSourceReq += new OnServerDataSourceReqDelegate(serverCallback_OnServerDataSourceReq);
            serverCallback.OnServerOffline += new OnServerOfflineDelegate(serverCallback_OnServerOffline);

            //Create a timer to monitor the status of the server connection
            serverConnectionTmr = new System.Windows.Forms.Timer();
            serverConnectionTmr.Interval = 2000;
            serverConnectionTmr.Tick += new EventHandler(serverConnectionTmr_Tick);

            //Set the fixed menu's datasource
            listBoxFixedMenu.DataSource = fixedMenuItems;

            //Set the default image dimensions
            defaultImage = new Bitmap(pictureBoxFileImage.Width, pictureBoxFileImage.Height);
        }

        #region Client Events
        /// <summary>
        /// Occurs when the connect button is clicked
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            //Attempt the connect to the server
            if (!serverConnected)
            {
                //Server is using a network connection
                if (radioBtnNetwork.Checked)
                {
                    //Check that the ip address is valid format
                    if (CheckServerIPAddress())
                    {
                        //Connect to the server
                        ConnectToServer();
                    }
                }
                else if (radioBtnThisComputer.Checked)
                {
                    //Local connection
                    ConnectToServer();
                }
            }
            else
            {
                //Otherwise disconnect from server
                DisconnectFromServer();
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Check that the IP address entered in the IP address textbox is valid format
        /// </summary>
        private bool CheckServerIPAddress()
        {
            bool validIP = true;

            //Get the IP
            serverIP = textBoxIPAddress.Text.Trim();

            //Check the IP address format is valid
            string IPPattern = @"^([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\.([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])){3}$";
            Regex regex = new Regex(IPPattern, RegexOptions.Singleline | RegexOptions.ExplicitCapture);
            if (!regex.IsMatch(serverIP))
            {
                validIP = false;

                //Show warning message
                MessageBox.Show("Please enter a valid IP address", "Remote Application", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return validIP;
        }

        /// <summary>
        /// Load the last saved settings into the form
        /// </summary>
        private void LoadSettings()
        {
            RegistryKey key = null;
            string connectionMode = "Local";
            string savedIPAddress = "";

            try
            {
                key = Registry.CurrentUser.CreateSubKey(@"Software\FenravikRemoteApplication", RegistryKeyPermissionCheck.ReadWriteSubTree);

                //Connection Mode
                if (key.GetValue("ConnectionMode") != null)
                {
                    connectionMode = key.GetValue("ConnectionMode").ToString();
                }

                //IP Address
                if (key.GetValue("IPAddress") != null)
                {
                    savedIPAddress = key.GetValue("IPAddress").ToString();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
            }

            //Connection Mode
            if (connectionMode == "Local")
            {
                radioBtnThisComputer.Checked = true;
                textBoxIPAddress.Enabled = false;
            }
            else
            {
                textBoxIPAddress.Enabled = true;
                radioBtnNetwork.CheckedChanged -= new EventHandler(radioBtnNetwork_CheckedChanged);
                radioBtnNetwork.Checked = true;
                radioBtnNetwork.CheckedChanged += new EventHandler(radioBtnNetwork_CheckedChanged);
            }

            //IP Address text box
            textBoxIPAddress.Text = savedIPAddress;
        }

        /// <summary>
        /// Save the current settings
        /// </summary>
        private void SaveSettings()
        {
            RegistryKey key = null;

            try
            {
                key = Registry.CurrentUser.CreateSubKey(@"Software\FenravikRemoteApplication", RegistryKeyPermissionCheck.ReadWriteSubTree);

                //Save Connection Setting
                if (radioBtnThisComputer.Checked)
                {
                    key.SetValue("ConnectionMode", "Local");
                }
                else
                {
                    key.SetValue("ConnectionMode", "Network");
                }

                //Save IP Address
                key.SetValue("IPAddress", textBoxIPAddress.Text);
            }
            catch (Exception)
            {
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
            }
        }        

        /// <summary>
        /// Checks the status of the server connection
        /// </summary>
        private void serverConnectionTmr_Tick(object sender, EventArgs e)
        {
            //Client is connected to server
            if (serverConnected)
            {                
                //Ping server
                try
                {
                    sharedObject.PingServer();
                }
                catch (Exception)
                {
                    //Lost connection to server
                    OnServerOffline();
                }
            }
        }
        
        /// <summary>
        /// Connect to the server through a remoting connection
        /// </summary>
        private void ConnectToServer()
        {
            BinaryServerFormatterSinkProvider serverProvider = new BinaryServerFormatterSinkProvider();
            serverProvider.TypeFilterLevel = TypeFilterLevel.Low;

            Hashtable ht = new Hashtable();

            //Setup a network connection using a port
            if (radioBtnNetwork.Checked)
            {                
                ht["port"] = 8081;
                ht["name"] = "MessageClient";
                ht["exclusiveAddressUse"] = "False";
                // The server's channel is secure and takes only authenticated peers.
                ht["secure"] = "True";
                tcpChannel = new TcpChannel(ht, null, serverProvider);
                ChannelServices.RegisterChannel(tcpChannel, false);

                if (!clientTypeRegistered)
                {
                    RemotingConfiguration.RegisterWellKnownClientType(typeof(SharedObject), "tcp://localhost:8081/MessageClient");
                    clientTypeRegistered = true;
                }

                sharedObject = (SharedObject)Activator.GetObject(typeof(SharedObject), "tcp://" + serverIP + ":8080/MessageServer.rem");
            }
            else
            {
                //Setup a local connection
                ht["name"] = "MessageClient";
                ht["portName"] = "MessageClient";
                ht["exclusiveAddressUse"] = "False";
                ipcChannel = new IpcChannel(ht, null, serverProvider);
                ChannelServices.RegisterChannel(ipcChannel, false);

                if (!clientTypeRegistered)
                {
                    RemotingConfiguration.RegisterWellKnownClientType(typeof(SharedObject), "ipc://MessageServer/MessageClient");
                    clientTypeRegistered = true;
                }

                sharedObject = (SharedObject)Activator.GetObject(typeof(SharedObject), "ipc://MessageServer/MessageServer.rem");
            }

            if (sharedObject != null)
            {
                //Register the client callback
            
                try
                {
                    sharedObject.RegisterServerCallback(serverCallback);

                    //Client is connected
                    sharedObject.ClientConnected();

                    //Request each datasource to be sent
                    RefreshDatasource((int)DataType.FixedMenu);
                    RefreshDatasource((int)DataType.FixedMenuItemSelected);
                    RefreshDatasource((int)DataType.ClientTextBox1);
                    RefreshDatasource((int)DataType.ClientTextBox2);
                    RefreshDatasource((int)DataType.ClientImage);

                    //Update the form                
                    serverConnected = true;
                    lblStatusText.Text = "Online";
                    btnConnect.Text = "Disconnect";

                    //Start monitoring status of server
                    serverConnectionTmr.Start();
                }
                catch (Exception)
                {
                    serverConnected = false;
                    lblStatusText.Text = "Offline";

                    MessageBox.Show("Failed to connect to the Fenravik server. Please make sure Fenravik is running.", "Remote Application", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    //Unregister the channels
                    UnregisterChannels();
                }
            }         
        }

        /// <summary>
        /// Disconnect from the remoting server
        /// </summary>
        private void DisconnectFromServer()
        {
            serverConnectionTmr.Stop();

            //Try to unregister the server callback
            try
            {
                if (sharedObject != null && serverConnected)
                {
                    sharedObject.UnRegisterServerCallback();
                }
            }
            catch (Exception)
            {
            }

            //Update the client
            OnServerOffline();

            //Set the shared object to null
            sharedObject = null;
        }

        /// <summary>
        /// Server connection is lost. Reset the form
        /// </summary>
        private void OnServerOffline()
        {
            //Unregister the channels
            UnregisterChannels();

            //Update the form
            serverConnected = false;
            lblStatusText.Text = "Offline";
            btnConnect.Text = "Connect";
            textBox3.Text = "";
            textBox4.Text = "";
            trackBarData1.Value = 0;
            trackBarData2.Value = 0;
            if (pictureBoxDatabound.Image != null)
            {
                pictureBoxDatabound.Image.Dispose();
            }
            pictureBoxDatabound.Image = null;                  
            
            //Clear the databound menu
            listBoxDataboundMenu.DataSource = null;
        }

        /// <summary>
        /// Unregister the tcp and ipc channels
        /// </summary>
        private void UnregisterChannels()
        {
            if (tcpChannel != null)
            {
                try
                {
                    ChannelServices.UnregisterChannel(tcpChannel);
                }
                catch (RemotingException)
                {
                }
            }
            tcpChannel = null;

            if (ipcChannel != null)
            {
                try
                {
                    ChannelServices.UnregisterChannel(ipcChannel);
                }
                catch (RemotingException)
                {
                }
            }
            ipcChannel = null;
        }
       

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Occurs when the first trackbar value is changed
        /// </summary>
        private void trackBarData1_ValueChanged(object sender, EventArgs e)
        {
            if (serverConnected)
            {
                sharedObject.ClientIntegerDataChanged((int)DataType.ClientTrackbar1, trackBarData1.Value);
            }
        }

        /// <summary>
        /// Occurs when the second trackbar value is changed
        /// </summary>
        private void trackBarData2_ValueChanged(object sender, EventArgs e)
        {
            if (serverConnected)
            {
                sharedObject.ClientIntegerDataChanged((int)DataType.ClientTrackbar2, trackBarData2.Value);
            }
        }

        /// <summary>
        /// Occurs when the first textbox value is changed
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (serverConnected)
            {
                sharedObject.ClientStringDataChanged((int)DataType.ClientTextBox1, textBox1.Text);
            }
        }

        /// <summary>
        /// Occurs when the second textbox value is changed
        /// </summary>
        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            if (serverConnected)
            {
                sharedObject.ClientStringDataChanged((int)DataType.ClientTextBox2, textBox2.Text);
            }
        }

        /// <summary>
        /// Occurs when the first button event is triggered
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            if (serverConnected)
            {
                sharedObject.ClientEvent((int)DataType.ClientButton1);
            }
        }

        /// <summary>
        /// Occurs when the second button event is triggered
        /// </summary>
        private void btn2_Click(object sender, EventArgs e)
        {
            if (serverConnected)
            {
                sharedObject.ClientEvent((int)DataType.ClientButton2);
            }
        }

        /// <summary>
        /// Occurs when the third button event is triggered
        /// </summary>
        private void btn3_Click(object sender, EventArgs e)
        {
            if (serverConnected)
            {
                sharedObject.ClientEvent((int)DataType.ClientButton3);
            }
        }

        /// <summary>
        /// Occurs when the first checkbox value is changed
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (serverConnected)
            {
                if (checkBox1.Checked)
                {
                    sharedObject.ClientEvent((int)DataType.ClientCheckBox1Checked);
                }
                else
                {
                    sharedObject.ClientEvent((int)DataType.ClientCheckBox1Unchecked);
                }
            }
        }

        /// <summary>
        /// Occurs when the second checkbox value is changed
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (serverConnected)
            {
                if (checkBox2.Checked)
                {
                    sharedObject.ClientEvent((int)DataType.ClientCheckBox2Checked);
                }
                else
                {
                    sharedObject.ClientEvent((int)DataType.ClientCheckBox2Unchecked);
                }
            }
        }

        /// <summary>
        /// Occurs when the third checkbox value is changed
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (serverConnected)
            {
                if (checkBox3.Checked)
                {
                    sharedObject.ClientEvent((int)DataType.ClientCheckBox3Checked);
                }
                else
                {
                    sharedObject.ClientEvent((int)DataType.ClientCheckBox3Unchecked);
                }
            }
        }
        #endregion

        #region Server Events
        /// <summary>
        /// Integer data has changed
        /// </summary>
        private void serverCallback_OnServerIntegerDataChanged(int dataID, int value)
        {
            switch (dataID)
            {
                //First trackbar value changed
                case (int)DataType.ServerTrackbar1:
                    if (value >= 0 && value <= 100)
                    {
                        trackBarData1.Value = value;
                    }
                    break;

                //Second trackbar value changed
                case (int)DataType.ServerTrackbar2:
                    if (value >= 0 && value <= 100)
                    {
                        trackBarData2.Value = value;
                    }
                    break;
            }
        }

        /// <summary>
        /// String data has changed
        /// </summary>
        private void ServerCallback_OnServerStringDataChanged(int dataID, string value)
        {
            switch (dataID)
            {
                //First textbox value changed
                case (int)DataType.ServerTextbox1:
                    textBox3.Text = value;
                    break;

                //Second textbox value changed
                case (int)DataType.ServerTextbox2:
                    textBox4.Text = value;
                    break;

                //Databound menu item has been selected on server
                case (int)DataType.DataboundMenuItemSelected:
                    if (listBoxDataboundMenu.Items.Contains(value))
                    {
                        listBoxDataboundMenu.SelectedIndex = listBoxDataboundMenu.Items.IndexOf(value);
                    }
                    break;

                //Databound menu item has been selected on server. This triggers a fixed menu item for remote to display
                case (int)DataType.ServerFixedMenuItemSelected:
                    if (listBoxFixedMenu.Items.Contains(value))
                    {
                        listBoxFixedMenu.SelectedIndex = listBoxFixedMenu.Items.IndexOf(value);                        
                    }
                    sharedObject.ClientStringDataChanged((int)DataType.FixedMenuItemSelected, value);
                    break;
            }
        }

        /// <summary>
        /// String list data has changed
        /// </summary>
        private void serverCallback_OnServerStringListChanged(int dataID, List<string> value)
        {
            switch (dataID)
            {
                //Databound list
                case (int)DataType.DataboundMenu:
                    listBoxDataboundMenu.DataSource = value;
                    break;
            }
        }

        /// <summary>
        /// Image data has changed
        /// </summary>
        private void serverCallback_OnServerImageChanged(int dataID, byte[] value)
        {
            Image image = null;
            switch (dataID)
            {
                //Image value changed
                case (int)DataType.ServerImage:

                    //Convert from byte array to image
                    image = Utility.ByteArrayToImage(value);

                    if (image != null)
                    {
                        //Resize image if required
                        if ((image.Width > pictureBoxDatabound.Width) || (image.Height > pictureBoxDatabound.Height))
                        {
                            //Resize image                            
                            Image original = image;
                            image = Utility.ResizeImage(image, pictureBoxDatabound.Width, pictureBoxDatabound.Height);
                            original.Dispose();
                        }

                        //Show the new image, then release the one shown before
                        Image previous = pictureBoxDatabound.Image;
                        pictureBoxDatabound.Image = image;
                        if (previous != null)
                        {
                            previous.Dispose();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Occurs when the server has triggered an event
        /// </summary>
        private void serverCallback_OnServerEvent(int eventID)
        {
            
        }

        /// <summary>
        /// Occurs when the server has requested that the client carry out an action
        /// </summary>
        private void serverCallback_OnServerCommandReq(int commandID)
        {
            switch (commandID)
            {
                //Increment trackbar 1
                case (int)DataType.ServerTrackbar1Up:
                    if(trackBarData1.Value <= 98)
                    {
                        trackBarData1.Value += 2;
                    }
                    else
                    {
                        trackBarData1.Value = 100;
                    }
                    break;

                //Decrement trackbar 1
                case (int)DataType.ServerTrackbar1Down:
                    if(trackBarData1.Value >= 2)
                    {
                        trackBarData1.Value -= 2;
                    }
                    else
                    {
                        trackBarData1.Value = 0;
                    }
                    break;

                //Increment trackbar 2
                case (int)DataType.ServerTrackbar2Up:
                    if(trackBarData2.Value <= 98)
                    {
                        trackBarData2.Value += 2;
                    }
                    else
                    {
                        trackBarData2.Value = 100;
                    }
                    break;

                //Decrement trackbar 2
                case (int)DataType.ServerTrackbar2Down:
                    if (trackBarData2.Value >= 2)
                    {
                        trackBarData2.Value -= 2;
                    }
                    else
                    {
                        trackBarData2.Value = 0;
                    }
                    break;
            }
        }

        /// <summary>
        /// Occurs when the server has requested that a client data source (tracbar, textbox, menu) be sent
        /// </summary>
        private void serverCallback_OnServerDataSourceReq(int dataID)
        {
            RefreshDatasource(dataID);
        }

        /// <summary>
        /// Refresh the datasources sent to the server from client
        /// </summary>
        private void RefreshDatasource(int dataID)
        {
            switch (dataID)
            {
                //First textbox
                case (int)DataType.ClientTextBox1:
                    sharedObject.ClientStringDataChanged((int)DataType.ClientTextBox1, textBox1.Text);
                    break;

                //Second textbox
                case (int)DataType.ClientTextBox2:
                    sharedObject.ClientStringDataChanged((int)DataType.ClientTextBox2, textBox2.Text);
                    break;

                //First trackbar
                case (int)DataType.ClientTrackbar1:
                    sharedObject.ClientIntegerDataChanged((int)DataType.ClientTrackbar1, trackBarData1.Value);
                    break;

                //Second trackbar
                case (int)DataType.ClientTrackbar2:
                    sharedObject.ClientIntegerDataChanged((int)DataType.ClientTrackbar2, trackBarData2.Value);
                    break;

                //Fixed menu
                case (int)DataType.FixedMenu:
                    sharedObject.ClientStringListChanged((int)DataType.FixedMenu, fixedMenuItems);                    
                    break;

                //Fixed menu item selected
                case (int)DataType.FixedMenuItemSelected:
                    if (listBoxFixedMenu.SelectedIndex >= 0)
                    {
                        sharedObject.ClientStringDataChanged((int)DataType.FixedMenuItemSelected, listBoxFixedMenu.Items[listBoxFixedMenu.SelectedIndex].ToString());
                    }
                    else
                    {
                        sharedObject.ClientStringDataChanged((int)DataType.FixedMenuItemSelected, "");
                    }
                    break;

                //Image
                case (int)DataType.ClientImage:
                    if (imageFromFile != null)
                    {
                        sharedObject.ClientImageChanged((int)DataType.ClientImage, Utility.ImageToByteArray(imageFromFile));
                    }
                    else
                    {
                        sharedObject.ClientImageChanged((int)DataType.ClientImage, Utility.ImageToByteArray(defaultImage));
                    }

                    break;
            }
        }

        /// <summary>
        /// Occurs when the server is shutting down
        /// </summary>
        private void serverCallback_OnServerOffline()
        {
            OnServerOffline();            
        }

        #endregion

        private void radioBtnNetwork_CheckedChanged(object sender, EventArgs e)
        {
            if (radioBtnNetwork.Checked)
            {
                MessageBox.Show("Please make sure the Fenravik Remote Application plugin is also set to a network connection.\r\nOpen the Remote Application plugin dialog in the Fenravik PC software then select the Options tab.", "Remote Application", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBoxIPAddress.Enabled = true;
            }
            else
            {
                textBoxIPAddress.Enabled = false;
            }
        }

        /// <summary>
        /// Occurs when the a menu item in the databound menu has been double clicked
        /// </summary>
        private void listBoxDataboundMenu_DoubleClick(object sender, EventArgs e)
        {
            if (serverConnected)
            {
                if (listBoxDataboundMenu.SelectedIndex >= 0)
                {
                    string value = listBoxDataboundMenu.Items[listBoxDataboundMenu.SelectedIndex].ToString();
                    sharedObject.ClientStringDataChanged((int)DataType.ClientDataboundMenuItemSelected, value);
                }
            }
        }

        /// <summary>
        /// Occurs when the a menu item in the fixed menu has been double clicked
        /// </summary>
        private void listBoxFixedMenu_DoubleClick(object sender, EventArgs e)
        {
            if (serverConnected)
            {
                if (listBoxFixedMenu.SelectedIndex >= 0)
                {
                    string value = listBoxFixedMenu.Items[listBoxFixedMenu.SelectedIndex].ToString();
                    sharedObject.ClientStringDataChanged((int)DataType.FixedMenuItemSelected, value);
                }
            }
        }

        /// <summary>
        /// Occurs when the load image button is clicked
        /// </summary>
        private void btnLoadImage_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            Stream fileStream = null;

            dlg.Filter = "Image Files (*.png, *.jpg, *.jpeg)|*.png;*.jpg;*.jpeg";

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if ((fileStream = dlg.OpenFile()) != null)
                {
                    try
                    {
                        Image loadImage = Image.FromStream(fileStream, true);

                        if (loadImage.Width <= pictureBoxFileImage.Width && loadImage.Height <= pictureBoxFileImage.Height)
                        {
                            //Create a new memory stream and save the image to it                            
                            MemoryStream ms = new MemoryStream();
                            loadImage.Save(ms, loadImage.RawFormat);

                            //Create a new image; it reads from the stream for as long as it lives
                            imageFromFile = Image.FromStream(ms, true);
                        }
                        else
                        {
                            //Image dimensions are too large
                            string message = string.Format("The maximum allowed image dimensions are {0} x {1} pixels", pictureBoxFileImage.Width, pictureBoxFileImage.Height);
                            MessageBox.Show(message, "Remote Application", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        loadImage.Dispose();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Remote Application", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    finally
                    {
                        fileStream.Dispose();
                    }
                }
            }
            

            if (imageFromFile != null)
            {
                if (serverConnected)
                {
                    sharedObject.ClientImageChanged((int)DataType.ClientImage, Utility.ImageToByteArray(imageFromFile));
                }
                pictureBoxFileImage.Image = imageFromFile;
            }
            else
            {
                if (serverConnected)
                {
                    sharedObject.ClientImageChanged((int)DataType.ClientImage, Utility.ImageToByteArray(defaultImage));
                }
                pictureBoxFileImage.Image = defaultImage;
            }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            DisconnectFromServer();
            SaveSettings();
        }     
    }
}
