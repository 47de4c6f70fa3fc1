namespace Outlook
{
	/// <summary>
	/// What Class returns. Values pass to the client as-is; keep the numbering fixed.
	/// </summary>
	public enum OlObjectClass
	{
		olApplication = 0,
		olNamespace = 1,
		olPages = 36,
		olPanes = 62,
		olOutlookBarPane = 63,
		olOutlookBarStorage = 64,
		olOutlookBarGroups = 65,
		olOutlookBarGroup = 66,
		olOutlookBarShortcuts = 67,
		olOutlookBarShortcut = 68,
	}
}
