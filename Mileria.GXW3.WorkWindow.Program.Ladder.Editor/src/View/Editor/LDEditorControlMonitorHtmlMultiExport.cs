/*
 * Multi-format export control that produces monitor HTML output. It plugs in the monitor-HTML grid
 * control and model, and forwards the per-POU export of a program to the active grid pane. The
 * caller's label and code dictionaries, image path set, exported-program dictionary, progress
 * adapter and progress message are handed to the pane unchanged, and the pane's result is returned
 * as the success flag.
 */
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.Progress;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
	///ラダーエディタ用のモニタHtml形式複数形式エクスポートコントロール
	public class LDEditorControlMonitorHtmlMultiExport : LDEditorControlMultiExport
	{
		public LDEditorControlMonitorHtmlMultiExport()
		{
		}

		protected override LDEditorGridControl _CreateInstance_LDEditorGridControl()
		{
			return new LDEditorGridControlMonitorHtmlMultiExport();
		}

		protected override LDEditorGridModel _CreateInstance_LDEditorGridModel()
		{
			return new LDEditorGridModelMonitorHtmlMultiExport();
		}

		///モニタHtml形式複数形式エクスポート(プログラム配下のPOU別エクスポート)処理
		///選択フォルダパス
		///プログラム名(選択フォルダパスからの相対パス)
		/// ツリーのプログラム名(選択フォルダパスからの相対パス)
		/// 保存したラベル情報
		/// 保存したイメージファイルパス
		/// 保存したコード情報
		/// モニタ用html複数エクスポートが成功であればtrue
		internal bool MonitorHtmlMultiExportPrgPou(string szSelectedPath, string szProgramRelativePath, string szTreeProgramRelativePath, 
			Dictionary<Variable, string> dicSavedLabel, HashSet<string> hashSavedImage, Dictionary<string, string> dicSavedCode,
			GXWorks3StandardProgressAdapter progressDialog, string szTotalProgressMessage, 
			Dictionary<string, string> dicExportedProgram)
		{
			// The active pane is expected to be the monitor-HTML grid created by the factory
			// override above. The cast result is used directly, with no type check like the one in
			// OnMultiExport.
			return (this.m_splitterControl.ActivePane as LDEditorGridControlMonitorHtmlMultiExport).MonitorHtmlMultiExportPrgPou(szSelectedPath, szProgramRelativePath, szTreeProgramRelativePath,
				dicSavedLabel, hashSavedImage, dicSavedCode, progressDialog, szTotalProgressMessage, dicExportedProgram);
		}
	}
}
