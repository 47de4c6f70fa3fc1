using System.Runtime.InteropServices;

namespace Outlook
{
	/// <summary>
	/// The coclass interface: callers use it for both the members and the events of OutlookBarShortcutsClass.
	/// </summary>
	[ComImport]
	[Guid("00063074-0000-0000-C000-000000000046"), CoClass(typeof(OutlookBarShortcutsClass))]
	public interface OutlookBarShortcuts : _OutlookBarShortcuts, OutlookBarShortcutsEvents_Event
	{
	}
}
