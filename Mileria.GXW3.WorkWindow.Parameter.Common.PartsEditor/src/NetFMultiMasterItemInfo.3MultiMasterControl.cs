/*
 * Owns the list of per-station display rows and keeps their start and end addresses consistent
 * with the point counts the user enters. InitializeItem must run first: it stores the highest
 * RX/RY and RWw/RWr addresses and creates the rows that every other method indexes directly.
 * SetEditValueList and GetEditValueList move whole rows to and from
 * ST_PARAM_MULTIMASTERFUNC_SETTING records, while GetValueString and SetValueString serve single
 * grid cells. Changing a point count reallocates the addresses of all rows, packing blocks
 * downward from the stored highest address, starting with the last station.
 */
using System.Collections.Generic;
using System.Text;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;


namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>NetFMultiMasterItemInfo</summary>
    public partial class NetFMultiMasterItemInfo
    {
        /// <summary>編集有効エリア</summary>
        public class MultiMasterControl
        {
            /// <summary>RXY末尾アドレス / RWr末尾アドレス</summary>
            uint m_dwRXYLastAddress;
            /// <summary>
            /// Highest address of each area; SetValueString allocates blocks downward from these.
            /// They stay 0 until InitializeItem sets them.
            /// </summary>
            uint m_dwRWrwLastAddress;

            /// <summary>編集対象エリアリスト</summary>
            public List<MultiMasterItemDisp> m_EditValueList{get; set;}

            /// <summary>コンストラクタ</summary>
            public MultiMasterControl()
            {
                m_dwRXYLastAddress = 0;
                m_dwRWrwLastAddress = 0;

                // ListObjectインスタンシエイト
                m_EditValueList = new List<MultiMasterItemDisp>();

            }


            /// <summary>クラスの初期化処理</summary>
            /// <param name="nMasterCount">子局数</param>
            /// <param name="dwRXYLastAddress">RXY末尾アドレス </param>
            /// <param name="dwRWrwLastAddress">RWrw末尾アドレス</param>
            public void InitializeItem(uint nMasterCount, uint dwRXYLastAddress, uint dwRWrwLastAddress)
            {
                // アドレス計算時に使用するため、引き数として
                // 入力されたアドレスを保持しておく
                m_dwRXYLastAddress = dwRXYLastAddress;
                m_dwRWrwLastAddress = dwRWrwLastAddress;

                // Rows are appended to whatever the list already holds, so a second call adds more
                // rows instead of resetting them.
                for (int i = 0; i < nMasterCount; i++)
                {
                    MultiMasterItemDisp Data = new MultiMasterItemDisp();
                    m_EditValueList.Add(Data);
                }
            }

            /// <summary>編集対象エリアリストにステーション情報を格納</summary>
            /// <param name="SrcList">入力された編集対象エリアリスト</param>
            public void SetEditValueList(List<ST_PARAM_MULTIMASTERFUNC_SETTING> SrcList)
            {                               
                // Copies by position, so source element i goes to row i. SrcList must not be
                // longer than the row list, or the indexer throws. Rows past SrcList.Count keep
                // their current strings.
                for (int i = 0; i < SrcList.Count; i++)
                {
                    //局数分の編集対象を流し込む
                    m_EditValueList[i].SetEditValue(SrcList[i]);
                }
            }
            
            /// <summary>編集対象エリアリストを取得</summary>
            /// <param name="DstList">編集対象エリア</param>
            /// <returns>なし</returns>
            public void GetEditValueList(out List<ST_PARAM_MULTIMASTERFUNC_SETTING> DstList)
            {
                // A new list on each call holding one record per row in row order, so record i
                // matches row i given to SetEditValueList.
                DstList = new List<ST_PARAM_MULTIMASTERFUNC_SETTING>();
                DstList.Clear();

                foreach (MultiMasterItemDisp Data in m_EditValueList)
                {
                    ST_PARAM_MULTIMASTERFUNC_SETTING EditData = new ST_PARAM_MULTIMASTERFUNC_SETTING();
                    Data.GetEditValue(out EditData);
                    DstList.Add(EditData);
                }
            }

            /// <summary>編集対象を表示文字列リストから取得する</summary>
            /// <param name="iRow">行</param>
            /// <param name="iCol">列</param>
            /// <param name="szDst">文字列</param>
            /// <returns>なし</returns>
            public void GetValueString(int iRow, int iCol, out string szDst)
            {
                // GetString's result is ignored, so a column it does not handle yields an empty
                // szDst. iRow is a list index, and a value outside the list throws.
                m_EditValueList[iRow].GetString(iCol, out szDst);
            }


            /// <summary>表示文字列に対応する編集対象をリストに書き込む</summary>
            /// <param name="iRow">行</param>
            /// <param name="iCol">列</param>
            /// <param name="szSrc">文字列</param>
            /// <returns>正常終了はtrue</returns>
            public bool SetValueString(int iRow, int iCol, string szSrc)
            {
                // Networkを変更したとき
                if (m_iTitleMultiNetWorkNoCol == iCol) { return m_EditValueList[iRow].SetString(iCol, szSrc); }

                // RxY 送信ポイント
                // RWw RWr 送信ポイント
                if ((m_iTitleMultiRxYCol == iCol) || (m_iTitleMultiRWrwCol == iCol) )
                {
                    // 送信ポイント空白の時は、アドレスも空白にする
                    if (string.IsNullOrEmpty(szSrc))
                    {
                        // Emptying a point count first blanks that row's start and end address for
                        // the same area. The reallocation loop below skips rows with no point
                        // count and would otherwise leave the old addresses in place.
                        m_EditValueList[iRow].SetString(((m_iTitleMultiRxYCol == iCol)? m_iTitleMultiRxYBeginCol : m_iTitleMultiRWrwBeginCol), string.Empty);
                        m_EditValueList[iRow].SetString(((m_iTitleMultiRxYCol == iCol) ? m_iTitleMultiRxYLastCol : m_iTitleMultiRWrwLastCol), string.Empty);
                    }
                    //送信ポイントの変更ができなかった場合はFalseを返す
                    if (!m_EditValueList[iRow].SetString(iCol, szSrc))
                    {
                        // The value was unchanged after normalization or was refused. Nothing is
                        // reallocated, and the caller sees false.
                        return false;
                    }
                    // RXYとRWrwで自身のMaxアドレスを更新する
                    uint uiLastAddress = ( (m_iTitleMultiRxYCol == iCol) ? m_dwRXYLastAddress : m_dwRWrwLastAddress);

                    // Walks from the last row to the first, giving each row that has a point count
                    // the highest free block. Example with highest RX/RY address 0x3FFF: row 3
                    // with 16 points gets 3FF0 to 3FFF, then row 1 with 32 points gets 3FD0 to
                    // 3FEF. Rows with no count are skipped.
                    for (int index = m_EditValueList.Count - 1; 0 <= index; index--)
                    {
                        if (!string.IsNullOrEmpty( (((m_iTitleMultiRxYCol == iCol) ? m_EditValueList[index].szRXYPoint : m_EditValueList[index].szRWrwPoint) ) ))
                        {
                            uint uiPoint = 0 ;
                            // A count that does not parse as uint is skipped, and that row's
                            // addresses stay as they were.
                            if (uint.TryParse((((m_iTitleMultiRxYCol == iCol) ? m_EditValueList[index].szRXYPoint : m_EditValueList[index].szRWrwPoint)), out uiPoint))
                            {
                                // 末尾の局から順にアドレスを割り当てていく
                                uint BeginAdd = uiLastAddress - (uiPoint) + 1;
                                uint LastAdd  = (uiLastAddress);
                                //計算した値が0未満になる場合はアドレスを空白にする
                                if ( (int)BeginAdd < 0 || (int)LastAdd < 0)
                                {
                                    // The arithmetic is unsigned, so a block larger than the
                                    // remaining space wraps to a huge value whose int cast is
                                    // negative. For example, 0x000F - 32 + 1 wraps to 0xFFFFFFF0,
                                    // which is -16. Such a row is blanked, and uiLastAddress is
                                    // left unchanged for the rows before it.
                                    m_EditValueList[index].SetString((( m_iTitleMultiRxYCol == iCol ) ? m_iTitleMultiRxYBeginCol : m_iTitleMultiRWrwBeginCol), string.Empty);
                                    m_EditValueList[index].SetString((( m_iTitleMultiRxYCol == iCol ) ? m_iTitleMultiRxYLastCol : m_iTitleMultiRWrwLastCol), string.Empty);
                                }
                                else
                                {
                                    m_EditValueList[index].SetString((( m_iTitleMultiRxYCol == iCol ) ? m_iTitleMultiRxYBeginCol : m_iTitleMultiRWrwBeginCol), BeginAdd.ToString("X4"));
                                    m_EditValueList[index].SetString((( m_iTitleMultiRxYCol == iCol ) ? m_iTitleMultiRxYLastCol : m_iTitleMultiRWrwLastCol), LastAdd.ToString("X4"));
                                    // The next row down ends just below this block. If BeginAdd is
                                    // 0, this wraps to 0xFFFFFFFF, whose int cast is -1, so every
                                    // earlier row with a count gets blank addresses.
                                    uiLastAddress = BeginAdd - 1;
                                }
                            }
                        }
                    }
                }
                //選択以外の列を指定してたら終了させる
                else
                {
                    // Any other column, including the four address columns, is rejected here.
                    return false;
                }

                return true;
            }

            
        }

    }

}
