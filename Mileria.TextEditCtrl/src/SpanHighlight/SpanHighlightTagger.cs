/*
 * Collection tagger for span highlights in which a new tag replaces any other tag returned for its
 * range. Disabling the tagger removes every tag.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Utility;
using System;
using System.Collections.Generic;

namespace Mileria.TextEditCtrl.SpanHighlight
{
	public class SpanHighlightTagger : CollectionTagger<SpanHighlightTag>
	{
		private bool enabled = false;
		public bool Enabled
		{
			get { return this.enabled; }
			set
			{
				if (this.enabled == value) return;
				this.enabled = value;
				if (!enabled)
				{
					this.Clear();
				}
			}
		}

		public SpanHighlightTagger(string key, IEnumerable<Ordering> orderings, ICodeDocument document, bool isForLanguage)
			: base(key, orderings, document, isForLanguage)
		{
		}

		public void Add(SpanHighlightTag newTag)
		{
			// Example: with a tag on 10–20, adding one on 15–25 removes the old tag and adds the
			// new one. Adding one on 10–20 with another classification keeps the existing tag and
			// only swaps its classification, raising TagsChanged for its range when the type
			// changed.
			IEnumerable<TagSnapshotRange<SpanHighlightTag>> tagSnapshotRanges = base.GetTags(new NormalizedTextSnapshotRangeCollection(new TextSnapshotRange[] { newTag.Range }), null);
			TagSnapshotRange<SpanHighlightTag> existingTag = null;
			foreach (TagSnapshotRange<SpanHighlightTag> item in tagSnapshotRanges)
			{
				if (item.Tag.Equals(newTag))
				{
					existingTag = item;
				}
				else
				{
					base.Remove(item.Tag);
				}
			}

			if (existingTag != null)
			{
				if (existingTag.Tag.ResetClassificationType(newTag.ClassificationType))
				{
					OnTagsChanged(new TagsChangedEventArgs(existingTag.SnapshotRange));
				}
				return;
			}
			try
			{
				base.Add(newTag.Range, newTag);
			}
			catch
			{
			}
		}
	}
}
