/*
 * Implements a modal dialog for editing a device-comment setting: a read-only comment name, a
 * virtual-mode grid of device type, first-number and last-number rows, and a comment-length box.
 * Initialize must run before the dialog is shown, because it builds the DeviceCommentSettingData
 * model that the grid reads through CellValueNeeded and writes through CellValuePushed. Every cell
 * check goes through one CellValidating routine, called from the grid's validating event, the
 * Enter-key handler and OnClosing; it stores its result in m_errorID, which CellEndEdit shows and
 * OnClosing tests. OK saves through the model and marks the project entity unsaved, while a
 * cancelled close asks for confirmation when the model reports changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using System.Globalization;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// デバイスコメント設定ダイアログ
    /// </summary>
    public class CommentSettingDlg : Form
    {
        #region メンバー変数

        /// <summary>
        /// デバイスコメント設定データ
        /// </summary>
        private DeviceCommentSettingData model;

        /// <summary>
        /// エラーメッセージID
        /// </summary>
        private GXW3StringID m_errorID = GXW3StringID.INVALID_DATA;

        #endregion

        /// <summary>
        /// 動作種別プロパティ
        /// </summary>
        protected Mode m_iMode;

        /// <summary>
        /// Id of the setting entity; Initialize passes it to the model, and SetUnsavedStateFlag
        /// later uses it to find that entity again through EntityProvider.
        /// </summary>
        private ulong m_settingId;

        /// <summary>
        /// 読込/書込制御クラスのインスタンス
        /// </summary>
        private IPcReadWriteCtrl m_pcReadWriteCtrl = null;
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CommentSettingDlg()
        {
            // Only builds the controls; captions, the model and the row count are set in
            // Initialize, so the dialog is not ready until Initialize has returned true.
            this.InitializeComponent();
        }

        #endregion

        #region 公開メソッド
        
        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="dataname">PLC系列名</param>
        /// <returns></returns>
        public bool Initialize(Mode mode, string dataname, ulong settingId, IPcReadWriteCtrl pcReadWriteCtrl)
        {

            // Stored before anything can fail, so mode and id are kept even when Initialize
            // returns false.
            m_iMode = mode;
            m_settingId = settingId;

            // The designer leaves the captions and column headers empty, so each one is filled
            // here from the string table.
            this.Text = PLCDataOperationMessage.Instance.GetString(GXW3StringID.IDS_OLOP_PLCDataOperation_COMMENTSETTING_TITLE);
            this.label_CommentName.Text = PLCDataOperationMessage.Instance.GetString(GXW3StringID.IDS_OLOP_PLCDataOperation_COMMENTSETTING_NAME);
            this.label_DeviceRange.Text = PLCDataOperationMessage.Instance.GetString(GXW3StringID.IDS_OLOP_PLCDataOperation_COMMENTSETTING_DEVICERANGE_INSTRUCTION);
            this.groupBox_DeviceRange.Text = PLCDataOperationMessage.Instance.GetString(GXW3StringID.IDS_OLOP_PLCDataOperation_COMMENTSETTING_DEVICERANGE);
            this.groupBox_CommentForm.Text = PLCDataOperationMessage.Instance.GetString(GXW3StringID.IDS_OLOP_PLCDataOperation_COMMENTSETTING_COMMENTFORM);
            this.label_CommentLength.Text = PLCDataOperationMessage.Instance.GetString(GXW3StringID.IDS_OLOP_PLCDataOperation_COMMENTSETTING_COMMENTLENGTH);
            this.label_CommentType.Text = PLCDataOperationMessage.Instance.GetString(GXW3StringID.IDS_OLOP_PLCDataOperation_COMMENTSETTING_COMMENTTYPE);
            this.btn_OK.Text = PLCDataOperationMessage.Instance.GetString(GXW3StringID.IDS_OLOP_PLCDataOperation_COMMON_CTRL_BTN_OK);
            this.btn_Cancel.Text = PLCDataOperationMessage.Instance.GetString(GXW3StringID.IDS_OLOP_PLCDataOperation_COMMON_CTRL_BTN_CANCEL);
            this.column_DeviceName.HeaderText = PLCDataOperationMessage.Instance.GetString(GXW3StringID.IDS_OLOP_PLCDataOperation_COMMENTSETTING_DEVICE_NAME);
            this.column_FirstDeviceNumber.HeaderText = PLCDataOperationMessage.Instance.GetString(GXW3StringID.IDS_OLOP_PLCDataOperation_COMMENTSETTING_FIRST_DEVICE_NUMBER);
            this.column_LastDeviceNumber.HeaderText = PLCDataOperationMessage.Instance.GetString(GXW3StringID.IDS_OLOP_PLCDataOperation_COMMENTSETTING_LAST_DEVICE_NUMBER);
        
            // Only ArgumentNullException is turned into a false return; any other exception from
            // the model or the font change propagates to the caller.
            try
            {
                m_pcReadWriteCtrl = pcReadWriteCtrl;
                model = new DeviceCommentSettingData(dataname, settingId, pcReadWriteCtrl);
                // Runs only after the model was built, so a failed model leaves the form's fonts
                // untouched.
                m_pcReadWriteCtrl.ChangeFontInControl(this);
            }
            catch (ArgumentNullException)
            {
                // seriesIDがINVALIDだった場合
                // メッセージを出す必要はない。
                return false;
            }

            // The comment name is display only; the designer makes this box ReadOnly with no tab
            // stop.
            this.txt_CommentName.Text = model.CommentName;

            // The grid runs in virtual mode with no data source, so the row count must come from
            // the model's table, and it stays fixed because adding and deleting rows are disabled
            // in the designer.
            this.grid_DeviceRange.AutoGenerateColumns = false;
            this.grid_DeviceRange.RowCount = model.DeviceRangeTable.Rows.Count;
            this.grid_DeviceRange.DefaultCellStyle.DataSourceNullValue = DBNull.Value;

            // These names are not real data bindings; CellValueNeeded and CellValuePushed hand
            // them to model.GetValue and model.SetValue as the column key.
            this.column_DeviceName.DataPropertyName = "DeviceType";
            this.column_FirstDeviceNumber.DataPropertyName = "FirstDevNo";
            this.column_LastDeviceNumber.DataPropertyName = "LastDevNo";

            // コメント設定形式編集不可
            if (mode == Mode.Read || mode == Mode.MemCardWrite)
            {
                this.txt_CommentLength.Text = model.CommentLengthText;
            }
            else
            {
                // The TextChanged and Validating handlers of the length box are still attached,
                // but a disabled group keeps the user from typing into it.
                this.groupBox_CommentForm.Enabled = false;
            }

            return true;
        }            
        
        #endregion

        #region 内部メソッド

        /// <summary>
        /// OKボタン押下
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            // When the model reports no change, nothing is saved and the project flag is left
            // alone; the dialog just closes with OK.
            if (model.IsChanged())
            {
                // エラー時の項目を格納
                int tempErrorColIndex = -1;
                // Both indexes start at -1 so that "no cell to point at" can be told apart from a
                // real cell position.
                int tempErrorRowIndex = -1;

                // チェック
                GXW3StringID iMessageID = this.model.SaveDeviceCommentSetting(out tempErrorColIndex, out tempErrorRowIndex);

                //エラー時の処理
                if (iMessageID != GXW3StringID.INVALID_DATA)
                {
                    // On error the dialog stays open, since the method returns before DialogResult
                    // is set.
                    MessageBox.Show(PLCDataOperationMessage.Instance.GetString(iMessageID),
                        PLCDataOperationMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // A comment-length error is reported against the text box, so the grid
                    // selection is left unchanged.
                    if (iMessageID == GXW3StringID.IDS_OLOP_PLCDataOperation_COMMENTSETTING_ERROR_COMMENT_LENGTH)
                    {
                        this.txt_CommentLength.Focus();
                        return;
                    }

                    // The cell is selected only when the save reported both a row and a column.
                    if (tempErrorColIndex >= 0 && tempErrorRowIndex >= 0)
                    {
                        this.grid_DeviceRange.CurrentCell = this.grid_DeviceRange.Rows[tempErrorRowIndex].Cells[tempErrorColIndex];
                        this.grid_DeviceRange.Focus();
                    }

                    return;
                }
                else
                {
                    //変更フラグのセット
                    SetUnsavedStateFlag();
                }
            }
            // Setting OK before Close means OnClosing skips its Cancel-only checks and the
            // confirmation prompt.
            DialogResult = DialogResult.OK;
            Close();
            // After this call the form and its child controls are disposed; only the OK path does
            // this here.
            this.Dispose(true); // #96 : ダイアログを閉じたら、リソースを解放するように修正。
        }

        /// <summary>
        /// プロジェクトの変更フラグをセットします。
        /// </summary>
        private void SetUnsavedStateFlag()
        {
            // Uses a fresh EntityProvider disposed at the end of the using block; if no element
            // has this id, nothing is marked. A non-null element of another type would make the
            // cast throw.
            IDeviceCommentSettingData setting = null;
            using (EntityProvider provider = new EntityProvider())
            {
                setting = (IDeviceCommentSettingData)provider.FindElement(m_settingId);
                if (setting != null)
                {
                    setting.SetUnsavedStateFlag(true);
                }
            }
        }

        /// <summary>
        /// 終了時処理
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Only closes whose result is Cancel are checked; Esc reaches this path through
            // CancelButton, which is set to btn_Cancel.
            if (this.DialogResult == DialogResult.Cancel)
            {
                // 内部セルを編集中の場合
                if (this.grid_DeviceRange.IsCurrentCellInEditMode)
                {
                    // Editモードを終了
                    Boolean iIsCancel = e.Cancel;
                    // A value still being typed has not passed the grid's own validation yet, so
                    // it is checked here; the ref result is ignored and m_errorID alone decides
                    // whether the close is stopped.
                    this.CellValidating(this.grid_DeviceRange,
                        this.grid_DeviceRange.CurrentCell.RowIndex, this.grid_DeviceRange.CurrentCell.ColumnIndex,
                        this.grid_DeviceRange.CurrentCell.EditedFormattedValue.ToString(), ref iIsCancel);

                    // エラーならば終了キャンセル
                    if (this.m_errorID != GXW3StringID.INVALID_DATA)
                    {
                        e.Cancel = true;
                    }
                }

                // キャンセルされていなければ
                if (!e.Cancel)
                {
                    // 情報が変更されていれば
                    if (this.model.IsChanged() && DialogResult.No == MessageBox.Show(PLCDataOperationMessage.Instance.GetString(GXW3StringID.IDS_OLOP_PLCDataOperation_QUESTION_REGISTER_MES), PLCDataOperationMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                    {
                        //メッセージで[いいえ]を押されたら、キャンセル処理を実行する
                        e.Cancel = true;
                    }
                }
            }
            // Called on every path, so Closing subscribers also see a cancellation set above.
            base.OnClosing(e);
        }

        private void grid_DeviceRange_CellValidating(object sender,
            DataGridViewCellValidatingEventArgs e)
        {
            // Event-args properties cannot be passed by ref, so the flag is copied into a local
            // and written back afterwards.
            Boolean iIsCancel = e.Cancel;
            this.CellValidating((DataGridView)sender, e.RowIndex, e.ColumnIndex,
                e.FormattedValue.ToString(), ref iIsCancel);
            e.Cancel = iIsCancel;
        }

        /// <summary>
        /// Cell値検査
        /// </summary>
        private void CellValidating(DataGridView dgv,
            Int32 iRowIndex, Int32 iColumnIndex, String szFormattedValue, ref Boolean bCancel)
        {
            // Cleared at the start of every call, so an error from an earlier cell can neither
            // block closing nor be shown again by CellEndEdit.
            m_errorID = GXW3StringID.INVALID_DATA;

            // When the cell is not being edited, for example when the user only moves across it,
            // the check passes without looking at the value.
            if (!dgv.IsCurrentCellInEditMode)
            {
                return;
            }

            // Starts at the edited column; the checks may move it to another column whose stored
            // value must then be reset below.
            Int32 iInvalidColumnIndex = iColumnIndex;

            if (this.column_DeviceName.Index == iColumnIndex)
            {
                // A type change re-checks both numbers against the new, normalized type, so
                // numbers that were valid under the old type can now fail and point the error at
                // their own column.
                this.m_errorID = CellValidating_DeviceType(dgv, iColumnIndex, iRowIndex, szFormattedValue.ToString(), ref iInvalidColumnIndex);

                if (this.m_errorID == GXW3StringID.INVALID_DATA)
                {
                    String deviceType = this.model.NormalizeDeviceType(szFormattedValue.ToString());
                    String first = dgv.Rows[iRowIndex].Cells[this.column_FirstDeviceNumber.Index].FormattedValue.ToString();
                    String last = dgv.Rows[iRowIndex].Cells[this.column_LastDeviceNumber.Index].FormattedValue.ToString();

                    this.m_errorID = CellValidating_DeviceNumber(dgv, deviceType, first, last, ref iInvalidColumnIndex);
                }
            }
            else if (this.column_FirstDeviceNumber.Index == iColumnIndex)
            {
                // For a number column the edited text comes from the argument, while the type and
                // the other bound are read from the cells as currently displayed.
                String deviceType = dgv.Rows[iRowIndex].Cells[this.column_DeviceName.Index].FormattedValue.ToString();
                String first = szFormattedValue.ToString();
                String last = dgv.Rows[iRowIndex].Cells[this.column_LastDeviceNumber.Index].FormattedValue.ToString();

                this.m_errorID = CellValidating_DeviceNumber(dgv, deviceType, first, last, ref iInvalidColumnIndex);
            }
            else if (this.column_LastDeviceNumber.Index == iColumnIndex)
            {
                String deviceType = dgv.Rows[iRowIndex].Cells[this.column_DeviceName.Index].FormattedValue.ToString();
                String first = dgv.Rows[iRowIndex].Cells[this.column_FirstDeviceNumber.Index].FormattedValue.ToString();
                String last = szFormattedValue.ToString();

                this.m_errorID = CellValidating_DeviceNumber(dgv, deviceType, first, last, ref iInvalidColumnIndex);
            }

            // エラー発生時
            if (this.m_errorID != GXW3StringID.INVALID_DATA)
            {
                // Revertソース
                if (iInvalidColumnIndex != iColumnIndex)
                {
                    dgv.Rows[iRowIndex].Cells[iInvalidColumnIndex].Value = dgv.Columns[iInvalidColumnIndex].DefaultCellStyle.DataSourceNullValue;
                }
                // Ends the edit and cancels validation together; CellEndEdit then shows the
                // message stored in m_errorID.
                dgv.EndEdit();
                bCancel = true;
            }
        }

        /// <summary>
        /// DeviceType検査
        /// </summary>
        private GXW3StringID CellValidating_DeviceType(DataGridView dgv, Int32 columnIndex, Int32 rowIndex, String deviceType,
            ref Int32 errorColIndex)
        {
            // Returns INVALID_DATA both for an empty type and for one the model recognises.
            GXW3StringID iMessageID = GXW3StringID.INVALID_DATA;

            // An empty type is not an error: it clears both number cells, and CellFormatting then
            // paints them gray.
            if (String.IsNullOrEmpty(deviceType))
            {
                // 値が空白ならば始点numberと終了number、終了number設定(空白)
                dgv.Rows[rowIndex].Cells[this.column_FirstDeviceNumber.Index].Value = dgv.Columns[this.column_FirstDeviceNumber.Index].DefaultCellStyle.DataSourceNullValue;
                dgv.Rows[rowIndex].Cells[this.column_LastDeviceNumber.Index].Value = dgv.Columns[this.column_LastDeviceNumber.Index].DefaultCellStyle.DataSourceNullValue;
            }
            else if (String.IsNullOrEmpty(model.NormalizeDeviceType(deviceType)))
            {
                // 値がDeviceTypeに該当しない文字列ならばエラー返却
                errorColIndex = 0;
                iMessageID = GXW3StringID.IDS_OLOP_PLCDataOperation_ERROR_UNKNOWN_DEVICE;
                // 入力値を空にして終了(新規でなければRevert)
                DataGridViewTextBoxEditingControl tempEditingControl = dgv.EditingControl as DataGridViewTextBoxEditingControl;
                if (tempEditingControl != null)
                {
                    tempEditingControl.Clear();
                }

                // 値がDeviceTypeに該当しない文字列ならば始点numberと終了number、終了number設定(NULL)
                dgv.Rows[rowIndex].Cells[this.column_FirstDeviceNumber.Index].Value = dgv.Columns[this.column_FirstDeviceNumber.Index].DefaultCellStyle.DataSourceNullValue;
                dgv.Rows[rowIndex].Cells[this.column_LastDeviceNumber.Index].Value = dgv.Columns[this.column_LastDeviceNumber.Index].DefaultCellStyle.DataSourceNullValue;
            }

            // 進数表示に問題が残るため無効化を毎回行わせる
            dgv.InvalidateCell(dgv.Rows[rowIndex].Cells[this.column_FirstDeviceNumber.Index]);
            dgv.InvalidateCell(dgv.Rows[rowIndex].Cells[this.column_LastDeviceNumber.Index]);

            return iMessageID;
        }

        /// <summary>
        /// DeviceNumber検査
        /// </summary>
        private GXW3StringID CellValidating_DeviceNumber(DataGridView dgv,
            String deviceType, String first, String last, ref Int32 errorColIndex)
        {
            // The checks run in order: first number, last number, then first not greater than
            // last; the first failure skips the rest, and an empty number skips its own
            // conversion.
            GXW3StringID iMessageID = GXW3StringID.INVALID_DATA;

            // エラーを発生させている列番号
            Int32 invalidColIndex = errorColIndex;

            DeviceSet firstDevice = null;
            if (!String.IsNullOrEmpty(first))
            {
                // A null result means the text is not a valid number for this device type; the
                // meaning of the third argument is left to the model.
                firstDevice = this.model.CnvToDevice(deviceType, first, true);
                if (firstDevice == null)
                {
                    // 始点数字が設定されていていて、始点数字が該当しない文字列ならばエラー返却（DeviceType+始点数字で検索できません)
                    invalidColIndex = this.column_FirstDeviceNumber.Index;
                    iMessageID = GXW3StringID.IDS_OLOP_PLCDataOperation_ERROR_UNKNOWN_DEVICE_NUMBER;
                }
            }

            DeviceSet lastDevice = null;
            if (iMessageID == GXW3StringID.INVALID_DATA)
            {
                if (!String.IsNullOrEmpty(last))
                {
                    lastDevice = this.model.CnvToDevice(deviceType, last, true);
                    if (lastDevice == null)
                    {
                        // 終点数字が設定されていて、終点数字が該当しない文字列ならばエラー返却（DeviceType+終点数字で検索できません)
                        invalidColIndex = this.column_LastDeviceNumber.Index;
                        iMessageID = GXW3StringID.IDS_OLOP_PLCDataOperation_ERROR_UNKNOWN_LAST_DEVICE_NUMBER;
                    }
                }
            }

            if (iMessageID == GXW3StringID.INVALID_DATA)
            {
                // The order check needs both bounds, so a row with only one number filled in
                // passes it.
                if ((firstDevice != null) && (lastDevice != null))
                {
                    // 始点数字＞終点数字ならばエラー返却(始点number＞終点numberであることが必要です。始点number と終点number を入力して下さい)
                    // 大小判定
                    if (firstDevice.NoSet.DevNo > lastDevice.NoSet.DevNo)
                    {
                        invalidColIndex = this.column_FirstDeviceNumber.Index;
                        iMessageID = GXW3StringID.IDS_OLOP_PLCDataOperation_ERROR_FIRST_LAST_RELATION;
                    }
                }
            }

            //編集中の列でエラー発生時
            if (errorColIndex == invalidColIndex && iMessageID != GXW3StringID.INVALID_DATA)
            {
                DataGridViewTextBoxEditingControl tempEditingControl = dgv.EditingControl as DataGridViewTextBoxEditingControl;
                if (tempEditingControl != null)
                {
                    tempEditingControl.Clear();
                }
            }

            // Always written back; with no error it keeps the value it came in with.
            errorColIndex = invalidColIndex;
            
            return iMessageID;
        }

        /// <summary>
        /// Cell編集開始イベント処理
        /// </summary>
        private void grid_DeviceRange_CellBeginEdit(object sender,
            DataGridViewCellCancelEventArgs e)
        {
            // 始点もしくは終点列が入力不可(グレー表示)範囲ならば編集不可
            if ((this.column_FirstDeviceNumber.Index == e.ColumnIndex) ||
                (this.column_LastDeviceNumber.Index == e.ColumnIndex))
            {
                // Only the two number columns can be locked per row; the device-name column stays
                // editable on every row.
                if (this.model.IsRowReadOnly(e.RowIndex))
                {
                    e.Cancel = true;
                }
            }

        }

        /// <summary>
        /// Cell編集終了イベント処理
        /// </summary>
        private void grid_DeviceRange_CellEndEdit(object sender,
            DataGridViewCellEventArgs e)
        {
            // Shows the message for the error stored by the most recent validation, after the grid
            // has left edit mode.
            if (this.m_errorID != GXW3StringID.INVALID_DATA)
            {
                //The entered value is invalid.
                MessageBox.Show(PLCDataOperationMessage.Instance.GetString(m_errorID),
                    PLCDataOperationMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void grid_DeviceRange_CellParsing(object sender,
            DataGridViewCellParsingEventArgs e)
        {
            // Turns the typed text into the value the grid pushes to the model through
            // CellValuePushed.
            if ((this.column_FirstDeviceNumber.Index == e.ColumnIndex) ||
                (this.column_LastDeviceNumber.Index == e.ColumnIndex))
            {
                // Hex rows are normalised. Example: "0ff" parses to 255 and is stored as "FF".
                // Text that is not hex leaves ParsingApplied false, so the grid falls back to its
                // default parsing.
                if (this.model.IsHex(e.RowIndex))
                {
                    UInt64 value = 0;
                    //16進の場合
                    if (UInt64.TryParse(e.Value.ToString(), NumberStyles.HexNumber, null, out value))
                    {
                        e.Value = value.ToString("X");
                        e.ParsingApplied = true;
                    }
                    else
                    {
                        e.ParsingApplied = false;
                    }

                }

                // This is a separate check, not an else branch; for octal rows any non-empty text
                // is accepted as typed, without parsing.
                if (this.model.IsOct(e.RowIndex))
                {
                    String s = (String)e.Value;
                    if (!String.IsNullOrEmpty(s))
                    {
                        e.Value = s;
                        e.ParsingApplied = true;
                    }
                }
            }
            else if (this.column_DeviceName.Index == e.ColumnIndex)
            {
                // Device names are replaced by the model's normalised form, and only when that
                // form differs from the typed text.
                String originalValue = e.Value.ToString();
                String newValue = this.model.NormalizeDeviceType(originalValue);

                if (originalValue != newValue)
                {
                    e.Value = newValue;
                    e.ParsingApplied = true;
                }
            }
        }

        /// <summary>
        /// セル編集開始イベント処理
        /// </summary>
        private void grid_DeviceRange_EditingControlShowing(object sender,
            DataGridViewEditingControlShowingEventArgs e)
        {
            // The editing control is reused between cells, so the letter casing and the key
            // handler are set again every time an editor opens.
            DataGridViewTextBoxEditingControl editingControl = e.Control as DataGridViewTextBoxEditingControl;

            if (editingControl != null)
            {
                DataGridView dgv = (DataGridView)sender;

                if (this.column_DeviceName.Index == dgv.CurrentCell.ColumnIndex)
                {
                    // Only device names are forced to upper case while typing; number cells keep
                    // the case the user types, and hex parsing later prints them in upper case.
                    editingControl.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
                }
                else
                {
                    editingControl.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
                }

                // Removing before adding keeps one subscription on the reused control; with the
                // three columns added in InitializeComponent, it is then attached for each of
                // them.
                editingControl.PreviewKeyDown -= new PreviewKeyDownEventHandler(this.grid_DeviceRange_PreviewKeyDown);


                if ((this.column_DeviceName.Index == dgv.CurrentCell.ColumnIndex) ||
                    (this.column_FirstDeviceNumber.Index == dgv.CurrentCell.ColumnIndex) ||
                    (this.column_LastDeviceNumber.Index == dgv.CurrentCell.ColumnIndex))
                {
                    editingControl.PreviewKeyDown += new PreviewKeyDownEventHandler(this.grid_DeviceRange_PreviewKeyDown);
                }
            }
        }

        private void grid_DeviceRange_PreviewKeyDown(Object sender, PreviewKeyDownEventArgs e)
        {
            // Enter runs the same check as the grid's validation, then commits and moves on: from
            // the last-number column to the next row's device name, except on the final row, and
            // from any other column one cell to the right.
            if (Keys.Return == e.KeyCode)
            {
                Boolean iIsCancel = false;
                this.CellValidating(this.grid_DeviceRange,
                    this.grid_DeviceRange.CurrentCell.RowIndex, this.grid_DeviceRange.CurrentCell.ColumnIndex,
                    (String)this.grid_DeviceRange.CurrentCell.EditedFormattedValue, ref iIsCancel);

                // Read after validation, because a failed check clears the editor and changes this
                // text.
                String formattedValue = (String)this.grid_DeviceRange.CurrentCell.EditedFormattedValue;

                // エラーがなければ
                if (!iIsCancel)
                {
                    // The edit is ended both before and after the direct Value assignment; in
                    // virtual mode that assignment reaches the model through CellValuePushed.
                    this.grid_DeviceRange.EndEdit();
                    this.grid_DeviceRange.CurrentCell.Value = formattedValue;

                    // 編集終了
                    this.grid_DeviceRange.EndEdit();

                    if (this.grid_DeviceRange.CurrentCell.ColumnIndex == this.column_LastDeviceNumber.Index)
                    {
                        if (this.grid_DeviceRange.CurrentCell.RowIndex < this.grid_DeviceRange.RowCount - 1)
                        {
                            this.grid_DeviceRange.CurrentCell = this.grid_DeviceRange[this.column_DeviceName.Index, this.grid_DeviceRange.CurrentCell.RowIndex + 1];
                        }
                    }
                    else
                    {
                        // Example: Enter in the device-name column of row 3 moves to the
                        // first-number cell of row 3.
                        this.grid_DeviceRange.CurrentCell = this.grid_DeviceRange[this.grid_DeviceRange.CurrentCell.ColumnIndex + 1, this.grid_DeviceRange.CurrentCell.RowIndex];
                    }
                }
                else
                {
                    // Cancel編集
                    this.grid_DeviceRange.CancelEdit();
                }
            }
        }

        private void grid_DeviceRange_KeyDown(Object sender, KeyEventArgs e)
        {
            // 内部で編集セルがtrueとならない場合、DeleteキーでNullを入れる狙い
            if (e.KeyCode == Keys.Delete)
            {
                // Delete outside edit mode writes the column's null value straight to the cell,
                // and so to the model, without running the grid's validation.
                DataGridView dgv = (DataGridView)sender;

                // In virtual mode, reading Value back below goes through CellValueNeeded and the
                // model.
                dgv.CurrentCell.Value = dgv.Columns[dgv.CurrentCell.ColumnIndex].DefaultCellStyle.DataSourceNullValue;

                // DataSourceNullValue直接入力時の入力値検査メソッドの呼び出し
                if (this.column_DeviceName.Index == dgv.CurrentCell.ColumnIndex)
                {
                    Int32 iInvalid = dgv.CurrentCell.ColumnIndex;
                    // Only the type check's side effect is wanted: if the deleted name reads back
                    // as empty text, both number cells are cleared as well. Its returned message
                    // is ignored.
                    this.CellValidating_DeviceType(dgv,
                        dgv.CurrentCell.ColumnIndex, dgv.CurrentCell.RowIndex,
                        dgv.CurrentCell.Value.ToString(), ref iInvalid);
                }
            }
        }

        /// <summary>
        /// セル書式設定イベント処理
        /// </summary>
        private void grid_DeviceRange_CellFormatting(object sender,
            DataGridViewCellFormattingEventArgs e)
        {
            // 数値左寄せ設定
            if ((this.column_FirstDeviceNumber.Index == e.ColumnIndex) ||
                (this.column_LastDeviceNumber.Index == e.ColumnIndex))
            {
                // Applied while formatting, so it overrides the MiddleRight alignment set on both
                // number columns in the designer.
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                // デバイス名が空ならば背景色変更
                if (String.IsNullOrEmpty(this.grid_DeviceRange.Rows[e.RowIndex].Cells[this.column_DeviceName.Index].FormattedValue.ToString()))
                {
                    // The gray background follows the displayed device name only, and is worked
                    // out again each time a cell is painted.
                    e.CellStyle.BackColor = Color.LightGray;
                }
                else
                {
                    e.CellStyle.BackColor = this.grid_DeviceRange.DefaultCellStyle.BackColor;
                }
            }
        }

        private void grid_DeviceRange_CellValueNeeded(object sender,
            DataGridViewCellValueEventArgs e)
        {
            // Every displayed value is fetched from the model by row index and the column's
            // DataPropertyName key.
            e.Value = this.model.GetValue(e.RowIndex,this.grid_DeviceRange.Columns[e.ColumnIndex].DataPropertyName);
        }

        private void grid_DeviceRange_CellValuePushed(object sender,
            DataGridViewCellValueEventArgs e)
        {
            // Committed values go back to the model under the same key that CellValueNeeded used
            // to read them.
            this.model.SetValue(e.RowIndex, this.grid_DeviceRange.Columns[e.ColumnIndex].DataPropertyName, e.Value);
        }

        private void txt_CommentLength_Validating(object sender, CancelEventArgs e)
        {
            // The raw digits are handed to the model on each validation; checking the length
            // itself is left to SaveDeviceCommentSetting, which can return the comment-length
            // error.
            this.model.CommentLengthText = this.txt_CommentLength.Text;
        }

        private void txt_CommentLength_TextChanged(object sender, EventArgs e)
        {
            // Keeps only ASCII digits 0 to 9, and MaxLength limits the box to 4 characters.
            StringBuilder tempText = new StringBuilder();
            String originaValue = this.txt_CommentLength.Text;
            for (int i = 0; i < originaValue.Length; i++)
            {
                Char tempsymbol = originaValue[i];
                if ('0' <= tempsymbol && tempsymbol <= '9')
                {
                    tempText.Append(tempsymbol);
                }
            }
            // Example: "1a2" with the caret at 2 becomes "12", and the caret moves to 2 - (3 - 2)
            // = 1. Setting Text raises TextChanged again, but that pass finds nothing to remove.
            if (tempText.Length < this.txt_CommentLength.Text.Length)
            {
                int currentPost = this.txt_CommentLength.SelectionStart - (this.txt_CommentLength.Text.Length - tempText.Length);
                this.txt_CommentLength.Text = tempText.ToString();
                this.txt_CommentLength.SelectionStart = currentPost;
            }
        }
        #endregion

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox txt_CommentName;
        private System.Windows.Forms.Label label_CommentName;
        private System.Windows.Forms.Label label_DeviceRange;
        private System.Windows.Forms.GroupBox groupBox_DeviceRange;
        private DataGridViewEx grid_DeviceRange;
        private System.Windows.Forms.GroupBox groupBox_CommentForm;
        private System.Windows.Forms.TextBox txt_CommentLength;
        private System.Windows.Forms.Label label_CommentLength;
        private System.Windows.Forms.Label label_CommentType;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn column_DeviceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn column_FirstDeviceNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn column_LastDeviceNumber;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer's components container; child controls are released by
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txt_CommentName = new System.Windows.Forms.TextBox();
            this.label_CommentName = new System.Windows.Forms.Label();
            this.label_DeviceRange = new System.Windows.Forms.Label();
            this.groupBox_DeviceRange = new System.Windows.Forms.GroupBox();
            this.groupBox_CommentForm = new System.Windows.Forms.GroupBox();
            this.txt_CommentLength = new System.Windows.Forms.TextBox();
            this.label_CommentLength = new System.Windows.Forms.Label();
            this.label_CommentType = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.grid_DeviceRange = new DataGridViewEx();
            this.column_DeviceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column_FirstDeviceNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column_LastDeviceNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox_DeviceRange.SuspendLayout();
            this.groupBox_CommentForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_DeviceRange)).BeginInit();
            this.SuspendLayout();
            // 
            // txt_CommentName
            // 
            this.txt_CommentName.Location = new System.Drawing.Point(181, 6);
            this.txt_CommentName.Name = "txt_CommentName";
            this.txt_CommentName.ReadOnly = true;
            this.txt_CommentName.Size = new System.Drawing.Size(153, 22);
            this.txt_CommentName.TabIndex = 2;
            this.txt_CommentName.TabStop = false;
            this.txt_CommentName.Font = new System.Drawing.Font("Tahoma", 9F);
            // 
            // label_CommentName
            // 
            this.label_CommentName.AutoSize = true;
            this.label_CommentName.Location = new System.Drawing.Point(12, 9);
            this.label_CommentName.Name = "label_CommentName";
            this.label_CommentName.Size = new System.Drawing.Size(0, 14);
            this.label_CommentName.TabIndex = 1;
            this.label_CommentName.Font = new System.Drawing.Font("Tahoma", 9F);
            // 
            // label_DeviceRange
            // 
            this.label_DeviceRange.Location = new System.Drawing.Point(8, 17);
            this.label_DeviceRange.Name = "label_DeviceRange";
            this.label_DeviceRange.Size = new System.Drawing.Size(320, 24);
            this.label_DeviceRange.TabIndex = 0;
            this.label_DeviceRange.Font = new System.Drawing.Font("Tahoma", 8F);
            // 
            // groupBox_DeviceRange
            // 
            this.groupBox_DeviceRange.Controls.Add(this.grid_DeviceRange);
            this.groupBox_DeviceRange.Controls.Add(this.label_DeviceRange);
            this.groupBox_DeviceRange.Location = new System.Drawing.Point(4, 35);
            this.groupBox_DeviceRange.Name = "groupBox_DeviceRange";
            this.groupBox_DeviceRange.Size = new System.Drawing.Size(330, 290);
            this.groupBox_DeviceRange.TabIndex = 3;
            this.groupBox_DeviceRange.TabStop = false;
            this.groupBox_DeviceRange.Font = new System.Drawing.Font("Tahoma", 9F);
            // 
            // groupBox_CommentForm
            // 
            this.groupBox_CommentForm.Controls.Add(this.txt_CommentLength);
            this.groupBox_CommentForm.Controls.Add(this.label_CommentLength);
            this.groupBox_CommentForm.Controls.Add(this.label_CommentType);
            this.groupBox_CommentForm.Location = new System.Drawing.Point(4, 331);
            this.groupBox_CommentForm.Name = "groupBox_CommentForm";
            this.groupBox_CommentForm.Size = new System.Drawing.Size(330, 77);
            this.groupBox_CommentForm.TabIndex = 4;
            this.groupBox_CommentForm.TabStop = false;
            this.groupBox_CommentForm.Font = new System.Drawing.Font("Tahoma", 9F);
            // 
            // txt_CommentLength
            // 
            this.txt_CommentLength.Location = new System.Drawing.Point(250, 47);
            this.txt_CommentLength.MaxLength = 4;
            this.txt_CommentLength.Name = "txt_CommentLength";
            this.txt_CommentLength.Size = new System.Drawing.Size(49, 22);
            this.txt_CommentLength.TabIndex = 2;
            this.txt_CommentLength.TextChanged += new System.EventHandler(this.txt_CommentLength_TextChanged);
            this.txt_CommentLength.Validating += new System.ComponentModel.CancelEventHandler(this.txt_CommentLength_Validating);
            this.txt_CommentLength.Font = new System.Drawing.Font("Tahoma", 9F);
            // 
            // label_CommentLength
            // 
            this.label_CommentLength.AutoSize = true;
            this.label_CommentLength.Location = new System.Drawing.Point(6, 50);
            this.label_CommentLength.Name = "label_CommentLength";
            this.label_CommentLength.Size = new System.Drawing.Size(0, 14);
            this.label_CommentLength.TabIndex = 1;
            this.label_CommentLength.Font = new System.Drawing.Font("Tahoma", 9F);
            // 
            // label_CommentType
            // 
            this.label_CommentType.Location = new System.Drawing.Point(6, 20);
            this.label_CommentType.Name = "label_CommentType";
            this.label_CommentType.Size = new System.Drawing.Size(320, 29);
            this.label_CommentType.TabIndex = 0;
            this.label_CommentType.Font = new System.Drawing.Font("Tahoma", 9F);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(154, 424);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 25);
            this.btn_OK.TabIndex = 5;
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            this.btn_OK.Font = new System.Drawing.Font("Tahoma", 9F);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(235, 424);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 25);
            this.btn_Cancel.TabIndex = 0;
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Font = new System.Drawing.Font("Tahoma", 9F);
            // 
            // grid_DeviceRange
            // 
            this.grid_DeviceRange.AllowUserToAddRows = false;
            this.grid_DeviceRange.AllowUserToDeleteRows = false;
            this.grid_DeviceRange.AllowUserToResizeColumns = false;
            this.grid_DeviceRange.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid_DeviceRange.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grid_DeviceRange.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_DeviceRange.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.column_DeviceName,
            this.column_FirstDeviceNumber,
            this.column_LastDeviceNumber});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid_DeviceRange.DefaultCellStyle = dataGridViewCellStyle2;
            this.grid_DeviceRange.Location = new System.Drawing.Point(6, 34);
            this.grid_DeviceRange.MultiSelect = false;
            this.grid_DeviceRange.Name = "grid_DeviceRange";
            this.grid_DeviceRange.RowHeadersVisible = false;
            this.grid_DeviceRange.RowTemplate.Height = 21;
            this.grid_DeviceRange.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grid_DeviceRange.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grid_DeviceRange.Size = new System.Drawing.Size(311, 250);
            this.grid_DeviceRange.TabIndex = 1;
            this.grid_DeviceRange.VirtualMode = true;
            this.grid_DeviceRange.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grid_DeviceRange_CellBeginEdit);
            this.grid_DeviceRange.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_DeviceRange_CellEndEdit);
            this.grid_DeviceRange.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grid_DeviceRange_CellFormatting);
            this.grid_DeviceRange.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.grid_DeviceRange_CellParsing);
            this.grid_DeviceRange.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.grid_DeviceRange_CellValidating);
            this.grid_DeviceRange.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.grid_DeviceRange_CellValueNeeded);
            this.grid_DeviceRange.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.grid_DeviceRange_CellValuePushed);
            this.grid_DeviceRange.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grid_DeviceRange_EditingControlShowing);
            this.grid_DeviceRange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_DeviceRange_KeyDown);
            this.grid_DeviceRange.StandardTab = true;
            // 
            // column_DeviceName
            // 
            this.column_DeviceName.HeaderText = "";
            this.column_DeviceName.Name = "column_DeviceName";
            this.column_DeviceName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.column_DeviceName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.column_DeviceName.Width = 106;
            // 
            // column_FirstDeviceNumber
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.column_FirstDeviceNumber.DefaultCellStyle = dataGridViewCellStyle3;
            this.column_FirstDeviceNumber.HeaderText = "";
            this.column_FirstDeviceNumber.Name = "column_FirstDeviceNumber";
            this.column_FirstDeviceNumber.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.column_FirstDeviceNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.column_FirstDeviceNumber.Width = 90;
            // 
            // column_LastDeviceNumber
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.column_LastDeviceNumber.DefaultCellStyle = dataGridViewCellStyle4;
            this.column_LastDeviceNumber.HeaderText = "";
            this.column_LastDeviceNumber.Name = "column_LastDeviceNumber";
            this.column_LastDeviceNumber.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.column_LastDeviceNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.column_LastDeviceNumber.Width = 90;
            // 
            // CommentSettingDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(340, 454);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.groupBox_CommentForm);
            this.Controls.Add(this.groupBox_DeviceRange);
            this.Controls.Add(this.label_CommentName);
            this.Controls.Add(this.txt_CommentName);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommentSettingDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.groupBox_DeviceRange.ResumeLayout(false);
            this.groupBox_DeviceRange.PerformLayout();
            this.groupBox_CommentForm.ResumeLayout(false);
            this.groupBox_CommentForm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_DeviceRange)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
