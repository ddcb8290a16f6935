/*
 * Loads an event history filter's start code, end code and list of excluded event codes into two
 * text boxes and a one-column grid, lets the user edit them as hex, and writes them back when OK
 * passes all checks. The constructor loads strings, creates the controls, builds the colour table
 * and then fills the grid, and each step reads what the one before it set. Each single entry is
 * checked when its edit ends, against the fixed limits taken from the item info. OK then runs the
 * cross-field checks in CheckEditValue and, if they pass, copies the start code, end code and
 * compacted code list into the settings object. The grid editor and both text boxes share one
 * backup string that holds the text to restore after a rejected entry.
 */
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Dialog that edits a start and end event code and a list of excluded event codes, all entered
    /// as hex. Settings are written back only when OK passes every check; Cancel leaves them
    /// untouched.
    /// </summary>
    public class ExcludeEventCodeSettingDialog : Form
    {
        #region [Class Constant Definition]

        // フォーム項目識別用列挙型
        private static class ExcludeEventCodeSettingDialog_ColType
        {
            /// <summary>
            /// No is also the fixed column and is made read-only in BuildForm.
            /// </summary>
            public const int No = 0;                // 行見出し
            /// <summary>
            /// This is the only editable column, and every check and the write-back read their
            /// event codes from it. Its index 1 equals the fixed column count, so it is the first
            /// non-fixed column.
            /// </summary>
            public const int FilterEventCode = 1;   // フィルタ対象イベントコード
            /// <summary>
            /// Sets both the grid's column count and the size of the header string array.
            /// </summary>
            public const int Max = 2;               // 項目列識別最大数
        }

        // フォーム項目識別用列挙型
        private static class ExcludeEventCodeSettingDialog_RowType
        {
            /// <summary>
            /// Row 0 holds the headers and the value rows start at Value. RowToIndex subtracts
            /// Value to get the list index, so row 1 maps to list index 0.
            /// </summary>
            public const int Title = 0;                // タイトル行
            public const int Value = 1;                // 値行
        }

        // 固定行・列数
        private static class FixType
        {
            /// <summary>
            /// BuildForm uses these as the grid's fixed row and column counts, and IsFixedCell then
            /// treats row 0 and column 0 as not editable.
            /// </summary>
            public const int Row = 1;   // 固定行
            public const int Col = 1;   // 固定列
        }

        // フォームラベル文字列
        private static class FormCapType
        {
            /// <summary>
            /// These index m_szArrayFormCap. AppTitle is the caption of every warning box that
            /// DispErrMsg shows.
            /// </summary>
            public const int Title = 0;         //タイトル
            public const int Ok = 1;         //OK
            public const int Cancel = 2;        //キャンセル
            public const int AppTitle = 3;      //警告メッセージ用タイトル
            public const int Max = 4;           //文字列最大数
        }

        // ラベル文字列
        private static class LabelType
        {
            /// <summary>
            /// These index m_szArrayLabel: the label before the two boxes and the label between
            /// them.
            /// </summary>
            public const int TargetEventCode = 0;   //対象イベントコード
            public const int Hyphen = 1;            //“－”
            public const int Max = 2;               //文字列最大数
        }

        //Errorコード列挙型
        public enum ErrorValue
        {
            /// <summary>
            /// Max sizes the message array. Succeed has no message.
            /// </summary>
            Succeed = 0,	// 正常
            /// <summary>
            /// Each value is also an index into m_szArrayMsg, so the enum order and the message
            /// array have to stay in step.
            /// </summary>
            RangeOverVal,		// 機能が設定可能な範囲外
            RangeOverValEx,		// 機能が設定可能な範囲外（IP用） 
            Duplication,		// 重複している値
            ParamOver,			// 保存可能数を超えた都合の悪い値
            InputNone,			// 入力がないため値を取得できない
            Max
        }

        #endregion
        //文字 ローカライズ用
        private string[] m_szArrayFormCap;
        /// <summary>
        /// The constructor sizes each array from its Max constant, and InitializeResource fills it.
        /// </summary>
        private string[] m_szArrayGridHeder;
        private string[] m_szArrayLabel;
        private string[] m_szArrayMsg;
        /// <summary>
        /// Shared by the grid editor and both text boxes. It holds the text to restore after a
        /// rejected entry, or the text that AfterEdit writes into the cell.
        /// </summary>
        private string m_szBackUpString;

        //色情報
        private Dictionary<CellType, CellStyleDef> m_CellStyleDef;

        //入力値チェック用
        private uint m_EventCodeRangeMin;
        /// <summary>
        /// The bounds are inclusive; see CheckEventCodeInput.
        /// </summary>
        private uint m_EventCodeRangeMax;

        //Gridの行数
        private uint m_RowMaxCount;


        //IP設定情報
        ST_PARAM_EVENTHISTORYFILTER_SETTING m_stSettingInfoList;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// InitializeComponent creates and lays out these controls. The grid and the two text boxes
        /// are the only inputs the checks read.
        /// </summary>
        private System.Windows.Forms.Panel panelFlexGridErea;
        private System.Windows.Forms.Panel BottomPanel;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Panel TargetIpPanel;
        private System.Windows.Forms.Label labelTargetEventCode;
        private System.Windows.Forms.Label labelHyphen;
        private System.Windows.Forms.TextBox textBeginEventCode;
        private System.Windows.Forms.TextBox textEndEventCode;
        private Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx FlexGrid;

        
        #region Inner Class
        //----------  Inner Class  ----------
        // セルの情報(ForeColor, BackColor)を持つクラス
        public class CellStyleDef
        {
            /// <summary>
            /// These are set once in the constructor and only read afterwards, so each entry in
            /// m_CellStyleDef is a fixed colour pair.
            /// </summary>
            private System.Drawing.Color foreColor;
            private System.Drawing.Color backColor;
            public CellStyleDef(System.Drawing.Color frColor, System.Drawing.Color bkColor)
            {
                foreColor = frColor;
                backColor = bkColor;
            }
            /// <summary>
            /// These are read-only, so a CellStyleDef cannot change after the colour table is
            /// built.
            /// </summary>
            public System.Drawing.Color ForeColor { get { return this.foreColor; } }
            public System.Drawing.Color BackColor { get { return this.backColor; } }
        }
        #endregion
    
        //インスタンス生成時
        public ExcludeEventCodeSettingDialog(ST_PARAM_EVENTHISTORYFILTER_SETTING stSettingInfoList ,EventHistoryFilterItemInfo itemInfo)
        {
            // Only OK_Click writes to these settings.
            m_stSettingInfoList = stSettingInfoList;

            // 入力値チェック用の定数
            m_EventCodeRangeMin = itemInfo.EventCodeMin;
            // These limits apply to each code as it is typed. The start-to-end span in the text
            // boxes is checked separately, on OK, by CheckTargetEventCodeRange.
            m_EventCodeRangeMax = itemInfo.EventCodeMax;

            // The grid's row count includes the title row: row 0 is the title and rows 1 to the
            // maximum number hold values. For example, a maximum of 16 gives 17, so the value rows
            // are 1 to 16.
            m_RowMaxCount = itemInfo.EventFilterExclusionSettingMaxNum + 1;
 
            // 変数初期化
            this.m_szArrayFormCap = new string[(int)FormCapType.Max];
            this.m_szArrayGridHeder = new string[(int)ExcludeEventCodeSettingDialog_ColType.Max];
            this.m_szArrayLabel = new string[(int)LabelType.Max];
            this.m_szArrayMsg = new string[(int)ErrorValue.Max];
            // The backup starts empty, and the first StartEdit or text box Enter replaces it.
            this.m_szBackUpString = string.Empty;

            // InitializeResource must run before BuildForm, which reads its string arrays.
            // InitialCellStyle must also run before BuildForm, because SetMaskedTextBoxColor looks
            // up m_CellStyleDef.
            InitializeResource();
            // InitializeComponent must also come before BuildForm, because BuildForm reconfigures
            // the grid and text boxes that it creates.
            InitializeComponent();
            InitialCellStyle();
            BuildForm();
        }

        //セル種別ごとの色情報を設定する
        private void InitialCellStyle()
        {
            // This maps each CellType to its colours. In this dialog, Normal is the plain state,
            // Default marks a row cleared with Delete, and Error marks a failing cell or box.
            m_CellStyleDef = new Dictionary<CellType, CellStyleDef>()
            {
                { CellType.Normal, new CellStyleDef(ColorDefine.ForeColor_Black, ColorDefine.BackColor_Default) },
                { CellType.Default, new CellStyleDef(ColorDefine.ForeColor_Default, ColorDefine.BackColor_Default) },
                { CellType.Mask, new CellStyleDef(ColorDefine.ForeColor_Black, ColorDefine.BackColor_Mask) },
                { CellType.Error, new CellStyleDef(ColorDefine.ForeColor_Error, ColorDefine.BackColor_Error) },
                { CellType.Total, new CellStyleDef(ColorDefine.ForeColor_Black, ColorDefine.BackColor_Total) }
            };
        }

        //文字列情報取得
        private void InitializeResource()
        {
            //フォームウィンドウ表示名
            this.m_szArrayFormCap[(int)FormCapType.Title] = StringResource.Instance.GetString(StringID.IDS_TITEL_EXCLUDE_EVENTCODE_SETTING);
            this.m_szArrayFormCap[(int)FormCapType.Ok] = StringResource.Instance.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_BUTTON_OK);
            this.m_szArrayFormCap[(int)FormCapType.Cancel] = StringResource.Instance.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_BUTTON_CANCEL);
            this.m_szArrayFormCap[(int)FormCapType.AppTitle] = StringResource.Instance.GetString(GXW3StringID.IDS_COMMON_APPNAME);

            //グリッドヘッダ項目表示名
            this.m_szArrayGridHeder[(int)ExcludeEventCodeSettingDialog_ColType.No] = StringResource.Instance.GetString(StringID.IDS_GRID_HEADER_EXCLUDE_EVENTCODE_NO);
            this.m_szArrayGridHeder[(int)ExcludeEventCodeSettingDialog_ColType.FilterEventCode] = StringResource.Instance.GetString(StringID.IDS_GRID_HEADER_EXCLUDE_EVENTCODE);

            //ラベル項目表示名
            this.m_szArrayLabel[(int)LabelType.TargetEventCode] = StringResource.Instance.GetString(StringID.IDS_LABEL_TARGET_EVENTCODE);
            this.m_szArrayLabel[(int)LabelType.Hyphen] = StringResource.Instance.GetString(StringID.IDS_LABEL_HYPHEN);

            //ユーザーに対する警告メッセージ
            this.m_szArrayMsg[(int)ErrorValue.RangeOverVal] = StringResource.Instance.GetString(StringID.IDS_MSG_INJUSTICE_EVENTCODE);
            this.m_szArrayMsg[(int)ErrorValue.Duplication] = StringResource.Instance.GetString(StringID.IDS_MSG_OVERLAPS_EVENTCODE);
            this.m_szArrayMsg[(int)ErrorValue.ParamOver] = StringResource.Instance.GetString(StringID.IDS_MSG_INVALID_PARAMETER);
            this.m_szArrayMsg[(int)ErrorValue.InputNone] = StringResource.Instance.GetString(StringID.IDS_MSG_INVALID_TARGET_INPUT);
            this.m_szArrayMsg[(int)ErrorValue.RangeOverValEx] = StringResource.Instance.GetString(StringID.IDS_MSG_INJUSTICE_TARGET_RANGE);
            
        }

        //フォームに表示されている文字列を変更する
        private void InitialString()
        {
            // Sets the form caption and the button texts from the strings that InitializeResource
            // loaded.
            this.Text = m_szArrayFormCap[(int)FormCapType.Title];
            
            this.OK.Text = m_szArrayFormCap[(int)FormCapType.Ok];
            this.Cancel.Text = m_szArrayFormCap[(int)FormCapType.Cancel];

            // 項目名行（タイトル行）の各項目に名称を設定する
            this.FlexGrid[(int)ExcludeEventCodeSettingDialog_RowType.Title, (int)ExcludeEventCodeSettingDialog_ColType.No] = m_szArrayGridHeder[(int)ExcludeEventCodeSettingDialog_ColType.No];
            this.FlexGrid[(int)ExcludeEventCodeSettingDialog_RowType.Title, (int)ExcludeEventCodeSettingDialog_ColType.FilterEventCode] = m_szArrayGridHeder[(int)ExcludeEventCodeSettingDialog_ColType.FilterEventCode];
            
            //ラベル名称開始イベントコード反映
            this.labelTargetEventCode.Text = m_szArrayLabel[(int)LabelType.TargetEventCode];
            this.labelHyphen.Text = m_szArrayLabel[(int)LabelType.Hyphen];
        }

        //データをフォームに反映させる
        private void InitialData()
        {
            // Fills each value row's No cell with its row number and its code cell from the
            // settings list. The list needs at least one entry per value row, which is how
            // EntryExcludeEventCode leaves it.
            int index = 0;
            string value = string.Empty;

            // イベントコード設定
            for (int row = (int)ExcludeEventCodeSettingDialog_RowType.Value;
                row < m_RowMaxCount; row++)
            {
                    // No
                    this.FlexGrid[row, (int)ExcludeEventCodeSettingDialog_ColType.No] = row.ToString();

                    // フィルタ対象エベントコード
                    index = m_stSettingInfoList.ExcludeEventCodes[RowToIndex(row)];

                    // -1は、リストに登録が無いことを示す値なので、-1のときは何も表示しない
                    if (index == -1)
                    {
                        this.FlexGrid[row, (int)ExcludeEventCodeSettingDialog_ColType.FilterEventCode] = string.Empty;
                    }
                    else
                    {
                        // Convert.ToString(int, 16) gives lower-case hex with no prefix, so it is
                        // upper-cased to match how edited text is stored. For example, 255 becomes
                        // "ff" and then "FF".
                        value = Convert.ToString(index, 16);
                        this.FlexGrid[row, (int)ExcludeEventCodeSettingDialog_ColType.FilterEventCode] = value.ToUpper(GXW3CultureInfo.CurrentCulture);
                    }

            }

            //開始イベントコード
            index = m_stSettingInfoList.StartEventCode;
            // The start and end codes use the same -1 convention as the list: -1 shows an empty
            // box, and any other value is shown as upper-case hex.
            if (index == -1)
            {
                textBeginEventCode.Text = string.Empty;
            }
            else
            {
                value = Convert.ToString(index, 16);
                textBeginEventCode.Text = value.ToUpper(GXW3CultureInfo.CurrentCulture);
            }

            //終了イベントコード
            index = m_stSettingInfoList.EndEventCode;
            if (index == -1)
            {
                textEndEventCode.Text = string.Empty;
            }
            else
            {
                value = Convert.ToString(index, 16);
                textEndEventCode.Text = value.ToUpper(GXW3CultureInfo.CurrentCulture);
            }

        }

        //Grid入力処理
        private void FlexGrid_StartEdit(object sender, RowColEventArgs e)
        {
            // A null cell skips the backup, so m_szBackUpString keeps whatever it last held.
            if (null == FlexGrid[e.Row, e.Col] || true == IsFixedCell(e.Row, e.Col))
            {
                return;
            }

            // コンテキストメニュー押下時に行削除される不具合対応
            if (null != FlexGrid.Editor)
            {
                FlexGrid.Editor.ContextMenu = new ContextMenu();
            }

            // 編集開始時の文字列を保持
            m_szBackUpString = FlexGrid[e.Row, e.Col].ToString();

        }

        //leave時の処理はAfterEditと同じ
        private void FlexGrid_LeaveEdit(object sender, RowColEventArgs e)
        {
            // This writes m_szBackUpString into the cell again, so whichever of the two events
            // fires, the cell ends up with the same text.
            FlexGrid_AfterEdit(sender, e);

        }

        // 編集終了チェック
        private void FlexGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // UIが隠れているときは入力値チェックを行わない
            if (Visible == false)
            {
                return;
            }
            // Fixed cells and cells with no value are not checked. The editor text becomes the
            // backup, so AfterEdit writes it into the cell unchanged.
            if (null == FlexGrid[e.Row, e.Col] || true == IsFixedCell(e.Row, e.Col))
            {
                // 編集中の文字列を保持
                m_szBackUpString = FlexGrid.Editor.Text;
                return;
            }

            // Editor.Text is what the user typed. The cell still holds its old value until
            // AfterEdit copies the backup into it.
            string text = FlexGrid.Editor.Text;

            //入力値が何も入っていない場合、空文字を保持する
            if (true != string.IsNullOrEmpty(text))
            {
                // HexNumber accepts hex digits with leading or trailing white space but no 0x
                // prefix and no sign, so "1G" and "-1" both fail here. For example, "ff" parses to
                // 255 and, if 255 is within the limits, is stored as "FF".
                UInt32 EventCode = 0;
                // 入力値を変換
                if (false == UInt32.TryParse(text, NumberStyles.HexNumber, null, out EventCode))
                {
                    DispErrMsg((uint)ErrorValue.RangeOverVal);
                    e.Cancel = true;
                    // m_szBackUpString still holds the text from StartEdit at this point, so the
                    // AfterEdit and LeaveEdit that follow put the old value back into the cell.
                    FlexGrid.FinishEditing(true);
                }
                // 機能が設定可能な範囲内かを判別
                else if (true == CheckEventCodeInput(EventCode))
                {
                    // On success the backup takes the upper-cased text, and AfterEdit stores that
                    // in the cell.
                    m_szBackUpString = text.ToUpper(GXW3CultureInfo.CurrentCulture);
                }
                else
                {
                    DispErrMsg((uint)ErrorValue.RangeOverVal);
                    e.Cancel = true;
                    FlexGrid.FinishEditing(true);
                }

            }
            else
            {
                // Clearing a cell is always accepted. The OK checks skip an empty row, and the
                // write-back leaves it out of the list.
                m_szBackUpString = string.Empty;
            }

            // 背景色を戻す
            SetCellStyle(e.Row, (int)ExcludeEventCodeSettingDialog_ColType.FilterEventCode, (UInt16)CellType.Normal);

        }

        // 編集終了時
        private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            // 保持している文字列をセルに設定する

            FlexGrid[e.Row, e.Col] = m_szBackUpString;
        }

        /// <summary>
        /// 選択行フォント変更解除
        /// </summary>
        private void FlexGrid_BeforeSelChange(object sender, RangeEventArgs e)
        {
            // Row 0 is the title row and keeps its own header style.
            if (0 < e.OldRange.TopRow)
            {

               // Each call creates a new Font. Setting the old row back to regular means only the
               // current row's header is drawn bold italic.
               FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font =
                   new System.Drawing.Font(Control.DefaultFont, FontStyle.Regular);
            }
        }

        /// <summary>
        /// 選択行フォント変更
        /// </summary>
        private void FlexGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            // Marks the newly selected row's header in bold italic. BeforeSelChange undoes this on
            // the next selection change.
            if (0 < e.OldRange.TopRow)
            {
                FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font =
                    new System.Drawing.Font(Control.DefaultFont, FontStyle.Bold | FontStyle.Italic);
            }
        }

        /// <summary>
        /// DELキー押下時の処理
        /// </summary>
        private void FlexGrid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Delete clears every value row inside the selected row span and gives it the Default
            // colours. For example, a selection of rows 3 to 5 clears those three rows. The loop
            // starts at row 1, so the title row is never cleared.
            if (Keys.Delete == e.KeyCode)
            {
                // 選択レンジの取得
                CellRange range = FlexGrid.Selection;

                // No.1行目以降をデフォルト値にする
                for (int iRow = 1; iRow < m_RowMaxCount; iRow++)
                {
                    if ((range.r1 <= iRow) && (iRow <= range.r2))
                    {
                        SetDefaultValue(iRow);
                    }
                }
            }
        }

        /// <summary>
        /// Beginイベントコード、Endイベントコードにカーソルが来たときの処理
        /// </summary>
        private void EventCodeBeginEnd_Enter(object sender, EventArgs e)
        {
            // Both text boxes share this handler, so sender tells which box was entered.
            TextBox targetTextBox = (TextBox)sender;

            // Remembers the text on entry so that Validating can restore it after a rejected
            // entry.
            m_szBackUpString = targetTextBox.Text;
        }

        //
        //  処理概要    ：イベントコードの値チェック
        //  詳細説明    ：
        //
        private void EventCodeBeginEnd_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs when focus leaves either box. For example, entering "zz" puts back the text the
            // box had on entry, shows the range message and keeps focus in the box. Entering "1a"
            // within the limits is kept and shown as "1A".
            TextBox targetTextBox = (TextBox)sender;
            string text = targetTextBox.Text;

            // An empty box is accepted here. Emptiness is only rejected when OK is pressed, in
            // IsTargetEventCodeEmpty.
            if (true != String.IsNullOrEmpty(text))
            {
                UInt32 ParseVal = 0;

                if (true != uint.TryParse(text,NumberStyles.HexNumber,null, out ParseVal))
                {
                    // 値をもとに戻しメッセージボックスを出して、再入力を促す
                    text = m_szBackUpString;
                    DispErrMsg((uint)ErrorValue.RangeOverVal);
                    // Cancelling Validating keeps focus in the box until a valid value or an empty
                    // value is entered.
                    e.Cancel = true;
                }
                else
                {
                    // イベントコードが設定可能な範囲内かチェックする
                    if (CheckEventCodeInput(ParseVal) != true)
                    {
                        // 値をもとに戻しメッセージボックスを出して、再入力を促す
                        text = m_szBackUpString;
                        DispErrMsg((uint)ErrorValue.RangeOverVal);
                        e.Cancel = true;
                    }
                }


            }

            //大文字に変換
            targetTextBox.Text = text.ToUpper(GXW3CultureInfo.CurrentCulture);
            // The box goes back to Normal colours on every leave. This also clears an Error colour
            // set by an earlier OK press.
            SetMaskedTextBoxColor(targetTextBox, CellType.Normal);
        }

        //
        //  処理概要    ：イベントコード入力時のキー処理
        //  詳細説明    ：Enterキー・Escキーのみ処理する
        private void EventCodeBeginEnd_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter and Esc are intercepted and all other keys reach the box, so hex validity
            // is checked later in Validating, not key by key.
            if ('\r' == e.KeyChar || (char)Keys.Escape == e.KeyChar)
            {
                // Enterキー押下時は、次のコントロールへフォーカスを移す
                if ('\r' == e.KeyChar)
                {
                    // Moving focus this way raises Validating, so Enter checks the value just as
                    // Tab does.
                    this.ProcessTabKey(true);
                }
                // Marks Enter and Esc as handled so the TextBox does not process the character
                // itself.
                e.Handled = true;
            }

        }

        /// <summary>
        /// 画面生成
        /// </summary>
        private void BuildForm()
        {
            // コンテキストメニュー無し
            this.ContextMenu = new System.Windows.Forms.ContextMenu();
            // Empty menus replace the default ones, so no menu commands are offered on the form or
            // the grid.
            FlexGrid.ContextMenu = new System.Windows.Forms.ContextMenu();

            // Resets the designer's two fixed rows so that only the title row stays fixed. The
            // value rows are added below by AddItem.
            FlexGrid.Rows.Count = (int)FixType.Row;
            FlexGrid.Rows.Fixed = (int)FixType.Row;

            // There are two columns: column 0 is the fixed No column and column 1 is the code
            // column.
            FlexGrid.Cols.Count = (int)ExcludeEventCodeSettingDialog_ColType.Max;
            FlexGrid.Cols.Fixed = (int)FixType.Col;

            // Centres the header texts in the title row, both in the row and in its fixed-cell
            // style.
            FlexGrid.Rows[(int)ExcludeEventCodeSettingDialog_RowType.Title].TextAlign = TextAlignEnum.CenterTop;
            FlexGrid.Rows[(int)ExcludeEventCodeSettingDialog_RowType.Title].StyleFixedNew.TextAlign = TextAlignEnum.CenterTop;

            // GridにRowを追加し、必要な項目を設定する
            for (int row = (int)ExcludeEventCodeSettingDialog_RowType.Value; row < m_RowMaxCount; row++)
            {
                Row addedRow;
                // AddItem appends one row for each value. With m_RowMaxCount at 17 the loop runs
                // for rows 1 to 16. The row's fixed-cell style gets the control background, so the
                // No column looks like a header.
                addedRow = FlexGrid.AddItem("");
                addedRow.StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
                addedRow.StyleFixedNew.Border.Direction = BorderDirEnum.Vertical;
                addedRow.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;
                BuildFlexGridRow(row);
            }

            //テキストボックスのキーボードショートカットを無効化する
            textBeginEventCode.ShortcutsEnabled = false;
            // With shortcuts disabled, keys such as Ctrl+V do nothing, so codes can only be typed
            // into the boxes.
            textEndEventCode.ShortcutsEnabled = false;

            SetMaskedTextBoxColor(textBeginEventCode, CellType.Normal);
            SetMaskedTextBoxColor(textEndEventCode, CellType.Normal);
         
            // Must run after the rows are added, because both calls write into the value rows.
            InitialString();
            InitialData();

            // No列を編集不可にする
            FlexGrid.Cols[(int)ExcludeEventCodeSettingDialog_ColType.No].AllowEditing = false;

            // No.列のセルの大きさを文字列サイズに合わせる
            FlexGrid.AutoSizeCol((int)ExcludeEventCodeSettingDialog_ColType.No);

            // 先頭の値行を選択する
            FlexGrid.Select((int)ExcludeEventCodeSettingDialog_RowType.Value, (int)ExcludeEventCodeSettingDialog_ColType.FilterEventCode);
            // Gives the header of the first selected row the same bold italic font that
            // AfterSelChange uses for a newly selected row.
            FlexGrid.Rows[(int)ExcludeEventCodeSettingDialog_RowType.Value].StyleFixedNew.Font = new System.Drawing.Font(Control.DefaultFont, FontStyle.Bold | FontStyle.Italic);
           
        }

        //Grid 行生成
        private void BuildFlexGridRow(int iRow)
        {
            // 各列のセルスタイルを設定
            for (int iCol = (int)ExcludeEventCodeSettingDialog_ColType.No; iCol < (int)ExcludeEventCodeSettingDialog_ColType.Max; iCol++)
            {
                // Each cell gets its own new style from Styles.Add, so a later colour change made
                // through SetCellStyle affects only that cell.
                CellStyle cellStyle;
                cellStyle = FlexGrid.Styles.Add("");

                switch (iCol)
                {
                    case (int)ExcludeEventCodeSettingDialog_ColType.No:
                        // The No cells are typed as strings, so the row numbers that InitialData
                        // writes are shown as text.
                        cellStyle.DataType = typeof(string);
                        cellStyle.TextAlign = TextAlignEnum.CenterCenter;
                        cellStyle.BackColor = ColorDefine.BackColor_Control;
                        cellStyle.Border.Color = ColorDefine.BackColor_Control;
                        break;
                    case (int)ExcludeEventCodeSettingDialog_ColType.FilterEventCode:
                        // The code cell has no data type set here. Its text is checked as hex in
                        // ValidateEdit.
                        cellStyle.TextAlign = TextAlignEnum.LeftCenter;
                        cellStyle.BackColor = ColorDefine.BackColor_Default;
                        cellStyle.Border.Color = ColorDefine.BackColor_Control;
                        break;
                }

                FlexGrid.SetCellStyle(iRow, iCol, cellStyle);
            }
        }
 
        /******************************************************************************/
        /* 機 能： FlexGridのセルクラス色情報設定                                     */
        /* 説 明：                                                                    */
        /* 引 数： int iRow:RowIndex,int iCol:ColumnIndex, ushort wCellType           */
        /* 戻り値：なし                                                               */
        /******************************************************************************/
        private void SetCellStyle(int iRow, int iCol, UInt16 wCellType)
        {
            // Gets the style object that BuildFlexGridRow gave the cell, changes its colours in
            // place and sets it on the cell again.
            CellStyle cellStyle = FlexGrid.GetCellStyle(iRow, iCol);
            // Only cells given a style in BuildFlexGridRow have one. For any other cell the colour
            // change is silently skipped.
            if (null == cellStyle)
            {
                return;
            }
            SetCellStyleObject((CellType)wCellType, ref cellStyle);
            FlexGrid.SetCellStyle(iRow, iCol, cellStyle);
        }

        /// <summary>
        /// The style is passed by ref, but only its properties change, so the caller's reference
        /// still points to the same object.
        /// </summary>
        private void SetCellStyleObject(CellType cellType, ref CellStyle cellStyle)
        {

            CellStyleDef styleInfo;
            // A cell type not in the table leaves the colours unchanged.
            if (true == m_CellStyleDef.TryGetValue(cellType, out styleInfo))
            {
                cellStyle.ForeColor = styleInfo.ForeColor;
                cellStyle.BackColor = styleInfo.BackColor;
            }

        }

        /// <summary>
        /// Uses the same colour table as the grid cells, so a text box and a grid cell in the same
        /// state look alike.
        /// </summary>
        private void SetMaskedTextBoxColor(TextBox textBoxObject, CellType cellType)
        {
            // セルの文字色・背景色を設定
            CellStyleDef styleInfo;
            if (true == m_CellStyleDef.TryGetValue(cellType, out styleInfo))
            {
                textBoxObject.ForeColor = styleInfo.ForeColor;
                textBoxObject.BackColor = styleInfo.BackColor;
            }
        }

        /******************************************************************************/
        /* 機 能： FlexGridのセルの固定判定                                           */
        /* 説 明：                                                                    */
        /* 引 数： int iRow:RowIndex,int iCol:ColumnIndex                             */
        /* 戻り値：true:固定セル false:固定セル以外                                   */
        /******************************************************************************/
        private bool IsFixedCell(int iRow, int iCol)
        {
            // A cell is fixed if it is in the title row or the No column.
            if (this.FlexGrid.Cols.Fixed > iCol || this.FlexGrid.Rows.Fixed > iRow)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// フィルタ対象イベントコード値としてフォーカスされている行に値(デフォルト)を設定する
        /// </summary>
        /// <param name="iRow">行</param>
        private void SetDefaultValue(int iRow)
        {
            // タイトル行には処理をしない
            if (iRow == (int)ExcludeEventCodeSettingDialog_RowType.Title)
            {
                return;
            }

            // 文字列をデフォルトに戻し背景色をデフォルト色にする
            this.FlexGrid[iRow, (int)ExcludeEventCodeSettingDialog_ColType.FilterEventCode] = string.Empty; ;
            // Default colours, not Normal, mark the row as cleared until the next edit or OK press
            // resets it to Normal.
            SetCellStyle(iRow, (int)ExcludeEventCodeSettingDialog_ColType.FilterEventCode, (UInt16)CellType.Default);
        }

        /******************************************************************/
        /* 機 能： メッセージボックス表示処理                             */
        /* 説 明：警告用のメッセージボックスを表示する
        ///			  value=2 : 引数付きメッセージボックス           */
        /* 引 数： uint errCode:エラーコード, string szArgmin argmax        */
        /*                                                   :引数          */
        /* 戻り値：なし                                                     */
        /******************************************************************/
        private void DispErrMsg(uint errCode, string szArgmin = "", string szArgmax = "")
        {
            // errCode must be below ErrorValue.Max. Succeed has no message assigned and falls to
            // the default branch, so no box is shown for it.
            string szErrMsg = m_szArrayMsg[(int)errCode];

            switch ((ErrorValue)errCode)
            {
                case ErrorValue.RangeOverValEx:
                    // Only this code uses the two arguments. Other codes, such as ParamOver and
                    // Duplication, are shown without the values passed to them.
                    szErrMsg = string.Format(System.Globalization.CultureInfo.CurrentCulture, szErrMsg, szArgmin, szArgmax);
                    break;
                case ErrorValue.RangeOverVal:
                    break;
                case ErrorValue.Duplication:
                    break;
                case ErrorValue.ParamOver:
                    break;
                case ErrorValue.InputNone:
                    break;
                default:
                    szErrMsg = string.Empty;
                    break;
            }

            if (true == !String.IsNullOrEmpty(szErrMsg))
            {
                MessageBox.Show(szErrMsg, m_szArrayFormCap[(int)FormCapType.AppTitle],
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //配列登録
        private void EntryExcludeEventCode()
        {
            // 登録済みのイベントコードをクリアする
            m_stSettingInfoList.ExcludeEventCodes.Clear();

            // Non-empty rows are added in row order with gaps removed, and then -1 fills the rest,
            // so the list ends with exactly one entry per value row. For example, with three value
            // rows holding "A", empty and "C", the list becomes 10, 12, -1, and reopening the
            // dialog shows C in row 2.
            string text = string.Empty;
            for (int row = (int)ExcludeEventCodeSettingDialog_RowType.Value;
                row < m_RowMaxCount; row++)
            {
                text = FlexGrid[row, (int)ExcludeEventCodeSettingDialog_ColType.FilterEventCode].ToString();

                if (false == string.IsNullOrEmpty(text))
                {
                    int EventCode = 0;
                    // Reads the cell text as base 16. ValidateEdit has already stored this text in
                    // upper case and within the limits.
                    EventCode = Convert.ToInt32(text, 16);
                    m_stSettingInfoList.ExcludeEventCodes.Add(EventCode);
                }
            }

            // 未登録のインデックスに-1を登録する(-1は表示上空白として表示される)
            for (int i = (int)ExcludeEventCodeSettingDialog_RowType.Value + m_stSettingInfoList.ExcludeEventCodes.Count; i < m_RowMaxCount; i++)
            {
                m_stSettingInfoList.ExcludeEventCodes.Add(-1);
            }
        }

        // GridのRow値をリスト登録用インデックスに変換する
        private int RowToIndex(int iRow)
        {
            // For example, row 1 gives index 0 and row 16 gives index 15.
            return iRow - (int)ExcludeEventCodeSettingDialog_RowType.Value;
        }

        // 入力値の範囲をチェックする
        private bool CheckEventCodeInput(UInt32 dwEventCode)
        {
            // 入力値は範囲内？
            bool bCheck = true;
            // Both bounds are inclusive. For example, with a minimum of 1 and a maximum of 0xFF,
            // both 1 and 0xFF pass.
            if (m_EventCodeRangeMin > dwEventCode || m_EventCodeRangeMax < dwEventCode)
            {
                bCheck = false;
            }

            return bCheck;

        }

        /// <summary>
        /// The checks run in this order and stop at the first failure, so each OK press shows at
        /// most one message. Emptiness comes first so the later checks have text to parse. Begin
        /// &lt; End comes before the range check so cells are compared against a valid span.
        /// </summary>
        private bool CheckEditValue()
        {
            //対象EventCode入力チェック
            if (IsTargetEventCodeEmpty() == true)
            {
                return false;
            }

            //開始イベントコード<終了イベントコードかチェック  
            if (CheckBeginEndCompare() == false)
            {
                return false;
            }

            //イベントコード重複チェック
            if (CheckEventCodeDuplication() == false)
            {
                return false;
            }

            //対象イベントコード範囲チェック
            if (CheckTargetEventCodeRange() == false)
            {
                return false;
            }

            return true;
        }

        //EventCode入力要求
        private bool IsTargetEventCodeEmpty()
        {
            // When bCurrentFocus is true the start box is flagged; when it is false the end box is
            // flagged.
            bool bReturn = false;
            bool bCurrentFocus = true;

            //開始イベントコード
            if (true == string.IsNullOrEmpty(this.textBeginEventCode.Text))
            {
                // The start box is checked first. If both boxes are empty, only the start box is
                // flagged.
                bReturn = true;
            }
            else if (true == string.IsNullOrEmpty(this.textEndEventCode.Text))//終了イベントコード
            {
                bReturn = true;
                bCurrentFocus = false;
            }
            else
            {
                bReturn = false;
            }

            if (true == bReturn)
            {
                DispErrMsg((uint)ErrorValue.InputNone);

                //開始イベントコード
                if (bCurrentFocus == true)
                {
                    this.textBeginEventCode.Focus();
                    this.textBeginEventCode.Select();
                    SetMaskedTextBoxColor(textBeginEventCode, CellType.Error);
                }
                else
                {
                    this.textEndEventCode.Focus();
                    this.textEndEventCode.Select();
                    SetMaskedTextBoxColor(textEndEventCode, CellType.Error);
                }
                
            }

            // Returns true when a box was empty, which means stop. This is the opposite sense to
            // the other checks, which return true when the check passes.
            return bReturn;
        }

        //開始<終了 かチェック
        private bool CheckBeginEndCompare()
        {

            // If either box fails to parse, this check passes and CheckTargetEventCodeRange
            // reports the bad text instead. Equal values are rejected, so the start must be
            // strictly below the end. For example, a start of "10" and an end of "10" both parse
            // to 16 and fail.
            UInt32 BeginVal = 0;
            UInt32 EndVal = 0;

            // 入力値を変換
            // チェックは、開始＞＝終了かチェック
            if (uint.TryParse(textBeginEventCode.Text, NumberStyles.HexNumber, null, out BeginVal)
                && uint.TryParse(textEndEventCode.Text, NumberStyles.HexNumber, null, out EndVal)
                && (BeginVal >= EndVal))
            {
                // ParamOver is shown without the value passed to it. Focus goes to the end box,
                // which is marked as the one to change.
                DispErrMsg((uint)ErrorValue.ParamOver, BeginVal.ToString());

                //終了イベントコード
                this.textEndEventCode.Focus();
                this.textEndEventCode.Select();

                SetMaskedTextBoxColor(textEndEventCode, CellType.Error);

                return false;
            }

            return true;
        }

        //配列内のEventCodeの重複チェック
        private bool CheckEventCodeDuplication()
        {
            // Compares every pair of non-empty rows by numeric value, not by text, so "0A" and "A"
            // count as duplicates. A cell that fails to parse never matches another. The search
            // stops at the first pair found.
            bool bCheck = true;
            string baseText = string.Empty;
            string targetText = string.Empty;
            UInt32 baseVal = 0;
            UInt32 tatgetVal = 0;
            int wrongRow = 0;
            string wrongText = string.Empty;

            for (int baseRow = (int)ExcludeEventCodeSettingDialog_RowType.Value; baseRow < m_RowMaxCount; baseRow++)
            {
                if (false == string.IsNullOrEmpty(FlexGrid[baseRow, (int)ExcludeEventCodeSettingDialog_ColType.FilterEventCode].ToString()))
                {
                    baseText = FlexGrid[baseRow, (int)ExcludeEventCodeSettingDialog_ColType.FilterEventCode].ToString();

                    for (int targetRow = baseRow + 1; targetRow < m_RowMaxCount; targetRow++)
                    {
                        //比較対象行は基準行の次の行から最終行までチェックする
                        if (false == string.IsNullOrEmpty(FlexGrid[targetRow, (int)ExcludeEventCodeSettingDialog_ColType.FilterEventCode].ToString()))
                        {
                            targetText = FlexGrid[targetRow, (int)ExcludeEventCodeSettingDialog_ColType.FilterEventCode].ToString();
                            //数値に変換してイベントコード同士の比較を行う
                            if (true == UInt32.TryParse(baseText, NumberStyles.HexNumber, null, out baseVal)
                                && true == UInt32.TryParse(targetText, NumberStyles.HexNumber, null, out tatgetVal))
                            {

                                if (baseVal == tatgetVal)
                                {
                                    // Only the later row of the first duplicate pair found is
                                    // coloured and selected.
                                    wrongRow = targetRow;
                                    //値が重複していた
                                    //メッセージ表示用に文字列を保持
                                    wrongText = baseText;
                                    //背景色変更
                                    SetCellStyle(targetRow, (int)ExcludeEventCodeSettingDialog_ColType.FilterEventCode, (UInt16)CellType.Error);
                                    bCheck = false;
                                    break;
                                }
                            }
                        }
                    }
                    //比較ループを終えて、重複イベントコードが見つかった場合は
                    //イベントコード行の入力チェックを終了する
                    if (false == bCheck)
                    {
                        break;
                    }
                }
            }

            //重複イベントコードを発見したら、フォーカスを移す
            if (false == bCheck)
            {
                // Selecting the duplicate row makes it the current cell, so the user can edit it
                // straight away.
                DispErrMsg((uint)ErrorValue.Duplication, wrongText);
                FlexGrid.Focus();
                FlexGrid.Select(wrongRow, (int)ExcludeEventCodeSettingDialog_ColType.FilterEventCode, true);
            }

            return bCheck;
        }

        //対象イベントコード範囲のチェック
        private bool CheckTargetEventCodeRange()
        {
            // For example, with a start of 10 and an end of 20, cells holding 10 through 20 pass.
            // A cell holding 25 or F is coloured as an error, and the message shows the two box
            // texts.
            bool bCheck = true;
            UInt32 beginVal = 0;
            UInt32 endVal = 0;
            UInt32 FilterEVentCode = 0;
            string text = string.Empty;
            int wrongRow = 0;       //フォーカスを移すのに使用する。

            //開始イベントコード・終了イベントコード

            // 入力値を変換

            if (false == uint.TryParse(textBeginEventCode.Text, NumberStyles.HexNumber, null, out beginVal)
                || false == uint.TryParse(textEndEventCode.Text, NumberStyles.HexNumber, null, out endVal))
            {
                // A box that is empty or not hex ends the check here. The start box is flagged
                // whichever box failed.
                DispErrMsg((uint)ErrorValue.RangeOverVal);
                // 該当のテキストボックスにフォーカスを合わせる
                this.textBeginEventCode.Focus();
                this.textBeginEventCode.Select();
                SetMaskedTextBoxColor(textBeginEventCode, CellType.Error);
                return false;
            }

            // 各行のイベントコードが開始～終了の範囲に収まっているかチェック
            // 範囲に収まっていない場合は該当のセルをエラー色にする
            for (int row = (int)ExcludeEventCodeSettingDialog_RowType.Value; row < m_RowMaxCount; row++)
            {
                // スプレッドのセル値を取得して数値変換を行う
                text = FlexGrid[row, (int)ExcludeEventCodeSettingDialog_ColType.FilterEventCode].ToString();

                // 文字列が何もセットされていない場合はチェック対象外なので処理をスキップする
                if (false == string.IsNullOrEmpty(text))
                {
                    // 入力値を変換
                    if (true == uint.TryParse(text, NumberStyles.HexNumber,null, out FilterEVentCode))
                    {
                        // イベントコードが開始～終了の範囲内かチェックする
                        if (beginVal > FilterEVentCode || endVal < FilterEVentCode)
                        {
                            if (true == bCheck)
                            {
                                // Every out-of-range cell is coloured, but focus goes to the first
                                // one.
                                wrongRow = row;
                            }

                            //範囲になかったら、セルを赤くする
                            SetCellStyle(row, (int)ExcludeEventCodeSettingDialog_ColType.FilterEventCode, (UInt16)CellType.Error);
                            bCheck = false;
                        }
                    }
                }
            }

            // どこかに範囲外の値があったら、開始・終了イベントコードを表示してメッセージを出す
            if (false == bCheck)
            {
                // The message is formatted with the box texts as typed, so the user sees the span
                // that the codes must fall in.
                DispErrMsg((uint)ErrorValue.RangeOverValEx, textBeginEventCode.Text, textEndEventCode.Text);
                FlexGrid.Focus();
                FlexGrid.Select(wrongRow, (int)ExcludeEventCodeSettingDialog_ColType.FilterEventCode, true);
            }
            return bCheck;
        }

        //OKボタン押下処理
        private void OK_Click(object sender, EventArgs e)
        {
            //すべてのイベントコードのフォームのセルを白背景に戻して整合性をチェック
            for (int row = (int)ExcludeEventCodeSettingDialog_RowType.Value; row < m_RowMaxCount; row++)
            {
                // 背景色を戻す 
                SetCellStyle(row, (int)ExcludeEventCodeSettingDialog_ColType.FilterEventCode, (UInt16)CellType.Normal);
            }

            // 背景色を戻す
            SetMaskedTextBoxColor(textBeginEventCode, CellType.Normal);
            // Resetting the colours first clears the marks left by an earlier failed OK press, so
            // only this press's failures are shown.
            SetMaskedTextBoxColor(textEndEventCode, CellType.Normal);

            //フォーム入力値整合性チェック
            if (true == CheckEditValue())
            {
                //EventCodeリスト登録
                //開始イベントコード
                int EventCode = 0;
                // The text has already passed validation and CheckEditValue, so it parses as hex.
                EventCode = Convert.ToInt32(textBeginEventCode.Text, 16);
                // The settings object is changed only after every check passes. On failure nothing
                // is written and the dialog stays open.
                m_stSettingInfoList.StartEventCode = EventCode;
                
                //終了イベントコード
                EventCode = Convert.ToInt32(textEndEventCode.Text, 16);
                m_stSettingInfoList.EndEventCode = EventCode;

                //選択イベントコードリスト登録
                EntryExcludeEventCode();

                //処理が完了してフォームを閉じる
                this.DialogResult = DialogResult.OK;
                // Closing after setting DialogResult returns OK to the caller of ShowDialog.
                Close();
            }
        }

        //Cancelボタン押下処理
        //この処理の特殊な挙動については以下url参照
        //http://msdn.microsoft.com/ja-jp/library/8sz01hx4.aspx
        private void Cancel_Click(object sender, EventArgs e)
        {
            //処理なし
            //DialogResult.Cancel が呼ばれるとフォームを閉じるようにしてある
        }

        /// <summary>
        /// Disposes components when called with disposing true, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and connects the grid and text box events to the
        /// handlers above. BuildForm replaces the grid's row count and two fixed rows set here. The
        /// Cancel button's DialogResult and the CancelButton assignment make both a click and Esc
        /// close the dialog with Cancel, which is why Cancel_Click has no body. MinimumSize is
        /// taken from the size at the end, so the dialog cannot be made smaller than its first
        /// size.
        /// </summary>
        private void InitializeComponent()
        {

            this.BottomPanel = new System.Windows.Forms.Panel();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.panelFlexGridErea = new System.Windows.Forms.Panel();
            this.FlexGrid = new Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx();
            this.TargetIpPanel = new System.Windows.Forms.Panel();
            this.labelTargetEventCode = new System.Windows.Forms.Label();
            this.labelHyphen = new System.Windows.Forms.Label();
            this.textBeginEventCode = new System.Windows.Forms.TextBox();
            this.textEndEventCode = new System.Windows.Forms.TextBox();
            this.panelFlexGridErea.SuspendLayout();
            this.BottomPanel.SuspendLayout();
            this.TargetIpPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ExcludeEventCodeSettingDialog
            // 
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();

            this.panelFlexGridErea.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right));
            this.panelFlexGridErea.Controls.Add(this.FlexGrid);
            this.panelFlexGridErea.Location = new System.Drawing.Point(14, 57);
            this.panelFlexGridErea.Name = "panelFlexGridErea";
            this.panelFlexGridErea.Size = new System.Drawing.Size(257, 202);
            this.panelFlexGridErea.TabStop = false;
            this.panelFlexGridErea.TabIndex = 0;
            // 
            // FlexGrid
            // 
            this.FlexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.FlexGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid.AutoClipboard = true;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.ColumnInfo = "10,2,0,0,0,90,Columns:";
            this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid.DrawMode = ((C1.Win.C1FlexGrid.DrawModeEnum)(C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw));
            this.FlexGrid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)((((C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.MultiCheck)
                        | C1.Win.C1FlexGrid.EditFlags.UseMnemonic)
                        | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys)
                        | C1.Win.C1FlexGrid.EditFlags.EditOnRequest));
            this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.FlexGrid.Location = new System.Drawing.Point(4, 4);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 2;
            this.FlexGrid.Rows.DefaultSize = 18;
            this.FlexGrid.Rows.Fixed = 2;
            this.FlexGrid.Cols.Count = 2;
            this.FlexGrid.Cols.DefaultSize = 170;
            this.FlexGrid.Cols.Fixed = 1;
            this.FlexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.ScrollByRowColumn;
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(457, 280);
            this.FlexGrid.TabStop = true;
            this.FlexGrid.TabIndex = 1;
            this.FlexGrid.ExtendLastCol = true;
            this.FlexGrid.Tree.Column = 0;
            this.FlexGrid.Tree.Style = ((C1.Win.C1FlexGrid.TreeStyleFlags)(((C1.Win.C1FlexGrid.TreeStyleFlags.Lines | C1.Win.C1FlexGrid.TreeStyleFlags.Symbols)
                        | C1.Win.C1FlexGrid.TreeStyleFlags.Leaf)));

            this.FlexGrid.StartEdit += new RowColEventHandler(FlexGrid_StartEdit);
            this.FlexGrid.ValidateEdit += new ValidateEditEventHandler(FlexGrid_ValidateEdit);
            this.FlexGrid.AfterEdit += new RowColEventHandler(FlexGrid_AfterEdit);
            this.FlexGrid.KeyUp += new KeyEventHandler(FlexGrid_KeyUp);
            this.FlexGrid.LeaveEdit += new RowColEventHandler(FlexGrid_LeaveEdit);
            this.FlexGrid.BeforeSelChange += new RangeEventHandler(FlexGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new RangeEventHandler(FlexGrid_AfterSelChange);

            this.BottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BottomPanel.AutoSize = true;
            this.BottomPanel.Controls.Add(this.OK);
            this.BottomPanel.Controls.Add(this.Cancel);
            this.BottomPanel.Location = new System.Drawing.Point(100, 268);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(174, 30);
            this.BottomPanel.TabStop = false;
            this.BottomPanel.TabIndex = 2;
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(0, 5);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(81, 25);
            this.OK.TabStop = true;
            this.OK.TabIndex = 3;
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(90, 5);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(81, 25);
            this.Cancel.TabStop = true;
            this.Cancel.TabIndex = 4;
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            //
            // TargetIpPanel
            //
            this.TargetIpPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.TargetIpPanel.AutoSize = true;
            this.TargetIpPanel.Controls.Add(this.labelTargetEventCode);
            this.TargetIpPanel.Controls.Add(this.labelHyphen);
            this.TargetIpPanel.Controls.Add(this.textBeginEventCode);
            this.TargetIpPanel.Controls.Add(this.textEndEventCode);
            this.TargetIpPanel.Location = new System.Drawing.Point(14, 12);
            this.TargetIpPanel.Name = "TargetIPPanel";
            this.TargetIpPanel.Size = new System.Drawing.Size(259, 39);
            this.TargetIpPanel.TabStop = false;
            this.TargetIpPanel.TabIndex = 5;
            // 
            // labelTargetEventCode
            // 
            this.labelTargetEventCode.AutoSize = true;
            this.labelTargetEventCode.Location = new System.Drawing.Point(3, 2);
            this.labelTargetEventCode.Name = "TargetIPAddress";
            this.labelTargetEventCode.Size = new System.Drawing.Size(75, 12);
            this.labelTargetEventCode.TabStop = false;
            this.labelTargetEventCode.TabIndex = 6;
            // 
            // BeginIPAddress
            //
            this.textBeginEventCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBeginEventCode.Location = new System.Drawing.Point(0, 21);
            this.textBeginEventCode.Name = "BeginIPAddress";
            this.textBeginEventCode.Size = new System.Drawing.Size(122, 15);
            this.textBeginEventCode.TabStop = true;
            this.textBeginEventCode.TabIndex = 7;
            this.textBeginEventCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.textBeginEventCode.Visible = true;
            this.textBeginEventCode.Enter += new EventHandler(EventCodeBeginEnd_Enter);
            this.textBeginEventCode.Validating += new CancelEventHandler(EventCodeBeginEnd_Validating);
            this.textBeginEventCode.KeyPress += new KeyPressEventHandler(EventCodeBeginEnd_KeyPress);
            //
            // Hyphen
            //
            this.labelHyphen.AutoSize = true;
            this.labelHyphen.Location = new System.Drawing.Point(126, 24);
            this.labelHyphen.Name = "Hyphen";
            this.labelHyphen.Size = new System.Drawing.Size(11, 12);
            this.labelHyphen.TabStop = false;
            this.labelHyphen.TabIndex = 8;
            //
            // EndIPAddress
            //
            this.textEndEventCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textEndEventCode.Location = new System.Drawing.Point(138, 21);
            this.textEndEventCode.Name = "EndIPAddress";
            this.textEndEventCode.Size = new System.Drawing.Size(122, 15);
            this.textEndEventCode.TabStop = true;
            this.textEndEventCode.TabIndex = 9;
            this.textEndEventCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.textEndEventCode.Visible = true;
            this.textEndEventCode.Enter += new EventHandler(EventCodeBeginEnd_Enter);
            this.textEndEventCode.Validating += new CancelEventHandler(EventCodeBeginEnd_Validating);
            this.textEndEventCode.KeyPress += new KeyPressEventHandler(EventCodeBeginEnd_KeyPress);
            // 
            // ExcludeEventCodeSettingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(290, 300);
            this.Controls.Add(this.panelFlexGridErea);
            this.Controls.Add(this.BottomPanel);
            this.Controls.Add(this.TargetIpPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IPFilterSettingDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.BottomPanel.ResumeLayout(false);
            this.panelFlexGridErea.ResumeLayout(false);
            this.TargetIpPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();

            //ESCキーのショートカットとして機能すればいいので、FormのButtonコントロールはCancel指定してある
            this.CancelButton = this.Cancel;

            //フォームの最小サイズは初期表示時のサイズとする
            this.MinimumSize = this.Size;
        }

    }
}
