// A plain stand-in for the engine's native core object, which needs Windows with the engine
// registered. It is no engine: it only serves the _ICoreEvents connection point and raises
// CancelRequest on request, so that the library's event plumbing runs here. Every other member
// throws NotSupportedException.
namespace TwebstLib.Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using mshtml;
    using SHDocVw;

    /// <summary>
    /// Advise here accepts only a sink that is an _ICoreEvents. Any other sink fails the cast with
    /// InvalidCastException, where the IConnectionPoint contract has Advise return
    /// CONNECT_E_CANNOTCONNECT.
    /// </summary>
    public sealed class CoreStandIn : core, IConnectionPointContainer, IConnectionPoint, IDisposable
    {
        private readonly Dictionary<int, _ICoreEvents> sinks = new Dictionary<int, _ICoreEvents>();
        private int lastCookie;
        private _ICoreEvents_Event eventProvider;

        /// <summary>
        /// Raises CancelRequest to every advised sink, passing one bool by ref, and returns it.
        /// </summary>
        public bool RaiseCancelRequest(bool cancel)
        {
            // Each sink receives the value that the previous sink left, so the result is the last
            // sink's answer. With no sinks, the argument comes back unchanged.
            foreach (_ICoreEvents sink in sinks.Values)
            {
                sink.CancelRequest(ref cancel);
            }
            return cancel;
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_ICoreEvents).GUID)
            {
                throw new COMException("No connection point for this interface.", unchecked((int)0x80040200));
            }
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, (_ICoreEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            // An unknown or already removed cookie is silently ignored here, while the
            // IConnectionPoint contract has Unadvise fail with CONNECT_E_NOCONNECTION.
            sinks.Remove(dwCookie);
        }

        // What the runtime does for a COM object: the event goes to the provider that
        // _ICoreEvents_Event's ComEventInterface attribute names, created on first use.
        public event _ICoreEvents_CancelRequestEventHandler CancelRequest
        {
            add { EventProvider.CancelRequest += value; }
            remove { EventProvider.CancelRequest -= value; }
        }

        private _ICoreEvents_Event EventProvider
        {
            get
            {
                if (eventProvider == null)
                {
                    Type providerType = typeof(_ICoreEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
                    eventProvider = (_ICoreEvents_Event)Activator.CreateInstance(providerType, this);
                }
                return eventProvider;
            }
        }

        /// <summary>
        /// Disposes the event provider, as releasing a COM object does.
        /// </summary>
        public void Dispose()
        {
            (eventProvider as IDisposable)?.Dispose();
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();
        public void GetConnectionInterface(out Guid pIID) => throw new NotSupportedException();
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotSupportedException();
        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotSupportedException();
        public IBrowser StartBrowser(string bstrUrl) => throw new NotSupportedException();
        public IBrowser FindBrowser(params object[] pVarArgs) => throw new NotSupportedException();
        public IBrowserList FindAllBrowsers(params object[] pVarArgs) => throw new NotSupportedException();
        public IFrame AttachToNativeFrame(IHTMLWindow2 pHtmlWindow) => throw new NotSupportedException();
        public IElement AttachToNativeElement(IHTMLElement pHtmlElement) => throw new NotSupportedException();
        public IBrowser StartHiddenBrowser(string bstrUrl) => throw new NotSupportedException();
        public IBrowser AttachToNativeBrowser(IWebBrowser2 pWebBrowser) => throw new NotSupportedException();
        public void Reset() => throw new NotSupportedException();
        public IBrowser AttachToWnd(int nWnd) => throw new NotSupportedException();
        public string GetClipboardText() => throw new NotSupportedException();
        public void SetClipboardText(string bstrClipboardText) => throw new NotSupportedException();
        public IHTMLDocument2 WndToNativeDocument(int nWnd) => throw new NotSupportedException();
        public IWebBrowser2 NativeWindowToNativeBrowser(IHTMLWindow2 pWindow) => throw new NotSupportedException();
        public IHTMLDocument2 NativeWindowToNativeDocument(IHTMLWindow2 pWindow) => throw new NotSupportedException();
        public void Register(string bstrRegTo, string bstrRegCode) => throw new NotSupportedException();
        public IBrowser AttachToPID(int nPid) => throw new NotSupportedException();
        public IBrowser AttachToTID(int nTid) => throw new NotSupportedException();
        public IBrowser FindHostedBrowser(params object[] pVarArgs) => throw new NotSupportedException();
        public uint searchTimeout { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public uint loadTimeout { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int lastError => throw new NotSupportedException();
        public bool loadTimeoutIsError { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public bool useRegExp { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int OK_ERROR => throw new NotSupportedException();
        public int FAIL_ERROR => throw new NotSupportedException();
        public int INVALID_ARG_ERROR => throw new NotSupportedException();
        public int LOAD_TIMEOUT_ERROR => throw new NotSupportedException();
        public int INDEX_OUT_OF_BOUND_ERROR => throw new NotSupportedException();
        public int BROWSER_CONNECTION_LOST_ERROR => throw new NotSupportedException();
        public bool useHardwareInputEvents { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int INVALID_OPERATION_ERROR => throw new NotSupportedException();
        public int NOT_FOUND_ERROR => throw new NotSupportedException();
        public string IEVersion => throw new NotSupportedException();
        public string productVersion => throw new NotSupportedException();
        public string productName => throw new NotSupportedException();
        public IBrowser foregroundBrowser => throw new NotSupportedException();
        public bool isRegistered => throw new NotSupportedException();
        public string registeredTo => throw new NotSupportedException();
        public string registrationCode => throw new NotSupportedException();
        public bool closeBrowserPopups { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public bool asyncHtmlEvents { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public bool useWildcards { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
    }
}
