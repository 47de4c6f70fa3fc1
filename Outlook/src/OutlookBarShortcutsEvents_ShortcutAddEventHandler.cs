/*
 * Delegate type of the ShortcutAdd event on OutlookBarShortcutsClass. It takes the shortcut that
 * was added.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Outlook
{
	[ComVisible(false)]
	public delegate void OutlookBarShortcutsEvents_ShortcutAddEventHandler([In, MarshalAs(UnmanagedType.Interface)] OutlookBarShortcut NewShortcut);
}
