/*
 * Turns an input-check error code into a result record that holds the code, the data and column
 * indexes, a string-table message ID and the formatted message text, and shows such a record in a
 * message box. MakeUIError builds the record and ShowErrorMessage only reads its ErrMessage, so a
 * record is meant to pass through MakeUIError before it is shown. The class keeps no state of its
 * own. Three codes, WrongStartEnd, WrongUnit and CalcWrongUnitDevPoint, are not used here and give
 * back a freshly built record instead.
 */
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig
{
    /// <summary>
    /// エラーメッセージ取得クラス
    /// </summary>
    internal static class ErrorMessageHelper
    {
        #region メソッド
        #region MakeUIError
        /// <summary>
        /// エラーメッセージ作成関数
        /// </summary>
        /// <param name="dwErrCode">エラーコード</param>
        /// <param name="dataIndex">データインデックス</param>
        /// <param name="colIndex">データ列インデックス</param>
        /// <param name="messageArgs">可変パラメタ配列 (省略可能)</param>
        /// <returns>ST_CHECKRESULT</returns>
        public static ST_CHECKRESULT MakeUIError(InputErrorCode dwErrCode,
            uint dataIndex=0, int colIndex=0,
            params object[] messageArgs)
        {
            // The code and both indexes are copied in before the switch, so every code that breaks
            // out of the switch returns them with the record.
            ST_CHECKRESULT stRet = new ST_CHECKRESULT();
            stRet.ErrorCode = dwErrCode;
            stRet.DataIndex = dataIndex;
            stRet.ColIndex = colIndex;

            // エラーコードからメッセージIDセット
            switch (dwErrCode)
            {
                case InputErrorCode.NoError:                    //!< 正常な入力
                    stRet.MessageId = GXW3StringID.SID_CPU_NO_ERR;
                    break;

                case InputErrorCode.RangeOverVal:               //!< 範囲外の入力
                    stRet.MessageId = GXW3StringID.SID_CPU_RANGE_OVER_VAL;
                    break;

                case InputErrorCode.EmptyItem:                  //!< 空欄入力
                    stRet.MessageId = GXW3StringID.SID_CPU_EMPTY_ITEM;
                    break;

                case InputErrorCode.TextLengthOver:             //!< 文字数オーバー
                    stRet.MessageId = GXW3StringID.SID_CPU_TEXT_LENGTH_OVER;
                    break;

                // This return skips the message lookup and formatting, and it drops dwErrCode,
                // dataIndex and colIndex. The caller gets a record with only the values its
                // constructor sets. WrongUnit and CalcWrongUnitDevPoint below behave the same way.
                case InputErrorCode.WrongStartEnd:              //!< 先頭と末端がおかしい
                    // 本パラメータは使わないため、何もしない
                    return new ST_CHECKRESULT();

                case InputErrorCode.WrongUnit:              //!< 先頭と末端の単位がおかしい
                    // 本パラメータは使わないため、何もしない
                    return new ST_CHECKRESULT();

                case InputErrorCode.BitDevicePoint:             //!< ビットデバイス点数が16の倍数ではない
                    stRet.MessageId = GXW3StringID.SID_CPU_BIT_NOT_16TIMES_ERR;
                    break;

                case InputErrorCode.BitDeviceRangeOut:          //!< ビットデバイスの範囲外
                    stRet.MessageId = GXW3StringID.SID_CPU_BIT_RANGE_OVER_ERR;
                    break;

                case InputErrorCode.WordDevicePoint:            //!< ワードデバイス点数が無い
                    stRet.MessageId = GXW3StringID.SID_CPU_WORD_NONE_ERR;
                    break;

                case InputErrorCode.WordDeviceRangeOut:         //!< ワードデバイスの範囲外
                    stRet.MessageId = GXW3StringID.SID_CPU_WORD_RANGE_OVER_ERR;
                    break;

                case InputErrorCode.IntervalCorrelationTimeout://!< シリアル通信設定ON時のタイマとの相関
                    //!< タイムアウト時間が（(送信間隔(ms) × 2)+100)ms~個以下です
                    stRet.MessageId = GXW3StringID.SID_CPUCOM_IF_SETTING_TIMEOUT_TIME_ERR;
                    break;

                case InputErrorCode.DeviceOverlap:              //!< デバイス種類ごとに重複がある
                    stRet.MessageId = GXW3StringID.SID_CPU_DEVICE_OVERRAP_ERR;
                    break;

                case InputErrorCode.CommTargetOver:             //!< CPUの設定可能数を超えた
                    stRet.MessageId = GXW3StringID.SID_CPU_COM_TARGET_OVER_ERR;
                    break;

                case InputErrorCode.CalcWrongUnitDevPoint:      //!< 先頭と末端の単位がおかしい
                    // 本パラメータは使わないため、何もしない
                    return new ST_CHECKRESULT();

                case InputErrorCode.BroadCastReadPatternNotSupport://!< ブロードキャスト指示に本設定はあり得ない
                    stRet.MessageId = GXW3StringID.SID_CPU_BROADCAST_IF_SELECT_ERR;
                    break;

                case InputErrorCode.BroadCastDeviceMultiSetting:    //!< ブロードキャスト指示で複数設定
                    stRet.MessageId = GXW3StringID.SID_CPU_BROADCAST_IF_COMTARGET_SETTING_ERR;
                    break;

                // A code with no case here leaves MessageId at whatever the constructor set, and
                // that value is still looked up and formatted below.
                default:
                    break;
            }

            // 出力エラーメッセージ作成
            string sErrorMsg = StringRes.GetString(stRet.MessageId);
            // The string-table text may contain placeholders such as {0}. messageArgs must supply
            // an argument for each placeholder index it uses, or string.Format throws
            // FormatException. For example, a text with {0} and {1} needs two arguments.
            stRet.ErrMessage = string.Format(sErrorMsg, messageArgs);

            // The returned record carries both the MessageId and the finished text. Callers can
            // show it directly or check ErrorCode against NoError.
            return stRet;
        }
        #endregion

        #region ShowErrorMessage
        /// <summary>
        /// エラーメッセージ表示処理
        /// </summary>
        /// <param name="checkResult">結果情報</param>
        public static void ShowErrorMessage(ST_CHECKRESULT checkResult)
        {
            // The dialog title comes from the string table, and the body is the ErrMessage already
            // built by MakeUIError. Nothing is formatted again here.
            string sErrTitle = StringRes.GetString(GXW3StringID.SID_INFORMATION);
            // The box has only an OK button and the information icon, so the call returns no
            // choice that the caller could act on.
            MessageBox.Show(checkResult.ErrMessage, sErrTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion
        #endregion
    }
}
