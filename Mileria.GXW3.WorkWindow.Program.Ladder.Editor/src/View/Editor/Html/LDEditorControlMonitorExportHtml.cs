/*
 * Exports one section of a ladder program as a set of monitor HTML files, for an export that may
 * be split across several calls. MonitorHtmlMultiExport checks the ladder model's export path,
 * resets the grid's cursor and selection, and hooks the progress dialog so that a cancel is
 * recorded in m_progressDialogRet. It then creates an LDMonitorHtml through CreateExportControl,
 * which scans the requested grid rows into a StringBuilder. SaveMonitorHtmlFile then writes the
 * HTML, data, CSS and config files in that order. m_bSplittedHtml must be set from iExportedLine
 * before CreateExportControl runs, because it is passed to the new control.
 */
using System.Windows.Forms;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using System.Text;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.Progress;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Html {
	class LDEditorControlMonitorExportHtml : LDEditorControlExportHtml{
		/// <summary>
		/// True once an earlier call has already exported lines; it is read only by
		/// CreateExportControl.
		/// </summary>
		private bool m_bSplittedHtml = false;
		#region Constructor and Destructor

		internal LDEditorControlMonitorExportHtml() {

		}

		/// <summary>
		/// Passes the current split flag to the new control, so the flag reflects the most recent
		/// MonitorHtmlMultiExport call.
		/// </summary>
		public override LDHtml CreateExportControl(string pouName , string exportDir , string exportFilename , LDEditorGridControl gridControl , LDEditorGridModel editorGridmodel ) {
			return new LDMonitorHtml(pouName , exportDir , exportFilename , gridControl, editorGridmodel, m_bSplittedHtml);
		}

		#endregion Constructor and Destructor

		#region Methods

		/// <summary>
		/// Returns false, with nothing saved, when the ladder model is missing, the export path is
		/// unusable or the user cancels; a failed save is thrown as LDApplicationException.
		/// iExportedLine is both the starting progress value and, through ScanGrid, a ref output.
		/// </summary>
		internal bool MonitorHtmlMultiExport(LDEditorGridControl gridControl , int iStartLine , int iExportLineCount ,
											GXWorks3StandardProgressAdapter progressDialog , string szTotalProgressMessage ,
											string szDispPouName, ref int iExportedLine, int iProgressTotalRowCount) {
			bool bRet = true;
			// Zero lines exported so far means this call handles the first part of the export.
			if(iExportedLine == 0)
			{
				m_bSplittedHtml = false;
			}
			else
			{
				m_bSplittedHtml = true;
			}
			m_progressDialog = progressDialog;
			m_szDialogDispString = szTotalProgressMessage;
			m_szTargetFileName = szDispPouName;
			LadderViewModel ladderviewmodel = gridControl.EditorGridModel.GetLadderViewModel( gridControl.LDEditorGridControlID );
			if ( null == ladderviewmodel || null == ladderviewmodel.LadderModel ) {
				bRet = false;
			}
			string szExportDir = string.Empty;
			string szExportFileName = string.Empty;
			if ( true == bRet ) {
				try {
					szExportDir = System.IO.Path.GetDirectoryName( ladderviewmodel.LadderModel.exportPath );
					szExportFileName = System.IO.Path.GetFileName( ladderviewmodel.LadderModel.exportPath );
					// The directory must already exist and the path must end in a file name. An
					// exception thrown while splitting the path is shown to the user as an export
					// error.
					if ( false == System.IO.Directory.Exists( szExportDir ) || 
						true == string.IsNullOrEmpty( szExportFileName ) ) {
						LDEditorErrorMessage.ShowErrorMessage( new LDSystemException( LDSystemException.ErrorCode.PROGRAMMING_ERROR ) );
						bRet = false;
					}	
				} catch {
					progressDialog.ShowMessageBox( 
						Singleton<ResourceControllerFactory>.Instance.Create().GetString( GXW3.Resource.StringTable.Managed.GXW3StringID.MSGID_EXPORT_ERR ) ,
						Singleton<ResourceControllerFactory>.Instance.Create().GetString( GXW3.Resource.StringTable.Managed.GXW3StringID.MSGID_PROJECT_NAME ) , 
						MessageBoxButtons.OK , MessageBoxIcon.Information );
					bRet = false;
				}
			}

			if ( true == bRet ) {
				gridControl.CurrentCell.MoveTo( 0 , 0 );
				gridControl.Selections.Clear();
				// Records the dialog result, so that the scan and the save steps can see a cancel.
				m_progressDialog.DialogResultEvent += delegate( object sender , DialogResultEventArgs e ) {
					m_progressDialogRet = e.DialogResult;
				};
				m_szDialogDispStringLine = Singleton<ResourceControllerFactory>.Instance.Create().GetString( GXW3.Resource.StringTable.Managed.GXW3StringID.MSGID_PROCESSING_SAVE_P2_02 );
				m_progressDialog.Value = iExportedLine;

				//Get ParentPou full name
				string pouFullName = gridControl.EditorGridModel.PlatformAdapter.GetParentPouName( gridControl.EditorGridModel.LdBodyId ); 

				using ( LDMonitorHtml exportControl = this.CreateExportControl( pouFullName , szExportDir , szExportFileName , gridControl,gridControl.EditorGridModel) as LDMonitorHtml ) {

					// Passes the export directory relative to the selected folder; for example,
					// selected folder C:\out and export directory C:\out\sub give \sub. The export
					// directory must be at least as long as the selected folder, or Substring
					// throws.
					exportControl.Initialize( szExportDir.Substring( ladderviewmodel.LadderModel.szSelectedFolder.Length ) );
					exportControl.GenerateHtmlBlankRow();

					StringBuilder sb = new StringBuilder();

					// Fills sb with device data for iExportLineCount rows starting at iStartLine,
					// and may update the progress dialog, the cancel result and iExportedLine.
					exportControl.ScanGrid( ref sb , iStartLine , iExportLineCount , ref m_progressDialog , ref m_progressDialogRet ,
						m_szDialogDispString , m_szDialogDispStringLine, m_szTargetFileName, ref iExportedLine , iProgressTotalRowCount );
					if ( System.Windows.Forms.DialogResult.Cancel == m_progressDialogRet ){
						bRet = false;
					}
					// Files are saved only after a complete scan, and the using block disposes the
					// control even when a save throws.
					if ( true == bRet ) {
						this.SaveMonitorHtmlFile( exportControl , sb , ladderviewmodel.LadderModel.szSelectedFolder );
					}
				}
			}
			return bRet;
		}

		/// <summary>
		/// Each step is skipped once a cancel has been recorded, and the first failure throws, so
		/// no later files are written. A path that is too long gets its own error code; all other
		/// failures share FAULT_SAVE_MONITOR_HTML.
		/// </summary>
		private void SaveMonitorHtmlFile( LDMonitorHtml exportControl, StringBuilder sbDeviceData , string szSelectedFolder ) {
			LadderEditorDefine.IOResult ioResult = LadderEditorDefine.IOResult.OtherError;
			if ( DialogResult.Cancel != m_progressDialogRet ) { 
				ioResult = exportControl.SaveMonitorHtmlFile();
				if ( LadderEditorDefine.IOResult.PathTooLong == ioResult ) {
					throw new LDApplicationException( LDApplicationException.ErrorCode.FAULT_EXPORT_HTML_LONGPATH );
				}
				if ( LadderEditorDefine.IOResult.Success != ioResult ) {
					throw new LDApplicationException( LDApplicationException.ErrorCode.FAULT_SAVE_MONITOR_HTML );
				}
			}
			if ( DialogResult.Cancel != m_progressDialogRet ) {
				ioResult = exportControl.SaveMonitorDataFile( sbDeviceData );
				if ( LadderEditorDefine.IOResult.PathTooLong == ioResult ) {
					throw new LDApplicationException( LDApplicationException.ErrorCode.FAULT_EXPORT_HTML_LONGPATH );
				}
				if ( LadderEditorDefine.IOResult.Success != ioResult ) {
					throw new LDApplicationException( LDApplicationException.ErrorCode.FAULT_SAVE_MONITOR_HTML );
				}
			}
			if ( DialogResult.Cancel != m_progressDialogRet ) {
				ioResult = exportControl.SaveMonitorCssFile( szSelectedFolder );
				if ( LadderEditorDefine.IOResult.PathTooLong == ioResult ) {
					throw new LDApplicationException( LDApplicationException.ErrorCode.FAULT_EXPORT_HTML_LONGPATH );
				}
				if ( LadderEditorDefine.IOResult.Success != ioResult ) {
					throw new LDApplicationException( LDApplicationException.ErrorCode.FAULT_SAVE_MONITOR_HTML );
				}
			}

			if ( DialogResult.Cancel != m_progressDialogRet ) {
				ioResult = exportControl.SaveMonitorConfigFile( szSelectedFolder );
				if ( LadderEditorDefine.IOResult.PathTooLong == ioResult ) {
					throw new LDApplicationException( LDApplicationException.ErrorCode.FAULT_EXPORT_HTML_LONGPATH );
				}
				if ( LadderEditorDefine.IOResult.Success != ioResult ) {
					throw new LDApplicationException( LDApplicationException.ErrorCode.FAULT_SAVE_MONITOR_HTML );
				}
			}
		}
		#endregion Methods
	}
}
