/*
 * Declares the COM interfaces through which managed code drives an external browser-automation
 * engine. There are three: an element handle, a list of element handles, and a second list whose
 * items and owner use the Vba-suffixed types. Every member is InternalCall, so it has no managed
 * body and the runtime forwards each call to the COM object. Searches on an element return either
 * one IElement or an IElementList, and that list's indexer yields IElement again, so callers chain
 * find, index and act calls. Navigation properties lead back to the parent frame, the browser and
 * the core object. Strings cross as BSTRs, loose values as VARIANTs and objects as interface
 * pointers.
 */
namespace TwebstLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With ComImport and the dual flag, the CLR calls through the vtable, and its slots follow the
    /// order of declaration here, not the DispId values. That is why DispId 0x16 sits after 0x27.
    /// Inserting, removing or reordering a member shifts every later slot, and calls would reach
    /// the wrong engine method.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("207E6D83-A10A-4E57-8DEC-001CF41F81FA")]
    public interface IElement
    {
        /// <summary>
        /// Hands out the underlying MSHTML element so callers can reach DOM members this interface
        /// does not wrap. Like every property getter, it takes one vtable slot.
        /// </summary>
        [DispId(1)]
        mshtml.IHTMLElement nativeElement { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The tag goes over as a BSTR and the trailing search arguments are marshaled together as
        /// one object array. Nothing on the managed side checks their count or meaning; the engine
        /// interprets them.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        IElement FindElement([In, MarshalAs(UnmanagedType.BStr)] string bstrTag, [In] params object[] pVarArgs);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        IElement FindChildElement([MarshalAs(UnmanagedType.BStr), In] string bstrTag, [In] params object[] pVarArgs);
        /// <summary>
        /// Returns a list object rather than a managed array, so each match is reached by reading
        /// length and indexing the list.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        IElementList FindAllElements([In, MarshalAs(UnmanagedType.BStr)] string bstrTag, [In] params object[] pVarArgs);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        IElementList FindChildrenElements([MarshalAs(UnmanagedType.BStr), In] string bstrTag, [In] params object[] pVarArgs);
        /// <summary>
        /// Returns the engine's core object typed as core, the same type IElementList exposes under
        /// DispId 2.
        /// </summary>
        [DispId(6)]
        core core { [return: MarshalAs(UnmanagedType.Interface)] [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void Click();
        /// <summary>
        /// The file name is passed straight through as a BSTR; the managed side does no path check.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveElementImage([In, MarshalAs(UnmanagedType.BStr)] string bstrImgFileName);
        [DispId(9)]
        IElement parentElement { [return: MarshalAs(UnmanagedType.Interface)] [DispId(9), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(10)]
        IElement nextSiblingElement { [return: MarshalAs(UnmanagedType.Interface)] [DispId(10), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(11)]
        IElement previousSiblingElement { [return: MarshalAs(UnmanagedType.Interface)] [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(12)]
        IFrame parentFrame { [return: MarshalAs(UnmanagedType.Interface)] [DispId(12), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(13)]
        IBrowser parentBrowser { [return: MarshalAs(UnmanagedType.Interface)] [DispId(13), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void InputText([MarshalAs(UnmanagedType.BStr), In] string bstrText);
        /// <summary>
        /// Whatever the caller passes is wrapped in a VARIANT, so a string, number or array crosses
        /// as is and the engine decides how to read it.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void Select([MarshalAs(UnmanagedType.Struct), In] object vItems);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        void AddSelection([In, MarshalAs(UnmanagedType.Struct)] object vItems);
        /// <summary>
        /// Both bounds are VARIANTs for the same reason as Select, so start and end need not share
        /// a type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        void SelectRange([MarshalAs(UnmanagedType.Struct), In] object vStart, [In, MarshalAs(UnmanagedType.Struct)] object vEnd);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)]
        void AddSelectionRange([MarshalAs(UnmanagedType.Struct), In] object vStart, [MarshalAs(UnmanagedType.Struct), In] object vEnd);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
        void ClearSelection();
        [DispId(20)]
        string text { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(20)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        void Highlight();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f)]
        IElement FindParentElement([In, MarshalAs(UnmanagedType.BStr)] string bstrTag, [In] params object[] pVarArgs);
        [DispId(0x20)]
        string tagName { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20)] get; }
        /// <summary>
        /// The attribute value comes back as a VARIANT converted to object, so callers must test
        /// its runtime type before casting.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x21), MethodImpl(MethodImplOptions.InternalCall)]
        object GetAttribute([In, MarshalAs(UnmanagedType.BStr)] string bstrAttrName);
        /// <summary>
        /// The value is marshaled as a VARIANT, which lets one method set string, numeric or
        /// boolean attributes.
        /// </summary>
        [DispId(0x22), MethodImpl(MethodImplOptions.InternalCall)]
        void SetAttribute([In, MarshalAs(UnmanagedType.BStr)] string bstrAttrName, [In, MarshalAs(UnmanagedType.Struct)] object varValue);
        [DispId(0x23), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAttribute([In, MarshalAs(UnmanagedType.BStr)] string bstrAttrName);
        [DispId(40), MethodImpl(MethodImplOptions.InternalCall)]
        void RightClick();
        /// <summary>
        /// A bool on a COM interface marshals by default as VARIANT_BOOL, so it needs no MarshalAs
        /// attribute.
        /// </summary>
        [DispId(0x25)]
        bool isChecked { [DispId(0x25), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x2a), MethodImpl(MethodImplOptions.InternalCall)]
        void Check();
        [DispId(0x2b), MethodImpl(MethodImplOptions.InternalCall)]
        void Uncheck();
        [DispId(0x26)]
        IElement selectedOption { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x26), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Returns the same list type as the find methods, so multi-select results are read by
        /// length and index too.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x27), MethodImpl(MethodImplOptions.InternalCall)]
        IElementList GetAllSelectedOptions();
        /// <summary>
        /// FHidden only hides this member from type-library browsers and late-bound listings; calls
        /// still work. The hidden members from here down occupy vtable slots after the visible
        /// ones, so any new visible member added above them would shift their slots.
        /// </summary>
        [DispId(0x16), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        void ClickAt([In] int x, [In] int y);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x17), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        IElement FindElementUp([MarshalAs(UnmanagedType.BStr), In] string bstrTag, [In] params object[] pVarArgs);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        IElement FindElementDown([In, MarshalAs(UnmanagedType.BStr)] string bstrTag, [In] params object[] pVarArgs);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        IElement FindPreviousSibling([In, MarshalAs(UnmanagedType.BStr)] string bstrTag, [In] params object[] pVarArgs);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x1a), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        IElement FindNextSibling([MarshalAs(UnmanagedType.BStr), In] string bstrTag, [In] params object[] pVarArgs);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        IElementList FindAllElementsUp([In, MarshalAs(UnmanagedType.BStr)] string bstrTag, [In] params object[] pVarArgs);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x1c), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        IElementList FindAllElementsDown([MarshalAs(UnmanagedType.BStr), In] string bstrTag, [In] params object[] pVarArgs);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        IElementList FindAllPreviousSiblings([MarshalAs(UnmanagedType.BStr), In] string bstrTag, [In] params object[] pVarArgs);
        [return: MarshalAs(UnmanagedType.Interface)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
        IElementList FindAllNextSiblings([In, MarshalAs(UnmanagedType.BStr)] string bstrTag, [In] params object[] pVarArgs);
        /// <summary>
        /// Hidden like its neighbours, yet still a readable getter with its own slot between
        /// FindAllNextSiblings and RightClickAt.
        /// </summary>
        [DispId(0x24)]
        bool isValid { [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x24), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x29), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        void RightClickAt([In] int x, [In] int y);
    }

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("B3B85759-C7CA-42EF-8072-1DA47D5D2DC8")]
    public interface IElementList
    {
        /// <summary>
        /// IndexerName gives the indexer the metadata name item, and DispId 0 with FDefaultCollelem
        /// makes it the default member, so late-bound clients can write list(i). The index is
        /// passed through without any managed-side check.
        /// </summary>
        [IndexerName("item")]
        [DispId(0)]
        IElement this[int nIndex] { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0), TypeLibFunc(TypeLibFuncFlags.FDefaultCollelem), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Gives the number of items the engine reports for this list. Loop over it instead of
        /// relying on an out-of-range index to end a scan.
        /// </summary>
        [DispId(1)]
        int length { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(2)]
        core core { [return: MarshalAs(UnmanagedType.Interface)] [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Matches IElementList member for member, with the same DispIds, but hands back IElementVba
    /// items and an ICoreVba owner, so code holding this list stays on the Vba-typed side.
    /// </summary>
    [Guid("629D8186-F5A3-49A9-AE21-AD8CFEC93A43"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface IElementListVba
    {
        /// <summary>
        /// Same default-member setup as IElementList's indexer, so list(i) works here too and
        /// returns the Vba-typed element.
        /// </summary>
        [IndexerName("item")]
        [DispId(0)]
        IElementVba this[int nIndex] { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FDefaultCollelem)] get; }
        [DispId(1)]
        int length { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Although it is named coreVba instead of core, it keeps DispId 2, so a late-bound caller
        /// reaches it with the same dispatch id as IElementList.core.
        /// </summary>
        [DispId(2)]
        ICoreVba coreVba { [return: MarshalAs(UnmanagedType.Interface)] [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Element for scripting-friendly callers; no line calls a member of it, so none is declared.
    /// Its IID is a placeholder that must be set to the engine's own before use against it.
    /// </summary>
    [Guid("1FBB0170-4EA6-465E-88AF-7DF820A1947F"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface IElementVba : IElement
    {
    }
}
