/*
 * Fills the ladder grid's context menu captions from string resources, limits the export file-type
 * filter to what the product supports, and routes key presses on the current cell.
 * SetExportFormats reads an XML export support flag from the product's system environment entity
 * and removes the XML entry from dialogFilter when the flag is zero. OnCurrentCellKeyDown picks
 * one path per key press, tested in order: IST focus, outline toggling, combo box arrow keys, then
 * command dispatch or line-drawing cancel, depending on the cursor. Every path that does not throw
 * ends in the base grid handler. Errors are shown to the user through LDEditorErrorMessage.
 * IsChangeAbCell decides whether an undefined key command is replaced by opening the circuit input
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;


using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;


using System.Text;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.Product;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using static Mileria.GXW3.Controller.Print.Managed.PrintCtrl;
using Mileria.GXW3.Controller.RealTimeMonitor.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Controller.WaveMonitor.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    public partial class LDEditorGridControl : Syncfusion.Windows.Forms.Grid.GridControl, IGridControlAccesor
    {

        /// <summary>
        /// Gives every context menu item its display text by resolving a GXW3StringID through the
        /// resource controller. It only sets Text and does not change visibility, enabled state or
        /// menu structure, so it can run again to refresh captions.
        /// </summary>
        private void SetContextMenuText()
        {
            // Each line fetches the singleton factory and calls Create separately, so the
            // assignments do not depend on each other and can be reordered or removed one at a
            // time.
            m_undoMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000026);
            m_redoMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000027);
            m_cutMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000001);
            m_copyMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000002);
            m_pasteMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000003);
            m_contpasteMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000094);
            m_insertpasteMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000095);
            m_LDConvertMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000074);
            m_editMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000004);
            m_showMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000005);
            m_insertrowMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000006);
            m_deleterowMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000007);
            m_insertcolMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000008);
            m_deletecolMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000009);
            m_changeShowDeviceCommentMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000028);
            m_ChangeShowNoteMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000029);
            m_ChangeShowStatementMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000030);
            m_ChangeShowAllCommentMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000128);
            m_generateFBMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_7000121);
            m_editFBInstanceMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000010);
            m_editFBDefineMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000011);
            m_editFBUpdateMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000111);

            // The name format submenu item and its three choices each get their own string ID.
            m_changeNameFormatMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000012);
            m_nameFormatOneCellMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000013);
            m_nameFormatJointCellMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000014);
            m_nameFormatCRLFMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000015);
            m_selectedLabelEditorMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000016);

            // IDs 4000052 and 4000053 are reused for the header-display and split-display children
            // under each of the four editor submenus, so those children show the same captions
            // under every parent.
            m_selectedLabelEditorHeaderDisplayMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000052);
            m_selectedLabelEditorSplitDisplayMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000053);
            m_programEditorMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000018);
            m_programEditorHeaderDisplayMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000052);
            m_programEditorSplitDisplayMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000053);
            m_deviceCommentEditorMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000105);
            m_deviceCommentEditorHeaderDisplayMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000052);
            m_deviceCommentEditorSplitDisplayMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000053);
            m_labelEditorMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000055);
            m_labelEditorHeaderDisplayMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000052);
            m_labelEditorSplitDisplayMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000053);
            m_sfcZoomBackMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_7000102);
            m_outlineMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000020);
            m_outlineOpenCloseMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000021);
            m_allOutlineOpenCloseMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000022);
            m_showOutlineColMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000023);
            m_setGroupMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000024);
            m_cancelGroupMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000025);
            m_displayDeviceMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000090);
            m_fontSizeMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000091);
            m_fontSizeToBigMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000092);
            m_fontSizeToSmallMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000093);
            m_fontSizeToAutoMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000110);
            // Like the SFC zoom-back and FB generation items, this caption comes from the 7000xxx
            // ID range rather than 4000xxx; the code treats both ranges the same.
            m_IstDispRowSizeMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_7000114);
            m_changeABtoolMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000031);
            m_changePNFMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000032);
            m_changeStrageTypeMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000033);
            m_inlineSTBoxMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000086);
            m_changeStatementSection.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000034);
            m_editStatementMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000035);
            m_editNoteMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000036);
            m_editCommentMenuItem1.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000038);
            m_deleteCommentMenuItem1.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000039);
            m_documentMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000041);
            m_editFBPinAddMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000050);
            m_editFBPinDeleteMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000051);
            m_registerWatchMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000064);
            // The four numbered watch registration items each use a distinct ID, 4000075 to
            // 4000078, while their parent item uses 4000064.
            m_registerWatchMenuItem1.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000075);
            m_registerWatchMenuItem2.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000076);
            m_registerWatchMenuItem3.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000077);
            m_registerWatchMenuItem4.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000078);
            m_searchRootMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000056);
            m_searchDeiveMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000057);
            m_searchInstMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000058);
            m_searchCoilMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000059);
            m_searchTextMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000060);
            m_searchJumpMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000061);
            m_nextCircuitBlockJumpMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000087);
            m_previousCircuitBlockJumpMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000088);

            m_programJumpMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000089);
            m_crossRefMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000062);
            m_usedDevListMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000063);
            m_dataFlowAnalysisMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000116);
            m_RegistBookMarkMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000119);
            m_FBPropertyMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000113);
            m_FBPropertyManagementOnlineMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000114);
            m_FBPropertyManagementOfflineMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000115);
            m_allDevReplaceMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000065);
            m_RealTimeMonitorMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000112);
            m_WaveMonitorMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000117);
            m_MonOnlineMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000079);
            m_MonMonitorStopMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000080);
            m_MonDebugMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000081);
            m_MonModifyValMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000082);
            m_DebugForcedIOMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000102);
            m_DebugCondDeviceTestRegisterMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000107);
            m_DebugCondDeviceTestConfirmMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000109);
            m_DebugCondDeviceTestReleaseAllMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000108);
            m_CommandHelpMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000085);
            m_nopTmpMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000096);
            m_nopTmpExecMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000097);
            m_nopTmpResetMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000098);
            m_nopTmpApplyMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000099);
            m_nopTmpStateMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000100);
            // Import and export of LD instructions take consecutive IDs 7000107 and 7000108.
            m_LDInstructionImport.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_7000107);
            m_LDInstructionExport.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_7000108);
            m_MonMonitorDeviceAllMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000106);
            m_ImageClipMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_7000120);
            m_ColumnWidthSetting.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000121);
            m_OffMonFindMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000122);
            
            // The batch watch registration parent and its four numbered children follow the same
            // pattern as the single registration items, using IDs 4000123 to 4000127.
            m_BatchRegisterWatchMenuItem.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000123);
            m_BatchRegisterWatchMenuItem1.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000124);
            m_BatchRegisterWatchMenuItem2.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000125);
            m_BatchRegisterWatchMenuItem3.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000126);
            m_BatchRegisterWatchMenuItem4.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_4000127);
        }

        /// <summary>
        /// Set Export File Format
        /// </summary>
        private void SetExportFormats()
        {
            // The entity lookup and the flag read both happen inside this block, so the provider
            // is disposed only after the support flag has been read.
            using (EntityProvider entity = new EntityProvider())
            {
                // If no "Product" root is found, nothing changes and dialogFilter keeps both its
                // XML entry and its current ALL text.
                IRoot root = entity.FindRoot("Product");
                if (root != null)
                {
                    uint supportXMLExport;
                    ISystemEnvironment xml = root.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.Product.Types.SystemEnvironment) as ISystemEnvironment;
                    // The support flag comes back as a uint out parameter. Only the value zero
                    // changes the filter; any nonzero value leaves it as it is.
                    xml.GetXMLExportImportSupport(out supportXMLExport);
                    if (supportXMLExport == 0)
                    {
                        // dialogFilter is keyed by LDEditorGridControl.FileType. Removing the XML
                        // key takes that format out of what the dialog can offer.
                        dialogFilter.Remove(LDEditorGridControl.FileType.XML);
                        // The ALL entry gets a different resource string, but only on this
                        // zero-support path. With support present, the ALL text set elsewhere
                        // stays in place.
                        dialogFilter[LDEditorGridControl.FileType.ALL] = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_8000111);
                    }
                }
            }
        }

        /// <summary>
        /// OnCurrentCellKeyDown
        /// </summary>
        /// <param name="e"></param>
        public override void OnCurrentCellKeyDown(KeyEventArgs e)
        {
            // The try covers both the custom handling and the base call. An exception thrown
            // before the base call skips it, and the matching catch shows the error instead.
            try
            {


                // This check runs first. When the IST area has focus, no outline or command
                // handling happens, and the key is left unhandled for the base grid.
                if (this.IsIstFocused())
                {
                    e.Handled = false;
                }
                //OutLineに絞り込みが設定されているかチェック
                else if (IsOutLineCheck(e))
                {
                    // The outline is opened or closed for this key, and Handled is kept false so
                    // the base handler still treats the key as unprocessed.
                    OpenCloseOutline(e);
                    e.Handled = false;
                }
                else
                {

                    //CurrentCell is ComboBox
                    if (this.CurrentCell.Renderer is Syncfusion.Windows.Forms.Grid.GridComboBoxCellRenderer &&
                        (e.KeyData == Keys.Up ||
                     e.KeyData == Keys.Down))
                    {
                            // Only Up and Down on a combo box cell are left to the combo box. Any
                            // other key on such a cell falls through to the cursor checks below.
                            e.Handled = false;
                    }
                    //ポインタ状態はコマンド実行中
                    else if (this.Cursor == Cursors.Default)
                    {
                        // The parser converts the key event into a CommandInfo. A null result
                        // means the parser has no mapping, so GetOtherKeyCommandInfo gets a second
                        // chance. Undefined_Command means the key was parsed but has no editor
                        // command.
                        CommandInfo commandInfo = KeyboardParser.GetInstance().ToCommandInfo(e);
                        if (commandInfo == null)
                        {
                            commandInfo = GetOtherKeyCommandInfo(e);
                        }
                        else if ((commandInfo.CommandType == COMMAND_TYPE.Undefined_Command)&&(!IsChangeAbCell()) )
                        {
                            // Example: a key that parses to Undefined_Command on a cell where
                            // IsChangeAbCell returns false opens the character input dialog with
                            // "/" as its initial text. When IsChangeAbCell returns true, the
                            // undefined command goes to DoCommand unchanged.
                            commandInfo = new CommandInfo(
                                        COMMAND_TYPE.Show_Circuit_Dialog_Command,
                                        new EditCellCommandParam(INITIAL_DLG_TYPE.CHAR_DLG, "/"));
                        }

                        // The bool returned by DoCommand becomes Handled, so a command that
                        // reports failure leaves the key available to the base handler.
                        e.Handled = DoCommand(commandInfo);

                    }
                    //ポインタカーソル状態は連結線描画モード
                    else if (this.Cursor == m_linkCursor)
                    {
                        // In link-drawing mode, any key cancels the line being connected, and
                        // Handled keeps its incoming value. With any other cursor, nothing happens
                        // before the base call.
                        CancelConnectLine();
                    }
                }

                // Every branch above that completes without throwing reaches this call, including
                // the IST, outline and combo box paths.
                base.OnCurrentCellKeyDown(e);

            }
            catch (System.OutOfMemoryException exception)
            {
                // Out-of-memory and LD system exceptions are shown without POU context, and the
                // key press ends here without reaching the base handler.
                LDEditorErrorMessage.ShowErrorMessage(exception);
            }
            catch (LDSystemException exception)
            {
                LDEditorErrorMessage.ShowErrorMessage(exception);
            }
            catch (LDApplicationException exception)
            {
                // For application exceptions, the message also needs the function mode and the POU
                // that owns the edited LD body. The body element's Parent Id is used to look up
                // that POU. These lookups run outside any try, so an exception from them leaves
                // this method.
                int mode = EditorGridModel.PlatformAdapter.GetFunctionMode();
                ulong pouId = EditorGridModel.PlatformAdapter.GetLdBodyElement(EditorGridModel.LdBodyId).Parent.Id;
                IPou pou = EditorGridModel.PlatformAdapter.GetPouElement(pouId);
                LDEditorErrorMessage.ShowErrorMessage(exception, pou, mode);
            }

        }

        /// <summary>
        /// Returns true when the current cell is one on which an undefined key should not open the
        /// circuit dialog. Rows ending in an EndViewCell are excluded before the cell type is
        /// checked.
        /// </summary>
        private bool IsChangeAbCell()
        {
            // This reads the cell in the last column (index ColCount) of the current row, not the
            // current cell itself. If that cell holds an EndViewCell, the result is false whatever
            // the current cell contains.
            if (this[this.CurrentCell.RowIndex, this.ColCount].CellValue is EndViewCell)
            {
                return false;
            }

            // The four checks run left to right and stop at the first true one. If none holds, the
            // method returns false and the circuit dialog can open for an undefined key.
            if (this.IsContactCell() ||
                  this.IsHLineCell() || this.IsINVCell()
                || IsCurrentCellTypeByPou())
            {
                return true;
            }
            return false;
        }
    }
}
