using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Outlook
{
	/// <summary>
	/// Default interface of OutlookBarGroupsClass (dual). Its members stand on that class
	/// with the same DispIds, so neither may change alone.
	/// </summary>
	[ComImport]
	[Guid("00063072-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("Item")]
	public interface _OutlookBarGroups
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
		/// Index is a VARIANT: a 1-based position or a name.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(81)]
		[return: MarshalAs(UnmanagedType.Interface)]
		OutlookBarGroup Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(95)]
		[return: MarshalAs(UnmanagedType.Interface)]
		OutlookBarGroup Add([In, MarshalAs(UnmanagedType.BStr)] string Name, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Index);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(84)]
		void Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);
	}
}
