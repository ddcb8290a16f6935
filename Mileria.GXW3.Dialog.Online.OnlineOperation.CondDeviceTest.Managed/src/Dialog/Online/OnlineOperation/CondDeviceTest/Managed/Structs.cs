/*
 * Holds plain value-type records for an online condition device test dialog: a position in source,
 * step-number error details, and rows shown in a register list and in a forced on/off release
 * list. The types have no methods or shared state. The display rows keep every column, step
 * numbers included, as strings, so callers format values before storing them.
 */
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.CondDeviceTest.Managed
{
    /// <summary>
    /// 在ソース上の位置情報
    /// </summary>
    public struct SourcePosInfo
    {
        /// <summary>ブロックID</summary>
        public string strBlockId;
        /// <summary>説明UNITフラグ</summary>
        public bool bNoteFlag;
        /// <summary>ステートメントUNITフラグ</summary>
        public bool bStatementFlag;
        /// <summary>行位置</summary>
        public int iRow;
        /// <summary>列位置</summary>
        public int iCol;
        /// <summary> MILID</summary>
        public int iMilId;
    }
    /// <summary>
    ///エラー情報
    /// </summary>
    public struct StepNoErrInfo
    {
        /// <summary>
        /// As a struct field this flag is false in a default instance, so an unset value reads the
        /// same as an explicit false.
        /// </summary>
        public bool bIsEndOnly;
        /// <summary>
        /// This step number defaults to 0 in a default instance, so 0 cannot be told apart from
        /// unset by this struct alone.
        /// </summary>
        public int iEndStepNo;
        /// <summary>
        /// This also defaults to 0 when the struct is created without initializers.
        /// </summary>
        public int iCommandFirstStepNo;
    }
    /// <summary>
    /// レジスタ一覧の表示データを格納する構造体
    /// </summary>
    public struct RegisterDisplayData
    {
        /// <summary>ラベル/デバイス</summary>
        public string strLabelDevice;
        /// <summary>タイプ</summary>
        public string strDataType;
        /// <summary>設定値</summary>
        public string strSettingValue;
        /// <summary>POU名</summary>
        public string strPouName;
        /// <summary>ステップ</summary>
        public string strStepNo;
        /// <summary>動作タイミング</summary>
        public string strOperationTiming;
    }
    /// <summary>
    /// 強制オン/Off設定解除一覧の表示データを格納する構造体
    /// </summary>
    public struct ConfirmDisplayData
    {
        /// <summary>選択状態</summary>
        public bool bIsSelected;
        /// <summary>PROGRAM_FILE</summary>
        public string strPouFile;
        /// <summary>POU名</summary>
        public string strPouName;
        /// <summary>ステップ</summary>
        public string strStepNo;
        /// <summary>ラベル/デバイス</summary>
        public string strLabelDevice;
        /// <summary>割付デバイス</summary>
        public string strAssignedDevice;
        /// <summary>タイプ</summary>
        public string strDataType;
        /// <summary>設定値</summary>
        public string strSettingValue;
        /// <summary>動作タイミング</summary>
        public string strOperationTiming;
        /// <summary>コメント</summary>
        public string strComment;
    }
}
