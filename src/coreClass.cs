/*
 * Declares a managed wrapper for a COM automation object that exposes browser-automation calls:
 * starting, finding and attaching to browsers, frames and elements, plus settings and error codes.
 * Every member is extern with InternalCall, so the runtime forwards each call and property access
 * to the underlying COM object, and no logic runs in managed code. Results come back as further
 * COM interfaces such as IBrowser, IFrame and IElement. Timeouts and matching options are
 * properties held by the COM object, not fields of this class.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SHDocVw;
using mshtml;

namespace TwebstLib
{
	/// <summary>
	/// With ClassInterface None, no class interface is generated, so clients reach these members
	/// through ICore and core. ComImport with the Guid makes the runtime create the object by that
	/// CLSID instead of constructing it in managed code. ComSourceInterfaces connects the
	/// _ICoreEvents connection point to the .NET event at the end of the class, and the trailing
	/// null characters end the interface-name list.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("173BCDCD-0D75-4CF0-949D-5A07D17384C0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComSourceInterfaces("TwebstLib._ICoreEvents\0\0")]
	[ComImport]
	public class coreClass : ICore, core, _ICoreEvents_Event
	{
		/// <summary>
		/// DispId values are the dispatch identifiers that late-bound callers use. They do not
		/// follow declaration order, and changing one breaks any caller that binds by ID.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IBrowser StartBrowser([MarshalAs(UnmanagedType.BStr)][In] string bstrUrl);

		/// <summary>
		/// With params, a caller can pass any number of search arguments, which reach the COM
		/// method as one array. A call with no arguments passes an empty array, not null.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IBrowser FindBrowser([In] params object[] pVarArgs);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IBrowserList FindAllBrowsers([In] params object[] pVarArgs);

		/// <summary>
		/// The timeout is unsigned, so zero is the smallest value a caller can set and negative
		/// values cannot be expressed.
		/// </summary>
		[DispId(4)]
		public virtual extern uint searchTimeout
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(5)]
		public virtual extern uint loadTimeout
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// This property is read-only. Compare it with the error-code properties below rather than
		/// with literal numbers.
		/// </summary>
		[DispId(6)]
		public virtual extern int lastError
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(7)]
		public virtual extern bool loadTimeoutIsError
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(8)]
		public virtual extern bool useRegExp
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// Each error code is a getter backed by the COM object, not a compile-time constant. It
		/// cannot appear in a switch case label, and every read is a call into COM.
		/// </summary>
		[DispId(9)]
		public virtual extern int OK_ERROR
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(10)]
		public virtual extern int FAIL_ERROR
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(11)]
		public virtual extern int INVALID_ARG_ERROR
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(12)]
		public virtual extern int LOAD_TIMEOUT_ERROR
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(14)]
		public virtual extern int INDEX_OUT_OF_BOUND_ERROR
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(15)]
		public virtual extern int BROWSER_CONNECTION_LOST_ERROR
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Wraps an existing MSHTML window in the engine's frame interface. MarshalAs Interface
		/// passes the COM pointer itself, not a copy of the window.
		/// </summary>
		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IFrame AttachToNativeFrame([MarshalAs(UnmanagedType.Interface)][In] IHTMLWindow2 pHtmlWindow);

		/// <summary>
		/// Works like AttachToNativeFrame, but for a single HTML element.
		/// </summary>
		[DispId(17)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern IElement AttachToNativeElement([MarshalAs(UnmanagedType.Interface)][In] IHTMLElement pHtmlElement);

		[DispId(18)]
		public virtual extern bool useHardwareInputEvents
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// Takes its URL as a BSTR, like StartBrowser, and returns the same IBrowser type.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IBrowser StartHiddenBrowser([MarshalAs(UnmanagedType.BStr)][In] string bstrUrl);

		[DispId(20)]
		public virtual extern int INVALID_OPERATION_ERROR
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Accepts a SHDocVw IWebBrowser2, the type that NativeWindowToNativeBrowser returns, so
		/// the two calls can be chained.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(21)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IBrowser AttachToNativeBrowser([MarshalAs(UnmanagedType.Interface)][In] IWebBrowser2 pWebBrowser);

		[DispId(22)]
		public virtual extern int NOT_FOUND_ERROR
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Returns void, so any failing HRESULT from the COM object surfaces as a .NET exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(23)]
		public virtual extern void Reset();

		/// <summary>
		/// The BSTR from the COM side is converted into a managed string on each read.
		/// </summary>
		[DispId(24)]
		public virtual extern string IEVersion
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(25)]
		public virtual extern string productVersion
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(26)]
		public virtual extern string productName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(27)]
		public virtual extern IBrowser foregroundBrowser
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The window is passed as a 32-bit int, not IntPtr, so the handle value must fit in 32
		/// bits.
		/// </summary>
		[DispId(28)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern IBrowser AttachToWnd([In] int nWnd);

		/// <summary>
		/// The clipboard text comes back as a BSTR converted into a managed string.
		/// </summary>
		[DispId(29)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetClipboardText();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(30)]
		public virtual extern void SetClipboardText([MarshalAs(UnmanagedType.BStr)][In] string bstrClipboardText);

		/// <summary>
		/// Returns the raw MSHTML document rather than an engine wrapper.
		/// </summary>
		[DispId(33)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IHTMLDocument2 WndToNativeDocument([In] int nWnd);

		/// <summary>
		/// The result matches the parameter type of AttachToNativeBrowser, so a native window can
		/// be turned into a wrapped browser in two calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(34)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IWebBrowser2 NativeWindowToNativeBrowser([MarshalAs(UnmanagedType.Interface)][In] IHTMLWindow2 pWindow);

		[DispId(35)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IHTMLDocument2 NativeWindowToNativeDocument([MarshalAs(UnmanagedType.Interface)][In] IHTMLWindow2 pWindow);

		[DispId(39)]
		public virtual extern bool isRegistered
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// FHidden hides this method from type-library browsers, but it stays callable through this
		/// class. Its DispId is declared here before those of the two string properties that
		/// follow.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(42)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void Register([MarshalAs(UnmanagedType.BStr)][In] string bstrRegTo, [MarshalAs(UnmanagedType.BStr)][In] string bstrRegCode);

		[DispId(40)]
		public virtual extern string registeredTo
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(41)]
		public virtual extern string registrationCode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Like the other bool properties here, its value is read and written through the COM
		/// object on every access.
		/// </summary>
		[DispId(43)]
		public virtual extern bool closeBrowserPopups
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(38)]
		public virtual extern bool asyncHtmlEvents
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// AttachToPID and AttachToTID take their identifier as an int and are hidden in the type
		/// library, like Register.
		/// </summary>
		[DispId(31)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IBrowser AttachToPID([In] int nPid);

		[DispId(32)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern IBrowser AttachToTID([In] int nTid);

		/// <summary>
		/// Takes the same open-ended argument array as FindBrowser and FindAllBrowsers.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(36)]
		public virtual extern IBrowser FindHostedBrowser([In] params object[] pVarArgs);

		/// <summary>
		/// Here FHidden sits on each accessor rather than on the property itself.
		/// </summary>
		[DispId(37)]
		public virtual extern bool useWildcards
		{
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[TypeLibFunc(TypeLibFuncFlags.FHidden)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// The engine's CancelRequest, raised through its _ICoreEvents connection point.
		/// </summary>
		[method: MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern event _ICoreEvents_CancelRequestEventHandler CancelRequest;
	}
}
