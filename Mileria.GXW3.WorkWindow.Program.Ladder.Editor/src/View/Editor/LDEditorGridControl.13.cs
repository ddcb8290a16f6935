/*
 * Handles ladder-grid key navigation and manages the inline structured-text (IST) editor controls
 * that sit as child controls over IST cells. When a cell holding an IstViewCell is drawn,
 * DrawIstEditorControl finds its control by a name built from the block id, or takes one from a
 * pool of up to 10 or builds one. DisposeHideIstControl later returns controls whose cell scrolled
 * away, changed or folded to that pool. Focus events keep m_IstEditingList, which the
 * active-editor and edit-state checks read. With the auto-resize option, each resize rewrites the
 * block's stored row height and notifies all view models.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.ST.View;
using static Mileria.GXW3.WorkWindow.Program.ST.View.StEditorControl;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    public partial class LDEditorGridControl : Syncfusion.Windows.Forms.Grid.GridControl, IGridControlAccesor
    {
        #region Key Down 

        /// <summary>
        /// キーボードが押されたとき
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // When an inline ST editor has focus, the key is left unhandled and the grid's base
            // handling is skipped, so grid navigation does not take keys meant for the embedded
            // editor.
            if (IsIstFocused())
            {
                // Ist が現在編集モードの場合は、
                // Cell が選択状態でも、Editor Controlの Keydown を優先する
                e.Handled = false;
                return;

            }
            else if (Keys.Next == e.KeyCode || Keys.Prior == e.KeyCode)
            {
                // Page Up/Down from the bookmark column of a left-right split that is not
                // synchronized runs in row-select mode. The flag is raised only around the base
                // call. m_SelectedRangeList starts empty, or with Ctrl holds the rows selected
                // before the move. SetRowSelectModeRange is then given the row the page move
                // landed on.
                if (this.Parent is LDEditorSplitterControl
                 && this.Parent.Parent is LDEditorControl
                 && COL_BOOKMARKCELL == this.CurrentCell.ColIndex
                )
                {
                    LDEditorControl ladderEditor = this.Parent.Parent as LDEditorControl;
                    if (ladderEditor.IsLeftRightSplit()
                     && !ladderEditor.IsLeftRightSynchronized
                    )
                    {
                        m_bRowSelectMode = true;
                        m_SelectedRangeList = new GridRangeInfoList();
                        if (e.Control)
                        {
                            m_SelectedRangeList = this.Selections.GetSelectedRows(true, false);
                        }

                        base.OnKeyDown(e);
                        SetRowSelectModeRange(this.CurrentCell.RowIndex);
                        m_bRowSelectMode = false;
                        return;
                    }
                }
            }
            else if (Keys.Home == e.KeyCode)
            {
                // In an unsynchronized left-right split, Home may leave the current cell in the
                // bookmark column; it is then stepped one column right so Home does not end there.
                if (this.Parent is LDEditorSplitterControl
                 && this.Parent.Parent is LDEditorControl
                )
                {
                    LDEditorControl ladderEditor = this.Parent.Parent as LDEditorControl;
                    if (ladderEditor.IsLeftRightSplit()
                     && !ladderEditor.IsLeftRightSynchronized
                    )
                    {
                        base.OnKeyDown(e);

                        if (COL_BOOKMARKCELL == this.CurrentCell.ColIndex)
                        {
                            this.CurrentCell.MoveRight();
                        }
                        return;
                    }
                }
            }
            else if (Keys.Left == e.KeyCode && e.Shift
                  && this.Parent is LDEditorSplitterControl
                  && this.Parent.Parent is LDEditorControl)
            {
                LDEditorControl ladderEditor = this.Parent.Parent as LDEditorControl;
                if (ladderEditor.IsLeftRightSplit()
                 && !ladderEditor.IsLeftRightSynchronized)
                {
                    base.OnKeyDown(e);
                    if (COL_BOOKMARKCELL == this.CurrentCell.ColIndex)
                    {
                        this.CurrentCell.MoveRight();
                    }
                    return;
                }
            }

            // Every key and case not returned above gets the grid's default handling.
            base.OnKeyDown(e);

        }

        #endregion Key Down 


        #region ISTペイント

        //====================================================================
        /// <summary>
        /// ST移動・生成
        /// </summary>
        ///
        //====================================================================
        internal virtual void DrawIstEditorControl(Rectangle clientRectangle, GridStyleInfo style, int rowIndex, int colIndex)
        {
            // Cells whose value is not an IstViewCell are ignored. There is one editor control per
            // IST block id, and it is found by control name.
            if (style.CellValue is IstViewCell)
            {
                IstViewCell istViewCell = style.CellValue as IstViewCell;
                ulong elementId = istViewCell.IstBlockId;

                LDIstEditorControl istEditorControl = GetIstEditorControl(elementId);
                // A missing control is built with recycling allowed and receives the raw cell
                // rectangle. An existing control instead gets the corrected rectangle in the else
                // branch. After each creation, the LDEditorControl timer is stopped and started
                // again, which restarts its interval.
                if (null == istEditorControl)
                {
                    // 既にコントロールが生成されているセルは再利用してコントロールを作成する
                    istEditorControl = CreateIstControl(clientRectangle, elementId, rowIndex, colIndex, true);

                    // The processor marks a newly created block through CreatedIstElementId.
                    // Resetting it to 0 means only the first draw after creation moves the current
                    // cell there and focuses the new editor.
                    if (elementId == EditorGridModel.GetProcessor().CreatedIstElementId)
                    {
                        EditorGridModel.GetProcessor().CreatedIstElementId = 0;
                        this.CurrentCell.MoveTo(rowIndex, colIndex);

                        istEditorControl.Focus(true);
                    }

                    (this.Parent.Parent as LDEditorControl).m_IstControlTimer.Stop();
                    (this.Parent.Parent as LDEditorControl).m_IstControlTimer.Start();
                }
                else
                {
                    // ST描画エリアを補正する
                    if (0 > clientRectangle.X)
                    {
                        // タイトルセルから描画エリアをずらしていく
                        int titleCellWidth = 0;

                        // [名前]配線セルを非表示にしている場合はずらさない
                        if (!GetColHidden(LadderEditorDefine.COL_HEDDER_CELL))
                        {
                            titleCellWidth = EditorGridModel.GetColWidthTitleCell(LDEditorGridControlID);
                        }

                        // A cell scrolled partly off the left edge has a negative X, so the editor
                        // is clipped to begin just right of the title column. Example: X = -30
                        // with a 50-pixel title column gives onset 80, X 50 and width reduced by
                        // 80, so the right edge stays where it was. With the title column hidden,
                        // onset is 30 and X becomes 0.
                        int onset = (0 - clientRectangle.X) + titleCellWidth;
                        clientRectangle.X = titleCellWidth;
                        clientRectangle.Width -= onset;
                    }
                    istEditorControl.EditorRectangle = clientRectangle;
                }

                //エディタースタイルの設定
                istEditorControl.SetLadderEditMode(GetEditMode(), IsMonitoring());
                istEditorControl.SetBackColor(EditorGridModel.FontColor.UnCompileBackColor, istViewCell.IsTranslated);
                istEditorControl.ResizeFont((int)EditorGridModel.FontColor.StringFontSize);
            }
        }

        #endregion

        #region REPARSE

        /// <summary>
        /// 再パースを行います。
        /// </summary>
        public void ReparseNow()
        {
            // Only direct child controls are visited, which is where CreateIstControl adds the
            // editors.
            foreach (Control control in this.Controls)
            {
                if (control is LDIstEditorControl)
                {
                    (control as LDIstEditorControl).ReparseNow();
                }
            }
        }

        public void RestartIstMonitoring()
        {
            // Outside monitoring nothing is restarted.
            if (!IsMonitoring())
            {
                return;
            }

            foreach (Control control in this.Controls)
            {
                if (control is LDIstEditorControl)
                {
                    (control as LDIstEditorControl).RestartMonitoring();
                }
            }
        }

        #endregion

        #region istControl取得

        public LDIstEditorControl GetIstEditorControl(ulong elementId)
        {
            LDIstEditorControl istEditorControl = null;
            // Editors are identified only by IST_CONTROL_NAME followed by the decimal block id.
            // Find also searches nested children, and the first LDIstEditorControl match is
            // returned, or null if there is none.
            string controlName = IST_CONTROL_NAME + elementId.ToString();
            Control[] istControls = this.Controls.Find(controlName, true);
            foreach (Control control in istControls)
            {
                if (control is LDIstEditorControl)
                {
                    istEditorControl = control as LDIstEditorControl;
                    break;
                }
            }
            return istEditorControl;
        }

        public LDIstEditorControl GetActiveIstEditorControl()
        {
            LDIstEditorControl istEditorControl = null;
            // The first id in m_IstEditingList is taken as the active editor. The result is null
            // when the list is empty.
            if (0 < m_IstEditingList.Count)
            {
                istEditorControl = GetIstEditorControl(m_IstEditingList[0]);
            }
            return istEditorControl;
        }

        #endregion

        #region 【構造物】ISTコントロール作成
        internal virtual LDIstEditorControl CreateIstControl(Rectangle clientRectangle, ulong elementId, int rowIndex, int colIndex, bool bUseRecycle)
        {
            LDIstEditorControl istEditorControl = null;
            // Pooled controls are taken from the front of m_RecycleIstList, and only when
            // bUseRecycle is set.
            if (bUseRecycle && 0 < m_RecycleIstList.Count)
            {
                istEditorControl = m_RecycleIstList.ElementAt(0);
                m_RecycleIstList.RemoveAt(0);
            }
            if (istEditorControl != null)
            {
                // A reused control keeps the event handlers attached when it was first built. Only
                // its name, rectangle, cell position and block id are reset before it is added
                // back.
                istEditorControl.ClearForIstInfo(IST_CONTROL_NAME + elementId.ToString(), clientRectangle, rowIndex, colIndex, elementId);
                this.Controls.Add(istEditorControl);
            }
            else
            {
                // A new control is created, named, switched to InlineSt mode and initialized
                // before it is added. The handlers wired below are attached once and stay for
                // every later reuse of this control.
                istEditorControl = _CreateInstance_LDIstEditorControl();
                istEditorControl.CreateControl();
                istEditorControl.Name = IST_CONTROL_NAME + elementId.ToString();
                istEditorControl.Mode |= EditorMode.InlineSt;
                istEditorControl.InitializeEditor(elementId);
                istEditorControl.SetLadderColorFont();
                istEditorControl.SetLadderOption();
                istEditorControl.ImeMode = System.Windows.Forms.ImeMode.NoControl;

                this.Controls.Add(istEditorControl);
                istEditorControl.EditorRectangle = clientRectangle;
                istEditorControl.RowIndex = rowIndex;
                istEditorControl.ColIndex = colIndex;

                // GotFocus and the custom lost-focus delegate maintain m_IstEditingList. The
                // click, text and outline events drive the context menu and auto-resize.
                istEditorControl.GotFocus += new EventHandler(istEditor_GotFocus);
                istEditorControl.IstEditorLostFocusEvent = new LDIstEditorControl.IstEditorLostFocus(istEditor_LostFocus);
                istEditorControl.MouseClick += new MouseEventHandler(istEditor_MouseClick);
                istEditorControl.DocumentTextChanged += new System.EventHandler(istEditor_TextChanged);

                istEditorControl.OutlineExpandedChanged += new EventHandler(istEditor_OutlineExpandedChanged);
            }
            return istEditorControl;
        }
        #endregion 【構造物】ISTコントロール作成

        #region IST編集リスト管理

        private void istEditor_LostFocus(LDIstEditorControl istEditor)
        {
            if (null != istEditor)
            {
                // Reverses istEditor_GotFocus. One occurrence of the block id leaves the editing
                // list, editor state is saved, the editing back color is cleared, and the owning
                // LDEditorControl's status bar is refreshed.
                m_IstEditingList.Remove(istEditor.StBodyID);
                istEditor.SaveState();

                istEditor.SetBackColorByEditStatus(false);

                if (this.Parent is LDEditorSplitterControl
                    && this.Parent.Parent is LDEditorControl)
                {
                    (this.Parent.Parent as LDEditorControl).SetStatusBar();
                }
            }
        }

        private void istEditor_GotFocus(object sender, EventArgs e)
        {
            if (sender is LDIstEditorControl)
            {
                LDIstEditorControl istEditorControl = sender as LDIstEditorControl;

                // The id is appended to the end of the list, so GetActiveIstEditorControl returns
                // the editor whose id is at the front of the list.
                m_IstEditingList.Add(istEditorControl.StBodyID);

                istEditorControl.SetBackColorByEditStatus(true);

                // Gaining focus resizes at once when auto-resize is on; text changes resize only
                // while the editor is editing.
                if (EditorGridModel.PlatformAdapter.LadderOptionAccessor.ISTAutoResize)
                {
                    istEditor_Resize(istEditorControl);
                }
            }
        }


        //コンテキストメニュー
        protected virtual void istEditor_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a right-click while an IST editor has focus opens the context menu. The
                // click is reported as if it were on the grid's current cell, with the editor as
                // sender.
                if (MouseButtons.Right == e.Button && IsIstFocused())
                {
                    GridCellClickEventArgs args = new GridCellClickEventArgs(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex, e, false);
                    CommandInfo com = new CommandInfo(COMMAND_TYPE.CONTEXT_MENU_COMMAND, new ContextMenuCommandParam(sender, args));
                    DoCommand(com);
                }
            }
            catch (OutOfMemoryException exOutOfMemory)
            {
                // Out-of-memory and system errors are shown as they are.
                LDEditorErrorMessage.ShowErrorMessage(exOutOfMemory);
            }
            catch (LDSystemException exLD)
            {
                LDEditorErrorMessage.ShowErrorMessage(exLD);
            }
            catch (LDApplicationException exApp)
            {
                // Application errors are shown together with the POU that owns this ladder body,
                // found through the body element's parent id, and with the current function mode.
                int mode = EditorGridModel.PlatformAdapter.GetFunctionMode();
                ulong pouId = EditorGridModel.PlatformAdapter.GetLdBodyElement(EditorGridModel.LdBodyId).Parent.Id;
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou pouElement = EditorGridModel.PlatformAdapter.GetPouElement(pouId);

                LDEditorErrorMessage.ShowErrorMessage(exApp, pouElement, mode);
            }
        }

        private void istEditor_TextChanged(object sender, System.EventArgs e)
        {
            //ISTの自動リサイズ
            if (EditorGridModel.PlatformAdapter.LadderOptionAccessor.ISTAutoResize)
            {
                if (sender is LDIstEditorControl)
                {
                    LDIstEditorControl istEditorControl = sender as LDIstEditorControl;
                    // Text changes resize only while the editor's m_isEditing flag is set.
                    if (istEditorControl.m_isEditing)
                    {
                        istEditor_Resize(istEditorControl);
                    }
                }
            }
        }

        private void istEditor_OutlineExpandedChanged(object sender, EventArgs e)
        {
            // Expanding or collapsing an outline resizes whenever auto-resize is on, without
            // checking the editing state.
            if (EditorGridModel.PlatformAdapter.LadderOptionAccessor.ISTAutoResize)
            {
                if (sender is LDIstEditorControl)
                {
                    LDIstEditorControl istEditorControl = sender as LDIstEditorControl;
                    istEditor_Resize(istEditorControl);
                }
            }
        }

        //ISTリサイズ
        private void istEditor_Resize(LDIstEditorControl istEditorControl)
        {
            // The editor's stored row and column must still hold an IstViewCell; otherwise nothing
            // is resized.
            object viewCell = this[istEditorControl.RowIndex, istEditorControl.ColIndex].CellValue;
            if (!(viewCell is IstViewCell))
            {
                return;
            }
            ulong elementId = ((IstViewCell)viewCell).IstBlockId;

            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IIstBlock istElement
                = EditorGridModel.PlatformAdapter.GetBodyElement(elementId) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IIstBlock;

            // The block's current stored height; a new height is written only if it differs from
            // this.
            int currentIstRowHeight = istElement.GetRowHeight();

            int rowHeight = istEditorControl.GetRowHeight();
            int minHeight = 0;
            int minRowCount = 0;
            int maxHeight = 0;
            int maxRowCount = 0;
            int marginHeight = 0;
            CalcInputValueMinMax(rowHeight, out minHeight, out minRowCount, out maxHeight, out maxRowCount, out marginHeight);

            int istLineCount = istEditorControl.IstLineCount();
            int row = currentIstRowHeight;
            // The target is one line more than the editor's line count, clamped into [minRowCount,
            // maxRowCount] from CalcInputValueMinMax, then plus marginHeight. Example with
            // rowHeight 16, margin 4, min 2 and max 10: 3 lines give 4*16+4 = 68; 12 lines give
            // 13, clamped to 10*16+4 = 164; 0 lines give 1, raised to 2*16+4 = 36.
            if (minRowCount <= istLineCount + 1 && istLineCount + 1 <= maxRowCount)
            {
                row = (istLineCount + 1) * rowHeight + marginHeight;
            }
            else if (istLineCount + 1 >= maxRowCount)
            {
                row = maxRowCount * rowHeight + marginHeight;
            }
            else if (istLineCount + 1 <= minRowCount)
            {
                row = minRowCount * rowHeight + marginHeight;
            }

            // Only a real change is written to the block and broadcast to all view models for this
            // ladder body id.
            if (currentIstRowHeight != row)
            {
                istElement.SetRowHeight(row);
                List<ulong> idList = new List<ulong>();
                idList.Add(EditorGridModel.LdBodyId);
                EditorGridModel.FireIstRowHeightChanged_ForAllViewModels(idList);
            }
        }

        private void DisposeHideIstControl()
        {
            // The loop runs over a copy because RecycleIst removes controls from this.Controls
            // during it.
            foreach (Control control in this.Controls.Cast<Control>().ToList())
            {
                if (control is LDIstEditorControl)
                {
                    GridControlBase grid = this.GetGridWindow();

                    LDIstEditorControl istEditorControl = control as LDIstEditorControl;
                    object viewCell = this[istEditorControl.RowIndex, istEditorControl.ColIndex].CellValue;
                    // After FinalizeEditor, an editor is recycled if its cell no longer holds an
                    // IstViewCell, the cell is not visible, its row is above TopRowIndex, the cell
                    // shows a different block id, or the row is folded as checked below. Controls
                    // that pass every check stay in place.
                    if (!(viewCell is IstViewCell))
                    {
                        istEditorControl.FinalizeEditor();
                        RecycleIst(istEditorControl);
                        continue;
                    }

                    if (false == grid.IsVisibleCell(istEditorControl.RowIndex, istEditorControl.ColIndex))
                    {
                        istEditorControl.FinalizeEditor();
                        RecycleIst(istEditorControl);
                        continue;
                    }

                    if (this.TopRowIndex > istEditorControl.RowIndex)
                    {
                        istEditorControl.FinalizeEditor();
                        RecycleIst(istEditorControl);
                        continue;
                    }

                    if ((viewCell as IstViewCell).IstBlockId != istEditorControl.StBodyID)
                    {
                        istEditorControl.FinalizeEditor();
                        RecycleIst(istEditorControl);
                        continue;
                    }

                    // For a folded row, the outline column decides. An LDOutlineCellData whose
                    // CellBlock is not NONE recycles the editor, and so does any other value
                    // there. Only outline data with CellBlock NONE keeps it.
                    if ((viewCell as ViewCell).IsFolding)
                    {
                        EditorGridModel.GetCellRowHeightInFold();
                        object viewCellOutline = this[istEditorControl.RowIndex, LadderEditorDefine.COL_OUTLINE_CELL].CellValue;
                        if (viewCellOutline is LDOutlineCellData)
                        {
                            LDOutlineCellData outlineData = viewCellOutline as LDOutlineCellData;
                            if (CellBlockData.NONE != outlineData.CellBlock)
                            {
                                istEditorControl.FinalizeEditor();
                                RecycleIst(istEditorControl);
                                continue;
                            }
                        }
                        else
                        {
                            istEditorControl.FinalizeEditor();
                            RecycleIst(istEditorControl);
                            continue;
                        }
                    }
                }
            }
        }

        public void RecycleIst(LDIstEditorControl stEditor)
        {
            // Overwrite mode and focus are reset before the control is pooled or disposed.
            ResetIstProperty(stEditor);

            // The pool holds at most 10 controls; with 10 already pooled, the 11th is disposed
            // instead. A pooled control is removed from the grid's controls so it no longer shows.
            if (10 > m_RecycleIstList.Count)
            {
                m_RecycleIstList.Add(stEditor);
                if (this.Controls.Contains(stEditor))
                {
                    this.Controls.Remove(stEditor);
                }
            }
            else
            {
                stEditor.Dispose();
            }
        }

        private void ResetIstProperty(LDIstEditorControl stEditor)
        {
            // 上書きモードを設定を元に戻す
            if (stEditor.IsOverwriteMode())
            {
                stEditor.SwitchOverwriteMode();
            }

            // フォーカスが入っていたときはグリッドにフォーカスを移す
            if (stEditor.m_isEditing)
            {
                ((GridControlBase)this).Focus();
            }
        }

        #endregion

        #region モニタ状態更新

        public virtual void RefreshIstControl()
        {
            // Each editor refreshes its content, and during simulation or monitoring it is also
            // repainted.
            foreach (Control control in this.Controls)
            {
                if (control is LDIstEditorControl)
                {
                    LDIstEditorControl istEditorControl = control as LDIstEditorControl;
                    istEditorControl.RefreshIstControl();

                    // シミュレーション/モニタ時は再描画を行う
                    if (IsMonitoring())
                    {
                        istEditorControl.Refresh();
                    }
                }
            }
        }

        #endregion

        #region 画面サイズ補正

        /// <summary>
        /// Igridが仮想画面になっているのでスクロールしない場合は、
        /// 原点を座標に補うとよい
        /// </summary>
        /// <param name="clientRectangle"></param>
        /// <returns></returns>
        private Rectangle AdjustInlineStYAxis(Rectangle clientRectangle)
        {
            Point leftTop = clientRectangle.Location;
            int onset = 0;
            // Vertical counterpart of the X correction in DrawIstEditorControl: a negative Y is
            // moved to just below the header row, and the height shrinks by the hidden part plus
            // the header height. Example: Y = -20 with an 18-pixel header gives onset 38, top 18
            // and height minus 38. A rectangle with Y not negative is returned unchanged.
            if (0 > clientRectangle.Location.Y)
            {
                int titleRowHeight = 0;
                if (!this.GetRowHidden(LadderEditorDefine.ROW_HEDDER_CELL))
                {
                    titleRowHeight = this.RowHeights[LadderEditorDefine.ROW_HEDDER_CELL];
                }
                onset = (0 - clientRectangle.Location.Y) + titleRowHeight;

                leftTop = new Point(clientRectangle.Location.X, titleRowHeight);
            }
            return new Rectangle(leftTop,
                                 new Size(clientRectangle.Size.Width, clientRectangle.Size.Height - onset));
        }
        #endregion 画面サイズ補正

        #region アプリケーション起動

        /// <summary>
        /// アプリケーション起動用のHwndを取得する
        /// </summary>
        /// <returns>false:見つからない true:見つかった</returns>
        public bool ConvertIstParentHwnd(ref long hwnd)
        {
            bool bIsInlineST = false;
            // hwnd is both input and output. If any IST editor contains the given window handle,
            // hwnd is replaced with this grid's handle and true is returned; otherwise hwnd is
            // left as it was and false is returned.
            foreach (Control control in this.Controls)
            {
                if (control is LDIstEditorControl)
                {
                    LDIstEditorControl istEditorControl = control as LDIstEditorControl;
                    IntPtr hwndPtr = new IntPtr(hwnd);
                    // Ancestorを見るので直接自分に子コントロールがある場合には判定が通らないので
                    // IsAncestorOfを使って判定する
                    if (istEditorControl.IsAncestorOf(hwndPtr))
                    {
                        bIsInlineST = true;
                        hwnd = this.Handle.ToInt64();
                        break;
                    }
                }
            }
            return bIsInlineST;
        }

        /// <summary>
        /// 図記号情報に対応したSTBoxを開いて、指定した移動情報を発行する
        /// </summary>
        /// <param name="elementID">図記号のエレメントID</param>
        /// <param name="jumpInfo">移動情報</param>
        public void JumpInlineSTBox(ulong elementID, Dictionary<string, string> jumpInfo)
        {
            try
            {
                // Opening the ST box and applying jumpInfo are done by the JUMP_INLINE_ST_COMMAND
                // command. Errors are reported the same way as in istEditor_MouseClick.
                CommandInfo com = new CommandInfo(COMMAND_TYPE.JUMP_INLINE_ST_COMMAND
                                                , new EditIstCellCommandParam(this, elementID, jumpInfo));
                DoCommand(com);
            }
            catch (OutOfMemoryException exOutOfMemory)
            {
                LDEditorErrorMessage.ShowErrorMessage(exOutOfMemory);
            }
            catch (LDSystemException exLD)
            {
                LDEditorErrorMessage.ShowErrorMessage(exLD);
            }
            catch (LDApplicationException exApp)
            {
                int mode = EditorGridModel.PlatformAdapter.GetFunctionMode();
                ulong pouId = EditorGridModel.PlatformAdapter.GetLdBodyElement(EditorGridModel.LdBodyId).Parent.Id;
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou pouElement = EditorGridModel.PlatformAdapter.GetPouElement(pouId);

                LDEditorErrorMessage.ShowErrorMessage(exApp, pouElement, mode);
            }
        }
        #endregion アプリケーション起動用のHWndを取得する

        #region IST編集

        //--------------------------------------------------------------------
        /// <summary>
        /// ISTが編集モードになるかどうかを判定する
        /// </summary>
        /// <returns></returns>
        //--------------------------------------------------------------------

        public bool IsIstEditCell()
        {
            // True only when the current cell holds an IstViewCell and IsIstEditing reports
            // editing. Unlike IsIstCell, the mapped cell type is not checked.
            if (this[CurrentCell.RowIndex, CurrentCell.ColIndex].CellValue is IstViewCell && IsIstEditing())
            {
                return true;
            }
            return false;
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// IST領域かどうかを判定する
        /// </summary>
        /// <returns></returns>
        //--------------------------------------------------------------------
        public bool IsIstCell()
        {
            object viewCell = this[CurrentCell.RowIndex, CurrentCell.ColIndex].CellValue;
            if (viewCell is IstViewCell)
            {
                IstViewCell istViewCell = viewCell as IstViewCell;
                // The LadderCellDefine mapping must yield IstCell; being an IstViewCell alone is
                // not enough.
                CELL_TYPE cellType = LadderCellDefine.GetInstance().ToCellTyep(istViewCell);
                if (CELL_TYPE.IstCell == cellType)
                {
                    return true;
                }
            }
            return false;
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// アクティブな
        /// インラインストラクチャードテキストエディタを返す
        /// </summary>
        /// <returns></returns>
        //--------------------------------------------------------------------
        public LDIstEditorControl GetCurrentIstCtrl()
        {
            LDIstEditorControl istEditorControl = null;
            // The focused editor is preferred. Otherwise the control for the current cell's block
            // is used, which is null if no control exists for it.
            istEditorControl = GetActiveIstEditorControl();

            if (null == istEditorControl)
            {
                object viewCell = this[CurrentCell.RowIndex, CurrentCell.ColIndex].CellValue;
                if (viewCell is IstViewCell)
                {
                    IstViewCell istViewCell = viewCell as IstViewCell;
                    istEditorControl = GetIstEditorControl(istViewCell.IstBlockId);
                }

            }

            return istEditorControl;
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// ISTを挿入できる状態かを取得する
        /// </summary>
        /// <returns></returns>
        //--------------------------------------------------------------------
        internal bool IsInsertInlineST()
        {
            int mode = EditorGridModel.PlatformAdapter.GetFunctionMode();
            // Function modes 384 and 640 never allow inserting, and neither does a current row
            // that already holds an IST cell.
            if (384 == mode || 640 == mode)
            {
                return false;
            }

            if (IsISTViewRow())
            {
                return false;
            }
            return true;
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// カレントセルがインラインST行かどうかを判定する
        /// </summary>
        /// <returns></returns>
        //--------------------------------------------------------------------
        internal bool IsISTViewRow()
        {
            // i = GridModelCommon.PointerGridGeometry.ColSize; => 行選択カーソル部分のカラムは飛ばす
            for (int i = GridModelCommon.PointerGridGeometry.ColSize; i < this.ColCount; i++)
            {
                // Columns before PointerGridGeometry.ColSize are skipped. Any other column below
                // ColCount in the current row whose cell maps to IstCell makes this an IST row.
                object viewCell = this[CurrentCell.RowIndex, i].CellValue;
                if (viewCell is IstViewCell)
                {
                    IstViewCell istViewCell = viewCell as IstViewCell;
                    CELL_TYPE cellType = LadderCellDefine.GetInstance().ToCellTyep(istViewCell);
                    if (CELL_TYPE.IstCell == cellType)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// カレントセルがインラインST行の１つ上の行かどうかを判定する
        /// </summary>
        /// <returns></returns>
        //--------------------------------------------------------------------
        internal bool IsISTTitleRow()
        {
            // On the last row there is no row below to inspect, so false is returned. Otherwise
            // the next row is scanned the same way as in IsISTViewRow.
            if (CurrentCell.RowIndex == this.RowCount)
            {
                return false;
            }

            // i = GridModelCommon.PointerGridGeometry.ColSize; => 行選択カーソル部分のカラムは飛ばす
            for (int i = GridModelCommon.PointerGridGeometry.ColSize; i < this.ColCount; i++)
            {
                object viewCell = this[CurrentCell.RowIndex + 1, i].CellValue;
                if (viewCell is IstViewCell)
                {
                    IstViewCell istViewCell = viewCell as IstViewCell;
                    CELL_TYPE cellType = LadderCellDefine.GetInstance().ToCellTyep(istViewCell);
                    if (CELL_TYPE.IstCell == cellType)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// ISTテキストエディタ起動
        /// </summary>
        /// <returns></returns>
        //--------------------------------------------------------------------
        public void IstEditArgment()
        {
            try
            {
                object viewCell = this[CurrentCell.RowIndex, CurrentCell.ColIndex].CellValue;
                if (viewCell is IstViewCell)
                {
                    IstViewCell istViewCell = viewCell as IstViewCell;
                    CELL_TYPE cellType = LadderCellDefine.GetInstance().ToCellTyep(istViewCell);
                    if (CELL_TYPE.IstCell == cellType)
                    {
                        CommandInfo com = null;
                        // Toggles the edit state: an IST cell not being edited gets
                        // EDIT_INLINE_ST_COMMAND, and one already being edited gets
                        // REMOVE_INLINE_ST_COMMAND, both for its block id.
                        if (!IsIstEditing())
                        {
                            com = new CommandInfo(COMMAND_TYPE.EDIT_INLINE_ST_COMMAND
                                                , new EditIstCellCommandParam(this, istViewCell.IstBlockId));
                        }
                        else
                        {
                            com = new CommandInfo(COMMAND_TYPE.REMOVE_INLINE_ST_COMMAND
                                                , new EditIstCellCommandParam(this, istViewCell.IstBlockId));
                        }
                        DoCommand(com);
                    }
                }
            }
            catch (OutOfMemoryException exOutOfMemory)
            {
                // Only out-of-memory is caught here. LDSystemException and LDApplicationException
                // reach the caller, unlike in the other command entry points of this file.
                LDEditorErrorMessage.ShowErrorMessage(exOutOfMemory);
            }
        }

        #endregion IST編集
    }
}
