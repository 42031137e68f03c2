// Stand-in for the host program's plugin interface assembly, which can't be had here: the enums,
// delegates, event arguments and descriptors that the two plugins use, written from those callers.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace VectirInterface
{
    public enum PluginType { Application, Tool }
    public enum CommandType { Standard, ExtendedOptionSelection, Button, Data }
    public enum PluginLogCategory { Normal }
    public enum RemoteDeviceEventType { Connected, Disconnected, OutOfRange, Reset, Message, ProfileChanged }

    // Returns null when the key has no value.
    public delegate string GetSettingDelegate(string key);
    public delegate bool SaveSettingDelegate(string key, string value);
    public delegate bool DeleteSettingDelegate(string key);
    public delegate string GetMessageTranslationDelegate(string message);
    public delegate void RefreshDatasinkDelegate(int dataID);

    public delegate void PluginEventHandler(object sender, PluginEventArgs e);
    public delegate void DataSourceEventHandler(object sender, DataSourceEventArgs e);
    public delegate void PluginLogEventHandler(object sender, PluginLogEventArgs e);
    public delegate void PluginRemoteDeviceEventHandler(object sender, RemoteDeviceEventArgs e);

    public class PluginEventArgs : EventArgs
    {
        public PluginEventArgs(string eventName) { EventName = eventName; }
        public string EventName { get; private set; }
    }

    // Data is the string, int, List<string> or Image the source sent.
    public class DataSourceEventArgs : EventArgs
    {
        public DataSourceEventArgs(int dataID, string data) : this(dataID, (object)data) { }
        public DataSourceEventArgs(int dataID, int data) : this(dataID, (object)data) { }
        public DataSourceEventArgs(int dataID, List<string> data) : this(dataID, (object)data) { }
        public DataSourceEventArgs(int dataID, Image data) : this(dataID, (object)data) { }
        private DataSourceEventArgs(int dataID, object data) { DataID = dataID; Data = data; }
        public int DataID { get; private set; }
        public object Data { get; private set; }
    }

    public class PluginLogEventArgs : EventArgs
    {
        public PluginLogEventArgs(string message, PluginLogCategory category) { Message = message; Category = category; }
        public string Message { get; private set; }
        public PluginLogCategory Category { get; private set; }
    }

    public class RemoteDeviceEventArgs : EventArgs
    {
        public RemoteDeviceEventArgs(RemoteDeviceEventType type) { RemoteDeviceEventType = type; }
        public RemoteDeviceEventType RemoteDeviceEventType { get; private set; }
    }

    public class CommandGroup
    {
        public string GroupName { get; set; }
        public List<CommandDescriptor> Commands { get; set; }
    }

    public class CommandDescriptor
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public CommandType Type { get; set; }
        public int EnableDelay { get; set; }
    }

    public class ExtendedCommand
    {
        public string Name { get; set; }
        public List<CommandPayload> Payload { get; set; }
        public bool CommandUpdated { get; set; }
    }

    public class CommandPayload
    {
        public int IntegerData { get; set; }
        public string StringData { get; set; }
    }

    public class EventGroup
    {
        public string GroupName { get; set; }
        public List<EventDescriptor> Events { get; set; }
    }

    public class EventDescriptor
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }

    public class DataGroup
    {
        public string GroupName { get; set; }
        public List<DataDescriptor> DataList { get; set; }
    }

    public class DataDescriptor
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public Type DataType { get; set; }
    }
}

namespace VectirInterface.RemoteProfiles
{
    public class RemoteProfile
    {
        public delegate List<string> GetProfileNamesDelegate();
        public delegate string GetProfileDetailsDelegate(string profileName);
        public delegate RemoteProfile GetProfileDelegate(string profileName);
        public delegate RemoteProfile GetProfileDelegateL(string profileName);
    }
}
