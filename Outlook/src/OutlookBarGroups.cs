using System.Runtime.InteropServices;

namespace Outlook
{
	/// <summary>
	/// The coclass interface: callers use it for both the members and the events of OutlookBarGroupsClass.
	/// </summary>
	[ComImport]
	[Guid("00063072-0000-0000-C000-000000000046"), CoClass(typeof(OutlookBarGroupsClass))]
	public interface OutlookBarGroups : _OutlookBarGroups, OutlookBarGroupsEvents_Event
	{
	}
}
