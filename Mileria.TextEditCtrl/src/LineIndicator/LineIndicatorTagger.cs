using System;
using System.Collections.Generic;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Utility;

namespace Mileria.TextEditCtrl.LineIndicator
{
    public class LineIndicatorTagger : IndicatorClassificationTaggerBase<LineIndicatorTag>
    {
        #region Variable
        private WeakEventListener<LineIndicatorTagger, TextSnapshotChangedEventArgs> documentTextChangedWeakEventListener;
        #endregion

        #region Constructor
        /// <summary>
        /// The weak listener lets the tagger be collected even though the document outlives it, and
        /// it removes its own handler once the tagger is gone.
        /// </summary>
        public LineIndicatorTagger(string key, IEnumerable<Ordering> orderings, ICodeDocument document, bool isForLanguage) : base(key, orderings, document, isForLanguage)
        {
            // Make this instance listen for a TextChanged event to be notified of 
            // any changes to the document text
            this.documentTextChangedWeakEventListener = new WeakEventListener<LineIndicatorTagger, TextSnapshotChangedEventArgs>(
                this,
                (instance, source, eventArgs) => instance.OnDocumentTextChanged(source, eventArgs),
                (weakEventListener) => document.TextChanged -= weakEventListener.OnEvent);
            document.TextChanged += this.documentTextChangedWeakEventListener.OnEvent;
        }
        #endregion

        #region OnDocumentTextChanged
        /// <summary>
        /// Called when document text has changed.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The <see cref="TextSnapshotChangedEventArgs"/> instance containing the event data.</param>
        protected void OnDocumentTextChanged(object sender, TextSnapshotChangedEventArgs e)
        {
            //  LineIndicatorタグを保有した状態での自動補完中は、クリアーしない。
            if (e.TextChange.Type == TextChangeTypes.AutoCorrect)
            { return; }

            // Any other edit clears every indicator, because the marked lines may have shifted.
            this.Clear();
        }
        #endregion
    }
}
