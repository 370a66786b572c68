/*
 * Declares the managed view of a COM automation object for browser sessions: starting, finding and
 * attaching to browsers, frames and elements, converting between native windows, documents and
 * browsers, and holding search and load settings. No member has a managed body, so every call,
 * property read and property write is carried out by the COM object. Callers reach it either
 * early-bound through the vtable or late-bound through IDispatch using the DispId numbers. Members
 * at DispId 100 and above repeat core operations with VBA-friendly signatures: one condition
 * string instead of a variant argument list, signed instead of unsigned timeouts, and Vba-typed
 * results.
 */
namespace TwebstLib
{

    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface ID used when the runtime queries the COM object for this
    /// interface, so it must match the registered type library or the cast to ICoreVba fails.
    /// </summary>
    [Guid("AD787245-2BD3-447F-BA19-3466A1A66A02")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface ICoreVba : TwebstLib.ICore
    {

        /// <summary>
        /// InternalCall with no body forwards the call to the COM object; the string travels as a
        /// BSTR, and because PreserveSig is absent a failing HRESULT surfaces as a COMException
        /// rather than a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1)]
        TwebstLib.IBrowser StartBrowser([In()] [MarshalAs(UnmanagedType.BStr)] string bstrUrl);

        /// <summary>
        /// Each argument in the params array is passed as a VARIANT, so the number and types of
        /// conditions are checked by the COM object, not the compiler; FindBrowserVba takes a
        /// single condition string instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2)]
        TwebstLib.IBrowser FindBrowser([In()] params object[] pVarArgs);

        /// <summary>
        /// Same variant argument list as FindBrowser, but the result is a list interface rather
        /// than a single browser.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3)]
        TwebstLib.IBrowserList FindAllBrowsers([In()] params object[] pVarArgs);

        /// <summary>
        /// Unsigned, so it cannot hold negative values; the signed twin searchTimeoutVba sits at
        /// DispId 104.
        /// </summary>
        [DispId(4)]
        uint searchTimeout
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(5)]
        uint loadTimeout
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Get-only, so it can be read but never cleared from the managed side.
        /// </summary>
        [DispId(6)]
        int lastError
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Settable flag exposed alongside loadTimeout and LOAD_TIMEOUT_ERROR; how it changes
        /// behaviour is decided by the COM object.
        /// </summary>
        [DispId(7)]
        bool loadTimeoutIsError
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(8)]
        bool useRegExp
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// This and the following error codes are get-only properties, so their numeric values come
        /// from the COM object at run time rather than from constants compiled into callers.
        /// </summary>
        [DispId(9)]
        int OK_ERROR
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(10)]
        int FAIL_ERROR
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(11)]
        int INVALID_ARG_ERROR
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(12)]
        int LOAD_TIMEOUT_ERROR
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(14)]
        int INDEX_OUT_OF_BOUND_ERROR
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(15)]
        int BROWSER_CONNECTION_LOST_ERROR
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Takes an existing mshtml window, marshaled as an interface pointer, and returns the
        /// library's own IFrame interface over it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(16)]
        TwebstLib.IFrame AttachToNativeFrame([In()] [MarshalAs(UnmanagedType.Interface)] mshtml.IHTMLWindow2 pHtmlWindow);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(17)]
        TwebstLib.IElement AttachToNativeElement([In()] [MarshalAs(UnmanagedType.Interface)] mshtml.IHTMLElement pHtmlElement);

        [DispId(18)]
        bool useHardwareInputEvents
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Same signature as StartBrowser; only the DispId and name differ.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(19)]
        TwebstLib.IBrowser StartHiddenBrowser([In()] [MarshalAs(UnmanagedType.BStr)] string bstrUrl);

        [DispId(20)]
        int INVALID_OPERATION_ERROR
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Accepts a SHDocVw IWebBrowser2 object and returns the library's IBrowser interface for
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(21)]
        TwebstLib.IBrowser AttachToNativeBrowser([In()] [MarshalAs(UnmanagedType.Interface)] SHDocVw.IWebBrowser2 pWebBrowser);

        [DispId(22)]
        int NOT_FOUND_ERROR
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Takes nothing and returns nothing, so its only visible effect on failure is the
        /// COMException raised from the HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        void Reset();

        [DispId(24)]
        string IEVersion
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(25)]
        string productVersion
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(26)]
        string productName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Read-only; the getter returns an interface pointer wrapped as IBrowser, with a Vba-typed
        /// counterpart at DispId 107.
        /// </summary>
        [DispId(27)]
        TwebstLib.IBrowser foregroundBrowser
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The window is passed as a 32-bit int, so the caller must convert any IntPtr handle
        /// before calling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(28)]
        TwebstLib.IBrowser AttachToWnd([In()] int nWnd);

        /// <summary>
        /// Returns a BSTR marshaled to a managed string; SetClipboardText below writes the same
        /// kind of value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(29)]
        string GetClipboardText();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        void SetClipboardText([In()] [MarshalAs(UnmanagedType.BStr)] string bstrClipboardText);

        /// <summary>
        /// Unlike the Attach methods, this and the next two return raw mshtml or SHDocVw interfaces
        /// instead of TwebstLib wrappers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(33)]
        mshtml.IHTMLDocument2 WndToNativeDocument([In()] int nWnd);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(34)]
        SHDocVw.IWebBrowser2 NativeWindowToNativeBrowser([In()] [MarshalAs(UnmanagedType.Interface)] mshtml.IHTMLWindow2 pWindow);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(35)]
        mshtml.IHTMLDocument2 NativeWindowToNativeDocument([In()] [MarshalAs(UnmanagedType.Interface)] mshtml.IHTMLWindow2 pWindow);

        /// <summary>
        /// Get-only flag, with registeredTo and registrationCode as its companion read-only
        /// strings.
        /// </summary>
        [DispId(39)]
        bool isRegistered
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// TypeLibFuncFlags.FHidden marks this member hidden, so object browsers and IntelliSense
        /// do not list it, although it can still be called.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(42)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Register([In()] [MarshalAs(UnmanagedType.BStr)] string bstrRegTo, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrRegCode);

        [DispId(40)]
        string registeredTo
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(41)]
        string registrationCode
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Settable flag read and written only through the COM object.
        /// </summary>
        [DispId(43)]
        bool closeBrowserPopups
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(38)]
        bool asyncHtmlEvents
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Hidden member, as TypeLibFuncFlags.FHidden marks it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(31)]
        TwebstLib.IBrowser AttachToPID([In()] int nPid);

        /// <summary>
        /// Hidden like AttachToPID, and it takes its id as a 32-bit int in the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(32)]
        TwebstLib.IBrowser AttachToTID([In()] int nTid);

        /// <summary>
        /// Takes the same variant argument list as FindBrowser but is hidden from object browsers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(36)]
        TwebstLib.IBrowser FindHostedBrowser([In()] params object[] pVarArgs);

        /// <summary>
        /// FHidden is applied to each accessor rather than to the property itself, so both the
        /// getter and the setter are hidden.
        /// </summary>
        [DispId(37)]
        bool useWildcards
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [TypeLibFunc(TypeLibFuncFlags.FHidden)]
            set;
        }

        /// <summary>
        /// Takes the same BSTR URL as StartBrowser but returns the Vba-typed browser interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(100)]
        TwebstLib.IBrowserVba StartBrowserVba([In()] [MarshalAs(UnmanagedType.BStr)] string bstrUrl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(101)]
        TwebstLib.IBrowserVba StartHiddenBrowserVba([In()] [MarshalAs(UnmanagedType.BStr)] string bstrUrl);

        /// <summary>
        /// The whole search condition arrives as one string instead of a variant array, which gives
        /// a fixed signature that VBA can call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(102)]
        TwebstLib.IBrowserVba FindBrowserVba([In()] [MarshalAs(UnmanagedType.BStr)] string bstrCond);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(103)]
        TwebstLib.IBrowserListVba FindAllBrowsersVba([In()] [MarshalAs(UnmanagedType.BStr)] string bstrCond);

        /// <summary>
        /// Signed counterpart of searchTimeout; VBA has no unsigned 32-bit type, and whatever a
        /// negative value does is up to the COM object.
        /// </summary>
        [DispId(104)]
        int searchTimeoutVba
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Signed counterpart of loadTimeout, with the same rule on negative values as
        /// searchTimeoutVba.
        /// </summary>
        [DispId(105)]
        int loadTimeoutVba
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Same native mshtml element input as AttachToNativeElement, but it returns the Vba-typed
        /// element interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(106)]
        TwebstLib.IElementVba AttachToNativeElementVba([In()] [MarshalAs(UnmanagedType.Interface)] mshtml.IHTMLElement pHtmlElement);

        /// <summary>
        /// Vba-typed counterpart of foregroundBrowser, and like it read-only.
        /// </summary>
        [DispId(107)]
        TwebstLib.IBrowserVba foregroundBrowserVba
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
