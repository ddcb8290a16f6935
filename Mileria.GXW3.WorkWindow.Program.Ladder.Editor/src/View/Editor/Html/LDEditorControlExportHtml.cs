/*
 * Exports the ladder program shown in a grid control to an HTML file and a CSS file, or to an
 * identifier file, by using an LDHtml object. The three ExportHtml overloads all pass to Export.
 * Export checks the export path, the compiled flag and the monitor mode. It then moves the cursor
 * to the top left, sets the zoom to 100% and shows a progress dialog. LDHtml generates the table,
 * and the files are saved unless the dialog reported Cancel. The dialog and its result are kept in
 * fields, so the DialogResultEvent handler and GenerateTable see the same values. In the finally
 * block, LDHtml is disposed and the original zoom is restored.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.Progress;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

using Mileria.GXW3.Resource.StringTable.Managed;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Html
{
	internal class LDEditorControlExportHtml
	{
		#region private
		/// <summary>
		/// Holds the dialog that Export received. It is set to null after Close so that later null
		/// checks skip it.
		/// </summary>
		protected GXWorks3StandardProgressAdapter m_progressDialog = null;
		/// <summary>
		/// Written by the DialogResultEvent handler and passed by ref to GenerateTable, so a Cancel
		/// pressed during generation is visible here. It decides whether the files are saved and
		/// whether Success or Cancel is returned.
		/// </summary>
		protected System.Windows.Forms.DialogResult m_progressDialogRet;
		protected string m_szDialogDispString = string.Empty;
		/// <summary>
		/// A format string filled with the target file name and two numbers. Export formats it with
		/// zeros for the first progress text.
		/// </summary>
		protected string m_szDialogDispStringLine = string.Empty;
		protected string m_szTargetFileName = string.Empty;
		#endregion private

		#region public method
		/// <summary>
		/// (1)HTMLファイル変換
		/// </summary>
		/// <param name="editorGridmodel"></param>
		/// <param name="gridControl"></param>
		public void ExportHtml(LDEditorGridModel editorGridmodel, LDEditorGridControl gridControl)
		{
			// Creates a dialog for this single export and closes it after Export returns.
			GXWorks3StandardProgressAdapter progressDialog = new GXWorks3StandardProgressAdapter(null);
			bool bMultiProgram = false;
            // With bMultiProgram false, an application error closes the progress dialog and shows
            // a plain error message instead of a prompt to continue.
            this.Export(editorGridmodel, gridControl, false, ref progressDialog, bMultiProgram);
			if (progressDialog != null)
			{
				progressDialog.Close();
				progressDialog = null;
			}
		}

		/// <summary>
		/// (1)HTMLファイル変換
		/// </summary>
		/// <param name="editorGridmodel"></param>
		/// <param name="gridControl"></param>
		/// <param name="hiddenMode"></param>
		public void ExportHtml(LDEditorGridModel editorGridmodel, LDEditorGridControl gridControl, bool hiddenMode)
		{
			GXWorks3StandardProgressAdapter progressDialog = new GXWorks3StandardProgressAdapter(null);
			bool bMultiProgram = false;
			// With hiddenMode true, the dialog is never shown, and every caught exception is
			// rethrown as FAULT_SAVE_HTML instead of being displayed.
			this.Export(editorGridmodel, gridControl, hiddenMode, ref progressDialog, bMultiProgram);
			if (progressDialog != null)
			{
				progressDialog.Close();
				progressDialog = null;
			}
		}

		/// <summary>
		/// (2)HTMLファイル変換
		/// </summary>
		/// <param name="editorGridmodel"></param>
		/// <param name="gridControl"></param>
		/// <param name="hiddenMode"></param>
		/// <param name="bMultiProgram"></param>
		/// <param name="progressDialog"></param>
		/// <param name="szDialogDispString"></param>
		/// <param name="szDispFileNameWithExtention"></param>
		public LadderEditorDefine.ProcessResult ExportHtml(LDEditorGridModel editorGridmodel,
			LDEditorGridControl gridControl,
			bool hiddenMode,
			bool bMultiProgram,
			ref GXWorks3StandardProgressAdapter progressDialog,
			string szDialogDispString,
			string szDispFileNameWithExtention)
		{
			// For exports of several programs: the caller owns the dialog, supplies the main
			// display text and the file name, and receives the ProcessResult. Continue means the
			// user chose to go on after an error.
			return this.Export(editorGridmodel, gridControl, hiddenMode, ref progressDialog, bMultiProgram, szDialogDispString, szDispFileNameWithExtention);
		}

		/// <summary>
		/// ret starts as Failed. It becomes Success or Cancel when generation completes, and
		/// Continue only when a multi-program application error is answered with Yes. Every other
		/// failure leaves Failed, unless hidden mode rethrows.
		/// </summary>
		protected LadderEditorDefine.ProcessResult Export(LDEditorGridModel editorGridmodel,
			LDEditorGridControl gridControl,
			bool hiddenMode,
			ref GXWorks3StandardProgressAdapter progressDialog,
			bool bMultiProgram = false,
			string szDialogDispString = "",
			string szTargetFileName = "")
		{
			#region 引数設定
			m_progressDialog = progressDialog;
			m_szDialogDispString = szDialogDispString; // メインの表示文字列
			m_szTargetFileName = szTargetFileName; //エクスポートターゲットファイル名(拡張子付)
			#endregion
			LadderEditorDefine.ProcessResult ret = LadderEditorDefine.ProcessResult.Failed;
			// The value 0 means the zoom has not been read yet. The finally block restores the
			// zoom only when the value is positive and not 100, so a failure before the read
			// leaves the zoom unchanged.
			int nZoomInfo = 0;

			LDHtml html = null;

			// Declared outside the try so the prompt to continue in the catch block can name the
			// POU.
			string pouName = "";

			try
			{
				#region LDボディ、POUから情報取得
				Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody ldBodyEntity = editorGridmodel.PlatformAdapter.GetLdBodyElement(editorGridmodel.LdBodyId);
				// The POU name is taken from the parent of the LD body.
				pouName = editorGridmodel.PlatformAdapter.GetPouElement(ldBodyEntity.Parent.Id).Name;
				#endregion

				#region 事前処理
				LadderViewModel viewModel = editorGridmodel.GetLadderViewModel(gridControl.LDEditorGridControlID);
				string saveFilename;
				string saveDir;
				#region 出力先ファイルの存在確認
				try
				{
					// Path.GetFileName and Path.GetDirectoryName throw on a malformed or overlong
					// path. Any such exception becomes FAULT_EXPORT_HTML_LONGPATH.
					saveFilename = System.IO.Path.GetFileName(viewModel.LadderModel.exportPath);
					saveDir = System.IO.Path.GetDirectoryName(viewModel.LadderModel.exportPath);
				}
				catch
				{
					throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_EXPORT_HTML_LONGPATH);
				}
				// A path that ends in a separator, such as "C:\out\", gives an empty file name.
				// That case, like a directory that does not exist, is rejected as a precondition
				// failure.
				if (string.IsNullOrEmpty(saveFilename) == true ||
					Directory.Exists(saveDir) == false)
				{
					//存在確認NG
					throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_EXPORT_HTML_PRECONDITION);
				}
				#endregion
				#region コンパイル済みでないかの確認
				// Export is refused until the LD body has been compiled.
				if (ldBodyEntity.CompiledFlag == false)
				{
					//未コンパイル
					throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_EXPORT_HTML_UNCOMPILED);
				}
				#endregion
				#region インテリジェント接点モードでないかの確認
				// Both READ and WRITE modes are rejected with FAULT_EXPORT_HTML_MONITORED.
				if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.READ ==
					ldBodyEntity.Mode ||
					Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.WRITE ==
					ldBodyEntity.Mode)
				{
					throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_EXPORT_HTML_MONITORED);
				}
				#endregion
				//カーソル設定
				gridControl.CurrentCell.MoveTo(0, 0);
				// The cursor moves to the top-left cell and the selection is cleared before
				// generation, so the output does not depend on where the user was working.
				gridControl.Selections.Clear();
				#region プログレス表示
				m_progressDialog.Title = Mileria.GXW3.Standard.Managed.Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_8000008);

				//プログレス設定
				m_szDialogDispStringLine = Mileria.GXW3.Standard.Managed.Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRING_ID_8000114);
				// The progress text is the main string followed by the line format filled with the
				// file name and two zeros.
				m_progressDialog.ProcessName = m_szDialogDispString + string.Format(m_szDialogDispStringLine, m_szTargetFileName, 0, 0);
				m_progressDialog.Minimum = 0;
				// This sets a 0..1 range. GenerateTable receives the dialog by ref and can change
				// it.
				m_progressDialog.Maximum = 1;
				m_progressDialog.Value = 0;
				m_progressDialog.Enable = true;
				// The handler captures this object, so each result is written to the field that
				// GenerateTable reads by ref. Every call to Export adds one more handler to the
				// dialog.
				m_progressDialog.DialogResultEvent += (sender, e) => { m_progressDialogRet = e.DialogResult; };
				//プログレス表示
				if (hiddenMode == false)
				{
					// In hidden mode the dialog is configured but never shown.
					m_progressDialog.Show();
				}
				#endregion
				//拡張ラダーの表示倍率取得
				nZoomInfo = editorGridmodel.PlatformAdapter.GetZoomInfo().DispScale;

				//表示倍率を取得-->100%にする
				if (100 != nZoomInfo)
				{
					// Output is generated at 100% scale. The scale the user had is restored in the
					// finally block.
					gridControl.DoChangeZoomScale(100);
				}
				#endregion

				#region HTMLファイル生成
				//HTMLクラス生成
				html = CreateExportControl(pouName, saveDir, saveFilename, gridControl, editorGridmodel);
				// Initialize must run before GenerateTable.
				html.Initialize();

				//メイン
				html.GenerateTable(ref m_progressDialog,
									ref m_progressDialogRet,
									m_szDialogDispStringLine,
									false,
									m_szDialogDispString,
									m_szTargetFileName);
				#endregion

				#region HTMLファイル書き込み
				//ダイアログでキャンセルが押されていない場合
				if (DialogResult.Cancel != m_progressDialogRet)
				{
					// After a Cancel, nothing is written. Otherwise the HTML file is written first
					// and the CSS file after it.
					html.SaveFile();
				}
				#endregion

				#region CSSファイル書き込み
				//ダイアログでキャンセルが押されていない場合
				if (DialogResult.Cancel != m_progressDialogRet)
				{
					html.SaveCssFile();
				}
				#endregion
				// Cancel from the dialog maps to ProcessResult.Cancel; any other result maps to
				// Success.
				ret = (System.Windows.Forms.DialogResult.Cancel == m_progressDialogRet ?
					LadderEditorDefine.ProcessResult.Cancel : LadderEditorDefine.ProcessResult.Success);
			}
			catch (LDApplicationException exApp)
			{
				#region エラーダイアログ表示
				// In hidden mode the handler throws a new FAULT_SAVE_HTML. The finally block still
				// disposes LDHtml and restores the zoom before that exception leaves the method.
				if (hiddenMode == false)
				{
					if (bMultiProgram == false)
					{
						// プログレスを閉じてからメッセージを表示します。
						if (m_progressDialog != null)
						{
							m_progressDialog.Close();
							m_progressDialog = null;
						}
                        // ｴﾗｰﾒｯｾｰｼﾞ表示
                        LDEditorErrorMessage.ShowErrorMessage(exApp);
					}
					else
					{
						// The progress dialog stays open during this prompt. Yes turns the result
						// into Continue; any other answer leaves Failed.
						System.Windows.Forms.DialogResult? dlgRes = System.Windows.Forms.DialogResult.Cancel;
						dlgRes = LDEditorErrorMessage.ShowContinueMessage(exApp, pouName, m_progressDialog);
						if (dlgRes == System.Windows.Forms.DialogResult.Yes)
						{
							ret = LadderEditorDefine.ProcessResult.Continue;
						}
					}
				}
				else
				{
                    // HTML保存に失敗しました。
					throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_SAVE_HTML);
				}
				#endregion
			}
			catch (OutOfMemoryException exOOM)
			{
				#region エラーダイアログ表示
				if (hiddenMode == false)
				{
					// プログレスを閉じてからメッセージを表示します。
					if (m_progressDialog != null)
					{
						m_progressDialog.Close();
						m_progressDialog = null;
					}

                    // ｴﾗｰﾒｯｾｰｼﾞ表示
                    LDEditorErrorMessage.ShowErrorMessage(exOOM);
				}
				else
				{
                    // HTML保存に失敗しました。
					throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_SAVE_HTML);
				}
				#endregion
			}
			catch (LDSystemException exSys)
			{
				#region エラーダイアログ表示
				if (hiddenMode == false)
				{
					// プログレスを閉じてからメッセージを表示します。
					if (m_progressDialog != null)
					{
						m_progressDialog.Close();
						m_progressDialog = null;
					}

                    // ｴﾗｰﾒｯｾｰｼﾞ表示
                    LDEditorErrorMessage.ShowErrorMessage(exSys);
				}
				else
				{
                    // HTML保存に失敗しました。
					throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_SAVE_HTML);
				}
				#endregion
			}
			catch //例外スロー
			{
				#region エラーダイアログ表示
				// Any exception not caught above is reported as a PROGRAMMING_ERROR system
				// exception.
				if (hiddenMode == false)
				{
					// プログレスを閉じてからメッセージを表示します。
					if (m_progressDialog != null)
					{
						m_progressDialog.Close();
						m_progressDialog = null;
					}

                    // ｴﾗｰﾒｯｾｰｼﾞ表示
                    LDEditorErrorMessage.ShowErrorMessage(new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR));
				}
				else
				{
                    // HTML保存に失敗しました。
					throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_SAVE_HTML);
				}
				#endregion
			}
			finally
			{
				// Runs on success, on cancel and on failure, so LDHtml is disposed in every case.
				if (html != null)
				{
					html.Dispose();
					html = null;
				}

				//表示スケールを戻す
				if (100 != nZoomInfo && 0 < nZoomInfo)
				{
					// Puts back the zoom that was read earlier. For example, 150 is restored here,
					// while 100 or an unread 0 is skipped.
					gridControl.DoChangeZoomScale(nZoomInfo);
				}
			}

			return ret;
		}

		/// <summary>
		///(3)識別子ファイル出力
		/// </summary>
		/// <param name="editorGridmodel"></param>
		/// <param name="gridControl"></param>
		public void ExportIdentifyFile(LDEditorGridModel editorGridmodel, LDEditorGridControl gridControl)
		{
			// Writes an identifier file through LDHtml with an empty POU name. It does not check
			// the directory, the compiled flag or the monitor mode, shows no dialogs, writes no
			// CSS, and rethrows every exception unchanged after restoring the zoom.
			int nZoomInfo = 0;
			try
			{
				LadderViewModel viewModel = editorGridmodel.GetLadderViewModel(gridControl.LDEditorGridControlID);
				#region HTMLファイル出力パス設定
				if (string.IsNullOrEmpty(viewModel.LadderModel.exportPath))
				{
					// An empty export path is rejected before the Path methods run.
					throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_EXPORT_HTML_PRECONDITION);
				}
				string pouName = string.Empty;		// 識別子ファイル出力時はPOU名なし
				string saveFilename = System.IO.Path.GetFileName(viewModel.LadderModel.exportPath);	// ファイル名
				string saveDir = System.IO.Path.GetDirectoryName(viewModel.LadderModel.exportPath);	// 保存ディレクトリ
				if (string.IsNullOrEmpty(saveFilename))
				{
					throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_EXPORT_HTML_PRECONDITION);
				}
				#endregion

				//カーソル設定
				gridControl.CurrentCell.MoveTo(0, 0);
				gridControl.Selections.Clear();

				#region 拡張ラダーの表示倍率取得
				//拡張ラダーの表示倍率取得
				nZoomInfo = editorGridmodel.PlatformAdapter.GetZoomInfo().DispScale;

				//表示倍率を取得-->100%にする
				if (100 != nZoomInfo)
				{
					gridControl.DoChangeZoomScale(100);
				}
				#endregion

				#region HTMLファイル生成
				//HTMLクラス生成
				LDHtml html = new LDHtml(pouName, saveDir, saveFilename, gridControl, editorGridmodel);

				//識別子ファイルを生成することを指示
				html.Initialize();

				// The dialog is never shown. It exists because GenerateTable takes one by ref,
				// with the identifier flag set to true. The field is cleared right after the call.
				m_progressDialog = new GXWorks3StandardProgressAdapter(null);
				html.GenerateTable(ref m_progressDialog, ref m_progressDialogRet, string.Empty, true, string.Empty, string.Empty);
				m_progressDialog = null;
				#endregion

				//ファイル書き込み
				html.SaveFile();
			}
			catch //例外スロー
			{
				// The original exception keeps its stack trace, and the finally block still
				// restores the zoom.
				throw;
			}
			finally
			{
				//表示スケールを戻す
				if (100 != nZoomInfo && 0 < nZoomInfo)
				{
					gridControl.DoChangeZoomScale(nZoomInfo);
				}
			}
		}
		#endregion

		#region protected method
		/// <summary>
		/// A virtual factory. Export uses it, but ExportIdentifyFile builds its LDHtml directly, so
		/// an override changes only HTML export.
		/// </summary>
		public virtual LDHtml CreateExportControl(string pouName, string exportDir, string exportFilename, LDEditorGridControl gridControl, LDEditorGridModel editorGridmodel)
		{
			LDHtml html = new LDHtml(pouName, exportDir, exportFilename, gridControl, editorGridmodel);

			return html;
		}
		#endregion
	}
}
