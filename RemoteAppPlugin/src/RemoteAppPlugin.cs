/*
 * Connects a separate client application to the Vectir host as a plugin. The host first binds its
 * setting and datasink delegates, then calls Initialise, which defaults the ClientAppLocation
 * setting to "Local" and builds a RemoteAppServer whose callbacks lead back into this class.
 * EnablePlugin and the settings dialog use that setting to choose between an IPC and a TCP
 * connection. Host requests to run commands, refresh data sources or push integer, string,
 * string-list and image data are handed to the server, and they return false while no server
 * exists. The Decrease and Increase commands each carry one integer chosen in a preset dialog and
 * are sent on as PresetVolumeLower or PresetVolumeHigher data.
 */
namespace RemoteAppPlugin
{
    using System;
    using System.Collections.Generic;

    using System.Drawing;

    using VectirInterface;

    using Vectir.ControlLib.Controls;

    using System.Reflection;

    using System.IO;
    using System.Windows.Forms;
    using global::RemoteAppPlugin.Commands;
    using global::RemoteAppPlugin.Events;
    using global::RemoteAppPlugin.DataSinkSource;
    using VectirInterface.RemoteProfiles;
    using System.Windows;

    public class RemoteAppPlugin: VectirInterface.IVectir
    {
        /// <summary>
        /// Host subscribers are combined into these fields by the event accessors below.
        /// OnRemoteAppEvent, OnRemoteAppDataEvent and LogMessage invoke them without a null check,
        /// so each needs a subscriber before it fires.
        /// </summary>
        private PluginEventHandler pluginEventDelegate;
        private DataSourceEventHandler datasourceEventDelegate;
        private PluginLogEventHandler pluginLogEventDelegate;
        private PluginRemoteDeviceEventHandler pluginRemoteDeviceEventDelegate;

        /// <summary>
        /// Created once in Initialise. Most methods check it for null, so calls made before
        /// Initialise return false or do nothing; OnDialogSettingChanged relies on Initialise
        /// having already run.
        /// </summary>
        private RemoteAppServer remoteAppServer;

        // our delegates
        private GetSettingDelegate getSettingDelegate;
        /// <summary>
        /// Supplied by the host through the Bind methods. They must be bound before Initialise,
        /// which calls both the get and the save delegate.
        /// </summary>
        private SaveSettingDelegate saveSettingDelegate;
        private DeleteSettingDelegate deleteSettingDelegate;

        private GetMessageTranslationDelegate getTranslationDelegate;
        private RefreshDatasinkDelegate refreshDatasinkDelegate;

        #region IVectirInterface Members
        /// <summary>
        /// The server gets callbacks that point at this object's private forwarders, so client
        /// events and data leave through PluginEvent and DataSourceEvent. No channel opens here;
        /// one opens only in EnablePlugin or after a location change in the dialog.
        /// </summary>
        public void Initialise()
        {
            RemoteAppServer.RemoteAppEventDelegate OnRmtAppEventDelegate = new RemoteAppServer.RemoteAppEventDelegate(this.OnRemoteAppEvent);
            RemoteAppServer.RemoteAppDataEventDelegate OnRmtAppDataEventDelegate = new RemoteAppServer.RemoteAppDataEventDelegate(this.OnRemoteAppDataEvent);

            string savedAppLocation = getSettingDelegate("ClientAppLocation");
            // On first run the setting is absent and reads as null, so "Local" is stored and
            // EnablePlugin will later open IPC.
            if (savedAppLocation == null)
            {
                this.saveSettingDelegate("ClientAppLocation", "Local");
            }
            // refreshDatasinkDelegate is passed as it stands now, so BindRefreshDatasinkDelegate
            // must run before Initialise or the server holds null.
            remoteAppServer = new RemoteAppServer(OnRmtAppEventDelegate, OnRmtAppDataEventDelegate, refreshDatasinkDelegate);
        }

        /// <summary>
        /// The server tells the shared object it is offline and unregisters whichever channel is
        /// open. Before Initialise there is nothing to close.
        /// </summary>
        public void ClosePlugin()
        {
            if (remoteAppServer != null)
                remoteAppServer.Close();
        }

        public void EnablePlugin()
        {
            if (remoteAppServer != null)
            {
                string commType = getSettingDelegate("ClientAppLocation");

                // Only the exact string "Local" selects IPC. Any other value, including null,
                // opens TCP.
                if (commType == "Local")
                {
                    remoteAppServer.StartIPCConnection();
                }
                else
                {
                    remoteAppServer.StartTCPConnection();
                }

            }

        }
        /// <summary>
        /// The open channel stays registered while the plugin is disabled; ClosePlugin is what
        /// tears it down.
        /// </summary>
        public void DisablePlugin()
        {
            // Not used
        }

        public PluginType TypeOfPlugin
        {
            get { return PluginType.Application; }
        }

        public string PluginName
        {
            get { return "Remote Application"; }
        }

        public string Author
        {
            get { return "Zenrimex Technology"; }
        }

        /// <summary>
        /// The value is the last write time of the plugin's assembly file, so copying or rebuilding
        /// the DLL changes it.
        /// </summary>
        public DateTime ReleaseDate
        {
            get { return GetBuildDateTime(); }
        }


        public int PluginID
        {
            get { return 50000; }
        }

        public Image Icon
        {
            get
            {
                // Each read of Icon opens the embedded resource again and returns a new Bitmap.
                Stream file = Assembly.GetExecutingAssembly().GetManifestResourceStream("RemoteAppPlugin.resources.icon.png");

                // The bitmap reads from its stream for as long as it lives, so the stream stays open.
                return new Bitmap(file);
            }
        }

        // called when user requests the settings of this plugin
        public void ShowPluginDialog()
        {
            // create our settings dialog box
            SaveSettingDelegate changedSettingDelegate = new SaveSettingDelegate(this.OnDialogSettingChanged);

            // The dialog receives OnDialogSettingChanged instead of the host's save delegate, so
            // changing the location restarts the connection before the value is saved.
            RemoteAppPluginDialog dlg = new RemoteAppPluginDialog(getSettingDelegate, changedSettingDelegate); 
            dlg.ShowDialog();

            return;
        }

        // Data delegates
        public void BindGetSettingDelegate(GetSettingDelegate getSettingDelegate)
        {
            this.getSettingDelegate = getSettingDelegate;
        }

        public void BindSaveSettingDelegate(SaveSettingDelegate saveSettingDelegate)
        {
            this.saveSettingDelegate = saveSettingDelegate;
        }

        public void BindDeleteSettingDelegate(DeleteSettingDelegate deleteSettingDelegate)
        {
            this.deleteSettingDelegate = deleteSettingDelegate;
        }

        public void BindGetMessageTranslationDelegate(GetMessageTranslationDelegate getMessageTranslationDelegate)
        {
            this.getTranslationDelegate = getMessageTranslationDelegate;
        }

        public void BindRefreshDatasinkDelegate(RefreshDatasinkDelegate refreshDatasinkDelegate)
        {
            this.refreshDatasinkDelegate = refreshDatasinkDelegate;
        }

        //  Commands
        public List<CommandGroup> CommandGroups
        {
            get { return CommandLists.CommandGroupList; }
        }

        // Return the ExtendedCommand for the command identified by commandID 
        // created embedded in the plugin.
        public ExtendedCommand GetExtendedCommand(int commandID)
        {
            // Decrease and Increase open the same preset dialog with nothing prefilled; the
            // command ID only matters later, in RunExtendedCommand. Any other ID returns null, and
            // so does cancelling the dialog.
            ExtendedCommand newExtCommand = null;

            // Determine the command being requested 
            // .. and create the appropriate command
            switch (commandID)
            {
                case (int)CommandTypes.Decrease:
                    newExtCommand = GetTrackbarCommand(null);
                    break;

                case (int)CommandTypes.Increase:
                    newExtCommand = GetTrackbarCommand(null);
                    break;

            }

            return newExtCommand;
        }

        // Edit an exsiting command
        public ExtendedCommand EditExtendedCommand(int commandID, ExtendedCommand existingCommand)
        {
            // Works like GetExtendedCommand, but the dialog is prefilled from the existing
            // command's first payload and the result is marked as updated.
            ExtendedCommand newExtCommand = null;
            switch (commandID)
            {
                case (int)CommandTypes.Decrease:
                    newExtCommand = GetTrackbarCommand(existingCommand);
                    break;

                case (int)CommandTypes.Increase:
                    newExtCommand = GetTrackbarCommand(existingCommand);
                    break;
            }

            return newExtCommand;
        }

        // This method will call when a standarsd command has been
        // requested to run.
        // Returns true if the command is supported.

        public bool RunStandardCommand(int commandID)
        {
            // Standard commands are not interpreted here: the ID goes straight to the client. True
            // only means a shared object existed to receive it.
            if (remoteAppServer != null)
                return remoteAppServer.RunServerCommand(commandID); 
            return false;

        }

        // This method will call when an extended command has been
        // requested to run.
        // Parameter one is the ID of the command to be excuted.
        // Parameter 2 is a list of commnd payloads. This list countains at leaat one command.
        // Returns true if the command is supported.
        public bool RunExtendedCommand(int commandID, List<CommandPayload> payload)
        {
            // payload[0].IntegerData is the percentage chosen in the preset dialog, and the
            // command ID picks the data sink. For example, Increase with 30 becomes
            // SetIntegerData(PresetVolumeHigher, 30).
            bool requestSupported = false;

            switch (commandID)
            {
                case (int)CommandTypes.Decrease:
                    requestSupported = SetIntegerData((int)DataSinkSourceListDefs.DataSinkTypes.PresetVolumeLower, payload[0].IntegerData);
                    break;

                case (int)CommandTypes.Increase:
                    requestSupported = SetIntegerData((int)DataSinkSourceListDefs.DataSinkTypes.PresetVolumeHigher, payload[0].IntegerData);
                    break;
            }

            return requestSupported;
        }

        // Events
        public List<EventGroup> EventGroups
        {
            get { return EventList.eventGroupList; }
        }


        public void OnRemoteDeviceEvent(RemoteDeviceEventArgs eventArgs)
        {
            // Every remote device event type is accepted and ignored.
            switch (eventArgs.RemoteDeviceEventType)
            {
                case RemoteDeviceEventType.Connected:
                    {
                        break;
                    }
                case RemoteDeviceEventType.Disconnected:
                    {
                        break;
                    }
                case RemoteDeviceEventType.OutOfRange:
                    {
                        break;
                    }
                case RemoteDeviceEventType.Reset:
                    {
                        break;
                    }
            }


        }

        public event PluginEventHandler PluginEvent
        {
            // The add and remove accessors store handlers in private fields so the forwarders can
            // invoke them directly with this plugin as sender.
            add { this.pluginEventDelegate += value; }
            remove { this.pluginEventDelegate -= value; }
        }

        public event DataSourceEventHandler DataSourceEvent
        {
            add { this.datasourceEventDelegate += value; }
            remove { this.datasourceEventDelegate -= value; }
        }

        public event PluginLogEventHandler PluginLogEvent
        {
            add { this.pluginLogEventDelegate += value; }
            remove { this.pluginLogEventDelegate -= value; }
        }
        public event PluginRemoteDeviceEventHandler PluginRemoteDeviceEvent
        {
            add { pluginRemoteDeviceEventDelegate += value; }
            remove { pluginRemoteDeviceEventDelegate -= value; }
        }
        public List<DataGroup> DataSourceGroups
        {
            get
            {
                // Data source and sink definitions come from the shared DataLists class, not from
                // the server.
                return DataLists.DataSourceGroups;
            }
        }


        public List<DataGroup> DataSinkGroups
        {
            get
            {
                return DataLists.DataSinkGroups;
            }

        }
        public bool RefreshDataSource(int dataID)
        {
            // The return value only reports whether the request was sent; no data comes back
            // through it.
            if (remoteAppServer != null)
                return remoteAppServer.DatasourceRefreshRequest(dataID);
            return false;
        }

        public bool SetBooleanData(int dataID, bool data)
        {
            // Boolean, integer-list and object data are never passed to the client and always
            // report false.
            return false;
        }

        public bool SetIntegerData(int dataID, int data)
        {
            // Integer, string, string-list and image setters forward to the server. Each returns
            // false if Initialise has not run or if no connection has been started.
            if (remoteAppServer != null)
                return remoteAppServer.ServerIntegerDataChanged(dataID, data);
            return false;
        }

        public bool SetIntegerList(int dataID, List<int> data)
        {
            return false;
        }

        public bool SetStringData(int dataID, string data)
        {
            if (remoteAppServer != null)
                return remoteAppServer.ServerStringDataChanged(dataID, data);
            return false;
        }

        public bool SetStringList(int dataID, List<string> data)
        {
            if (remoteAppServer != null)
                return remoteAppServer.ServerStringListChanged(dataID, data); 
            return false;
        }

        public bool SetImageData(int dataID, Image data)
        {
            if (remoteAppServer != null)
                return remoteAppServer.ServerImageDataChanged(dataID, data);
            return false;
        }

        public bool SetObjectData(int dataID, object dataObj)
        {

            return false;
        }

        #endregion

        public static DateTime GetBuildDateTime()
        {
            return System.IO.File.GetLastWriteTime(System.Reflection.Assembly.GetExecutingAssembly().Location);
        }

        private void LogMessage(string mssg, PluginLogCategory category)
        {
            // Wraps the message and category and raises PluginLogEvent with this plugin as sender.
            PluginLogEventArgs eventArgs = new PluginLogEventArgs(mssg, category);
            pluginLogEventDelegate(this, eventArgs);

        }
        /// <summary>
        /// Server events arrive here and are raised again with this plugin as sender, because the
        /// server holds no reference to the plugin.
        /// </summary>
        private void OnRemoteAppEvent(PluginEventArgs eventArgs)
        {
            // pass the event to the host application
            pluginEventDelegate(this, eventArgs);
        }

        private void OnRemoteAppDataEvent(DataSourceEventArgs eventArgs)
        {
            // pass the event to the host application
            datasourceEventDelegate(this, eventArgs);
        }
        #region Methods for implementing commands

        /// <summary>
        /// Shows the preset dialog, prefilled from the first payload entry when one exists. On OK
        /// it builds a command with a single payload holding the chosen value; for example, 40
        /// produces the name "Preset trackbar value - 40%".
        /// </summary>
        private ExtendedCommand GetTrackbarCommand(ExtendedCommand existingCommand)
        {
            ExtendedCommand newExtCommand = null;
            PresetVolumeDialog presetVolumeDialog = new PresetVolumeDialog();
            presetVolumeDialog.Title = "RemoteApplication Preset Trackbar Value";

            List<CommandPayload> payloadList = null;
            if ((existingCommand != null) &&
                (existingCommand.Payload != null) &&
                (existingCommand.Payload.Count > 0))
            {
                presetVolumeDialog.Volume = existingCommand.Payload[0].IntegerData;

            }

            // A command is built only when the result equals true; any other result returns null.
            if (presetVolumeDialog.ShowDialog() == true)
            {
                // Created a new command instance
                newExtCommand = new ExtendedCommand();

                // Create a payload for this command ( just the single 'amount to change' value )
                payloadList = new List<CommandPayload>(1);
                CommandPayload newPayload = new CommandPayload();
                newPayload.IntegerData = presetVolumeDialog.Volume;
                // The list holds exactly one payload, which is the entry RunExtendedCommand reads
                // as payload[0].
                payloadList.Insert(0, newPayload);

                // Set the command parameters
                newExtCommand.Payload = payloadList;

                // rename the command ( append the amount to the name ).
                newExtCommand.Name = "Preset trackbar value - " + presetVolumeDialog.Volume + "%";

                // If editing an existing command, set the updated flag.
                if (existingCommand != null)
                    newExtCommand.CommandUpdated = true;

            }

            return newExtCommand;

        }


        #endregion

        #region Remote App Settings Changed command
        /// <summary>
        /// The settings dialog calls this for each saved setting. A ClientAppLocation change
        /// reopens the connection at once, and each Start method closes the old channel first.
        /// Every key, known or not, then reaches the host's save delegate, and the method always
        /// returns true.
        /// </summary>
        private bool OnDialogSettingChanged(string key, string value)
        {
            switch(key)
            {
                case "ClientAppLocation":
                   {
                       if (value == "Local")
                       {
                         remoteAppServer.StartIPCConnection(); 
                       }
                       else
                       {
                         remoteAppServer.StartTCPConnection();  
                       }

                        break;
                   }
                default:
                   break;

            }

            saveSettingDelegate(key, value); 
            return true;
        }

        #endregion

        #region Unused Interface Methods
        /// <summary>
        /// Profile delegates are accepted and discarded.
        /// </summary>
        public void BindGetProfileNamesDelegate(RemoteProfile.GetProfileNamesDelegate dlgt)
        {
            // Not handled here but you might want to
        }

        public void BindGetProfileDetailsDelegate(RemoteProfile.GetProfileDetailsDelegate dlgt)
        {
            // Not handled here but you might want to
        }

        public void BindGetProfileDelegate(RemoteProfile.GetProfileDelegate dlgt)
        {
            // Not handled here but you might want to
        }

        public void BindGetProfileDelegateL(RemoteProfile.GetProfileDelegateL dlgt)
        {
        }

        #endregion
    }
}
