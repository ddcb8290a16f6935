/*
 * Holds one tree entry as a value type: its checked state, its comment kind, a file name and an
 * element number. The four-argument constructor sets all of them at once, and since it is a
 * struct, each assignment copies the whole entry.
 */
namespace Mileria.GXW3.Dialog.Comment.SettingDialog.Managed
{
    /// <summary>
    /// ツリーで使用されるアイテム情報
    /// </summary>
    public struct FileTreeItemData
    {
        public bool Cheked;                         //チェック状態
        public TreeItemKind Kind;                   //機能ブロックファイル種別
        /// <summary>
        /// A default-constructed instance leaves FileName null and Kind as GlobalDeviceComment, the
        /// enum's zero value.
        /// </summary>
        public string FileName;                     //ファイル名
        public ulong ElementID;                     //入出力端子データのエレメント番号


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bCheked">チェック状態</param>
        /// <param name="eKind">機能ブロックファイル種別</param>
        /// <param name="szFileName">ファイル名</param>
        /// <param name="ulElementID">入出力端子データのエレメント番号</param>
        public FileTreeItemData(bool bCheked,
                                TreeItemKind eKind,
                                string szFileName,
                                ulong ulElementID)
        {
            Cheked = bCheked;
            Kind = eKind;
            FileName = szFileName;
            ElementID = ulElementID;
        }
    }
}
