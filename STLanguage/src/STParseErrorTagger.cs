using ActiproSoftware.Text;
using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.Text.Utility;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Mileria.TextEditCtrl.STLanguage.Parser
{
	#region STParseErrorTagger class

	/// <summary>
	/// Represents an <see cref="ITagger{T}"/> for parse errors.
	/// </summary>
	public class STParseErrorTagger : ParseErrorTagger
	{
        private WeakEventListener<STParseErrorTagger, TextSnapshotChangedEventArgs> documentTextChangedWeakEventListener;

		/// <summary>
		/// Initializes a new instance of the <see cref="STParseErrorTagger"/> class.
		/// </summary>
		/// <param name="document">The <see cref="ICodeDocument"/> to tag.</param>
		public STParseErrorTagger(ICodeDocument document)
			: base(document)
		{
            // Sets no limit, so every reported parse error is tagged.
            MaximumParseErrorCount = int.MaxValue;

            // The weak listener stops the document's TextChanged event from keeping this tagger
            // alive. The detach callback removes the handler from that same document.
            this.documentTextChangedWeakEventListener = new WeakEventListener<STParseErrorTagger, TextSnapshotChangedEventArgs>(this, (instance, source, eventArgs) => instance.OnDocumentTextChanged(source, eventArgs),
                weakEventListener => document.TextChanged -= weakEventListener.OnEvent);
            document.TextChanged += documentTextChangedWeakEventListener.OnEvent;
		}


		#region Overridable Methods

		/// <summary>
		/// Called when the <see cref="ITagger{T}"/> is closing (removed from its owning property dictionary).
		/// </summary>
		protected override void OnClosed()
		{
            // Errors are cleared before detaching so none stay shown after the tagger closes.
            base.Clear();
            if (documentTextChangedWeakEventListener != null)
            {
                // After detaching, edits no longer reach a closed tagger. Setting the field to
                // null makes a second close skip this step.
                documentTextChangedWeakEventListener.Detach();
                documentTextChangedWeakEventListener = null;
            }
			base.OnClosed();
		}

		#endregion


		#region Public Methods
        public IEnumerable<TagSnapshotRange<ISquiggleTag>> GetTagsForQuickInfo(NormalizedTextSnapshotRangeCollection snapshotRanges, object parameter)
        {
            IEnumerable<TagSnapshotRange<ISquiggleTag>> tagSnapshotRanges = this.GetTags(snapshotRanges, parameter);
            foreach (TagSnapshotRange<ISquiggleTag> tagSnapshotRange in tagSnapshotRanges)
            {
                // Zero-length ranges have no visible span to hover over, so only errors that cover
                // at least one character are offered for quick info.
                if (!tagSnapshotRange.SnapshotRange.IsZeroLength)
                {
                    yield return tagSnapshotRange;
                }
            }
        }
		#endregion

		/// <summary>
		/// Called when the <see cref="CodeDocument"/>'s text changes.
		/// </summary>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">An <see cref="TextSnapshotChangedEventArgs"/> that contains the event data.</param>
		private void OnDocumentTextChanged(object sender, TextSnapshotChangedEventArgs e)
		{
            // Auto-corrections keep the current errors. Any other edit clears every error until
            // the next parse reports them again.
            if (TextChangeTypes.AutoCorrect == e.TextChange.Type)
            {
                return;
            }
			base.Clear();
		}
	}

	#endregion
}
