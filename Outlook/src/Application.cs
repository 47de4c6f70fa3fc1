using System.Runtime.InteropServices;

namespace Outlook
{
	/// <summary>
	/// The host's root object. This library only returns it, so it declares no members.
	/// </summary>
	[ComImport]
	[Guid("00063001-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface Application
	{
	}
}
