/*
 * Relays calls between two registered callbacks. Each Client* method forwards its arguments to the
 * ClientCallback set through RegisterClientCallback, and each Server* method forwards to the
 * ServerCallback set through RegisterServerCallback. A callback must be registered before
 * forwarded calls have any effect; until then, and after unregistering, calls are dropped. Every
 * forward swallows exceptions, so a caller learns nothing about a failed or vanished callback.
 * PingServer and an infinite lease keep the object usable as a long-lived remoting service.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Lifetime;
using SharedAssembly.Callback;

namespace SharedAssembly
{
    public class SharedObject : MarshalByRefObject   // must be a MarshalByRefObject so it can live over the lifetime of an app - as a singleton service.
    {
        /// <summary>
        /// Holds at most one callback per side. A second registration replaces the first, and null
        /// means calls for that side have no target.
        /// </summary>
        private ServerCallback serverCallback;
        private ClientCallback clientCallback;

        public SharedObject()
        {
        }

        /// <summary>
        /// The call is dropped when no client callback is registered. Any exception from the remote
        /// call or from a subscriber is swallowed, so the caller never sees it.
        /// </summary>
        public void ClientIntegerDataChanged(int dataID, int value)
        {
            if (clientCallback != null)
            {
                try
                {
                    clientCallback.ClientIntegerDataChanged(dataID, value);
                }
                catch (Exception) { }
            }
        }

        public void ClientStringDataChanged(int dataID, string data)
        {
            if (clientCallback != null)
            {
                try
                {
                    clientCallback.ClientStringDataChanged(dataID, data);
                }
                catch (Exception) { }
            }
        }

        public void ClientStringListChanged(int dataID, List<string> data)
        {
            if (clientCallback != null)
            {
                try
                {
                    clientCallback.ClientStringListChanged(dataID, data);
                }
                catch (Exception) { }
            }
        }

        public void ClientImageChanged(int dataID, byte[] data)
        {
            if (clientCallback != null)
            {
                try
                {
                    clientCallback.ClientImageChanged(dataID, data);
                }
                catch (Exception) { }
            }
        }

        public void ClientEvent(int eventID)
        {
            if (clientCallback != null)
            {
                try
                {
                    clientCallback.ClientEvent(eventID);
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// ClientConnected carries no data; the registered client callback raises
        /// OnClientConnected.
        /// </summary>
        public void ClientConnected()
        {
            if (clientCallback != null)
            {
                try
                {
                    clientCallback.ClientConnected();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Follows the same pattern as the Client* methods but targets the server callback; nothing
        /// is sent back to the caller either way.
        /// </summary>
        public void ServerIntegerDataChanged(int dataID, int value)
        {
            if (serverCallback != null)
            {
                try
                {
                    serverCallback.ServerIntegerDataChanged(dataID, value);
                }
                catch (Exception) { }
            }
        }

        public void ServerStringDataChanged(int dataID, string value)
        {
            if (serverCallback != null)
            {
                try
                {
                    serverCallback.ServerStringDataChanged(dataID, value);
                }
                catch (Exception) { }
            }
        }

        public void ServerStringListChanged(int dataID, List<string> value)
        {
            if (serverCallback != null)
            {
                try
                {
                    serverCallback.ServerStringListChanged(dataID, value);
                }
                catch (Exception) { }
            }
        }

        public void ServerImageChanged(int dataID, byte[] value)
        {
            if (serverCallback != null)
            {
                try
                {
                    serverCallback.ServerImageChanged(dataID, value);
                }
                catch (Exception) { }
            }
        }

        public void ServerEvent(int eventID)
        {
            if (serverCallback != null)
            {
                try
                {
                    serverCallback.ServerEvent(eventID);
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Forwards to ServerRunCommandReq, whose name differs from this method's.
        /// </summary>
        public void ServerCommandReq(int commandID)
        {
            if (serverCallback != null)
            {
                try
                {
                    serverCallback.ServerRunCommandReq(commandID);
                }
                catch (Exception) { }
            }
        }

        public void ServerDataSourceReq(int dataID)
        {
            if (serverCallback != null)
            {
                try
                {
                    serverCallback.ServerDataSourceReq(dataID);
                }
                catch (Exception) { }
            }
        }

        public void ServerOffline()
        {
            if (serverCallback != null)
            {
                try
                {
                    serverCallback.ServerOffline();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Overwrites any earlier registration without notice, and the previous callback simply
        /// stops receiving calls.
        /// </summary>
        public void RegisterServerCallback(ServerCallback callback)
        {
            this.serverCallback = callback;
        }

        /// <summary>
        /// Clearing the field turns every Server* method into a no-op until a new callback
        /// registers.
        /// </summary>
        public void UnRegisterServerCallback()
        {
            this.serverCallback = null;
        }

        public void RegisterClientCallback(ClientCallback callback)
        {
            this.clientCallback = callback;
        }

        public void UnRegisterClientCallback()
        {
            this.clientCallback = null;
        }

        /// <summary>
        /// Returns the hosting process's local clock time; a successful call shows that the object
        /// is reachable.
        /// </summary>
        public DateTime PingServer()
        {
            return DateTime.Now;
        }

        // This removes the timeout on the singleton
        public override object InitializeLifetimeService()
        {
            // The Initial-state check is needed because InitialLeaseTime can only be set then.
            // Zero is the remoting value for no expiry.
            ILease lease = (ILease)base.InitializeLifetimeService();
            if (lease.CurrentState == LeaseState.Initial)
                lease.InitialLeaseTime = TimeSpan.Zero;
            return lease;
        }
    }
}
