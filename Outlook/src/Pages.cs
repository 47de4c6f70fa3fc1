/*
 * Declares a COM collection interface for pages, with Count, Item, Add and Remove next to the
 * shared parent members. Items come back as IDispatch, so callers work with them late-bound.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Outlook
{
	/// <summary>
	/// Dual interface. Member order sets the vtable slots and must not change.
	/// </summary>
	[ComImport]
	[Guid("0006303F-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface Pages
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

		[DispId(80)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(80)]
			get;
		}

		/// <summary>
		/// Index goes as a VARIANT, so Item accepts any value COM can marshal into one.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(81)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

		/// <summary>
		/// Name is Optional and may be left out. The new page comes back as IDispatch.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(300)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Name);

		/// <summary>
		/// Unlike Item, Remove takes a plain int, so only a numeric index fits here.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(301)]
		void Remove([In] int Index);
	}
}
