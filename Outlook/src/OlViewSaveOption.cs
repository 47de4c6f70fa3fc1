/*
 * Three save scopes for a view, numbered 0 to 2 and passed to COM as integers.
 */
using System.Runtime.CompilerServices;

namespace Outlook
{
	public enum OlViewSaveOption
	{
		olViewSaveOptionThisFolderEveryone = 0,
		olViewSaveOptionThisFolderOnlyMe = 1,
		olViewSaveOptionAllFoldersOfType = 2,
	}
}
