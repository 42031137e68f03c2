// Stand-in for the host program's plugin interface assembly, which can't be had here: only the
// members that the two plugins implement and use, written from those callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using VectirInterface.RemoteProfiles;

namespace VectirInterface
{
    public interface IVectir
    {
        void Initialise();
        void ClosePlugin();
        void EnablePlugin();
        void DisablePlugin();

        PluginType TypeOfPlugin { get; }
        string PluginName { get; }
        string Author { get; }
        DateTime ReleaseDate { get; }
        int PluginID { get; }
        Image Icon { get; }

        void ShowPluginDialog();

        void BindGetSettingDelegate(GetSettingDelegate getSettingDelegate);
        void BindSaveSettingDelegate(SaveSettingDelegate saveSettingDelegate);
        void BindDeleteSettingDelegate(DeleteSettingDelegate deleteSettingDelegate);
        void BindGetMessageTranslationDelegate(GetMessageTranslationDelegate getMessageTranslationDelegate);
        void BindRefreshDatasinkDelegate(RefreshDatasinkDelegate refreshDatasinkDelegate);
        void BindGetProfileNamesDelegate(RemoteProfile.GetProfileNamesDelegate dlgt);
        void BindGetProfileDetailsDelegate(RemoteProfile.GetProfileDetailsDelegate dlgt);
        void BindGetProfileDelegate(RemoteProfile.GetProfileDelegate dlgt);
        void BindGetProfileDelegateL(RemoteProfile.GetProfileDelegateL dlgt);

        List<CommandGroup> CommandGroups { get; }
        ExtendedCommand GetExtendedCommand(int commandID);
        ExtendedCommand EditExtendedCommand(int commandID, ExtendedCommand existingCommand);
        bool RunStandardCommand(int commandID);
        bool RunExtendedCommand(int commandID, List<CommandPayload> payload);

        List<EventGroup> EventGroups { get; }
        event PluginEventHandler PluginEvent;
        event DataSourceEventHandler DataSourceEvent;
        event PluginLogEventHandler PluginLogEvent;
        event PluginRemoteDeviceEventHandler PluginRemoteDeviceEvent;
        void OnRemoteDeviceEvent(RemoteDeviceEventArgs eventArgs);

        List<DataGroup> DataSourceGroups { get; }
        List<DataGroup> DataSinkGroups { get; }
        bool RefreshDataSource(int dataID);
        bool SetBooleanData(int dataID, bool data);
        bool SetIntegerData(int dataID, int data);
        bool SetIntegerList(int dataID, List<int> data);
        bool SetStringData(int dataID, string data);
        bool SetStringList(int dataID, List<string> data);
        bool SetImageData(int dataID, Image data);
        bool SetObjectData(int dataID, object dataObj);
    }
}
