using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Outlook
{
	/// <summary>
	/// This type has no class interface. The event source list ends with a double null.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("Outlook.OutlookBarShortcutsEvents\0\0"), Guid("00063057-0000-0000-C000-000000000046")]
	public class OutlookBarShortcutsClass : OutlookBarShortcuts, OutlookBarShortcutsEvents_Event, _OutlookBarShortcuts
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(81)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern OutlookBarShortcut Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Target is a VARIANT and Index is optional. Name is sent as a BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(95)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern OutlookBarShortcut Add([In, MarshalAs(UnmanagedType.Struct)] object Target, [In, MarshalAs(UnmanagedType.BStr)] string Name, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Index is a VARIANT, unlike Pages.Remove, which takes only an int.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(84)]
		public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);
	}
}
