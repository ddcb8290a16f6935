/*
 * Turns keyboard, mouse and cell-button events on the ladder editor grid into editor commands and
 * runs them. Most handlers build a CommandInfo from the current cell's view object, the editor's
 * edit mode and the modifier keys, then pass it to DoCommand. The handlers also keep some shared
 * state. OnMouseDown sets the row-select mode, the title-width flag and the column-width arrays on
 * the parent. OnMouseUp, OnMouseMove and SetRowSelectModeRange read and clear that state. Most
 * handlers show editor exceptions through LDEditorErrorMessage rather than letting them propagate.
 */
using LadderViewCell = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor {
#region Using
   using System;
   using System.Collections.Generic;
   using System.Drawing;
   using System.Windows.Forms;
   using System.Drawing.Drawing2D;

   using Syncfusion.Windows.Forms.Grid;
   using System.Text;

   using Mileria.GXW3.Utility.Managed;
   using Mileria.GXW3.Standard.Managed;
   using Mileria.GXW3.Resource.StringTable.Managed;
   using Mileria.GXW3.Entity.Managed.Storage;
   using Mileria.GXW3.Domain.Managed;
   

   using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
   using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
   using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer;
   using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
   using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
   using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
   using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
   using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
   using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
   using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
   using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;

   using Mileria.GXW3.Entity.Managed.Framework;
   using Mileria.GXW3.Entity.Managed.Base;
   using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

#endregion

   /// <summary>
   /// The class to generate GridControl of ladder editor
   /// </summary>
   public partial class LDEditorGridControl : GridControl, IGridControlAccesor {

      /// <summary>
      /// Returns true only for a contact, horizontal-line or INV cell whose row does not end in an
      /// EndViewCell in the last column (ColCount). Any exception during the checks, such as an
      /// invalid current row, also yields false.
      /// </summary>
      public bool IsChangeInvertCell() {
        try {
          if ((this[this.CurrentCell.RowIndex, this.ColCount].CellValue is LadderViewCell.EndViewCell)) {
            return false;
          } else if (this.IsContactCell() || this.IsHLineCell() || this.IsINVCell()) {
            return true;
          } else {
            return false;
          }
        } catch {
          return false;  
        }
      }

      /// <summary>
      /// Produces a command only for the Return key and returns null for every other key. An inline
      /// ST cell that is not being edited, or the top cell of an outline block, returns at once.
      /// Otherwise the choice depends on the cell type and the editor's edit mode.
      /// </summary>
      private CommandInfo GetEnterCommandInfo(KeyEventArgs e) {
         CommandInfo cmdInfo = null;
         CELL_TYPE cellType  = CELL_TYPE.UnknownCell;
         if (Keys.Return == e.KeyData) {
            object obj = this[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].CellValue;
            if (obj is ViewCell) {
               ViewCell viewCell     = obj as ViewCell;
               cellType              = LadderCellDefine.GetInstance().ToCellTyep(viewCell);
               IstViewCell istCell   = null;
               if (CELL_TYPE.IstCell == cellType) {
                  if (obj is IstViewCell) {
                     istCell = obj as IstViewCell;
                     // If the inline ST cell is already being edited, control falls through to the
                     // general cases below instead of starting another edit.
                     if (IsIstEditing() == false) {
                        return new CommandInfo(COMMAND_TYPE.EDIT_INLINE_ST_COMMAND, new EditIstCellCommandParam(this, istCell.IstBlockId));
                     }
                  }
               }
               if (obj is LDOutlineCellData) {
                  LDOutlineCellData ol = (LDOutlineCellData)obj;
                  // Only the TOP part of an outline block toggles open/close; other outline cells
                  // fall through to the generic handling.
                  if (CellBlockData.TOP == ol.CellBlock) {
                     return CreateOpenCloseOutLine(this.CurrentCell.RowIndex);
                  }
               }
            }
            //FB or FUNCTION or FB_INSTANCE
            if ((obj is FunctionBlockViewCell) || (obj is FunctionViewCell)) {
               // A function block or function cell opens its editor whatever the current edit
               // mode.
               cmdInfo = new CommandInfo(COMMAND_TYPE.FB_FUN_LeftDoubleClick_ShowEditor, new ShowEditorCommandParam(EDITOR_SHOW_TYPE.POU_PROGRAM));
            } else if ((LadderEditorDefine.EditorEditMode.Statement != EditorGridModel.EditMode) &&
                       (LadderEditorDefine.EditorEditMode.Note != EditorGridModel.EditMode) &&
                       (LadderEditorDefine.EditorEditMode.Comment != EditorGridModel.EditMode)) {
               //Line is Statement Cell
               if ((CELL_TYPE.NoteCell == cellType) && (this[this.CurrentCell.RowIndex + 1, this.CurrentCell.ColIndex].CellValue is IstViewCell)) {
                  cmdInfo = CommandInfoProvider.GetInstance().GetCommandInfo(COMMAND_TYPE.Edit_Note);
               } else {
               cmdInfo = new CommandInfo(COMMAND_TYPE.Show_Circuit_Dialog_Command, new EditCellCommandParam(INITIAL_DLG_TYPE.CURRENT_CELL_DLG, string.Empty));
               }
            } else {
               //Line is Note Cell
               cmdInfo = GetCommentEditCommandParam();
            }
         }
         return cmdInfo;
      }

      /// <summary>
      /// Tries the Enter mapping first, and the Apps (context menu) key is considered only when
      /// that returns null. The Apps key is turned into a synthetic right click at the centre of
      /// the current cell, so it goes down the same path as a real right click.
      /// </summary>
      internal CommandInfo GetOtherKeyCommandInfo(KeyEventArgs e) {
         CommandInfo cmdInfo = null;
         cmdInfo = GetEnterCommandInfo(e);
         if (cmdInfo == null) {
            if (Keys.Apps == e.KeyData) {

               Rectangle rc = this.CurrentCell.Renderer.GetCellClientRectangle(
                   this.CurrentCell.RowIndex,
                   this.CurrentCell.ColIndex,
                   this.CurrentCell.Renderer.StyleInfo,
                   false);

               // Centre of the cell's client rectangle: for X=100, Width=40, Y=20, Height=18 the
               // click lands at (120, 29).
               MouseEventArgs appkey = new MouseEventArgs(MouseButtons.Right, 1, rc.X + rc.Width / 2, rc.Y + rc.Height / 2, 0);

               GridCellClickEventArgs cellclick = new GridCellClickEventArgs(this.CurrentCell.RowIndex,
                                                                             this.CurrentCell.ColIndex,
                                                                             appkey, false);

               cmdInfo = CreateCellClickCommandInfo(
               cellclick
               );

            }
         }
         return cmdInfo;
      }

      /// <summary>
      /// While inline ST has focus, keys pass to the base grid unhandled. Otherwise the
      /// KeyboardParser command runs, and its success decides e.Handled. The base handler is called
      /// in both cases, so it can still see keys the editor did not consume.
      /// </summary>
      public override void OnCurrentCellKeyPress(KeyPressEventArgs e) {
        try {
          // in case of IST editing
          // send through to standard Syncfusion OnCurrentCellKeyPress
          if (this.IsIstFocused()) {
            e.Handled = false;
          } else {
            // if key is handled within base-editor stop processing
            CommandInfo cmdInfo = KeyboardParser.GetInstance().ToCommandInfo(e);
            e.Handled = this.DoCommand(cmdInfo);
          }
          // key is not handled or it is IST editing
          base.OnCurrentCellKeyPress(e);
        }catch(OutOfMemoryException ex){
          LDEditorErrorMessage.ShowErrorMessage(ex);
        }catch(LDSystemException ex){
          LDEditorErrorMessage.ShowErrorMessage(ex);
        }catch (LDApplicationException ex) {
          // To report an application exception, the owning POU is resolved from the parent of the
          // LD body element, along with the host function mode.
          int      hostFunctionMode    = this.EditorGridModel.PlatformAdapter.GetFunctionMode();
          ulong         pouElementId   = this.EditorGridModel.PlatformAdapter.GetLdBodyElement(EditorGridModel.LdBodyId).Parent.Id; // LdBodyElementId ->PouElementId
          IPou pouElement              = this.EditorGridModel.PlatformAdapter.GetPouElement(pouElementId);
          LDEditorErrorMessage.ShowErrorMessage(ex, pouElement, hostFunctionMode);
        }

      }

      /// <summary>
      /// Runs under a WaitCursor for the whole handler. A click in the header row goes straight to
      /// the base grid. A click in the outline column toggles that row's outline, and any other
      /// button triggers a combo change. e.Cancel takes the command result before the base handler
      /// runs.
      /// </summary>
      protected override void OnCellButtonClicked(GridCellButtonClickedEventArgs e) {
         using (new WaitCursor()) {
			try{
            CommandInfo cmdInfo = null;
            if (LadderEditorDefine.ROW_HEDDER_CELL == e.RowIndex) {
               base.OnCellButtonClicked(e);
               return;
            }

            //61@#160 Add Start
            if (LadderEditorDefine.COL_OUTLINE_CELL == e.ColIndex) {
               int clickRow = e.RowIndex;
               cmdInfo = CreateOpenCloseOutLine(clickRow);
            } else {
            //61@#160 Add End
               cmdInfo = new CommandInfo(COMMAND_TYPE.CELL_CHANGE_COMBO_COMMAND, new CellChangeComboParam());
            } //61@#160
            e.Cancel = DoCommand(cmdInfo);
            base.OnCellButtonClicked(e);            
         }catch(OutOfMemoryException ex){
                 LDEditorErrorMessage.ShowErrorMessage(ex);
         }catch(LDSystemException ex){
                 LDEditorErrorMessage.ShowErrorMessage(ex);
         }catch (LDApplicationException ex) {
                 int      hostFunctionMode    = this.EditorGridModel.PlatformAdapter.GetFunctionMode();
                 ulong         pouElementId   = this.EditorGridModel.PlatformAdapter.GetLdBodyElement(EditorGridModel.LdBodyId).Parent.Id; // LdBodyElementId ->PouElementId
                 IPou pouElement              = this.EditorGridModel.PlatformAdapter.GetPouElement(pouElementId);
                 LDEditorErrorMessage.ShowErrorMessage(ex, pouElement, hostFunctionMode);
         }
        }
      }

      /// <summary>
      /// Records the cell under the pointer as the hover position, which OnMouseDown resets to -1.
      /// </summary>
      protected override void OnMouseUp(MouseEventArgs e) {
        try {
            int row, col;
            this.PointToRowCol(e.Location, out row, out col);
            this.m_mouseHoverCol = col;
            this.m_mouseHoverRow = row;

            // A right click cancels any pending line connection. It then builds the click command
            // for the current cell, not for the cell under the pointer.
            if (MouseButtons.Right == e.Button) {
                this.CancelConnectLine();
                GridCellClickEventArgs eClick = new GridCellClickEventArgs(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex, e, false);
                CommandInfo cmdInfo = this.CreateCellClickCommandInfo(eClick);
                this.DoCommand(cmdInfo);
            }
            //61@#160 Add Start
            if (this.m_bAdjustTitleWidth == true) {
                     EditorGridModel.PlatformAdapter.IsColChange = true;
                     m_bAdjustTitleWidth = false;
            }
            //61@#160 Add End
            base.OnMouseUp(e);
            // Row-select mode lasts from mouse down to mouse up. It is cleared after the base
            // handler so that any selection work the base handler does still sees it.
            this.m_bRowSelectMode = false;
         } catch(OutOfMemoryException ex){
                 LDEditorErrorMessage.ShowErrorMessage(ex);
         }catch(LDSystemException ex){
                 LDEditorErrorMessage.ShowErrorMessage(ex);
         }catch (LDApplicationException ex) {
                 int      hostFunctionMode    = this.EditorGridModel.PlatformAdapter.GetFunctionMode();
                 ulong         pouElementId   = this.EditorGridModel.PlatformAdapter.GetLdBodyElement(EditorGridModel.LdBodyId).Parent.Id; // LdBodyElementId ->PouElementId
                 IPou pouElement              = this.EditorGridModel.PlatformAdapter.GetPouElement(pouElementId);
                 LDEditorErrorMessage.ShowErrorMessage(ex, pouElement, hostFunctionMode);
         }
      }

      /// <summary>
      /// Clears the hover position before handling the press. The parent lookup assumes the grid
      /// sits two levels below an LDEditorControl, because parent is dereferenced after
      /// base.OnMouseDown.
      /// </summary>
      protected override void OnMouseDown(MouseEventArgs e) {

         this.m_mouseHoverCol = -1;
         this.m_mouseHoverRow = -1;

         LDEditorControl parent = this.Parent.Parent as LDEditorControl;
         bool      doubleclicked = false;
         if (e.Button == MouseButtons.Left) {
            int row = 0, col = 0, row2 = 0, col2 = 0;
            this.PointToRowCol(e.Location, out row, out col);
            // Also tests a point 10 pixels to the left, so a press just right of a title-row cell
            // edge still counts as a title-row press.
            this.PointToRowCol(new Point(e.Location.X - 10, e.Location.Y), out row2, out col2);
            if (this.ROW_TITLECELL == row || this.ROW_TITLECELL == row2) {
               m_bAdjustTitleWidth = true;
               if (LadderEditorDefine.DoubleClickNum == e.Clicks) {
                  doubleclicked = true;
                  // On a double click in the title row, the current width of every column
                  // (ColCount + 1 entries) is recorded on the parent, with the changed widths set
                  // to -1. These arrays exist only while base.OnMouseDown runs and are cleared at
                  // the end of this method.
                  parent.m_ChangedColHeaderWidth = new int[base.ColCount + 1];
                  parent.m_BeforeColHeaderWidth  = new int[base.ColCount + 1];
                  for (int i = 0; i < base.ColCount + 1; i++) {
                     parent.m_ChangedColHeaderWidth[i] = -1;
                     // Columns left of the right bus line take the stored width entry; the rest
                     // take GetColWidth.
                     if (i < LadderEditorDefine.COL_BUS_LINE_RIGHT) {
                        parent.m_BeforeColHeaderWidth[i] = base.ColWidthEntries[i].Width;
                     } else {
                        parent.m_BeforeColHeaderWidth[i] = this.GetColWidth(i);
                     }
                  }
               }
            }

            if (this.Parent is LDEditorSplitterControl && this.Parent.Parent is LDEditorControl && COL_BOOKMARKCELL == col) {
               LDEditorControl splitterControl = (this.Parent as LDEditorSplitterControl).Parent as LDEditorControl;
               // In an unsynchronized left/right split, pressing the bookmark column starts
               // row-select mode. With Ctrl held, the rows already selected are kept so that the
               // new range adds to them. The method returns early and skips the column-resize
               // handling below.
               if (splitterControl.IsLeftRightSplit() == true && splitterControl.IsLeftRightSynchronized == false) {
                  m_bRowSelectMode = true;
                  m_SelectedRangeList = new GridRangeInfoList();
                  if ((Control.ModifierKeys & Keys.Control) == Keys.Control) {
                     m_SelectedRangeList = this.Selections.GetSelectedRows(true, false);
                  }
                  base.OnMouseDown(e);
                  SetRowSelectModeRange(row);
                  return;
               }
            }
         }

         base.OnMouseDown(e);

         // A pending column adjustment on the parent is applied once: columns are resized, the
         // parent is refreshed and ellipsis display is turned off.
         if (parent.m_bAdjustColFlg) {
            parent.m_bAdjustColFlg = false;
            parent.ResizeColWidths();
            parent.Refresh();
            parent.m_bShowEllipsis = false;
         }

         if (doubleclicked) {
            parent.m_BeforeColHeaderWidth = null;
            parent.m_ChangedColHeaderWidth = null;
         }
      }

      /// <summary>
      /// While the mouse is pressed and a column is being resized to a known width (-1 excluded), a
      /// tooltip shows the width label followed by the width. It is updated only when the resize
      /// point has moved since the last update.
      /// </summary>
      internal virtual void OnResizingColumns(object sender, GridResizingColumnsEventArgs e) {
         if ((this.IsMousePressed == true) && (e.Width != -1) && 
            !(m_lastMousePos.Equals(e.Point)))
         {
            // An inactive tooltip is rebuilt and shown for ColumnTooltipDuration. An active one
            // only has its text replaced.
            if (this.CellToolTip.Active == false) {
               this.CellToolTip.RemoveAll();
               this.CellToolTip.Dispose();
               this.CellToolTip.ReshowDelay = LadderEditorDefine.ColumnTooltipReshowDelay;
               StringBuilder strToDisplay = new StringBuilder();
               strToDisplay.Append(Singleton<ResourceControllerFactory>.Instance.Create().
               GetString(GXW3StringID.STRING_WIDTH_DIALOG_TOP_LABEL_WIDTH));              
               strToDisplay.Append(e.Width);
               this.CellToolTip.Show(strToDisplay.ToString(),
              this, LadderEditorDefine.ColumnTooltipDuration);
            } else {
               this.CellToolTip.SetToolTip(this, Singleton<ResourceControllerFactory>.Instance.Create().
               GetString(GXW3StringID.STRING_WIDTH_DIALOG_TOP_LABEL_WIDTH) + e.Width.ToString());
            }
            m_lastMousePos = e.Point;
         }
      }

      /// <summary>
      /// In row-select mode, each time the pointer enters a new row, the previous drag range is
      /// replaced by all rows from the start row to the current row. For example, starting at row 5
      /// and moving to row 8 selects rows 5–8. Ranges kept from a Ctrl press are added again after
      /// the replacement.
      /// </summary>
      protected override void OnMouseMove(MouseEventArgs e) {
         base.OnMouseMove(e);
         int row, col;
         base.PointToRowCol(e.Location, out row, out col, 1);

         if (row != m_iRowSelectModePreRow) {
            if (this.IsRowSelectMode) {
               base.Selections.Remove(m_SelectedRange);
               m_SelectedRange = new GridRangeInfo();
               m_SelectedRange = GridRangeInfo.Rows(m_iRowSelectModeStartRow, row);
               base.Selections.Add(m_SelectedRange);
               if (m_SelectedRangeList != null) {
                  if (m_SelectedRangeList.Count != 0) {
                     foreach (GridRangeInfo range in m_SelectedRangeList) {
                        base.Selections.Add(range);
                     }
                  }
               }

               m_iRowSelectModePreRow = row;
            }
         }

      }
      /// <summary>
      /// Starts a row selection at row. With Shift held, the range runs from the saved anchor
      /// (m_iRowSelectModeShiftRow) to row: anchor 3 and row 7 select rows 3–7 and keep 3 as the
      /// start. Without Shift, only that row is selected and it becomes both the anchor and the
      /// start. Ctrl re-adds the previously saved ranges after the selection is cleared.
      /// </summary>
      internal void SetRowSelectModeRange(int row) {
         base.Selections.Clear();
         if ((Control.ModifierKeys & Keys.Control) == Keys.Control) {
            if (m_SelectedRangeList != null) {
               if (m_SelectedRangeList.Count != 0) {
                  foreach (GridRangeInfo range in m_SelectedRangeList) {
                     base.Selections.Add(range);
                  } // foreach
               } // if
            } // if
         } // if

         m_SelectedRange = new GridRangeInfo();
         if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) {
            m_SelectedRange = GridRangeInfo.Rows(m_iRowSelectModeShiftRow, row);
            m_iRowSelectModeStartRow = m_iRowSelectModeShiftRow;

         } else {
            m_SelectedRange = GridRangeInfo.Rows(row, row);
            m_iRowSelectModeShiftRow = row;
            m_iRowSelectModeStartRow = row;
         }

         base.Selections.Add(m_SelectedRange);
         // Recording the row stops OnMouseMove from rebuilding the same range until the pointer
         // reaches another row.
         m_iRowSelectModePreRow = row;

      }

      protected override void OnCellClick(GridCellClickEventArgs e) {
        try {
          // A click while inline ST has focus first closes the inline ST edit (block id 0), then
          // handles the click normally.
          if (this.IsIstFocused()) {
            CommandInfo cmdStToWork = new CommandInfo(COMMAND_TYPE.REMOVE_INLINE_ST_COMMAND, new EditIstCellCommandParam(this, 0));
            this.DoCommand(cmdStToWork);
          }

          CommandInfo cmdInfo = this.CreateCellClickCommandInfo(e);
          this.DoCommand(cmdInfo);
          base.OnCellClick(e);
        }catch(OutOfMemoryException ex){
                LDEditorErrorMessage.ShowErrorMessage(ex);
        }catch(LDSystemException ex){
                LDEditorErrorMessage.ShowErrorMessage(ex);
        }catch (LDApplicationException ex) {
                int      hostFunctionMode    = this.EditorGridModel.PlatformAdapter.GetFunctionMode();
                ulong         pouElementId   = this.EditorGridModel.PlatformAdapter.GetLdBodyElement(EditorGridModel.LdBodyId).Parent.Id; // LdBodyElementId ->PouElementId
                IPou pouElement              = this.EditorGridModel.PlatformAdapter.GetPouElement(pouElementId);
                LDEditorErrorMessage.ShowErrorMessage(ex, pouElement, hostFunctionMode);
        }

      }

      /// <summary>
      /// In an unsynchronized left/right split, a double click in the bookmark column is ignored
      /// completely, and even the base handler is skipped. For any other double click, the finally
      /// block unlocks the current cell, cancels the event and calls the base handler. This happens
      /// even after an exception or the early return in the try block.
      /// </summary>
      protected override void OnCellDoubleClick(GridCellClickEventArgs e) {

         // Current is Right?
         if (this.Parent is LDEditorSplitterControl && this.Parent.Parent is LDEditorControl) {
           LDEditorControl splitterControl = (this.Parent as LDEditorSplitterControl).Parent as LDEditorControl;
            if (splitterControl.IsLeftRightSplit() == true && splitterControl.IsLeftRightSynchronized == false) {
               if (COL_BOOKMARKCELL == e.ColIndex) {
                  return;
               }
            }
         }

         // Modifier keys are read once, when the double click arrives, and then passed to the
         // dispatcher.
         Keys modifierKeys = Control.ModifierKeys;

         try {
           this.ModifierKeyPerser(e.MouseEventArgs, modifierKeys);
           return;
         }catch(OutOfMemoryException ex){
           LDEditorErrorMessage.ShowErrorMessage(ex);
         }catch(LDSystemException ex){
           LDEditorErrorMessage.ShowErrorMessage(ex);
         }catch (LDApplicationException ex) {
           int      hostFunctionMode    = this.EditorGridModel.PlatformAdapter.GetFunctionMode();
           ulong         pouElementId   = this.EditorGridModel.PlatformAdapter.GetLdBodyElement(EditorGridModel.LdBodyId).Parent.Id; // LdBodyElementId ->PouElementId
           IPou pouElement              = this.EditorGridModel.PlatformAdapter.GetPouElement(pouElementId);
           LDEditorErrorMessage.ShowErrorMessage(ex, pouElement, hostFunctionMode);
         } finally {
           if (this.CurrentCell.IsLocked == true) {
             this.CurrentCell.Unlock();
           }
           e.Cancel = true;

           base.OnCellDoubleClick(e);
         }
      }

      /// <summary>
      /// Only left double clicks are dispatched, and the modifier set must match exactly. Any other
      /// combination, such as Ctrl+Alt, falls through to the plain LeftDoubleClick.
      /// </summary>
      private void ModifierKeyPerser(MouseEventArgs e, Keys modifierKey) {
         if (MouseButtons.Left == e.Button) {
            if ((Keys.Control | Keys.Shift) == modifierKey) {
               this.CtrlShiftLeftDoubleClick();
            } else if (Keys.Control == modifierKey) {
               this.CtrlLeftDoubleClick();
            } else if (Keys.Shift == modifierKey) {
               this.ShiftLeftDoubleClick();
            } else {
               this.LeftDoubleClick();
            }
         }
      }

      /// <summary>
      /// Maps the Statement, Note and Comment edit modes to their edit commands. Any other mode
      /// gives null, so no command runs.
      /// </summary>
      private CommandInfo GetCommentEditCommandParam() {
         if (LadderEditorDefine.EditorEditMode.Statement == EditorGridModel.EditMode) {
            return CommandInfoProvider.GetInstance().GetCommandInfo(COMMAND_TYPE.Edit_Statement);
         } else if (LadderEditorDefine.EditorEditMode.Note == EditorGridModel.EditMode) {
            return CommandInfoProvider.GetInstance().GetCommandInfo(COMMAND_TYPE.Edit_Note);
         } else if (LadderEditorDefine.EditorEditMode.Comment == EditorGridModel.EditMode) {
            return CommandInfoProvider.GetInstance().GetCommandInfo(COMMAND_TYPE.Edit_Comment);
         } else {
            return null;
         }
      }
   }
}
