/*
 * Dispatch-only callbacks raised before navigating to a shortcut and before switching groups. COM
 * calls each one by DispId, and PreserveSig keeps the signatures unchanged.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;

namespace Outlook
{
	[ComImport]
	[Guid("0006307A-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface OutlookBarPaneEvents
	{
		/// <summary>
		/// Both methods pass Cancel by reference, so whatever the handler assigns reaches the
		/// caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(61441)]
		void BeforeNavigate([In, MarshalAs(UnmanagedType.Interface)] OutlookBarShortcut Shortcut, [In] ref bool Cancel);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(61442)]
		void BeforeGroupSwitch([In, MarshalAs(UnmanagedType.Interface)] OutlookBarGroup ToGroup, [In] ref bool Cancel);
	}
}
