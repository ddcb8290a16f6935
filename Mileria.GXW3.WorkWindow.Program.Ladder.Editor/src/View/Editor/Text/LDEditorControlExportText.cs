/*
 * Exports ladder content as text by running the export flow inherited from the HTML exporter, with
 * LDText objects as the export controls. ExportText stores the step-view choice in a field and
 * then starts the inherited Export. CreateExportControl reads that field when it builds an LDText,
 * so the flag has to be stored before any control is created.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.Progress;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Html;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Text
{

	/// <summary>
	///    テキストエクスポートコントロールクラス
	/// </summary>
	internal class LDEditorControlExportText : LDEditorControlExportHtml
	{
		private bool m_bStepView;

		public LadderEditorDefine.ProcessResult ExportText(LDEditorGridModel editorGridmodel, LDEditorGridControl gridControl, bool bTextStepView, bool bMultiProgram, ref GXWorks3StandardProgressAdapter progressDialog, string szDialogDispString, string szDispFileNameWithExtention)
		{
			// The flag is kept on the instance because the CreateExportControl override has no
			// parameter for it.
			m_bStepView = bTextStepView;
			return Export(editorGridmodel, gridControl, false, ref progressDialog, bMultiProgram, szDialogDispString, szDispFileNameWithExtention);
		}

		/// <summary>
		///    Text出力コントロールの作成を行ないます。
		/// </summary>
		/// <param name="pouName">POUブロック名</param>
		/// <param name="exportDir">保存先ディレクトリパス</param>
		/// <param name="exportFilename">エクスポートファイル名</param>
		/// <param name="gridControl">gridコントロール</param>
		/// <param name="editorGridmodel">gridモデル</param>
		/// <returns>LDHTML</returns>
		public override LDHtml CreateExportControl(string pouName, string exportDir, string exportFilename, LDEditorGridControl gridControl, LDEditorGridModel editorGridmodel)
		{
			return new LDText(pouName, exportDir, exportFilename, gridControl, editorGridmodel, m_bStepView);
		}

	}
}
