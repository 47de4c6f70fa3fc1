using System.Runtime.InteropServices;

namespace Outlook
{
	/// <summary>
	/// One event per method of OutlookBarShortcutsEvents, which the client calls by DispId.
	/// </summary>
	[ComVisible(false)]
	public interface OutlookBarShortcutsEvents_Event
	{
		event OutlookBarShortcutsEvents_ShortcutAddEventHandler ShortcutAdd;

		event OutlookBarShortcutsEvents_BeforeShortcutAddEventHandler BeforeShortcutAdd;

		event OutlookBarShortcutsEvents_BeforeShortcutRemoveEventHandler BeforeShortcutRemove;
	}
}
