// A plain stand-in for the WelraVan COM component, which exists only on Windows. It is not the
// component: it serves one event source interface through one connection point, keeps the sinks
// advised there, fires events through them, and creates an event provider as the runtime does
// when a program casts the component to an event interface.
namespace WelraVan.Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    public sealed class Component : IConnectionPointContainer
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int) 0x80040200);
        private readonly ConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// The component serves the connection point of one source interface, such as
        /// typeof(__xnDialogs) or typeof(__xnTimer).
        /// </summary>
        public Component(Type sourceInterface)
        {
            this.m_ConnectionPoint = new ConnectionPoint(sourceInterface.GUID);
        }

        public int AdvisedCount
        {
            get { return this.m_ConnectionPoint.m_Sinks.Count; }
        }

        /// <summary>
        /// Fires an event: calls every advised sink through the source interface, in the order
        /// they were advised.
        /// </summary>
        public void Raise<T>(Action<T> call)
        {
            foreach (object sink in new List<object>(this.m_ConnectionPoint.m_Sinks.Values))
            {
                call((T) sink);
            }
        }

        /// <summary>
        /// What the runtime does when a program casts the component to an event interface: it
        /// creates the provider that the interface's [ComEventInterface] names, handing it the
        /// component.
        /// </summary>
        public T Events<T>()
        {
            ComEventInterfaceAttribute attribute = typeof(T).GetCustomAttribute<ComEventInterfaceAttribute>();
            return (T) Activator.CreateInstance(attribute.EventProvider, this);
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != this.m_ConnectionPoint.m_Iid)
            {
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            }
            ppCP = this.m_ConnectionPoint;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotSupportedException();
        }

        private sealed class ConnectionPoint : IConnectionPoint
        {
            internal readonly Guid m_Iid;
            internal readonly SortedDictionary<int, object> m_Sinks = new SortedDictionary<int, object>();
            private int m_LastCookie;

            internal ConnectionPoint(Guid iid)
            {
                this.m_Iid = iid;
            }

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                pdwCookie = ++this.m_LastCookie;
                this.m_Sinks.Add(pdwCookie, pUnkSink);
            }

            public void Unadvise(int dwCookie)
            {
                if (!this.m_Sinks.Remove(dwCookie))
                {
                    throw new COMException("No sink advised under cookie " + dwCookie, CONNECT_E_NOCONNECTION);
                }
            }

            public void GetConnectionInterface(out Guid pIID)
            {
                throw new NotSupportedException();
            }

            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
            {
                throw new NotSupportedException();
            }

            public void EnumConnections(out IEnumConnections ppEnum)
            {
                throw new NotSupportedException();
            }
        }
    }
}
