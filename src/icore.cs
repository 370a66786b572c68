namespace TwebstLib
{
    using mshtml;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using SHDocVw;

    /// <summary>
    /// Entry point for starting, finding and attaching to browsers; the same Guid and DispId rules
    /// apply as for the browser interface.
    /// </summary>
    [Guid("61273025-3E37-4FE7-AF81-D2785541D39A"), TypeLibType(0x10c0)]
    [ComImport]
    public interface ICore
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        IBrowser StartBrowser([In, MarshalAs(UnmanagedType.BStr)] string bstrUrl);

        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBrowser FindBrowser([In] params object[] pVarArgs);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        IBrowserList FindAllBrowsers([In] params object[] pVarArgs);

        /// <summary>
        /// Wraps an existing mshtml window so frame searches can start from a window the caller
        /// already holds.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        IFrame AttachToNativeFrame([In, MarshalAs(UnmanagedType.Interface)] IHTMLWindow2 pHtmlWindow);

        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IElement AttachToNativeElement([In, MarshalAs(UnmanagedType.Interface)] IHTMLElement pHtmlElement);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBrowser StartHiddenBrowser([MarshalAs(UnmanagedType.BStr), In] string bstrUrl);

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)]
        IBrowser AttachToNativeBrowser([In, MarshalAs(UnmanagedType.Interface)] IWebBrowser2 pWebBrowser);

        /// <summary>
        /// Reset is declared void; any failure arrives as a COM exception rather than a return
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
        void Reset();

        /// <summary>
        /// nWnd is a window handle passed as a 32-bit int, so handles are truncated to int width on
        /// this signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBrowser AttachToWnd([In] int nWnd);

        /// <summary>
        /// Returns the text as a BStr converted to a managed string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1d)]
        string GetClipboardText();

        [DispId(30), MethodImpl(MethodImplOptions.InternalCall)]
        void SetClipboardText([MarshalAs(UnmanagedType.BStr), In] string bstrClipboardText);

        /// <summary>
        /// Converts a window handle straight to the native document, bypassing the browser wrapper.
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

        /// <summary>
        /// Hidden in the type library; both arguments are passed as BStr strings.
        /// </summary>
        [DispId(0x2a), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40)]
        void Register([MarshalAs(UnmanagedType.BStr), In] string bstrRegTo, [MarshalAs(UnmanagedType.BStr), In] string bstrRegCode);

        /// <summary>
        /// Attaches by process id or thread id; these, like FindHostedBrowser, are hidden type
        /// library members.
        /// </summary>
        [TypeLibFunc(0x40), DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBrowser AttachToPID([In] int nPid);

        [DispId(0x20), TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBrowser AttachToTID([In] int nTid);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x24), TypeLibFunc(0x40)]
        IBrowser FindHostedBrowser([In] params object[] pVarArgs);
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
