/*
 * Builds and runs a two-column dialog that lists the arguments of the selected ladder cell next to
 * their comments, and lets the user edit, preview and save those comments. The constructor reads
 * the ladder column width of each argument into m_viewColWidthList, fills the grid through
 * InitializeCommentArgs, and selects the first editable row. The editor events then keep three
 * things in step with the current row: a character-count label, a preview area sized to that row's
 * ladder column width, and the row height. IsEditableRow is the one gate shared by start-edit,
 * editor setup, cut, paste and the initial focus. OK checks comment lengths, then gathers (device
 * or label, comment) pairs in grid order and passes them to the list overload of RegistComment.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    /// <summary>
    /// コメントリスト作成ダイアログ
    /// </summary>
    internal class CommentEditForm : CircuitEditBase
    {
        /// <summary>
        /// Gives typed access to the base dialog parameter. Any other parameter type is treated as
        /// a programming error and throws LDSystemException, so every member that reads Args or the
        /// ladder rectangles depends on this dialog being built with a CommentDialogParam.
        /// </summary>
        private CommentDialogParam CommentParam
        {
            get 
            {
                if (m_param is CommentDialogParam)
                {
                    return m_param as CommentDialogParam;
                }
                else
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
            }
        }

        /// <summary>
        /// 表示エリアの列最小幅
        /// </summary>
        private int m_previewAreaWidthMinSize = 68;
        /// <summary>
        /// DB内の文字数設定値への追加可能な文字領域
        /// </summary>
        private readonly int m_commentBuffer = 100;
        /// <summary>
        /// 列幅が取得できない場合の既定表示列幅
        /// </summary>
        private readonly int Default_ViewCol = 70;
        /// <summary>
        /// 追加したカラム幅を格納するリスト
        /// </summary>
        private List<int> m_viewColWidthList;
        /// <summary>
        /// 改行入力フラグ
        /// </summary>
        private bool m_bEnterKeyFlag;
        /// <summary>
        /// フォームのロード済みフラグ
        /// </summary>
        private bool m_bLoadedFlag;

        /// <summary>
        /// コメント編集列
        /// </summary>
        private enum CommentEditCol
        {
            /// <summary>
            /// デバイスラベル列
            /// </summary>
            DeviceLabel = 1,
            /// <summary>
            /// コメント列
            /// </summary>
            Comment,
        }
        /// <summary>
        /// コンストラクター
        /// </summary> 
        internal CommentEditForm(CommentDialogParam param)
            : base(param)
        {
            InitializeComponent();
            m_bLoadedFlag = false;

            // bodyWidth holds one entry per ladder column, indexed by column number. The loops
            // below pick from it the width of the column in which each argument is drawn.
            ulong bodyId = param.PlatformAdapter.GetBodyElementByPouId(m_param.PouID).Id;
            List<int> bodyWidth = param.PlatformAdapter.GetLdBodyColWidths(bodyId);

            //カラム幅を取得 変更分は追加しない
            m_viewColWidthList = new List<int>();

            // The kind of cell under the cursor decides which ladder columns the arguments occupy.
            // That in turn decides which widths the preview area will take row by row.
            ViewCell selectedViewCell = m_commonControl.GetLadderViewCellCurrent();

            if (selectedViewCell is CommandViewCell)
            {
                // For a command cell, the arguments sit in the columns just to its right. Example:
                // a command at column 3 with 2 arguments takes the widths of columns 4 and 5.
                for (int i = 0; i < (selectedViewCell as CommandViewCell).ArgumentCount; i++)
                {
                    m_viewColWidthList.Add(bodyWidth[m_param.CellPos.Col + i + 1]);
                }
            }
            else if (selectedViewCell is ArgumentViewCell)
            {
                for (int i = 0; i < (selectedViewCell as ArgumentViewCell).Element.Args.Count; i++)
                {
                    // For an argument cell, the start column is worked back from the cell's
                    // ArgNumber. Example: a selected argument at column 6 with ArgNumber 2 gives
                    // columns 5, 6, ... for i = 0, 1, ...
                    m_viewColWidthList.Add(bodyWidth[m_param.CellPos.Col - ((selectedViewCell as ArgumentViewCell).ArgNumber) + i + 1]);
                }
            }
            else
            {
                // For any other cell, every argument row reuses the width of the selected column
                // itself.
                for (int i = 0; i < param.Args.Count; i++)
                {
                    m_viewColWidthList.Add(bodyWidth[m_param.CellPos.Col]);
                }
            }

            // The designer size becomes the floor. ChangePreview later adds or removes width
            // relative to this minimum as the preview area resizes.
            this.MinimumSize = this.Size;

            // Column 0 is kept as a hidden zero-width, non-resizable header. Column 1 holds the
            // device or label and column 2 holds the comment, matching the CommentEditCol values.
            m_commentEditView.Cols.Count = (int)CommentEditCol.Comment + 1;
            m_commentEditView.Cols[0].Width = 0;
            m_commentEditView.Cols[0].AllowResizing = false;
            m_commentEditView.Cols[(int)CommentEditCol.DeviceLabel].StyleFixedDisplay.Border.Direction = BorderDirEnum.Both;
            m_commentEditView.Cols[(int)CommentEditCol.DeviceLabel].Width = 120;

            InitializeSettingResource();
            // Places the dialog using the ladder program and cell rectangles passed in the
            // parameter.
            SetLocation(CommentParam.LadderProgramRectangle, CommentParam.LadderCellRectangle);

            InitializeCommentArgs();

            //最初の編集可能な行にフォーカス
            int targetRow = 0;
            bool hit = false;
            // targetRow counts argument indexes from 0. The grid row is one higher because row 0
            // is the caption row.
            for (targetRow = 0; targetRow < param.Args.Count; targetRow++)
            {
                if (IsEditableRow(targetRow))
                {
                    hit = true;
                    //ヘッダ行分を足す
                    m_commentEditView.Select(targetRow + 1, (int)CommentEditCol.Comment);
                    break;
                }
            }

            if (!hit)
            {
                //見つからなかったら編集可能ではない一番上の行にセルフォーカス
                m_commentEditView.Select(1, (int)CommentEditCol.Comment);
            }
            // The handler is called directly so the preview and the character count show the
            // selected row before the user does anything.
            m_commentEditView_SelChange(null, null);

            m_bEnterKeyFlag = false;
        }
        /// <summary>
        /// コメントリストの初期化
        /// </summary>
        private void InitializeCommentArgs()
        {
            // One grid row per argument, plus caption row 0, which is centred and can't be edited.
            m_commentEditView.Rows.Count = CommentParam.Args.Count + 1;
            m_commentEditView.Rows[0].AllowEditing = false;
            m_commentEditView.Rows[0].TextAlign = TextAlignEnum.CenterCenter;
            // The common control's m_commentListBefore list is emptied each time the list is
            // rebuilt.
            m_commonControl.m_commentListBefore.Clear();
            for (int i = 0; i < CommentParam.Args.Count; i++)
            {
                m_commentEditView[i + 1, (int)CommentEditCol.DeviceLabel] = CommentParam.Args[i];
                if (!m_commonControl.ReadableComment(CommentParam.Args[i]))
                {
                    //読み出し不可のコメントは空にする
                    m_commentEditView[i + 1, (int)CommentEditCol.Comment] = string.Empty;
                }
                else
                {
                    // The displayed comment is cut to the current maximum length. Example: with a
                    // maximum of 32, a stored 40-character comment shows its first 32 characters.
                    string tmpStr = m_commonControl.GetDspComment(m_commentEditView[i + 1, (int)CommentEditCol.DeviceLabel].ToString());
                    int commentLengthMax = m_commonControl.GetCommentMaxLength();
                    if (commentLengthMax < tmpStr.Length)
                    {
                        tmpStr = tmpStr.Substring(0, commentLengthMax);
                    }
                    m_commentEditView[i + 1, (int)CommentEditCol.Comment] = tmpStr;
                }

                // Chooses the cell style. A non-writable argument is "UnControl" when
                // CheckDuplicate fails and "ReadOnly" otherwise. A writable argument is
                // "UnControl" when IsEditableRow or CheckDuplicate fails. All other rows keep the
                // default style.
                if (!m_commonControl.WritableComment(CommentParam.Args[i]))
                {
                    if (!m_commonControl.CheckDuplicate(CommentParam.Args, i))
                    {
                        m_commentEditView.SetCellStyle(i + 1, (int)CommentEditCol.Comment, "UnControl");
                    }
                    else
                    {
                        m_commentEditView.SetCellStyle(i + 1, (int)CommentEditCol.Comment, "ReadOnly");
                    }
                }
                else if (!IsEditableRow(i))
                {
                    //指定、添字付きデバイス、構造体型変数によって編集不可にする
                    m_commentEditView.SetCellStyle(i + 1, (int)CommentEditCol.Comment, "UnControl");
                }
                else if (!m_commonControl.CheckDuplicate(CommentParam.Args, i))
                {
                    //重複チェック
                    m_commentEditView.SetCellStyle(i + 1, (int)CommentEditCol.Comment, "UnControl");
                }
                // The label column is styled "Fixed", and the column is locked against editing
                // below, so only comment cells can change.
                m_commentEditView.SetCellStyle(i + 1, (int)CommentEditCol.DeviceLabel, "Fixed");
            }
            m_commentEditView.Cols[(int)CommentEditCol.DeviceLabel].AllowEditing = false;

        }

        /// <summary>
        /// 引渡し値で指定された行に編集可能かどうかを返す
        /// </summary>
        /// <param name="targetRow">判定を行う行</param>
        /// <returns>編集可能かどうか</returns>
        private bool IsEditableRow(int targetRow)
        {
            // targetRow is an argument index from 0. Grid handlers pass their grid row minus 1,
            // because grid row 0 is the caption.
            bool editable = true;

            //行からデバイス名を取得し、その値に対して判定を行う
            string args = CommentParam.Args[targetRow];

            //グローバルラベルが参照している暗黙定義デバイスコメントの場合は振り付けされているデバイスを取得
            if (CommentParam.PlatformAdapter.IsReferenceAssinedDeviceComment())
            {
                // With that option on, the remaining checks run on the device assigned to the
                // global label. CheckDuplicate still receives the original Args list and row
                // index.
                args = CommentParam.PlatformAdapter.GetAssingedDeviceForGlobalLabel(CommentParam.PouID, args);
            }

            //引数が"?"は編集不可
            if (args.Equals("?"))
            {
                // A "?" argument has nothing to attach a comment to, so it is never editable.
                editable = false;
            }
            //書き込み可能安全コメント出力対象外のデバイスとラベルは編集不可
            else if (!m_commonControl.WritableComment(args))
            {
                editable = false;
            }
            else if (!m_commonControl.IsCanRegDeviceComment(args))
            {
                editable = false;
            }
            else if (m_commonControl.IsDevice(args) || m_commonControl.WritableLabel(args))
            {
                //重複チェック行では編集可能
                editable = m_commonControl.CheckDuplicate(CommentParam.Args, targetRow);
            }
            else
            {
                editable = false;
            }
            return editable;
        }

        //----------------------------------------------------------------------------------
        /// <summary>
        /// ＯＫボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // OK処理
            try
            {
                // The editor lets the user type up to m_commentBuffer characters past the limit.
                // This loop is where over-long text is finally refused. The first row over the
                // limit shows a message with the maximum, and the dialog stays open.
                int commentLengthMax = m_commonControl.GetCommentMaxLength();

                for (int i = 1; i < m_commentEditView.Rows.Count; i++)
                {
                    // Cells that hold no string, such as cells cleared by a cut, have no length to
                    // check and are skipped here. RegistComment saves them as empty.
                    if (m_commentEditView[i, (int)CommentEditCol.Comment] is string)
                    {
                        string editValue = m_commentEditView[i, (int)CommentEditCol.Comment].ToString();

                        if (commentLengthMax < editValue.Length)
                        {
                            List<string> par = new List<string>();
                            par.Add(commentLengthMax.ToString());
                            ShowMessage(LDApplicationException.ErrorCode.MAXIMUM_COMMENT_LENGTH_OVER, par);
                            return;
                        }

                    }

                }
                // The result is set to OK only after the comments have been registered. An
                // exception from any step lands in the catch block, shows a message, and leaves
                // the dialog open.
                RegistComment();
                m_result.Result = DialogResult.OK;
                Close();
            }
            catch (System.Exception exc)
            {
                ShowMessage(exc);
            }
        }
        
        /// <summary>
        /// コメントのBefore作成
        /// </summary>
        private void RegistComment()
        {
            // Builds one pair per data row, in grid order, from the label column and the comment
            // column. A non-string comment cell is saved as an empty string, so every argument row
            // produces exactly one pair.
            List<Tuple<string, string>> commentList = new List<Tuple<string, string>>();
            for (int i = 1; i < m_commentEditView.Rows.Count; i++)
            {
                if (m_commentEditView[i, (int)CommentEditCol.Comment] is string)
                {
                    commentList.Add(new Tuple<string,string>(m_commentEditView[i, (int)CommentEditCol.DeviceLabel].ToString(), m_commentEditView[i, (int)CommentEditCol.Comment].ToString()));
                }
                else
                {
                    commentList.Add(new Tuple<string, string>(m_commentEditView[i, (int)CommentEditCol.DeviceLabel].ToString(), string.Empty));
                    
                }
            }

            // Hands the collected pairs to the list overload of RegistComment.
            RegistComment(commentList);
        }

        //----------------------------------------------------------------------------------
        /// <summary>
        /// キャンセルボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void m_buttonCancel_Click(object sender, System.EventArgs e)
        {
            // キャンセル処理  
            m_result.Result = DialogResult.Cancel;
            this.Close(); //ダイアログが閉じる。
        }

        /// <summary>
        /// 文字数制限Labelの文字列を変更
        /// </summary>
        /// <param name="target">設定文字列</param>
        private void ChangeLimitString(string target)
        {
            //表示文字列取得
            string baseStr = m_resourceController.GetString(GXW3StringID.LDEditorCommentDialog_CharacterLimit);
            // baseStr receives the current count first and the maximum second. The label turns red
            // past the limit. Example: maximum 32 and 35 characters typed gives a red "35 /
            // 32"-style text.
            int maxCount = m_commonControl.GetCommentMaxLength();
            int targetCount = target.Length;
            m_labelLimit.Text = string.Format(baseStr, targetCount.ToString(), maxCount.ToString());

            if (maxCount < targetCount)
            {
                m_labelLimit.ForeColor = Color.Red;
            }
            else
            {
                m_labelLimit.ForeColor = Color.Black;
            }

            // The label auto-sizes, so its width changes with the text. Its left edge is
            // recomputed to keep it right-aligned with the grid.
            m_labelLimit.Location = new Point(m_commentEditView.Right - m_labelLimit.Width, m_labelLimit.Location.Y);
        }

        /// <summary>
        /// コメントのChangeEditイベント
        /// </summary>
        private void m_commentEditView_ChangeEdit(object sender, EventArgs e)
        {
            // Does work only while an editor is open on a data row of the comment column. It
            // therefore does nothing when called with no active editor, as Paste does outside edit
            // mode.
            if (0 < m_commentEditView.RowSel && (int)CommentEditCol.Comment == m_commentEditView.ColSel
                && null != m_commentEditView.Editor)
            {
                //作成サービスの取得

                ILabelReferenceDataController labelController = null;
                // The label reference data service is requested on each keystroke. If it can't be
                // provided, the preview falls back to the raw typed text.
                ServiceProvider sp = new ServiceProvider();
                sp.ProvideService<ILabelReferenceDataController>(out labelController);

                string orgDev = m_commentEditView[m_commentEditView.RowSel, (int)CommentEditCol.DeviceLabel].ToString();
                string editDev = m_commentEditView.Editor.Text;

                ulong basePouId = m_param.PlatformAdapter.GetLocalLabelElementByPouId(m_param.PouID).ElemId;

                string preview = editDev;

                // For a label, the preview shows the comment as resolved by SeeAssignedComment for
                // that label in the POU's local label scope. For a device, the preview shows the
                // text exactly as typed.
                if (null != labelController && !(m_param.PlatformAdapter.UserStringToVariable(orgDev, VariableType.BOOL) is AbstractDevice))
                {
                    preview = labelController.SeeAssignedComment(basePouId, orgDev, editDev);
                }

                //入力文字数表示更新
                ChangeLimitString(m_commentEditView.Editor.Text);

                //プレビューエリアの文字変更
                ChangePreview(preview);

                //実際の文字列を使用してグリッドのセルサイズを取得
                using (Graphics graphic = m_commentEditView.CreateGraphics())
                {
                    string comment = m_commentEditView.Editor.Text;
                    // The edit text is measured with the grid font. The row is made taller only
                    // when the text needs more than the default row height (18 in the designer).
                    // Rows are never shrunk here; SelChange resizes rows when the selection moves.
                    SizeF editfctSize = graphic.MeasureString(comment, m_commentEditView.Font);
                    C1.Win.C1FlexGrid.Row commentRow = m_commentEditView.Rows[m_commentEditView.Row];
                    if (m_commentEditView.Rows.DefaultSize < editfctSize.Height)
                    {
                        commentRow.HeightDisplay = (int)editfctSize.Height;
                    }
                }

            }
        }

        /// <summary>
        /// セル選択位置の文字列が変更された場合
        /// </summary>
        private void m_commentEditView_SelChange(object sender, System.EventArgs e)
        {

            // Runs the same preview logic as ChangeEdit, but reads the stored cell value instead
            // of the live editor text. This refreshes the preview and count whenever the selection
            // moves.
            if (0 < m_commentEditView.RowSel)
            {
                if (m_commentEditView[m_commentEditView.RowSel, (int)CommentEditCol.Comment] is string)
                {
                    //作成サービスの取得

                    ILabelReferenceDataController labelController = null;
                    ServiceProvider sp = new ServiceProvider();
                    sp.ProvideService<ILabelReferenceDataController>(out labelController);

                    string orgDev = m_commentEditView[m_commentEditView.RowSel, (int)CommentEditCol.DeviceLabel].ToString();
                    string comment = m_commentEditView[m_commentEditView.RowSel, (int)CommentEditCol.Comment] as string;

                    ulong basePouId = m_param.PlatformAdapter.GetLocalLabelElementByPouId(m_param.PouID).ElemId;
                    string preview = comment;

                    if (null != labelController && !(m_param.PlatformAdapter.UserStringToVariable(orgDev, VariableType.BOOL) is AbstractDevice))
                    {
                        preview = labelController.SeeAssignedComment(basePouId, orgDev, comment);
                    }

                    //プレビューエリアの文字変更
                    ChangePreview(preview);

                    //文字列変更
                    ChangeLimitString(m_commentEditView[m_commentEditView.RowSel, (int)CommentEditCol.Comment] as string);
                }
                // Row heights are recalculated for any data-row selection, including rows whose
                // comment cell holds no string.
                m_commentEditView.AutoSizeRows();
            }
        }

        /// <summary>
        /// コメントのKeyPressイベント
        /// </summary>
        private void m_commentEditView_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter outside the editor moves down one row, or runs the OK path on the last row.
            // Marking the key handled stops it from being processed further.
            if (e.KeyChar == '\r')
            {
                if (m_commentEditView.Row != m_commentEditView.Rows.Count - 1)
                {
                    m_commentEditView.Row = m_commentEditView.Row + 1;
                }
                else
                {
                    m_buttonOK_Click(sender, e);
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// コメントのKeyDownEditイベント
        /// </summary>
        private void m_commentEditView_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            // Alt+Enter is swallowed because Alt would move focus to the system menu.
            if (e.Alt && e.KeyCode == Keys.Return)
            {
                // altは禁止（システムメニューに移るから）
                e.Handled = true;
            }
            // Shift + Enter
            m_bEnterKeyFlag = false;
            // Shift+Enter and Ctrl+J raise m_bEnterKeyFlag. The KeyPressEdit that follows reads
            // the flag, marks that key press handled, and then clears it.
            if ((e.Shift && e.KeyCode == Keys.Return)
                || (e.Control && e.KeyCode == Keys.J)
                || (e.Control && e.KeyCode == Keys.J && e.Shift))
            {
                m_bEnterKeyFlag = true;
            }
            // A plain Enter while editing the last row ends the dialog. The editor text is first
            // written into the cell, because the OK handler checks and saves grid cell values, not
            // the live editor.
            if (e.KeyCode == Keys.Return && !e.Shift && !e.Alt && !e.Control
                && m_commentEditView.Row == m_commentEditView.Rows.Count - 1)
            {
                m_commentEditView[m_commentEditView.Row, (int)CommentEditCol.Comment] = m_commentEditView.Editor.Text;
                m_buttonOK_Click(sender, e);
            }

            // Ｃｔｒｌ＋Ａｌｌ の処理
            if (e.Control && e.KeyCode == Keys.A)
            {
                // すべて選択は該当行しか出来ないようにする
                m_commentEditView.StartEditing();
                ((TextBox)m_commentEditView.Editor).SelectAll();
                // Ctrl+A opens the editor and selects all of its text, so select-all stays inside
                // the current comment and does not select the whole grid.
                e.Handled = true;
            }
            if (e.KeyCode == Keys.F2)
            {
                // F2 is swallowed here.
                e.Handled = true;
            }
        }



        /// <summary>
        /// コメントのKeyPressEditイベント
        /// </summary>
        private void m_commentEditView_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // The flag covers one keystroke only; it is cleared whether or not it was set.
            if (m_bEnterKeyFlag)
            {
                // Enterを捨てて改行する
                e.Handled = true;
            }
            m_bEnterKeyFlag = false;
        }

        /// <summary>
        /// コメント開始時処理
        /// </summary>
        private void m_commentEditView_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            //編集可能行であれば編集開始
            e.Cancel = !IsEditableRow(e.Row - 1);

            // 編集開始時にカーソルを末尾に移動する
            if (!e.Cancel && m_commentEditView.Editor is TextBox)
            {
                // When editing is allowed and the editor is a text box, an End key is queued so
                // the caret starts after the existing text.
                SendKeys.Send("{END}");
            }
        }

        /// <summary>
        /// エディタ呼び出し直前の処理
        /// </summary>
        private void m_commentEditView_SetupEditor(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // The editor's limit is the option value plus m_commentBuffer. Example: 1024 + 100
            // allows 1124 characters. The character-count label turns red past the comment
            // maximum, and OK refuses such text.
            if (IsEditableRow(e.Row - 1) && null != m_commentEditView.Editor
                && m_commentEditView.Editor is TextBox)
            {
                //編集開始前に最大文字数を設定
                (m_commentEditView.Editor as TextBox).MaxLength = m_param.PlatformAdapter.DeviceCommentOptionAccessor.MaxDevCmntLength + m_commentBuffer;
            }
        }

        /// <summary>
        /// Enter処理
        /// </summary>
        private void m_commentEditView_Enter(object sender, EventArgs e)
        {
            // With automatic IME on, entering the grid switches the IME on. For keyboard layout
            // 1042 (Korean, per the code's comment) it switches to Hangul mode instead. Leaving
            // the grid turns the IME off.
            if (m_param.PlatformAdapter.CommonOptionAccessor.AutoIME)
            {
                if (1042 == InputLanguage.CurrentInputLanguage.Culture.KeyboardLayoutId) //ＩＭＥが韓国語 (コード 1042)であれば
                {
                    m_commentEditView.ImeMode = ImeMode.Hangul;
                }
                else
                {
                    m_commentEditView.ImeMode = ImeMode.On;
                }
            }
        }

        /// <summary>
        /// Leave処理
        /// </summary>
        private void m_commentEditView_Leave(object sender, EventArgs e)
        {
            if (m_param.PlatformAdapter.CommonOptionAccessor.AutoIME)
            {
                m_commentEditView.ImeMode = ImeMode.Off;
            }
        }

        /// <summary>
        /// プレビューエリアへの文字変更
        /// </summary>
        private void ChangePreview(string target)
        {
            // Ladder options give the preview its lines-per-comment and characters-per-line
            // values.
            int commentRowStrLength = m_param.PlatformAdapter.LadderOptionAccessor.CommentRowStrLength;
            int commentColStrLength = m_param.PlatformAdapter.LadderOptionAccessor.CommentColStrLength;

            if (m_viewColWidthList != null)
            {
                //サイズ変更前のプレビューエリアの位置
                Point beforFormPreviewLocation = m_showPreviewArea.Location;

                //変更の場合は現在のリストの長さ＋１が有効セル数
                int viewCol = Default_ViewCol;
                // The width list is indexed by argument, which is the grid row minus 1. Rows with
                // no entry use Default_ViewCol (70).
                if (m_commentEditView.Row - 1 < m_viewColWidthList.Count)
                {
                    viewCol = m_viewColWidthList[m_commentEditView.Row - 1];
                }

                //フォーム幅移動
                int movePosSize = 0;

                // movePosSize is how far the preview area's width, and so the form width, must
                // change. Example: preview width 96 and column width 120 give 24, plus 3 below for
                // a total of 27; the preview becomes 123 and the label 119.
                if (m_previewAreaWidthMinSize < viewCol)
                {
                    movePosSize = viewCol - m_showPreviewArea.Width;
                }
                else
                {
                    movePosSize = m_previewAreaWidthMinSize - m_showPreviewArea.Width;
                }

                //グリッドの幅を固定に
                m_commentEditView.Anchor = m_commentEditView.Anchor & ~AnchorStyles.Right;

                //大きさ変更
                if (m_previewAreaWidthMinSize < viewCol) //最小数より大きい
                {
                    m_showPreviewArea.Width = viewCol + 3;
                    m_labelPreview.Width = viewCol - 1;
                    movePosSize += 3;
                }
                else
                {
                    // For a narrow column the preview stays at the minimum of 68. Example: column
                    // 65 differs from 68 by less than 5, so the preview becomes 68 and the label
                    // 64, with a net move of 68 − 96. Column 50 gives a 68 preview and a 49 label.
                    m_showPreviewArea.Width = m_previewAreaWidthMinSize;
                    //最小数と目的の数値の差がほとんどなければ
                    if (Math.Abs(m_showPreviewArea.Width - viewCol) < 5)
                    {
                        m_showPreviewArea.Width = viewCol + 3;
                        m_labelPreview.Width = viewCol - 1;
                        movePosSize += viewCol - m_previewAreaWidthMinSize + 3;
                    }
                    else
                    {
                        m_labelPreview.Width = viewCol - 1;
                    }
                }

                //大きさ計算
                this.MinimumSize = new Size(this.MinimumSize.Width + movePosSize, this.MinimumSize.Height);
                //フォーム幅元に戻す
                if (this.MinimumSize != this.Size)
                {
                    // The form itself is widened by the same amount, unless its size already
                    // equals the new minimum.
                    this.Size = new Size(this.Size.Width + movePosSize, this.Size.Height);
                }
                //プレビューエリア元に戻す
                m_showPreviewArea.Location = beforFormPreviewLocation;

                //グリッドの幅の固定を解除
                m_commentEditView.Anchor = m_commentEditView.Anchor | AnchorStyles.Right;
            }

            //行ごと
            using (Font font = m_param.PlatformAdapter.GetColorFontData().font.ToFont())
            {
                // A new Font is created from the source font's name, size and style because the
                // using block disposes the source font.
                m_labelPreview.Font = new Font(font.Name, font.Size, font.Style);
                // A zero characters-per-line setting means no wrapping. The label gets room for
                // the configured number of lines (for example a 12-pixel font and 4 lines gives
                // 48) and ends overflow with an ellipsis. Otherwise CommentUtility splits the text
                // into rows and columns.
                if (commentColStrLength == 0)
                {
                    //Docのフォントに合わせる
                    m_labelPreview.Height = m_labelPreview.Font.Height * commentRowStrLength;

                    m_labelPreview.AutoSize = false;
                    m_labelPreview.AutoEllipsis = true;
                    m_labelPreview.Text = target;
                }
                else
                {
                    m_labelPreview.Text = CommentUtility.GetCommentString(target, commentRowStrLength, commentColStrLength);
                }
            }
        }
        /// <summary>
        /// コメントセルでツールチップを表示する
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void m_commentEditView_MouseMove(object sender, MouseEventArgs e)
        {
            string commentStr = string.Empty;

            // Only data cells outside the hidden column 0 and caption row 0 can show a tooltip.
            if (0 < m_commentEditView.MouseCol && 0 < m_commentEditView.MouseRow)
            {
                commentStr = m_commentEditView[m_commentEditView.MouseRow, m_commentEditView.MouseCol] as string;
            }

            if (!string.IsNullOrEmpty(commentStr))
            {
                //表示文字列幅がコメント列幅を超える場合にだけツールチップを表示する
                if (TextRenderer.MeasureText(commentStr, m_commentEditView.Font).Width > m_commentEditView.Cols[(int)CommentEditCol.Comment].Width && m_tooltip.GetToolTip(m_commentEditView) != commentStr)
                {
                    m_tooltip.SetToolTip(m_commentEditView, commentStr);
                }
            }
            else
            {
                // An empty or non-string cell clears the tooltip.
                m_tooltip.SetToolTip(m_commentEditView, string.Empty);
            }
        }

        /// <summary>
        /// フォームのLoadイベント
        /// </summary>
        private void CommentEditForm_Load(object sender, EventArgs e)
        {
            // Marks the form as loaded.
            m_bLoadedFlag = true;
        }

        /// <summary>
        /// コメントのKeyDownイベント
        /// </summary>
        private void m_commentEditView_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+C and Ctrl+V go through this class's own Copy and Paste, which apply the
            // quoting and editability rules below.
            if (e.Control && Keys.C == e.KeyCode)
            {
                Copy();
                e.Handled = true;
            }
            else if (e.Control && Keys.V == e.KeyCode)
            {
                Paste();
                e.Handled = true;
            }
            else if (e.Control && Keys.X == e.KeyCode)
            {
                // Ctrl+X is always marked handled. It then does nothing if the label column is
                // current or if any row between Row and RowSel fails IsEditableRow. Otherwise it
                // copies and clears the range, leaving non-string cells that OK will save as empty
                // comments.
                e.Handled = true;
                //デバイスラベル列から切り取るのは禁止
                if ((int)CommentEditCol.DeviceLabel == m_commentEditView.Col)
                {
                    return;
                }
                //選択範囲に編集不能行があれば切り取るのは禁止
                for (int row = Math.Min(m_commentEditView.Row, m_commentEditView.RowSel); row <= Math.Max(m_commentEditView.Row, m_commentEditView.RowSel); row++)
                {
                    if (!IsEditableRow(row - 1))
                    {
                        return;
                    }
                }
                //セルをクリア
                Copy();
                CellRange range = m_commentEditView.GetCellRange(m_commentEditView.Row, m_commentEditView.Col, m_commentEditView.RowSel, m_commentEditView.ColSel);
                range.Clear(ClearFlags.Content);
            }
        }

        #region クリップボード関連処理
        /// <summary>
        /// 値をクリップボードにコピーする
        /// </summary>
        private void Copy()
        {
            // Builds tab-separated, CRLF-joined text from the rectangle between Row/RowSel and
            // Col..ColSel, with no trailing tab or line break.
            string copyStr = string.Empty;
            string cell = string.Empty;

            //行
            int topRow = Math.Min(m_commentEditView.Row, m_commentEditView.RowSel);
            int bottomRow = Math.Max(m_commentEditView.Row, m_commentEditView.RowSel);
            for (int i = topRow; i <= bottomRow; i++)
            {
                //列
                for (int j = m_commentEditView.Col; j <= m_commentEditView.ColSel; j++)
                {
                    //コピー可能なセル文字かどうかチェック
                    if (!(m_commentEditView[i, j] is string))
                    {
                        continue;
                    }
                    cell = (string)m_commentEditView[i, j];

                    //改行を含むかどうかのチェック
                    if (cell.Contains("\r\n"))
                    {
                        //改行を変換
                        cell = cell.Replace("\r\n", "\n");
                        //""で囲む
                        cell = "\"" + cell + "\"";
                    }

                    //文末にタブ追加
                    copyStr = copyStr + cell;
                    if (j != m_commentEditView.ColSel)
                    {
                        copyStr = copyStr + "\t";
                    }
                }

                //文末に改行追加
                if (i != bottomRow)
                {
                    copyStr = copyStr + "\r\n";
                }
            }
            try
            {
                // A clipboard failure, such as the clipboard being held by another process, is
                // ignored and the copy is dropped.
                System.Windows.Forms.Clipboard.SetDataObject(copyStr);
            }
            catch
            {
            }
        }

        /// <summary>
        /// クリップボードの値をコメントリストに貼り付ける
        /// </summary>
        private void Paste()
        {
            //貼り付ける文字列をクリップボードより取得する
            string clipData = "";

            try
            {
                // Reads Unicode text from the clipboard. A failed read or empty text ends the
                // paste with no change.
                clipData = (string)Clipboard.GetDataObject().GetData(DataFormats.UnicodeText);
            }
            catch
            {
            }

            if (string.IsNullOrEmpty(clipData))
            {
                return;
            }
            int sourceRowCount = 0;
            int sourceColCount = 0;
            List<string[]> OutList = ClipTextToStringList(clipData, out sourceRowCount, out sourceColCount);

            // The parsed block is laid out starting at the current cell. Only cells that fall in
            // the comment column, on an existing row that passes IsEditableRow, are written. Parts
            // of the block that land anywhere else are dropped.
            for (int row = m_commentEditView.Row; row < m_commentEditView.Row + sourceRowCount; row++)
            {
                for (int col = m_commentEditView.Col; col < m_commentEditView.Col + sourceColCount; col++)
                {
                    if(
                        (int)CommentEditCol.Comment == col //コメント列にのみペースト
                        && row < m_commentEditView.Rows.Count && IsEditableRow(row - 1) //変更不能でないこと
                    )
                    {
                        m_commentEditView[row, col] = OutList[row - m_commentEditView.Row][col - m_commentEditView.Col];
                    }
                }
            }
            // Calls the ChangeEdit handler, which refreshes the count and preview only when an
            // editor is open.
            m_commentEditView_ChangeEdit(null, null);
        }

        /// <summary>
        /// クリップボードの値文字列リストに変換する
        /// </summary>
        /// <param name="clipData">表示中のラベル情報</param>
        /// <param name="rowCount">選択された行数</param>
        /// <param name="colCount">選択された列数</param>
        /// <returns>クリップボードの値文字列リスト</returns>
        private List<string[]> ClipTextToStringList(string clipData, out int rowCount, out int colCount)
        {
            rowCount = 0;
            colCount = 0;
            List<string[]> result = new List<string[]>();

            string[] wideSpliter ={ "\r\n" };
            // Splits rows on CRLF only, so LF line breaks inside quoted cells stay within their
            // row. A trailing CRLF leaves one empty last piece, which is dropped. Example: "a CRLF
            // b CRLF" gives 3 pieces and 2 rows.
            string[] lineText = clipData.Split(wideSpliter, StringSplitOptions.None);

            //行数を取得
            rowCount = lineText.GetLength(0);

            //最終行に改行がある場合はListでは無効な行となっているので行数をマイナスする
            if (rowCount > 0 && string.IsNullOrEmpty(lineText[rowCount - 1]))
            {
                rowCount = rowCount - 1;
            }

            //行があれば
            if (rowCount > 0)
            {
                //先頭行で列数を取得
                string[] firstLineCells = lineText[0].Split('\t');
                // The first line fixes the column count. Shorter lines are padded with empty
                // cells, and extra cells on longer lines are ignored.
                colCount = firstLineCells.GetLength(0);

                for (int i = 0; i < rowCount; i++)
                {
                    string[] cells = lineText[i].Split('\t');

                    //値を取得
                    //行を作成
                    result.Add(new string[colCount]);

                    for (int j = 0; j < colCount; j++)
                    {
                        string cell = string.Empty;
                        if (cells.Length > j)
                        {
                            cell = TrimPasteData(cells[j]);
                        }
                        // Each cell is cleaned by TrimPasteData and its LFs are turned back into
                        // CRLF, reversing the conversion done in Copy.
                        result[i][j] = cell.Replace("\n", "\r\n");
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 貼付データの整形を行う
        /// </summary>
        /// <param name="pasteData"></param>
        /// <returns></returns>
        private string TrimPasteData(string pasteData)
        {
            string retStr = pasteData;
            if (string.IsNullOrEmpty(retStr))
            {
                return retStr;
            }

            //改行を含んでいたら囲み文字の除去
            if ('"' == retStr[0] && 0 < retStr.IndexOf('\n'))
            {
                int index = retStr.LastIndexOf('"');
                if (0 < index)
                {
                    //前後かっこを除去して内部の囲み文字を一つ除去する
                    retStr = retStr.Substring(1, index - 1) + retStr.Substring(index + 1);
                    retStr = retStr.Replace("\"\"", "\"");
                }
            }

            //最大文字数を取得
            int commentLengthMax = m_commonControl.GetCommentMaxLength() + m_commentBuffer;
            //文字数が最大文字数を超えた場合はカット
            if (commentLengthMax < retStr.Length)
            {
                retStr = retStr.Substring(0, commentLengthMax);
            }

            return retStr;
        }

        #endregion

        /// <summary>
        /// リソースの設定
        /// </summary>
        private void InitializeSettingResource()
        {
            // Fills the captions and button texts from the string table. The comment column
            // caption comes from the common control instead of the string table.
            m_buttonOK.Text = @m_resourceController.GetString(GXW3StringID.LDEditorCommentDialog_Form_ButtonOk);
            m_buttonCancel.Text = @m_resourceController.GetString(GXW3StringID.LDEditorCommentDialog_Form_ButtonCancel);
            m_showPreviewArea.Text = @m_resourceController.GetString(GXW3StringID.LDEditorCommentDialog_Form_PreviewTitle);
            this.Text = @m_resourceController.GetString(GXW3StringID.LDEditorCommentDialog_CommentList);
            m_commentEditView.Cols[(int)CommentEditCol.DeviceLabel].Caption = @m_resourceController.GetString(GXW3StringID.LDMsg_Variable);
            m_commentEditView.Cols[(int)CommentEditCol.Comment].Caption = m_commonControl.GetCommentTitle();
            m_commentEditView.Cols[(int)CommentEditCol.DeviceLabel].AllowResizing = true;
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container, if there is one, before the base
            // disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Button m_buttonOK;

        private System.Windows.Forms.Button m_buttonCancel;

        private System.Windows.Forms.GroupBox m_showPreviewArea;

        internal C1.Win.C1FlexGrid.C1FlexGrid m_commentEditView;

        private System.Windows.Forms.Label m_labelLimit;

        private System.Windows.Forms.Label m_labelPreview;

        private System.Windows.Forms.ToolTip m_tooltip;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommentEditForm));
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_showPreviewArea = new System.Windows.Forms.GroupBox();
            this.m_labelPreview = new System.Windows.Forms.Label();
            this.m_commentEditView = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.m_labelLimit = new System.Windows.Forms.Label();
            this.m_tooltip = new System.Windows.Forms.ToolTip();
            this.m_showPreviewArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_commentEditView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(400, 3);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 25);
            this.m_buttonOK.TabIndex = 1;
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(400, 32);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_showPreviewArea
            // 
            this.m_showPreviewArea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_showPreviewArea.Controls.Add(this.m_labelPreview);
            this.m_showPreviewArea.Location = new System.Drawing.Point(298, 3);
            this.m_showPreviewArea.Name = "m_showPreviewArea";
            this.m_showPreviewArea.Size = new System.Drawing.Size(96, 86);
            this.m_showPreviewArea.TabIndex = 3;
            this.m_showPreviewArea.TabStop = false;
            // 
            // m_labelPreview
            // 
            this.m_labelPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_labelPreview.AutoSize = true;
            this.m_labelPreview.Location = new System.Drawing.Point(2, 19);
            this.m_labelPreview.Name = "m_labelPreview";
            this.m_labelPreview.Size = new System.Drawing.Size(0, 12);
            this.m_labelPreview.TabIndex = 4;
            this.m_labelPreview.TabStop = false;
            this.m_labelPreview.UseMnemonic = false;
            // 
            // m_commentEditView
            // 
            this.m_commentEditView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_commentEditView.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.m_commentEditView.ColumnInfo = resources.GetString("m_commentEditView.ColumnInfo");
            this.m_commentEditView.ExtendLastCol = true;
            this.m_commentEditView.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.m_commentEditView.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.m_commentEditView.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.m_commentEditView.Location = new System.Drawing.Point(3, 3);
            this.m_commentEditView.Name = "m_commentEditView";
            this.m_commentEditView.Rows.Count = 2;
            this.m_commentEditView.Rows.DefaultSize = 18;
            this.m_commentEditView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_commentEditView.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Default;
            this.m_commentEditView.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.m_commentEditView.Size = new System.Drawing.Size(289, 86);
            this.m_commentEditView.StyleInfo = resources.GetString("m_commentEditView.StyleInfo");
            this.m_commentEditView.TabIndex = 0;
            this.m_commentEditView.SelChange += new System.EventHandler(this.m_commentEditView_SelChange);
            this.m_commentEditView.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.m_commentEditView_StartEdit);
            this.m_commentEditView.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.m_commentEditView_SetupEditor);
            this.m_commentEditView.ChangeEdit += new System.EventHandler(this.m_commentEditView_ChangeEdit);
            this.m_commentEditView.Enter += new System.EventHandler(this.m_commentEditView_Enter);
            this.m_commentEditView.Leave += new System.EventHandler(this.m_commentEditView_Leave);
            this.m_commentEditView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_commentEditView_MouseMove);
            this.m_commentEditView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_commentEditView_KeyPress);
            this.m_commentEditView.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.m_commentEditView_KeyDownEdit);
            this.m_commentEditView.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.m_commentEditView_KeyPressEdit);
            this.m_commentEditView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_commentEditView_KeyDown);
            this.m_commentEditView.AutoClipboard = true;
            this.m_commentEditView.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataOnly;
            this.Load += new System.EventHandler(this.CommentEditForm_Load);
            this.m_commentEditView.EditOptions = this.m_commentEditView.EditOptions ^ C1.Win.C1FlexGrid.EditFlags.DropDownEdit;
            this.m_tooltip.ReshowDelay = 1000;
            // 
            // m_labelLimit
            // 
            this.m_labelLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelLimit.AutoSize = true;
            this.m_labelLimit.Location = new System.Drawing.Point(265, 94);
            this.m_labelLimit.Name = "m_labelLimit";
            this.m_labelLimit.Size = new System.Drawing.Size(0, 12);
            this.m_labelLimit.TabIndex = 5;
            this.m_labelLimit.TabStop = false;
            // 
            // CommentEditForm
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(480, 115);
            this.Controls.Add(this.m_labelLimit);
            this.Controls.Add(this.m_commentEditView);
            this.Controls.Add(this.m_showPreviewArea);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommentEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.m_showPreviewArea.ResumeLayout(false);
            this.m_showPreviewArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_commentEditView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
