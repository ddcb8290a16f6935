/*
 * Base editor control for multi-format export. Model open and close go through the model manager's
 * multi-export calls, and a multi-export grid model is created. OnMultiExport and
 * ExecuteMultiExport both hand the work to the active grid pane, and they fail without exporting
 * when that pane is not a ladder grid control. Subclasses such as the monitor-HTML variant replace
 * the grid control and model.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.Progress;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using LadderEditorDefine = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common.LadderEditorDefine;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
	public class LDEditorControlMultiExport : LDEditorControl
	{
		public LDEditorControlMultiExport()
		{
		}

		#region モデルマネージャファサード
		protected override void _ModelManager_CloseModel(ulong bodyId, bool commit)
		{
			ModelManager.GetModelManager().CloseModelMultiExport(bodyId, commit);
		}
		protected override void _ModelManager_CloseModel(ulong bodyId, Id viewId)
		{
			ModelManager.GetModelManager().CloseModelMultiExport(bodyId, viewId);
		}
		protected override LDEditorGridModel _CreateInstance_LDEditorGridModel()
		{
			return new LDEditorGridModelMultiExport();
		}
		#endregion // モデルマネージャファサード


		#region エクスポート
		///複数形式エクスポート処理
		///ツリーからセットされたデータのエンティティID
		///エクスポート成功の場合はtrue、そうでなければfalseを返す
		public bool OnMultiExport(ulong ullTreeViewDataId)
		{
			LDEditorGridControl editor = (this.m_splitterControl.ActivePane as LDEditorGridControl);
			if (editor == null)
				return false;
			// Returns true as soon as MultiExport has been called, so the result only says the
			// pane was found, not how the export went.
			editor.MultiExport(ullTreeViewDataId);
			return true;
		}

		///
		///複数形式エクスポートの実施
		///
		/// 出力先フォルダ
		/// 複数プログラムかどうか
		/// 進捗ダイアログ
		/// ダイアログの文字列
		public LadderEditorDefine.ProcessResult ExecuteMultiExport(string szTargetFolder, bool bMultiProgram, ref GXWorks3StandardProgressAdapter progressDialog, string szDialogDispString)
		{
			LDEditorGridControl editor = (this.m_splitterControl.ActivePane as LDEditorGridControl);
			if (editor == null)
				return LadderEditorDefine.ProcessResult.Failed;

			// The second argument is always true from this control. The pane's own process result
			// is returned as is.
			return editor.ExecuteAllFormatExport(szTargetFolder, true, bMultiProgram, ref progressDialog, szDialogDispString);
		}
		#endregion //エクスポート

		protected override void _ModelManager_OpenModel(ulong bodyId, Id viewId, PlatformAdapter platformAdapter, bool firstOpen)
		{
			ModelManager.GetModelManager().OpenModelMultiExport(bodyId, viewId, platformAdapter, firstOpen);
		}
	}
}
