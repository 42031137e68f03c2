/*
 * Hosts a .NET Remoting shared object that a separate client application talks to, over either an
 * IPC channel or a TCP channel on port 8080. Starting a connection closes any existing one,
 * registers the channel and the SharedObject singleton, obtains a proxy and registers a
 * ClientCallback. Callback events become DataSourceEventArgs or PluginEventArgs and go to the
 * delegates given at construction. In the other direction, the Server methods forward data, data
 * source requests and command IDs to the shared object, and they return false while no connection
 * is open.
 */
namespace RemoteAppPlugin
{
    using System;
    using System.Runtime.Remoting.Channels.Ipc;
    using System.Runtime.Remoting.Channels.Tcp;
    using System.Runtime.Remoting;

    using VectirInterface;
    using System.Runtime.Remoting.Channels;
    using System.Runtime.Serialization.Formatters;
    // add Shared Assembly
    using SharedAssembly;
    using System.Collections.Generic;
    using SharedAssembly.Callback;
    using SharedAssembly.Events;
    using System.Reflection;
    using System.IO;
    using System.Collections;

    using System.Windows.Forms;

    using Vectir.ControlLib.Controls;

    using System.Drawing;
    using global::RemoteAppPlugin.DataSinkSource;

    /// <summary>
    /// As a MarshalByRefObject, an instance passed across a remoting boundary is reached through a
    /// proxy rather than copied.
    /// </summary>
    public class RemoteAppServer : MarshalByRefObject
    {
        // Events

        public delegate void RemoteAppEventDelegate(PluginEventArgs eventArgs);
        public delegate void RemoteAppDataEventDelegate(DataSourceEventArgs eventArgs);

        #region Members

        /// <summary>
        /// Supplied by the plugin and invoked from the client callbacks without null checks.
        /// </summary>
        RemoteAppEventDelegate remoteAppEventDelegate;
        RemoteAppDataEventDelegate remoteAppDataEventDelegate;
        RefreshDatasinkDelegate refreshDatasinkDelegate;

        //Network and shared data members
        TcpChannel tcpChannel = null;
        IpcChannel ipcChannel = null;
        /// <summary>
        /// Proxy to the SharedObject singleton. Null means no connection is open, and every Server
        /// method checks it before use.
        /// </summary>
        SharedObject sharedObject = null;

        ClientCallback clientCallback = null;

        /// <summary>
        /// Kept so that the previous client image can be disposed when the next one arrives.
        /// </summary>
        private Image lastClientImage = null;

        #endregion 

        /// <summary>
        /// Only stores the delegates and hooks AssemblyResolve; no channel is opened here. Each
        /// instance adds its own handler to the current app domain.
        /// </summary>
        public RemoteAppServer(RemoteAppEventDelegate rmtAppEventDelegate, RemoteAppDataEventDelegate rmtAppDataEventDelegate,
            RefreshDatasinkDelegate refreshDatasinkDlgt)
        {
            // Register an assembly resolve event handler
            System.AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);

                remoteAppEventDelegate = rmtAppEventDelegate;
                remoteAppDataEventDelegate = rmtAppDataEventDelegate;
                refreshDatasinkDelegate = refreshDatasinkDlgt;
        }

        // Method used to handle AssemblyResolve events
        System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // Matching is by substring of the requested full name, so a name containing
            // "SharedAssembly" loads SharedAssembly.dll from the Plugins\Application\ folder
            // beside the host executable. Names matching neither assembly return null, which
            // leaves resolution to the runtime.
            Assembly searchedAssembly = null;
            string assemblyName = null;

            // check to see if the assembly we need is in the invalid args list
            if (args.Name.IndexOf("SharedAssembly") != -1)
                assemblyName = "SharedAssembly";
            else if (args.Name.IndexOf("VectirPlugin") != -1)
                assemblyName = "VectirPlugin";
            

            // check to see if we found a match
            if (assemblyName != null)
            {
                // build the local path to the assembly
                string appPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
                appPath += "\\Plugins\\Application\\";

                // conjur up an assembly name with its extension
                string assemName = assemblyName + ".dll";

                // attempt to load the assembly
                searchedAssembly = Assembly.LoadFrom(appPath + assemName);
            }
            return (searchedAssembly);
        }

        public void StartTCPConnection()
        {
            // Closing first tears down any IPC or TCP channel, so switching transports leaves only
            // one channel registered.
            Close();

            BinaryServerFormatterSinkProvider serverProv = new BinaryServerFormatterSinkProvider();
            serverProv.TypeFilterLevel = TypeFilterLevel.Full;

            BinaryClientFormatterSinkProvider clientProv = new BinaryClientFormatterSinkProvider();


            // set up remoting channels on the class
            //
            IDictionary tcpProps = new Hashtable();
            tcpProps["name"] = "MessageServer";
            tcpProps["portName"] = "8080";

            // The channel listens on 8080 and the proxy URL below names the same port, so changing
            // one means changing both.
            tcpProps["port"] = "8080";
            tcpProps["exclusiveAddressUse"] = "False";
            // Full lets the client hand in its callback, so only authenticated peers may connect.
            tcpProps["secure"] = "True";
            tcpChannel = new TcpChannel(tcpProps, clientProv, serverProv);

            ChannelServices.RegisterChannel(tcpChannel, false);
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(SharedAssembly.SharedObject), "MessageServer.rem",
                            WellKnownObjectMode.Singleton);
            // Activator.GetObject only builds a proxy; the first call over the channel is the
            // callback registration in RegisterClientEvents.
            sharedObject = (SharedObject)Activator.GetObject(typeof(SharedAssembly.SharedObject), "tcp://localhost:8080/MessageServer.rem");

            RegisterClientEvents(); 
        }

        public void StartIPCConnection()
        {
            Close();

            BinaryServerFormatterSinkProvider serverProv = new BinaryServerFormatterSinkProvider();
            serverProv.TypeFilterLevel = TypeFilterLevel.Full;

            BinaryClientFormatterSinkProvider clientProv = new BinaryClientFormatterSinkProvider();
            
            // set up remoting channels on the class
            //
            IDictionary ipcProps = new Hashtable();
            ipcProps["name"] = "MessageServer";
            ipcProps["portName"] = "MessageServer";
            ipcProps["exclusiveAddressUse"] = "False";
            ipcChannel = new IpcChannel(ipcProps, clientProv, serverProv);

            ChannelServices.RegisterChannel(ipcChannel, false);
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(SharedAssembly.SharedObject), "MessageServer.rem",
                            WellKnownObjectMode.Singleton);
            sharedObject = (SharedObject)Activator.GetObject(typeof(SharedAssembly.SharedObject), "ipc://MessageServer/MessageServer.rem");

            RegisterClientEvents();

        }

        /// <summary>
        /// A new callback object is made on each connection start. Its events are bound to the
        /// handlers below, and then it is handed to the shared object.
        /// </summary>
        private void RegisterClientEvents()
        {
            // Register the callback events.
            clientCallback = new ClientCallback();

            clientCallback.OnClientIntegerDataChanged += new OnClientIntegerDataChangedDelegate(clientCallback_OnClientIntegerDataChanged);
            clientCallback.OnClientStringDataChanged += new OnClientStringDataChangedDelegate(clientCallback_OnClientStringDataChanged);
            clientCallback.OnClientStringListChanged += new OnClientStringListChangedDelegate(clientCallback_OnClientStringListChanged);
            clientCallback.OnClientImageChanged += new OnClientImageChangedDelegate(clientCallback_OnClientImageChanged);
            clientCallback.OnClientEvent += new OnClientEventDelegate(clientCallback_OnClientEvent);

            clientCallback.OnClientConnected += new OnClientConnectedDelegate(clientCallback_OnClientConnected);

            sharedObject.RegisterClientCallback(clientCallback);
           
        }

        #region IDisposable Members
        /// <summary>
        /// The shared object is told the server is offline, and its callback is unregistered, while
        /// the proxy can still reach it. Only after that are the channels unregistered and the
        /// proxy dropped. Calling Close with nothing open does nothing.
        /// </summary>
        public void Close()
        {
            if (sharedObject != null)
            {
                sharedObject.ServerOffline();
                sharedObject.UnRegisterClientCallback(); 
            }
            if (tcpChannel != null)
                ChannelServices.UnregisterChannel(tcpChannel);
            tcpChannel = null;

            if (ipcChannel != null)
                ChannelServices.UnregisterChannel(ipcChannel);
            ipcChannel = null;
            
            sharedObject = null;

        }
        #endregion

        #region Client Callbacks

        /// <summary>
        /// When a client connects, this asks the host to refresh six data IDs in order: the exe
        /// name, the three app icon file values, the window icon and the preset volume.
        /// </summary>
        private void clientCallback_OnClientConnected()
        {
            refreshDatasinkDelegate((int)DataSinkSourceListDefs.DataSourceTypes.ExeName);

            refreshDatasinkDelegate((int)DataSinkSourceListDefs.DataSourceTypes.AppIconFileInfo);

            refreshDatasinkDelegate((int)DataSinkSourceListDefs.DataSourceTypes.AppIconFileLocation);

            refreshDatasinkDelegate((int)DataSinkSourceListDefs.DataSourceTypes.AppIconFilename);

            refreshDatasinkDelegate((int)DataSinkSourceListDefs.DataSourceTypes.AppWindowIcon);

            refreshDatasinkDelegate((int)DataSinkSourceListDefs.DataSourceTypes.PresetVolume);
        }

        private void clientCallback_OnClientStringDataChanged(int dataID, string value)
        {
            // Notify the host application that the data source has changed.

            DataSourceEventArgs eventArgs = new DataSourceEventArgs(dataID, value);
            remoteAppDataEventDelegate(eventArgs);
        }

        /// <summary>
        /// String lists and integers follow the same path as strings: they are wrapped with their
        /// data ID and passed to the plugin, which raises DataSourceEvent.
        /// </summary>
        private void clientCallback_OnClientStringListChanged(int dataID, List<string> value)
        {
            DataSourceEventArgs eventArgs = new DataSourceEventArgs(dataID, value);
            remoteAppDataEventDelegate(eventArgs);
        }

        private void clientCallback_OnClientIntegerDataChanged(int dataID, int value)
        {
            DataSourceEventArgs eventArgs = new DataSourceEventArgs(dataID, value);
            remoteAppDataEventDelegate(eventArgs);
        }

        /// <summary>
        /// Bytes that do not convert to an Image are not forwarded, yet the previous image is still
        /// disposed and replaced with null. The image passed on in one call is disposed in the
        /// next, so a receiver must not keep using it after a newer image arrives.
        /// </summary>
        private void clientCallback_OnClientImageChanged(int dataID, byte[] value)
        {
            // Convert the byte array sent to an Image
            Image newImage = Utility.ByteArrayToImage(value);

            // If we have a valid Image, pass it to the datasink
            if (newImage != null)
            {
                DataSourceEventArgs eventArgs = new DataSourceEventArgs(dataID, newImage);
                remoteAppDataEventDelegate(eventArgs);
            }

            // Remember that this is the client's last image.
            if (lastClientImage != null)
            {
                lastClientImage.Dispose();
            }

            lastClientImage = newImage;
        }

        private void clientCallback_OnClientEvent(int eventID)
        {
            // The numeric event ID becomes its string form for PluginEventArgs; for example, 7
            // becomes "7".
            PluginEventArgs eventArgs = new PluginEventArgs(eventID.ToString());
            remoteAppEventDelegate(eventArgs);
        }
        #endregion

        #region Server methods

        // Sets an string to the client 
        public bool ServerStringDataChanged(int dataID, string value)
        {
            {
                // True means the value was handed to the shared object, not that a client received
                // it; false means no connection has been started. The other Server methods follow
                // the same rule.
                if (sharedObject != null)
                {
                    sharedObject.ServerStringDataChanged(dataID, value);
                    return true;
                }
            }
            return false;
        }

        // Sets a list of  strings to the client 
        public bool ServerStringListChanged(int dataID, List<string> value)
        {
            {
                if (sharedObject != null)
                {
                    sharedObject.ServerStringListChanged(dataID, value);
                    return true;
                }
            }
            return false;
        }

        // Send an integer to the client 
        public bool ServerIntegerDataChanged(int dataID, int value)
        {
            {
                if (sharedObject != null)
                {
                    sharedObject.ServerIntegerDataChanged(dataID, value);
                    return true;
                }
            }
            return false;
        }

        // Send an image to the client 
        public bool ServerImageDataChanged(int dataID, Image value)
        {
            {
                if (sharedObject != null)
                {
                    // The image is turned into a byte array by Utility.ImageToByteArray before it
                    // crosses the channel.
                    sharedObject.ServerImageChanged(dataID, Utility.ImageToByteArray(value));
                    return true;
                }
            }
            return false;
        }

        // Passes a datasource request to the client.
        public bool DatasourceRefreshRequest(int dataID)
        {
            {
                if (sharedObject != null)
                {
                    // Only the data ID is sent; this method returns no value for it.
                    sharedObject.ServerDataSourceReq(dataID);
                    return true;
                }
            }
            return false;
        }


        // Passes a command request to the client. 
        public bool RunServerCommand(int commandID)
        {
            {
                if (sharedObject != null)
                {
                    // Only the command ID is sent, and the client decides what it runs.
                    sharedObject.ServerCommandReq(commandID);
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
