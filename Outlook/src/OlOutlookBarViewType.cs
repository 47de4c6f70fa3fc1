/*
 * Declares the two Outlook bar view types, with fixed values 0 and 1.
 */
namespace Outlook
{
	public enum OlOutlookBarViewType
	{
		olLargeIcon = 0,
		olSmallIcon = 1,
	}
}
