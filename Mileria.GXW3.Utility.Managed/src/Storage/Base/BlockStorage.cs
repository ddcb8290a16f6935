/*
 * Holds the block ID column name and the quoting helper that the ID and text items use to write
 * values as SQL string literals.
 */
namespace Mileria.GXW3.Utility.Managed.Storage.Base
{
    /// <summary>
    /// ＢｌｏｃｋＳｔｏｒａｇｅ関連クラス
    /// </summary>
    public partial class BlockStorage
    {
        /// <summary>
        /// ブロックIDの列名
        /// </summary>
        public const string IdColumn = "id";

        /// <summary>
        /// クオートする。簡易イスケープ
        /// </summary>
        public static string Quote(string s)
        {
            if (s == null)
            {
                return "''";
            }

            // Each single quote is doubled and the result is wrapped in quotes, so a'b becomes
            // 'a''b'. A null string becomes the empty literal ''.
            return "'" + s.Replace("'", "''") + "'";
        }
    }
}
