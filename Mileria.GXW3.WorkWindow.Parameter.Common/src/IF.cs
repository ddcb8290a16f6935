/*
 * Holds the plain data that paste and grid-layout code pass around. PasteData is one cell with its
 * target row, column and text. PasteRowData groups PasteColData cells by row and sums up their
 * allow and error flags; the cells start with AllowPaste false and no errors, and other code sets
 * these later. WindowPlacement stores a list of column widths per group ID and answers lookups for
 * single columns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>
    /// ペーストデータ
    /// </summary>
    public class PasteData
    {
        #region フィールド
        /// <summary>
        /// 行
        /// </summary>
        private int m_iRow = -1;

        /// <summary>
        /// 列
        /// </summary>
        private int m_iCol = -1;

        /// <summary>
        /// 編集文字列
        /// </summary>
        private string m_szPasteString = "";
        #endregion

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public PasteData()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PasteData(int iRow, int iCol, string szPasteString)
        {
            // Row and column are absolute grid positions, already offset by the selection's
            // top-left in CalcPasteRange; the parameterless constructor leaves them at -1 with
            // empty text.
            this.m_iRow = iRow;
            this.m_iCol = iCol;
            this.m_szPasteString = szPasteString;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 行
        /// </summary>
        public int Row
        {
            get
            {
                return this.m_iRow;
            }
            set
            {
                this.m_iRow = value;
            }
        }

        /// <summary>
        /// 列
        /// </summary>
        public int Col
        {
            get
            {
                return this.m_iCol;
            }
            set
            {
                this.m_iCol = value;
            }
        }

        /// <summary>
        ///     編集文字列プロパティ
        /// </summary>
        public string PasteString
        {
            get
            {
                return this.m_szPasteString;
            }
            set
            {
                this.m_szPasteString = value;
            }
        }
        #endregion
    }


    /// <summary>
    /// ペーストデータ
    /// </summary>
    public class PasteRowData
    {
        public PasteRowData()
        {
            // -1 marks a row not yet assigned; both constructors start the column list empty, not
            // null.
            Row = -1;
            ColDataList = new List<PasteColData>();
        }

        public PasteRowData(int row)
        {
            Row = row;
            ColDataList = new List<PasteColData>();
        }

        public int Row { get; set; }

        public List<PasteColData> ColDataList { get; set; }

        /// <summary>
        /// 処理チェック
        /// </summary>
        public bool IsAllowPaste
        {
            get
            {
                // True as soon as any one column allows pasting; a row with no columns gives
                // false.
                foreach (PasteColData data in ColDataList)
                {
                    if (data.AllowPaste)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// エラーあり
        /// </summary>
        public bool IsError
        {
            get
            {
                // By operator precedence the test reads as an input error other than NoError,
                // WrongBitDeviceUnit and WrongUnit, or else a non-zero checker code; so a cell
                // whose only problem is WrongUnit passes, but the same cell with ErrChecker 3 is
                // an error. A row with no columns has no errors.
                foreach (PasteColData data in ColDataList)
                {
                    // 正常・対象外以外はエラー
                    if (((InputErrCode.NoError != data.ErrInput))
                     && ((InputErrCode.WrongBitDeviceUnit != data.ErrInput) && (InputErrCode.WrongUnit != data.ErrInput))
                     || ((0 != data.ErrChecker)))
                    {
                        return true;
                    }
                }
                return false;
            }
        }
    }

    public class PasteColData
    {
        public PasteColData()
        {
            Col = -1;
            PasteString = string.Empty;
            AllowPaste = false;
            ErrInput = InputErrCode.NoError;
            ErrChecker = 0;
        }

        /// <summary>
        /// Cells start with AllowPaste false and both error fields cleared, so a cell only takes
        /// part in a paste or reports an error after later code sets them.
        /// </summary>
        public PasteColData(int col, string szPasteString)
        {
            Col = col;
            PasteString = szPasteString;
            AllowPaste = false;
            ErrInput = InputErrCode.NoError;
            ErrChecker = 0;
        }

        public int Col { get; set; }

        public string PasteString { get; set; }

        public bool AllowPaste { get; set; }

        public InputErrCode ErrInput { get; set; }

        public int ErrChecker { get; set; }
    }


    /// <summary>
    /// ウィンドウの配置
    /// </summary>
    public class WindowPlacement
    {
        /// <summary>
        /// Holds one entry per group ID; SetAtColWidthInfo keeps it that way.
        /// </summary>
        private List<ST_GRID_COLWIDTH> m_GridColWidthList;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public WindowPlacement()
        {
            m_GridColWidthList = new List<ST_GRID_COLWIDTH>();
        }

        /// <summary>
        /// 列幅設定処理
        /// </summary>
        /// <param name="wGroupID">グループID</param>
        /// <param name="iColWidthList">列幅リスト</param>
        public void SetAtColWidthInfo(UInt16 wGroupID, List<int> iColWidthList)
        {
            // The entry holds the caller's list object itself, not a copy, so later changes to
            // that list show up in GetColWidth.
            ST_GRID_COLWIDTH stGridColumnWidth = default(ST_GRID_COLWIDTH);
            stGridColumnWidth.wGroupID = wGroupID;
            stGridColumnWidth.iColWidthList = iColWidthList;

            int iIndex = m_GridColWidthList.FindIndex(delegate(ST_GRID_COLWIDTH ColWidth)
            {
                return wGroupID == ColWidth.wGroupID;
            });

            // An existing entry for the same group is removed and the new one appended at the end,
            // so no group ever has two entries.
            if (-1 != iIndex)
            {
                m_GridColWidthList.RemoveAt(iIndex);
            }

            m_GridColWidthList.Add(stGridColumnWidth);
        }

        /// <summary>
        /// 列幅取得処理
        /// </summary>
        /// <param name="wGroupID">グループID</param>
        /// <param name="iCol">列番号</param>
        /// <param name="iColWidth">列幅</param>
        /// <returns>処理結果</returns>
        public bool GetColWidth(UInt16 wGroupID, int iCol, ref int iColWidth)
        {
            int iIndex = m_GridColWidthList.FindIndex(delegate(ST_GRID_COLWIDTH ColWidth)
            {
                return wGroupID == ColWidth.wGroupID;
            });

            if (-1 == iIndex)
            {
                return false;
            }

            ST_GRID_COLWIDTH stGridColumnWidth = m_GridColWidthList[iIndex];

            // A column past the stored list gives false and leaves iColWidth unchanged, as an
            // unknown group does.
            if (iCol >= stGridColumnWidth.iColWidthList.Count)
            {
                // 配列参照オーバ
                return false;
            }
            // For example, with widths {80, 120} stored for group 1, GetColWidth(1, 1, ref w) sets
            // w to 120 and returns true, while column 2 returns false.
            iColWidth = stGridColumnWidth.iColWidthList[iCol];
            return true;
        }
    }
}
