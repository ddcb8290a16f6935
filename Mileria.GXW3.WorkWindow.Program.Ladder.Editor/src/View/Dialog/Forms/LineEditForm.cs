/*
 * Dialog that asks for a length, then draws or deletes a horizontal or vertical line in the ladder
 * grid, starting at the current cell. The caller's LineDialogParam picks one of four modes. The
 * mode sets the title, the icon, whether the stop check box is usable and the form height, and
 * UpdateParamChange and UpdateParamMove apply it again when the parameters or the cursor change.
 * On OK the text is parsed and clamped by rules for that mode: the parameter's range, scans of
 * nearby cells, or a cap of 100 for vertical lines. The result goes to m_commonControl to create
 * or delete lines, with any shift position stored in m_result; a horizontal-line entry containing
 * K goes to CreateWrapSymbol instead.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Resource.StringTable.Managed;
using LadderModel = Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts;
using System.Drawing;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    internal class LineEditForm : CircuitEditBase
    {
        #region define

        /// <summary>
        /// Client height that keeps the stop check box row visible: the box sits at y 32 with
        /// height 16, so its bottom edge is at 48.
        /// </summary>
        private const int Height_HlineEdit = 49;
        /// <summary>
        /// Client height that cuts the form off below the first row, hiding the stop check box
        /// while it is disabled for vertical modes.
        /// </summary>
        private const int Height_VlineEdit = 29;
        /// <summary>
        /// Default text for the input box, used for vertical modes and for horizontal modes when
        /// the option for a fixed first value is on.
        /// </summary>
        private const string LineEditInitializeInput = "1";
        /// <summary>
        /// Largest vertical length accepted on OK; a larger entry raises Line_VLine_Max_Error.
        /// </summary>
        private const int VLine_Max_Value = 100;
        /// <summary>
        /// A lone minus sign is treated as "no change" and returns 0 before parsing, so a
        /// half-typed negative number is not an error.
        /// </summary>
        private const string m_minus = "-";

        #endregion

        #region member

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.PictureBox m_editTypeImage;
        private System.Windows.Forms.CheckBox m_checkBoxStopSet;
        /// <summary>
        /// Created in the constructor rather than in InitializeComponent, because its concrete type
        /// depends on the dialog mode.
        /// </summary>
        private System.Windows.Forms.TextBox m_numInputArea;
        /// <summary>
        /// A check box drawn as a toggle button; its state is the "continue" setting taken from the
        /// parameter and reported back through SendChangeContinueEvent.
        /// </summary>
        private System.Windows.Forms.CheckBox m_buttonContinue;
        private System.Windows.Forms.ImageList m_buttonImageList;
        private System.Windows.Forms.ImageList m_iconImageList;
        private System.Windows.Forms.ToolTip m_toolHint;

        /// <summary>
        /// Typed view of the base class parameter; every mode-specific method reads through here,
        /// so a parameter of any other type is a programming error.
        /// </summary>
        private LineDialogParam LineParam
        {
            get
            {
                if (m_param is LineDialogParam)
                {
                    return (LineDialogParam)m_param;
                }

                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        #endregion

        #region constructor

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        internal LineEditForm(LineDialogParam param)
            : base(param)
        {
            // Only the horizontal-draw mode gets the text box that also accepts K, which OK turns
            // into a wrap symbol; both boxes allow a leading minus for leftward lengths.
            if (param.DialogType == LineDialogParam.LineDialogType.HLine)
            {
                m_numInputArea = new OnlyNumbersPlusKTextBox();
                ((OnlyNumbersPlusKTextBox)m_numInputArea).AllowNegativeNumber = true;
            }
            else
            {
                m_numInputArea = new OnlyNumbersTextBox();
                ((OnlyNumbersTextBox)m_numInputArea).AllowNegativeNumber = true;
            }
            // InitializeComponent sets properties on m_numInputArea and adds it to Controls, so
            // the box must already exist at this point.
            InitializeComponent();
            // Runs after InitializeComponent, which sets these captions to empty strings.
            InitializeSettingResource();
            SetLineEditParam();
            SetLocation(LineParam.LadderProgramRectangle, LineParam.LadderCellRectangle);
            SetInitializeInputValue();

            m_toolHint.SetToolTip(m_buttonContinue, m_resourceController.GetString(GXW3StringID.TTIP_CIRCUIT_EDIT_INPUT));
        }
        #endregion constructor

        #region method
        /// <summary>
        /// パラメータを更新した時の処理を実装します
        /// </summary>
        internal override void UpdateParamChange(DialogParamBase param)
        {
            if (!(param is LineDialogParam))
            {
                return;
            }
            // The base class applies the new parameter before SetLineEditParam reads it through
            // LineParam.
            base.UpdateParamChange(param);
            SetLineEditParam();
        }


        /// <summary>
        /// パラメータを更新した時の処理を実装します
        /// </summary>
        internal override void UpdateParamMove(DialogParamBase param)
        {
            if (!(param is LineDialogParam))
            {
                return;
            }
            // Unlike UpdateParamChange, a move also puts the dialog beside the new cell and resets
            // the input to the default for that cell.
            base.UpdateParamChange(param);
            SetLineEditParam();
            SetLocation(LineParam.LadderProgramRectangle, LineParam.LadderCellRectangle);
            SetInitializeInputValue();
            m_numInputArea.Focus();
            m_numInputArea.SelectAll();
        }

        /// <summary>
        /// 初期設定です。
        /// </summary>
        private void SetLineEditParam()
        {
            // Setting Checked here can raise m_buttonContinue_CheckedChanged, which sends the
            // change event and moves focus to the input box.
            this.m_buttonContinue.Checked = LineParam.ContinueButton;
            SetContinueButton(this.m_buttonContinue.Checked);

            // The range is computed for every mode but is only shown in the title for the two
            // horizontal modes.
            var range = GetLineEditRange();

            string drawLineableCount;
            switch (LineParam.DialogType)
            {
                case LineDialogParam.LineDialogType.HLine:
                    drawLineableCount = m_resourceController.GetString(GXW3StringID.TEX_LADDER_DIALOG_LINE_NOW_DRAW_CHARACTER_COUNT);
                    // The title template takes the signed leftmost and rightmost lengths, for
                    // example -3 and 7.
                    this.Text = string.Format(drawLineableCount, range.Item1, range.Item2);
                    this.m_editTypeImage.Image = this.m_iconImageList.Images["HLINE"];
                    SetCheckBoxStopSetVisible(true);
                    break;
                case LineDialogParam.LineDialogType.VLine:
                    this.Text = m_resourceController.GetString(GXW3StringID.TEX_LADDER_DIALOG_LINE_INPUT_VLINEND);
                    this.m_editTypeImage.Image = this.m_iconImageList.Images["VLINE"];
                    SetCheckBoxStopSetVisible(false);
                    break;
                case LineDialogParam.LineDialogType.HLineDel:
                    drawLineableCount = m_resourceController.GetString(GXW3StringID.TEX_LADDER_DIALOG_LINE_NOW_CLEAR_CHARACTER_COUNT);
                    this.Text = string.Format(drawLineableCount, range.Item1, range.Item2);
                    this.m_editTypeImage.Image = this.m_iconImageList.Images["HLINEDEL"];
                    SetCheckBoxStopSetVisible(true);
                    break;
                case LineDialogParam.LineDialogType.VLineDel:
                    this.Text = m_resourceController.GetString(GXW3StringID.TEX_LADDER_DIALOG_LINE_INPUT_VLINECLEAR);
                    this.m_editTypeImage.Image = this.m_iconImageList.Images["VLINEDEL"];
                    SetCheckBoxStopSetVisible(false);
                    break;
            }
        }

        private void SetInitializeInputValue()
        {
            switch (LineParam.DialogType)
            {
                case LineDialogParam.LineDialogType.HLine:
                case LineDialogParam.LineDialogType.HLineDel:
                    // With the option off, the default is the number of free cells to the right,
                    // so OK draws up to the next element.
                    if (m_commonControl.OptionLineEditRuleInitValue)
                    {
                        m_numInputArea.Text = LineEditInitializeInput;
                    }
                    else
                    {
                        m_numInputArea.Text = GetLengthToNextCircuitElement().ToString();
                    }
                    break;
                case LineDialogParam.LineDialogType.VLine:
                case LineDialogParam.LineDialogType.VLineDel:
                    m_numInputArea.Text = LineEditInitializeInput;
                    break;
                default:
                    break;
            }
        }

        private void SetContinueButton(bool IsChecked)
        {
            if (IsChecked)
            {
                m_buttonContinue.Image = this.m_buttonImageList.Images["continue_on"];
                m_buttonContinue.BackColor = Color.Orange;
            }
            else
            {
                m_buttonContinue.Image = this.m_buttonImageList.Images["continue_off"];
                m_buttonContinue.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// The check box is disabled and cut off by the smaller height rather than hidden, and
        /// TabStop is cleared so Tab cannot reach it.
        /// </summary>
        private void SetCheckBoxStopSetVisible(bool IsVisible)
        {
            if (IsVisible)
            {
                m_checkBoxStopSet.Enabled = true;
                m_checkBoxStopSet.TabStop = true;
                // The checked state comes back from the shared setting that
                // m_checkBoxStop_CheckedChanged writes, so the choice carries over between uses.
                m_checkBoxStopSet.Checked = m_commonControl.LineEditRuleStopSet;
                this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, Height_HlineEdit);
            }
            else
            {
                m_checkBoxStopSet.Enabled = false;
                m_checkBoxStopSet.TabStop = false;
                this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, Height_VlineEdit);
            }
        }

        /// <summary>
        /// 引くことができる線の長さを取得します。「線を引落」の場合は、現在引くことができる線の長さのすべてが
        /// 削除対象の長さとなります。
        /// </summary>
        /// <returns>引くことができる線の長さ</returns>
        private Tuple<int, int> GetLineEditRange()
        {
            // The minimum is zero or negative: the number of columns to the left of the current
            // cell. Example: start 2, current column 5 gives -3.
            int min = 0;
            if (LineParam.ColCountCanDrawLineStart <= LineParam.CellPos.Col)
            {
                min = LineParam.ColCountCanDrawLineStart - LineParam.CellPos.Col;
            }

            int max = 0;
            // Example: total 10, start 2, column 5 gives offset 3 and max 7, or 8 for a
            // PouCompositeGrid. If the offset exceeds the total, max stays 0.
            if (LineParam.CellPos.Col - LineParam.ColCountCanDrawLineStart <= LineParam.ColCountCanDrawLineTotal)
            {
                int colCountCanDrawLineTotal = LineParam.ColCountCanDrawLineTotal;

                // グリッドがPouCompositeGridの場合、表示されてはいないがバス接続領域が存在するため最大位置を１つ増やす
                if (LineParam.ViewModel.LadderModel.GetLadderBlock(LineParam.BlockID) is LadderModel.Block.PouCompositeGrid)
                {
                    colCountCanDrawLineTotal++;
                }

                max = colCountCanDrawLineTotal - (LineParam.CellPos.Col - LineParam.ColCountCanDrawLineStart);
            }

            return new Tuple<int, int>(min, max);
        }

        /// <summary>
        /// 現在カーソルのある位置（Col）から、最も近い回路部品までの距離を取得します。
        /// </summary>
        /// <remarks>
        /// 引ける限界を示す。
        /// </remarks>
        /// <returns>回路部品までの距離</returns>
        private int GetLengthToNextCircuitElement()
        {
            // Counts the current cell plus each consecutive blank or horizontal-line cell to the
            // right. Example: offset 3, total 8 checks at most 4 cells, so the result is at most
            // 5.
            int result = 0;

            int colCountCanDrawLineTotal = LineParam.ColCountCanDrawLineTotal;

            if (LineParam.ViewModel.LadderModel.GetLadderBlock(LineParam.BlockID) is LadderModel.Block.PouCompositeGrid)
            {
                colCountCanDrawLineTotal++;
            }

            // When the cursor is already at or past the last drawable column, there is nothing to
            // draw and 0 is returned.
            if (colCountCanDrawLineTotal <= LineParam.CellPos.Col - LineParam.ColCountCanDrawLineStart)
            {
                return result;
            }

            // [線を引く]で設定された範囲の最大値まで回路を検索し、
            // 最も近い回路部品までの距離を求める。
            // ビューには表示されていないが、バス接続は元データ上では１区切り分
            // 線を引くことができます。
            result++; // 最初のセルは空白セルのため、インクリメント
            for (int i = 1;
             i + (LineParam.CellPos.Col - LineParam.ColCountCanDrawLineStart) < colCountCanDrawLineTotal;
             i++)
            {
                ViewCell targetCell = m_commonControl.GetLadderViewCellRight(i);

                bool hasVLine = false;
                if (!CheckViewCellType(targetCell, true, true, out hasVLine))
                {
                    break;
                }

                // 回路部品を持つグリッドの右外であれば
                result++;
            }

            return result;
        }

        /// <summary>
        /// [線を引く]ボタンを押したときの、水平線の距離を取得します。
        /// </summary>
        /// <returns>水平線の距離</returns>
        private int GetLengthToNextConnectRight(bool isInput)
        {
            int result = 0;
            // ビューには表示されていないが、バス接続は元データ上では１区切り分
            // 線を引くことができます。
            if (LineParam.ColCountCanDrawLineTotal <= LineParam.CellPos.Col - LineParam.ColCountCanDrawLineStart)
            {
                return result;
            }

            // [線を引く]で設定された範囲の最大値まで回路を検索し、
            // 最も近い回路部品までの距離を求める。
            result++; // 最初のセルは空白セルのため、インクリメント
            for (int i = 1;
                i + (LineParam.CellPos.Col - LineParam.ColCountCanDrawLineStart) < LineParam.ColCountCanDrawLineTotal;
                i++)
            {
                ViewCell targetCell = m_commonControl.GetLadderViewCellRight(i);

                bool hasVLine = false;
                if (!CheckViewCellType(targetCell, !isInput, isInput, out hasVLine))
                {
                    break;
                }

                //垂直線があれば、ここで終了
                if (hasVLine)
                {
                    break;
                }

                // 回路部品があるグリッドの右外であれば
                result++;
            }
            return result;
        }
        /// <summary>
        /// [線を引く]ボタンを押したときの、水平線の距離を取得します。
        /// </summary>
        /// <returns>水平線の距離</returns>
        private int GetLengthToNextConnectLeft(bool isInput)
        {
            int result = 0;

            // [線を引落]で設定された範囲の最大値まで回路を検索し、
            // 最も近い回路部品までの距離を求める。
            for (int i = 1;
                 LineParam.CellPos.Col - i >= LineParam.ColCountCanDrawLineStart;
                 i++)
            {
                ViewCell targetCell = m_commonControl.GetLadderViewCellLeft(i);
                bool hasVLine = false;
                if (!CheckViewCellType(targetCell, !isInput, isInput, out hasVLine))
                {
                    break;
                }

                // 線を引く
                result++;
                // 縦線まで接続できるようにした。（Redmine#10172)
                if (hasVLine)
                {
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// A cell passes if it is a horizontal line and allowHline is set, or is blank and
        /// allowBlank is set. A null cell fails. hasVLine reports a connection on the cell's left
        /// top or left bottom even when the cell fails.
        /// </summary>
        private bool CheckViewCellType(ViewCell targetCell, bool allowHline , bool allowBlank, out bool hasVLine)
        {
            bool result = false;
            hasVLine = false;
            if (targetCell != null)
            {
                if (allowHline && targetCell is HLineViewCell)
                {
                    result = true;
                }
                else if (allowBlank && targetCell is BlankViewCell)
                {
                    result = true;
                }
                if (targetCell.IsConnectedToLeftTop || targetCell.IsConnectedToLeftBottom)
                {
                    hasVLine = true;
                }
            }
            // When the current cell is on the maximum row, every cell passes, including null
            // cells.
            if(m_commonControl.IsCurrentCellByMaxRow())
            {
                result = true;
            }
            return result;
        }
        #endregion method

        #region event process

        #region window process
        private void LineEditForm_Shown(object sender, EventArgs e)
        {
            this.m_numInputArea.Focus();
            this.m_numInputArea.SelectAll();
        }

        /// <summary>
        /// Updates the toggle's image and colour, notifies the owner, then gives focus back to the
        /// input box so typing can go on.
        /// </summary>
        private void m_buttonContinue_CheckedChanged(object sender, EventArgs e)
        {
            SetContinueButton(m_buttonContinue.Checked);
            SendChangeContinueEvent();
            // 入力欄にフォーカス
            this.m_numInputArea.Focus();
            this.m_numInputArea.SelectAll();
        }

        /// <summary>
        /// Writes to the shared m_commonControl setting, which SetCheckBoxStopSetVisible reads back
        /// the next time a horizontal mode is shown.
        /// </summary>
        private void m_checkBoxStop_CheckedChanged(object sender, EventArgs e)
        {
            m_commonControl.LineEditRuleStopSet = m_checkBoxStopSet.Checked;
        }

        private void m_Button_cancel_Click(object sender, EventArgs e)
        {
            m_result.Result = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Close is reached only when no exception is thrown. An invalid or over-limit entry shows
        /// a message and leaves the dialog open for another try. A computed length of 0 still
        /// closes the dialog with OK.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // K is matched without regard to case, by upper-casing with the application's
                // current culture.
                if (LineParam.DialogType == LineDialogParam.LineDialogType.HLine
                    && -1 != m_numInputArea.Text.ToUpper(GXW3CultureInfo.CurrentCulture).IndexOf("K"))
                {
                    m_result.ShiftPos = m_commonControl.CreateWrapSymbol(m_numInputArea.Text);
                }
                else
                {
                    EditLine();
                }

                m_result.Result = DialogResult.OK;
                this.Close();
            }
            catch (OutOfMemoryException outOfMemory)
            {
                LDEditorErrorMessage.ShowErrorMessage(outOfMemory);
            }
            catch (LDSystemException ldSystemException)
            {
                LDEditorErrorMessage.ShowErrorMessage(ldSystemException);
            }
            catch (LDApplicationException LDApplicationException)
            {
                LDEditorErrorMessage.ShowErrorMessage(LDApplicationException);
            }
            catch (System.Exception ex)
            {
                ShowMessage(ex);
            }
        }

        /// <summary>
        /// KeyPreview is on, so this runs before the focused control sees the key; cell-move keys
        /// are forwarded before input filtering.
        /// </summary>
        private void LineEditForm_KeyDown(object sender, KeyEventArgs e)
        {
            SendMoveCurrectCellEvent(e);

            // 数値欄にフォーカスがあるときは数値、バックスペース、delete のみ受け付ける
            if (m_numInputArea.Focused)
            {
                // When the input box has focus, keys outside m_KeyValue are marked handled unless
                // Ctrl is held, so Ctrl shortcuts still work.
                if (!e.Control && !m_KeyValue.Contains(e.KeyValue))
                {
                    e.Handled = true;
                }
            }

            SendKeyDownEvent(e);
        }

        #endregion

        #region data process

        #region lineedit
        private void EditLine()
        {
            // A result of 0 makes no edit, for example a lone minus sign or a horizontal length
            // clamped to nothing.
            int lineNum = CalculateEditLine();

            if (lineNum == 0)
            {
                return;
            }

            switch (LineParam.DialogType)
            {
                case LineDialogParam.LineDialogType.HLine:
                    // CreateLine takes the vertical count first and the horizontal count second;
                    // only draw modes store a shift position, and delete modes leave ShiftPos
                    // unchanged.
                    m_result.ShiftPos = m_commonControl.CreateLine(0, lineNum);
                    break;
                case LineDialogParam.LineDialogType.VLine:
                    m_result.ShiftPos = m_commonControl.CreateLine(lineNum, 0);
                    break;
                case LineDialogParam.LineDialogType.HLineDel:
                    m_commonControl.DeleteLine(0, lineNum);
                    break;
                case LineDialogParam.LineDialogType.VLineDel:
                    m_commonControl.DeleteLine(lineNum, 0);
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// [線を引く]ボタンを押した際の処理を実装します。
        /// </summary>
        /// <returns>戻り値</returns>
        private int CalculateEditLine()
        {
            int lineEditNum = 0;

            if (m_minus == m_numInputArea.Text)
            {
                return 0;
            }

            // Empty or non-numeric text, or a number out of int range, fails TryParse and is
            // reported through the OK handler.
            if (!int.TryParse(m_numInputArea.Text, out lineEditNum))
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.INVALID_INPUT_WORDS);
            }

            // [線を引く]または[線を引落]ボタンを押したときの「現在セルの列」「現在セル以降引くことのできる線の長さ」「現在セル以降削除することができる線の長さ」を取得する。
            switch (LineParam.DialogType)
            {
                case LineDialogParam.LineDialogType.VLine:
                case LineDialogParam.LineDialogType.VLineDel:
                    lineEditNum = CalculateEditLineVLine(lineEditNum);
                    break;
                case LineDialogParam.LineDialogType.HLine:
                case LineDialogParam.LineDialogType.HLineDel:
                    lineEditNum = CalculateEditLineHLine(lineEditNum);
                    break;
                default:
                    return 0;
            }

            return lineEditNum;
        }

        private int CalculateEditLineVLine(int lineEditNum)
        {
            // Negative vertical lengths are treated as 0 rather than as an upward line.
            if (0 > lineEditNum)
            {
                return 0;
            }
            if (VLine_Max_Value < lineEditNum)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.Line_VLine_Max_Error);
            }
            return lineEditNum;
        }
        private int CalculateEditLineHLine(int lineEditNum)
        {
            // With stop checked, the sign sets the direction and the length is cut to the
            // connectable run on that side. Example: -5 with 3 connectable on the left becomes -3,
            // and 7 with 4 on the right becomes 4. Zero passes through unchanged.
            if (m_checkBoxStopSet.Checked)
            {
                // 入力値が0未満の場合は左側の接続可能な長さを取得
                if (0 > lineEditNum)
                {
                    // 左方向の接続可能な長さ
                    bool isInput = LineParam.DialogType == LineDialogParam.LineDialogType.HLine;
                    int connectableIn =  GetLengthToNextConnectLeft(isInput);
                    if (connectableIn < -1 * lineEditNum)
                    {
                        // 入力値の絶対値より接続可能長が小さければ、接続可能長で代入
                        lineEditNum = -1 * connectableIn;
                    }
                }
                // 入力値が0より大きい場合は右側の接続可能な長さを取得
                else if (0 < lineEditNum)
                {
                    // 右方向の接続可能な長さ
                    bool isInput = LineParam.DialogType == LineDialogParam.LineDialogType.HLine;
                    int cnnectableOut =  GetLengthToNextConnectRight(isInput);
                    if (cnnectableOut < lineEditNum)
                    {
                        // 入力値より接続可能長が小さければ、接続可能長で代入
                        lineEditNum = cnnectableOut;
                    }
                }
            }
            else
            {
                // Without stop, the value is clamped to the range shown in the title. Example:
                // with range (-3, 7), -5 becomes -3 and 9 becomes 7.
                var range = GetLineEditRange();

                if (range.Item1 > lineEditNum)
                {
                    // 指定最大値は満たしている
                    lineEditNum = range.Item1;
                }
                else if (range.Item2 < lineEditNum)
                {
                    // 指定最小値は満たしている
                    lineEditNum = range.Item2;
                }
            }
            return lineEditNum;
        }
        #endregion lineedit
        #endregion data process

        private void InitializeSettingResource()
        {
            this.m_buttonOK.Text = m_resourceController.GetString(GXW3StringID.BTN_CMN_OK);
            this.m_buttonCancel.Text = m_resourceController.GetString(GXW3StringID.BTN_CMN_CANCEL);
            this.m_checkBoxStopSet.Text = m_resourceController.GetString(GXW3StringID.TEX_LADDER_DIALOG_LINE_SWITCH_STOP);
        }

        #endregion event process

        #region designer

        /// <summary>
        /// Releases the image lists and tooltip owned by components before the base form disposes
        /// its controls.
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
        /// The key names given to the image lists here must match the strings used in
        /// SetContinueButton and SetLineEditParam. AcceptButton and CancelButton let Enter trigger
        /// OK and Esc trigger Cancel. The input box is configured here but created in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LineEditForm));
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_editTypeImage = new System.Windows.Forms.PictureBox();
            this.m_checkBoxStopSet = new System.Windows.Forms.CheckBox();
            this.m_buttonContinue = new System.Windows.Forms.CheckBox();
            this.m_buttonImageList = new System.Windows.Forms.ImageList(this.components);
            this.m_iconImageList = new System.Windows.Forms.ImageList(this.components);
            this.m_toolHint = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_editTypeImage)).BeginInit();
            this.SuspendLayout();
            //
            // m_buttonOK
            //
            this.m_buttonOK.Location = new System.Drawing.Point(108, 3);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(61, 25);
            this.m_buttonOK.TabIndex = 1;
            this.m_buttonOK.Text = "";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            //
            // m_buttonCancel
            //
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(171, 3);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.Text = "";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_Button_cancel_Click);
            //
            // m_editTypeImage
            //
            this.m_editTypeImage.Location = new System.Drawing.Point(29, 3);
            this.m_editTypeImage.Name = "m_editTypeImage";
            this.m_editTypeImage.Size = new System.Drawing.Size(23, 23);
            this.m_editTypeImage.TabIndex = 0;
            this.m_editTypeImage.TabStop = false;
            //
            // m_checkBoxStopSet
            //
            this.m_checkBoxStopSet.AutoSize = true;
            this.m_checkBoxStopSet.Location = new System.Drawing.Point(29, 32);
            this.m_checkBoxStopSet.Name = "m_checkBoxStopSet";
            this.m_checkBoxStopSet.Size = new System.Drawing.Size(178, 16);
            this.m_checkBoxStopSet.TabIndex = 4;
            this.m_checkBoxStopSet.Text = "";
            this.m_checkBoxStopSet.UseVisualStyleBackColor = true;
            this.m_checkBoxStopSet.CheckedChanged += new System.EventHandler(this.m_checkBoxStop_CheckedChanged);
            //
            // m_buttonContinue
            //
            this.m_buttonContinue.Appearance = System.Windows.Forms.Appearance.Button;
            this.m_buttonContinue.BackColor = System.Drawing.SystemColors.Control;
            this.m_buttonContinue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_buttonContinue.ImageIndex = 0;
            this.m_buttonContinue.Location = new System.Drawing.Point(3, 3);
            this.m_buttonContinue.Name = "m_buttonContinue";
            this.m_buttonContinue.Size = new System.Drawing.Size(23, 23);
            this.m_buttonContinue.TabIndex = 3;
            this.m_buttonContinue.UseVisualStyleBackColor = false;
            this.m_buttonContinue.CheckedChanged += new System.EventHandler(this.m_buttonContinue_CheckedChanged);
            //
            // m_numInputArea
            //
            this.m_numInputArea.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.m_numInputArea.Location = new System.Drawing.Point(55, 5);
            this.m_numInputArea.Name = "m_numInputArea";
            this.m_numInputArea.Size = new System.Drawing.Size(50, 19);
            this.m_numInputArea.TabIndex = 0;
            //
            // m_buttonImageList
            //
            this.m_buttonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_buttonImageList.ImageStream")));
            this.m_buttonImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_buttonImageList.Images.SetKeyName(0, "continue_off");
            this.m_buttonImageList.Images.SetKeyName(1, "continue_on");
            //
            // m_iconImageList
            //
            this.m_iconImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_iconImageList.ImageStream")));
            this.m_iconImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_iconImageList.Images.SetKeyName(0, "HLINE");
            this.m_iconImageList.Images.SetKeyName(1, "HLINEDEL");
            this.m_iconImageList.Images.SetKeyName(2, "VLINE");
            this.m_iconImageList.Images.SetKeyName(3, "VLINEDEL");
            //
            // LineEditForm
            //
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(250, 53);
            this.Controls.Add(this.m_buttonContinue);
            this.Controls.Add(this.m_numInputArea);
            this.Controls.Add(this.m_checkBoxStopSet);
            this.Controls.Add(this.m_editTypeImage);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LineEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "";
            this.Shown += new System.EventHandler(this.LineEditForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LineEditForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.m_editTypeImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion designer
    }
}
