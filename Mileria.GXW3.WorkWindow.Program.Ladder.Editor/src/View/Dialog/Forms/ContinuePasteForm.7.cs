/*
 * Runs the data and clipboard handling of a dialog that repeats a paste, with a C1FlexGrid whose
 * column 5 holds per-row increment numbers. RestoreDialogData pulls the last settings from the
 * shared DialogRestoreData store and from two static fields, then assigns ViewData, which rebuilds
 * the grid and its context menu. BackupDialogData reads the controls back and writes them to the
 * same places. Copy, paste, cut and delete, reached from the right-click menu or Ctrl+C/V/X and
 * Delete, move tab-separated text between the clipboard and column 5. Edits there go to the root
 * or child entity of the row, picked by the row's back color, and each affected row is redrawn.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Reflection;
using System.Windows.Forms;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Domain.Managed.Lang;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    internal partial class ContinuePasteForm : Form
    {
        private UnitType Unit { get; set; }
        private Dictionary<System.Type, GetCellData> GetCellDataMethods { get; set; }
        private List<DeviceSymbol> DenyDeviceSymbol { get; set; }
        private uint CellCount { get; set; }
        private bool HasCoil { get; set; }
        private bool HasPointer { get; set; }
        /// <summary>
        /// Each entity's Value is the key into both m_RootEntitys and ViewData.InclementNums when
        /// BackupDialogData saves the increment numbers.
        /// </summary>
        internal List<ContinuePasteInformation.DeviceEntity> DeviceList { get; set; }
        /// <summary>
        /// Static, so the label comment checkbox state outlives one dialog instance and is shared
        /// by every instance in the process.
        /// </summary>
        private static ChkBox LabelViewCommentChk { get; set; }
        /// <summary>
        /// Static like LabelViewCommentChk; it holds the label increment mode between dialog
        /// openings and is read back through GetIncrementLabelSetting.
        /// </summary>
        private static ContinuePasteInformation.IncrementType m_LabelIncrementTypeSetting { get; set; }
        public ContinuePasteInformation ViewData
        {
            get { return m_ViewData; }
            // Assigning ViewData is not a plain store: it copies the count and direction into
            // their controls and rebuilds the grid header, grid rows and context menu, so it must
            // run once those controls exist.
            set
            {
                m_ViewData = value;
                m_ContinueNum.Text = m_ViewData.ContinueCount.ToString();
                directionCbox.SelectedIndex = (int)m_ViewData.Direction;

                InitializeGridHeader();
                InitializeGrid();
                InitializeContextMenu();
            }
        }


        /// <summary>
        /// 中断追加ダイアログのデータを復元します。
        /// </summary>
        /// 
        private void RestoreDialogData()
        {
            try
            {
                // For block units the saved direction is forced to Down in the shared store
                // itself, before it is read below, so the dialog always opens with Down for
                // blocks.
                if (Unit == UnitType.Block)
                {
                    DialogRestoreData.GetDialogRestoreData().ContinuePasteDialogData.Direction = ContinuePasteInformation.PasteDirection.Down;
                }

                // The stored label increment mode is handed to the platform adapter before
                // ViewData is assigned, so it is already set when the setter runs the grid
                // initialization.
                m_param.PlatformAdapter.m_continuePasteLabelPositionSetting = m_LabelIncrementTypeSetting;

                ViewData = DialogRestoreData.GetDialogRestoreData().ContinuePasteDialogData;

                incrementPositionSettingCbox.SelectedIndex = GetIncrementLabelSetting();
                labelEditorOpenChk.Checked = m_param.PlatformAdapter.GetLabelEditorShowFlag();
                labelAddToLastRowChk.Checked = m_param.PlatformAdapter.GetIsAddedToLastRow();
                // The checkbox is filled from the static ChkBox value; any value other than ON
                // shows as unchecked.
                labelViewCommentChk.Checked = GetLabelViewCommentChk();
            }
            catch (LDApplicationException)
            {
                throw;
            }
            catch (System.OutOfMemoryException)
            {
                throw;
            }
            catch (System.Exception)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// 中断追加ダイアログのデータを退避します
        /// </summary>
        /// 
        private void BackupDialogData()
        {
            try
            {
                int result;
                // A count that is not an int, including an empty box or a value past int range,
                // throws here and reaches the caller as PROGRAMMING_ERROR.
                if (!(int.TryParse(m_ContinueNum.Text, out result)))
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                ViewData.ContinueCount = result;
                // Saves the increment numbers of each device as a list of nullable ints: a
                // compound entity stores its own compoundVariableIncrementNum list (the same list
                // object), and a plain one stores a one-item list. For example, an entity with no
                // compound entries and IncrementNum 2 is saved as [2]. An existing key is
                // overwritten; a new one is added.
                foreach (ContinuePasteInformation.DeviceEntity entity in DeviceList)
                {
                    string splitKey = entity.Value;
                    List<int?> valueList = new List<int?>();

                    if (ViewData.InclementNums.ContainsKey(splitKey))
                    {
                        if (m_RootEntitys[splitKey].compoundVariableIncrementNum.Count != 0)
                        {
                            ViewData.InclementNums[splitKey] = m_RootEntitys[splitKey].compoundVariableIncrementNum;
                        }
                        else
                        {
                            valueList.Add(m_RootEntitys[splitKey].IncrementNum);
                            ViewData.InclementNums[splitKey] = valueList;
                        }
                    }
                    else
                    {
                        if (m_RootEntitys[splitKey].compoundVariableIncrementNum.Count != 0)
                        {
                            ViewData.InclementNums.Add(splitKey, m_RootEntitys[splitKey].compoundVariableIncrementNum);
                        }
                        else
                        {
                            valueList.Add(m_RootEntitys[splitKey].IncrementNum);
                            ViewData.InclementNums.Add(splitKey, valueList);
                        }
                    }
                }
                // Only indexes 0 and 1 are valid and are cast straight to PasteDirection, so the
                // combo order must match the enum order; no selection (-1) throws.
                switch (directionCbox.SelectedIndex)
                {
                    case 0:
                    case 1:
                        {
                            ViewData.Direction = (ContinuePasteInformation.PasteDirection)directionCbox.SelectedIndex;
                            break;
                        }
                    default:
                        {
                            throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                        }
                }

                // The edited ViewData object is put back in the shared store, so the next
                // RestoreDialogData shows these values.
                DialogRestoreData.GetDialogRestoreData().ContinuePasteDialogData = ViewData;

                // The label editor flag is written to the adapter only when it changed.
                if (labelEditorOpenChk.Checked != m_param.PlatformAdapter.GetLabelEditorShowFlag())
                {
                    m_param.PlatformAdapter.SetLabelEditorShowFlag(labelEditorOpenChk.Checked);
                }

                SetLabelViewCommentChk(labelViewCommentChk.Checked);
                SetIncrementLabelSetting(incrementPositionSettingCbox.SelectedIndex);
            }
            catch (System.OutOfMemoryException)
            {
                throw;
            }
            catch (System.Exception)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }
        /// <summary>
        /// ラベルコメント表示のチェック状態をBoollに変換
        /// </summary>
        /// 
        /// <returns>チェックボックスの状態</returns>
        /// 
        private bool GetLabelViewCommentChk()
        {
            // Maps the static ChkBox to the checkbox state: ON gives true, and OFF or any other
            // value gives false.
            switch (LabelViewCommentChk)
            {
                case ChkBox.ON:
                    return true;
                case ChkBox.OFF:
                    return false;
                default:
                    return false;
            }
        }
        /// <summary>
        /// ラベルコメント表示のチェック状態をLabelViewCommentChkに変換
        /// </summary>
        /// 
        /// <param name="Checked">チェックボックスの状態</param> 
        /// 
        private void SetLabelViewCommentChk(bool Checked)
        {
            if (Checked == true)
            {
                LabelViewCommentChk = ChkBox.ON;
            }
            else
            {
                LabelViewCommentChk = ChkBox.OFF;
            }
        }
        /// <summary>
        /// m_LabelIncrementTypeSettingをセレクトインデックスに変換して取得
        /// </summary>
        /// 
        /// <returns>ラベル設定のセレクトインデックス</returns>
        /// 
        private int GetIncrementLabelSetting()
        {
            // Maps the stored mode to the combo index 0, 1 or 2, the order
            // SetIncrementLabelSetting expects; an unknown mode shows as index 0.
            switch (m_LabelIncrementTypeSetting)
            {
                case ContinuePasteInformation.IncrementType.EndWithUnderlineNumber:
                    return 0;
                case ContinuePasteInformation.IncrementType.NumberAtFrontPartMode:
                    return 1;
                case ContinuePasteInformation.IncrementType.NumberAtBackPartMode:
                    return 2;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// ラベル設定のセレクトインデックスをm_LabelIncrementTypeSettingに変換
        /// </summary>
        /// 
        /// <param name="selectIndex">セレクトインデックス</param>
        /// 
        private void SetIncrementLabelSetting(int selectIndex)
        {
            // Reverses GetIncrementLabelSetting: 0 and 1 map to their modes, and any other index,
            // including -1 for no selection, gives NumberAtBackPartMode.
            if(selectIndex == 0)
            {
                m_LabelIncrementTypeSetting = ContinuePasteInformation.IncrementType.EndWithUnderlineNumber;
            }
            else if(1 == selectIndex)
            {
                m_LabelIncrementTypeSetting = ContinuePasteInformation.IncrementType.NumberAtFrontPartMode;
            }
            else
            {
                m_LabelIncrementTypeSetting = ContinuePasteInformation.IncrementType.NumberAtBackPartMode;
            }
        }
        /// <summary>
        /// 入力が範囲内の数値かどうか確認します。
        /// </summary>
        /// 
        /// <param name="tempStr">入力文字列</param>
        /// <returns>true:入力が正常 false:入力が数値でないか範囲外</returns>
        /// 
        private bool IsNum(string tempStr)
        {
            int result;
            // Text that is not an int, or is outside int range, fails here before the range
            // checks.
            if (!(int.TryParse(tempStr, out result)))
            {
                return false;
            }

            //LargeScale対応／置換数最小値チェック
            if (result < CONTINUEPASTE_MIN_INCREMENT_NUM)
            {
                return false;
            }

            //LargeScale対応／置換数最大値チェック
            if (result > CONTINUEPASTE_MAX_INCREMENT_NUM)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// ContextMenu 初期化
        /// </summary>
        ///
        private void InitializeContextMenu()
        {

            // Menu texts come from the string table and icons from bitmaps embedded in this
            // assembly; Fuchsia pixels in the bitmaps are drawn as transparent.
            StringTable stringTable = Singleton<ResourceControllerFactory>.Instance.Create();
            Assembly assem = System.Reflection.Assembly.GetExecutingAssembly();

            m_copyMenuItem = new ToolStripMenuItem();
            m_pasteMenuItem = new ToolStripMenuItem();

            // Both items are created and added to m_contextMenu each time this runs; the handlers
            // forward to the same Copy and Paste the keyboard shortcuts use.
            m_contextMenu.Items.AddRange(new ToolStripItem[] { m_copyMenuItem, m_pasteMenuItem});

            // Copy
            m_copyMenuItem.Name = "m_copyMenuItem";
            m_copyMenuItem.Text = stringTable.GetString(GXW3StringID.CM0002);

            m_copyMenuItem.Click += (s, e) => { OnMenuCopy(s, e); };

            m_copyMenuItem.Image = new System.Drawing.Bitmap(assem.GetManifestResourceStream(
               "Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.Copy.bmp"));
            m_copyMenuItem.ImageTransparentColor = Color.Fuchsia;

            // Paste
            m_pasteMenuItem.Name = "m_pasteMenuItem";
            m_pasteMenuItem.Text = stringTable.GetString(GXW3StringID.CM0003);

            m_pasteMenuItem.Click += (s, e) => { OnMenuPaste(s, e); };

            m_pasteMenuItem.Image = new System.Drawing.Bitmap(assem.GetManifestResourceStream(
                "Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Image.Paste.bmp"));
            m_pasteMenuItem.ImageTransparentColor = Color.Fuchsia;
        }
        /// <summary>
        /// MouseDown時のイベント
        /// </summary>
        /// 
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">発生するイベント</param>
        ///
        private void OnMouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only the right button opens the menu, and Paste is enabled only when the clipboard
            // holds non-empty Unicode text.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // クリップボードの状態取得
                string clipData = string.Empty;
                try
                {
                    // If the clipboard cannot be read, the exception is swallowed and clipData
                    // stays empty, so Paste is disabled.
                    clipData = (string)Clipboard.GetDataObject().GetData(DataFormats.UnicodeText);
                }
                catch
                {
                    // クリップボードのデータがUnicode形式でない場合に起こりえる
                }
                if (string.IsNullOrEmpty(clipData))
                {
                    m_pasteMenuItem.Enabled = false;
                }
                else
                {
                    m_pasteMenuItem.Enabled = true;
                }

                // メニュー表示
                m_contextMenu.Show(Cursor.Position);
            }
        }

        /// <summary>
        /// メニューのCopyが実行されたときのイベント
        /// </summary>
        /// 
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">発生するイベント</param>
        ///
        void OnMenuCopy(object sender, EventArgs e)
        {
            Copy(sender, e);
        }
        /// <summary>
        /// メニューのPasteが実行されたときのイベント
        /// </summary>
        /// 
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">発生するイベント</param>
        ///
        void OnMenuPaste(object sender, EventArgs e)
        {
            Paste(sender, e);
        }
        /// <summary>
        /// m_gridの制御
        /// </summary>
        /// 
        private void m_grid_KeyDown(object sender, KeyEventArgs e)
        {
            // コピー
            if (e.Control && Keys.C == e.KeyCode)
            {
                Copy(sender, e);
                e.Handled = true;
            }

            // 指定行のクリップボードをペーストする
            if (e.Control && Keys.V == e.KeyCode)
            {
                Paste(sender, e);
                e.Handled = true;
            }

            // 指定行のクリップボードをカット
            if (e.Control && Keys.X == e.KeyCode)
            {
                Copy(sender, e);
                OnDeleteIncrementNum(sender, e);
                e.Handled = true;
            }

            // Delete キー
            if (Keys.Delete == e.KeyCode)
            {
                OnDeleteIncrementNum(sender, e);
                e.Handled = true;
            }
        }
        /// <summary>
        /// クリップボードへのコピー
        /// </summary>
        /// 
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">発生するイベント</param>
        /// 
        private void Copy(object sender, EventArgs e)
        {
            string clipData = string.Empty;
            string cellStrData = string.Empty;

            // 現在の選択範囲
            int startRow = m_grid.Selection.r1;
            int endRow = m_grid.Selection.r2;
            int startCol = m_grid.Selection.c1;
            int endCol = m_grid.Selection.c2;

            // クリップボードに渡すデータを作成
            for (int i = startRow; i <= endRow; i++)
            {
                for (int j = startCol; j <= endCol; j++)
                {
                    /// 図番には繰り返し情報と即値変数のみがセットされる。ここでは出力しない
                    if ((5 == j) && ((m_grid.Rows[i] as C1.Win.C1FlexGrid.RowCol).AllowEditing == false))
                    {
                        cellStrData = @" ";
                    }
                    else
                    {
                        // Empty cells are also written as a space. Cells are joined by tabs and
                        // rows by CRLF, with no trailing newline: a 2x2 selection of "A","" over
                        // "B","C" gives "A\t \r\nB\tC".
                        if (m_grid[i, j].ToString().Equals(string.Empty) == true)
                        {
                            cellStrData = @" ";
                        }
                        else
                        {
                            cellStrData = m_grid[i, j].ToString();
                        }
                    }

                    clipData += cellStrData;
                    if (j != endCol)
                    {
                        clipData += "\t";
                    }
                }
                if (i != endRow)
                {
                    clipData += "\r\n";
                }
            }

            // クリップボードにセット
            try
            {
                // A failure to set the clipboard is ignored; the copy simply does not happen.
                Clipboard.SetDataObject(clipData);
            }
            catch
            {
                // クリップボードの失敗は無視する
            }
        }
        /// <summary>
        /// クリップボードからの貼り付け
        /// </summary>
        /// 
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">発生するイベント</param>
        /// 
        private void Paste(object sender, EventArgs e)
        {
            string clipData = string.Empty;
            try
            {
                clipData = (string)Clipboard.GetDataObject().GetData(DataFormats.UnicodeText);
            }
            catch
            {
                // クリップボードのデータがUnicode形式でない場合に起こりえる
            }

            // データが存在しない時は貼り付けない
            if (string.IsNullOrEmpty(clipData))
            {
                return;
            }


            // クリップボードの内容を書き込む
            int copyDataRowCount = 0;    // コピーしたデータの行数
            int copyDataColCount = 0;    // コピーしたデータの列数
            int startRow = m_grid.Selection.r1;
            int startCol = m_grid.Selection.c1;
            // The clipboard text is turned into a rectangle of strings that is laid out from the
            // top-left selected cell; clipboard rows or columns past the grid's end are dropped.
            List<string[]> stringList = ClipTextToStringList(clipData, out copyDataRowCount, out copyDataColCount);   // クリップボードから受け取ったデータ

            for (int rowIndex = startRow; rowIndex < (startRow + copyDataRowCount); rowIndex++)
            {
                for (int colIndex = startCol; colIndex < (startCol + copyDataColCount); colIndex++)
                {
                    // Only column 5 takes pasted values; the other clipboard columns are read and
                    // ignored. With the selection at column 5, the first clipboard column lands
                    // there. With the selection at column 4 and two clipboard columns, the second
                    // one does.
                    if (colIndex == 5)
                    {
                        // 行数が表にコピーされるデータの行より少ない場合書きこまない
                        if ((rowIndex < m_grid.Rows.Count) && (m_grid.Rows[rowIndex] as C1.Win.C1FlexGrid.RowCol).AllowEditing == true)
                        {
                            String cellValue = stringList[rowIndex - startRow][colIndex - startCol];
                            // Values that fail IsNum (not an int, or outside the min/max range)
                            // clear the cell instead of being stored.
                            if (IsNum(cellValue))
                            {
                                m_grid[rowIndex, colIndex] = cellValue;
                            }
                            else
                            {
                                m_grid[rowIndex, colIndex] = string.Empty;
                            }
                            // A Gainsboro row holds a root entity: its increment number is
                            // updated, and an LDApplicationException from the update is kept as
                            // the entity's error instead of ending the paste. A LightPurple row is
                            // a child of a compound and goes through UpdateChildIncrementNum. Rows
                            // of any other color get only the cell text.
                            if (Color.Gainsboro == (m_grid.Rows[rowIndex] as C1.Win.C1FlexGrid.RowCol).StyleNew.BackColor)
                            {
                                string key = CreateRootEntitysKeyForFromValue(rowIndex);
                                ContinuePasteInformation.DeviceEntity rootEntity = m_RootEntitys[key];
                                try
                                {
                                    UpdateIncrementNumber(rootEntity, m_grid[rowIndex, colIndex].ToString());
                                    ReleaseError(rootEntity);
                                }
                                catch (LDApplicationException applicationException)
                                {
                                    HoldError(rootEntity, applicationException.Code);
                                }
                                // The row is redrawn whether or not the update threw, so a held or
                                // cleared error shows at once.
                                UpdateGridRecord(rowIndex, rootEntity);
                            }
                            else if ((m_grid.Rows[rowIndex] as C1.Win.C1FlexGrid.RowCol).StyleNew.BackColor == LightPurpleColor)
                            {
                                UpdateChildIncrementNum(rowIndex, m_grid[rowIndex, colIndex].ToString());
                            }
                            
                        }
                    }
                }
            }
        }
        /// <summary>
        /// クリップボードから受け取った文字列を成型します
        /// </summary>
        /// 
        /// <param name="clipData">クリップボードから受け取ったデータ</param>
        /// <param name="rowCount">行数</param>
        /// <param name="colCount">列数</param>
        /// <returns>成形後データ</returns>
        /// 
        private List<string[]> ClipTextToStringList(string clipData, out int rowCount, out int colCount)
        {
            // The outs are zeroed first, so the caller gets 0/0 and an empty list for input with
            // no rows.
            rowCount = 0;
            colCount = 0;
            List<string[]> retDataGrid = new List<string[]>();

            // Excelの改行を削除して切り出す
            string[] dataLine = null;
            string[] lineDelimiter = { "\r\n" };
            // Rows are split only on CRLF; a lone LF stays inside a cell, which TrimPasteData uses
            // to spot quoted multi-line cells.
            dataLine = clipData.Split(lineDelimiter, StringSplitOptions.None);

            // 配列の初期化
            rowCount = dataLine.GetLength(0);
            if (rowCount > 0)
            {
                // A trailing CRLF, as spreadsheets add, leaves an empty last element that is not
                // counted as a row.
                if (string.IsNullOrEmpty(dataLine[rowCount - 1]))
                {
                    rowCount = rowCount - 1;
                }

            }
            if (rowCount > 0)
            {
                string[] firstRow = dataLine[0].Split('\t');
                // The first row sets the column count for every row: shorter rows are padded with
                // empty strings and longer ones are cut. For example, "1\t2\r\n3\r\n" gives
                // rowCount 2, colCount 2 and the rows ["1","2"] and ["3",""].
                colCount = firstRow.GetLength(0);


                // 切り出した文字列を表示に反映
                for (int i = 0; i < rowCount; i++)
                {
                    // タブごとに分解して入れていく
                    string[] rowLine = dataLine[i].Split('\t');
                    retDataGrid.Add(new string[colCount]);
                    for (int j = 0; j < colCount; j++)
                    {
                        string strFormulaTemp = string.Empty;

                        if (rowLine.Length > j)
                        {
                            strFormulaTemp = TrimPasteData(rowLine[j]);
                        }

                        retDataGrid[i][j] = strFormulaTemp;
                    }
                }
            }
            return retDataGrid;
        }

        /// <summary>
        /// クリップボードから受け取ったテキストを成型
        /// </summary>
        /// 
        /// <param name="pasteData">クリップボードから受け取ったテキスト</param>
        /// <returns>成型したデータ</returns>
        /// 
        private string TrimPasteData(string pasteData)
        {
            string strFormulaTemp = pasteData;

            if (string.IsNullOrEmpty(strFormulaTemp))
            {
                return strFormulaTemp;
            }

            // A cell that starts with a quote and contains an LF is treated as a quoted multi-line
            // cell: the first quote and the last quote are removed, and doubled quotes become
            // single ones.
            if ((strFormulaTemp[0] == '"') && (strFormulaTemp.IndexOf('\n') > 0))
            {
                int lastIndexOf = strFormulaTemp.LastIndexOf('"');
                if (lastIndexOf > 0)
                {
                    // Example: for the five characters quote, a, LF, b, quote, lastIndexOf is 4,
                    // so Substring(1, 3) gives "a", LF, "b" and the text after index 4 is empty. A
                    // cell without an LF keeps its quotes.
                    strFormulaTemp = strFormulaTemp.Substring(1, lastIndexOf - 1) + strFormulaTemp.Substring(lastIndexOf + 1);
                    strFormulaTemp = strFormulaTemp.Replace("\"\"", "\"");
                }
            }
            return strFormulaTemp;
        }
        /// <summary>
        /// m_gridの図番情報を消す
        /// </summary>
        /// 
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">発生するイベント</param>
        /// 
        private void OnDeleteIncrementNum(object sender, EventArgs e)
        {
            // Goes from the current row to the selection's end row and clears column 5 in each
            // row.
            for (int i = m_grid.Row; i <= m_grid.RowSel; ++i)
            {
                //Lable対応
                C1.Win.C1FlexGrid.CellRange cell = m_grid.GetCellRange(i, 5);
                //Lable対応End

                // 図番列で、繰り返し情報がある行の場合のみ削除
                if (C1.Win.C1FlexGrid.DisplayEnum.None == cell.StyleNew.Display)
                {
                    continue;
                }

                LDApplicationException dmyException = null;
                m_grid[i, 5] = string.Empty;

                int masterRowIndex = 0;
                ContinuePasteInformation.DeviceEntity rootEntity = null;
                ContinuePasteInformation.DeviceEntity masterEntity = null;
                // For a child (LightPurple) row, the code walks up to the nearest Gainsboro root
                // row and counts the rows on the way. That count minus one is the child's index in
                // CompoundSubEntity and compoundVariableIncrementNum. For a child directly under
                // its root, the count becomes 1 and the index is 0. The child's slot in the root's
                // list is set to null.
                if ((m_grid.Rows[i] as C1.Win.C1FlexGrid.RowCol).StyleNew.BackColor == LightPurpleColor)
                {
                    int numberComplexcountNo = 0;
                    for (int rowIndex = i; rowIndex > 0; rowIndex--)
                    {
                        if (Color.Gainsboro == (m_grid.Rows[rowIndex] as C1.Win.C1FlexGrid.RowCol).StyleNew.BackColor)
                        {
                            masterRowIndex = rowIndex;
                            string key = CreateRootEntitysKeyForFromValue(rowIndex);
                            rootEntity = m_RootEntitys[key];
                            masterEntity = rootEntity.CompoundSubEntity[numberComplexcountNo - 1];
                            rootEntity.compoundVariableIncrementNum[numberComplexcountNo - 1] = null;
                            break;
                        }
                        numberComplexcountNo += 1;
                    }
                }
                else
                {
                    string key = CreateRootEntitysKeyForFromValue(i);
                    masterEntity = m_RootEntitys[key];
                }

                try
                {
                    // The now-empty cell text is applied to the entity; a failure is held as the
                    // entity's error and the row is redrawn either way.
                    UpdateIncrementNumber(masterEntity, m_grid[i, 5].ToString());
                    ReleaseError(masterEntity);
                }
                catch (LDApplicationException applicationException)
                {
                    dmyException = applicationException;
                    HoldError(masterEntity, applicationException.Code);
                }
                UpdateGridRecord(i, masterEntity);
                // For a child row the root entity is also given the error code caught from the
                // child update, and the root's own row is redrawn.
                if ((m_grid.Rows[i] as C1.Win.C1FlexGrid.RowCol).StyleNew.BackColor == LightPurpleColor)
                {
                    HoldError(rootEntity, dmyException.Code);
                    UpdateGridRecord(masterRowIndex, rootEntity);
                }
            }
        }
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// 
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        /// 
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container only when called from Dispose(), not
            // from a finalizer, and then lets the base Form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
