/*
 * Declares the dual COM interface for working with one browser of the automation engine. No
 * managed code sits behind it: every member is an InternalCall on a ComImport interface, so the
 * runtime forwards each call to the COM object, through the vtable or, for late-bound callers,
 * through IDispatch by DispId. Strings cross as BSTRs, objects as interface pointers and loose
 * values as VARIANTs, as the MarshalAs attributes set. Members from DispId 100 on repeat earlier
 * lookups with plain BSTR arguments in place of params object[] lists, and return the matching Vba
 * interfaces instead of IElement, IFrame, IBrowser or their lists.
 */
namespace TwebstLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid binds the declaration to the engine's interface ID. FDual lets a
    /// call go either through a vtable slot or through IDispatch::Invoke, so both the declaration
    /// order and each DispId have to match the engine. A failing HRESULT from any member surfaces
    /// in managed code as an exception, because no member uses PreserveSig.
    /// </summary>
    [Guid("FD8D5B0F-8DEA-4093-8BAB-D8548CBEA558"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface IBrowserVba : IBrowser
    {
        /// <summary>
        /// Returns the raw SHDocVw IWebBrowser2 pointer, the Internet Explorer browser interface,
        /// rather than an engine interface. The getter repeats the property's DispId so both
        /// binding paths reach the same member.
        /// </summary>
        [DispId(1)]
        SHDocVw.IWebBrowser2 nativeBrowser { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(2)]
        string title { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(3)]
        string url { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(4)]
        bool isLoading { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; }

        /// <summary>
        /// The params array crosses to COM as one SAFEARRAY of VARIANTs. A call with no arguments
        /// sends an empty array, not null, and the bool result is whatever the engine reports.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool WaitToLoad([In] params object[] pVarArgs);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Navigate([MarshalAs(UnmanagedType.BStr), In] string bstrUrl);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void Close();

        [DispId(8)]
        int threadId { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; }

        [DispId(9)]
        int processId { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] get; }

        [DispId(10)]
        core core { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The tag goes as a BSTR and any further search arguments go in the variant array. The
        /// result is an engine IElement pointer wrapped by the runtime.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IElement FindElement([MarshalAs(UnmanagedType.BStr), In] string bstrTag, [In] params object[] pVarArgs);

        [DispId(12)]
        IFrame topFrame { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        IFrame FindFrame([In] params object[] pVarArgs);

        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IElementList FindAllElements([MarshalAs(UnmanagedType.BStr), In] string bstrTag, [In] params object[] pVarArgs);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(15)]
        IFrameList FindAllFrames([In] params object[] pVarArgs);

        /// <summary>
        /// The flag is a plain int. The SHOW_ properties below are read-only getters, so their
        /// numbers are fetched from the engine on each read and are not fixed anywhere in managed
        /// code.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        void ShowBrowserWindow([In] int nFlag);

        [DispId(0x11)]
        int SHOW_IN_FOREGROUND { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)] get; }

        [DispId(0x12)]
        int SHOW_MINIMIZE { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)] get; }

        [DispId(0x13)]
        int SHOW_MAXIMIZE { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)] get; }

        [DispId(20)]
        int SHOW_HIDE { [MethodImpl(MethodImplOptions.InternalCall), DispId(20)] get; }

        [DispId(0x15)]
        int SHOW_VISIBLE { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)] get; }

        [DispId(0x16)]
        int SHOW_RESTORE { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)] get; }

        [DispId(0x17)]
        int navigationError { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)] get; }

        [DispId(0x18)]
        int ieWindow { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)] get; }

        [DispId(0x19)]
        int tabWindow { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)] get; }

        [DispId(0x1a)]
        int topWindow { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)] get; }

        /// <summary>
        /// From here on, declaration order no longer follows DispId: 0x22 and 0x23 come before 0x20
        /// and 0x21, and 0x27 and 40 come before 0x1f and 30. Vtable slots follow the written
        /// order, so sorting these by DispId would move methods to other slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x22)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFrame FindModelessHtmlDialog([In] params object[] pVarArgs);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x23)]
        IFrame FindModalHtmlDialog();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBrowser OpenNewTab([MarshalAs(UnmanagedType.BStr), In] string bstrUrl);

        [DispId(0x21)]
        IBrowserList tabList { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x21)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// vButton is marshaled as a VARIANT, because UnmanagedType.Struct on an object parameter
        /// means VARIANT, so it can hold a number, a string or another variant type. The popup text
        /// goes as a BSTR, and the BSTR result comes back as a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x27)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ClosePopup([MarshalAs(UnmanagedType.BStr), In] string bstrPopupText, [In, MarshalAs(UnmanagedType.Struct)] object vButton);

        [DispId(40), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ClosePrompt([MarshalAs(UnmanagedType.BStr), In] string bstrPromptText, [MarshalAs(UnmanagedType.BStr), In] string bstrValue, [MarshalAs(UnmanagedType.Struct), In] object vButton);

        [DispId(0x1f)]
        IBrowser activeTab { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(30)]
        bool isTabActive { [MethodImpl(MethodImplOptions.InternalCall), DispId(30)] get; }

        /// <summary>
        /// TypeLibFuncFlags.FHidden marks these members hidden in the type library; they stay
        /// callable, but browsers of the library may not list them.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)]
        void SaveThumbnail([MarshalAs(UnmanagedType.BStr), In] string bstrImgFileName, [In] int width, [In] int height);

        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveSnapshot([MarshalAs(UnmanagedType.BStr), In] string bstrImgFileName);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1d), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void ActivateTab();

        [DispId(0x24), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFrameList FindAllModelessHtmlDialogs([In] params object[] pVarArgs);

        /// <summary>
        /// Here FHidden sits on the getter accessor only, not on the property declaration as with
        /// the methods above.
        /// </summary>
        [DispId(0x25)]
        bool isValid { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x25), TypeLibFunc(TypeLibFuncFlags.FHidden)] get; }

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x26), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        IElement FindElementByXPath([MarshalAs(UnmanagedType.BStr), In] string bstrXPath);

        /// <summary>
        /// Each Vba member from DispId 100 on takes a single BSTR, bstrCond, or the tag followed by
        /// bstrCond, where the earlier member took a params object[] array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
        bool WaitToLoadVba([MarshalAs(UnmanagedType.BStr), In] string bstrCond);

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)]
        IElementVba FindElementVba([MarshalAs(UnmanagedType.BStr), In] string bstrTag, [MarshalAs(UnmanagedType.BStr), In] string bstrCond);

        [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFrameVba FindFrameVba([MarshalAs(UnmanagedType.BStr), In] string bstrCond);

        [DispId(0x67), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IElementListVba FindAllElementsVba([MarshalAs(UnmanagedType.BStr), In] string bstrTag, [MarshalAs(UnmanagedType.BStr), In] string bstrCond);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFrameListVba FindAllFramesVba([MarshalAs(UnmanagedType.BStr), In] string bstrCond);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x69)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFrameVba FindModelessHtmlDialogVba([MarshalAs(UnmanagedType.BStr), In] string bstrCond);

        [DispId(0x6a)]
        ICoreVba coreVba { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6a)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x6b)]
        IFrameVba topFrameVba { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6b)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6c), MethodImpl(MethodImplOptions.InternalCall)]
        IFrameVba FindModalHtmlDialogVba();

        /// <summary>
        /// Where OpenNewTab returns IBrowser, this returns IBrowserVba, so a caller working through
        /// the Vba members gets the Vba interface of the new tab directly.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(110), MethodImpl(MethodImplOptions.InternalCall)]
        IBrowserVba OpenNewTabVba([MarshalAs(UnmanagedType.BStr), In] string bstrUrl);

        /// <summary>
        /// DispIds 0x6f and 0x6d are declared out of numeric order like the ones above, and the
        /// order written here is what fixes their vtable slots.
        /// </summary>
        [DispId(0x6f)]
        IBrowserListVba tabListVba { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6f)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x6d)]
        IBrowserVba activeTabVba { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6d)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x70), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        IFrameListVba FindAllModelessHtmlDialogsVba([MarshalAs(UnmanagedType.BStr), In] string bstrCond);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x71), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IElementVba FindElementByXPathVba([MarshalAs(UnmanagedType.BStr), In] string bstrXPath);
    }
}
