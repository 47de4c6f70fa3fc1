/*
 * Property type codes whose integer values skip numbers; each is passed to COM exactly as listed.
 */
using System.Runtime.CompilerServices;

namespace Outlook
{
	public enum OlUserPropertyType
	{
		olOutlookInternal = 0,
		olText = 1,
		olNumber = 3,
		olDateTime = 5,
		olYesNo = 6,
		olDuration = 7,
		olKeywords = 11,
		olPercent = 12,
		olCurrency = 14,
		olFormula = 18,
		olCombination = 19,
	}
}
