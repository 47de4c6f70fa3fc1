/*
 * Five view kinds, numbered 0 to 4 and passed to COM as plain integers.
 */
using System.Runtime.CompilerServices;

namespace Outlook
{
	public enum OlViewType
	{
		olTableView = 0,
		olCardView = 1,
		olCalendarView = 2,
		olIconView = 3,
		olTimelineView = 4,
	}
}
