/*
 * A Comment subtype with no members of its own; its constructor only forwards text and storage
 * type.
 */
namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel
{
	public class PIStatement
		: Comment
	{
		public PIStatement(string text, CommentStorageType type)
			: base(text, type)
		{
		}
	}
}
