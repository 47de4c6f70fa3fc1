/*
 * Three window states, numbered 0 to 2 and passed to COM as plain integers.
 */
using System.Runtime.CompilerServices;

namespace Outlook
{
	public enum OlWindowState
	{
		olMaximized = 0,
		olMinimized = 1,
		olNormalWindow = 2,
	}
}
