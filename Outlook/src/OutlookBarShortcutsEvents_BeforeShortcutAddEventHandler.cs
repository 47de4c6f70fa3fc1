/*
 * Delegate for BeforeShortcutAdd, with Cancel passed back by reference.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Outlook
{
	[ComVisible(false)]
	public delegate void OutlookBarShortcutsEvents_BeforeShortcutAddEventHandler([In] ref bool Cancel);
}
