using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.ProfileAnalyzerEventHistory
{
    /// <summary>
    /// Decodes raw event history bytes into display records, then reads value changes and jump
    /// information for a single record. Terminate releases what was held during difference
    /// searches.
    /// </summary>
    public interface IProfileAnalyzerEventHistoryProcess
	{
		/// <summary>
		/// 履歴データの解析
		/// </summary>
		bool AnalysisEventHistoryData(byte[] bData, int iEventNum, EventHistoryFileType fileType, out List<stDispEventData> stDispEventDataList);

		/// <summary>
		/// 変更値の解析
		/// </summary>
		bool AnalysisModifyValueHistory(stDispEventData stEventData, out List<ST_EVENTHISTORY_MODIFY_VALUE_HISTORY> stModifyValueHistoryList);

		/// <summary>
		/// Go To情報の解析
		/// </summary>
		bool GetErrorInfo(stDispEventData stEventData, ref ST_ERROR_INFO stErrorInfo, bool bJumpNeedFlag = false);

		/// <summary>
		/// 履歴件数を返す。
		/// </summary>
		/// <param name="bData">履歴データ</param>
		/// <returns>履歴件数を返す。</returns>
		int GetEventNumber(byte[] bData);

        /// <summary>
        /// プロファイル情報配列のクリア
        /// </summary>
        /// <param name="bAllClear">
        /// true:	プロダクト情報のクリア有り
        /// false:	プロダクト情報のクリア無し
        /// </param>
        void ProfileUnitInfoArrayClear(bool bAllClear = true);

        /// <summary>
        /// 差分情報検索時に開放処理を呼び出す
        /// </summary>
        void Terminate();

    }
}
