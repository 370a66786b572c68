/*
 * Declares the managed view of a COM browser-automation engine: a dual IBrowser interface, its tab
 * list, frame and VBA-flavoured counterparts, and the plumbing for the engine's single
 * cancel-query event. Calls on IBrowser and the lists go through COM interop. Strings cross as
 * BSTRs, variable argument lists as one array and object parameters as VARIANTs. For the event,
 * the engine calls CancelRequest on its dispatch source interface, and an _ICoreEvents_SinkHelper
 * receives that call. The sink forwards it to the delegate stored in it, and whatever that
 * delegate writes to its out parameter goes back to the engine through the ref argument.
 */
namespace TwebstLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// With no class interface, COM clients see this sink only through _ICoreEvents, so the
    /// engine's dispatch call with DISPID 1 lands on CancelRequest below.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    public sealed class _ICoreEvents_SinkHelper : _ICoreEvents {
        
        /// <summary>
        /// Target of the forwarded cancel query. Null means no handler is attached, and the engine
        /// then gets its own value back untouched.
        /// </summary>
        public _ICoreEvents_CancelRequestEventHandler m_CancelRequestDelegate;
        
        /// <summary>
        /// Integer slot for a connection cookie. The constructor starts it at 0, and nothing in
        /// this class reads or changes it afterwards.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// The delegate's out parameter aliases a, so a handler must assign it, and that value
        /// replaces the one the engine passed in. For example, an incoming false becomes true if
        /// the handler sets true. Without a handler, a keeps its incoming value.
        /// </summary>
        public void CancelRequest(ref bool a) {
            if ((this.m_CancelRequestDelegate != null)) {
                this.m_CancelRequestDelegate(out a);
                return;
            }
        }
        /// <summary>
        /// Internal, so only this assembly can create sinks. Both fields start empty, giving a sink
        /// that answers nothing and holds cookie 0.
        /// </summary>
        internal _ICoreEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_CancelRequestDelegate = null;
        }
    }
    
    /// <summary>
    /// The engine's dispatch-only source interface; its IID is the one that
    /// _ICoreEvents_EventProvider hands to FindConnectionPoint.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("BCEC3689-8C96-4EA2-9A49-BCF09CC0306C")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    public interface _ICoreEvents {
        
        /// <summary>
        /// In and Out on the ref bool make the flag travel to the sink and back, so the value
        /// assigned during the call is the one returned to the engine.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1)]
        void CancelRequest([InAttribute()] [OutAttribute()] ref bool a);
    }
    
    /// <summary>
    /// Handler of the engine's cancel query; whatever it assigns to a is the answer.
    /// </summary>
    [ComVisibleAttribute(false)]
    public delegate void _ICoreEvents_CancelRequestEventHandler(out bool a);
    
    /// <summary>
    /// The managed face of _ICoreEvents; subscribing on the engine object makes the runtime create
    /// the _ICoreEvents_EventProvider that this attribute names.
    /// </summary>
    [ComEventInterfaceAttribute(typeof(_ICoreEvents), typeof(_ICoreEvents_EventProvider))]
    [ComVisibleAttribute(false)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    public interface _ICoreEvents_Event {
        
        /// <summary>
        /// Handlers must assign their out argument, because C# requires every path of a method with
        /// an out parameter to set it before returning.
        /// </summary>
        event _ICoreEvents_CancelRequestEventHandler CancelRequest;
    }
    
    /// <summary>
    /// No InterfaceType attribute is given, so interop treats this as dual and calls it through its
    /// vtable in declaration order. The DispIds, which jump from 26 to 34, 35, 32 and on, matter
    /// only to late-bound callers. Moving or inserting a member here would shift every vtable slot
    /// after it.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("F7651B36-C9BA-4522-9E79-9ED9ED6598C2")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IBrowser {
        
        /// <summary>
        /// Hands back the engine's underlying SHDocVw.IWebBrowser2 as an interface pointer, giving
        /// direct access to that browser object.
        /// </summary>
        [DispIdAttribute(1)]
        SHDocVw.IWebBrowser2 nativeBrowser {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [DispIdAttribute(1)]
            get;
        }
        
        /// <summary>
        /// Each read of title or url is a fresh COM call whose BSTR result interop turns into a new
        /// managed string.
        /// </summary>
        [DispIdAttribute(2)]
        string title {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [DispIdAttribute(2)]
            get;
        }
        
        [DispIdAttribute(3)]
        string url {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [DispIdAttribute(3)]
            get;
        }
        
        [DispIdAttribute(4)]
        bool isLoading {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(4)]
            get;
        }
        
        /// <summary>
        /// Because of params, callers may pass any number of extra arguments, or none, and they
        /// reach the engine as one array.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(5)]
        bool WaitToLoad([InAttribute()] params object[] pVarArgs);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(6)]
        void Navigate([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string bstrUrl);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(7)]
        void Close();
        
        [DispIdAttribute(8)]
        int threadId {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(8)]
            get;
        }
        
        [DispIdAttribute(9)]
        int processId {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(9)]
            get;
        }
        
        [DispIdAttribute(10)]
        core core {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [DispIdAttribute(10)]
            get;
        }
        
        /// <summary>
        /// The tag is a required BSTR, and any number of further arguments follow it as an array.
        /// The engine's IElement comes back as an interface pointer.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(11)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        TwebstLib.IElement FindElement([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string bstrTag, [InAttribute()] params object[] pVarArgs);
        
        [DispIdAttribute(12)]
        TwebstLib.IFrame topFrame {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [DispIdAttribute(12)]
            get;
        }
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(13)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        TwebstLib.IFrame FindFrame([InAttribute()] params object[] pVarArgs);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(14)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        TwebstLib.IElementList FindAllElements([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string bstrTag, [InAttribute()] params object[] pVarArgs);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(15)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        TwebstLib.IFrameList FindAllFrames([InAttribute()] params object[] pVarArgs);
        
        /// <summary>
        /// nFlag is a plain int, passed through unchanged.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(16)]
        void ShowBrowserWindow([InAttribute()] int nFlag);
        
        /// <summary>
        /// The SHOW_ values are ints read from the engine on each access, not managed constants, so
        /// they are only known at run time.
        /// </summary>
        [DispIdAttribute(17)]
        int SHOW_IN_FOREGROUND {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(17)]
            get;
        }
        
        [DispIdAttribute(18)]
        int SHOW_MINIMIZE {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(18)]
            get;
        }
        
        [DispIdAttribute(19)]
        int SHOW_MAXIMIZE {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(19)]
            get;
        }
        
        [DispIdAttribute(20)]
        int SHOW_HIDE {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(20)]
            get;
        }
        
        [DispIdAttribute(21)]
        int SHOW_VISIBLE {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(21)]
            get;
        }
        
        [DispIdAttribute(22)]
        int SHOW_RESTORE {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(22)]
            get;
        }
        
        [DispIdAttribute(23)]
        int navigationError {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(23)]
            get;
        }
        
        [DispIdAttribute(24)]
        int ieWindow {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(24)]
            get;
        }
        
        [DispIdAttribute(25)]
        int tabWindow {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(25)]
            get;
        }
        
        [DispIdAttribute(26)]
        int topWindow {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(26)]
            get;
        }
        
        /// <summary>
        /// Takes only the variable argument array, with no separate tag string as FindElement has.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(34)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        TwebstLib.IFrame FindModelessHtmlDialog([InAttribute()] params object[] pVarArgs);
        
        /// <summary>
        /// Takes no arguments at all, unlike the modeless search above.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(35)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        TwebstLib.IFrame FindModalHtmlDialog();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(32)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        TwebstLib.IBrowser OpenNewTab([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string bstrUrl);
        
        /// <summary>
        /// Yields an IBrowserList, whose uint index and length rules apply when walking the tabs.
        /// </summary>
        [DispIdAttribute(33)]
        TwebstLib.IBrowserList tabList {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [DispIdAttribute(33)]
            get;
        }
        
        /// <summary>
        /// UnmanagedType.Struct marshals vButton as a VARIANT, so the caller can pass a number or a
        /// string and the engine receives its type with it. The result comes back as a BSTR.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(39)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        string ClosePopup([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string bstrPopupText, [InAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object vButton);
        
        /// <summary>
        /// vButton follows the same VARIANT rule. bstrValue is a second BSTR sent alongside the
        /// prompt text.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(40)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        string ClosePrompt([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string bstrPromptText, [InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string bstrValue, [InAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object vButton);
        
        [DispIdAttribute(31)]
        TwebstLib.IBrowser activeTab {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [DispIdAttribute(31)]
            get;
        }
        
        [DispIdAttribute(30)]
        bool isTabActive {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(30)]
            get;
        }
        
        /// <summary>
        /// FHidden only hides this member from type-library browsers. It still holds its own vtable
        /// slot and is callable like the rest.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
        [DispIdAttribute(27)]
        void SaveThumbnail([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string bstrImgFileName, [InAttribute()] int width, [InAttribute()] int height);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(28)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
        void SaveSnapshot([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string bstrImgFileName);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(29)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
        void ActivateTab();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
        [DispIdAttribute(36)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        TwebstLib.IFrameList FindAllModelessHtmlDialogs([InAttribute()] params object[] pVarArgs);
        
        /// <summary>
        /// Hidden the same way, yet readable like any other property.
        /// </summary>
        [DispIdAttribute(37)]
        bool isValid {
            [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(37)]
            get;
        }
        
        /// <summary>
        /// Takes a single BSTR and no variable argument array.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
        [DispIdAttribute(38)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        TwebstLib.IElement FindElementByXPath([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string bstrXPath);
    }
    
    /// <summary>
    /// Index and length are uint. Loop with i &lt; length rather than i &lt;= length - 1, because
    /// for an empty list length - 1 wraps to uint.MaxValue and the loop would run.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("BFB6F19B-0F1C-4239-9E85-A3D093E6925F")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IBrowserList {
        
        /// <summary>
        /// DISPID 0 with FDefaultCollelem makes this the default member for late-bound callers.
        /// IndexerName names the C# indexer item, so list[i] in C# and item(i) elsewhere reach the
        /// same call.
        /// </summary>
        [IndexerNameAttribute("item")]
        [DispIdAttribute(0)]
        TwebstLib.IBrowser this[[InAttribute()] uint nIndex] {
            [TypeLibFuncAttribute(TypeLibFuncFlags.FDefaultCollelem)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [DispIdAttribute(0)]
            get;
        }
        
        [DispIdAttribute(1)]
        uint length {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1)]
            get;
        }
        
        [DispIdAttribute(2)]
        core core {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [DispIdAttribute(2)]
            get;
        }
        
        /// <summary>
        /// Hidden, takes no arguments and reports a bool.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
        [DispIdAttribute(3)]
        bool WaitToLoadVba();
    }
    
    /// <summary>
    /// Mirrors IBrowserList with int index and length and VBA-typed items. A length taken from one
    /// kind of list must be converted before it is used with the other.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("24F5213E-AB71-4E2C-B80D-662450959F51")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IBrowserListVba {
        
        [IndexerNameAttribute("item")]
        [DispIdAttribute(0)]
        TwebstLib.IBrowserVba this[[InAttribute()] int nIndex] {
            [TypeLibFuncAttribute(TypeLibFuncFlags.FDefaultCollelem)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [DispIdAttribute(0)]
            get;
        }
        
        [DispIdAttribute(1)]
        int length {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1)]
            get;
        }
        
        [DispIdAttribute(2)]
        TwebstLib.ICoreVba coreVba {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [DispIdAttribute(2)]
            get;
        }
    }
    
    /// <summary>
    /// A frame, as the browser and the core hand it back; no line calls a member of it, so none is
    /// declared. This IID and those of IFrameList, IFrameVba, IFrameListVba and IElementVba are
    /// placeholders that must be set to the engine's own before use against it.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("13DFA57E-BEBD-48C5-BA9C-5B4773DD392A")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFrame {
    }
    
    /// <summary>
    /// Returned by FindAllFrames and FindAllModelessHtmlDialogs. It declares no members, so from
    /// this declaration alone it can be held and passed on but not iterated.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("98ABFB22-624B-47A9-98E3-8B2BC068F588")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFrameList {
    }
    
    /// <summary>
    /// In C# this inherits IFrame, but a ComImport interface's vtable holds only the members it
    /// declares itself. Any member later added to IFrame must also be declared here to be callable
    /// through IFrameVba.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("3FC21160-5751-46AD-9007-FAFF9A4CDD8E")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFrameVba : TwebstLib.IFrame {
    }
    
    /// <summary>
    /// Empty like IFrameList and unrelated to it by inheritance. Casting an IFrameList reference to
    /// it therefore goes through QueryInterface, and the cast fails if the object lacks this IID.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("E4C50D8D-B1C6-497D-8A26-48C309EC34F4")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFrameListVba {
    }
}
