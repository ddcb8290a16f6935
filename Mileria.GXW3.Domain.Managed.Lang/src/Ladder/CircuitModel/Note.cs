/*
 * A Comment subtype that only passes its text and storage type to the base.
 */
namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel
{
	public class Note
		: Comment
	{
		public Note(string text, CommentStorageType type)
			: base(text, type)
		{
		}
	}
}
