/*
 * Delegate types for the events of ClientCallback and ServerCallback. Each signature matches the
 * parameters of the callback method that raises it.
 */
using System.Collections.Generic;

namespace SharedAssembly.Events
{
    public delegate void OnClientIntegerDataChangedDelegate(int dataID, int value);
    public delegate void OnClientStringDataChangedDelegate(int dataID, string value);
    public delegate void OnClientStringListChangedDelegate(int dataID, List<string> value);
    public delegate void OnClientImageChangedDelegate(int dataID, byte[] value);
    public delegate void OnClientEventDelegate(int eventID);
    public delegate void OnClientConnectedDelegate();

    /// <summary>
    /// The server set repeats the client set's four data-change shapes and its event shape. In
    /// place of the connected notice, it adds command requests, data-source requests and an offline
    /// notice.
    /// </summary>
    public delegate void OnServerIntegerDataChangedDelegate(int dataID, int value);
    public delegate void OnServerStringDataChangedDelegate(int dataID, string value);
    public delegate void OnServerStringListChangedDelegate(int dataID, List<string> value);
    public delegate void OnServerImageChangedDelegate(int dataID, byte[] value);
    public delegate void OnServerEventDelegate(int eventID);
    public delegate void OnServerCommandReqDelegate(int commandID);
    public delegate void OnServerDataSourceReqDelegate(int dataID);
    public delegate void OnServerOfflineDelegate();
}
