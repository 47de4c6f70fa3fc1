/*
 * A dispatch-only sink with the same shape and DispIds as the group events, but for shortcuts: one
 * call after an add, and two before an add or a remove.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Outlook
{
	[ComImport]
	[Guid("0006307C-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface OutlookBarShortcutsEvents
	{
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(61441)]
		void ShortcutAdd([In, MarshalAs(UnmanagedType.Interface)] OutlookBarShortcut NewShortcut);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(61442)]
		void BeforeShortcutAdd([In] ref bool Cancel);

		/// <summary>
		/// The shortcut and Cancel arrive together, and Cancel goes back to the caller by
		/// reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(61443)]
		void BeforeShortcutRemove([In, MarshalAs(UnmanagedType.Interface)] OutlookBarShortcut Shortcut, [In] ref bool Cancel);
	}
}
