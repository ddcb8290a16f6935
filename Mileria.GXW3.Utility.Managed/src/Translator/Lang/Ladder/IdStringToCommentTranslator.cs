/*
 * Reads a comment's text from the name of its "t" child, and its storage type by passing the "st"
 * child's name to Script.ToCommentStorageType.
 */
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
	public class IdStringToCommentTranslator
	{
		public string TranslateText(HierarchyScript.ObjNode obj)
		{
			return obj.AsObj("t").Name;
		}

		public CommentStorageType TranslateStorageType(HierarchyScript.ObjNode obj)
		{
			return Script.ToCommentStorageType(obj.AsObj("st").Name);
		}
	}
}
