/*
 * Span highlight tagger registered under the key Monitor for the given document, with no ordering
 * constraints.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Utility;

namespace Mileria.TextEditCtrl.SpanHighlight
{
	public class MonitorSpanHighlightTagger : SpanHighlightTagger
	{
		public MonitorSpanHighlightTagger(ICodeDocument document) : base("Monitor", null, document, true)
		{
		}
	}
}
