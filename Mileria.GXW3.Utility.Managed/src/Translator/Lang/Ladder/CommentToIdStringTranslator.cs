//-----------------------------------------------------------------------------
// <summary>
// コメント, idstring.
// </summary>
//-----------------------------------------------------------------------------

using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
    // コメント. idstring に翻訳する.
    public class CommentToIdStringTranslator
    {
        /// <summary>
        /// A null comment returns null and adds nothing to the bag. Otherwise the result is object
        /// c, with t holding what the bag returns for the text and st holding the storage type from
        /// Script.FromCommentStorageType, which bypasses the bag.
        /// </summary>
        public HierarchyScript.ObjNode Translate(Comment comment, HierarchyScript.StringBag bag)
        {
            if (comment != null)
            {
                // { CommentString }
                return new HierarchyScript.ObjNode(
                    "c", // CommentString.

                    // コメントのテキストID
                    new HierarchyScript.PropNode("t", // Text
                        new HierarchyScript.TextNode(bag.Add(comment.Text))),

                    // 保存種別
                    new HierarchyScript.PropNode("st", // Storage type
                        new HierarchyScript.TextNode(Script.FromCommentStorageType(comment.StorageType)))
                );
            }

            return null;
        }
    }
}
