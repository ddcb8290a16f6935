/*
 * Describes one message box for the tag FB editor: its icon, button set, focused button and
 * message string ID. The title and message text are not stored; each read looks them up by ID in
 * the TagFbStringResource singleton. Each Set...Data method overwrites all four settable
 * properties with a fixed preset and returns the same instance, so a call can follow construction
 * directly, as in new TagFbResultModel().SetAfterApplyData(). The parameterless constructor starts
 * from no icon, an OK button, the first button focused and NO_ERROR_ID.
 */
using System;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    // The common string IDs (Resource.Common), not this part's own Fbd.StringID.
    using StringID = Mileria.GXW3.Resource.Common.StringID;
    /// <remarks>
    /// タグFB編集結果情報
    /// </remarks>
    public class TagFbResultModel
    {
        /// <summary>エラーなしID</summary>
        internal const GXW3StringID NO_ERROR_ID=(GXW3StringID)0;
        /// <summary>機能を停止しますID</summary>
        internal const GXW3StringID MESSAGE_DISABLE_ID=(GXW3StringID)71899;

        /// <summary>メッセージボックスアイコン</summary>
        internal enum MessageBoxIcon
        {
            /// <summary>なし</summary>
            None=0,
            /// <summary>エラー</summary>
            Error=16,
            /// <summary>はてな</summary>
            Question=32,
            /// <summary>注意</summary>
            Warning=48,
            /// <summary>情報</summary>
            Information=64
        }

        /// <summary>メッセージボックスボタン</summary>
        internal enum MessageBoxButtons
        {
            /// <summary>OK</summary>
            OK=0,
            /// <summary>OK/取消</summary>
            OKCancel=1,
            /// <summary>はい/いいえ/取消</summary>
            YesNoCancel=3,
            /// <summary>はい/いいえ</summary>
            YesNo=4,
        }

        /// <summary>メッセージボックス標準ボタン</summary>
        internal enum MessageBoxDefaultButton
        {
            /// <summary>ボタン1</summary>
            Button1=0,
            /// <summary>ボタン2</summary>
            Button2=256,
            /// <summary>ボタン3</summary>
            Button3=512
        }

        /// <remarks>
        /// メッセージボックスステータス
        /// </remarks>
        public enum MessageBoxStatus
        {
            /// <remarks>
            /// はい
            /// </remarks>
            Yes=0,
            /// <remarks>
            /// いいえ
            /// </remarks>
            No=1,
            /// <remarks>
            /// 取消
            /// </remarks>
            Cancel=2,
        }

        /// <summary>
        /// メッセージ編集オプション
        /// </summary>
        [Flags]
        private enum MessageOption
        {
            /// <summary>
            /// なし
            /// </summary>
            No=0x00,
            /// <summary>
            /// 文字数制限あり
            /// </summary>
            LimitToNumberOfCharacters=0x01,
            /// <summary>
            /// アンダーバー除去あり
            /// </summary>
            RemoveUnderscoreOfTagName=0x02,
            /// <summary>
            /// 上記全て
            /// </summary>
            AllYes=LimitToNumberOfCharacters|RemoveUnderscoreOfTagName
        }

        /// <summary>
        /// アイコンID
        /// </summary>
        internal MessageBoxIcon IconID{get;set;}

        /// <summary>
        /// ボタンID
        /// </summary>
        internal MessageBoxButtons ButtonsID{get;set;}

        /// <summary>
        /// ボタンフォーカスID
        /// </summary>
        internal MessageBoxDefaultButton ButtonsFocusID{get;set;}

        /// <summary>
        /// タイトルID
        /// </summary>
        internal GXW3StringID TitleMessageID{get{return (GXW3StringID)StringID.IDS_COMMON_APPNAME;}}

        /// <summary>
        /// タイトル
        /// </summary>
        internal string TitleMessage{get{return Singleton<TagFbStringResource>.Instance.GetString(TitleMessageID);}}

        /// <summary>
        /// メッセージID
        /// </summary>
        internal GXW3StringID MessageID{get;set;}

        /// <summary>
        /// メッセージ
        /// </summary>
        internal string Message{get{return Singleton<TagFbStringResource>.Instance.GetString(MessageID);}}

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal TagFbResultModel():this(MessageBoxIcon.None,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,NO_ERROR_ID)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="iconID">アイコンID</param>
        /// <param name="buttonsID">ボタンID</param>
        /// <param name="buttonsFocusID">ボタンフォーカスID</param>
        /// <param name="messageID">メッセージID</param>
        internal TagFbResultModel(MessageBoxIcon iconID,MessageBoxButtons buttonsID,MessageBoxDefaultButton buttonsFocusID,GXW3StringID messageID)
        {
            // All four settable properties are assigned here, so a new instance never depends on
            // property defaults; TitleMessageID is fixed and needs no assignment.
            IconID=iconID;
            ButtonsID=buttonsID;
            ButtonsFocusID=buttonsFocusID;
            MessageID=messageID;
        }

        /// <summary>
        /// 例外エラー発生結果情報設定
        /// </summary>
        /// <returns>結果情報</returns>
        internal TagFbResultModel SetExceptionErrorData()
        {
            // The exception preset takes its message ID from the common string table through the
            // StringID alias, cast to GXW3StringID. The other presets below use numeric IDs from
            // the editor's own range instead.
            IconID=MessageBoxIcon.Error;
            ButtonsID=MessageBoxButtons.OK;
            ButtonsFocusID=MessageBoxDefaultButton.Button1;
            MessageID=(GXW3StringID)StringID.IDS_COMMON_MSG_EXCEPTION;

            // Returns the same object rather than a copy, so any caller still holding a reference
            // to this instance sees the new preset.
            return this;
        }

        /// <summary>
        /// 適用完了時エラーチェック結果情報設定
        /// </summary>
        /// <param name="bLimitToNumberOfCharacters">文字数に収めたか</param>
        /// <param name="bRemoveUnderscoreOfTagName">アンダーバーを除去したか（アンダーバー除去可能プロジェクト設定の場合のみ有効）</param>
        /// <returns>結果情報</returns>
        internal TagFbResultModel SetApplyCheckErrorData(bool bLimitToNumberOfCharacters,bool bRemoveUnderscoreOfTagName)
        {
            // Builds a two-bit flag value from the two booleans and then picks one of four message
            // IDs from it.
            MessageOption option=MessageOption.No;
            // Starts as NO_ERROR_ID only so the variable is definitely assigned; the switch below
            // replaces it in every reachable case.
            GXW3StringID messageID=NO_ERROR_ID;

            // Adds the character-limit bit (0x01) only when bLimitToNumberOfCharacters is true;
            // otherwise it ORs in zero, which leaves option unchanged.
            option|=bLimitToNumberOfCharacters?MessageOption.LimitToNumberOfCharacters:MessageOption.No;
            // Adds the underscore-removal bit (0x02) in the same way, so option can only be 0x00,
            // 0x01, 0x02 or 0x03.
            option|=bRemoveUnderscoreOfTagName?MessageOption.RemoveUnderscoreOfTagName:MessageOption.No;

            // The four cases cover every possible value of option. For example, with both
            // arguments true, 0x01|0x02 gives 0x03, which equals AllYes and selects 71018; with
            // both false, option stays No and selects 71001.
            switch(option)
            {
                case MessageOption.No:
                    messageID=(GXW3StringID)71001;
                    break;
                case MessageOption.LimitToNumberOfCharacters:
                    messageID=(GXW3StringID)71013;
                    break;
                case MessageOption.RemoveUnderscoreOfTagName:
                    messageID=(GXW3StringID)71017;
                    break;
                case MessageOption.AllYes:
                    messageID=(GXW3StringID)71018;
                    break;
            }

            // The icon and buttons do not depend on the flags: every combination produces an
            // Information box with a single OK button, and only the message ID varies.
            IconID=MessageBoxIcon.Information;
            ButtonsID=MessageBoxButtons.OK;
            ButtonsFocusID=MessageBoxDefaultButton.Button1;
            MessageID=messageID;

            return this;
        }

        /// <summary>
        /// オプション変更結果情報設定
        /// </summary>
        /// <returns>結果情報</returns>
        internal TagFbResultModel SetOptionChangeData()
        {
            // Confirmation preset: a Warning icon with Yes and No buttons, where focus starts on
            // the second button rather than the first.
            IconID=MessageBoxIcon.Warning;
            ButtonsID=MessageBoxButtons.YesNo;
            ButtonsFocusID=MessageBoxDefaultButton.Button2;
            // The message ID is a fixed string-table number, cast to GXW3StringID in the same way
            // as the other presets.
            MessageID=(GXW3StringID)71003;

            return this;
        }

        /// <summary>
        /// 適用開始結果情報設定
        /// </summary>
        /// <returns>結果情報</returns>
        internal TagFbResultModel SetBeginApplyData()
        {
            // Uses the same Warning, Yes/No and second-button layout as the option-change preset;
            // only the message ID 71000 tells the two apart.
            IconID=MessageBoxIcon.Warning;
            ButtonsID=MessageBoxButtons.YesNo;
            ButtonsFocusID=MessageBoxDefaultButton.Button2;
            MessageID=(GXW3StringID)71000;

            return this;
        }

        /// <summary>
        /// オンライン時プログラム変更不可エラー結果情報設定
        /// </summary>
        /// <returns>結果情報</returns>
        internal TagFbResultModel SetApplyCheckOnlineProgramChangeErrorData()
        {
            // Although the method name ends in ErrorData, this preset asks a Yes/No question with
            // a Warning icon and focus on the second button, rather than showing a single OK
            // button.
            IconID=MessageBoxIcon.Warning;
            ButtonsID=MessageBoxButtons.YesNo;
            ButtonsFocusID=MessageBoxDefaultButton.Button2;
            MessageID=(GXW3StringID)71014;

            return this;
        }

        /// <summary>
        /// 適用完了結果情報設定
        /// </summary>
        /// <returns>結果情報</returns>
        internal TagFbResultModel SetAfterApplyData()
        {
            // Information box with a single OK button and the first button focused, the same
            // layout as the cut, paste and insert presets below.
            IconID=MessageBoxIcon.Information;
            ButtonsID=MessageBoxButtons.OK;
            ButtonsFocusID=MessageBoxDefaultButton.Button1;
            MessageID=(GXW3StringID)71002;

            return this;
        }

        /// <summary>
        /// 切り取りチェック実行結果情報設定
        /// </summary>
        /// <returns>結果情報</returns>
        internal TagFbResultModel SetCutCheckErrorData()
        {
            // Every field matches SetAfterApplyData except the message ID, so only Message differs
            // when the box is shown.
            IconID=MessageBoxIcon.Information;
            ButtonsID=MessageBoxButtons.OK;
            ButtonsFocusID=MessageBoxDefaultButton.Button1;
            MessageID=(GXW3StringID)71004;

            return this;
        }

        /// <summary>
        /// 貼り付けチェック実行結果情報設定
        /// </summary>
        /// <returns>結果情報</returns>
        internal TagFbResultModel SetPasteCheckErrorData()
        {
            // Same Information and OK layout; the message ID 71005 separates this preset from the
            // cut preset.
            IconID=MessageBoxIcon.Information;
            ButtonsID=MessageBoxButtons.OK;
            ButtonsFocusID=MessageBoxDefaultButton.Button1;
            MessageID=(GXW3StringID)71005;

            return this;
        }

        /// <summary>
        /// 1行前挿入チェック実行結果情報設定
        /// </summary>
        /// <returns>結果情報</returns>
        internal TagFbResultModel SetAddBeforeLineCheckErrorData()
        {
            // Same Information and OK layout as the cut and paste presets, with message ID 71006.
            IconID=MessageBoxIcon.Information;
            ButtonsID=MessageBoxButtons.OK;
            ButtonsFocusID=MessageBoxDefaultButton.Button1;
            MessageID=(GXW3StringID)71006;

            return this;
        }

        /// <summary>
        /// 1行削除チェック実行結果情報(複数セル選択時)設定
        /// </summary>
        /// <returns>結果情報</returns>
        internal TagFbResultModel SetDeleteLineCheckMultiCellSelectData()
        {
            // The delete-line check has two presets, one for a multi-cell selection and one for a
            // single-cell selection. Both use Warning, Yes/No and second-button focus; they differ
            // only in message ID, 71008 here and 71007 in the single-cell version.
            IconID=MessageBoxIcon.Warning;
            ButtonsID=MessageBoxButtons.YesNo;
            ButtonsFocusID=MessageBoxDefaultButton.Button2;
            MessageID=(GXW3StringID)71008;

            return this;
        }

        /// <summary>
        /// 1行削除チェック実行結果情報(単一セル選択時)設定
        /// </summary>
        /// <returns>結果情報</returns>
        internal TagFbResultModel SetDeleteLineCheckSingleCellSelectData()
        {
            // Single-cell variant of the delete-line confirmation. Its icon, buttons and focus are
            // identical to the multi-cell preset above.
            IconID=MessageBoxIcon.Warning;
            ButtonsID=MessageBoxButtons.YesNo;
            ButtonsFocusID=MessageBoxDefaultButton.Button2;
            MessageID=(GXW3StringID)71007;

            // Returns this, like every preset, so the caller can pass the updated model on
            // directly.
            return this;
        }
    }
}
