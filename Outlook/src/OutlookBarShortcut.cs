/*
 * Declares a COM interface to a single bar shortcut, with every call handled by the runtime
 * through InternalCall. It shares the Application, Class, Session and Parent members and their
 * DispIds with the group interface. It also has a Name that can be renamed and serves as the
 * default member, a read-only Target and SetIcon.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;

namespace Outlook
{
	/// <summary>
	/// Dual interface. Keep the member order, since early-bound calls use vtable
	/// slots.
	/// </summary>
	[ComImport]
	[Guid("00063075-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("Name")]
	public interface OutlookBarShortcut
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

		[DispId(0)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Target is marshaled as a VARIANT, so the caller has to check its runtime type before
		/// using it.
		/// </summary>
		[DispId(8448)]
		object Target
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(8448)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
		}

		/// <summary>
		/// SetIcon also takes a VARIANT. The interface has no getter to read the icon back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(64162)]
		void SetIcon([In, MarshalAs(UnmanagedType.Struct)] object Icon);
	}
}
