/*
 * Receives notifications over .NET Remoting and turns each one into a local event. SharedObject
 * keeps a reference to one registered instance and forwards its Client* calls here. Because the
 * class is a MarshalByRefObject, those calls reach the process that created the instance, and the
 * subscribed handlers run there.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Lifetime;
using SharedAssembly.Events;

namespace SharedAssembly.Callback
{
    public class ClientCallback : MarshalByRefObject
    {
        public event OnClientIntegerDataChangedDelegate OnClientIntegerDataChanged;
        public event OnClientStringDataChangedDelegate OnClientStringDataChanged;
        public event OnClientStringListChangedDelegate OnClientStringListChanged;
        public event OnClientImageChangedDelegate OnClientImageChanged;
        public event OnClientEventDelegate OnClientEvent;
        public event OnClientConnectedDelegate OnClientConnected;

        public void ClientIntegerDataChanged(int dataID, int value)
        {
            // Raising an event with no subscribers would throw NullReferenceException. Each method
            // here checks for null first, so with no subscribers the call does nothing.
            if (OnClientIntegerDataChanged != null)
                OnClientIntegerDataChanged(dataID, value);
        }

        public void ClientStringDataChanged(int dataID, string value)
        {
            if (OnClientStringDataChanged != null)
                OnClientStringDataChanged(dataID, value);
        }

        public void ClientStringListChanged(int dataID, List<string> value)
        {
            if (OnClientStringListChanged != null)
                OnClientStringListChanged(dataID, value);
        }

        public void ClientImageChanged(int dataID, byte[] value)
        {
            if (OnClientImageChanged != null)
                OnClientImageChanged(dataID, value);
        }

        public void ClientEvent(int eventID)
        {
            if (OnClientEvent != null)
                OnClientEvent(eventID);
        }

        public void ClientConnected()
        {
            if (OnClientConnected != null)
                OnClientConnected();
        }

        public override object InitializeLifetimeService()
        {
            ILease lease = (ILease)base.InitializeLifetimeService();
            // InitialLeaseTime may only be set while the lease is in its Initial state. A zero
            // value there makes the lease infinite, so the runtime never disconnects this callback
            // for idleness.
            if (lease.CurrentState == LeaseState.Initial)
                lease.InitialLeaseTime = TimeSpan.Zero;
            return lease;
        }
    }
}
