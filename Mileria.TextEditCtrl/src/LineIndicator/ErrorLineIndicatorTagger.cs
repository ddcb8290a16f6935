/*
 * Line-indicator tagger registered under the key ErrorLineIndicator for one document. In tagger
 * ordering it is placed before FindMatchHighlight and after both Token and
 * CrossReferenceLineIndicator.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Utility;

using static ActiproSoftware.Text.Utility.OrderPlacement;

namespace Mileria.TextEditCtrl.LineIndicator
{
	public class ErrorLineIndicatorTagger : LineIndicatorTagger
	{
		public ErrorLineIndicatorTagger(ICodeDocument document)
			: base("ErrorLineIndicator", new Ordering[] { new Ordering("FindMatchHighlight", Before), new Ordering("Token", After), new Ordering("CrossReferenceLineIndicator", After) }, document, true)
		{
		}
	}
}
