using System;
using System.Collections.Generic;
using VectirInterface;
using System.IO;
using System.Reflection;
using System.Drawing;
using PluginTemplate.Commands;
using PluginTemplate.Events;
using PluginTemplate.DataSinkSource;
using VectirInterface.RemoteProfiles;

namespace PluginTemplate
{
	/// <summary>
	/// Plugin entry point the host talks to through IVectir; the Bind methods are expected to run
	/// before Initialise, which uses the settings delegates.
	/// </summary>
	public class PluginTemplate : IVectir

    {
        #region Method Implementations

		/// <summary>
		/// Writes the default "Value1" only when the setting is missing; an existing value, even an
		/// unknown one, is left alone.
		/// </summary>
		public void Initialise()
        {
            #region Populate settings with default values
            // Read a setting (we might populate it with a default value below)            
            string setting = getSettingDelegate("ExampleSetting");            
            if(setting == null)
            {
                // If it didn't exist populate default setting values - if they exist use them, otherwise populate with sensible default values.                
                    saveSettingDelegate("ExampleSetting", "Value1");
            }
            #endregion
            
        }

        /// <summary>
        /// User interface components should be closed and disposed of correctly here - when the main
        /// Vectir user interface is closed.
        /// </summary>
        public void ClosePlugin()
        {            
        }

        /// <summary>
        /// Called when the plugin becomes enabled - after load, or following a user re-enable.  This can also
        /// be called when the main user interface is minimised on some smaller screen devices.
        /// </summary>
        public void EnablePlugin()
        {
            
        }

        /// <summary>
        /// Called when the plugin is disabled - either by the user, or when the main user interface is minimised
        /// on some smaller screen devices.
        /// </summary>
        public void DisablePlugin()
        {            
        }

        public PluginType TypeOfPlugin
        {
            get
            {
                return PluginType.Tool;
            }
        }

        public string PluginName
        {
            get 
            {
                return "Plugin Template";
            }
        }

        public string Author
        {
            get
            {
                return "Zenrimex Technology";
            }
        }

        public DateTime ReleaseDate
        {
            get 
            {
                return GetBuildDateTime();                
            }
        }

        /// <summary>
        /// Provide a unique identifier for the plugin.  This must be a number between 50001 - 50999 as these
        /// are the reserved range for user plugins.  This must not clash with any other loaded plugin, otherwise
        /// the plugin will NOT load.  A runtime exception will be thrown.
        /// </summary>
        public int PluginID 
        {
            // Must lie in 50001-50999 and differ from every other loaded plugin.
            get { return 50001; }
        }

        /// <summary>
        /// A new Bitmap is built on every call; the caller owns it. A missing or renamed resource
        /// yields a null stream and Bitmap throws.
        /// </summary>
        public Image Icon 
        {
            get
            {
                // Read the PNG into the bitmap.  This will be loaded by the main UI, and displayed
                // next to the "Details" button on most list-items.
                Assembly assembly = Assembly.GetExecutingAssembly();
                // The resource name is the default namespace plus folder plus file name and must
                // match the embedded file.
                Stream ImageStream = assembly.GetManifestResourceStream("PluginTemplate.resources.icon.png");
                // The bitmap reads from its stream for as long as it lives, so the stream stays open.
                return new Bitmap(ImageStream);
            }
        }

        public void ShowPluginDialog()
        {
            // The dialog's saves go through OnDialogSettingChanged so the plugin can react before
            // the host store is written.
            SaveSettingDelegate saveSettingDlgt = new SaveSettingDelegate(OnDialogSettingChanged);

            PluginDialog dialog = new PluginDialog(getSettingDelegate, saveSettingDlgt);
            // Modal: this returns only after the dialog closes.
            dialog.ShowDialog();
        }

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

        #endregion

        #region Command Related

        public List<CommandGroup> CommandGroups
        {
            get { return CommandLists.CommandGroupList; }
        }

        /// <summary>
        /// Returns null for IDs without options, including all standard commands.
        /// </summary>
        public ExtendedCommand GetExtendedCommand(int commandID)
        {
            #region Extended Command
            ExtendedCommand cmnd = null;
            List<CommandPayload> payloadList = new List<CommandPayload>();
            CommandPayload payload = null, payload2 = null;

            switch (commandID)
            {
                case CommandID.COMMAND_2:
                    cmnd = new ExtendedCommand();
                    cmnd.Name = "Extended command 2";

                    payload = new CommandPayload();
                    // One integer payload; EditExtendedCommand and RunExtendedCommand read it as
                    // Payload[0].
                    payload.IntegerData = 123; // ... populate with user options ...
                    payloadList.Add(payload);

                    cmnd.Payload = payloadList;
                    break;

                case CommandID.COMMAND_4:
                    cmnd = new ExtendedCommand();
                    cmnd.Name = "Extended command 4";

                    payload = new CommandPayload();
                    // Two string payloads; the edit and run methods read index 0 and 1.
                    payload.StringData = "Payload string 1"; // ... populate with user options ...
                    payloadList.Add(payload);

                    payload2 = new CommandPayload();
                    payload2.StringData = "Payload string 2";
                    payloadList.Add(payload2);

                    cmnd.Payload = payloadList;

                    break;
                    
                default:
                    break;                
            }
            #endregion

            return cmnd;
        }

        /// <summary>
        /// Expects the payload layout that GetExtendedCommand builds; fewer payloads throws an
        /// index exception. Unknown IDs are returned unchanged with CommandUpdated left as is.
        /// </summary>
        public ExtendedCommand EditExtendedCommand(int commandID, ExtendedCommand existingCommand)
        {
            switch (commandID)
            {
                case CommandID.COMMAND_2:
                    // For example, 123 becomes 124 on each edit.
                    existingCommand.Payload[0].IntegerData += 1;
                    // Signals the host that the stored command changed.
                    existingCommand.CommandUpdated = true;
                    break;

                case CommandID.COMMAND_4:
                    existingCommand.Payload[0].StringData += " edited";
                    existingCommand.Payload[1].StringData += " edited";
                    existingCommand.CommandUpdated = true;
                    break;

                default:
                    break;  
            }

            return existingCommand;
        }

        /// <summary>
        /// Returns false for unknown IDs, including extended ones.
        /// </summary>
        public bool RunStandardCommand(int commandID)
        {
            bool commandRecognised = true;

            switch (commandID)
            {
                case CommandID.COMMAND_1:
                    LogMessage("Running command 1", PluginLogCategory.Normal);
                    //... do something
                    break;

                case CommandID.COMMAND_3: 
                    LogMessage("Running command 3", PluginLogCategory.Normal);
                    //... do something
                    break;
                                
                default:
                    commandRecognised = false;
                    break;
            }

            return commandRecognised;
            
        }
              

        /// <summary>
        /// The payload must have the layout from GetExtendedCommand: one entry for COMMAND_2, two
        /// for COMMAND_4.
        /// </summary>
        public bool RunExtendedCommand(int commandID, List<VectirInterface.CommandPayload> payload)
        {
            bool commandRecognised = true;

            switch (commandID)
            {
                case CommandID.COMMAND_2:
                    LogMessage("COMMAND_2 payload = " + payload[0].IntegerData.ToString(), PluginLogCategory.Normal);
                    //... do something
                    break;

                case CommandID.COMMAND_4:
                    LogMessage("COMMAND_4 payload[0] = " + payload[0].StringData, PluginLogCategory.Normal);
                    LogMessage("COMMAND_4 payload[1] = " + payload[1].StringData, PluginLogCategory.Normal);
                    break;
                
                default:
                    commandRecognised = false;
                    break;
            }

            return commandRecognised;
        }

        #endregion

        #region Event Related

        public List<EventGroup> EventGroups
        {
            get { return global::PluginTemplate.Events.EventLists.EventGroupList; }
        }

        public event PluginEventHandler PluginEvent;

        #endregion

        #region Remote Device Related

        public event PluginRemoteDeviceEventHandler PluginRemoteDeviceEvent;

        public void OnRemoteDeviceEvent(RemoteDeviceEventArgs eventArgs)
        {
            switch (eventArgs.RemoteDeviceEventType)
            {
                case RemoteDeviceEventType.Connected:
                    break;

                case RemoteDeviceEventType.Disconnected:
                    break;

                case RemoteDeviceEventType.Message:
                    break;

                case RemoteDeviceEventType.ProfileChanged:
                    // Do something with the new profile change
                    break;

                default:
                    break;
            }

        }

        #endregion

        #region Integration (Data Sink/Source) Methods

        public List<DataGroup> DataSourceGroups
        {
            get
            {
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

        /// <summary>
        /// args stays null in every case, so this always returns false until a case sets it.
        /// </summary>
        public bool RefreshDataSource(int dataID)
        {
            DataSourceEventArgs args = null;

            switch(dataID)
            {
                case DataSinkSource.DataID.DATASOURCE_1:
                    break;

                case DataSinkSource.DataID.DATASOURCE_2:
                    break;

                default:
                    // Group 2 IDs are matched in a nested switch, following the grouping by
                    // hundreds.
                    switch (dataID){
                        case DataSinkSource.DataID.DATASOURCE_3:
                            break;

                        case DataSinkSource.DataID.DATASOURCE_4:
                            break;

                        default:
                            break;
                    }
                    break;
            };

            // Some data ID are recognised
            if (args != null)
            {
                // Throws if no handler is subscribed, since the event is raised without a null
                // check.
                this.DataSourceEvent(this, args);
                return true;
            }

            // No data ID was recognised - return false
            return false;            
        }        

        public event DataSourceEventHandler DataSourceEvent;
        public event PluginLogEventHandler PluginLogEvent;

        #endregion

        #region Data Sink Methods

        public bool SetBooleanData(int dataID, bool data)
        {
            bool dataHandled = false;

            // Check which data ID we have - and whether the passed in data has changed.
            // If it has, copy to the corresponding local variable value, and return true.
            // If it hasn't handle the passed in data value.

            return dataHandled;
        }

        public bool SetIntegerData(int dataID, int data)
        {
            // Starts true so listed IDs count as handled; the default case clears it.
            bool dataHandled = true;

            switch (dataID)
            {
                case DataSinkSource.DataID.DATASINK_1:
                    break;

                case DataSinkSource.DataID.DATASINK_3:
                    break;

                default:
                    dataHandled = false;
                    break;
            }

            return dataHandled;
        }

        public bool SetIntegerList(int dataID, List<int> data)
        {
            bool dataHandled = false;

            return dataHandled;
        }

        public bool SetStringData(int dataID, string data)
        {
            // Same pattern as SetIntegerData for the string sinks.
            bool dataHandled = true;

            switch (dataID)
            {
                case DataSinkSource.DataID.DATASINK_2:
                    break;

                case DataSinkSource.DataID.DATASINK_4:
                    break;

                default:
                    dataHandled = false;
                    break;
            }

            return dataHandled;
        }

         public bool SetStringList(int dataID, List<string> data)
        {
            bool dataHandled = false;

            return dataHandled;
        }

        public bool SetImageData(int dataID, Image data)
        {
            bool dataHandled = false;
            
            return dataHandled;
        }

        public bool SetObjectData(int dataID, object dataObj)
        {
            bool dataHandled = false;

            return dataHandled;
        }
        
        public void BindGetProfileNamesDelegate(RemoteProfile.GetProfileNamesDelegate dlgt)
        {
        }

        public void BindGetProfileDetailsDelegate(RemoteProfile.GetProfileDetailsDelegate dlgt)
        {
        }
        
        public void BindGetProfileDelegate(RemoteProfile.GetProfileDelegate dlgt)
        {
        }

        public void BindGetProfileDelegateL(RemoteProfile.GetProfileDelegateL dlgt)
        {
        }

        #endregion        

        #region Utility Methods

        /// <summary>
        /// Uses the file's last write time, so copying or touching the DLL changes the reported
        /// build date.
        /// </summary>
        public static DateTime GetBuildDateTime()
        {
            return File.GetLastWriteTime(Assembly.GetExecutingAssembly().Location);
        }

        private void LogMessage(String mssg, PluginLogCategory category)
        {
            PluginLogEventArgs args = new PluginLogEventArgs(mssg, category);
            // Raised without a null check, so a command run before the host subscribes throws
            // NullReferenceException.
            this.PluginLogEvent(this, args);
        }

        /// <summary>
        /// Always forwards to the host store and reports success, whatever the key.
        /// </summary>
        private bool OnDialogSettingChanged(string key, string value)
        {
            //Any required extra processing would come here.
            switch (key)
            {
                case "ExampleSetting":
                    if (value == "Value1")
                    {
                        // Do something

                    }
                    else if (value == "Value2")
                    {
                        // Do another thing

                    }
                    break;

                default:
                    break;
            }

            saveSettingDelegate(key, value);

            return true;
        }

        #endregion

        #region Abstract Class Implementation

        /// <summary>
        /// These are set by the Bind methods and are null until then.
        /// </summary>
        SaveSettingDelegate saveSettingDelegate;
        GetSettingDelegate getSettingDelegate;
        DeleteSettingDelegate deleteSettingDelegate;
        GetMessageTranslationDelegate getTranslationDelegate;
        RefreshDatasinkDelegate refreshDatasinkDelegate;



        #endregion
    }
}
