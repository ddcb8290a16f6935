/*
 * Holds the data the binary watch dialog reads while monitoring: a list of MonitorInfo entries
 * supplied from outside, and a map from data name to CommentInfo. The constructor creates both
 * collections empty through Initialize. Lookups scan the monitor list from the start and return
 * the first entry whose label name matches (and, for values and allocation devices, whose word
 * number also matches). Each lookup resets its output to a default first and reports success
 * through its return value. Comments are stored, replaced, fetched and removed by data name.
 */
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
    /// <summary>
    /// Online用2進ウォッチモデルクラス
    /// </summary>
    public class BinaryWatchModel
    {
        // 
        // コンストラクタ
        // 
        /// <summary>
        /// 2進ウォッチモデル
        /// </summary>
        public BinaryWatchModel()
        {
            // Initialize always returns true and runs here, so both collections exist as soon as
            // an instance is created.
            Initialize();
        }

        ~BinaryWatchModel()
        {
        }
        #region フィールド
        /// <summary>
        /// 監視情報リスト
        /// MonitorInfo型のリスト
        /// メモリ監視中ｺﾝﾄﾛｰﾙで監視している監視ラベル情報を格納する。
        /// </summary>
        private System.Collections.Generic.List<MonitorInfo> m_MonitorInfoList = null;

        /// <summary>
        /// 監視データコメント情報
        /// </summary>
        private System.Collections.Generic.Dictionary<string, CommentInfo> m_CommentInfoMap;

        #endregion

        #region メソッド

        /// <summary>
        /// 初期化
        /// </summary>
        /// <returns>情報の初期化に成功したか</returns>
        internal bool Initialize()
        {
            // 監視リスト期化
            m_MonitorInfoList = new System.Collections.Generic.List<MonitorInfo>();

            // 監視データコメント情報
            m_CommentInfoMap = new System.Collections.Generic.Dictionary<string, CommentInfo>();

            return true;
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        internal void Terminate()
        {
            // Each collection is cleared and dropped only when it holds entries; an empty one
            // stays allocated.
            if (0 != m_MonitorInfoList.Count)
            {
                m_MonitorInfoList.Clear();
                m_MonitorInfoList = null;
            }

            if (0 != m_CommentInfoMap.Count)
            {
                m_CommentInfoMap.Clear();
                m_CommentInfoMap = null;
            }
        }

        /// <summary>
        /// 監視情報リストを設定する。
        /// パフォーマンス向上の為追加。
        /// </summary>
        /// <param name="listMonitorInfo">監視情報リスト</param>
        public void SetMonitorInfoList(System.Collections.Generic.List<MonitorInfo> listMonitorInfo)
        {
            // The caller's list reference is stored as is, so later changes the caller makes to
            // that list are seen by the lookups, and storing null makes every lookup return false.
            m_MonitorInfoList = listMonitorInfo;
        }

        /// <summary>
        /// 監視情報リストを取得する。
        /// パフォーマンス向上の為追加。
        /// </summary>
        /// <param name="listMonitorInfo">監視情報リスト</param>
        public void GetMonitorInfoList(ref System.Collections.Generic.List<MonitorInfo> listMonitorInfo)
        {
            // Returns the stored reference itself, which may be null or the list a caller set
            // earlier.
            listMonitorInfo = m_MonitorInfoList;
        }

        /// <summary>
        /// 指定されたラベル名・ワード番号に対応する監視値を取得する。
        /// </summary>
        /// <param name="labelName">ラベル名</param>
        /// <param name="wordNumber">ワード番号</param>
        /// <param name="monitorValue">監視値</param>
        /// <returns>true:成功　false:失敗</returns>
        public bool GetMonitorValue(string labelName, uint wordNumber, ref ulong monitorValue)
        {
            bool bResult = false;
            // The output is reset to 0 first, so a miss gives 0 and false. Example: with entries
            // ("A", 0) and ("A", 1), asking for ("A", 1) returns the second entry's value.
            monitorValue = 0;

            if (null != m_MonitorInfoList)
            {
                foreach (MonitorInfo stMonitorInfo in m_MonitorInfoList)
                {
                    if ((labelName.Equals(stMonitorInfo.LabelName))
                        && (wordNumber == stMonitorInfo.WordNumber))
                    {
                        monitorValue = stMonitorInfo.MonitorValue;
                        bResult = true;
                        break;
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// 指定されたラベル名・ワード番号に対応する確保元デバイスを取得する。
        /// IO具現化表示用追加。
        /// </summary>
        /// <param name="labelName">ラベル名</param>
        /// <param name="wordNumber">ワード番号</param>
        /// <param name="allocationDevice">確保元デバイス</param>
        /// <returns>true:成功　false:失敗</returns>
        public bool GetMonitorAllocationDevice(string labelName, uint wordNumber, ref string allocationDevice)
        {
            bool bResult = false;
            // On a miss the device is an empty string and the result is false.
            allocationDevice = "";

            if (null != m_MonitorInfoList)
            {
                for (int nCount = 0; nCount < m_MonitorInfoList.Count; nCount++)
                {
                    if ((labelName.Equals(m_MonitorInfoList[nCount].LabelName))
                        && (wordNumber == m_MonitorInfoList[nCount].WordNumber))
                    {
                        allocationDevice = m_MonitorInfoList[nCount].AllocationDevice;
                        bResult = true;
                        break;
                    }
                }
            }
            return bResult;
        }


        /// <summary>
        /// 指定されたラベル名に対応する監視データタイプを取得する。
        /// </summary>
        /// <param name="labelName">ラベル名</param>
        /// <param name="monitorType">監視データタイプ</param>
        /// <returns>true:成功　false:失敗</returns>
        public bool GetMonitorType(string labelName, ref int monitorType)
        {
            bool bResult = false;
            monitorType = 0;

            if (null != m_MonitorInfoList)
            {
                for (int nCount = 0; nCount < m_MonitorInfoList.Count; nCount++)
                {
                    // Only the name is compared, so for a label spread over several words the
                    // first entry's DNaviType is returned.
                    if (labelName.Equals(m_MonitorInfoList[nCount].LabelName))
                    {
                        monitorType = m_MonitorInfoList[nCount].DNaviType;
                        bResult = true;
                        break;
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// 2進ウォッチ用監視データコメント情報セット
        /// </summary>
        /// <param name="dataName">データ名</param>
        /// <param name="commentInfo">監視データコメント情報</param>
        public void SetCommentInfo(string dataName, CommentInfo commentInfo)
        {
            // The indexer adds a new entry or replaces an existing comment under the same name.
            m_CommentInfoMap[dataName] = commentInfo;
        }

        /// <summary>
        /// 2進ウォッチ用監視データコメント情報取得
        /// </summary>
        /// <param name="dataName">データ名</param>
        /// <param name="commentInfo">監視データコメント情報</param>
        /// <returns>true:成功　false:失敗</returns>
        public bool GetCommentInfo(string dataName, ref CommentInfo commentInfo)
        {
            bool bResult = false;
            // The reference is set to null first, so a miss returns false with null.
            commentInfo = null;

            if (m_CommentInfoMap.ContainsKey(dataName))
            {
                commentInfo = m_CommentInfoMap[dataName];
                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// 2進ウォッチ用監視データコメント情報削除
        /// </summary>
        /// <param name="dataName">データ名</param>
        public void DeleteCommentInfo(string dataName)
        {
            // Removing a name that has no comment does nothing.
            m_CommentInfoMap.Remove(dataName);
        }
        #endregion メソッド


    }
}
