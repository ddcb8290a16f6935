/*
 * Implements a modal dialog that edits the statements and notes of one program unit, with one tab
 * per kind of text, each hosting an edit control that is stored in the tab's Tag. The constructor
 * builds the tabs, drops the statement tabs for SFC units, and wires every edit control to one
 * shared operation control. It then fills the controls block by block from the processor under a
 * progress window and restores the saved operation settings. Button events from the operation
 * control are forwarded to the edit control of the selected tab. OK validates and prepares every
 * tab, then writes them back through a StatementNoteWriter, retrying over successive loaded models
 * until every tab writes successfully. Closing with Cancel asks for confirmation if any tab was
 * edited, and every completed close saves the operation settings per unit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.Progress;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    /// <summary>
    /// Members such as m_param, m_result, m_resourceController, m_commonControl and ShowMessage are
    /// not declared here, so they come from CircuitEditBase; m_param supplies the processor,
    /// platform adapter, unit id, view model and the per-unit restore data used throughout.
    /// </summary>
    internal class StatementNoteEditForm : CircuitEditBase
    {
        /// <summary>
        ///  アクティブオーナーウィンドウ
        /// </summary>
        private StatementNoteEditOwnerWindow m_ownerWindow;

        /// <summary>
        ///  ウィンドウのアクティブウィンドウを返す
        /// </summary>
        /// <returns>ウィンドウハンドル</returns>
        [DllImport("user32.dll")]
        private static extern IntPtr GetActiveWindow();
        #region コンストラクタ/デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="param">パラメータ</param>
        internal StatementNoteEditForm(DialogParamBase param)
            : base(param)
        {
            // Must run first: every later step reaches the tab pages and edit controls through
            // fields that only InitializeComponent assigns.
            InitializeComponent();

            // Tabs are trimmed before the initialization loop below, so controls on removed SFC
            // tabs are never initialized or loaded.
            InitializeTabs();
            InitializeText();

            // Each designer-built tab page holds its edit control in Tag, so walking TabPages
            // reaches exactly the controls of the tabs still shown.
            foreach (TabPage page in m_tabControl.TabPages)
            {
                if (page.Tag is StatementNoteEditControl)
                {
                    StatementNoteEditControl control = page.Tag as StatementNoteEditControl;
                    // All tabs share the single operation control below the tab strip; each edit
                    // control reads and drives that same set of buttons and fields.
                    control.OperationControl = m_operationControl;
                    control.Initialize(param.PlatformAdapter, param.PouID, param.ViewModel);
                }
            }

            // The window active at construction time, before this dialog exists, is wrapped and
            // later passed to ShowDialog as the owner.
            IntPtr activeHandle = GetActiveWindow();
            m_ownerWindow = new StatementNoteEditOwnerWindow(activeHandle);

            // Loading needs the initialized edit controls, since AddBlock, BuildItem and ViewItem
            // run on them.
            LoadItem();

            // Pushes the move direction, comment type and search history saved for this unit into
            // the operation control before the first tab is notified.
            RestoreDialogState();

            // The initially selected tab is notified explicitly once loading is done; later tab
            // switches arrive through OnSelectedIndexChanged.
            StatementNoteEditControl currentEditControl = GetCurrentEditControl();
            if (null != currentEditControl)
            {
                currentEditControl.NotifySelected();
            }
            // Optionの参照オブジェクトを渡す
            this.MinimumSize = this.Size;
            // The option accessor goes to all four edit controls by field, including controls
            // whose tabs were removed for an SFC unit.
            this.m_lineStatementEditControl.setCommonOptionAccesser(param.PlatformAdapter.CommonOptionAccessor);
            this.m_pStatementEditControl.setCommonOptionAccesser(param.PlatformAdapter.CommonOptionAccessor);
            this.m_iStatementEditControl.setCommonOptionAccesser(param.PlatformAdapter.CommonOptionAccessor);
            this.m_noteEditControl.setCommonOptionAccesser(param.PlatformAdapter.CommonOptionAccessor);
        }

        /// <summary>
        /// カレントタブの編集コントロールの取得
        /// </summary>
        /// <returns>編集コントロール</returns>
        private StatementNoteEditControl GetCurrentEditControl()
        {
            // Returns the control stored in Tag of the visible tab, or null if that Tag is not an
            // edit control; the event handlers below call it without a null check and rely on
            // their catch blocks.
            return m_tabControl.SelectedTab.Tag as StatementNoteEditControl;
        }

        /// <summary>
        ///  表示するタブの初期化
        /// </summary>
        private void InitializeTabs()
        {
            if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.POU_LANG_TYPE.SFC == m_param.PlatformAdapter.GetLangType(m_param.PouID))
            {
                m_tabControl.Controls.Remove(m_lineStatementTabPage);
                m_tabControl.Controls.Remove(m_pStatementTabPage);
                m_tabControl.Controls.Remove(m_iStatementTabPage);
            }

            // Selects the first remaining tab, which is the note tab for SFC units and the line
            // statement tab otherwise.
            m_tabControl.SelectedIndex = 0;
        }


        /// <summary>
        /// 文字列の初期化
        /// </summary>
        private void InitializeText()
        {
            // The designer leaves every caption empty, so all visible texts come from the string
            // table here.
            Text = m_resourceController.GetString(GXW3StringID.IDCAPTION_STMT_NOTE_EDIT);
            m_lineStatementTabPage.Text = m_resourceController.GetString(GXW3StringID.IDCAPTION_STMT_NOTE_EDIT_TAB_LINE_STMT);
            m_pStatementTabPage.Text = m_resourceController.GetString(GXW3StringID.IDCAPTION_STMT_NOTE_EDIT_TAB_P_STMT);
            m_iStatementTabPage.Text = m_resourceController.GetString(GXW3StringID.IDCAPTION_STMT_NOTE_EDIT_TAB_I_STMT);
            m_noteTabPage.Text = m_resourceController.GetString(GXW3StringID.IDCAPTION_STMT_NOTE_EDIT_TAB_NOTE);
            m_okButton.Text = m_resourceController.GetString(GXW3StringID.IDCAPTION_STMT_NOTE_EDIT_OK_BUTTON);
            m_cancelButton.Text = m_resourceController.GetString(GXW3StringID.IDCAPTION_STMT_NOTE_EDIT_CANCEL_BUTTON);
        }
        #endregion

        #region Overrideメソッド

        /// <summary>
        ///  ダイアログ表示処理
        /// </summary>
        /// <returns>CircuitDialogResult</returns>
        internal override CircuitDialogResult ShowCircuitDialog()
        {
            try
            {
                // Preset to Cancel so any close that does not pass through a successful OK reports
                // Cancel to the caller.
                m_result.Result = DialogResult.Cancel;
                // Blocks until the dialog closes; the OK handler overwrites m_result.Result with
                // OK just before closing.
                ShowDialog(m_ownerWindow);
                return m_result;
            }
            catch
            {
                // Any exception while showing the dialog is reported as a plain Cancel result.
                m_result.Result = DialogResult.Cancel;
                return m_result;
            }
        }

        /// <summary>
        /// OnFormClosingイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a Cancel close is checked; the OK handler sets DialogResult to OK before Close,
            // so a successful write never triggers the confirmation.
            if (DialogResult.Cancel == DialogResult)
            {
                bool bUpdate = false;
                foreach (TabPage page in m_tabControl.TabPages)
                {
                        // The scan stops at the first tab whose control reports edits; one edited
                        // tab is enough to ask.
                        if ((page.Tag is StatementNoteEditControl) && (page.Tag as StatementNoteEditControl).IsEdited())
                        {
                            bUpdate = true;
                            break;
                        }
                    }

                    if (bUpdate)
                    {
                        DialogResult result = MessageBox.Show(
                            m_resourceController.GetString(GXW3StringID.IDCAPTION_CONFIRM_CANCEL_STMT_NOTE_EDIT),
                            m_resourceController.GetString(GXW3StringID.IDCAPTION_CONFIRM_YN_DLG_NAME),
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning);

                        // Anything but Yes keeps the dialog open and returns early, so neither the
                        // state backup nor the base handler runs for the cancelled close.
                        if (DialogResult.Yes != result)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }

            // Runs for every close that goes through, OK or Cancel, so the operation settings
            // persist per unit either way.
            BackupDialogState();
            base.OnFormClosing(e);
        }
        #endregion

        #region ローカルイベントハンドラ処理

        /// <summary>
        /// OKボタンクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void OnOKButtonClicked(Object sender, EventArgs e)
        {
            // Also raised by the EnterKeyPressed event of each edit control, so pressing Enter in
            // a tab commits the whole dialog.
            try
            {
                // Validation stops at the first failing tab, selects it for the user and returns
                // with nothing written and the dialog still open.
                foreach (TabPage page in m_tabControl.TabPages)
                {
                    if (!(page.Tag as StatementNoteEditControl).CheckStatementNoteError())
                    {
                        m_tabControl.SelectTab(page);
                        return;
                    }
                }
                // Runs only after every tab has passed validation, and all tabs are adjusted
                // before any tab's WriteBefore runs.
                foreach (TabPage page in m_tabControl.TabPages)
                {
                    (page.Tag as StatementNoteEditControl).AdjustCommentType();
                }
                foreach (TabPage page in m_tabControl.TabPages)
                {
                    (page.Tag as StatementNoteEditControl).WriteBefore();
                }
                // ステートメントの表示状態を取得する
                ShowProgress(progressAdapter =>
                {
                    // The range starts empty; UpdateProgress resets Maximum and Value from the
                    // tabs' own counts each time the writer reports progress.
                    progressAdapter.Minimum = 0;
                    progressAdapter.Maximum = 0;
                    progressAdapter.Value = 0;
                    progressAdapter.Title = Text;
                    progressAdapter.ProcessName = m_resourceController.GetString(GXW3StringID.IDCAPTION_STMT_NOTE_EDIT_WRITE_STATUS_NAME);
                    progressAdapter.FileName = m_commonControl.GetCurrentPouName();
                }, (progressForm) =>
                {
                    // The writer calls back into UpdateProgress, so the bar reflects the summed
                    // progress of all tabs while writing.
                    StatementNoteWriter writer = new StatementNoteWriter(m_param.Processor, () =>
                    {
                        UpdateProgress(progressForm);
                    });

                    // The current visibility flags are saved so the finally block can restore them
                    // after the per-tab switching below.
                    bool backupStatementVisible = writer.GetStatementVisible();
                    bool backupNoteVisible = writer.GetNoteVisible();
                    // Each BeginWrite here is paired with the EndWrite in the outer finally, which
                    // runs even when loading or writing throws.
                    writer.BeginWrite(m_param.ViewOriginator);
                    writer.SetPosScope(null);
                    try
                    {
                        // A null result means no model is available and the loop body never runs.
                        BlockRowInfo[] rowInfoArray = writer.LoadLadderModel();
                        try
                        {
                            while (rowInfoArray != null)
                            {
                                // In each pass every tab writes, even after one has failed; if all
                                // succeed the lambda returns and both finally blocks still run,
                                // otherwise the next model is loaded and all tabs are written
                                // again.
                                bool bUpdateSuccess = true;
                                foreach (TabPage page in m_tabControl.TabPages)
                                {
                                    StatementNoteEditControl control = page.Tag as StatementNoteEditControl;
                                    // The line statement tab writes with statements shown and note
                                    // visibility left as it was; every other tab writes with both
                                    // statements and notes hidden.
                                    if (control is LineStatementEditControl)
                                    {
                                        writer.SetStatementVisible(true);
                                    }
                                    else
                                    {
                                        writer.SetStatementVisible(false);
                                        writer.SetNoteVisible(false);
                                    }
                                    if (!control.Write(writer))
                                    {
                                        bUpdateSuccess = false;
                                    }
                                }
                                if (bUpdateSuccess)
                                {
                                    return;
                                }
                                // When this returns null the loop ends without a successful pass,
                                // and the finally blocks still clean up.
                                rowInfoArray = writer.LoadLadderModel();
                            }
                        }
                        finally
                        {
                            // Unloads whatever model is current, whether the loop returned, ended
                            // or threw.
                            writer.UnloadLadderModel();
                        }
                    }
                    finally
                    {
                        // WriteAfter runs on every tab, then the saved visibility flags are
                        // restored and the write is ended, in that order.
                        foreach (TabPage page in m_tabControl.TabPages)
                        {
                            (page.Tag as StatementNoteEditControl).WriteAfter(writer);
                        }
                        writer.SetStatementVisible(backupStatementVisible);
                        writer.SetNoteVisible(backupNoteVisible);
                        writer.EndWrite(m_param.ViewOriginator, false);
                    }
                }, this);
                // Reached only if ShowProgress returned without an exception; it is called with
                // the id of the unit's body element.
                m_param.PlatformAdapter.Translate(((IElement)m_param.PlatformAdapter.GetBodyElementByPouId(m_param.PouID)).Id);
                // Set before Close so OnFormClosing sees OK and skips the unsaved-edit
                // confirmation.
                DialogResult = DialogResult.OK;
                m_result.Result = DialogResult.OK;
                Close();
            }
            catch (System.Exception exception)
            {
                // Any failure during validation, writing or translation is shown and the dialog
                // stays open, with the writer already ended by the finally block.
                ShowMessage(exception);
            }
        }

        /// <summary>
        /// キャンセルボタンクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void OnCancelButtonClicked(Object sender, EventArgs e)
        {
            // Same path as the Esc key and the title bar close: OnFormClosing then decides whether
            // to ask before closing.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// タブ切り替えイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void OnSelectedIndexChanged(Object sender, EventArgs e)
        {
            // Every forwarding handler below wraps its call this way, so an exception from the
            // edit control is shown to the user instead of leaving the event handler.
            try
            {
                GetCurrentEditControl().NotifySelected();
            }
            catch (System.Exception exception)
            {
                ShowMessage(exception);
            }
        }

        /// <summary>
        /// ｼﾞｬﾝﾌﾟボタンクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void OnJumpButtonClicked(Object sender, EventArgs e)
        {
            try
            {
                // The jump is forwarded only when the parameter is a StatementNoteDialogParam; it
                // passes the id of the unit's body element.
                StatementNoteDialogParam param = m_param as StatementNoteDialogParam;
                if (param != null)
                {
                    IElement element = (IElement)m_param.PlatformAdapter.GetBodyElementByPouId(m_param.PouID);
                    GetCurrentEditControl().NotifyJumpButtonClicked(element.Id);
                }
            }
            catch (System.Exception exception)
            {
                ShowMessage(exception);
            }
        }

        /// <summary>
        /// 上へボタンクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント引数</param>
        private void OnMoveUpButtonClicked(Object sender, StatementNoteEditOperationControl.MoveButtonClickedEventArgs e)
        {
            try
            {
                // The event arguments from the operation control are passed through unchanged; the
                // current edit control decides what moving up means for its rows.
                GetCurrentEditControl().NotifyMoveUpButtonClicked(e);
            }
            catch (System.Exception exception)
            {
                ShowMessage(exception);
            }
        }

        /// <summary>
        /// 下へボタンクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント引数</param>
        private void OnMoveDownButtonClicked(Object sender, StatementNoteEditOperationControl.MoveButtonClickedEventArgs e)
        {
            try
            {
                GetCurrentEditControl().NotifyMoveDownButtonClicked(e);
            }
            catch (System.Exception exception)
            {
                ShowMessage(exception);
            }
        }

        /// <summary>
        /// ｺﾒﾝﾄﾀｲﾌﾟ変更ボタンクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント引数</param>
        private void OnChangeCommentTypeButtonClicked(Object sender, StatementNoteEditOperationControl.ChangeCommentTypeButtonClickedEventArgs e)
        {
            try
            {
                // Only the selected tab's control receives the comment type change; other tabs are
                // adjusted when OK calls AdjustCommentType on every tab.
                GetCurrentEditControl().NotifyChangeCommentTypeButtonClicked(e);
            }
            catch (System.Exception exception)
            {
                ShowMessage(exception);
            }
        }

        /// <summary>
        /// ﾅﾋﾞｹﾞｰｼｮﾝﾁｪｯｸﾎﾞｯｸｽにｸﾘｯｸイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void OnNavigationCheckBoxClicked(Object sender, EventArgs e)
        {
            try
            {
                GetCurrentEditControl().NotifyNavigationCheckBoxClicked();
            }
            catch (System.Exception exception)
            {
                ShowMessage(exception);
            }
        }

        /// <summary>
        /// 挿入ボタンクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void OnInsertRowButtonClicked(Object sender, StatementNoteEditOperationControl.EditRowButtonClickedEventArgs e)
        {
            try
            {
                // Insert and add both pass the row event arguments through; only the visible tab's
                // rows change.
                GetCurrentEditControl().NotifyInsertRowButtonClicked(e);
            }
            catch (System.Exception exception)
            {
                ShowMessage(exception);
            }
        }

        /// <summary>
        /// 追加ボタンクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void OnAddRowButtonClicked(Object sender, StatementNoteEditOperationControl.EditRowButtonClickedEventArgs e)
        {
            try
            {
                GetCurrentEditControl().NotifyAddRowButtonClicked(e);
            }
            catch (System.Exception exception)
            {
                ShowMessage(exception);
            }
        }

        /// <summary>
        /// 削除ボタンクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void OnDeleteRowButtonClicked(Object sender, EventArgs e)
        {
            try
            {
                GetCurrentEditControl().NotifyDeleteRowButtonClicked();
            }
            catch (System.Exception exception)
            {
                ShowMessage(exception);
            }
        }

        /// <summary>
        ///  下検索ボタンがクリックされた
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void OnSearchDownButtonClicked(Object sender, StatementNoteEditOperationControl.SearchButtonClickedEventArgs e)
        {
            try
            {
                // Search in either direction is handled entirely by the current edit control using
                // the arguments from the operation control.
                GetCurrentEditControl().NotifySearchDownButtonClicked(e);
            }
            catch (System.Exception exception)
            {
                ShowMessage(exception);
            }
        }

        /// <summary>
        ///  上検索ボタンがクリックされた
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void OnSearchUpButtonClicked(Object sender, StatementNoteEditOperationControl.SearchButtonClickedEventArgs e)
        {
            try
            {
                GetCurrentEditControl().NotifySearchUpButtonClicked(e);
            }
            catch (System.Exception exception)
            {
                ShowMessage(exception);
            }
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// アイテムをロードする
        /// </summary>
        private void LoadItem()
        {
            // Both flags are forced on while loading and the originals are put back in the finally
            // block, whatever the load does.
            bool statementVisible = m_param.Processor.GetStatementVisible();
            bool noteVisible = m_param.Processor.GetNoteVisible();
            m_param.Processor.SetStatementVisible(true);
            m_param.Processor.SetNoteVisible(true);
            // The current scope block is saved, the scope is cleared for the load, and the saved
            // block is restored in the finally block.
            Id backupBlockID = m_param.Processor.GetScopeBlockId();
            m_param.Processor.SetPosScope(null);
            try
            {
                // ステートメント/ノート編集画面を表示する。
                StatementNoteDialogParam statementNoteDialogParam = m_param as StatementNoteDialogParam;
                // A Form that is never shown serves as the progress window's parent; when the
                // owner window is a Control it takes the bounds of the ladder program rectangle,
                // and the using block disposes it after loading.
                using (Form dummyParent = new Form())
                {
                    if (statementNoteDialogParam.OwnerWindow is Control)
                    {
                        dummyParent.Location = new Point(statementNoteDialogParam.LadderProgramRectangle.Left, statementNoteDialogParam.LadderProgramRectangle.Top);
                        dummyParent.Size = new Size(statementNoteDialogParam.LadderProgramRectangle.Width, statementNoteDialogParam.LadderProgramRectangle.Height);

                    }
                    // Counts loaded blocks across all batches, so Value climbs toward the total
                    // block count set as Maximum.
                    int doneCount = 0;
                    ShowProgress(progressAdapter =>
                    {
                        progressAdapter.Minimum = 0;
                        progressAdapter.Maximum = m_param.ViewModel.LadderModel.GetTotalBlockCount();
                        progressAdapter.Value = 0;
                        progressAdapter.Title = Text;
                        progressAdapter.ProcessName = m_resourceController.GetString(GXW3StringID.IDCAPTION_STMT_NOTE_EDIT_LOAD_BLOCK_NAME);
                        progressAdapter.FileName = m_commonControl.GetCurrentPouName();
                    }, (progressForm) =>
                    {
                        // 全ての編集画面にブロックのステートメント/ノートを追加する
                        BlockRowInfo[] rowInfoArray = m_param.Processor.LoadLadderBlock();
                        try
                        {
                            // Batches are requested until LoadLadderBlock returns null; every
                            // block of every batch is added to all tabs in one step.
                            while (rowInfoArray != null)
                            {
                                foreach (BlockRowInfo rowInfo in rowInfoArray)
                                {
                                    Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid getBlock = m_param.Processor.GetLadderBlock(rowInfo.BlockID);
                                    AddBlockInfo(getBlock);
                                    progressForm.Value = ++doneCount;
                                    // Yields the thread after each block while the progress window
                                    // is updated.
                                    System.Threading.Thread.Sleep(0);
                                }
                                rowInfoArray = m_param.Processor.LoadLadderBlock();
                            }
                        }
                        finally
                        {
                            // Always unloads, including when a block fails to load; that exception
                            // then reaches the empty catch below.
                            m_param.Processor.UnloadLadderBlock();
                        }
                    }, dummyParent);
                }
            }
            catch (System.Exception)
            {
                // 取得できない場合
            }
            finally
            {
                // Restores the visibility flags and scope saved at the start of the method.
                m_param.Processor.SetStatementVisible(statementVisible);
                m_param.Processor.SetNoteVisible(noteVisible);
                m_param.Processor.SetPosScope(backupBlockID);
            }

            // Runs even if loading failed, so the tabs are built from whatever blocks were added;
            // all tabs are built before any tab is displayed.
            foreach (TabPage page in m_tabControl.TabPages)
            {
                if (page.Tag is StatementNoteEditControl)
                {
                    (page.Tag as StatementNoteEditControl).BuildItem();
                }
            }
            foreach (TabPage page in m_tabControl.TabPages)
            {
                if (page.Tag is StatementNoteEditControl)
                {
                    (page.Tag as StatementNoteEditControl).ViewItem();
                }
            }
        }

        /// <summary>
        ///  全ての編集画面に対しブロックの行情報を追加する。
        /// </summary>
        /// <param name="ladderBlockGrid">ブロックグリッド</param>
        private void AddBlockInfo(Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.LadderBlockGrid ladderBlockGrid)
        {
            // Every tab receives the same block grid; each edit control takes from it what its tab
            // shows.
            foreach (TabPage page in m_tabControl.TabPages)
            {
                if (page.Tag is StatementNoteEditControl)
                {
                    (page.Tag as StatementNoteEditControl).AddBlock(ladderBlockGrid);
                }
            }
        }

        /// <summary>
        ///  進行状況フォームを表示して処理を実行する。
        /// </summary>
        /// <param name="initializeAction">進行状況フォームの初期化処理</param>
        /// <param name="progressAction">実行する処理</param>
        /// <param name="parent">親フォーム</param>
        void ShowProgress(Action<StatementProgressAdapter> initializeAction, Action<ProgressAdapterBase> progressAction, Form parent)
        {
            // Both the loader and the writer use this; any other parameter type is rejected with a
            // programming error before a progress window exists.
            if (!(m_param is StatementNoteDialogParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // The window is set up, shown and then the action runs synchronously on this thread;
            // the finally block closes the window even when the action throws.
            StatementProgressAdapter progressAdapter = new StatementProgressAdapter(parent);
            try
            {
                initializeAction.Invoke(progressAdapter);

                progressAdapter.Show();
                progressAction.Invoke(progressAdapter);
            }
            finally
            {
                System.Threading.Thread.Sleep(0);
                progressAdapter.Close();
            }
        }

        /// <summary>
        ///  進行状況フォームの進行状況を更新する
        /// </summary>
        /// <param name="progressAdapter">進行状況フォーム</param>
        private void UpdateProgress(ProgressAdapterBase progressAdapter)
        {
            // Sums the (done, total) pairs of all tabs; for example pairs (3, 10) and (5, 20) give
            // Value 8 and Maximum 30.
            int doneCount = 0;
            int totalCount = 0;
            foreach (TabPage page in m_tabControl.TabPages)
            {
                if (page.Tag is StatementNoteEditControl)
                {
                    Tuple<int, int> progress = (page.Tag as StatementNoteEditControl).GetProgress();
                    doneCount += progress.Item1;
                    totalCount += progress.Item2;
                }
            }
            progressAdapter.Maximum = totalCount;
            progressAdapter.Value = doneCount;
            System.Threading.Thread.Sleep(0);
        }

        /// <summary>
        ///  ダイアログのステートをバックアップする
        /// </summary>
        private void BackupDialogState()
        {
            // 移動方向
            m_param.DialogRestoreData.StatementNoteEditMoveTypeStateSet(m_param.PouID, m_operationControl.GetMoveType());
            // コメント出力モード
            m_param.DialogRestoreData.StatementNoteEditCommentTypeStateSet(m_param.PouID, m_operationControl.GetCommentType());
            // 検索文字列コンボボックスの設定
            m_param.DialogRestoreData.StatementNoteEditSearchHistoryListSet(m_param.PouID, m_operationControl.GetFindHistoryList());
        }

        /// <summary>
        /// ダイアログのステートを復帰する
        /// </summary>
        private void RestoreDialogState()
        {
            // 設定された値を、UIに反映させる。
            m_operationControl.InitializeControlState(
            m_param.DialogRestoreData.StatementNoteEditMoveTypeStateGet(m_param.PouID),
            m_param.DialogRestoreData.StatementNoteEditCommentTypeStateGet(m_param.PouID),
            m_param.DialogRestoreData.StatementNoteEditSearchHistoryListGet(m_param.PouID));
        }
        #endregion

        #region コンポーネントデザイナで生成したコード

        protected virtual NoteEditControl _CreateInstance_NoteEditControl()
        {
            return new NoteEditControl();
        }

        protected virtual PStatementEditControl _CreateInstance_PStatementEditControl()
        {
            return new PStatementEditControl();
        }

        protected virtual IStatementEditControl _CreateInstance_IStatementEditControl()
        {
            return new IStatementEditControl();
        }

        /// <summary>
        /// 使用中のリソースを解放します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when present before the base form releases its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。コンポーネントの内容を変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_tabControl = new System.Windows.Forms.TabControl();
            this.m_okButton = new System.Windows.Forms.Button();
            this.m_cancelButton = new System.Windows.Forms.Button();
            this.m_operationControl = new StatementNoteEditOperationControl();
            this.m_lineStatementTabPage = new System.Windows.Forms.TabPage();
            this.m_lineStatementEditControl = new LineStatementEditControl();
            this.m_pStatementTabPage = new System.Windows.Forms.TabPage();
            this.m_pStatementEditControl = _CreateInstance_PStatementEditControl();
            this.m_iStatementTabPage = new System.Windows.Forms.TabPage();
            this.m_iStatementEditControl = _CreateInstance_IStatementEditControl();
            this.m_noteTabPage = new System.Windows.Forms.TabPage();
            this.m_noteEditControl = _CreateInstance_NoteEditControl();
            this.m_tabControl.SuspendLayout();
            this.m_lineStatementTabPage.SuspendLayout();
            this.m_pStatementTabPage.SuspendLayout();
            this.m_iStatementTabPage.SuspendLayout();
            this.m_noteTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tabControl
            // 
            this.m_tabControl.Controls.Add(this.m_lineStatementTabPage);
            this.m_tabControl.Controls.Add(this.m_pStatementTabPage);
            this.m_tabControl.Controls.Add(this.m_iStatementTabPage);
            this.m_tabControl.Controls.Add(this.m_noteTabPage);
            this.m_tabControl.Location = new System.Drawing.Point(12, 12);
            this.m_tabControl.Name = "m_tabControl";
            this.m_tabControl.SelectedIndex = 0;
            this.m_tabControl.Size = new System.Drawing.Size(636, 212);
            this.m_tabControl.TabIndex = 0;
            this.m_tabControl.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
            this.m_tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            // 
            // m_okButton
            // 
            this.m_okButton.Location = new System.Drawing.Point(492, 372);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Size = new System.Drawing.Size(75, 25);
            this.m_okButton.TabIndex = 2;
            this.m_okButton.Text = "";
            this.m_okButton.UseVisualStyleBackColor = true;
            this.m_okButton.Click += new System.EventHandler(this.OnOKButtonClicked);
            this.m_okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cancelButton.Location = new System.Drawing.Point(572, 372);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new System.Drawing.Size(75, 25);
            this.m_cancelButton.TabIndex = 3;
            this.m_cancelButton.Text = "";
            this.m_cancelButton.UseVisualStyleBackColor = true;
            this.m_cancelButton.Click += new System.EventHandler(this.OnCancelButtonClicked);
            this.m_cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // m_operationControl
            // 
            this.m_operationControl.Location = new System.Drawing.Point(8, 230);
            this.m_operationControl.Name = "m_operationControl";
            this.m_operationControl.Size = new System.Drawing.Size(646, 172);
            this.m_operationControl.TabIndex = 1;
            this.m_operationControl.JumpButtonClicked += new StatementNoteEditOperationControl.JumpButtonClickedEventHandler(this.OnJumpButtonClicked);
            this.m_operationControl.MoveUpButtonClicked += new StatementNoteEditOperationControl.MoveUpButtonClickedEventHandler(this.OnMoveUpButtonClicked);
            this.m_operationControl.MoveDownButtonClicked += new StatementNoteEditOperationControl.MoveDownButtonClickedEventHandler(this.OnMoveDownButtonClicked);
            this.m_operationControl.ChangeCommentTypeButtonClicked += new StatementNoteEditOperationControl.ChangeCommentTypeButtonClickedEventHandler(this.OnChangeCommentTypeButtonClicked);
            this.m_operationControl.NavigationCheckBoxClicked += new StatementNoteEditOperationControl.NavigationCheckBoxClickedEventHandler(this.OnNavigationCheckBoxClicked);
            this.m_operationControl.InsertRowButtonClicked += new StatementNoteEditOperationControl.InsertRowButtonClickedEventHandler(this.OnInsertRowButtonClicked);
            this.m_operationControl.AddRowButtonClicked += new StatementNoteEditOperationControl.AddRowButtonClickedEventHandler(this.OnAddRowButtonClicked);
            this.m_operationControl.DeleteRowButtonClicked += new StatementNoteEditOperationControl.DeleteRowButtonClickedEventHandler(this.OnDeleteRowButtonClicked);
            this.m_operationControl.SearchDownButtonClicked += new StatementNoteEditOperationControl.SearchDownButtonClickedEventHandler(this.OnSearchDownButtonClicked);
            this.m_operationControl.SearchUpButtonClicked += new StatementNoteEditOperationControl.SearchUpButtonClickedEventHandler(this.OnSearchUpButtonClicked);
            this.m_operationControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // m_lineStatementTabPage
            // 
            this.m_lineStatementTabPage.Controls.Add(this.m_lineStatementEditControl);
            this.m_lineStatementTabPage.Location = new System.Drawing.Point(4, 22);
            this.m_lineStatementTabPage.Name = "m_lineStatementTabPage";
            this.m_lineStatementTabPage.Size = new System.Drawing.Size(584, 158);
            this.m_lineStatementTabPage.TabIndex = 0;
            this.m_lineStatementTabPage.Tag = this.m_lineStatementEditControl;
            this.m_lineStatementTabPage.Text = "";
            this.m_lineStatementTabPage.UseVisualStyleBackColor = true;
            // 
            // m_lineStatementEditControl
            // 
            this.m_lineStatementEditControl.BackColor = System.Drawing.SystemColors.Control;
            this.m_lineStatementEditControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lineStatementEditControl.Location = new System.Drawing.Point(0, 0);
            this.m_lineStatementEditControl.Name = "m_lineStatementEditControl";
            this.m_lineStatementEditControl.OperationControl = null;
            this.m_lineStatementEditControl.Size = new System.Drawing.Size(584, 158);
            this.m_lineStatementEditControl.TabIndex = 0;
            this.m_lineStatementEditControl.EnterKeyPressed += new System.EventHandler(this.OnOKButtonClicked);
            // 
            // m_pStatementTabPage
            // 
            this.m_pStatementTabPage.Controls.Add(this.m_pStatementEditControl);
            this.m_pStatementTabPage.Location = new System.Drawing.Point(4, 22);
            this.m_pStatementTabPage.Name = "m_pStatementTabPage";
            this.m_pStatementTabPage.Size = new System.Drawing.Size(584, 158);
            this.m_pStatementTabPage.TabIndex = 1;
            this.m_pStatementTabPage.Tag = this.m_pStatementEditControl;
            this.m_pStatementTabPage.Text = "";
            this.m_pStatementTabPage.UseVisualStyleBackColor = true;
            // 
            // m_pStatementEditControl
            // 
            this.m_pStatementEditControl.BackColor = System.Drawing.SystemColors.Control;
            this.m_pStatementEditControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pStatementEditControl.Location = new System.Drawing.Point(0, 0);
            this.m_pStatementEditControl.Name = "m_pStatementEditControl";
            this.m_pStatementEditControl.OperationControl = null;
            this.m_pStatementEditControl.Size = new System.Drawing.Size(584, 158);
            this.m_pStatementEditControl.TabIndex = 0;
            this.m_pStatementEditControl.EnterKeyPressed += new System.EventHandler(this.OnOKButtonClicked);
            // 
            // m_iStatementTabPage
            // 
            this.m_iStatementTabPage.Controls.Add(this.m_iStatementEditControl);
            this.m_iStatementTabPage.Location = new System.Drawing.Point(4, 22);
            this.m_iStatementTabPage.Name = "m_iStatementTabPage";
            this.m_iStatementTabPage.Size = new System.Drawing.Size(584, 158);
            this.m_iStatementTabPage.TabIndex = 2;
            this.m_iStatementTabPage.Tag = this.m_iStatementEditControl;
            this.m_iStatementTabPage.Text = "";
            this.m_iStatementTabPage.UseVisualStyleBackColor = true;
            // 
            // m_iStatementEditControl
            // 
            this.m_iStatementEditControl.BackColor = System.Drawing.SystemColors.Control;
            this.m_iStatementEditControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_iStatementEditControl.Location = new System.Drawing.Point(0, 0);
            this.m_iStatementEditControl.Name = "m_iStatementEditControl";
            this.m_iStatementEditControl.OperationControl = null;
            this.m_iStatementEditControl.Size = new System.Drawing.Size(584, 158);
            this.m_iStatementEditControl.TabIndex = 0;
            this.m_iStatementEditControl.EnterKeyPressed += new System.EventHandler(this.OnOKButtonClicked);
            // 
            // m_noteTabPage
            // 
            this.m_noteTabPage.Controls.Add(this.m_noteEditControl);
            this.m_noteTabPage.Location = new System.Drawing.Point(4, 22);
            this.m_noteTabPage.Name = "m_noteTabPage";
            this.m_noteTabPage.Size = new System.Drawing.Size(584, 158);
            this.m_noteTabPage.TabIndex = 3;
            this.m_noteTabPage.Tag = this.m_noteEditControl;
            this.m_noteTabPage.Text = "";
            this.m_noteTabPage.UseVisualStyleBackColor = true;
            // 
            // m_noteEditControl
            // 
            this.m_noteEditControl.BackColor = System.Drawing.SystemColors.Control;
            this.m_noteEditControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_noteEditControl.Location = new System.Drawing.Point(0, 0);
            this.m_noteEditControl.Name = "m_noteEditControl";
            this.m_noteEditControl.OperationControl = null;
            this.m_noteEditControl.Size = new System.Drawing.Size(584, 158);
            this.m_noteEditControl.TabIndex = 0;
            this.m_noteEditControl.EnterKeyPressed += new System.EventHandler(this.OnOKButtonClicked);
            // 
            // StatementNoteEditForm
            // 
            this.AcceptButton = this.m_okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_cancelButton;
            this.ClientSize = new System.Drawing.Size(662, 400);
            this.Controls.Add(this.m_cancelButton);
            this.Controls.Add(this.m_okButton);
            this.Controls.Add(this.m_operationControl);
            this.Controls.Add(this.m_tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StatementNoteEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.m_tabControl.ResumeLayout(false);
            this.m_lineStatementTabPage.ResumeLayout(false);
            this.m_pStatementTabPage.ResumeLayout(false);
            this.m_iStatementTabPage.ResumeLayout(false);
            this.m_noteTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Each of its pages holds that page's edit control in Tag; the lookups and loops in this
        /// form depend on that pairing.
        /// </summary>
        private TabControl m_tabControl;
        /// <summary>
        /// Shared by all tabs; its button events are forwarded to the current tab, and its settings
        /// are saved and restored per unit.
        /// </summary>
        private StatementNoteEditOperationControl m_operationControl;
        private Button m_okButton;
        private Button m_cancelButton;
        private IContainer components;
        private TabPage m_noteTabPage;
        private NoteEditControl m_noteEditControl;
        private TabPage m_iStatementTabPage;
        private TabPage m_pStatementTabPage;
        private PStatementEditControl m_pStatementEditControl;
        private TabPage m_lineStatementTabPage;
        private LineStatementEditControl m_lineStatementEditControl;
        private IStatementEditControl m_iStatementEditControl;




    }
}
