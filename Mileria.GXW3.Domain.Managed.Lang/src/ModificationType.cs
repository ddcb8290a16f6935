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
        // Names another version of the label storage (220) and the entity storage (203) use, appended so that no earlier value moves.
        Restore,
        // Named by the ladder converter front end (123) after it rewrites a whole ladder.
        All,
        // No modification: what the ladder editor's statement view (089) compares against.
        kNone,
        // A block's row count changed (the ladder storage, 203), appended.
        RowSizeChanged,
    }
}
