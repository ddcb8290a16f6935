/*
 * Exports one ladder program as monitor HTML twice: once as a single Program.html for the whole
 * program, then as one Program.html per slice of rows, each under a StepNo\<first step> folder.
 * MonitorHtmlMultiExportPrgPou sizes the progress dialog for twice the row count. It runs the
 * whole-program pass before the split pass, passing a running exported-row count through both by
 * ref. Before each export, SetMonitorHtmlMultiExportData writes the target path and the caller's
 * label, image and code collections onto this control's ladder model, and a new
 * LDEditorControlMonitorExportHtml is then given this control. An event handler stores the
 * progress dialog's result in m_progressDialogRet, which is checked for Cancel after each export,
 * and every written file is added to dicExportedProgram under its tree path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Controller.SymbolPos.Managed.DeviceServer;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.Product;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.Progress;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Html;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Controller.PartsSelection.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using static Mileria.GXW3.Controller.Print.Managed.PrintCtrl;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// LdEditor操作画面 
    /// </summary>
    public class LDEditorGridControlMonitorHtmlMultiExport : LDEditorGridControl
    {
        /// <summary>
        /// Length limit for a combined path that CombinePath treats as a folder, meaning its last
        /// segment has no dot; a longer path shows an error and fails that step.
        /// </summary>
        private const uint FolderPathMaxLength = 247u;                          //フォルダのパスの制限
        /// <summary>
        /// Length limit used instead when the last segment of the combined path contains a dot and
        /// is therefore treated as a file name, such as Program.html.
        /// </summary>
        private const uint FilePathMaxLength = 259u;                            //ファイルのパスの制限

        /// <summary>
        /// Name of the file written into the program folder and into every step folder; it is also
        /// appended to both paths stored in dicExportedProgram.
        /// </summary>
        private const string ProgramHtmlFileName = "Program.html";              //Html変換するファイル名
        /// <summary>
        /// Sub-folder under the program folder that holds one folder per slice, named by the
        /// slice's first step number; GetPouSplitFolderRelativePath spells the same name as a
        /// literal for the tree path, so both must change together.
        /// </summary>
        private const string StepNoFolderName = "StepNo";                       //分割のフォルダ
        /// <summary>
        /// Created on first use by the StringTable property and kept for later lookups.
        /// </summary>
        private StringTable m_stringTable;                                      //リソース文字列取得用クラス
        /// <summary>
        /// Last result raised by the progress dialog's DialogResultEvent; it stays at
        /// DialogResult.None until an event arrives and is compared with Cancel after each export
        /// call to stop further work.
        /// </summary>
        private DialogResult m_progressDialogRet;                               //変換時の問合せ結果

        /// <summary>
        /// 文字列の取得
        /// </summary>
        private StringTable StringTable
        {
            get
            {
                // The table is created through the ResourceControllerFactory singleton only once;
                // later calls return the cached instance.
                if (null == m_stringTable)
                {
                    m_stringTable = Singleton<ResourceControllerFactory>.Instance.Create();
                }

                return m_stringTable;
            }
        }

        /// <summary>
        ///     コンストラクタ. 
        /// </summary>
        public LDEditorGridControlMonitorHtmlMultiExport()
        {
        }

        /// <summary>
        /// Monitor付きMultiExport（Program.html作成）
        /// </summary>
        /// <param name="szSelectedPath">Html変換対象"プログラム名(_フォルダ)"</param>
        /// <param name="szProgramRelativePath">プログラム名フォルダ相対パス</param>
        /// <param name="szTreeProgramRelativePath">リンク掛け用ツリーリレーティブパス</param>
        /// <param name="dicSavedLabel">ラベルを格納しているDictionary</param>
        /// <param name="hashSavedImage">画像を格納しているHashSet</param>
        /// <param name="dicSavedCode">Comment&Note&Ope&PartsXmlを格納しているDictionary</param>
        /// <param name="progressDialog">プログレスダイアログ</param>
        /// <param name="szTotalProgressMessage">プログレスダイアログメッセージ</param>
        /// <param name="dicExportedProgram">Html変換したプログラムのリンク付きツリー情報</param>
        /// <returns>true;出力成功 false;出力失敗</returns>
        internal bool MonitorHtmlMultiExportPrgPou(string szSelectedPath,
                                                   string szProgramRelativePath,
                                                   string szTreeProgramRelativePath,
                                                   Dictionary<Variable, string> dicSavedLabel,
                                                   HashSet<string> hashSavedImage,
                                                   Dictionary<string, string> dicSavedCode,
                                                   GXWorks3StandardProgressAdapter progressDialog,
                                                   string szTotalProgressMessage,
                                                   Dictionary<string, string> dicExportedProgram)
        {
            bool blRet = true;

            // Each row is counted twice because it is rendered once in the whole-program file and
            // once in its step slice; for example, 500 rows give a maximum of 1000. The starting
            // value of 1 is replaced here.
            int iProgressTotalRowCount = 1;
            if (blRet)
            {
                iProgressTotalRowCount = EditorGridModel.GetLadderViewModel(LDEditorGridControlID).GetTotalRowCount() * 2;  //MonitorHtml変換では一行に２回進捗[使用]
            }

            // Program.html,StepXXXXX.htmlに付加する数
            //　MonitorHtml変換ではProgram.html、step.htmlごとにLadder作成を行う為
            InitializeProgressDialogForPrgPou(progressDialog, szTotalProgressMessage, iProgressTotalRowCount);

            // Shared by ref across both passes, so the split pass continues the count from where
            // the whole-program pass left it instead of restarting at zero.
            int iExportedLine = 0;                                                                                 //変換済Stepの行数をカウント 

            if (blRet)
            {
                // The whole-program file is written first; the split pass below runs only if this
                // returned true and the dialog was not cancelled.
                blRet = MonitorHtmlMultiExportTotlalPrg(szSelectedPath,
                                                        szProgramRelativePath,
                                                        szTreeProgramRelativePath,
                                                        dicSavedLabel,
                                                        hashSavedImage,
                                                        dicSavedCode,
                                                        progressDialog,
                                                        szTotalProgressMessage,
                                                        ref iExportedLine,
                                                        iProgressTotalRowCount,
                                                        dicExportedProgram);
            }

            if (blRet)
            {
                // Writes one Program.html per step slice and stops at the first slice that fails
                // or is cancelled.
                blRet = MonitorHtmlMultiExportSplitPrg(szSelectedPath,
                                                       szProgramRelativePath,
                                                       szTreeProgramRelativePath,
                                                       dicSavedLabel,
                                                       hashSavedImage,
                                                       dicSavedCode,
                                                       progressDialog,
                                                       szTotalProgressMessage,
                                                       ref iExportedLine,
                                                       iProgressTotalRowCount,
                                                       dicExportedProgram);
            }

            // False on the first failure; entries that earlier successful exports added to
            // dicExportedProgram stay in it.
            return blRet;
        }

        /// <summary>
        /// プログラム全体のMonitorHtmlMultiExport
        /// </summary>
        /// <param name="szSelectedPath">Html変換対象"プログラム名(_フォルダ)"</param>
        /// <param name="szProgramRelativePath">プログラム名フォルダ相対パス</param>
        /// <param name="szTreeProgramRelativePath">リンク掛け用ツリーリレーティブパス</param>
        /// <param name="dicSavedLabel">ラベルを格納しているDictionary</param>
        /// <param name="hashSavedImage">画像を格納しているHashSet</param>
        /// <param name="dicSavedCode">Comment&Note&Ope&PartsXmlを格納しているDictionary</param>
        /// <param name="progressDialog">プログレスダイアログ</param>
        /// <param name="szTotalProgressMessage">プログレスダイアログメッセージ</param>
        /// <param name="iExportedLine">Html変換済の行数</param>
        /// <param name="iProgressTotalRowCount">全ての合計行数</param>
        /// <param name="dicExportedProgram">Html変換したプログラムのリンク付きツリー情報</param>
        ///  <returns>true;出力成功 false;出力失敗</returns>
        private bool MonitorHtmlMultiExportTotlalPrg(string szSelectedPath,
                                                     string szProgramRelativePath,
                                                     string szTreeProgramRelativePath,
                                                     Dictionary<Variable, string> dicSavedLabel,
                                                     HashSet<string> hashSavedImage,
                                                     Dictionary<string, string> dicSavedCode,
                                                     GXWorks3StandardProgressAdapter progressDialog,
                                                     string szTotalProgressMessage,
                                                     ref int iExportedLine,
                                                     int iProgressTotalRowCount,
                                                     Dictionary<string, string> dicExportedProgram)
        {
            bool blRet = true;
            // Points the ladder model at <selected>\<program>\Program.html and gives it the shared
            // collections before the exporter runs.
            SetMonitorHtmlMultiExportData(szSelectedPath, szProgramRelativePath, dicSavedLabel, hashSavedImage, dicSavedCode);
            if (!MonitorHtmlMultiExport(1, 0, progressDialog, szTotalProgressMessage, ref iExportedLine, iProgressTotalRowCount))
            {
                blRet = false;
            }

            // Checked even when the export returned true, since the dialog event sets
            // m_progressDialogRet independently of the return value; passing null makes
            // ShowErrorMessage use MessageBox.Show.
            if (DialogResult.Cancel == m_progressDialogRet)
            {
                ShowErrorMessage(GXW3StringID._9000007, null);
                blRet = false;
            }

            if (blRet)
            {
                // Joins the paths with a backslash; for example, program path Main and tree path
                // Tree\Main give Main\Program.html and Tree\Main\Program.html.
                string szPouRelativePath = szProgramRelativePath + "\\" + ProgramHtmlFileName;
                string szTreePouRelativePath = szTreeProgramRelativePath + "\\" + ProgramHtmlFileName;
                // Dictionary.Add throws ArgumentException if the same tree path was already
                // recorded, so a program is exported only once into a given dictionary.
                dicExportedProgram.Add(szTreePouRelativePath, szPouRelativePath);
            }

            return blRet;
        }

        /// <summary>
        /// プログラム部分のMonitorHtmlMultiExport
        /// </summary>
        /// <param name="szSelectedPath">Html変換対象"プログラム名(_フォルダ)"</param>
        /// <param name="szProgramRelativePath">プログラム名フォルダ相対パス</param>
        /// <param name="szTreeProgramRelativePath">リンク掛け用ツリーリレーティブパス</param>
        /// <param name="dicSavedLabel">ラベルを格納しているDictionary</param>
        /// <param name="hashSavedImage">画像を格納しているHashSet</param>
        /// <param name="dicSavedCode">Comment&Note&Ope&PartsXmlを格納しているDictionary</param>
        /// <param name="progressDialog">プログレスダイアログ</param>
        /// <param name="szTotalProgressMessage">プログレスダイアログメッセージ</param>
        /// <param name="iExportedLine">Html変換済の行数</param>
        /// <param name="iProgressTotalRowCount">全ての合計行数</param>
        /// <param name="dicExportedProgram">Html変換したプログラムのリンク付きツリー情報</param>
        /// <returns>true;出力成功 false;出力失敗</returns>
        private bool MonitorHtmlMultiExportSplitPrg(string szSelectedPath,
                                                    string szProgramRelativePath,
                                                    string szTreeProgramRelativePath,
                                                    Dictionary<Variable, string> dicSavedLabel,
                                                    HashSet<string> hashSavedImage,
                                                    Dictionary<string, string> dicSavedCode,
                                                    GXWorks3StandardProgressAdapter progressDialog,
                                                    string szTotalProgressMessage,
                                                    ref int iExportedLine,
                                                    int iProgressTotalRowCount,
                                                    Dictionary<string, string> dicExportedProgram)
        {
            bool blRet = true;

            //ブロック情報を取得し分割データを作成する
            List<Tuple<int, int, int>> splitedExportData = new List<Tuple<int, int, int>>();
            // Fills the list with (first step number, start row, row count) tuples computed from
            // the block rows and the configured step size; SplitExportData always appends a final
            // tuple.
            SplitExportData(ref splitedExportData);
            if (0 == splitedExportData.Count)
            {
                blRet = false;
            }

            // Each slice goes to its own folder named after Item1, and its Item2 and Item3 are
            // passed to the exporter as start line and line count.
            foreach (Tuple<int, int, int> data in splitedExportData)
            {
                string szPrgPouRelativePathWithStepInfo = string.Empty;
                string szTreePrgPouRelativePathWithStepInfo = string.Empty;
                // Builds <program>\StepNo\<step> and the matching tree path; a path over the
                // folder limit shows an error through the progress dialog and ends the loop.
                if (!GetPouSplitFolderRelativePath(szProgramRelativePath, szTreeProgramRelativePath, data.Item1, progressDialog, ref szPrgPouRelativePathWithStepInfo, ref szTreePrgPouRelativePathWithStepInfo))
                {
                    blRet = false;
                    break;
                }

                // Creates that folder under the selected path after checking that both the folder
                // and its Program.html fit the length limits.
                if (!InitSplitFolder(szSelectedPath, szPrgPouRelativePathWithStepInfo, progressDialog))
                {
                    blRet = false;
                    break;
                }

                // Retargets the shared ladder model to this slice's Program.html; without this the
                // slice would reuse the path set for the previous export.
                SetMonitorHtmlMultiExportData(szSelectedPath, szPrgPouRelativePathWithStepInfo, dicSavedLabel, hashSavedImage, dicSavedCode);

                // Exports the slice's rows, passing the shared exported-row count by ref.
                if (!MonitorHtmlMultiExport(data.Item2, data.Item3, progressDialog, szTotalProgressMessage, ref iExportedLine, iProgressTotalRowCount))
                {
                    blRet = false;
                    break;
                }

                // After a cancel, blRet is false and the loop ends with break, as it does on an
                // export or path failure.
                if (DialogResult.Cancel == m_progressDialogRet)
                {
                    ShowErrorMessage(GXW3StringID._9000007, null);
                    blRet = false;
                    break;
                }

                if (blRet)
                {
                    // Records the slice file, for example Main\StepNo\300\Program.html under the
                    // tree key Tree\Main\StepNo\300\Program.html.
                    string szPouRelativePath = szPrgPouRelativePathWithStepInfo + "\\" + ProgramHtmlFileName;
                    string szTreePouRelativePath = szTreePrgPouRelativePathWithStepInfo + "\\" + ProgramHtmlFileName;
                    dicExportedProgram.Add(szTreePouRelativePath, szPouRelativePath);
                }
            }

            return blRet;
        }

        /// <summary>
        /// 進捗表示セットアップ
        /// </summary>
        /// <param name="progressDialog">進捗表示ダイアログ</param>
        /// <param name="szTotalProgressMessage">進捗ダイアログメッセージ</param>
        /// <param name="iProgressTotalRowCount">Html変換する合計行数</param>
        private void InitializeProgressDialogForPrgPou(GXWorks3StandardProgressAdapter progressDialog, string szTotalProgressMessage, int iProgressTotalRowCount)
        {
            //プログレス設定
            progressDialog.Maximum = iProgressTotalRowCount;
            // Starts the bar at zero, with the doubled row count as the maximum.
            progressDialog.Value = 0;

            //ダイアログの問合せ結果を保持する
            progressDialog.DialogResultEvent += delegate(object sender, DialogResultEventArgs e)
            {
                // Stores every result the dialog raises so that the export passes can test it for
                // Cancel after each call; the handler is attached on each call of this method.
                m_progressDialogRet = e.DialogResult;
            };

            // Format text from the resource table; its arguments below are the display file name,
            // the count done (0) and the doubled total.
            string szMessage = StringTable.GetString(GXW3StringID._9000010);
            string szDisplayFileName = CreateDialogDisplayFileName(EditorGridModel.PlatformAdapter.GetParentPouName(EditorGridModel.LdBodyId));

            szMessage = string.Format(szMessage, szDisplayFileName, 0, iProgressTotalRowCount);

            // The caller's overall message is placed in front of the per-program text.
            progressDialog.ProcessName = szTotalProgressMessage + szMessage;
        }

        /// <summary>
        /// Monitor付きMultiExportに必要なデータのセット
        /// </summary>
        /// <param name="szSelectedPath">Html変換対象"プログラム名(_フォルダ)"</param>
        /// <param name="szProgramRelativePath">プログラム名フォルダ相対パス</param>
        /// <param name="dicSavedLabel">ラベルを格納しているDictionary</param>
        /// <param name="hashSavedImage">画像を格納しているHashSet</param>
        /// <param name="dicSavedCode">Comment&Note&Ope&PartsXmlを格納しているDictionary</param>
        private void SetMonitorHtmlMultiExportData(string szSelectedPath,
                                                   string szProgramRelativePath,
                                                   Dictionary<Variable, string> dicSavedLabel,
                                                   HashSet<string> hashSavedImage,
                                                   Dictionary<string, string> dicSavedCode)
        {
            // All settings are written onto this control's ladder model and replace those of the
            // previous pass, so this call goes before each MonitorHtmlMultiExport call, as it does
            // in both passes.
            LadderViewModel ladderViewModel = EditorGridModel.GetLadderViewModel(LDEditorGridControlID);

            //Html変換対象"プログラム名(_フォルダ)"をセットする
            ladderViewModel.LadderModel.szSelectedFolder = szSelectedPath;

            //変換先パスをセット
            ladderViewModel.LadderModel.exportPath = Path.Combine(szSelectedPath, szProgramRelativePath, ProgramHtmlFileName);
            // The collections are assigned by reference, not copied, so entries added to them
            // during one export are visible to the next export and to the caller.
            ladderViewModel.LadderModel.dicSavedLabel = dicSavedLabel;
            ladderViewModel.LadderModel.hashSavedImage = hashSavedImage;
            ladderViewModel.LadderModel.dicSavedCode = dicSavedCode;
        }

        /// <summary>
        /// Monitor付きMultiExport
        /// </summary>
        /// <param name="iStartLine">開始行</param>
        /// <param name="iExportLineCount">Html変換する行数(pou全体なら0,分割の場合は分割の行数)</param>
        /// <param name="progressDialog">プログレスダイアログ</param>
        /// <param name="szTotalProgressMessage">プログレスダイアログメッセージ</param>
        /// <param name="iExportedLine">Html変換済の行数</param>
        /// <param name="iProgressTotalRowCount">全ての合計行数</param>
        /// <returns>true;出力成功 false;出力失敗</returns>
        private bool MonitorHtmlMultiExport(int iStartLine,
                                            int iExportLineCount,
                                            GXWorks3StandardProgressAdapter progressDialog,
                                            string szTotalProgressMessage,
                                            ref int iExportedLine,
                                            int iProgressTotalRowCount)
        {
            //Html変換する為のインスタンスを生成
            LDEditorControlMonitorExportHtml editorControlHtmlMultiExporter = new LDEditorControlMonitorExportHtml();
            // Title shown in the dialog, built from the name of the POU that owns the ladder body.
            string szDisplayFileName = CreateDialogDisplayFileName(EditorGridModel.PlatformAdapter.GetParentPouName(EditorGridModel.LdBodyId));

            // A fresh exporter is created for each call; it receives this control and the row
            // range, the exported-row count is passed by ref, and its success flag is returned.
            return editorControlHtmlMultiExporter.MonitorHtmlMultiExport(this,
                                                                         iStartLine,
                                                                         iExportLineCount,
                                                                         progressDialog,
                                                                         szTotalProgressMessage,
                                                                         szDisplayFileName,
                                                                         ref  iExportedLine,
                                                                         iProgressTotalRowCount);
        }

        /// <summary>
        /// ブロック情報を取得し分割データを作成する
        /// </summary>
        /// <param name="splitedExportData">分割データ</param>
        private void SplitExportData(ref List<Tuple<int, int, int>> splitedExportData)
        {
            // Cleared because the list is rebuilt from scratch.
            splitedExportData.Clear();
            // Default slice size in steps, used when no system environment is found or the
            // configured value is out of range.
            uint stepSize = 300;
            // The provider is disposed once the configured size has been read.
            using (EntityProvider entityManager = new EntityProvider())
            {
                ISystemEnvironment systemEnvironment = entityManager.FindFirstElement(Types.SystemEnvironment) as ISystemEnvironment;
                if (systemEnvironment != null)
                {
                    uint stepNo = 0;
                    systemEnvironment.GetMonitorHTMLMultiExport_SplitStep(out stepNo);
                    // Only values from 10 to 300 are accepted; for example, a configured 120 gives
                    // slices of at least 120 steps, while 5 or 500 leave the size at 300.
                    if (10 <= stepNo && 300 >= stepNo)
                    {
                        stepSize = stepNo;
                    }
                }
            }

            // Step numbers are looked up per block within the parent POU.
            ulong parentPouId = EditorGridModel.PlatformAdapter.GetParentPouId(EditorGridModel.LdBodyId);
            // currentStepNo is the first step of the open slice, start is its first row (1-based)
            // and count is the number of rows gathered so far; the last open slice is appended
            // after the loop, so the list always ends with it.
            int currentStepNo = 0;
            int start = 1;
            int count = 0;
            bool beforeStatementRow = false;

            LadderViewModel ladderViewModel = EditorGridModel.GetLadderViewModel(LDEditorGridControlID);
            foreach (var row in ladderViewModel.GetBlockRowInfo())
            {
                // A block that follows a statement block is never a split point, so it stays in
                // the same slice as that statement.
                if (!beforeStatementRow)
                {
                    int stepNo = EditorGridModel.PlatformAdapter.GetStepNo(parentPouId, row.BlockID);
                    // A new slice starts when this block's step is at least stepSize past the
                    // slice's first step. With stepSize 300 and blocks at steps 0 (2 rows), 150 (3
                    // rows) and 320 (1 row), 320 - 0 >= 300 closes (0, 1, 5). Then currentStepNo
                    // becomes 320, start 6 and count 0, and after the loop (320, 6, 1) is added.
                    if (stepSize <= stepNo - currentStepNo)
                    {
                        splitedExportData.Add(new Tuple<int, int, int>(currentStepNo, start, count));
                        currentStepNo = stepNo;
                        start += count;
                        count = 0;
                    }
                }

                // Rows are added after the split test, so the block that triggered a split becomes
                // the first block of the new slice.
                count += row.RowCount;

                // Remembered for the next iteration's split test.
                if (ladderViewModel.LadderModel.GetLadderBlock(row.BlockID) is StatementGrid)
                {
                    beforeStatementRow = true;
                }
                else
                {
                    beforeStatementRow = false;
                }
            }

            // 残りの部分
            splitedExportData.Add(new Tuple<int, int, int>(currentStepNo, start, count));
        }

        /// <summary>
        /// エラーメッセージの表示
        /// </summary>
        /// <param name="stringId">ラベルID</param>
        /// <param name="progressDialog">進捗表示ダイアログ</param>
        private void ShowErrorMessage(GXW3StringID stringId, GXWorks3StandardProgressAdapter progressDialog)
        {
            // Uses the progress dialog's own message box when a dialog is given, otherwise
            // MessageBox.Show; both use the same caption string, an OK button and the Asterisk
            // icon.
            if (null != progressDialog)
            {
                progressDialog.ShowMessageBox(StringTable.GetString(stringId),
                                                    StringTable.GetString(GXW3StringID._1000001),
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(StringTable.GetString(stringId),
                                StringTable.GetString(GXW3StringID._1000001),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// フォルダパスの結合
        /// </summary>
        /// <param name="szPath1">パス①</param>
        /// <param name="szPath2">パス②</param>
        /// <param name="szCombinePath">結合後のパス</param>
        /// <param name="progressDialog">進捗ダイアログ</param>
        /// <returns>true:結合成功 false:結合失敗</returns>
        private bool CombinePath(string szPath1, string szPath2, ref string szCombinePath, GXWorks3StandardProgressAdapter progressDialog)
        {
            bool blRet = true;

            // Joins the two parts with Path.Combine before checking the length of the result.
            szCombinePath = Path.Combine(szPath1, szPath2);
            uint iMaxPathLength = 0;
            // A path whose last segment has no dot is measured against the folder limit, otherwise
            // against the file limit. Main\StepNo\120 is checked against 247 and
            // Main\StepNo\120\Program.html against 259; a folder name containing a dot is also
            // checked against 259.
            if (string.IsNullOrEmpty(GetFileName(szCombinePath)))
            {
                iMaxPathLength = FolderPathMaxLength;
            }
            else
            {
                iMaxPathLength = FilePathMaxLength;
            }

            // On overflow the output is emptied, an error is shown and false is returned; a length
            // exactly at the limit still passes.
            if (iMaxPathLength < szCombinePath.Length)
            {
                ShowErrorMessage(GXW3StringID._9000004, progressDialog);
                szCombinePath = string.Empty;
                blRet = false;
            }

            return blRet;
        }

        /// <summary>
        /// パスからファイル名を取得する
        /// 取得できない場合は空文字、取得できた場合はファイル名(拡張子込み)
        /// </summary>
        /// <param name="szPath">パス</param>
        /// <returns>ファイル名</returns>
        private string GetFileName(string szPath)
        {
            string szFileName = string.Empty;
            // Path.GetFileName returns the last segment; any dot in it, not only one that starts
            // an extension, makes it count as a file name.
            string szTempFileName = Path.GetFileName(szPath);
            if (-1 != szTempFileName.IndexOf("."))
            {
                szFileName = szTempFileName;
            }

            return szFileName;
        }

        /// <summary>
        /// StepNo分割の相対パスの取得
        /// </summary>
        /// <param name="szPrgPouRelativePath">プログラムUIDと条件部のUIDを付加したフォルダの相対パス</param>
        /// <param name="szTreePrgPouRelativePath">テーブルを作るためのリンクフォルダパスのフォルダ相対パス</param>
        /// <param name="iStepNo">分割するステップNo</param>
        /// <param name="progressDialog">進捗表示ダイアログ</param>
        /// <param name="szSplitFolderRelativePath">ターゲットフォルダの相対パス</param>
        /// <param name="szTreeSplitFolderRelativePath">テーブルを作るためのリンクターゲットフォルダの相対パス</param>
        /// <returns>true:取得成功 false:取得失敗</returns>
        private bool GetPouSplitFolderRelativePath(string szPrgPouRelativePath,
                                                   string szTreePrgPouRelativePath,
                                                   int iStepNo,
                                                   GXWorks3StandardProgressAdapter progressDialog,
                                                   ref string szSplitFolderRelativePath,
                                                   ref string szTreeSplitFolderRelativePath)
        {
            // Both outputs are emptied first, so a failure leaves them empty.
            szSplitFolderRelativePath = string.Empty;
            szTreeSplitFolderRelativePath = string.Empty;
            // For example, program path Main and step 120 give Main\StepNo and then
            // Main\StepNo\120, and CombinePath checks each result; the second call writes its
            // result back into its own input variable.
            bool blRet = true;

            //[StepNo]フォルダの相対パスを作成
            if (blRet && !CombinePath(szPrgPouRelativePath, StepNoFolderName, ref szSplitFolderRelativePath, progressDialog))
            {
                blRet = false;
            }

            //[StepNo]フォルダの相対パス+"\\stepNo."の相対パスを作成
            if (blRet && !CombinePath(szSplitFolderRelativePath, iStepNo.ToString(), ref szSplitFolderRelativePath, progressDialog))
            {
                blRet = false;
            }

            //テーブルを作るためのリンクターゲットフォルダの相対パス
            if (blRet)
            {
                // The tree path is joined by plain concatenation without a length check; for
                // example, Tree\Main becomes Tree\Main\StepNo\120.
                szTreeSplitFolderRelativePath = szTreePrgPouRelativePath + "\\StepNo\\" + iStepNo.ToString();
            }

            return blRet;
        }

        /// <summary>
        /// StepNo分割フォルダの初期化(StepNo.xxxxxフォルダの作成)
        /// </summary>
        /// <param name="szSelectedFolder">Html変換対象"プログラム名(_フォルダ)"</param>
        /// <param name="szSplitFolderRelativePath">分割フォルダの相対パス</param>
        /// <param name="progressDialog">進捗表示ダイアログ</param>
        /// <returns>true:初期化成功 false:初期化失敗</returns>
        private bool InitSplitFolder(string szSelectedFolder, string szSplitFolderRelativePath, GXWorks3StandardProgressAdapter progressDialog)
        {
            bool blRet = true;
            string szPouFolderPath = string.Empty;
            // Resolves the absolute folder path and checks it against the folder limit.
            if (blRet && !CombinePath(szSelectedFolder, szSplitFolderRelativePath, ref szPouFolderPath, progressDialog))
            {
                blRet = false;
            }

            if (blRet)
            {
                string szPouFolderPathWithFileName = string.Empty;
                // The file path is only length-checked here, not kept, so a slice whose
                // Program.html would be too long fails before any folder is created.
                if (!CombinePath(szPouFolderPath, ProgramHtmlFileName, ref szPouFolderPathWithFileName, progressDialog))
                {
                    blRet = false;
                }
            }

            //StepNo.xxxxxフォルダの作成
            if (blRet)
            {
                try
                {
                    // Directory.CreateDirectory does nothing if the folder already exists; any
                    // exception it throws becomes an LDApplicationException with
                    // FAULT_SAVE_MONITOR_HTML, which propagates to the caller instead of a false
                    // return.
                    Directory.CreateDirectory(szPouFolderPath);
                }
                catch
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_SAVE_MONITOR_HTML);
                }
            }

            return blRet;
        }
    }
}
