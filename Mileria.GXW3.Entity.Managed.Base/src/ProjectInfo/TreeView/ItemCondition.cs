/*
 * Numbers a tree item's state (0 normal, 1 syntax error, 2 matched, 3 mismatched) as static
 * fields, which cannot be used as case labels.
 */
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView
{
    public class ItemCondition
    {
        // アイテム構成状態
        public static int Normal = 0;           // 通常（メモリ化されていない、構文エラーがないなど）
        public static int Program_Error = 1;    // 構文エラー
        public static int Match = 2;            // 照合済み
        public static int Mismatch = 3;         // 不一致
    }
}
