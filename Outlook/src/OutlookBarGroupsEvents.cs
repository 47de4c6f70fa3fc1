/*
 * Declares the callbacks a COM source raises on a sink for the groups collection: one after a
 * group is added, and two before a group is added or removed. PreserveSig keeps each signature
 * exactly as declared.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Outlook
{
	/// <summary>
	/// Dispatch-only interface. Handlers are called by DispId, so the ids must stay as
	/// they are.
	/// </summary>
	[ComImport]
	[Guid("0006307B-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface OutlookBarGroupsEvents
	{
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(61441)]
		void GroupAdd([In, MarshalAs(UnmanagedType.Interface)] OutlookBarGroup NewGroup);

		/// <summary>
		/// Cancel is passed by reference, so a value the handler writes goes back to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(61442)]
		void BeforeGroupAdd([In] ref bool Cancel);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(61443)]
		void BeforeGroupRemove([In, MarshalAs(UnmanagedType.Interface)] OutlookBarGroup Group, [In] ref bool Cancel);
	}
}
