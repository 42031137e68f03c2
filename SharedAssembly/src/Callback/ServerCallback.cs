/*
 * Carries calls in the other direction from the client callback. SharedObject forwards its Server*
 * calls to one registered instance, and because the class is a MarshalByRefObject each call runs
 * in the process that created it and raises the matching event there. Besides data changes and
 * events, it carries command requests, data-source requests and an offline notice. None of these
 * return anything to the caller.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Lifetime;
using SharedAssembly.Events;

namespace SharedAssembly.Callback
{  
    public class ServerCallback : MarshalByRefObject
    {
        public event OnServerIntegerDataChangedDelegate OnServerIntegerDataChanged;
        public event OnServerStringDataChangedDelegate OnServerStringDataChanged;
        public event OnServerStringListChangedDelegate OnServerStringListChanged;
        public event OnServerImageChangedDelegate OnServerImageChanged;
        public event OnServerEventDelegate OnServerEvent;
        public event OnServerCommandReqDelegate OnServerCommandReq;
        public event OnServerDataSourceReqDelegate OnServerDataSourceReq;
        public event OnServerOfflineDelegate OnServerOffline;

        public void ServerIntegerDataChanged(int dataID, int value)
        {
            // With no subscribers the event field is null, so the call is silently dropped instead
            // of throwing.
            if (OnServerIntegerDataChanged != null)
                OnServerIntegerDataChanged(dataID, value);
        }

        public void ServerStringDataChanged(int dataID, string value)
        {
            if (OnServerStringDataChanged != null)
                OnServerStringDataChanged(dataID, value);
        }

        public void ServerStringListChanged(int dataID, List<string> value)
        {
            if (OnServerStringListChanged != null)
                OnServerStringListChanged(dataID, value);
        }

        public void ServerImageChanged(int dataID, byte[] value)
        {
            if (OnServerImageChanged != null)
                OnServerImageChanged(dataID, value);
        }

        public void ServerEvent(int eventID)
        {
            if (OnServerEvent != null)
                OnServerEvent(eventID);
        }

        /// <summary>
        /// SharedObject.ServerCommandReq calls this method by this name, so renaming it means
        /// changing that call too. It raises OnServerCommandReq.
        /// </summary>
        public void ServerRunCommandReq(int commandID)
        {
            if (OnServerCommandReq != null)
                OnServerCommandReq(commandID);
        }

        public void ServerDataSourceReq(int dataID)
        {
            if (OnServerDataSourceReq != null)
                OnServerDataSourceReq(dataID);
        }

        public void ServerOffline()
        {
            if (OnServerOffline != null)
                OnServerOffline();
        }

        public override object InitializeLifetimeService()
        {
            ILease lease = (ILease)base.InitializeLifetimeService();
            // The Initial-state check is needed because the lease can only be changed then. A zero
            // initial lease time makes the lease infinite, so this object is never disconnected
            // for idleness.
            if (lease.CurrentState == LeaseState.Initial)
                lease.InitialLeaseTime = TimeSpan.Zero;
            return lease;
        }
    }
}
