namespace TwebstLib {
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    // 
    // This class supports the event infrastructure for the _ICoreEvents interface.
    // You use it as follows:
    // 1. Instantiate it, passing to the constructor an object that supports IConnectionPointContainer.
    // 2. Add a CancelRequest handler, which advises a sink on the connection point.
    // 3. Remove the handler, which unadvises that sink.
    // 
    internal sealed partial class _ICoreEvents_EventProvider : _ICoreEvents_Event, IDisposable {
        // This object supports the IConnectionPointContainer interface and
        // can be queried for connection point interfaces.
        private IConnectionPointContainer m_ConnectionPointContainer;

        // An array of delegates and cookies for all the currently attached sinks.
        private ArrayList m_aEventSinkHelpers;

        // A reference to the connection point for this event.
        private IConnectionPoint m_ConnectionPoint;

        // 
        // Initializes the event provider. This method queries for the connection point interface
        // and initializes the event provider.
        // 
        private void Init() {
            IConnectionPoint tmpConnectionPoint = null;
            // These bytes form the interface ID that FindConnectionPoint looks up on the
            // container.
            Guid tmpIID = new Guid(new byte[] { 137, 54, 236, 188, 150, 140, 162, 78, 154, 73, 188, 240, 156, 192, 48, 108 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            this.m_ConnectionPoint = tmpConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        public event _ICoreEvents_CancelRequestEventHandler CancelRequest {
            add {
                lock (this) 
                {
                    // If this is the first sink, Init the connection point. 
                    if (m_ConnectionPoint == null) 
                    {
                        // This also runs after the last sink was removed, because that nulls the
                        // connection point.
                        Init();
                    }

                    // Create a new sink.
                    _ICoreEvents_SinkHelper EventSink = new _ICoreEvents_SinkHelper();
                
                    // Advise the connection point.
                    int Cookie = 0;
                    // The sink is stored only after Advise succeeds, so a failed Advise leaves the
                    // list unchanged. The cookie is kept for the matching Unadvise.
                    m_ConnectionPoint.Advise(EventSink, out Cookie);
                
                    // Initialize the sink.
                    EventSink.m_dwCookie = Cookie;
                    EventSink.m_CancelRequestDelegate = value;
                
                    // Add it to the sink array.
                    m_aEventSinkHelpers.Add(EventSink);
                }
            }
            remove {
                lock (this) {
                    // Search this sink in our collection.
                    if (m_aEventSinkHelpers != null) {
                        int nSinkCount = m_aEventSinkHelpers.Count;
                        for (int i = 0; i < nSinkCount; i++) {
                            _ICoreEvents_SinkHelper EventSink = (_ICoreEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // Sinks are matched by delegate equality, not by reference to the sink
                            // object.
                            if (EventSink.m_CancelRequestDelegate != null && EventSink.m_CancelRequestDelegate.Equals(value)) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
                                // nSinkCount was read before RemoveAt, so a value of 1 means the
                                // list is now empty. Only then is the connection point released
                                // and the list dropped, so the next add runs Init again.
                                if (nSinkCount == 1) {
                                    // Release the connection point.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Stop after the first match, because the list has just shrunk and
                                // the loop bound is stale. One remove detaches only one sink, even
                                // if the same delegate was added twice.
                                break;
                            }
                        }
                    }
                }
            }
        }

        // 
        // Instantiate this Provider by passing to it the object that supports the
        // IConnectionPointContainer interface and can be queried for connection point interfaces.
        // 
        public _ICoreEvents_EventProvider(Object container) {
            // The cast throws if the object does not implement IConnectionPointContainer.
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        // 
        // IDisposable support
        // 
        public void Dispose() {
            GetType().GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            // Finalize has just run through reflection, so suppress the later call by the garbage
            // collector.
            System.GC.SuppressFinalize(this);
        }

        // 
        // Disconnects every sink still advised and releases the connection point; no exception
        // leaves it, since it also runs on the finalizer thread.
        // 
        ~_ICoreEvents_EventProvider() {
            lock (this) {
                try {
                    if (m_ConnectionPoint != null) {
                        foreach (_ICoreEvents_SinkHelper EventSink in m_aEventSinkHelpers) {
                            m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
                        }
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                }
                catch (System.Exception) {
                }
            }
        }
    }
}
