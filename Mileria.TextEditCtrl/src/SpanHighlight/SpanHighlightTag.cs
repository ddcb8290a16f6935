/*
 * Highlight tag pairing a snapshot range with a classification type. Equality and hashing use only
 * the range and the exact runtime type, so two tags over the same range match whatever their
 * classification.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging;
using System;

namespace Mileria.TextEditCtrl.SpanHighlight
{
	public class SpanHighlightTag : IClassificationTag, ITag
	{
		public IClassificationType ClassificationType { get; private set; }
		public TextSnapshotRange Range { get; private set; }
		/// <summary>
		/// Returns true only when the type actually changes, including when none was set before;
		/// the tagger uses this to decide whether to raise TagsChanged.
		/// </summary>
		public bool ResetClassificationType(IClassificationType newType)
		{
			if (this.ClassificationType != null && this.ClassificationType.Equals(newType))
			{
				return false;
			}
			this.ClassificationType = newType;
			return true;
		}

		public SpanHighlightTag(string name, TextSnapshotRange range)
		{
			ClassificationType = new ClassificationTypeEx(name);
			this.Range = range;
		}

		public override bool Equals(object obj)
		{
			if (obj == null || GetType() != obj.GetType())
			{
				return false;
			}

			return Range.Equals(((SpanHighlightTag)obj).Range);
		}

		public override int GetHashCode()
		{
			return this.Range.GetHashCode();
		}
	}
}
