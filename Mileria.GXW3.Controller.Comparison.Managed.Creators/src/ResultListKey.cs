/*
 * Defines the string keys that name each value stored for an entry in the comparison result list.
 * They cover the data type, the source and destination names and element IDs, the result element
 * and its type, the comparer and control creator keys, the status, the parameter comparison fields
 * and the comment titles. Readers and writers of a list entry must use the same constants, because
 * several of the stored key texts differ from the constant names.
 */
using System;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators
{
    /// <summary>
    /// 結果一覧の項目キー値
    /// </summary>
    public struct ResultListKey
    {
        // 比較結果のデータタイプ
        public const string TypeStringId = "TypeStringId";
        public const string TypeString = "TypeString";

        // コメント、ソースネーム
        public const string SrcDataName = "SrcDataName";
        public const string SrcDataNameStringId = "SrcDataNameStringId";

        // コメント、デスティネーションネーム
        public const string DestDataName = "DstDataName";
        public const string DestDataNameStringId = "DestDataNameStringId";

        // 比較データの識別ID
        public const string SrcElementId = "SrcElementId";

        // 比較データの識別ID
        public const string DestElementId = "DestElementId";

        // 差分データの識別ID
        public const string ResultElementId = "ResultElementId";
        /// <summary>
        /// The name and its key text share exactly this spelling, so lookups must use it as
        /// written.
        /// </summary>
        public const string ResultElelemtType = "ResultElelemtType";

        // 比較器作成器のキー
        public const string ComparerKey = "ComparerKey";

        // ウインドウ作成器のキー
        public const string ControlCreatorKey = "ControlCreatorKey";

        // 比較結果データベースの差分ステータス
        public const string ResultStatus = "ResultStatus";
        public const string ResultStatusText = "ResultStatusText";
        public const string RemarkText = "RemarkText";	// 備考
        
        // IntelliParameterの比較用
        public const string ParameterGroup = "ParameterGroup";
        public const string ParameterCategory = "ParameterCategory";
        public const string ParameterItem = "ParameterItem";
        public const string ParameterResult = "ParameterResult";
        /// <summary>
        /// ParameterChannel stores its value under the text "IntelliParamSrcDataArrayIndexX", which
        /// does not match the constant's name.
        /// </summary>
        public const string ParameterChannel = "IntelliParamSrcDataArrayIndexX";

        // SFCサマリのジャンプID
        public const string SfcSummaryJumpID = "SfcSummaryJumpInfo";

        //項目変更記録比較用
        public const string Number = "Number";
        public const string DevCode = "DevCode";
        public const string DevName = "DevName";

        //詳細設定コメントエレメント　ＩＤ
        public const string DetailSettingElementId = "DetailSettingElementId";

        //コメントタイトル（F２タイトル）
        public const string SrcCommentTitle = "SrcCommentTitle";

        public const string DestCommentTitle = "DestCommentTitle";

        // 機能種別
        public const string FuncKind = "FuncKind";

        /// <summary>
        /// The destination and source parameter values are stored under separate keys, so a
        /// difference between the two sides can be read from one list entry.
        /// </summary>
        public const string ParameterDestItemValue = "ParameterDestItemValue";
        public const string ParameterSrcItemValue = "ParameterSrcItemValue";
    }
}
