/*
 * Wraps the COM collection of bar groups as a managed class whose extern members forward each call
 * to the COM object by DispId. Groups are read through Count and Item, created with Add and
 * deleted with Remove. The three events come from the OutlookBarGroupsEvents source interface
 * named in ComSourceInterfaces.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Outlook
{
	/// <summary>
	/// This type has no class interface. Its extern members forward to the COM object.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("Outlook.OutlookBarGroupsEvents\0\0"), Guid("00063056-0000-0000-C000-000000000046")]
	public class OutlookBarGroupsClass : OutlookBarGroups, OutlookBarGroupsEvents_Event, _OutlookBarGroups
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

		[DispId(80)]
		public virtual extern int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(80)]
			get;
		}

		/// <summary>
		/// Index is marshalled as a VARIANT, and the group comes back as a typed interface rather
		/// than the bare IDispatch that Parent returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(81)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern OutlookBarGroup Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Index is a VARIANT and is optional, so it may be omitted.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(95)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern OutlookBarGroup Add([In, MarshalAs(UnmanagedType.BStr)] string Name, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Remove takes Index as a VARIANT, like Item, unlike Pages.Remove, which takes only an
		/// int.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(84)]
		public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);

		public virtual extern event OutlookBarGroupsEvents_GroupAddEventHandler GroupAdd;

		/// <summary>
		/// The matching OutlookBarGroupsEvents methods for this event and BeforeGroupRemove take
		/// Cancel by ref, so a handler's value goes back to the COM side.
		/// </summary>
		public virtual extern event OutlookBarGroupsEvents_BeforeGroupAddEventHandler BeforeGroupAdd;

		public virtual extern event OutlookBarGroupsEvents_BeforeGroupRemoveEventHandler BeforeGroupRemove;
	}
}
