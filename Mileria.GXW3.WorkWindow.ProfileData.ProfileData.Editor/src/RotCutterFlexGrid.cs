/*
 * Edits ten rotary cutter trajectory settings in a two-column C1FlexGrid, with row 0 as the header
 * and rows 1 to 10 each holding an item caption and its value. Values go from m_dataAccessor into
 * the grid through UpdateItem. They come back through FlexGrid_ValidateEdit, which runs digit,
 * range and cross-item checks and stores the value, and then FlexGrid_AfterEdit calls SaveDB,
 * refills the grid and calls graphDataUpdate. A clipboard paste checks every pasted value and the
 * same cross-item rules before it writes anything, while cut and Delete reset the selected rows to
 * their unset markers. m_iRotRow, m_iRotCol, m_keyType and m_bMsgBoxShown carry state from the
 * edit events to FlexGrid_AfterSelChange, which selects the edited cell again after an error.
 */
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    /// <summary>
    /// 回転刃物軌道のFlexGridクラス
    /// </summary>
    public partial class RotCutterFlexGrid : BaseFlexGrid
    {
        #region フィールド
        /// <summary>
        /// Shared by all instances and used for every caption and message.
        /// </summary>
        private static StringTable m_resourceController = Singleton<ResourceControllerFactory>.Instance.Create();
        /// <summary>
        /// Gives outside code direct access to the underlying C1FlexGrid, the same object that
        /// every method here reaches through FlexGrid.
        /// </summary>
        public C1.Win.C1FlexGrid.C1FlexGrid RotCutFlexGrid
        {
            get { return FlexGrid; }
        }

        /// <summary>
        /// Names under which InitFlexGridContent registers the two drop-down styles in the grid's
        /// style collection.
        /// </summary>
        private const string AccdecMethodStyleName = "AccdecMethodStyle";
        private const string SyncAxisLenStyleName = "SyncAxisLenStyle";

        /// <summary>
        /// Choice lists for the two drop-down rows. UpdateItem, CellPaste and CellDelete use a
        /// stored value directly as a list position, so each option's Index must equal its
        /// position: 0 for the first entry, 1 for the second.
        /// </summary>
        List<ComboxOption> AccDecMethodCombOpt = new List<ComboxOption>();
        List<ComboxOption> SyncAxisLengthOptionCombOpt = new List<ComboxOption>();

        /// <summary>
        /// Caption and width of each grid column. InitFlexGridLine sets the column count from the
        /// length of this array, which is two.
        /// </summary>
        private GRID_HEAD[] m_headRotaryCutter;
        /// <summary>
        /// Item captions. Entry j is written to row j + 1, so the order of this array decides which
        /// caption labels which data row.
        /// </summary>
        private string[] m_szAryItem = null;
        /// <summary>
        /// Key last seen by FlexGrid_KeyDownEdit. FlexGrid_AfterSelChange compares it with Enter
        /// and then puts it back to None.
        /// </summary>
        private Keys m_keyType;
        /// <summary>
        /// Set to true whenever an edit fails a check and a message has been shown.
        /// FlexGrid_AfterSelChange reads the flag after an Enter commit and clears it.
        /// </summary>
        private bool m_bMsgBoxShown;
        /// <summary>
        /// Row and column of the last committed edit, set in FlexGrid_AfterEdit. Both stay -1 until
        /// the first edit.
        /// </summary>
        private int m_iRotRow = -1;
        private int m_iRotCol = -1;
        /// <summary>
        /// Shared tooltip. FlexGrid_MouseEnterCell sets its text and FlexGrid_MouseLeaveCell clears
        /// it.
        /// </summary>
        private ToolTip m_ToolTip;

        // エディットコンボボックス
        private ComboBox resovleEditCombox;

        /// <summary>
        /// Gives the number format for a given count of decimal places. UpdateItem and
        /// DoubleToString both use it.
        /// </summary>
        protected ProfileInOutUnit m_InOutUnit;
        #endregion
        #region メソッド
        /// <summary>
        /// コンストラクタ
        ///  </summary>
        public RotCutterFlexGrid()
        {
            // Supplies the number format for a given count of decimal places.
            m_InOutUnit = new ProfileInOutUnit();

            // One ToolTip serves the whole grid. The text changes per cell instead of a new
            // tooltip being made each time.
            m_ToolTip = new System.Windows.Forms.ToolTip();

            // ヘッドデータを取得
            m_headRotaryCutter = new GRID_HEAD[2];
            // Both columns start at width 230. InitFlexGridLine copies these widths to the grid.
            m_headRotaryCutter[0] = new GRID_HEAD(m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_Head_Value), 230);
            m_headRotaryCutter[1] = new GRID_HEAD(m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_Head_Comment), 230);

            // データ部品項目を取得
            m_szAryItem = new string[10];
            // The ten captions come from the shared string table in row order, from resolution at
            // row 1 to cutter count at row 10.
            m_szAryItem[0] = m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_Item_Resolution);
            m_szAryItem[1] = m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_Item_AccDecMethod);
            m_szAryItem[2] = m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_Item_SyncAxisLengthOption);
            m_szAryItem[3] = m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_Item_SyncAccRatio);
            m_szAryItem[4] = m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_Item_SheetLength);
            m_szAryItem[5] = m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_Item_SheetSyncWidth);
            m_szAryItem[6] = m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_Item_SyncAxialLength);
            m_szAryItem[7] = m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_Item_SyncPosAdj);
            m_szAryItem[8] = m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_Item_AccDecWidth);
            m_szAryItem[9] = m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_Item_CutterNum);

            // 加減速方法コンボボックス取得
            AccDecMethodCombOpt.Add(new ComboxOption(0, m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_AccDecMethodCombox_Item1)));
            // The ComboxOption index given here is the value that SetRotCutterData and CellPaste
            // store in the accessor when its text is chosen.
            AccDecMethodCombOpt.Add(new ComboxOption(1, m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_AccDecMethodCombox_Item2)));

            // 同期軸長さオプションコンボボックス取得
            SyncAxisLengthOptionCombOpt.Add(new ComboxOption(0, m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_SyncAxisLengthOptionCombox_Item1)));
            // The first option text here is also the one that CheckCalculateError and CellPaste
            // compare against when they decide whether to scale the sync-axis length by pi.
            SyncAxisLengthOptionCombOpt.Add(new ComboxOption(1, m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_SyncAxisLengthOptionCombox_Item2)));

            InitializeComponent();

            // With no accessor, the UpdateItem call inside InitFlexGridContent returns at once.
            // Values appear only after SetDataAccessor.
            this.m_dataAccessor = null;

            // Columns, captions and row count are set first, because InitFlexGridContent attaches
            // styles to cells in the value column.
            InitFlexGridLine();
            InitFlexGridContent();

            // Starts with no key, so no selection change is treated as an Enter commit until a key
            // has been pressed in the editor.
            this.m_keyType = Keys.None;

            // The drop-down offers 256, 512, and so on up to 32768: eight entries, each one
            // shifted left by one bit. The range check also accepts typed values from 8 upward.
            resovleEditCombox = new System.Windows.Forms.ComboBox();
            int iResovle = 256;
            for (int i = 0; i < 8; i++)
            {
                resovleEditCombox.Items.Add(iResovle.ToString());
                // The value is shifted after it is added. 256 is the first entry, 32768 is the
                // eighth, and the 65536 left after the loop is never added.
                iResovle = iResovle << 1;
            }
        }

        /// <summary>
        /// The last key pressed in the editor. AfterSelChange uses it to tell a commit by Enter
        /// from other commits.
        /// </summary>
        protected virtual void FlexGrid_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            // Each key pressed in the editor overwrites the stored key, so only the most recent
            // one matters when the selection changes.
            this.m_keyType = e.KeyCode;
        }

        /// <summary>
        /// FlexGrid罫線初期化
        /// </summary>
        private void InitFlexGridLine()
        {
            //列数指定
            this.FlexGrid.Cols.Count = m_headRotaryCutter.Count();
            // Column i takes caption and width from m_headRotaryCutter[i], with i running from 0
            // to 1.
            for (int i = 0; i < this.FlexGrid.Cols.Count; i++)
            {
                //列タイトル名称の設定
                this.FlexGrid.Cols[i].Caption = m_headRotaryCutter[i].Caption;
                //列幅を設定
                this.FlexGrid.Cols[i].Width = m_headRotaryCutter[i].Width;
            }
            //省略表示のセルスタイルを追加  
            CellStyle cs = this.FlexGrid.Styles.Add("newStyleEllipsis");
            // EllipsisCharacter cuts long text with "…" so that a caption wider than 230 pixels
            // still fits its cell.
            cs.Trimming = StringTrimming.EllipsisCharacter;

            // Column 0 gets the captions. The offset of one leaves row 0 for the column headers.
            for (int j = 0; j < m_szAryItem.Count(); j++)
            {
                // アイテム名称の設定
                this.FlexGrid[j + 1, 0] = m_szAryItem[j];
                // Item names are trimmed with an ellipsis; the full name is shown in the tooltip.
                this.FlexGrid.SetCellStyle(j + 1, 0, cs);//セルにスタイルを適応させる
            }
            // One row for the header plus one row per item.
            this.FlexGrid.Rows.Count = m_szAryItem.Count() + 1;

            // ヘッダーのスタイル
            CellStyle cs2 = this.FlexGrid.Styles.Add("");
            // This style has an empty name. It centres the header text and also trims it with an
            // ellipsis.
            cs2.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            cs2.Trimming = StringTrimming.EllipsisCharacter;
            // Only the two header cells of row 0 receive the centred style.
            this.FlexGrid.SetCellStyle(0, 0, cs2);
            this.FlexGrid.SetCellStyle(0, 1, cs2);
        }

        /// <summary>
        /// FlexGrid内容初期化
        /// </summary>
        private void InitFlexGridContent()
        {
            // Both styles are created by name. They are then given a combo list and right
            // alignment before being set on their cells.
            CellStyle CSAccdecMethod = this.FlexGrid.Styles.Add(AccdecMethodStyleName); // 加減速方法
            CellStyle CSSyncAxisLen = this.FlexGrid.Styles.Add(SyncAxisLenStyleName);   // 同期軸長さオプション

            // Each list is joined with '|'. Two options "A" and "B" give "A|B", the form the grid
            // reads to fill a drop-down.
            string syncAccRatioList = ConvertOptionsToStr(AccDecMethodCombOpt);
            string syncAxisLenList = ConvertOptionsToStr(SyncAxisLengthOptionCombOpt);

            // 加減速方法
            CSAccdecMethod.ComboList = syncAccRatioList;
            // 同期軸長さオプション
            CSSyncAxisLen.ComboList = syncAxisLenList;

            // Right alignment matches how the numeric value cells appear in the same column.
            CSAccdecMethod.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
            CSSyncAxisLen.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
            // Only these two value cells use the drop-down lists. The resolution row gets its
            // editor in BeforeEdit instead.
            this.FlexGrid.SetCellStyle((int)ItemIdex.AccDecMethodRow, 1, CSAccdecMethod);
            this.FlexGrid.SetCellStyle((int)ItemIdex.SyncAxisLengthOptionRow, 1, CSSyncAxisLen);

            // Runs before any accessor exists when called from the constructor. SetDataAccessor
            // calls UpdateItem again later.
            UpdateItem();
        }

        /// <summary>
        /// Checks editor text before a value-column edit is committed. The order is: empty text
        /// passes, then a NaN parse result or more than 15 digits puts the old text back, then the
        /// per-item range check runs, and only if that passes do formatting and the cross-item
        /// rules run. Rejected input is handled by writing the old text into the editor, not by
        /// cancelling the event, so the commit still goes ahead with the old text.
        /// </summary>
        protected virtual void FlexGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // Only value cells below the header are checked. The header row and the caption column
            // return without any check.
            if (e.Row == (int)ItemIdex.TableTop || e.Col == (int)ColIdex.TableHeadCol || (int)ColIdex.DataValueCol != e.Col)
            {
                return;
            }
            // The editor text is read because the grid cell still holds the value from before this
            // edit.
            string szInput = FlexGrid.Editor.Text;
            string szOld = string.Empty;
            // An empty entry skips every check, so a cell can be cleared by editing.
            if ("" == szInput)
            {
                return;
            }
            // szOld stays empty when the cell holds null, so a rejected first entry empties the
            // editor.
            if (null != FlexGrid[e.Row, e.Col])
            {
                szOld = this.FlexGrid[e.Row, e.Col].ToString();
            }
            double dInput = 0.0f;
            // When TryParse fails, dInput stays 0. The character filter in KeyPressEdit limits
            // what can be typed.
            double.TryParse(szInput, out dInput);
            // Only text that parses to NaN takes this branch. A failed parse leaves 0 and moves on
            // to the digit and range checks.
            if (double.IsNaN(dInput))
            {
                ProfileDataMngMessageBox.ShowInputDefaultErrorMsg();
                this.FlexGrid.Editor.Text = szOld;
                m_bMsgBoxShown = true;
                return;
            }
            int iDecLen = 0;
            int iIntlLen = 0;
            // GetNumberLength fills in the integer and decimal digit counts of the typed text.
            profileDataMngNumString.GetNumberLength(szInput, ref iIntlLen, ref iDecLen);
            // At most 15 digits in total, integer and decimal together. "1234567890.123456" (16
            // digits) is rejected.
            if (15 < iDecLen + iIntlLen)
            {
                ProfileDataMngMessageBox.ShowInputDecimalOverErrorMsg();
                this.FlexGrid.Editor.Text = szOld;
                m_bMsgBoxShown = true;
                return;
            }

            // Strip the newline that the resolution row appends to its editor text, so that range
            // and digit checks see only the number.
            szInput = szInput.Replace("\n", "");
            szOld = szOld.Replace("\n", "");

            // The cross-item rules run only after the item's own range check passes. A failed
            // range check has already shown its message.
            if (CheckItemRange(e.Row, szInput, szOld))
            {
                // The range check has already passed, so the text in the editor at this point is a
                // valid number for its row.
                string szText = FlexGrid.Editor.Text;
                // Formats the accepted text to the decimal places of the sheet length before the
                // value is committed.
                AdjustDec(ref szText, e.Row, iDecLen);
                FlexGrid.Editor.Text = szText;
                // The boolean result is not used here. On any failure CheckCalculateError has
                // already shown a message, put szOld back in the editor and set m_bMsgBoxShown.
                CheckCalculateError(e.Row, e.Col, szInput, szOld);
            }
            else if ("\n" != szInput)
            {
                // Marks the failed range check, so that after an Enter commit
                // FlexGrid_AfterSelChange can return to the edited cell.
                m_bMsgBoxShown = true;
            }
            // The resolution value is kept in the editor with a trailing "\n". For this reason,
            // input and old text are stripped of newlines before the checks, and copy strips the
            // newline as well.
            if ((int)ItemIdex.ResolutionRow == e.Row && (int)ColIdex.DataValueCol == e.Col)
            {
                string strResolution = FlexGrid.Editor.Text;
                strResolution = strResolution.Replace("\n", "");
                FlexGrid.Editor.Text = strResolution + "\n";
            }
        }

        /// <summary>
        /// Runs after a commit. It remembers the cell, stores the value when the value column was
        /// edited, then calls SaveDB, refills the grid from the accessor and calls graphDataUpdate.
        /// While the message box reports that it is closing, none of this happens.
        /// </summary>
        protected virtual void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            // 1 tells graphDataUpdate that no data value changed; it is set to zero below when the
            // value column was edited.
            IntPtr tmp = new IntPtr(1);
            // 閉じている最中の場合は反映させない
            if (ProfileDataMngMessageBox.m_bIsClosing)
            {
                // Returning here also skips SaveDB and graphDataUpdate, so the accessor keeps
                // whatever it held before this commit.
                return;
            }

            // The edited cell is remembered so that AfterSelChange can select it again after an
            // error message.
            m_iRotRow = e.Row;
            // Recorded before the column check, so a caption-column edit also moves the cell that
            // FlexGrid_AfterSelChange may select again.
            m_iRotCol = e.Col;

            if ((int)ColIdex.DataValueCol == e.Col)
            {
                // After the commit the grid cell holds the accepted text, which is passed to
                // SetRotCutterData. That call also stores the sheet length again from its cell.
                tmp = IntPtr.Zero;
                // データセットする
                SetRotCutterData(e.Row, ((object)this.FlexGrid[e.Row, (int)ColIdex.DataValueCol]).ToString());
            }

            // SaveDB runs after every edit, including edits outside the value column.
            m_dataAccessor.SaveDB();

            // 項目更新用データを設定する
            UpdateItem();
            
            // 画面データを更新する
            graphDataUpdate(tmp);
        }

        /// <summary>
        /// Empty and virtual, so a subclass can add its own handling when an edit starts.
        /// </summary>
        protected virtual void FlexGrid_StartEdit(object sender, RowColEventArgs e)
        {
            // なし
        }

        /// <summary>
        /// 編集前イベントの処理
        /// 解像度の値のセルを編集する場合は編集コントロールにコンボボックスを設定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">編集セル</param>
        protected virtual void FlexGrid_BeforeEdit(object sender, RowColEventArgs e)
        {
            // The flag becomes true only for the resolution value cell. Every other cell reaches
            // the clearing branch below.
            bool bEndFlag = false;

            // データの値のセルの場合、
            if ((int)ColIdex.DataValueCol == e.Col)
            {
                if ((int)ItemIdex.ResolutionRow == e.Row)
                {
                    // The combo box made in the constructor is used again for every resolution
                    // edit, so its eight items are built only once.
                    bEndFlag = true;
                    // The resolution row alone uses the drop-down of powers of two; it is set on
                    // every edit and cleared for other cells of that row.
                    this.FlexGrid.Rows[(int)ItemIdex.ResolutionRow].Editor = this.resovleEditCombox;
                }
            }
            
            // For the caption cell of the resolution row, the row editor is removed so that cell
            // gets the grid's default editor.
            if(bEndFlag == false)
            {
                // 編集コントロールの変更をクリアする
                if ((int)ItemIdex.ResolutionRow == e.Row)
                {
                    this.FlexGrid.Rows[(int)ItemIdex.ResolutionRow].Editor = null;
                }
            }
        }

        /// <summary>
        /// Draws each cell in three steps: the grid's own drawing, the custom top line and even-row
        /// fill, then the grid's drawing again with all parts.
        /// </summary>
        protected virtual void FlexGrid_OwnerDraw(object sender, OwnerDrawCellEventArgs e)
        {
            // Background
            //     DrawCell()を先にしないとセルの更新（下線の更新など）が正しくなされない
            e.DrawCell();
            // The line and the fill are drawn between the two DrawCell calls. DrawCellAttribute
            // leaves the caption column untouched.
            DrawCellAttribute(e);
            e.DrawCell(DrawCellFlags.All);
            // Handled tells the grid the cell has already been drawn, so the grid does not draw it
            // a further time.
            e.Handled = true;
        }

        /// <summary>
        /// The grid is filled again whenever the accessor is replaced. Before any accessor is set,
        /// the grid stays empty.
        /// </summary>
        public override void SetDataAccessor(DataAccessor dataAccessor)
        {
            // The base call comes first because UpdateItem reads m_dataAccessor and returns at
            // once while it is null.
            base.SetDataAccessor(dataAccessor);

            UpdateItem();
        }
        /// <summary>
        /// Builds a message for the given error type and shows it unless the message box reports
        /// that it is closing. For every type except OTHER_CAL_ERROR it then puts oldStr back into
        /// an open editor. min and max appear only in the RANGE_ERROR text. An error type without a
        /// case here leaves the message empty.
        /// </summary>
        public override void ShowErrorMsgAndClearEdit(ErrorType errorType, string oldStr = "", double min = -1d, double max = -1d)
        {
            DialogResult res = DialogResult.OK;
            StringBuilder strMessage = new StringBuilder();
            string strtitile = m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_ErrorMsg_Title);

            // Each case appends string-table lines. The blank AppendLine calls put empty lines
            // between the parts of the input and range messages.
            switch (errorType)
            {
                case ErrorType.CALCULATION_ERROR: // 指定した値での加減速範囲を含む回転或いは回転外周上の刃先移動距離が同期軸の長さ以上となる
                    strMessage.AppendLine(m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_ErrorMsg_CalError));
                    break;

                case ErrorType.CAMMK_ERROR: // CMSプロパティ取得エラー
                    strMessage.AppendLine(m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_ErrorMsg_CmUiError));
                    break;
                case ErrorType.INPUT_ERROR: // 入力エラー
                    strMessage.AppendLine(m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_ErrorMsg_InputError1));
                    strMessage.AppendLine(string.Empty);
                    strMessage.AppendLine(m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_ErrorMsg_InputError2));
                    strMessage.AppendLine(m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_ErrorMsg_InputError3));
                    strMessage.AppendLine(string.Empty);
                    strMessage.AppendLine(m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_ErrorMsg_InputError4));
                    strMessage.AppendLine(m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_ErrorMsg_InputError5));
                    break;
                case ErrorType.OTHER_CAL_ERROR:
                    strMessage.AppendLine(m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_ErrorMsg_OtherCalError));
                    break;
                case ErrorType.RANGE_ERROR:
                    strMessage.AppendLine(m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_ErrorMsg_RangeError1));
                    strMessage.AppendLine(string.Empty);
                    strMessage.AppendLine(m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_ErrorMsg_RangeError2));
                    strMessage.AppendLine(string.Empty);
                    // The range text uses a format per row: whole numbers for resolution and
                    // cutter count, one decimal place for the signed items, and 14 decimal places
                    // for the minimum of the length items.
                    if ((int)ItemIdex.ResolutionRow == this.FlexGrid.Row || (int)ItemIdex.CutterNumRow == this.FlexGrid.Row)
                    {
                        // The row is taken from the grid's current row, not from a parameter. For
                        // resolution, min 8 and max 32768 show as "8 ～ 32768".
                        strMessage.AppendLine(string.Format("{0} ～ {1}", min, max));
                    }
                    else if ((int)ItemIdex.SyncAccRatioRow == this.FlexGrid.Row || (int)ItemIdex.SyncPosAdjRow == this.FlexGrid.Row || (int)ItemIdex.AccDecWidthRow == this.FlexGrid.Row)
                    {
                        // "0.0" gives one decimal place, so the limits -50 and 50 show as "-50.0 ～
                        // 50.0".
                        strMessage.AppendLine(string.Format("{0:0.0} ～ {1:0.0}", min, max));
                    }
                    else if ((int)ItemIdex.SyncAxialLengthRow == this.FlexGrid.Row)
                    {
                        // F14 writes the minimum 1e-14 as "0.00000000000001". The maximum uses the
                        // default number format.
                        strMessage.AppendLine(string.Format("{0:F14} ～ {1}", min, max));
                    }
                    else
                    {
                        // Covers sheet length and width. Limits 1e-14 and 1e+10 show as
                        // "0.00000000000001 ～ 10000000000.0".
                        strMessage.AppendLine(string.Format("{0:F14} ～ {1:0.0}", min, max));
                    }
                    break;
            }

            // 終了ボタンを押下済みの場合は何も表示させずにOKで処理する
            if (ProfileDataMngMessageBox.m_bIsClosing)
            {
                // No box is shown while closing, and the result is still OK, so the old text is
                // put back as if the user had confirmed.
                res = DialogResult.OK;
            }
            else
            {
                // The box offers only an OK button, so res is OK on both branches whenever the
                // next check runs.
                res = MessageBox.Show(strMessage.ToString(), strtitile, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // キーボードからのエディット編集の場合、以前の値に戻す
            if (errorType != ErrorType.OTHER_CAL_ERROR && res == DialogResult.OK && this.FlexGrid.Editor != null)
            {
                // Writes oldStr into the editor, so the text committed afterwards is the value
                // from before the edit. With the default argument it is an empty string.
                this.FlexGrid.Editor.Text = oldStr;
            }
        }

        /// <summary>
        /// 回転・刃物軌道の各値を取得して表示を更新する
        /// </summary>
        private void UpdateItem()
        {
            // Nothing is shown until an accessor is set.
            if (m_dataAccessor == null)
            {
                return;
            }
            // All ten values are read first. Unset numbers come back as 0 for the UInt16 items and
            // double.MaxValue for the double items.
            UInt16 nResolution = m_dataAccessor.GetResolution();
            UInt16 AccdecMethod = m_dataAccessor.GetRotCutterAccDecMethod();
            UInt16 SyncAxisLengthOption = m_dataAccessor.GetRotCutterSynAxisLengthOption();
            double dSyncAccRatio = m_dataAccessor.GetRotCutterSyncAccRatio();
            double dSheetLength = m_dataAccessor.GetRotCutterSheetLength();
            double dSheetSyncWidth = m_dataAccessor.GetRotCutterSheetSyncWidth();
            double dSyncAxisLength = m_dataAccessor.GetRotCutterSyncSheetLength();
            double dSyncPosAdj = m_dataAccessor.GetRotCutterSyncPosAdj();
            double dAccdecWdith = m_dataAccessor.GetRotCutterAccDecWidth();
            UInt16 nCutterNum = m_dataAccessor.GetRotCutterCutterNum();

            // 解像度
            if (0 != nResolution)
            {
                // Resolution 0 means unset and shows as an empty cell. Any other value is written
                // as a number.
                this.FlexGrid[(int)ItemIdex.ResolutionRow, (int)ColIdex.DataValueCol] = nResolution;
            }
            else
            {
                this.FlexGrid[(int)ItemIdex.ResolutionRow, (int)ColIdex.DataValueCol] = string.Empty;
            }

            // 加減速方法
            this.FlexGrid[(int)ItemIdex.AccDecMethodRow, (int)ColIdex.DataValueCol] = this.AccDecMethodCombOpt[AccdecMethod].Text;
            // 同期軸長さオプション
            this.FlexGrid[(int)ItemIdex.SyncAxisLengthOptionRow, (int)ColIdex.DataValueCol] = this.SyncAxisLengthOptionCombOpt[SyncAxisLengthOption].Text;

            // double.MaxValue marks an unset decimal item and gives an empty cell. Other values go
            // through DoubleToString, which keeps their own decimal places.
            if (double.MaxValue != dSyncAccRatio)
            {
                this.FlexGrid[(int)ItemIdex.SyncAccRatioRow, (int)ColIdex.DataValueCol] = DoubleToString(dSyncAccRatio);
            }
            else
            {
                this.FlexGrid[(int)ItemIdex.SyncAccRatioRow, (int)ColIdex.DataValueCol] = string.Empty;
            }

            // 材料長さ
            UInt16 nDec = 0;
            string szBase = string.Empty;
            double dBase = 0.0f;
            if (double.MaxValue != dSheetLength)
            {
                // Only the decimal count nDec is taken from the 1-cycle value. The displayed
                // length is read again from the accessor.
                m_dataAccessor.Get1CycleValue(ref dBase, ref nDec, ref szBase);
                dBase = m_dataAccessor.GetRotCutterSheetLength();
                // The sheet length uses the decimal count nDec from the 1-cycle value instead of
                // DoubleToString, so its digits follow the value stored there.
                string format = m_InOutUnit.GetFromat(nDec);
                this.FlexGrid[(int)ItemIdex.SheetLengthRow, (int)ColIdex.DataValueCol] = string.Format(format, dBase);
            }
            else
            {
                this.FlexGrid[(int)ItemIdex.SheetLengthRow, (int)ColIdex.DataValueCol] = string.Empty;
            }
            // 回転軸加工幅
            if (double.MaxValue != dSheetSyncWidth)
            {
                this.FlexGrid[(int)ItemIdex.SheetSyncWidthRow, (int)ColIdex.DataValueCol] = DoubleToString(dSheetSyncWidth);
            }
            else
            {
                this.FlexGrid[(int)ItemIdex.SheetSyncWidthRow, (int)ColIdex.DataValueCol] = string.Empty;
            }
            // 同期軸長さ
            if (double.MaxValue != dSyncAxisLength)
            {
                this.FlexGrid[(int)ItemIdex.SyncAxialLengthRow, (int)ColIdex.DataValueCol] = DoubleToString(dSyncAxisLength);
            }
            else
            {
                this.FlexGrid[(int)ItemIdex.SyncAxialLengthRow, (int)ColIdex.DataValueCol] = string.Empty;
            }
            // 回転軸カット開始位置調整値
            if (double.MaxValue != dSyncPosAdj)
            {
                this.FlexGrid[(int)ItemIdex.SyncPosAdjRow, (int)ColIdex.DataValueCol] = DoubleToString(dSyncPosAdj);
            }
            else
            {
                this.FlexGrid[(int)ItemIdex.SyncPosAdjRow, (int)ColIdex.DataValueCol] = string.Empty;
            }
            // 加減速幅
            if (double.MaxValue != dAccdecWdith)
            {
                this.FlexGrid[(int)ItemIdex.AccDecWidthRow, (int)ColIdex.DataValueCol] = DoubleToString(dAccdecWdith);
            }
            else
            {
                this.FlexGrid[(int)ItemIdex.AccDecWidthRow, (int)ColIdex.DataValueCol] = string.Empty;
            }

            // 刃数
            if (0 != nCutterNum)
            {
                // A cutter count of 0 means unset and shows as an empty cell.
                this.FlexGrid[(int)ItemIdex.CutterNumRow, (int)ColIdex.DataValueCol] = nCutterNum;
            }
            else
            {
                this.FlexGrid[(int)ItemIdex.CutterNumRow, (int)ColIdex.DataValueCol] = string.Empty;
            }
            // 材料長さの小数点桁数に合わせる
            m_dataAccessor.Get1CycleValue(ref dBase, ref nDec, ref szBase);
            // nDec is read again because the sheet-length branch above runs only when a length is
            // set. Without that branch nDec would still be 0.
            string szAlgFixedAtRelEdge = m_dataAccessor.GetRotCutterSheetLength().ToString();
            // With the sheet-length row, AdjustDec does not use this text. It pads the four rows
            // from SheetSyncWidthRow to AccDecWidthRow to nDec decimals, so with nDec 2 a width
            // shown as 5.5 becomes 5.50.
            AdjustDec(ref szAlgFixedAtRelEdge, (int)ItemIdex.SheetLengthRow, nDec);
        }

        /// <summary>
        /// 入力範囲チェック
        /// </summary>
        /// <param name="iItemIdx">行位置</param>
        /// <param name="szInput">入力値</param>
        /// <param name="szOld">以前の値</param>
        /// <returns></returns>
        private bool CheckItemRange( int iItemIdx, string szInput, string szOld)
        {
            // Picks the limits for each row and passes them to CheckValueBetweenMaxMin. Both
            // drop-down rows always pass, because their text can only be one of the listed
            // options. A row outside the switch returns false.
            bool bPrptCheck = false;
            switch ((ItemIdex)iItemIdx)
            {
                case ItemIdex.ResolutionRow:// 解像度
                    // Resolution and cutter count are checked as Int32 values. The other items are
                    // checked as doubles.
                    bPrptCheck = CheckValueBetweenMaxMin(8d
                        , 32768d, typeof(Int32), szInput, szOld);
                    break;
                case ItemIdex.AccDecMethodRow:// 加減速方法
                    bPrptCheck = true;
                    break;
                case ItemIdex.SyncAxisLengthOptionRow:// 同期軸長さオプション
                    bPrptCheck = true;
                    break;
                case ItemIdex.SyncAccRatioRow:// 同期軸加減速比
                    // The synchronous acc/dec ratio is signed, the same as position adjustment and
                    // acc/dec width. FlexGrid_KeyPressEdit allows '-' only on those three rows.
                    bPrptCheck = CheckValueBetweenMaxMin(-50d
                        , 50d, typeof(double), szInput, szOld);
                    break;
                case ItemIdex.SheetLengthRow:// 材料長さ
                    // The lower limit 1e-14 keeps the length above zero. An entry of 0 is below
                    // it.
                    bPrptCheck = CheckValueBetweenMaxMin(1e-14
                        , 1e+10, typeof(double), szInput, szOld);
                    break;
                case ItemIdex.SheetSyncWidthRow:// 回転軸加工幅
                    bPrptCheck = CheckValueBetweenMaxMin(1e-14
                        , 1e+10, typeof(double), szInput, szOld);
                    break;
                case ItemIdex.SyncAxialLengthRow:// 同期軸長さ
                    // The upper limit is just under 1e+10. CheckCalculateError holds the length
                    // multiplied by pi to the same maximum.
                    bPrptCheck = CheckValueBetweenMaxMin(1e-14
                        , 9.99999999999999e+09, typeof(double), szInput, szOld);
                    break;
                case ItemIdex.SyncPosAdjRow:// 回転軸カット開始位置調整値
                    bPrptCheck = CheckValueBetweenMaxMin(-1e+10
                        , 1e+10, typeof(double), szInput, szOld);
                    break;
                case ItemIdex.AccDecWidthRow:// 加減速幅
                    bPrptCheck = CheckValueBetweenMaxMin(-1e+10
                        , 1e+10, typeof(double), szInput, szOld);
                    break;
                case ItemIdex.CutterNumRow:// 刃数
                    // The cutter count runs from 1 to 256 and is checked as a whole number.
                    // FlexGrid_KeyPressEdit also refuses '.' on this row.
                    bPrptCheck = CheckValueBetweenMaxMin(1d
                        , 256d, typeof(Int32), szInput, szOld);
                    break;
                default:
                    // Any row without a case fails the range check, so ValidateEdit never runs the
                    // cross-item rules for it.
                    bPrptCheck = false;
                    break;
            }
            return bPrptCheck;
        }

        /// <summary>
        /// 入力計算エラーチェック
        /// </summary>
        /// <param name="iEditRow">編集行</param>
        /// <param name="iEditCol">編集列</param>
        /// <param name="szInput">入力値</param>
        /// <param name="szOld">以前の値</param>
        /// <returns></returns>
        private bool CheckCalculateError(int iEditRow, int iEditCol, string szInput, string szOld)
        {
            // 回転軸加工幅
            // 材料長さ
            if (!IsCellEmpty((int)ItemIdex.SheetSyncWidthRow, (int)ColIdex.DataValueCol, iEditRow, iEditCol)
                && !IsCellEmpty((int)ItemIdex.SheetLengthRow, (int)ColIdex.DataValueCol, iEditRow, iEditCol))
            {
                // Each rule runs only when every cell it needs is filled, with the edited cell
                // counted as filled when its editor has text. Values come from GetItemValue, so
                // the edited row uses the new text and the other rows their stored cells. The
                // first rule that fails shows CALCULATION_ERROR, puts szOld back and returns
                // false, and the rules after it are not checked.
                double dSheetSyncWidth = GetItemValue(iEditRow, (int)ItemIdex.SheetSyncWidthRow);
                double dSheetLength = GetItemValue(iEditRow, (int)ItemIdex.SheetLengthRow);
                // The width must be strictly less than the length. Width 100 with length 100
                // fails.
                if (dSheetSyncWidth >= dSheetLength)
                {
                    //回転軸加工幅 ≧ 材料長さ
                    ShowErrorMsgAndClearEdit(ErrorType.CALCULATION_ERROR, szOld);
                    m_bMsgBoxShown = true;
                    return false;
                }
            }

            //回転軸カット開始位置調整値
            // 材料長さ
            if (!IsCellEmpty((int)ItemIdex.SyncPosAdjRow, (int)ColIdex.DataValueCol, iEditRow, iEditCol)
                && !IsCellEmpty((int)ItemIdex.SheetLengthRow, (int)ColIdex.DataValueCol, iEditRow, iEditCol))
            {
                // The adjustment is compared by absolute value, so -60 fails just as 60 does
                // against a length of 100.
                double dSyncPosAdj = GetItemValue(iEditRow, (int)ItemIdex.SyncPosAdjRow);
                double dSheetLength = GetItemValue(iEditRow, (int)ItemIdex.SheetLengthRow);
                // For example, with length 100 the adjustment must stay strictly between -50 and
                // 50.
                if (Math.Abs(dSyncPosAdj) >= (dSheetLength / 2.0))
                {
                    //｜回転軸カット開始位置調整値｜≧0.5*材料長さ
                    ShowErrorMsgAndClearEdit(ErrorType.CALCULATION_ERROR, szOld);
                    m_bMsgBoxShown = true;
                    return false;
                }
            }

            // 回転軸加工幅
            // 加減速幅
            // 材料長さ
            if (!IsCellEmpty((int)ItemIdex.SheetSyncWidthRow, (int)ColIdex.DataValueCol, iEditRow, iEditCol)
                && !IsCellEmpty((int)ItemIdex.AccDecWidthRow, (int)ColIdex.DataValueCol, iEditRow, iEditCol)
                 && !IsCellEmpty((int)ItemIdex.SheetLengthRow, (int)ColIdex.DataValueCol, iEditRow, iEditCol))
            {
                double dSheetSyncWidth = GetItemValue(iEditRow, (int)ItemIdex.SheetSyncWidthRow);
                double dAccDecWidth = GetItemValue(iEditRow, (int)ItemIdex.AccDecWidthRow);
                // An empty acc/dec width skips this rule entirely instead of counting as 0.
                double dSheetLength = GetItemValue(iEditRow, (int)ItemIdex.SheetLengthRow);
                // Width + 2 * acc/dec width must not exceed length. For example, 60 + 2*25 = 110
                // fails when the length is 100.
                if ((dSheetSyncWidth + 2 * dAccDecWidth) > dSheetLength)
                {
                    //回転軸加工幅＋2*加減速幅 ＞ 材料長さ
                    ShowErrorMsgAndClearEdit(ErrorType.CALCULATION_ERROR, szOld);
                    m_bMsgBoxShown = true;
                    return false;
                }
            }

            // 回転軸加工幅
            // 同期軸長さ
            // 刃数
            if (!IsCellEmpty((int)ItemIdex.SheetSyncWidthRow, (int)ColIdex.DataValueCol, iEditRow, iEditCol)
                && !IsCellEmpty((int)ItemIdex.SyncAxialLengthRow, (int)ColIdex.DataValueCol, iEditRow, iEditCol)
                && !IsCellEmpty((int)ItemIdex.CutterNumRow, (int)ColIdex.DataValueCol, iEditRow, iEditCol))
            {
                double dSheetSyncWidth = GetItemValue(iEditRow, (int)ItemIdex.SheetSyncWidthRow);
                double dSyncAxisLength = GetItemValue(iEditRow, (int)ItemIdex.SyncAxialLengthRow);
                // The cutter count is read as a double, so the division below is not rounded. 100
                // / 3 gives 33.33…
                double nCutterNum = GetItemValue(iEditRow, (int)ItemIdex.CutterNumRow);

                // When the option cell is null, no pi scaling takes place and the entered length
                // is compared as it is.
                if (null != this.FlexGrid[(int)ItemIdex.SyncAxisLengthOptionRow, (int)ColIdex.DataValueCol])
                {
                    //同期軸長さオプション
                    string szSyncAxisLenOptionText = m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_SyncAxisLengthOptionCombox_Item1);
                    // While the option row itself is being edited, the typed text decides the
                    // option. Otherwise the text of the option cell is used.
                    if (((ItemIdex.SyncAxisLengthOptionRow == (ItemIdex)iEditRow) ? szInput : this.FlexGrid[(int)ItemIdex.SyncAxisLengthOptionRow, (int)ColIdex.DataValueCol].ToString()) == szSyncAxisLenOptionText)
                    {
                        // With the first option, the entered length is multiplied by pi before the
                        // per-cutter comparison.
                        dSyncAxisLength *= pi;
                    }
                }
                // For example, a length of 600 with 3 cutters gives 200, so the width must be
                // below 200. The product with pi is also held to the same maximum as a plain
                // entry.
                if (dSheetSyncWidth >= (dSyncAxisLength / nCutterNum)
                    || 9.99999999999999e+09 < dSyncAxisLength)
                {
                    //回転軸加工幅 ≧ （同期軸長さ／刃数）または同期軸長さが最大入力値を超える

                    ShowErrorMsgAndClearEdit(ErrorType.CALCULATION_ERROR, szOld);
                    m_bMsgBoxShown = true;
                    return false;
                }
            }
            
            // mkファイル作成
            SetRotCutterData(iEditRow, szInput);
            // The edited value is stored before this check, and IsItemInputComplete reads the
            // accessor. Spline data is therefore built as soon as the last missing item is
            // entered, and then again after every later accepted edit.
            if ((true == IsItemInputComplete()) && (false == m_dataAccessor.MakeCamSplineData()))
            {
                ShowErrorMsgAndClearEdit(ErrorType.CAMMK_ERROR, szOld);
                m_bMsgBoxShown = true;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 検証する行のデータを取得する
        /// </summary>
        /// <param name="iEditRow"></param>
        /// <param name="iItemIndex"></param>
        /// <returns></returns>
        private double GetItemValue(int iEditRow, int iItemIndex)
        {
            // The edited row reads the open editor and every other row reads its stored cell, so
            // checks mix the new value with the old ones.
            double dValue = 0.0f;
            string szValueString = string.Empty;
            // The row being edited reads the editor text. The grid cell still holds the previous
            // value until the edit is committed.
            if (iEditRow == iItemIndex)
            {
                // With no editor open, the edited row reads as empty text and therefore as 0.
                if (this.FlexGrid.Editor != null)
                {
                    szValueString = this.FlexGrid.Editor.Text;
                }
            }
            else if (null != this.FlexGrid[iItemIndex, (int)ColIdex.DataValueCol])
            {
                szValueString = this.FlexGrid[iItemIndex, (int)ColIdex.DataValueCol].ToString();
            }
            // Unparsable or empty text gives 0.
            double.TryParse(szValueString, out dValue);

            return dValue;
        }

        private string ConvertOptionsToStr(List<ComboxOption> options)
        {
            var result = string.Empty;
            for (int i = 0; i < options.Count; i++)
            {
                // Builds the "a|b" form that a C1FlexGrid ComboList expects. The order of the list
                // is the order of the option indices.
                if (i != options.Count - 1)
                {
                    result += options[i].Text + "|";
                }
                else
                {
                    result += options[i].Text;
                }
            }
            // An empty list gives an empty string, and a single option gives its text with no '|'.
            return result;
        }

        /// <summary>
        /// セルが空のセルまたは入力編集前のセルかをチェックする
        /// </summary>
        /// <param name="iCheckItemRow"></param>
        /// <param name="iCheckItemCol"></param>
        /// <param name="iEditRow"></param>
        /// <param name="iEditCol"></param>
        /// <returns></returns>
        private bool IsCellEmpty(int iCheckItemRow, int iCheckItemCol, int iEditRow, int iEditCol)
        {
            // The cell being edited counts as filled when its editor holds text. An empty editor
            // falls back to the stored cell value.
            if (iEditRow == iCheckItemRow && iEditCol == iCheckItemCol && this.FlexGrid.Editor != null && "" != this.FlexGrid.Editor.Text)
            {
                return false;
            }
            // A null cell and a cell holding "" both count as empty. Any other text, including
            // "0", counts as filled.
            if (null == this.FlexGrid[iCheckItemRow, iCheckItemCol])
            {
                return true;
            }
            if ("" == this.FlexGrid[iCheckItemRow, iCheckItemCol].ToString())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ユーザーが押したキーの下方を決定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void FlexGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // Accepted characters: backspace, digits, one '.' outside the integer rows (resolution
            // and cutter count), and one '-' on the three signed rows. Everything else is blocked.
            if ((char)Keys.Back == e.KeyChar) // 1バイト文字BackSpace
            {
                e.Handled = false;
                return;
            }
            if ('0' <= e.KeyChar && '9' >= e.KeyChar) // 半角数字
            {
                e.Handled = false;
                return;
            }
            if ('.' == e.KeyChar) // 半角ドット
            {
                string tmp = FlexGrid.Editor.Text;         
                // A second '.' is refused, so "1.5" cannot take another one. The check looks at
                // the whole editor text, not just the part that typing would replace.
                if (-1 != tmp.IndexOf('.')
                    || ((int)ColIdex.DataValueCol == e.Col && (int)ItemIdex.ResolutionRow == e.Row)
                    || ((int)ColIdex.DataValueCol == e.Col && (int)ItemIdex.CutterNumRow == e.Row))
                {
                    e.Handled = true;
                    return;
                }
                else
                {
                    e.Handled = false;
                    return;
                }
            }
            if ('-' == e.KeyChar) // 半角ハイフン
            {
                // The '-' key is blocked by default and allowed only on the signed rows when no
                // '-' is present yet. Its position in the text is not checked.
                e.Handled = true;
                // Only the value cells of the ratio, position-adjustment and acc/dec-width rows
                // may take a '-'. On other rows it stays blocked.
                if ((int)ColIdex.DataValueCol == e.Col && (int)ItemIdex.SyncAccRatioRow == e.Row
                    || (int)ColIdex.DataValueCol == e.Col && (int)ItemIdex.SyncPosAdjRow == e.Row
                    || (int)ColIdex.DataValueCol == e.Col && (int)ItemIdex.AccDecWidthRow == e.Row)
                {
                    string tmp = FlexGrid.Editor.Text;
                    if (-1 == tmp.IndexOf('-'))
                    {
                        e.Handled = false;
                        return;
                    }
                }
            }
            else
            {
                // Every other character reaches this branch and is blocked, space included, along
                // with letters and symbols.
                if (' ' == e.KeyChar || '.' == e.KeyChar) // 半角スペース+ピリオド
                {
                    e.Handled = true;
                    return;
                }
                e.Handled = true;
            }
        }
        /// <summary>
        /// 選択範囲が変更したら表示を更新する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void FlexGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            // Reacts only to a selection within a single row.
            if (e.NewRange.TopRow == e.NewRange.BottomRow)
            {
                // 入力元のパネルに、設定値選択を通知する
                if (IntPtr.Zero != m_parentHandle)
                {
                    // iTopRow stays 0 when the top row lies past the row count.
                    int iTopRow = 0;
                    // The comparison uses <=, so a top row equal to the row count is still sent as
                    // it is.
                    if (e.NewRange.TopRow <= this.FlexGrid.Rows.Count)
                    {
                        iTopRow = e.NewRange.TopRow;
                    }
                    // Tells the parent panel which row is selected. The row index is passed as
                    // wParam and 1 as lParam.
                    PostMessage(m_parentHandle, 1027, (IntPtr)iTopRow, (IntPtr)1);
                }

                // Enterで確定した場合の選択位置を調整する
                if (Keys.Enter == m_keyType)
                {
                    // The stored key is cleared, so only the first selection change after an Enter
                    // commit is adjusted.
                    m_keyType = Keys.None;
                    // On the two drop-down rows the flag is only cleared, without any reselection,
                    // because their values come from a fixed list.
                    if ((int)ItemIdex.AccDecMethodRow == m_iRotRow || (int)ItemIdex.SyncAxisLengthOptionRow == m_iRotRow)
                    {
                        m_bMsgBoxShown = false;
                    }
                    else if (m_bMsgBoxShown)
                    {
                        // 刃数以外の行は編集したセルを選択し直す
                        if ((int)ItemIdex.CutterNumRow != m_iRotRow)
                        {
                            // Moves the selection back to the remembered edited cell, so the user
                            // stays on the value that was refused.
                            this.FlexGrid.Select(m_iRotRow, m_iRotCol);
                        }
                        m_bMsgBoxShown = false;
                    }
                }

                // The control is redrawn after every selection change that stays within one row.
                this.Refresh();
            }
        }

        /// <summary>
        /// セルの属性を描画する
        /// </summary>
        /// <param name="e"></param>
        protected virtual void DrawCellAttribute(OwnerDrawCellEventArgs e)
        {
            // ペンとブラシを作る
            Pen newPen = new Pen(System.Drawing.SystemColors.Control, 1);
            // m_clrEvenRow gives the colour for the shading of even rows.
            Brush evenRowBrush = new SolidBrush(m_clrEvenRow);
            // The caption column is left untouched. Only cells in other columns get the top line
            // and the even-row fill.
            if ((int)ColIdex.TableHeadCol != e.Col)
            {
                // 横線を描く
                e.Graphics.DrawLine(newPen, e.Bounds.Left, e.Bounds.Top - 1, e.Bounds.Right, e.Bounds.Top - 1);
                // Even rows are shaded only while the grid is editable. In read-only mode the
                // normal gray back color is used.
                if (0 == e.Row % 2 && true == FlexGrid.AllowEditing)
                {
                    e.Graphics.FillRectangle(evenRowBrush, e.Bounds.Left, e.Bounds.Top,
                                             e.Bounds.Width - 1, e.Bounds.Height - 1);
                }
            }
            // The pen and brush are created for each cell drawn and disposed here, at the end of
            // each call.
            newPen.Dispose();
            evenRowBrush.Dispose();
        }

        /// <summary>
        /// データコピー
        /// </summary>
        public virtual void Copy()
        {
            // Copies only while the grid has focus. The same check guards Cut and Paste.
            if (this.FlexGrid.Focused != true)
            {
                return;
            }

            // CELLコピー
            CellCopy();
        }

        private void CellCopy()
        {
            // Copies the whole selection, header cells included.
            CellRange range = this.FlexGrid.Selection;
            // One selected resolution cell holding 512 gives the text "512\r\n". RangeToString
            // ends every row with "\r\n".
            Clipboard.SetText(RangeToString(range));
        }

        private string RangeToString(CellRange cellRange)
        {
            // テキスト文字列生成
            StringBuilder strData = new StringBuilder();
            // Cells are joined with a tab and each row ends with "\r\n". StringToRangeData reads
            // this format back.
            for (int r = cellRange.r1; r <= cellRange.r2; r++)
            {
                for (int c = cellRange.c1; c <= cellRange.c2; c++)
                {
                    string textBuf;

                    // A null cell is copied as empty text, so the tab layout of the row stays
                    // aligned.
                    if (null != this.FlexGrid[r, c])
                    {
                        textBuf = this.FlexGrid[r, c].ToString();
                        // 解像度の場合は改行コードを削除する
                        if (r == (int)ItemIdex.ResolutionRow && ColIdex.DataValueCol == (ColIdex)c)
                        {
                            // The resolution value is copied without its "\n", so pasting the text
                            // elsewhere gives a clean number.
                            textBuf = textBuf.Replace("\n", "");
                        }
                    }
                    else
                    {
                        // nullの場合は空文字を代入する
                        textBuf = "";
                    }

                    // Two cells in one row give "A\tB". No tab follows the last column.
                    if (c != cellRange.c2)
                    {
                        strData.Append(textBuf + "\t");
                    }
                    else
                    {
                        strData.Append(textBuf);
                    }
                }
                // Every row ends with "\r\n", the last row included. StringToRangeData drops the
                // empty piece that this leaves.
                strData.Append("\r\n");
            }
            return strData.ToString();
        }

        /// <summary>
        /// データ貼り付け
        /// </summary>
        public void Paste()
        {
            // Pastes only while the grid has focus. CellPaste checks focus again itself.
            if (this.FlexGrid.Focused != true)
            {
                return;
            }

            // CELLペースト
            CellPaste();
        }

        private void CellPaste()
        {
            // 何れかの値が不正な場合、ペーストエラー
            bool bPasteErrOption = false;

            // Position in the clipboard rows. It steps forward once for each grid row that is
            // pasted.
            int iPasteIndex = 0; // ペースト中のインデックス
            string strData = string.Empty;
            string strAccDecMethod = string.Empty;
            string strSheetLength = string.Empty;
            string strSyncAxisLenOption = string.Empty;
            // Each flag records that its item was pasted, either as a value or as empty. Only
            // items with a set flag are written back at the end.
            bool bResolution = false;
            bool bAccDecMethod = false;
            bool bSyncAccRatio = false;
            bool bSheetLength = false;
            bool bSheetSyncWidth = false;
            bool bSyncAxisLength = false;
            bool bSyncPosAdj = false;
            bool bAccdecWidth = false;
            bool bCutterNum = false;
            bool bSyncAxisLenOption = false;
            // These hold the accessor values, unless a row is pasted, so the cross-item rules
            // compare pasted values with stored ones.
            UInt16 ushResolution = 0;
            UInt16 ushAccDecMethod = 0;
            UInt16 ushSyncAxisLengthOption = 0;
            double dbSyncAccRatio = 0.0f;
            double dbSheetLength = 0.0f;
            double dbSheetSyncWidth = 0.0f;
            double dbSyncAxisLength = 0.0f;
            double dbSyncPosAdj = 0.0f;
            double dbAccdecWidth = 0.0f;
            UInt16 ushCutterNum = 0;

            // フォーカスが無ければ、何もしない
            if (this.FlexGrid.Focused != true)
            {
                return;
            }

            // CellRange取得
            CellRange cr = this.FlexGrid.Selection;

            // An empty clipboard leaves the grid unchanged.
            if (Clipboard.GetText() == string.Empty)
            {
                return;
            }

            // テキストデータを変換
            List<List<string>> TextData = StringToRangeData(Clipboard.GetText());

            // 空の場合、ペーストしない
            if (TextData.Count == 0)
            {
                return;
            }

            // The number of rows pasted is the number of clipboard rows, starting at the top
            // selected row. The height of the selection does not change it.
            int iPasteRowAmount = TextData.Count;

            // A selection starting at row 8 with five clipboard rows would end at row 12. The
            // limit below cuts that to row 10.
            int iStartIndex = cr.r1;
            int iEndIndex = iStartIndex + iPasteRowAmount - 1;
            // Row 0 is the header and the ten items take rows 1 to 10, so a paste never reaches
            // past row 10, whatever the clipboard holds.
            if (10 < iEndIndex)
            {
                iEndIndex = 10;
            }

            // テキストデータを数値に変換して正当性チェック
            ushResolution = m_dataAccessor.GetResolution();
            // The stored method index is used directly as a list position to get its option text.
            strAccDecMethod = AccDecMethodCombOpt[m_dataAccessor.GetRotCutterAccDecMethod()].Text;
            strSyncAxisLenOption = SyncAxisLengthOptionCombOpt[m_dataAccessor.GetRotCutterSynAxisLengthOption()].Text;
            dbSyncAccRatio = m_dataAccessor.GetRotCutterSyncAccRatio();
            dbSheetLength = m_dataAccessor.GetRotCutterSheetLength();
            dbSheetSyncWidth = m_dataAccessor.GetRotCutterSheetSyncWidth();
            dbSyncAxisLength = m_dataAccessor.GetRotCutterSyncSheetLength();
            dbSyncPosAdj = m_dataAccessor.GetRotCutterSyncPosAdj();
            dbAccdecWidth = m_dataAccessor.GetRotCutterAccDecWidth();
            ushCutterNum = m_dataAccessor.GetRotCutterCutterNum();

            // The sheet-length text starts as the text of the grid cell. Pasting the sheet-length
            // row replaces it with the pasted text.
            if (null != FlexGrid[(int)ItemIdex.SheetLengthRow, (int)ColIdex.DataValueCol])
            {
                strSheetLength = this.FlexGrid[(int)ItemIdex.SheetLengthRow, (int)ColIdex.DataValueCol].ToString();
            }

            // 空文字の場合、初期値を設定する
            bool bErrOption = false;
            // bErrOption is set when any pasted item is empty. It skips every cross-item check
            // below but, unlike bPasteErrOption, it does not stop the paste.
            for (int i = iStartIndex; i <= iEndIndex; i++)
            {
                // Stops before the header row or beyond the grid, leaving all values unchanged.
                if (i < (int)ItemIdex.ResolutionRow || i > this.FlexGrid.Rows.Count)
                {
                    // 範囲が不正な場合、ペーストしない
                    return;
                }
                // Only the first tab-separated field of each pasted line is used. Any further
                // columns in the clipboard text are ignored.
                strData = TextData[iPasteIndex][0];

                // ペーストデータの長さチェック
                int iDecimalPlace = 0;
                int iIntegerPlaces = 0;
                // The same 15-digit limit as typed input applies. A 16-digit value stops the loop
                // with a paste error.
                profileDataMngNumString.GetNumberLength(strData, ref iIntegerPlaces, ref iDecimalPlace);
                if (15 < iIntegerPlaces + iDecimalPlace)
                {
                    bPasteErrOption = true;
                    break;
                }

                // 解像度
                if ((int)ItemIdex.ResolutionRow == i)
                {
                    // An empty resolution is allowed. It stores 0 and turns off the cross-item
                    // checks through bErrOption.
                    if (string.Empty == strData)
                    {
                        // An empty resolution pastes as 0, which is the "not set" value for the
                        // UInt16 items.
                        ushResolution = 0;
                        bResolution = true;
                        bErrOption = true;
                    }
                    else if (false == UInt16.TryParse(strData, out ushResolution))
                    {
                        bPasteErrOption = true;
                        break;
                    }
                    else if (double.NaN == ushResolution)
                    {
                        bPasteErrOption = true;
                        break;
                    }
                    else if (8 > ushResolution
                        || 32768 < ushResolution)
                    {
                        bPasteErrOption = true;
                        break;
                    }
                    else
                    {
                        bResolution = true;
                    }
                }

                // 加減速方法
                if ((int)ItemIdex.AccDecMethodRow == i)
                {
                    // The pasted text must match an option text exactly. Any other text, such as
                    // the option index written as "0", is a paste error.
                    bool bConvert = false;
                    for (int j = 0; j < AccDecMethodCombOpt.Count; j++)
                    {
                        if (AccDecMethodCombOpt[j].Text == strData)
                        {
                            // The option's Index is the value stored later by
                            // SetRotCutterAccDecMethod.
                            ushAccDecMethod = AccDecMethodCombOpt[(int)j].Index;
                            bConvert = true;
                            break;
                        }
                    }
                    if (false == bConvert)
                    {
                        bPasteErrOption = true;
                        break;
                    }
                    bAccDecMethod = true;
                }

                // 同期軸長さオプション
                if ((int)ItemIdex.SyncAxisLengthOptionRow == i)
                {
                    bool bConvert = false;
                    for (int j = 0; j < SyncAxisLengthOptionCombOpt.Count; j++)
                    {
                        if (SyncAxisLengthOptionCombOpt[j].Text == strData)
                        {
                            // The matched option's Index is stored later by
                            // SetRotCutterSynAxisLengthOption.
                            ushSyncAxisLengthOption = (UInt16)SyncAxisLengthOptionCombOpt[j].Index;
                            bConvert = true;
                            break;
                        }
                    }
                    if (false == bConvert)
                    {
                        bPasteErrOption = true;
                        break;
                    }
                    // The pasted option text replaces the stored one, so the pi rule below uses
                    // the option being pasted.
                    strSyncAxisLenOption = strData;
                    bSyncAxisLenOption = true;
                }

                // 同期軸加減速比
                if ((int)ItemIdex.SyncAccRatioRow == i)
                {
                    if (string.Empty == strData)
                    {
                        // An empty pasted double is stored as double.MaxValue. Everywhere in this
                        // class, double.MaxValue means "not entered".
                        dbSyncAccRatio = double.MaxValue;
                        bErrOption = true;
                        bSyncAccRatio = true;
                    }
                    else if (!double.TryParse(strData, out dbSyncAccRatio))
                    {
                        bPasteErrOption = true;
                        break;
                    }
                    else if (double.IsNaN(dbSyncAccRatio))
                    {
                        bPasteErrOption = true;
                        break;
                    }
                    else if (-50d > dbSyncAccRatio
                        || 50d < dbSyncAccRatio)
                    {
                        bPasteErrOption = true;
                        break;
                    }
                    else
                    {
                        bSyncAccRatio = true;
                    }
                }

                // 材料長さ
                if ((int)ItemIdex.SheetLengthRow == i)
                {
                    // Kept even when empty. It is passed to Set1CycleValue only when the parsed
                    // length is a real value.
                    strSheetLength = strData;
                    if (string.Empty == strData)
                    {
                        dbSheetLength = double.MaxValue;
                        bErrOption = true;
                        bSheetLength = true;
                    }
                    else if (!double.TryParse(strData, out dbSheetLength))
                    {
                        bPasteErrOption = true;
                        break;
                    }
                    else if (double.IsNaN(dbSheetLength))
                    {
                        bPasteErrOption = true;
                        break;
                    }
                    else if (1e-14 > dbSheetLength
                        || 1e+10 < dbSheetLength)
                    {
                        bPasteErrOption = true;
                        break;
                    }
                    else
                    {
                        bSheetLength = true;
                    }
                }

                // 回転軸加工幅
                if ((int)ItemIdex.SheetSyncWidthRow == i)
                {
                    if (string.Empty == strData)
                    {
                        dbSheetSyncWidth = double.MaxValue;
                        bErrOption = true;
                        bSheetSyncWidth = true;
                    }
                    else if (!double.TryParse(strData, out dbSheetSyncWidth))
                    {
                        bPasteErrOption = true;
                        break;
                    }
                    else if (double.IsNaN(dbSheetSyncWidth))
                    {
                        bPasteErrOption = true;
                        break;
                    }
                    else if (1e-14 > dbSheetSyncWidth
                        || 1e+10 < dbSheetSyncWidth)
                    {
                        bPasteErrOption = true;
                        break;
                    }
                    else
                    {
                        bSheetSyncWidth = true;
                    }
                }

                // 同期軸長さ
                if ((int)ItemIdex.SyncAxialLengthRow == i)
                {
                    if (string.Empty == strData)
                    {
                        dbSyncAxisLength = double.MaxValue;
                        bErrOption = true;
                        bSyncAxisLength = true;
                    }
                    else if (!double.TryParse(strData, out dbSyncAxisLength))
                    {
                        bPasteErrOption = true;
                        break;
                    }
                    else if (double.IsNaN(dbSyncAxisLength))
                    {
                        bPasteErrOption = true;
                        break;
                    }
                    else if (1e-14 > dbSyncAxisLength
                        || 9.99999999999999e+09 < dbSyncAxisLength)
                    {
                        bPasteErrOption = true;
                        break;
                    }
                    else
                    {
                        bSyncAxisLength = true;
                    }
                }

                // 回転軸カット開始位置調整値
                if ((int)ItemIdex.SyncPosAdjRow == i)
                {
                    if (string.Empty == strData)
                    {
                        dbSyncPosAdj = double.MaxValue;
                        bErrOption = true;
                        bSyncPosAdj = true;
                    }
                    else if (!double.TryParse(strData, out dbSyncPosAdj))
                    {
                        bPasteErrOption = true;
                        break;
                    }
                    else if (double.IsNaN(dbSyncPosAdj))
                    {
                        bPasteErrOption = true;
                        break;
                    }
                    else if (-1e+10 > dbSyncPosAdj
                        || 1e+10 < dbSyncPosAdj)
                    {
                        bPasteErrOption = true;
                        break;
                    }
                    else
                    {
                        bSyncPosAdj = true;
                    }
                }

                // 加減速幅
                if ((int)ItemIdex.AccDecWidthRow == i)
                {
                    if (string.Empty == strData)
                    {
                        dbAccdecWidth = double.MaxValue;
                        bErrOption = true;
                        bAccdecWidth = true;
                    }
                    else if (!double.TryParse(strData, out dbAccdecWidth))
                    {
                        bPasteErrOption = true;
                        break;
                    }
                    else if (double.IsNaN(dbAccdecWidth))
                    {
                        bPasteErrOption = true;
                        break;
                    }
                    else if (-1e+10 > dbAccdecWidth
                        || 1e+10 < dbAccdecWidth)
                    {
                        bPasteErrOption = true;
                        break;
                    }
                    else
                    {
                        bAccdecWidth = true;
                    }
                }

                // 刃数
                if ((int)ItemIdex.CutterNumRow == i)
                {
                    // An empty cutter count stores 0, the unset value, the same as an empty
                    // resolution.
                    if (string.Empty == strData)
                    {
                        ushCutterNum = 0;
                        bErrOption = true;
                        bCutterNum = true;
                    }
                    else if (!UInt16.TryParse(strData, out ushCutterNum))
                    {
                        bPasteErrOption = true;
                        break;
                    }
                    else if (double.NaN == ushCutterNum)
                    {
                        bPasteErrOption = true;
                        break;
                    }
                    else if (1 > ushCutterNum
                        || 256 < ushCutterNum)
                    {
                        bPasteErrOption = true;
                        break;
                    }
                    else
                    {
                        bCutterNum = true;
                    }
                }

                // Pasted rows wrap around. When the selection is taller than the clipboard, the
                // pasted rows repeat from the top, so a single copied value fills every selected
                // row.
                if (++iPasteIndex == iPasteRowAmount)
                {
                    // With three clipboard rows the index runs 0, 1, 2 and then goes back to 0.
                    // The row count never exceeds the clipboard rows, so the wrap comes only after
                    // the last pasted row.
                    iPasteIndex = 0;
                }

                if (bPasteErrOption)
                {
                    break;
                }
            }
            
            // 計算エラーチェック
            if (false == bPasteErrOption && false == bErrOption)
            {
                // 回転軸加工幅
                // 材料長さ
                bool bCheck = false;
                // This rule runs when width or length was pasted and the other one has a value. A
                // pasted width of 120 against a stored length of 100 fails. An unset stored value
                // is double.MaxValue, so that side skips the rule.
                if (bSheetSyncWidth && double.MaxValue != dbSheetLength)
                {
                    bCheck = true;
                }
                else if (bSheetLength && double.MaxValue != dbSheetSyncWidth)
                {
                    bCheck = true;
                }
                else if (bSheetSyncWidth && bSheetLength)
                {
                    bCheck = true;
                }
                // For example, width 120 with length 100 is rejected, and so is width 100 with
                // length 100.
                if (bCheck && dbSheetSyncWidth >= dbSheetLength)
                {
                    bPasteErrOption = true;
                }
            }
            if (false == bPasteErrOption && false == bErrOption)
            {
                // 回転軸カット開始位置調整値
                // 材料長さ
                bool bCheck = false;
                // Runs when the adjustment or the length was pasted and the other one is set. A
                // pasted adjustment of 60 against a stored length of 100 fails.
                if (bSyncPosAdj && double.MaxValue != dbSheetLength)
                {
                    bCheck = true;
                }
                else if (bSheetLength && double.MaxValue != dbSyncPosAdj)
                {
                    bCheck = true;
                }
                else if (bSyncPosAdj && bSheetLength)
                {
                    bCheck = true;
                }
                // For example, with length 100 the adjustment may be at most 50 in either
                // direction.
                if (bCheck && Math.Abs(dbSyncPosAdj) > (dbSheetLength / 2.0))
                {
                    bPasteErrOption = true;
                }
            }
            if (false == bPasteErrOption && false == bErrOption)
            {
                // 回転軸加工幅
                // 加減速幅
                // 材料長さ
                bool bCheck = false;
                // Runs when any of width, acc/dec width and length was pasted while the other two
                // hold real values.
                if (bSheetLength && double.MaxValue != dbSheetSyncWidth && double.MaxValue != dbAccdecWidth)
                {
                    bCheck = true;
                }
                else if (bSheetSyncWidth && double.MaxValue != dbSheetLength && double.MaxValue != dbAccdecWidth)
                {
                    bCheck = true;
                }
                else if (bAccdecWidth && double.MaxValue != dbSheetLength && double.MaxValue != dbSheetSyncWidth)
                {
                    bCheck = true;
                }
                else if (bSheetSyncWidth && bSheetLength && double.MaxValue != dbAccdecWidth)
                {
                    bCheck = true;
                }
                else if (bSheetSyncWidth && bAccdecWidth && double.MaxValue != dbSheetLength)
                {
                    bCheck = true;
                }
                else if (bSheetSyncWidth && bAccdecWidth && bSheetLength)
                {
                    bCheck = true;
                }
                // For example, width 60 with acc/dec width 25 needs a length of at least 110 (60 +
                // 2*25).
                if (bCheck && (dbSheetSyncWidth + (2 * dbAccdecWidth)) > dbSheetLength)
                {
                    bPasteErrOption = true;
                }
            }
            if (false == bPasteErrOption && false == bErrOption)
            {
                bool bCheck = false;
                double dbSyncAxialLength;

                if (bSheetSyncWidth && double.MaxValue != dbSyncAxisLength && double.MaxValue != ushCutterNum)
                {
                    bCheck = true;
                }
                else if (bSyncAxisLength && double.MaxValue != dbSheetSyncWidth && double.MaxValue != ushCutterNum)
                {
                    bCheck = true;
                }
                else if (bCutterNum && double.MaxValue != dbSheetSyncWidth && double.MaxValue != dbSyncAxisLength)
                {
                    bCheck = true;
                }
                else if (bSheetSyncWidth && bSyncAxisLength && double.MaxValue != ushCutterNum)
                {
                    bCheck = true;
                }
                else if (bCutterNum && bSyncAxisLength && double.MaxValue != dbSheetSyncWidth)
                {
                    bCheck = true;
                }
                else if (bSheetSyncWidth && bSyncAxisLength && bCutterNum)
                {
                    bCheck = true;
                }
                else if (bSyncAxisLenOption && double.MaxValue != dbSheetSyncWidth && double.MaxValue != dbSyncAxisLength && double.MaxValue != ushCutterNum)
                {
                    // A pasted option alone also starts the rule, because changing it switches the
                    // pi scaling of the stored sync-axis length.
                    bCheck = true;
                }

                if (bCheck)
                {
                    dbSyncAxialLength = 0.0f;
                    string szMMRot = m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_SyncAxisLengthOptionCombox_Item1);
                    // With the first option selected, the sync-axis length is multiplied by pi
                    // before it is divided by the cutter count, just as in CheckCalculateError.
                    if (strSyncAxisLenOption.ToString() == szMMRot)
                    {
                        //角度補正に従った値にする
                        dbSyncAxialLength = dbSyncAxisLength * pi;
                    }
                    else
                    {
                        dbSyncAxialLength = dbSyncAxisLength;
                    }
                    // For example, sync length 600 with 3 cutters gives 200 per cutter, so the
                    // width must stay below 200.
                    if (dbSheetSyncWidth >= dbSyncAxialLength / ushCutterNum)
                    {
                        bPasteErrOption = true;
                    }
                }
            }

            // Nothing is written to the accessor unless every pasted value and every rule passes.
            // A paste is all or nothing.
            if (bPasteErrOption)
            {
                // ポップアップを表示して、処理を抜ける
                ProfileDataMngMessageBox.ShowPasteErrorMsg();
                // Nothing has been written to the accessor at this point, and the grid keeps
                // showing the values from before the paste.
                return;
            }

            // Only pasted items are written. Items left out of the clipboard keep their accessor
            // values.
            if (bResolution)
            {
                m_dataAccessor.SetResolution(ushResolution);
            }
            if (bAccDecMethod)
            {
                m_dataAccessor.SetRotCutterAccDecMethod(ushAccDecMethod);
            }
            if (bSyncAxisLenOption)
            {
                m_dataAccessor.SetRotCutterSynAxisLengthOption(ushSyncAxisLengthOption);
            }
            if (bSyncAccRatio)
            {
                m_dataAccessor.SetRotCutterSyncAccRatio(dbSyncAccRatio);
            }
            if (bSheetSyncWidth)
            {
                m_dataAccessor.SetRotCutterSheetSyncWidth(dbSheetSyncWidth);
            }
            if (bSyncAxisLength)
            {
                m_dataAccessor.SetRotCutterSyncSheetLength(dbSyncAxisLength);
            }
            if (bSyncPosAdj)
            {
                m_dataAccessor.SetRotCutterSyncPosAdj(dbSyncPosAdj);
            }
            if (bAccdecWidth)
            {
                m_dataAccessor.SetRotCutterAccDecWidth(dbAccdecWidth);
            }
            if (bCutterNum)
            {
                m_dataAccessor.SetRotCutterCutterNum(ushCutterNum);
            }
            // 材料長さは必ず登録する
            m_dataAccessor.SetRotCutterSheetLength(dbSheetLength);
            // The 1-cycle value is updated only for a real length. strSheetLength is the grid
            // text, or the pasted text when sheet length was pasted.
            if (double.MaxValue != dbSheetLength)
            {
                // The 1-cycle value gets the sheet-length caption and the length text. It is
                // skipped when the length is unset.
                m_dataAccessor.Set1CycleValue(0, m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_SheetLength), strSheetLength);
            }

            IntPtr tmp = new IntPtr(1);
            // graphDataUpdate gets IntPtr.Zero after a data change. AfterEdit passes 1 only when a
            // column other than the value column was edited.
            tmp = IntPtr.Zero;

            // 項目更新用データを設定する
            m_dataAccessor.SaveDB();
            // UpdateItem refills all cells from the accessor, so pasted values appear in the
            // accessor's display format.
            UpdateItem();

            // 画面データを更新する
            graphDataUpdate(tmp);
        }

        /// <summary>
        /// ペーストデータ変換
        /// </summary>
        /// <param name="strValue">クリップボードデータ</param>
        /// <returns></returns>
        private List<List<string>> StringToRangeData(string strValue)
        {
            // Each row is a list of tab-separated fields. CellPaste uses only the first field of
            // each row.
            List<List<string>> arData = new List<List<string>>();
            string[] strRow = { "\r\n" };
            // Only "\r\n" separates rows. Text that uses "\n" alone stays as one row containing
            // the line breaks.
            string[] strData = strValue.Split(strRow, StringSplitOptions.None);
            // Text without "\r\n" becomes a single row. Otherwise the empty piece that follows a
            // final "\r\n" is dropped.
            if (strData.Length != 1)
            {
                for (int i = 0; i < strData.Length; i++)
                {
                    List<string> arRangeBuf = new List<string>();
                    // Each row is split on tabs. "A\tB" gives the fields "A" and "B".
                    string[] arStrData = strData[i].Split('\t');
                    for (int j = 0; j < arStrData.Length; j++)
                    {
                        arRangeBuf.Add(arStrData[j]);
                    }
                    arData.Add(arRangeBuf);
                }

                // 終了時の改行を\r\nで分割すると空白が残ってしまうため、空のデータであれば削除する
                if (arData.Last().Count == 1 && string.IsNullOrEmpty(arData.Last().First()))
                {
                    // "1\r\n2\r\n" splits into "1", "2" and "". The trailing empty row is removed
                    // here, leaving two rows.
                    arData.RemoveAt(arData.Count - 1);
                }
            }
            else
            {
                // Text with no "\r\n", such as "512", gives one row with one field.
                List<string> arRangeBuf = new List<string>();
                string[] arStrData = strData[0].Split('\t');
                for (int i = 0; i < arStrData.Length; i++)
                {
                    arRangeBuf.Add(arStrData[i]);
                }
                arData.Add(arRangeBuf);
            }
            return arData;
        }

        /// <summary>
        /// データをすべて切る
        /// </summary>
        public void Cut()
        {
            if (this.FlexGrid.Focused != true)
            {
                return;
            }

            // CELL切り取り
            CellCut();
        }
        /// <summary>
        /// Copies the selection to the clipboard first and then clears it, so the copied text holds
        /// the values from before the delete.
        /// </summary>
        private void CellCut()
        {
            // CELLコピー
            CellCopy();

            // CELLデリート
            CellDelete();
        }
        /// <summary>
        /// Clears every selected row to its unset value in both grid and accessor, then calls
        /// SaveDB and graphDataUpdate. The header row matches none of the branches and is left as
        /// it is.
        /// </summary>
        private void CellDelete()
        {
            // CellRange取得
            CellRange cr = this.FlexGrid.Selection;

            // Every row from TopRow to BottomRow is cleared, whichever columns are selected.
            int iTopRow = cr.TopRow;

            for (int i = iTopRow; i <= cr.BottomRow; i++)
            {
                // Deleting clears the numeric items to their "not set" values, 0 or
                // double.MaxValue. The two choice rows are reset to option 0 instead, because they
                // are never empty.
                if ((int)ItemIdex.ResolutionRow == i)
                {
                    this.FlexGrid[i, (int)ColIdex.DataValueCol] = "";
                    m_dataAccessor.SetResolution(0);                    
                }
                else if ((int)ItemIdex.AccDecMethodRow == i)
                {
                    this.FlexGrid[i, (int)ColIdex.DataValueCol] = this.AccDecMethodCombOpt[0].Text;
                    m_dataAccessor.SetRotCutterAccDecMethod(0);
                }
                else if ((int)ItemIdex.SyncAxisLengthOptionRow == i)
                {
                    this.FlexGrid[i, (int)ColIdex.DataValueCol] = this.SyncAxisLengthOptionCombOpt[0].Text;
                    m_dataAccessor.SetRotCutterSynAxisLengthOption(0);
                }
                else if ((int)ItemIdex.SyncAccRatioRow == i)
                {
                    this.FlexGrid[i, (int)ColIdex.DataValueCol] = "";
                    m_dataAccessor.SetRotCutterSyncAccRatio(double.MaxValue);
                }
                else if ((int)ItemIdex.SheetLengthRow == i)
                {
                    this.FlexGrid[i, (int)ColIdex.DataValueCol] = "";
                    // The 1-cycle value is left as it was. Only the sheet length itself becomes
                    // double.MaxValue.
                    m_dataAccessor.SetRotCutterSheetLength(double.MaxValue);
                }
                else if ((int)ItemIdex.SheetSyncWidthRow == i)
                {
                    this.FlexGrid[i, (int)ColIdex.DataValueCol] = "";
                    m_dataAccessor.SetRotCutterSheetSyncWidth(double.MaxValue);
                }
                else if ((int)ItemIdex.SyncAxialLengthRow == i)
                {
                    this.FlexGrid[i, (int)ColIdex.DataValueCol] = "";
                    m_dataAccessor.SetRotCutterSyncSheetLength(double.MaxValue);
                }
                else if ((int)ItemIdex.SyncPosAdjRow == i)
                {
                    this.FlexGrid[i, (int)ColIdex.DataValueCol] = "";
                    m_dataAccessor.SetRotCutterSyncPosAdj(double.MaxValue);
                }
                else if ((int)ItemIdex.AccDecWidthRow == i)
                {
                    this.FlexGrid[i, (int)ColIdex.DataValueCol] = "";
                    m_dataAccessor.SetRotCutterAccDecWidth(double.MaxValue);
                }
                else if ((int)ItemIdex.CutterNumRow == i)
                {
                    this.FlexGrid[i, (int)ColIdex.DataValueCol] = "";
                    m_dataAccessor.SetRotCutterCutterNum(0);
                }
            }

            // Saves and redraws even when the selection covers only the header.
            m_dataAccessor.SaveDB();
            IntPtr tmp = new IntPtr(1);
            // IntPtr.Zero tells graphDataUpdate that data has changed, as it does after a paste.
            tmp = IntPtr.Zero;
            graphDataUpdate(tmp);
        }

        protected virtual void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete is handled on key up. SetFlexGridReadOnly removes this handler.
            if (Keys.Delete == e.KeyCode)
            {
                // Delete clears the selected rows at once and saves them.
                CellDelete();
            }
        }


        /// <summary>
        /// 全ての項目の入力完了済みチェック
        /// </summary>
        /// <returns></returns>
        public bool IsItemInputComplete()
        {
            // Without an accessor, input counts as incomplete, so CheckCalculateError never calls
            // MakeCamSplineData.
            if (m_dataAccessor == null)
            {
                return false;
            }
            UInt16 nResolution = m_dataAccessor.GetResolution();
            UInt16 AccdecMethod = m_dataAccessor.GetRotCutterAccDecMethod();
            UInt16 SyncAxisLengthOption = m_dataAccessor.GetRotCutterSynAxisLengthOption();
            double dSyncAccRatio = m_dataAccessor.GetRotCutterSyncAccRatio();
            double dSheetLength = m_dataAccessor.GetRotCutterSheetLength();
            double dSheetSyncWidth = m_dataAccessor.GetRotCutterSheetSyncWidth();
            double dSyncAxisLength = m_dataAccessor.GetRotCutterSyncSheetLength();
            double dSyncPosAdj = m_dataAccessor.GetRotCutterSyncPosAdj();
            double dAccdecWdith = m_dataAccessor.GetRotCutterAccDecWidth();
            UInt16 nCutterNum = m_dataAccessor.GetRotCutterCutterNum();

            // 加減速方法、同期軸長さオプションは判定しない
            bool bInputComplete = false;
            // The acc/dec method and the sync-axis option always hold a value, so they are not
            // checked here.
            if (0 != nResolution                                        // 解像度
            && double.MaxValue != dSyncAccRatio                         // 同期軸加減速比
            && double.MaxValue != dSheetLength                          // 材料長さ
            && double.MaxValue != dSheetSyncWidth                       // 回転軸加工幅
            && double.MaxValue != dSyncAxisLength                       // 同期軸長さ
            && double.MaxValue != dSyncPosAdj                           // 回転軸カット開始位置調整値
            && double.MaxValue != dAccdecWdith                          // 加減速幅
            && 0 != nCutterNum)                                         // 刃数
            {
                bInputComplete = true;
            }
            return bInputComplete;
        }

        /// <summary>
        /// 編集された値をデータに設定する
        /// </summary>
        /// <param name="iEditRow">編集行</param>
        /// <param name="szInput">入力値</param>
        /// <returns></returns>
        private bool SetRotCutterData(int iEditRow, string szInput)
        {
            if (m_dataAccessor == null)
            {
                return false;
            }
            // Returns false only for rows outside the switch, such as TableTop. Every item row
            // returns true.
            bool bPrptCheck = true;
            UInt16 ushResolution;
            UInt16 ushAccdecMethod = 0;
            UInt16 ushSyncAxisLengthOption = 0;
            double dSheetLength;
            double dSheetSyncWidth;
            double dSyncAxisLength;
            double dSyncPosAdj;
            double dAccdecWdith;
            UInt16 ushCutterNum;

            switch ((ItemIdex)iEditRow)
            {
                case ItemIdex.ResolutionRow:// 解像度
                    // Unparsable text stores 0 for the UInt16 items and double.MaxValue for the
                    // doubles, both meaning "not set".
                    ushResolution = (false == UInt16.TryParse(szInput, out ushResolution)) ? (UInt16)0 : ushResolution;
                    m_dataAccessor.SetResolution(ushResolution);
                    break;
                case ItemIdex.AccDecMethodRow:// 加減速方法
                    // An unmatched choice text stores index 0.
                    for (int i = 0; i < AccDecMethodCombOpt.Count; i++)
                    {
                        // An unmatched text keeps ushAccdecMethod at 0, so the first option is
                        // stored.
                        if (AccDecMethodCombOpt[i].Text == szInput)
                        {
                            ushAccdecMethod = AccDecMethodCombOpt[i].Index;
                        }
                    }
                    m_dataAccessor.SetRotCutterAccDecMethod(ushAccdecMethod);
                    break;
                case ItemIdex.SyncAxisLengthOptionRow:// 同期軸長さオプション
                    for (int i = 0; i < SyncAxisLengthOptionCombOpt.Count; i++)
                    {
                        if (SyncAxisLengthOptionCombOpt[i].Text == szInput)
                        {
                            ushSyncAxisLengthOption = SyncAxisLengthOptionCombOpt[i].Index;
                        }
                    }
                    m_dataAccessor.SetRotCutterSynAxisLengthOption(ushSyncAxisLengthOption);
                    break;
                case ItemIdex.SyncAccRatioRow:// 同期軸加減速比
                    // "-12.5" is stored as -12.5. Empty or unparsable text stores double.MaxValue,
                    // the unset marker.
                    double dSyncAccRatio = (false == double.TryParse(szInput, out dSyncAccRatio)) ? double.MaxValue : dSyncAccRatio;
                    m_dataAccessor.SetRotCutterSyncAccRatio(dSyncAccRatio);
                    break;
                case ItemIdex.SheetSyncWidthRow:// 回転軸加工幅
                    dSheetSyncWidth = (false == double.TryParse(szInput, out dSheetSyncWidth)) ? double.MaxValue : dSheetSyncWidth;
                    m_dataAccessor.SetRotCutterSheetSyncWidth(dSheetSyncWidth);
                    break;
                case ItemIdex.SyncAxialLengthRow:// 同期軸長さ
                    dSyncAxisLength = (false == double.TryParse(szInput, out dSyncAxisLength)) ? double.MaxValue : dSyncAxisLength;
                    m_dataAccessor.SetRotCutterSyncSheetLength(dSyncAxisLength);
                    break;
                case ItemIdex.SyncPosAdjRow:// 回転軸カット開始位置調整値
                    dSyncPosAdj = (false == double.TryParse(szInput, out dSyncPosAdj)) ? double.MaxValue : dSyncPosAdj;
                    m_dataAccessor.SetRotCutterSyncPosAdj(dSyncPosAdj);
                    break;
                case ItemIdex.AccDecWidthRow:// 加減速幅
                    dAccdecWdith = (false == double.TryParse(szInput, out dAccdecWdith)) ? double.MaxValue : dAccdecWdith;
                    m_dataAccessor.SetRotCutterAccDecWidth(dAccdecWdith);
                    break;
                case ItemIdex.CutterNumRow:// 刃数
                    // This method does no range check. The range check in ValidateEdit runs before
                    // the value arrives here through CheckCalculateError.
                    ushCutterNum = (false == UInt16.TryParse(szInput, out ushCutterNum)) ? (UInt16)0 : ushCutterNum;
                    m_dataAccessor.SetRotCutterCutterNum(ushCutterNum);
                    break;
                case ItemIdex.SheetLengthRow:// 材料長さ
                    // Sheet length is not handled in this switch; it is taken from the grid below
                    // for every row.
                    break;
                default:
                    bPrptCheck = false;
                    break;
            }

            // The sheet length is always stored again from the grid cell. While the sheet-length
            // row is being edited, that cell still holds the previous value.
            if (null != FlexGrid[(int)ItemIdex.SheetLengthRow, (int)ColIdex.DataValueCol])
            {
                // szInput is reused for the sheet-length text. The edited text is no longer needed
                // once the switch has stored it.
                szInput = FlexGrid[(int)ItemIdex.SheetLengthRow, (int)ColIdex.DataValueCol].ToString();
                // An empty length cell gives double.MaxValue. The 1-cycle value is then left as it
                // was.
                dSheetLength = (false == double.TryParse(szInput, out dSheetLength)) ? double.MaxValue : dSheetLength;
                m_dataAccessor.SetRotCutterSheetLength(dSheetLength);
                if (double.MaxValue != dSheetLength)
                {
                    m_dataAccessor.Set1CycleValue(0, m_resourceController.GetString(GXW3StringID.ProfileData_ProfileData_Editor_RotCutFlexGrid_SheetLength), szInput);
                }
            }
            return bPrptCheck;
        }

        /// <summary>
        /// 小数点以下の桁数を調整する
        /// </summary>
        /// <param name="szText"></param>
        /// <param name="iRow"></param>
        /// <param name="iDecLen"></param>
        private void AdjustDec(ref string szText, int iRow, int iDecLen)
        {
            // The four rows from width to acc/dec width are cut to 15 digits and padded to the
            // sheet length's decimals, and the passed iDecLen is replaced by the count from the
            // cut text. For the sheet-length row the other four cells are padded to iDecLen
            // instead. Any other row leaves szText unchanged.
            if ((int)ItemIdex.SheetSyncWidthRow == iRow
                || (int)ItemIdex.SyncAxialLengthRow == iRow
                || (int)ItemIdex.SyncPosAdjRow == iRow
                || (int)ItemIdex.AccDecWidthRow == iRow)
            {
                string szUnit = string.Empty;
                double dbBase = 0.0f;
                UInt16 nDec = 0;
                // nDec is the sheet length's decimal count from the 1-cycle value. The text and
                // base value read alongside it are not used.
                m_dataAccessor.Get1CycleValue(ref dbBase, ref nDec, ref szUnit);
                string strTemp = string.Empty;
                int iIntegerPlaces = 0;
                // The value is first cut to 15 digits.
                profileDataMngNumString.CutNumberByLength(szText, 15, ref strTemp);
                profileDataMngNumString.GetNumberLength(strTemp, ref iIntegerPlaces, ref iDecLen);

                // Pads the value to the decimal places of the sheet length, but never shortens it.
                // For example, with nDec = 3, "1.5" becomes "1.500".
                if (nDec > iDecLen)
                {
                    double dbTemp = 0.0f;
                    double.TryParse(strTemp, out dbTemp);
                    // With nDec = 3 the inner Format gives "3", so the value is formatted with
                    // "{0:F3}".
                    strTemp = string.Format("{0:F" + string.Format("{0:D}", nDec) + "}", dbTemp);
                }
                // When the text already has nDec decimals or more, the 15-digit cut text is kept
                // as it is.
                szText = strTemp;
            }
            else if ((int)ItemIdex.SheetLengthRow == iRow)
            {
                // Relies on the four rows from SheetSyncWidthRow to AccDecWidthRow being
                // consecutive.
                int iRowTempTop = (int)ItemIdex.SheetSyncWidthRow;
                int iRowItemIndex = 0;
                // i from 0 to 3 gives rows SheetSyncWidthRow to SheetSyncWidthRow + 3. Each case
                // of the switch computes the same sum.
                for (int i = 0; i < 4; i++)
                {//回転軸加工幅から加減速幅までを材料長さと同じ桁数にする
                    switch (i)
                    {
                        case 0:
                            iRowItemIndex = iRowTempTop + i;
                            break;
                        case 1:
                            iRowItemIndex = iRowTempTop + i;
                            break;
                        case 2:
                            iRowItemIndex = iRowTempTop + i;
                            break;
                        case 3:
                            iRowItemIndex = iRowTempTop + i;
                            break;
                    }
                    // Null cells are skipped, so rows that have never been filled stay untouched.
                    if (null != FlexGrid[iRowItemIndex, (int)ColIdex.DataValueCol])
                    {
                        string strText = FlexGrid[iRowItemIndex, (int)ColIdex.DataValueCol].ToString();

                        string strTemp = string.Empty;
                        int iIntegerPlaces = 0;
                        int iDecimalPlaces = 0;
                        // CutNumberByLength limits the text to 15 digits before its integer and
                        // decimal digits are counted.
                        profileDataMngNumString.CutNumberByLength(strText, 15, ref strTemp);
                        profileDataMngNumString.GetNumberLength(strTemp, ref iIntegerPlaces, ref iDecimalPlaces);

                        // Padding only adds decimals. A cell with more decimals than the sheet
                        // length keeps them, up to the 15-digit cut.
                        if (iDecLen > iDecimalPlaces)
                        {
                            int iTempDecLen = iDecLen;
                            // Keeps the total at 15 digits. For example, with 5 integer places, 2
                            // decimal places and a target of 12, only 15 - 7 = 8 more digits fit,
                            // so 10 decimal places are used.
                            if (15 - (iDecimalPlaces + iIntegerPlaces) < (iDecLen - iDecimalPlaces))
                            {
                                // bit幅を超えて、小数点以下の桁数が補完される場合、超えないようにする
                                iTempDecLen = 15 - iIntegerPlaces;
                            }
                            double dbTemp = 0.0f;
                            double.TryParse(strTemp, out dbTemp);
                            // iTempDecLen = 10 gives the format "{0:F10}".
                            strTemp = string.Format("{0:F" + string.Format("{0:D}", iTempDecLen) + "}", dbTemp);
                        }
                        // Empty cells stay empty and are not turned into formatted zeros.
                        if ("" != strText)
                        {
                            FlexGrid[iRowItemIndex, (int)ColIdex.DataValueCol] = strTemp;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// double型を文字列に変換する
        /// </summary>
        /// <param name="dValue"></param>
        /// <returns></returns>
        private string DoubleToString(double dValue)
        {
            int iIntegerPlaces = 0;
            int iDecimalPlaces = 0;
            // GetNumberLength counts the decimal places of the value itself, and that count
            // selects the format. 12.25 has two, so it uses the format for two places.
            profileDataMngNumString.GetNumberLength(dValue, ref iIntegerPlaces, ref iDecimalPlaces);
            // Shows the value with as many decimal places as it has.
            return string.Format(m_InOutUnit.GetFromat((UInt16)iDecimalPlaces), dValue);
        }

        public virtual void FlexGridEditDataCopy()
        {
            // The row is the grid's current row. On the resolution row, any open editor is treated
            // as a ComboBox.
            if((int)ItemIdex.ResolutionRow == FlexGrid.Row)
            {
                // The resolution editor is a ComboBox, which has no Copy, Cut or Paste method. The
                // text and selection are passed through a temporary TextBox to use them.
                using (TextBox tb = new TextBox())
                {
                    if (FlexGrid.Editor != null)
                    {
                        ComboBox comboBox = FlexGrid.Editor as ComboBox;
                        tb.Text = FlexGrid.Editor.Text;
                        // Setting SelectionStart keeps the length just set, so the TextBox selects
                        // the same part of the text as the combo box. Start 1 and length 2 in
                        // "512" selects "12".
                        tb.SelectionLength = comboBox.SelectionLength;
                        tb.SelectionStart = comboBox.SelectionStart;
                        // Only the selected part goes to the clipboard. The editor text is not
                        // changed.
                        tb.Copy();
                    }
                }
            }
            else
            {
                // On the other rows, the editor is used only when it is a TextBox.
                TextBox tb = FlexGrid.Editor as TextBox;
                
                if (tb != null)
                {
                    tb.Copy();
                }
            }
        }

        public virtual void FlexGridEditDataPaste()
        {
            // Current row decides the route, as in FlexGridEditDataCopy. Other rows paste straight
            // into a TextBox editor.
            if ((int)ItemIdex.ResolutionRow == FlexGrid.Row)
            {
                // 解像度はコンボボックスのため、テキストボックス経由で貼り付ける
                using (TextBox tb = new TextBox())
                {
                    if (FlexGrid.Editor != null)
                    {
                        ComboBox comboBox = FlexGrid.Editor as ComboBox;
                        tb.Text = FlexGrid.Editor.Text;
                        tb.SelectionLength = comboBox.SelectionLength;
                        tb.SelectionStart = comboBox.SelectionStart;
                        tb.Paste();
                        // The TextBox's whole text is written back, so the pasted text replaces
                        // the selected part. Pasting "0" over "12" in "512" gives "50".
                        FlexGrid.Editor.Text = tb.Text;
                    }
                }
            }
            else
            {
                TextBox tb = FlexGrid.Editor as TextBox;
                if (tb != null)
                {
                    tb.Paste();
                }
            }
        }

        public virtual void FlexGridEditDataCut()
        {
            if ((int)ItemIdex.ResolutionRow == FlexGrid.Row)
            {
                using (TextBox tb = new TextBox())
                {
                    if (FlexGrid.Editor != null)
                    {
                        ComboBox comboBox = FlexGrid.Editor as ComboBox;
                        tb.Text = FlexGrid.Editor.Text;
                        tb.SelectionLength = comboBox.SelectionLength;
                        tb.SelectionStart = comboBox.SelectionStart;
                        tb.Cut();
                        // Cutting "12" from "512" leaves "5" in the editor and puts "12" on the
                        // clipboard.
                        FlexGrid.Editor.Text = tb.Text;
                    }
                }
            }
            else
            {
                TextBox tb = FlexGrid.Editor as TextBox;
                if (tb != null)
                {
                    tb.Cut();
                }
            }
        }

        private void FlexGrid_MouseEnterCell(object sender, RowColEventArgs e)
        {
            // Null cells get no tooltip, and neither do value cells. The text comes from the cell,
            // not from a separate caption list.
            if (null != FlexGrid[e.Row, e.Col])
            {
                // Tooltips show only on header cells, so that text cut off with an ellipsis can be
                // read in full.
                if ((int)ItemIdex.TableTop == e.Row || (int)ColIdex.TableHeadCol == e.Col)
                {
                    m_ToolTip.SetToolTip(FlexGrid, FlexGrid[e.Row, e.Col].ToString());
                }
            }
        }

        private void FlexGrid_MouseLeaveCell(object sender, RowColEventArgs e)
        {
            // Clears the tooltip text each time the pointer leaves a cell, so the next header cell
            // shows its own text.
            m_ToolTip.RemoveAll();
        }

        /// <summary> 
        /// FlexGridを読み取り専用に設定する
        /// </summary>
        public void SetFlexGridReadOnly()
        {
            // With editing turned off, DrawCellAttribute also stops shading even rows, because its
            // fill depends on AllowEditing.
            FlexGrid.AllowEditing = false;
            // Removes the KeyUp handler, so Delete cannot clear values in read-only mode.
            FlexGrid.KeyUp -= new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyUp);
            // The gray and black colours apply to the Normal style, which every cell without its
            // own style takes.
            FlexGrid.Styles.Normal.BackColor = Color.LightGray;
            FlexGrid.Styles.Normal.ForeColor = Color.Black;
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Three message numbers trigger Copy, Cut and Paste, and each of those still requires
            // grid focus. These messages are handled here and not passed to the base.
            switch (m.Msg)
            {
                case 1032:
                    //データ領域コピー
                    this.Copy();
                    break;

                case 1033:
                    //データ領域切り取り
                    this.Cut();
                    break;

                case 1040:
                    //データ領域貼り付け
                    this.Paste();
                    break;
                
                default:
                    // Every other message goes to the base handler unchanged.
                    base.WndProc(ref m);
                    break;
            }
        }
        #endregion

    }
}
