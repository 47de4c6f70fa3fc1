/*
 * Managed delegate that mirrors GroupAdd and receives the new group as a COM interface.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Outlook
{
	[ComVisible(false)]
	public delegate void OutlookBarGroupsEvents_GroupAddEventHandler([In, MarshalAs(UnmanagedType.Interface)] OutlookBarGroup NewGroup);
}
