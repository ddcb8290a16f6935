/*
 * Holds one row of a PLC write-setting check list as four strings: the changed flag, file type,
 * target file name and target column marker. Even the flag and the type are text, so callers
 * compare strings, not bools or ints. The parameterless constructor leaves all four as
 * string.Empty.
 */
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
    /// <summary>
    /// PLC書込設定チェックデータ
    /// </summary>
    public class PLCDataOpeCheckData
    {
        /// <summary>
        /// Stores the four values as given, null included, in the order changed flag, file type,
        /// name, target column.
        /// </summary>
        public PLCDataOpeCheckData(string _bCheck, string _iFileType, string _StrName, string _iTergetCol)
        {
            bCheck = _bCheck;
            iFileType = _iFileType;
            StrName = _StrName;
            iTergetCol = _iTergetCol;
        }

        /// <summary>
        /// These initializers run before either constructor body, so the four-argument constructor
        /// replaces these empty defaults.
        /// </summary>
        private string bCheck = string.Empty;				// へんこうのうむ
        private string iFileType = string.Empty;					// ファイルタイプ
        private string StrName = string.Empty;					// 対象ファイル名
        private string iTergetCol = string.Empty;				// ターゲットをチェック

        public PLCDataOpeCheckData()
        {
        }

        #region プロパティ

        /// <summary>
        /// 変更有無
        /// </summary>
        public string Checked
        {
            get { return bCheck; }
            set { bCheck = value; }
        }

        /// <summary>
        /// ファイルタイプ
        /// </summary>
        public string FileType
        {
            get { return iFileType; }
            set { iFileType = value; }
        }

        /// <summary>
        /// 対象ファイル名
        /// </summary>
        public string Name
        {
            get { return StrName; }
            set { StrName = value; }
        }

        /// <summary>
        /// ターゲットをキャッチ
        /// </summary>
        public string TergetCol
        {
            get { return iTergetCol; }
            set { iTergetCol = value; }
        }

        #endregion
    }
}
