/*
 * Switches how labels are shown in the ladder editor grid. SetLabelDispMode writes the chosen
 * display type into the model's body options, has the model unload its view model, recompute row
 * heights and clear its record of resized rows, and then repaints the grid control. Out-of-memory,
 * editor system and storage errors are caught and shown as error messages instead of being
 * rethrown; a storage error is reported as an environment error.
 */
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;

using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
	internal class LDChangeLabelDisp : IChangeDispLabel
	{
		///
		/// 表示ラベル切り替えインスタンスを構築します
		///
		internal LDChangeLabelDisp(LDEditorGridModel gridModel, GridControl gridControl)
		{
			LadderGridModel = gridModel;
			GridControl = gridControl;
		}

		#region インスタンスプロパティ
		///
		/// ラダーグリッドモデルを取得・設定します
		///
		internal LDEditorGridModel LadderGridModel { get; set; }
		///
		/// ラダーグリッドコントロールを取得・設定します
		///
		internal GridControl GridControl { get; set; }
		#endregion // インスタンスプロパティ

		///
		/// 表示ラベルを切り替えます
		///
		public virtual void SetLabelDispMode(DEV_LBL_DISP_TYPE type)
		{
			try
			{
				// If either the model or the control has not been set, the call does nothing and
				// shows no error.
				if (this.LadderGridModel != null && this.GridControl != null)
				{
					this.LadderGridModel.LdBodyOption.LabelDisplay = type;
					// The order here matters. The option is written first, then the view model is
					// unloaded and heights are recomputed. The resized-row dictionary is cleared
					// next, and the grid is refreshed last so that it paints the updated state.
					this.LadderGridModel.UnloadLadderViewModel();
					//行高の再計算
					this.LadderGridModel.UpdateRowHeight();
					//高さが変わった行のリストをクリアする
					this.LadderGridModel.RowHeightDictionary.Clear();
					this.GridControl.Refresh();
				}
			}
			catch (OutOfMemoryException outOfMemoryException)
			{
				LDEditorErrorMessage.ShowErrorMessage(outOfMemoryException);
			}
			catch (LDSystemException ldSystemException)
			{
				LDEditorErrorMessage.ShowErrorMessage(ldSystemException);
			}
			catch (Mileria.GXW3.Entity.Managed.Storage.LadderStorageException)
			{
				LDEditorErrorMessage.ShowErrorMessage(new LDSystemException(LDSystemException.ErrorCode.Environment_Error));
			}
		}
	}
}
