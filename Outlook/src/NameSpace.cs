using System.Runtime.InteropServices;

namespace Outlook
{
	/// <summary>
	/// The session object that Session returns. This library declares none of its members.
	/// </summary>
	[ComImport]
	[Guid("00063002-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface NameSpace
	{
	}
}
