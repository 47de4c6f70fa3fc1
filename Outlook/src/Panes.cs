/*
 * Declares a COM collection of panes next to the shared Application, Class, Session and Parent
 * members. Each member is handled by the runtime through InternalCall.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Outlook
{
	/// <summary>
	/// Dual interface. It is read-only, with only Count and Item.
	/// </summary>
	[ComImport]
	[Guid("00063009-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface Panes
	{
		[DispId(61440)]
		Application Application
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(61440)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(61450)]
		OlObjectClass Class
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(61450)]
			get;
		}

		[DispId(61451)]
		NameSpace Session
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(61451)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(61441)]
		object Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(61441)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Count and Item use DispIds 80 and 81, the same as the Pages collection.
		/// </summary>
		[DispId(80)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(80)]
			get;
		}

		/// <summary>
		/// Each pane comes back as IDispatch, so its members must be reached late-bound or by
		/// casting to a known interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(81)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
	}
}
