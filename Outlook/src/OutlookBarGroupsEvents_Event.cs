using System.Runtime.InteropServices;

namespace Outlook
{
	/// <summary>
	/// One event per method of OutlookBarGroupsEvents, which the client calls by DispId.
	/// </summary>
	[ComVisible(false)]
	public interface OutlookBarGroupsEvents_Event
	{
		event OutlookBarGroupsEvents_GroupAddEventHandler GroupAdd;

		event OutlookBarGroupsEvents_BeforeGroupAddEventHandler BeforeGroupAdd;

		event OutlookBarGroupsEvents_BeforeGroupRemoveEventHandler BeforeGroupRemove;
	}
}
