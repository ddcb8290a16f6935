/*
 * Result codes for editor functions, numbered from 0x00 to 0x11. Succeed is 0, so any nonzero
 * value marks a problem. The problems cover general failure, input range, character and length
 * errors, internal and version errors, and communication results whose names start with Comm.
 */
namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public enum ReturnCode
    {
        Succeed                    = 0x00,      // 正常終了
        Fail                       = 0x01,      // 関数の処理が失敗
        InputRangeError            = 0x02,      // 入力範囲エラー
        InputCharError             = 0x03,      // 入力文字エラー
        InternalError              = 0x04,      // プログラム内部異常
        VersionError               = 0x05,      // 選択バージョンエラー
	    CommGenericError           = 0x06,      // 通信処理異常応答
	    CommInstanceUnMatch        = 0x07,      // 通信処理インスタンス数不整合
	    CommParameterInvalid       = 0x08,      // 通信処理無効パラメータ
	    CommUnSupportJson          = 0x09,      // 未対応形式のJsonストリーム
	    CommNoEditableData         = 0x0A,      // 通信処理で編集可能な情報が存在なし
	    CommDeviceNumExeeded       = 0x0B,      // 通信処理インスタンスデバイス数超過
        CommReadValueMismatch      = 0x0C,      // 通信処理パラメータ値異常(部分異常/読出し)
        CommWriteValueMismatch     = 0x0D,      // 通信処理パラメータ値異常(部分異常/書出し)
        CommReadValueInvalidPartial= 0x0E,      // 通信処理パラメータ値異常(部分異常/読出し)
        CommReadValueInvalidAll    = 0x0F,      // 通信処理パラメータ値異常(全部異常/読出し)
        CommReadJsonFailure        = 0x10,      // 通信処理Json取得失敗
        /// <summary>
        /// InputCharLengthError follows the Comm codes at 0x11 instead of sitting beside the other
        /// input errors.
        /// </summary>
        InputCharLengthError       = 0x11,      // 入力文字長エラー
    };
}
