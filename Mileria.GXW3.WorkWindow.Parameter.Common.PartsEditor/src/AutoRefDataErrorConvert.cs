/*
 * Maps the sub-error code from an auto-refresh row check to the grid column that should be
 * flagged, so the caller can mark the cell that is in error. Start-address and interval errors go
 * to fixed columns, and a device error goes to the CPU device column. An end or point error goes
 * to either the end-address column or the point column, depending on bAssignMethod.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// パーツエディタ機能用クラス（自動リフレッシュ設定エラー処理用クラス）
    /// </summary>
    public class AutoRefDataErrorConvert
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AutoRefDataErrorConvert()
        {

        }

        /// <summary>
        /// 要素ごとの入力チェックを行った結果発生したエラーの意味を入力アイテム列の形式に翻訳する。
        /// </summary>
        /// <param name="dwSubErrInfo">入力アイテム要素のエラー番号</param>
        /// <returns>入力アイテム番号</returns>
        public static int GetErrorCol(int iErrCode, uint dwSubErrInfo, bool bAssignMethod)
        {
            // Column 2 is returned for any sub-error that the switch does not list.
            int iErrCol = 2;

            switch (dwSubErrInfo)
            {
                //先頭アドレス不正
                case ErrorInfo.ERR_INVALID_TOPNO:
                    iErrCol = (int)AutoRefreshColControl.CpuTopNo;
                    break;
                //間隔設定不正
                case ErrorInfo.ERR_INVALID_INTERVAL:
                    iErrCol = (int)AutoRefreshColControl.UnitDev;
                    break;
                //終了アドレス(エンド指定の場合は終了アドレス、点数指定の場合は点数)不正
                case ErrorInfo.ERR_INVALID_ENDNO:
                case ErrorInfo.ERR_INVALID_POINT:
                    // bAssignMethod false is end-address mode, so the error is shown on CpuBtmNo;
                    // true is point mode, so it is shown on Point.
                    if (!bAssignMethod)
                    {
                        iErrCol = (int)AutoRefreshColControl.CpuBtmNo;
                    }
                    else
                    {
                        iErrCol = (int)AutoRefreshColControl.Point;
                    }
                    break;
                //「INテリジェント機能ユニットへの転送」デバイス名までの指定エラーが発生した場合
                case ErrorInfo.ERR_INVALID_DEVICE:
                    iErrCol = (int)AutoRefreshColControl.CpuDev;
                    break;
                default:
                    break;
            }

            return iErrCol;
        }
    }
}
