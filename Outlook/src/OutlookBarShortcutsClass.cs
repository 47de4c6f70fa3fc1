/*
 * Declares the COM class behind the shortcuts collection, joining the collection interfaces with
 * the managed event interface. ClassInterfaceType.None means no class interface is generated for
 * it. ComSourceInterfaces names OutlookBarShortcutsEvents as its outgoing event source, and that
 * is what lets the three extern events connect managed handlers to COM. Every member is extern and
 * InternalCall, so the runtime forwards each call to the COM object.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Outlook
{
	[ComImport]
	[ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("Outlook.OutlookBarShortcutsEvents\0\0"), Guid("00063057-0000-0000-C000-000000000046")]
	public class OutlookBarShortcutsClass : OutlookBarShortcuts, OutlookBarShortcutsEvents_Event, _OutlookBarShortcuts
	{
		[DispId(61440)]
		public virtual extern Application Application
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(61440)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(61450)]
		public virtual extern OlObjectClass Class
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(61450)]
			get;
		}

		[DispId(61451)]
		public virtual extern NameSpace Session
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(61451)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(61441)]
		public virtual extern object Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(61441)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Count and Item use DispIds 80 and 81, the same as in the Pages and Panes collections.
		/// </summary>
		[DispId(80)]
		public virtual extern int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(80)]
			get;
		}

		/// <summary>
		/// Item passes Index as a VARIANT, so any value COM can marshal into one can be sent.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(81)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern OutlookBarShortcut Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Target goes as a VARIANT and Name as a BSTR. Index is marked Optional, so a caller may
		/// leave it out.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(95)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern OutlookBarShortcut Add([In, MarshalAs(UnmanagedType.Struct)] object Target, [In, MarshalAs(UnmanagedType.BStr)] string Name, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Remove also takes its index as a VARIANT, like Item.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(84)]
		public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);

		public virtual extern event OutlookBarShortcutsEvents_ShortcutAddEventHandler ShortcutAdd;

		public virtual extern event OutlookBarShortcutsEvents_BeforeShortcutAddEventHandler BeforeShortcutAdd;

		public virtual extern event OutlookBarShortcutsEvents_BeforeShortcutRemoveEventHandler BeforeShortcutRemove;
	}
}
