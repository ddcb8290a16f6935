/*
 * Wraps a Windows Forms open or save file dialog for the waveform tool. DialogMode decides which
 * of the two dialogs is built and which extension (.csv, .wdn or .wda) is forced onto the chosen
 * name. The constructor creates only the dialog for its mode and hooks its FileOk event, and
 * ShowDialog shows it and then disposes it. The FileOk handlers rebuild the path with the mode's
 * extension and check its length, its characters and reserved device names; on any failure they
 * show a message and cancel the close, so the dialog stays open. The accepted path, file name and
 * overwrite flag are read afterward through the getters.
 */
using System;
using System.Text;
using System.IO;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR
{
    /// <summary>
    /// ファイル読み込み、ファイル保存画面クラス 
    /// </summary>
    public class MakeWaveformFileSelectDlg
    {
        /// <summary>
        /// 使用用途 
        /// </summary>
        public enum DialogMode
        {
            /// <summary> 単点のみ指定 </summary>
            ReadSinglePt,
            /// <summary>波形データの読みこみ </summary>
            ReadWfData,
            /// <summary>CSVファイルの読みこみ </summary>
            ReadCsv,
            /// <summary> 単点の書きこみ </summary>
            WriteSinglePt,
            /// <summary>波形データの書きこみ</summary>
            WriteWfData,
            /// <summary>CSVファイルの書きこみ</summary>
            WriteCsv
        };

        /// <summary>
        /// Characters rejected in file names on top of those returned by
        /// Path.GetInvalidFileNameChars; IsInvalidFileName checks both sets.
        /// </summary>
        readonly char[] m_invalidChars = {'%','\''};

		// パス文字数(拡張子含む)
        readonly int MAX_FULL_PATH_LEN = 200;

        /// <summary>
        /// Upper bound for the save name's measured size plus 4. Only saveFileDialog_FileOk checks
        /// it, so a file being opened may have a longer name.
        /// </summary>
        readonly int MAX_FILE_NAME_LEN = 12;

		/// <summary>
		/// Only one of the two dialogs is created, depending on the mode, and the other field stays
		/// null. Any code that touches a dialog must first test the mode, as ShowDialog does.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog m_openFileDialog;
		private System.Windows.Forms.SaveFileDialog m_saveFileDialog;
		/// <summary>
		/// Set by saveFileDialog_FileOk, and true only when the rebuilt path already exists and the
		/// user answered Yes to the overwrite prompt.
		/// </summary>
		private bool m_overWriteMode;
		/// <summary>
		/// m_fullPath and m_fileName are assigned at the start of each FileOk handler, before
		/// validation. After a rejected attempt they hold the rejected name until a later attempt
		/// replaces them.
		/// </summary>
		private string m_fullPath;
		private string m_fileName;
		private StringTable m_stringTable;
		/// <summary>
		/// Extension with its leading dot, appended to the selected name by both handlers; set in
		/// the constructor's switch.
		/// </summary>
		private string m_extensionStr;
        private DialogMode m_dialogMode;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dialogMode"></param>
        public MakeWaveformFileSelectDlg(DialogMode dialogMode)
        {
            // リソースを取得
            m_stringTable = StringTable.CreateStringTable(this);

            m_dialogMode = dialogMode;
            if(DialogMode.ReadSinglePt == m_dialogMode ||
                DialogMode.ReadWfData == m_dialogMode ||
                DialogMode.ReadCsv == m_dialogMode)
            {
                //ファイルの種類
	            m_openFileDialog = new System.Windows.Forms.OpenFileDialog();
                // The dialog does not test for existence itself. openFileDialog_FileOk tests the
                // rebuilt path instead, which can differ from the dialog's FileName once the
                // mode's extension is added.
                m_openFileDialog.CheckFileExists = false;
                m_openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(openFileDialog_FileOk);
            }
            else
            {
                m_saveFileDialog = new System.Windows.Forms.SaveFileDialog();
                // The built-in prompt is off because saveFileDialog_FileOk asks its own question
                // about the rebuilt path and records the answer in m_overWriteMode.
                m_saveFileDialog.OverwritePrompt = false;
                m_saveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(saveFileDialog_FileOk);
            }

            StringTable stringTable = StringTable.CreateStringTable(this);

            // Each mode gets a title from the string table, a filter with a single file type and
            // the matching extension. Every DialogMode value has a case.
            switch (m_dialogMode)
            {
                case DialogMode.ReadCsv:
                    // CSVファイルを開く	
                    m_openFileDialog.Title = stringTable.GetString(GXW3StringID.IDS_060001);
                    m_openFileDialog.Filter = "csv files (*.csv)|*.csv";
                    m_extensionStr = ".csv";
                    break;
                case DialogMode.WriteCsv:
                    // CSVファイルに名前を付けて保存
                    m_saveFileDialog.Title = stringTable.GetString(GXW3StringID.IDS_040001);
                    m_saveFileDialog.Filter = "csv files (*.csv)|*.csv";
                    m_extensionStr = ".csv";
                    break;
                case DialogMode.ReadSinglePt:
                    // 波形ファイルを開く (単点のみ指定なら 予め用意されている単点波形ファイルを選ぶ)
                    m_openFileDialog.Title = stringTable.GetString(GXW3StringID.IDS_100001);
                    m_openFileDialog.Filter = "wdn files (*.wdn)|*.wdn";
                    m_extensionStr = ".wdn";
                    break;
                case DialogMode.WriteSinglePt:
                    // 波形ファイルに名前を付けて保存
                    m_saveFileDialog.Title = stringTable.GetString(GXW3StringID.IDS_080001);
                    m_saveFileDialog.Filter = "wdn files (*.wdn)|*.wdn";
                    m_extensionStr = ".wdn";
                    break;
                case DialogMode.ReadWfData:
                    // 波形データファイルを開く	
                    m_openFileDialog.Title = stringTable.GetString(GXW3StringID.IDS_090001);
                    m_openFileDialog.Filter = "wda files (*.wda)|*.wda";
                    m_extensionStr = ".wda";
                    break;
                case DialogMode.WriteWfData:
                    // 波形ファイルに名前を付けて保存
                    m_saveFileDialog.Title = stringTable.GetString(GXW3StringID.IDS_070001);
                    m_saveFileDialog.Filter = "wda files (*.wda)|*.wda";
                    m_extensionStr = ".wda";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 選択したファイル名取得メソッド
        /// </summary>
        /// <returns></returns>
        public string GetFileName()
        {
            return m_fileName;
        }

        /// <summary>
        /// 選択したフルパス取得メソッド
        /// </summary>
        /// <returns></returns>
        public string GetFullPath()
        {
            return m_fullPath;
        }

        /// <summary>
        /// 上書き動作の有無取得メソッド
        /// </summary>
        /// <returns></returns>
        public bool GetOverWriteMode()
        {
            return m_overWriteMode;
        }

		/// <summary>
		/// ファイル読込・保存ダイアログを表示するメソッド
		/// </summary>
		/// <returns></returns>
		public System.Windows.Forms.DialogResult ShowDialog()
		{
			System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.Cancel;

            if(DialogMode.ReadSinglePt == m_dialogMode ||
                DialogMode.ReadWfData == m_dialogMode ||
                DialogMode.ReadCsv == m_dialogMode)
            {
                result = m_openFileDialog.ShowDialog();
                // The dialog is disposed as soon as it closes. The FileOk handler has already
                // stored its results in fields, so the getters still work after disposal.
                m_openFileDialog.Dispose();
            }
            else
            {
                result = m_saveFileDialog.ShowDialog();
                m_saveFileDialog.Dispose();
            }

            return result;
		}

		/// <summary>
		/// ファイル読込ダイアログ：OKボタンを押下時の処理を行うメソッド
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void openFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
            // Example in .wda mode: a FileName of C:\w\run gives "run" and C:\w\run.wda. A
            // FileName of C:\w\run.txt keeps ".txt" as part of the name and becomes
            // C:\w\run.txt.wda.
            string tmpFileName = GetFileNameNoExtension(m_openFileDialog.FileName, m_extensionStr);
            m_fullPath = Path.GetDirectoryName(m_openFileDialog.FileName) + "\\" + tmpFileName + m_extensionStr;
            m_fileName = tmpFileName + m_extensionStr;

            //フルパスのファイル名確認 
            if(MakeWaveformCommon.GetMbscByteSize(m_fullPath) > this.MAX_FULL_PATH_LEN)
            {
                // Cancelling keeps the dialog on screen so the user can choose again. Each failed
                // check returns after one message, so only the first failure in the order length,
                // characters, device name, existence is reported.
                e.Cancel = true;
                ShowMessage(GXW3StringID.IDS_040106);
                return;
            }

            //ファイル名の確認 
            if ( IsInvalidFileName(tmpFileName)) 
            {
                e.Cancel = true;
                ShowMessage(GXW3StringID.IDS_040108);
                return;
            }

			//デバイス名の確認 
			if (MakeWaveformCommon.IsReserveDeviceName(tmpFileName))
			{
				e.Cancel = true;
				ShowMessage(GXW3StringID.IDS_030310, tmpFileName);
				return;
			}

            // ファイルの存在チェック
            if (!File.Exists(m_fullPath))
            {
                // Reached only when the name passed every other check. The file must exist under
                // the rebuilt path, that is, with the mode's extension.
                e.Cancel = true;
                ShowMessage(GXW3StringID.IDS_001101);
                return;
            }
		}

		/// <summary>
		/// ファイル保存ダイアログ：OKボタンを押下時の処理を行うメソッド
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void saveFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
            // Reset on every OK press, so the flag reflects only the attempt that finally closes
            // the dialog.
            m_overWriteMode = false;

			//  拡張子(wd)は上書きさせる
            string tmpExStr = Path.GetExtension(m_saveFileDialog.FileName);
            // Same rebuilding as in openFileDialog_FileOk: any extension other than the mode's
            // stays in the name, and the mode's extension is then appended.
            string tmpFileName = GetFileNameNoExtension(m_saveFileDialog.FileName, m_extensionStr);
            m_fullPath = Path.GetDirectoryName(m_saveFileDialog.FileName) + "\\" + tmpFileName + m_extensionStr;
            m_fileName = tmpFileName + m_extensionStr;

            //フルパスのファイル名確認 
            if (this.MAX_FULL_PATH_LEN < MakeWaveformCommon.GetMbscByteSize(m_fullPath))
            {
                e.Cancel = true;
                ShowMessage(GXW3StringID.IDS_040106);
                return;
            }

			// 拡張子、末尾NULL分 
			if (this.MAX_FILE_NAME_LEN < (MakeWaveformCommon.GetMbscByteSize(tmpFileName) + 4))
			{
				// The name without extension, plus 4, must not exceed 12. A name measuring 8
				// passes (8 + 4 = 12), and one measuring 9 is rejected (13 > 12).
				e.Cancel = true;
				ShowMessage(GXW3StringID.IDS_040107);
				return;
			}

			//ファイル名の確認 
			if (IsInvalidFileName(tmpFileName))
			{
				e.Cancel = true;
				ShowMessage(GXW3StringID.IDS_040108);
				return;
			}

			//デバイス名の確認 
			if (MakeWaveformCommon.IsReserveDeviceName(tmpFileName))
			{
				e.Cancel = true;
				ShowMessage(GXW3StringID.IDS_030310, tmpFileName);
				return;
			}

            // ファイルの存在チェック
            if (File.Exists(m_fullPath))
            {
                // パス,ファイル名の重複
                // ファイルは存在するが、既存ファイルをさがさない設定になっている
                // 上書きの確認メッセージを表示
                System.Windows.Forms.DialogResult dr = ShowConfirmMessage(GXW3StringID.IDS_040104, m_fullPath);
                // The prompt's default button is No (Button2). Any answer but Yes cancels without
                // a further message and leaves the dialog open; Yes lets it close with
                // m_overWriteMode set.
                if (System.Windows.Forms.DialogResult.Yes != dr)
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    m_overWriteMode = true;
                }
            }
		}

		/// <summary>
		/// パラメータなしメッセージを表示する 
		/// </summary>
		/// <param name="resourceId"></param>
        private void ShowMessage(GXW3StringID resourceId)
        {
            // Shows the resource text unchanged, with the application name as caption. The
            // overload taking addArgument formats the text first.
            string message = m_stringTable.GetString(resourceId);
            string appName = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);
            System.Windows.Forms.MessageBox.Show(message, appName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

		/// <summary>
		/// 確認ダイアログ(Yes/No)を表示する 
		/// </summary>
		/// <param name="resourceId"></param>
		/// <returns></returns>
		private System.Windows.Forms.DialogResult ShowConfirmMessage(GXW3StringID resourceId, string addArgument)
        {
            string appName = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);
            // The resource text is used as a String.Format pattern with addArgument as its only
            // argument; the one caller passes the full path.
            return System.Windows.Forms.MessageBox.Show(String.Format(m_stringTable.GetString(resourceId), addArgument), appName, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2);
        }

		/// <summary>
		/// 引数付きメッセージを表示する
		/// </summary>
		/// <param name="resourceId"></param>
		private void ShowMessage(GXW3StringID resourceId, string addArgument)
		{
			string appName = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);
			System.Windows.Forms.MessageBox.Show(String.Format(m_stringTable.GetString(resourceId), addArgument), appName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
		}

        /// <summary>
        /// ファイル名の不正名確認
        /// </summary>
        /// <param name="checkFileName"></param>
        /// <returns></returns>
        private bool IsInvalidFileName(string checkFileName)
        {
            bool isInvalidName = false;
            char[] invalidChars = Path.GetInvalidFileNameChars();

            // The empty test comes first and short-circuits, so the final Substring never runs
            // with a start index of -1 on an empty name.
            if(string.IsNullOrEmpty(checkFileName) || // ファイル名が空
                checkFileName.IndexOfAny(invalidChars) >= 0 || // ファイル名に使用不可な文字
                checkFileName.IndexOfAny(m_invalidChars) >= 0 || // % と ' は禁止
                checkFileName.Substring(checkFileName.Length -1, 1) == ".")  // ファイル名の最後に ' . ' がある場合は 禁止
            {
                isInvalidName = true;
            }

            return isInvalidName;
        }

        /// <summary>
        /// ファイル名から拡張子を除去したファイル名を取得
        /// </summary>
        /// <returns></returns>
        private string GetFileNameNoExtension(string orgName, string extensionStr)
        {
            // Only an extension equal to extensionStr is stripped. Any other extension stays in
            // the returned name, and a name with no extension is returned whole.
            string exStr = System.IO.Path.GetExtension(orgName);
            string tmpFileName = "";

            // The comparison ignores case. In .wdn mode "DATA.WDN" matches and becomes "DATA".
            if(!string.Equals(extensionStr, exStr, StringComparison.OrdinalIgnoreCase))
            {
                // ファイル名に拡張子がない場合(ex.****)
                tmpFileName = Path.GetFileName(orgName);            
            }
            else
            {
                // ファイル名と拡張子(ex.****.wd)
                tmpFileName = Path.GetFileNameWithoutExtension(orgName);
            }

            return tmpFileName;
        }
	}
}
