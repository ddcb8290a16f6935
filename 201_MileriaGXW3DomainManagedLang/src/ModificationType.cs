namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// ModificationType
    /// </summary>
    public enum ModificationType
    {
        /// <summary>Insert</summary>
        Insert,
        /// <summary>Update</summary>
        Update,
        /// <summary>Delete</summary>
        Delete,
        /// <summary>Undo</summary>
        Undo,
        /// <summary>Redo</summary>
        Redo,
        /// <summary>UpdateっぽいがGXWコンパイラフラグを落としたくないもの。使い分けがわからんものは全部GXWコンパイラフラグ落とすようにしました</summary>
        UpdateButNoChangeCompilerFlag,
        /// <summary>ファイル単位でラベル入れ替え</summary>
        ImportFile,
        /// <summary>暗号化 or 復号化</summary>
        UpdateByEncryptOrDecrypt,
        /// <summary>Names another version of the label storage (220) uses: aliases of the members above, then the new ones.</summary>
        Create = Insert,
        Import = ImportFile,
        /// <summary>Names the entity storage (203) uses that have no member above.</summary>
        Restore = UpdateByEncryptOrDecrypt + 1,
    }
}
