/*
 * Declares a COM interface to one group in the bar. Every accessor is marked InternalCall, so the
 * runtime sends each call to the COM object and no managed code runs. The group exposes its owning
 * Application, Session and Parent, a Name that can be renamed, its Shortcuts collection and a
 * ViewType that can be set.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Outlook
{
	/// <summary>
	/// The flags mark this dual and dispatchable. Early-bound calls go by vtable slot, so member
	/// order must not change.
	/// </summary>
	[ComImport]
	[Guid("00063073-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("Name")]
	public interface OutlookBarGroup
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

		/// <summary>
		/// Parent comes back as plain IDispatch, so its concrete type has to be found out at run
		/// time.
		/// </summary>
		[DispId(61441)]
		object Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(61441)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// DispId 0 makes Name the COM default value, which matches DefaultMember for late-bound
		/// callers. The string crosses as a BSTR in both directions.
		/// </summary>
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
		/// Shortcuts is returned as a typed interface rather than IDispatch, so callers get
		/// early-bound access to the collection.
		/// </summary>
		[DispId(8450)]
		OutlookBarShortcuts Shortcuts
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(8450)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(8451)]
		OlOutlookBarViewType ViewType
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(8451)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(8451)]
			[param: In]
			set;
		}
	}
}
