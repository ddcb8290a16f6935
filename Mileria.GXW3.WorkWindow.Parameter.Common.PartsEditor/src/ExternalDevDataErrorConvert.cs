/*
 * Maps a sub-error value reported for external-device output data to the grid column to highlight.
 * The sub-error value is taken as the column index itself, and anything beyond the last known
 * column falls back to column 0.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    ///     簡易機器間リンク機能：外部機器出力データエラー変換クラス
    /// </summary>
    public class ExternalDevDataErrorConvert
    {
        /// <summary>コンストラクタ</summary>
        /// <remarks>
        /// 　なにもしない
        /// </remarks>
        public ExternalDevDataErrorConvert()
        {
        }

        /// <summary>
        /// For example, a sub-error of 2 gives column 2. A value above the SELECT_PROTOCOL_STRING
        /// index gives 0, so the caller cannot tell "column 0" from "out of range".
        /// </summary>
        public static int GetErrorCol(int iErrCode, uint dwSubErrInfo)
        {
            int iColumnIndex = 0;

            // サブエラー情報はそのままエラーのあるコラム番号を示す
            if ( dwSubErrInfo <= (uint)SimpleDevCommGrid.WndInfoIndex.SELECT_PROTOCOL_STRING )
            {
                iColumnIndex = (int)dwSubErrInfo;
            }
            return iColumnIndex;
        }
    } // end public class ExternalDevDataErrorConvert
}
