/*
 * Managed delegate that mirrors BeforeGroupRemove. It is hidden from COM, and Cancel is passed by
 * reference.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Outlook
{
	[ComVisible(false)]
	public delegate void OutlookBarGroupsEvents_BeforeGroupRemoveEventHandler([In, MarshalAs(UnmanagedType.Interface)] OutlookBarGroup Group, [In] ref bool Cancel);
}
