/*
 * Editor control variant for device comparison. It creates a comparison-specific grid model,
 * forwards identify-file export to the active pane, and turns fold-row refresh into a no-op.
 * ExportIdentifyFile returns false without exporting when the active pane is not a ladder grid
 * control.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
	///
	/// QCPUデバイス比較用コントロール
	///
	public class LDEditorControlCheckIdentify : LDEditorControl
	{
		public LDEditorControlCheckIdentify()
		{
		}

		protected override LDEditorGridModel _CreateInstance_LDEditorGridModel()
		{
			return new LDEditorGridModelCheckIdentify();
		}

		/// 
		/// デバイス比較用ファイルをエクスポートします
		/// 
		public bool ExportIdentifyFile(string exportFilePath)
		{
			// Identify対応
			if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
				return false;
            return (this.m_splitterControl.ActivePane as LDEditorGridControl).ExportIdentifyFile(exportFilePath);
		}

		// Identify対応 start
		///
		///液晶表示用処理は何もしない
		///
		internal override void GetAndRefresFoldRow(LDEditorGridControl grid)
		{
		}
		// Identify対応 end
	}
}
