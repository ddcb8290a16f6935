/*
 * Wraps a common file dialog for loading or saving translation table data as CSV or .wdt files.
 * The read modes use an open dialog and the write modes use a save dialog. The FileOk handlers
 * force the mode's extension onto the chosen name, then check path length, name length (save
 * only), forbidden characters and reserved device names. On the first failed check they show a
 * message and keep the dialog open. Callers construct it with a mode, call ShowDialog, then read
 * GetFullPath, GetFileName and, for saves, GetOverWriteMode, which hold what the last FileOk pass
 * computed.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL
{
    /// <summary>
    /// ファイル選択ダイアログ
    /// </summary>
    public class TranslationTableFileSelectDlg : IDisposable
    {
        /// <summary>ダイアログモード</summary>
        public enum DialogMode
        {
            /// <summary>WFDXファイル読込</summary>
            ReadWfData,
            /// <summary>CSVファイル読込</summary>
            ReadCsv,
            /// <summary>WFDXファイル書込</summary>
            WriteWfData,
            /// <summary>CSVファイル書込</summary>
            WriteCsv,
        }

        /// <summary>
        /// Only one of the two dialogs is created, chosen by the mode; the other stays null for the
        /// life of the object.
        /// </summary>
        private OpenFileDialog m_openFileDialog;
        private SaveFileDialog m_saveFileDialog;
        /// <summary>
        /// Becomes true only when a save pass finds an existing file and the user answers Yes to
        /// the overwrite prompt.
        /// </summary>
        private bool m_overWriteMode;
        /// <summary>
        /// Directory plus normalized name and forced extension from the latest FileOk pass. It is
        /// assigned before the checks run, so it keeps the last attempted name even when that
        /// attempt was rejected or the user then cancelled; callers should look at the DialogResult
        /// first.
        /// </summary>
        private string m_fullPath;
        private string m_fileName;
        /// <summary>
        /// Kept open for the messages shown from the FileOk handlers and released in Dispose; the
        /// constructor uses a separate short-lived table for titles and filters.
        /// </summary>
        private StringTable m_stringTable;
        /// <summary>
        /// Extension appended to every chosen name: ".csv" for the CSV modes, ".wdt" for the WF
        /// data modes.
        /// </summary>
        private string m_extensionStr;
        private DialogMode m_dialogMode;
        /// <summary>
        /// Characters rejected on top of the system's invalid file name characters.
        /// </summary>
        private readonly char[] m_invalidChars = { '%', '\'' };
        /// <summary>
        /// Limit on the byte size of the full path as measured by
        /// TranslationTableCommon.GetMbscByteSize, checked in both handlers.
        /// </summary>
        private readonly int MAX_FULL_PATH_LEN = 200;
        /// <summary>
        /// Limit on name bytes plus 4 for the extension, checked only when saving.
        /// </summary>
        private readonly int MAX_FILE_NAME_LEN = 64;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dialogMode">選択ダイアログ種別</param>
        public TranslationTableFileSelectDlg(DialogMode dialogMode)
        {
            m_stringTable = StringTable.CreateStringTable<TranslationTableFileSelectDlg>(this);
            m_dialogMode = dialogMode;
            //ダイアログModeから生成するダイアログを判別し初期化する
            if ((m_dialogMode == DialogMode.ReadWfData) || (DialogMode.ReadCsv == m_dialogMode))
            {
                m_openFileDialog = new OpenFileDialog();
                m_openFileDialog.CheckFileExists = false;   //ファイルがなくても次の処理(FileOk)に行くように設定
                // The handler can set Cancel to keep the dialog open after its own checks fail.
                m_openFileDialog.FileOk += new CancelEventHandler(openFileDialog_FileOk);
            }
            else
            {
                m_saveFileDialog = new SaveFileDialog();
                m_saveFileDialog.OverwritePrompt = false;   //上書きの確認はFileOk内で行うため
                m_saveFileDialog.FileOk += new CancelEventHandler(saveFileDialog_FileOk);
            }

            // This table lives only through the constructor, because the texts it returns are
            // stored in the dialog properties.
            using (StringTable stringTable = StringTable.CreateStringTable<TranslationTableFileSelectDlg>(this))
            {
                //文言とフィルター、フィルターの拡張子を設定する
                switch (m_dialogMode)
                {
                    // Read modes set the open dialog and write modes set the save dialog, matching
                    // the branch above. CSV load and CSV save use different title and filter
                    // strings.
                    case DialogMode.ReadCsv:
                        m_openFileDialog.Title = stringTable.GetString(GXW3StringID.IDS_LOAD_CVS);
                        m_openFileDialog.Filter = stringTable.GetString(GXW3StringID.IDS_CVS_FILTER);
                        m_extensionStr = ".csv";
                        break;
                    case DialogMode.WriteCsv:
                        m_saveFileDialog.Title = stringTable.GetString(GXW3StringID.IDS_TT_POINT_EXPORT);
                        m_saveFileDialog.Filter = stringTable.GetString(GXW3StringID.IDS_MFC_CSV_FILTER);
                        m_extensionStr = ".csv";
                        break;
                    case DialogMode.ReadWfData:
                        m_openFileDialog.Title = stringTable.GetString(GXW3StringID.IDS_LOAD_WF_DATA);
                        m_openFileDialog.Filter = stringTable.GetString(GXW3StringID.IDS_MFC_WFDX_FILTER);
                        m_extensionStr = ".wdt";
                        break;
                    case DialogMode.WriteWfData:
                        m_saveFileDialog.Title = stringTable.GetString(GXW3StringID.IDS_SAVE_WF_DATA);
                        m_saveFileDialog.Filter = stringTable.GetString(GXW3StringID.IDS_WF_DATA_FILTER);
                        m_extensionStr = ".wdt";
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Dispose処理
        /// </summary>
        /// <param name="disposing">falseのとき,ファイナライザから呼び出される</param>
        protected virtual void Dispose(bool disposing)
        {
            // Both dialogs and the string table are released whether or not disposing is true.
            // Each field is set to null, so a second call releases nothing more.
            if (m_openFileDialog != null)
            {
                m_openFileDialog.Dispose();
                m_openFileDialog = null;
            }
            if (m_saveFileDialog != null)
            {
                m_saveFileDialog.Dispose();
                m_saveFileDialog = null;
            }
            if (this.m_stringTable != null)
            {
                m_stringTable.Dispose();
                m_stringTable = null;
            }
        }
        /// <summary>
        /// リソース解放処理
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// ファイル名の取得
        /// </summary>
        /// <returns>ファイル名</returns>
        public string GetFileName()
        {
            // Name plus forced extension without the directory, e.g. "data.csv"; null until a
            // FileOk pass has run.
            return m_fileName;
        }
        /// <summary>
        /// ファイル名(フルパス)の取得
        /// </summary>
        /// <returns>ファイル名(フルパス)</returns>
        public string GetFullPath()
        {
            return m_fullPath;
        }
        /// <summary>
        /// 上書き保存フラグの取得
        /// </summary>
        /// <returns>上書き保存フラグ</returns>
        public bool GetOverWriteMode()
        {
            // Always false in the read modes, whose handler never sets it.
            return m_overWriteMode;
        }
        /// <summary>
        /// ファイル選択ダイアログ表示
        /// </summary>
        /// <returns>ダイアログ結果</returns>
        public DialogResult ShowDialog()
        {
            // Cancel is only a starting value, since both branches overwrite it.
            DialogResult result = DialogResult.Cancel;
            if ((m_dialogMode == DialogMode.ReadWfData) || (DialogMode.ReadCsv == m_dialogMode))
            {
                // The FileOk handler runs inside this call and may keep the dialog open several
                // times before it returns.
                result = m_openFileDialog.ShowDialog();
                // The dialog is disposed as soon as it closes; the computed path and name stay in
                // the fields.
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
        /// ファイルを開く処理
        /// </summary>
        /// <param name="sender">イベントの宛先</param>
        /// <param name="e">CancelEventArgs 破棄</param>
        private void openFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            //いったん拡張子判断のためにファイルの拡張子部分を除去した名前を作成
            string noExtensionName = GetFileNameNoExtension(m_openFileDialog.FileName, m_extensionStr);
            //拡張子部分を除去した名前にフルパスを付ける
            m_fullPath = System.IO.Path.GetDirectoryName(m_openFileDialog.FileName) + "\\" + noExtensionName + m_extensionStr;
            //拡張子部分を除去した名前に正式な拡張子を付ける
            m_fileName = noExtensionName + m_extensionStr;
            //フルパス200文字超過の場合
            if (MAX_FULL_PATH_LEN < TranslationTableCommon.GetMbscByteSize(m_fullPath))
            {
                // Checks run in order and only the first failure is reported. Setting Cancel keeps
                // the dialog open for another pick. For example, picking "data.CSV" in C:\work
                // gives noExtensionName "data", m_fileName "data.csv" and m_fullPath
                // "C:\work\data.csv".
                e.Cancel = true;    //選択ダイアログを終了させない
                ShowMessage(GXW3StringID.IDS_EXC_MANY_WORD_PATH);   //「パスが長過ぎます。」を表示
            }
            //無効な文字が含まれている場合
            else if (IsInvalidFileName(noExtensionName))
            {
                e.Cancel = true;    //選択ダイアログを終了させない
                ShowMessage(GXW3StringID.IDS_EXC_INVALID_FILENAME); //「指定したファイル名が無効です」を表示
            }
            //予約デバイス名の場合
            else if (TranslationTableCommon.IsReserveDeviceName(noExtensionName))
            {
                e.Cancel = true;    //選択ダイアログを終了させない
                ShowMessage(GXW3StringID.IDS_FILE_MATCH_DEVICE, noExtensionName);  //「{0}はWindowsが予約しているデバイス名の為、使用できません。」を表示
            }
            //ファイルがない場合
            else if (!File.Exists(m_fullPath))
            {
                // Existence is checked here because CheckFileExists is off, and it uses the path
                // with the forced extension. A chosen "data" with no extension is looked up as
                // "data.csv" in CSV mode.
                e.Cancel = true;    //選択ダイアログを終了させない
                ShowMessage(GXW3StringID.IDS_ERR_FILE_NOT_FOUND);   //「ファイルがありません」を表示
            }
        }
        /// <summary>
        /// ファイル保存処理
        /// </summary>
        /// <param name="sender">イベントの宛先</param>
        /// <param name="e">CancelEventArgs 確認対象</param>
        private void saveFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            // Reset at the start of every attempt; only the overwrite branch at the end sets it.
            m_overWriteMode = false;
            //本操作を実行する前にファイル拡張子を取り除いておく
            string noExtensionName = string.Empty;

            System.IO.Path.GetExtension(m_saveFileDialog.FileName);

            //拡張子部分を除去した名前を作成
            noExtensionName = GetFileNameNoExtension(m_saveFileDialog.FileName, m_extensionStr);

            //拡張子部分を除去した名前にフルパスを付ける
            m_fullPath = System.IO.Path.GetDirectoryName(m_saveFileDialog.FileName) + "\\" + noExtensionName + m_extensionStr;
            //拡張子部分を除去した名前に正しい拡張子を付ける
            m_fileName = noExtensionName + m_extensionStr;

            //フルパス200文字超過の場合
            if (MAX_FULL_PATH_LEN < TranslationTableCommon.GetMbscByteSize(m_fullPath))
            {
                // Same order as the open handler, with an extra name-length check; the first
                // failing check cancels and shows its message.
                e.Cancel =true; //選択ダイアログを終了させない
                ShowMessage(GXW3StringID.IDS_EXC_MANY_WORD_PATH);   //「パスが長過ぎます。」を表示
            }
            //ファイル名が64文字超過の場合
            else if (MAX_FILE_NAME_LEN < TranslationTableCommon.GetMbscByteSize(noExtensionName) + 4)   //拡張子部分として4を足す
            {
                // Name bytes plus 4 must not exceed 64. A 60-byte name gives 64 and passes, while
                // a 61-byte name gives 65 and is rejected.
                e.Cancel = true; //選択ダイアログを終了させない
                ShowMessage(GXW3StringID.IDS_EXC_MANY_WORD_FILENAME);    //「ファイル名が長過ぎます。」を表示
            }
            //無効な文字がが入力された場合
            else if (IsInvalidFileName(noExtensionName))
            {
                e.Cancel = true;
                ShowMessage(GXW3StringID.IDS_EXC_INVALID_FILENAME);    //「指定したファイル名が無効です」を表示
            }
            //予約デバイス名の場合
            else if (TranslationTableCommon.IsReserveDeviceName(noExtensionName))
            {
                e.Cancel = true;    //選択ダイアログを終了させない
                ShowMessage(GXW3StringID.IDS_FILE_MATCH_DEVICE, noExtensionName);  //「{0}はWindowsが予約しているデバイス名の為、使用できません。」を表示
            }
            else
            {
                //ファイルが存在する場合
                if (File.Exists(m_fullPath))
                {
                    // The overwrite check happens here because OverwritePrompt is off. It tests
                    // the path with the forced extension, and the prompt shows that full path.
                    DialogResult result = ShowConfirmMessage(GXW3StringID.IDS_CONFIRM_FILE_OVERWRITE, m_fullPath); //「{0}は既に存在します。上書きしますか？」を表示
                    if (DialogResult.Yes != result)
                    {
                        // Any answer other than Yes keeps the dialog open and leaves
                        // m_overWriteMode false.
                        e.Cancel = true;
                        return;
                    }
                    // Reached only after Yes; the dialog then closes with the file marked for
                    // overwrite.
                    m_overWriteMode = true;
                }
            }
        }
	    /// <summary>
        /// メッセージ表示処理
        /// </summary>
        /// <param name="resourceId">文言番号</param>
        private void ShowMessage(GXW3StringID resourceId)
        {
            // The caption is the common application name, and the resource string is shown as is
            // with an OK button and an information icon.
            string appName = this.m_stringTable.GetString(StringID.IDS_COMMON_APPNAME);
            MessageBox.Show(this.m_stringTable.GetString(resourceId),
                            appName,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// 確認メッセージ表示処理
        /// </summary>
        /// <param name="resourceId">文言番号</param>
        /// <param name="addArgument">置き換え文字</param>
        /// <returns>ダイアログ結果</returns>
        private DialogResult ShowConfirmMessage(GXW3StringID resourceId, string addArgument)
        {
            string appName = this.m_stringTable.GetString(StringID.IDS_COMMON_APPNAME);
            // The resource string is a format whose {0} is filled with addArgument using
            // NumberFormat.DefaultInfo; Button2 makes No the default answer.
            return MessageBox.Show(string.Format(NumberFormat.DefaultInfo, m_stringTable.GetString(resourceId), addArgument),
                                   appName,
                                   MessageBoxButtons.YesNo,
                                   MessageBoxIcon.Exclamation,
                                   MessageBoxDefaultButton.Button2);
        }
        /// <summary>
        /// メッセージ表示処理
        /// </summary>
        /// <param name="resourceId">文言番号</param>
        /// <param name="addArgument">置き換え文字</param>
        private void ShowMessage(GXW3StringID resourceId, string addArgument)
        {
            string appName = this.m_stringTable.GetString(StringID.IDS_COMMON_APPNAME);
            // Same as the one-argument overload, but fills {0} in the resource string; used for
            // the reserved device name message.
            MessageBox.Show(string.Format(NumberFormat.DefaultInfo, m_stringTable.GetString(resourceId), addArgument),
                            appName,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// ファイル名チェック処理
        /// </summary>
        /// <param name="checkFileName">チェック対象のファイル名</param>
        /// <returns>チェック結果</returns>
        private bool IsInvalidFileName(string checkFileName)
        {
            bool result = false;
            char[] invalidNames = Path.GetInvalidFileNameChars();

            // A name is invalid if it holds any system-invalid file name character, '%' or an
            // apostrophe, or if it ends with '.'. An empty name passes all three tests, so the
            // method returns false.
            if (0 <= checkFileName.IndexOfAny(invalidNames)         
                || 0 <= checkFileName.IndexOfAny(m_invalidChars)    //「%」「'」確認
                || checkFileName.EndsWith(".", StringComparison.Ordinal))   //最後尾の「.」確認
            {
                result = true;
            }

            return result;
        }
        /// <summary>
        /// 拡張子を除いたファイル名の取得
        /// </summary>
        /// <param name="orgName">元のファイル名</param>
        /// <param name="extensionStr">除去する拡張子</param>
        /// <returns>拡張子を除いたファイル名</returns>
        private string GetFileNameNoExtension(string orgName, string extensionStr)
        {
            //拡張子判定
             string orgNameExt = Path.GetExtension(orgName);
             string result = "";

            //拡張子部分を除去した名前を取得
            if (!string.Equals(extensionStr, orgNameExt, StringComparison.OrdinalIgnoreCase))
            {
                // The extension differs or is absent, so the whole file name is kept. "data.txt"
                // stays "data.txt", and the caller appends the mode's extension to give
                // "data.txt.csv".
                result = Path.GetFileName(orgName);
            }
            else
            {
                // The extension matches when case is ignored, so "DATA.WDT" with ".wdt" becomes
                // "DATA".
                result = Path.GetFileNameWithoutExtension(orgName);
            }

            return result;
        }
    }
}
