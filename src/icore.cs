/*
 * Declares ICore, the engine's top-level COM interface, and core, which adds its event source.
 * Neither has any managed code: every member is an InternalCall forwarded to the COM object. ICore
 * returns IBrowser or IBrowserList interfaces for browsers it starts, finds or attaches to. It
 * also hands back raw MSHTML and SHDocVw objects for native windows and documents. Settings such
 * as searchTimeout, loadTimeout and useRegExp are read/write properties held by the engine object,
 * and lastError and the _ERROR properties are read-only ints.
 */
namespace TwebstLib
{
    using mshtml;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using SHDocVw;

    /// <summary>
    /// FNonExtensible means the IDispatch side exposes only the members described here and cannot
    /// gain new ones at run time, so a late-bound call to an unknown name fails. FDual keeps vtable
    /// calls available as well.
    /// </summary>
    [Guid("61273025-3E37-4FE7-AF81-D2785541D39A"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface ICore
    {
        /// <summary>
        /// The URL goes as a BSTR, and the engine's IBrowser pointer comes back wrapped by the
        /// runtime. A failing HRESULT from the engine is thrown as an exception, not returned.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        IBrowser StartBrowser([In, MarshalAs(UnmanagedType.BStr)] string bstrUrl);

        /// <summary>
        /// The search arguments cross as one SAFEARRAY of VARIANTs, which is empty when none are
        /// given.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBrowser FindBrowser([In] params object[] pVarArgs);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        IBrowserList FindAllBrowsers([In] params object[] pVarArgs);

        /// <summary>
        /// The settings and error codes sit between the methods in the order of the engine's vtable,
        /// which ICoreVba repeats; a member left out here shifts every call after it.
        /// </summary>
        [DispId(4)]
        uint searchTimeout { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Both timeouts are uint, so C# rejects a negative value without a cast, and COM clients
        /// see an unsigned 32-bit property. The setters take their value as an [In] parameter.
        /// </summary>
        [DispId(5)]
        uint loadTimeout { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(6)]
        int lastError { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(7)]
        bool loadTimeoutIsError { [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(8)]
        bool useRegExp { [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// The error codes are property getters, not constants, so each read asks the engine for
        /// the value. They therefore cannot be used as case labels in a switch.
        /// </summary>
        [DispId(9)]
        int OK_ERROR { [DispId(9), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(10)]
        int FAIL_ERROR { [DispId(10), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(11)]
        int INVALID_ARG_ERROR { [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(12)]
        int LOAD_TIMEOUT_ERROR { [DispId(12), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(14)]
        int INDEX_OUT_OF_BOUND_ERROR { [DispId(14), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(15)]
        int BROWSER_CONNECTION_LOST_ERROR { [DispId(15), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Takes an MSHTML IHTMLWindow2 the caller already holds and returns an engine IFrame for
        /// it. AttachToNativeElement and AttachToNativeBrowser below do the same for IHTMLElement
        /// and IWebBrowser2.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        IFrame AttachToNativeFrame([In, MarshalAs(UnmanagedType.Interface)] IHTMLWindow2 pHtmlWindow);

        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IElement AttachToNativeElement([In, MarshalAs(UnmanagedType.Interface)] IHTMLElement pHtmlElement);

        [DispId(0x12)]
        bool useHardwareInputEvents { [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)] set; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBrowser StartHiddenBrowser([MarshalAs(UnmanagedType.BStr), In] string bstrUrl);

        [DispId(20)]
        int INVALID_OPERATION_ERROR { [DispId(20), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)]
        IBrowser AttachToNativeBrowser([In, MarshalAs(UnmanagedType.Interface)] IWebBrowser2 pWebBrowser);

        [DispId(0x16)]
        int NOT_FOUND_ERROR { [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
        void Reset();

        /// <summary>
        /// The version and name strings come back as BSTRs through getters only, so they cannot be
        /// set from managed code.
        /// </summary>
        [DispId(0x18)]
        string IEVersion { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x19)]
        string productVersion { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x1a)]
        string productName { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x1b)]
        IBrowser foregroundBrowser { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBrowser AttachToWnd([In] int nWnd);

        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1d)]
        string GetClipboardText();

        [DispId(30), MethodImpl(MethodImplOptions.InternalCall)]
        void SetClipboardText([MarshalAs(UnmanagedType.BStr), In] string bstrClipboardText);

        /// <summary>
        /// Unlike the Attach members, this one and the two after it return raw MSHTML or SHDocVw
        /// interfaces, not engine interfaces.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x21), MethodImpl(MethodImplOptions.InternalCall)]
        IHTMLDocument2 WndToNativeDocument([In] int nWnd);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x22)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWebBrowser2 NativeWindowToNativeBrowser([In, MarshalAs(UnmanagedType.Interface)] IHTMLWindow2 pWindow);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x23)]
        IHTMLDocument2 NativeWindowToNativeDocument([In, MarshalAs(UnmanagedType.Interface)] IHTMLWindow2 pWindow);

        [DispId(0x27)]
        bool isRegistered { [DispId(0x27), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Takes two BSTRs. isRegistered, registeredTo and registrationCode have getters only, so
        /// managed code cannot set them directly.
        /// </summary>
        [DispId(0x2a), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Register([MarshalAs(UnmanagedType.BStr), In] string bstrRegTo, [MarshalAs(UnmanagedType.BStr), In] string bstrRegCode);

        [DispId(40)]
        string registeredTo { [return: MarshalAs(UnmanagedType.BStr)] [DispId(40), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x29)]
        string registrationCode { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x29), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// DispIds 0x2b and 0x26 are declared out of numeric order. As the vtable follows
        /// declaration order, the order written here must be kept.
        /// </summary>
        [DispId(0x2b)]
        bool closeBrowserPopups { [DispId(0x2b), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x2b), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x26)]
        bool asyncHtmlEvents { [DispId(0x26), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x26), MethodImpl(MethodImplOptions.InternalCall)] set; }

        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBrowser AttachToPID([In] int nPid);

        [DispId(0x20), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBrowser AttachToTID([In] int nTid);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x24), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        IBrowser FindHostedBrowser([In] params object[] pVarArgs);

        /// <summary>
        /// FHidden is applied to both accessors, so useWildcards stays readable and writable while
        /// being hidden in the type library.
        /// </summary>
        [DispId(0x25)]
        bool useWildcards { [DispId(0x25), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; [param: In] [DispId(0x25), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)] set; }
    }

    /// <summary>
    /// The engine object as callers name it: ICore with the CancelRequest event. CoClass makes
    /// new core() create a coreClass; the GUID is that of ICore, coreClass's default interface.
    /// </summary>
    [Guid("61273025-3E37-4FE7-AF81-D2785541D39A"), CoClass(typeof(coreClass))]
    [ComImport]
    public interface core : ICore, _ICoreEvents_Event
    {
    }
}
