/*
 * Tags cross-reference line indicators under the CrossReference key as a language tagger, ordered
 * after the Token tagger and before FindMatchHighlight; the LineIndicatorTagger base clears its
 * tags on text edits.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Utility;

namespace Mileria.TextEditCtrl.LineIndicator
{
    /// <summary>
    /// 相互参照用タガー
    /// </summary>
    public class CrossReferenceLineIndicatorTagger : LineIndicatorTagger
    {
        #region Constructor
        public CrossReferenceLineIndicatorTagger(ICodeDocument document)
            : base(LineIndicatorNames.CrossReference, new Ordering[]
            {
                new Ordering("FindMatchHighlight", OrderPlacement.Before),
                new Ordering("Token", OrderPlacement.After),
            }, document, true)
        {
        }
        #endregion
    }
}
