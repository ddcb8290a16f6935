/*
 * Defines three custom editor adornment layers, each created lazily on first access and ordered
 * relative to built-in layers. IncrementalSearch is placed before Guides and after Highlight.
 * SpanIndicator is additionally placed before IncrementalSearch, and DocumentLines before
 * Highlight and after TextBackground. Reading SpanHighlightDefinition also reads
 * IncrementalSearchDefinition.Key, so accessing it creates the incremental-search layer too.
 */
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Adornments;
using ActiproSoftware.Text.Utility;

namespace Mileria.TextEditCtrl
{
    /// <summary>
    ///     文書領域の文字列色・背景色をサポートするクラス
    /// </summary>
    /// <date>2015/10/19</date>
    public static class TextEditAdornmentLayerDefinitions
    {
        /// <summary>
        ///     検索列を強調して表示するインジケータレイヤ定義
        /// </summary>
        private static AdornmentLayerDefinition spanHighlightDefinition;


        /// <summary>
        ///     対象文書の位置：incremental search
        /// </summary>
        private static AdornmentLayerDefinition incrementalSearchDefinition;

        /// <summary>
        /// Cached definition behind DocumentLinesDefinition; null until that property is first
        /// read.
        /// </summary>
        private static AdornmentLayerDefinition documentLinesDefinition;


        /// <summary>
        ///     検索をサポートするタッグ構造を定義する
        /// </summary>
        /// <date>2015/10/19</date>
        public static AdornmentLayerDefinition IncrementalSearchDefinition
        {
            get
            {
                // Created on first read and cached in the static field, so later reads return the
                // same instance.
                if (incrementalSearchDefinition == null)
                {
                    incrementalSearchDefinition = new AdornmentLayerDefinition("IncrementalSearch",
                        new Ordering[] {
							new Ordering(AdornmentLayerDefinitions.Guides.Key, OrderPlacement.Before),
							new Ordering(AdornmentLayerDefinitions.Highlight.Key, OrderPlacement.After)
						});
                }
                return incrementalSearchDefinition;
            }
        }


        /// <summary>
        ///     背景色インジケータ
        /// </summary>
        /// <date>2015/10/19</date>
        public static AdornmentLayerDefinition SpanHighlightDefinition
        {
            get
            {
                if (spanHighlightDefinition == null)
                {
                    // Reading IncrementalSearchDefinition here creates that layer first if needed,
                    // so once this definition exists, both do.
                    spanHighlightDefinition = new AdornmentLayerDefinition("SpanIndicator",
                        new Ordering[] {
							new Ordering(TextEditAdornmentLayerDefinitions.IncrementalSearchDefinition.Key, OrderPlacement.Before),
							new Ordering(AdornmentLayerDefinitions.Guides.Key, OrderPlacement.Before),
							new Ordering(AdornmentLayerDefinitions.Highlight.Key, OrderPlacement.After)
						});
                }
                return spanHighlightDefinition;
            }
        }

        /// <summary>
        /// Built lazily like the others, ordered before Highlight and after TextBackground.
        /// </summary>
        public static AdornmentLayerDefinition DocumentLinesDefinition
        {
            get
            {
                if (documentLinesDefinition == null)
                {
                    documentLinesDefinition = new AdornmentLayerDefinition("DocumentLines",
                        new Ordering[] {
							new Ordering(AdornmentLayerDefinitions.Highlight.Key, OrderPlacement.Before),
							new Ordering(AdornmentLayerDefinitions.TextBackground.Key, OrderPlacement.After)
						});
                }
                return documentLinesDefinition;
            }
        }
    }
}
