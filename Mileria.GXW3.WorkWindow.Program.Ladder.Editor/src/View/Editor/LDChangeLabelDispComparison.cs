/*
 * Switches a ladder comparison grid to comment label display in memory and rebuilds its view. The
 * cached view model is unloaded, row heights are recomputed and the row-height cache is cleared
 * before the control repaints. Failures during the switch are shown to the user as error messages
 * and are not passed on to the caller.
 */
using System;
using System.Windows.Forms;

using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Storage;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    internal class LDChangeLabelDispComparison : LDChangeLabelDisp
    {
        #region コンストラクタ

        internal LDChangeLabelDispComparison(LDEditorGridModel gridModel, GridControl gridControl) : base(gridModel, gridControl)
        {
            // SetLabelDispMode reads these two properties and returns at once while either of them
            // is null.
            this.LadderGridModel = gridModel;
            this.GridControl = gridControl;
        }

        #endregion

        #region override
        public override void SetLabelDispMode(DEV_LBL_DISP_TYPE type)
        {
            try
            {
                if ((this.LadderGridModel == null) || (this.GridControl == null))
                    return;

                // Only the in-memory body option changes; the steps below make the grid redraw
                // with it.
                this.LadderGridModel.LdBodyOption.LabelDisplay = DEV_LBL_DISP_TYPE.COMMENT;
                //一時的な変更なのでDB保存はしない
                this.LadderGridModel.UnloadLadderViewModel();
                this.LadderGridModel.UpdateRowHeight();
                // The cache is cleared after the heights are recomputed, and Refresh then repaints
                // the control.
                this.LadderGridModel.RowHeightDictionary.Clear();
                this.GridControl.Refresh();
            }
            catch (System.OutOfMemoryException exp)
            {
                LDEditorErrorMessage.ShowErrorMessage(exp);
            }
            catch (LDSystemException exp)
            {
                LDEditorErrorMessage.ShowErrorMessage(exp as LDSystemException);
            }
            catch (LadderStorageException)
            {
                // Storage failures are reported to the user as a generic environment error, not
                // with their own details.
                LDSystemException e = new LDSystemException(LDSystemException.ErrorCode.Environment_Error);
                LDEditorErrorMessage.ShowErrorMessage(e as LDSystemException);
            }
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// LadderGridModel
        /// </summary>
        internal LDEditorGridModel LadderGridModel { set; get; }

        /// <summary>
        /// GridControl
        /// </summary>
        internal GridControl GridControl { set; get; }

        #endregion
    }
}
