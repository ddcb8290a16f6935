/*
 * Exports the ladder program shown in this grid control to CSV, HTML, text and XML files. It works
 * either for one program, through a save dialog, or for every ladder body under a tree-view node
 * into a chosen folder. OnFileExport confirms, checks that the body is compiled, asks for a file
 * and a type, and then dispatches on the chosen filter index to a single-format export or to
 * AllFormatExport. MultiExport collects body ids through GetTargetLadderBodyId and
 * GetBodyIdWithoutSFC, then runs a separate LDEditorControlMultiExport for each body. Both paths
 * create one progress dialog, pass it by reference to every export step, and close it in a finally
 * block. Exceptions are turned into error messages instead of propagating, and m_progressDialogRet
 * carries a user cancel from the dialog's event into the per-body loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Controller.Project.Managed.XmlImportExport;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.Progress;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Html;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Text;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Resource.StringTable.Managed;
using TreeViewTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor 
{
    /// <summary>
    /// LD表示クラスです
    /// </summary>
    public partial class LDEditorGridControl : GridControl, IGridControlAccesor
    {
        /// <summary>
        /// Convert to Html file.
        /// </summary>
        /// <returns></returns>
        public LadderEditorDefine.ProcessResult HtmlExport(bool hiddenMode, bool bMultiProgram, ref GXWorks3StandardProgressAdapter progressDialog, string szDialogDispString, string szTargetFileName)
        {
            // Delegates to LDEditorControlExportHtml with the shared grid model and this control.
            // The HTML extension is appended before CreateDialogDisplayFileName, so the extension
            // counts toward the length that may be shortened for display.
            var exportHtml = new LDEditorControlExportHtml();
            return exportHtml.ExportHtml(EditorGridModel, this, hiddenMode, bMultiProgram, ref progressDialog, szDialogDispString, CreateDialogDisplayFileName(szTargetFileName + HTML));
        }

        public LadderEditorDefine.ProcessResult TextExport(bool bStepView, bool bMultiProgram, ref GXWorks3StandardProgressAdapter progressDialog , string szDialogDispString, string szTargetFileName)
        {
            // Same pattern as HtmlExport, but for LDEditorControlExportText. bStepView is passed
            // to the text exporter unchanged, and the TXT extension is added to the display name
            // before it is shortened.
            var exportText = new LDEditorControlExportText();
            return exportText.ExportText(EditorGridModel, this, bStepView, bMultiProgram, ref progressDialog, szDialogDispString,  CreateDialogDisplayFileName(szTargetFileName +  TXT ));
        }

        public bool HtmlExportForOpenIF(string exportFile)
        {
            // Stays false only if the early return in the catch is bypassed; success here means
            // just that no exception escaped the export call.
            bool ret = false;
            // The one-argument HtmlExport call takes no path, so the destination reaches it only
            // through the ladder model's exportPath, and that value must be set before the call.
            EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID).LadderModel.exportPath = exportFile;
            try
            {            
                HtmlExport(true);
                ret = true;
            }
            catch 
            {
                // Every exception is swallowed and reported to the caller as false, with no
                // message shown.
                return false;
            }
            return ret;
        }

        /// <summary>
        /// Convert to xml file.
        /// </summary>
        /// <returns></returns>
        private LadderEditorDefine.ProcessResult XmlExport(string targetFileName, bool multiProgram)
        {
            IXmlImportExport xmlExporter;
            // The exporter is resolved through the service bus as an out parameter, and a new
            // provider is created on each call.
            new ServiceProvider().ProvideService(out xmlExporter);
            // The export API works on tree-view ids, so the editor's ladder body id is translated
            // first; the list always holds exactly this one body.
            List<ulong> exportDataId = new List<ulong>() { EditorGridModel.PlatformAdapter.TranslateProjectToTreeViewId(EditorGridModel.LdBodyId) };
            // The fifth flag is the negation of multiProgram. Only eSUCCESS maps to Success, and
            // every other result code maps to Failed.
            ResultCode result = xmlExporter.ExportObjectUI(targetFileName, exportDataId, false, false, !multiProgram, 0);
            if (result == ResultCode.eSUCCESS)
                return LadderEditorDefine.ProcessResult.Success;
            else
                return LadderEditorDefine.ProcessResult.Failed;
        }
        
        /// <summary>
        /// Convert to CSV and Html file.
        /// </summary>
        internal void OnFileExport() 
        {
            // Starts null so the finally block can tell whether the dialog was ever created; early
            // returns before creation skip the close.
            GXWorks3StandardProgressAdapter progressDialog = null;

            try
            {
                // 確認メッセージ表示
                if (!ShowConfirmMsgForExport())
                {                      
                    return;      // '変換しない'を選択
                }

                // エクスポートチェック
                if (!PreCheckExport())
                {
                    return;      // チェック違反あり
                }
                string targetFileName = string.Empty;
                int  iSelectedIndex = 0;
                // The step-number setting is read once, before the dialog, and is used only by the
                // text and all-format branches.
                bool  bStepView   = IsLadderTextExportStepNo();
                // Returns false when the user cancels; a dialog failure throws an
                // LDApplicationException that the first catch reports.
                if (!ShowSaveFileDialog(out targetFileName, out iSelectedIndex))
                {
                    return;      // ファイルが不正（ファイル名がない、拡張子よりも長い、など）ならエクスポート処理を終了する。
                }
                // Stores the chosen path in the ladder model, where the exporters that take no
                // path argument look for it.
                EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID).LadderModel.exportPath = targetFileName;

                // プログレスダイアログ表示
                progressDialog = new GXWorks3StandardProgressAdapter(null);
                {
                    progressDialog.Title = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._IDS_EXPORTING);
                    string szDialogDispString = "";           // 進捗状況表示時の名称
                    progressDialog.Minimum = 0;
                    // A fixed range of 0 to 1, since each exporter receives the dialog and is left
                    // to drive it.
                    progressDialog.Maximum = 1;
                    progressDialog.Value = 0;
                    progressDialog.Enable = true;
                    progressDialog.Show();

                    // The bare file name without extension becomes the progress display name; each
                    // exporter appends its own extension before shortening it.
                    string szFileName = Path.GetFileNameWithoutExtension(targetFileName);
                    // csv, html, text, 出力
                    if (iSelectedIndex >= 4 && !dialogFilter.ContainsKey(FileType.XML))
                    {
                        iSelectedIndex++;
                    }
                    switch (iSelectedIndex)
                    {
                    case 1: // csv
                        // CSV is the only single-format exporter here that gets the full target
                        // path as an argument; its second argument, hidden mode, is false.
                        CsvExport(targetFileName, false, false, ref progressDialog , szDialogDispString, szFileName);
                        break;
                    case 2: // html
                        HtmlExport(false, false, ref progressDialog, szDialogDispString,  szFileName);
                        break;
                    case 3: // text
                        TextExport(bStepView, false,  ref progressDialog , szDialogDispString, szFileName);
                        break;
                    case 4: // xml
                        XmlExport(targetFileName, false);
                        break;
                    case 5:
                        // The all-formats branch asks about overwriting through the progress
                        // dialog. Answering No returns at once, and the finally block still closes
                        // the dialog.
                        if (!ShowOverWriteMessage( false, progressDialog ))
                        {
                            return;
                        }
                        // AllFormatExport receives the full path and splits folder and name
                        // itself. Only a Cancel result gets the "stopped" message here; a Failed
                        // result shows nothing at this level.
                        if (LadderEditorDefine.ProcessResult.Cancel == AllFormatExport(targetFileName, bStepView, false, ref progressDialog, szDialogDispString))
                        {
                            MessageBox.Show(
                              Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._IDSPBC_PROCESSINGHASSTOPPED),
                              Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._GX_ERROR),
                              MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        break;
                    default:
                        break;
                    }
                }
                //終了
                return;
            }
            catch (Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException ex)
            {
                // Application errors, out-of-memory and ladder system errors each go to the shared
                // error display, and the method returns quietly.
                Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDEditorErrorMessage.ShowErrorMessage(ex);
                return;
            }
            catch (OutOfMemoryException ex)
            {
                Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDEditorErrorMessage.ShowErrorMessage(ex);
                return;
            }
            catch (Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException ex)
            {
                Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDEditorErrorMessage.ShowErrorMessage(ex);
                return;
            }
            catch
            {
                // Any other exception type is reported as a generic PROGRAMMING_ERROR system
                // exception, so the caller never sees a raw exception.
                Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDEditorErrorMessage.ShowErrorMessage(new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR));
                return;
            }
            finally
            {
                // プログレスバーを閉じる
                if (progressDialog != null)
                {
                    // Runs on every exit, including the early returns inside try, so the dialog is
                    // never left open after a cancel or an error.
                    progressDialog.Close();
                    progressDialog = null;
                }
            }
        }

        /// <summary>
        /// Convert to CSV and Html file.
        /// </summary>
        internal void MultiExport(ulong ullTreeViewDataId)
        {
            GXWorks3StandardProgressAdapter progressDialog = null;

            try
            {
                List<ulong> ldBodyIdList = new List<ulong>();
                string targetFileName = string.Empty;
                // Returns silently, before any dialog is shown, when the node yields no exportable
                // ladder bodies.
                if (!GetTargetLadderBodyId(ullTreeViewDataId, ldBodyIdList))
                {
                    return;
                }

                // A selected path too long for the CSV file name throws from inside the dialog
                // helper and is reported by the catch blocks below.
                if (!ShowFolderBrowserDialog(out targetFileName))
                {
                    return;      // ファイルが不正（ファイル名がない、拡張子よりも長い、など）ならエクスポート処理を終了する。
                }

                // プログレスダイアログ表示
                progressDialog = new GXWorks3StandardProgressAdapter(null);

                // 確認メッセージ表示
                if (!ShowOverWriteMessage(true, progressDialog))
                {
                    return;
                }

                progressDialog.Title = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._IDS_EXPORTING);

                string szDialogDispString;
                // num is the 1-based index of the body being exported and size is the total,
                // filling the "n of m" progress text.
                int num = 1;
                int size = ldBodyIdList.Count();

                // Reset before the handler is attached, so a Cancel left over from an earlier run
                // cannot stop this one.
                m_progressDialogRet = DialogResult.None;
                progressDialog.Minimum = 0;
                progressDialog.Maximum = 1;
                progressDialog.Value = 0;
                // Records whatever result the dialog reports, so the loop can notice a user cancel
                // between bodies and after each export.
                progressDialog.DialogResultEvent += (sender, e) => {
                    m_progressDialogRet = e.DialogResult;
                };

                progressDialog.Enable = true;
                progressDialog.Show();

                LadderEditorDefine.ProcessResult exportRes = LadderEditorDefine.ProcessResult.Success;
                foreach (var ldBodyId in ldBodyIdList)
                {
                    // Runs for each body before its editor instance is built.
                    this.RemovePosScopeForMultiExport(ldBodyId);

                    // Each body gets its own editor instance. It is initialised with the body id
                    // and its views are rebuilt before exporting, so the export reflects that body
                    // and not the editor on screen.
                    using (var multiExport = new LDEditorControlMultiExport())
                    {
                        multiExport.IntializeEditor(ldBodyId, true);
                        multiExport.RebuildViews();
                        try
                        {
                            szDialogDispString = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._IDS_CURRENT_EXPORTING_PROGRAM);
                            // Fills the format with the counter and the total; for example, the
                            // second of five bodies gives 2 and 5.
                            szDialogDispString = string.Format(szDialogDispString, num, size);

                            // Checked before each body, so a cancel pressed while the previous
                            // body was exporting stops the run without starting the next one.
                            if (DialogResult.Cancel == m_progressDialogRet)
                            {
                                MessageBox.Show(
                                Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._IDSPBC_PROCESSINGHASSTOPPED),
                                Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._GX_ERROR),
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }

                            exportRes = multiExport.ExecuteMultiExport(targetFileName, true, ref progressDialog, szDialogDispString);
                            // A Failed result ends the whole run without the "stopped" message;
                            // the remaining bodies are not exported.
                            if (LadderEditorDefine.ProcessResult.Failed == exportRes)
                            {
                                return;
                            }
                            // A Cancel returned by the exporter and a Cancel pressed on the dialog
                            // are handled the same way: a message is shown, then the run stops.
                            if (LadderEditorDefine.ProcessResult.Cancel == exportRes || DialogResult.Cancel == m_progressDialogRet)
                            {
                                MessageBox.Show(
                                Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._IDSPBC_PROCESSINGHASSTOPPED),
                                Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._GX_ERROR),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                        finally
                        {
                            // Runs on every exit from the try, including the early returns, so the
                            // per-body editor is always finalised and the counter advances only
                            // after an attempt.
                            multiExport.FinalizeEditorMultiExport(true, false);
                            multiExport.Dispose();
                            num++;
                        }
                    }
                }

                //終了
                return;
            }
            catch (Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDApplicationException ex)
            {
                Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDEditorErrorMessage.ShowErrorMessage(ex);
                return;
            }
            catch (OutOfMemoryException ex)
            {
                Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDEditorErrorMessage.ShowErrorMessage(ex);
                return;
            }
            catch (Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException ex)
            {
                Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDEditorErrorMessage.ShowErrorMessage(ex);
                return;
            }
            catch
            {
                Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDEditorErrorMessage.ShowErrorMessage(new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR));
                return;
            }
            finally
            {
                // プログレスバーを閉じる
                if (progressDialog != null)
                {
                    // Disabled and hidden before closing. Like the single-program path, this also
                    // runs when the method returns before the dialog was shown.
                    progressDialog.Enable = false;
                    progressDialog.Hide();
                    progressDialog.Close();
                    progressDialog = null;
                }
            }
         }

        private bool ShowOverWriteMessage(bool bMultiProgram, GXWorks3StandardProgressAdapter progressDialog)
        {
            string szShowMessage;

            // The multi-program question asks whether to continue the current output; the
            // single-program question asks about overwriting the existing output.
            if (bMultiProgram)
            {
                szShowMessage = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._IDS_CONFIRM_CONTINUE_CURRENT_OUTPUT);
            }
            else
            {
                szShowMessage = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._IDSPBC_EXPORTALL4_OVERWRITE_ASK);
            }

            // Shown through the progress dialog with No as the default button, so only an explicit
            // Yes returns true.
            DialogResult ret = progressDialog.ShowMessageBox(
                    szShowMessage,
                    Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._GX_ERROR),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button2);
            return (DialogResult.Yes == ret);
        }

        private bool GetTargetLadderBodyId(ulong ullTreeViewDataId, List<ulong>  LdBodyIdList)
        {
            var element = default(IElement);
            var  programElement = default(IElement);
            // The provider is disposed at the end of the block, so elements found here are used
            // only inside it.
            using(var entityProvider = new EntityProvider())
	        {
                var  project = entityProvider.FindRoot("Project");                 //プロジェクト
                element = entityProvider.FindElement(ullTreeViewDataId);           // SelectNode
                // The bridge maps between project element ids and tree-view ids; without it,
                // nothing can be resolved and the method reports no bodies.
                var  ProjectTV =  project.FindFirstDescendant( TreeViewTypes.ProjectAndTreeViewBridge ) as IProjectAndTreeViewBridge;

                if( null == ProjectTV )
                {
                    return false;
                }
                // When the selected node's type is in ProgramTypeList, the search starts from the
                // project root. The first element of that type anywhere in the project is used,
                // not necessarily the selected node.
                if (element != null && ProgramTypeList.Contains(element.Type))
                {   //プログラム、vリンクオブジェクトが見つかれば終わり。
                    programElement =  project.FindFirstDescendant( element.Type );
                }
                // When no such element is found, the selected node is treated as one program. Its
                // tree-view id is mapped to the project element, and that element's bodies are
                // returned directly.
                if (null == programElement)
                {		//プログラム、vリンクフォルダが１つもなく、とりえず、通常プログラム
                    programElement = entityProvider.FindElement(ProjectTV.GetProjectElementId(ullTreeViewDataId));
                    return GetBodyIdWithoutSFC(programElement, LdBodyIdList);
                }

                IEnumerable<IElement> progElementList = programElement.FindDescendants(TreeViewTypes.ProgramFile, true);
                foreach (IElement progElement in progElementList)
                {
                    // A fresh list for each program file, because GetBodyIdWithoutSFC clears the
                    // list it is given. Passing LdBodyIdList directly would drop the ids gathered
                    // from earlier programs.
                    List<ulong> workId = new List<ulong>();
                    // Each tree-view program file is mapped back to its project element before its
                    // bodies are searched.
                    programElement = entityProvider.FindElement(ProjectTV.GetProjectElementId(progElement.ElemId));
                    if (GetBodyIdWithoutSFC(programElement, workId))
                    {
                        LdBodyIdList.AddRange(workId);
                    }
                }
            }

            // True only when at least one body id was gathered across all program files.
            return 0 < LdBodyIdList.Count;
        }

        private bool GetBodyIdWithoutSFC(IElement element, List<ulong> LdBodyIdList)
        {
            // The list is cleared first, so on any early false return the caller gets either an
            // empty list or only the bodies accepted so far.
            LdBodyIdList.Clear();
            if (null == element)
            {
                return false;
            }

            using( var entityProvider = new EntityProvider())
            {
                IProjectAndTreeViewBridge ProjectTV =  entityProvider.FindRoot("Project").FindFirstDescendant( TreeViewTypes.ProjectAndTreeViewBridge ) as IProjectAndTreeViewBridge;

                if( null == ProjectTV )
                {
                    return false;
                }

                IEnumerable<IElement> bodyElementList = element.FindDescendants(ProjectTypes.LdBody);
                foreach (IElement bodyElement in bodyElementList)
                {
                    // Starts from the tree-view parent of the body's tree-view element and climbs
                    // from there.
                    IElement linkElement = entityProvider.FindElement(ProjectTV.GetTreeViewElementId(bodyElement.Id)).Parent;
                    bool isInUnregisteredProgram = false;

                    // Walks up to the root; a body is excluded when any ancestor's type derives
                    // from UnregisteredProgram.
                    while (null != linkElement)
                    {																//ツリービュー親が見つからなくなるまで
                        if (entityProvider.IsDerived(linkElement.Type, TreeViewTypes.UnregisteredProgram))
                        {
                            isInUnregisteredProgram = true;
                            break;
                        }

                        linkElement = linkElement.Parent;
                    }
                    

                    if (!isInUnregisteredProgram)
                    {
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody ldBody = entityProvider.FindElement(bodyElement.ElemId) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody;
                        // A body that does not resolve as an ILdBody ends the whole search with
                        // false, even if earlier bodies were already added.
                        if (null == ldBody)
                        {
                            return false;
                        }
                        
                        // Bodies whose FunctionMode carries the SfcAction or SfcTransition bit are
                        // skipped, so only plain ladder bodies are collected.
                        if (( ( (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody)ldBody ).FunctionMode & FunctionMode.SfcAction ) != FunctionMode.SfcAction &&
                            ( ( (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody)ldBody ).FunctionMode & FunctionMode.SfcTransition ) != FunctionMode.SfcTransition ) 
                        {	
                            IProjectData front = bodyElement as IProjectData;
                            if (null == front)
                            {
                                return false;
                            }
                            // Bodies with the security lock flag set are left out silently rather
                            // than reported.
                            if (!front.GetSecurityLockStateFlag())
                            {
                                LdBodyIdList.Add(bodyElement.ElemId);
                            }
                        }
                    }
                }
            }

            // False when every body was filtered out or none existed.
            return 0 < LdBodyIdList.Count;
        }

        internal LadderEditorDefine.ProcessResult ExecuteAllFormatExport(string szSelectedFolder, bool bStepView, bool bMultiProgram, ref GXWorks3StandardProgressAdapter progressDialog, string szDialogDispString)
        {
            IPou pouElement = EditorGridModel.PlatformAdapter.GetPouElement(EditorGridModel.GetPouId());

            // エクスポートフォルダを作成する
            LadderEditorDefine.ProcessResult createFolderWaitRes = CreateMultiExportOutputPath(szSelectedFolder, pouElement.Name, ref progressDialog);
            // Any result other than Success, including Continue, is passed straight back, and no
            // files are written.
            if (LadderEditorDefine.ProcessResult.Success != createFolderWaitRes)
            {
                return createFolderWaitRes;
            }

            // The output goes into a subfolder named after the POU. For example, folder X and POU
            // Main give X\Main, and the file base becomes X\Main\Main.
            szSelectedFolder = Path.Combine(szSelectedFolder, pouElement.Name);                 //  出力フォルダ 例： c:\\test\\pou

            //pouElement.Name を取得する （プロジェクトフォルダのあったパスに作りかえました）
            //出力フォルダと出力ファイル名が同じ場合はファイル名が決まらない為、出力フォルダの下にフォルダを作成し
            //その配下に対象エクスポートファイル（csv,txt,html）のファイルを作成出力する様に修正
            string szFileName = Path.Combine(szSelectedFolder, pouElement.Name);                //  アウトプットファイル名　　pou.csv  pou.html pou.txt 


            string pouName = pouElement.Name;
            //拡張子含めたファイルパスが最大文字数をこえているかチェックを行う
            //すでに同一のファイルパスが存在していないかチェック　(csvとhtmlとtextとxml）
            LadderEditorDefine.ProcessResult preCheckRes = PreCheckMultiExport(pouName, szFileName, ref progressDialog);
            // A compile or path-length problem returns Continue or Failed from PreCheckMultiExport
            // unchanged, and no file is produced.
            if (LadderEditorDefine.ProcessResult.Success != preCheckRes)
            {
                return preCheckRes;
            }

            // フォーマット
            bStepView = IsLadderTextExportStepNo();                        // ステップ番号の選択状態を取得
            // The caller's bStepView is overwritten from the current setting just before this
            // call, so the argument passed in has no effect.
            return AllFormatExport(szFileName, bStepView, bMultiProgram, ref progressDialog, szDialogDispString);
        }

        // フォーマット出力 処理
        private LadderEditorDefine.ProcessResult AllFormatExport(string szSelectedPath, bool bStepView, bool bMultiProgram, ref GXWorks3StandardProgressAdapter progressDialog, string szDialogDispString)
        {
            // ファイルパスからフォルダ名、出力ファイル名（拡張子なし）をとりだす
            string szFilePath;
            string szOutpufFileName;
            // A 1-based position and a total for the progress label: three formats, or four when
            // the dialog filter includes XML.
            int iProcessCounter = 1;
            int iFileCount = 3;
            bool xmlExport = false;

            if (dialogFilter.ContainsKey(FileType.XML))
            {
                xmlExport = true;
                iFileCount++;
            }
            // An extensionless base such as X\Main keeps the name Main, and X\Main.csv also yields
            // Main, because only the CSV, HTML and TXT extensions are stripped.
            SplitFilePath(szSelectedPath, out szFilePath, out szOutpufFileName);
            string szFileName = Path.Combine(szFilePath, szOutpufFileName);

            // 出力ファイル名編集
            string formatString = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._IDS_CURRENT_EXPORTING_EXECUTE_FILENAME_MULTIPLE);
            // The label combines the shortened name with the step and the total, for example step
            // 1 of 4 when XML is included.
            string szExecuteFileName = String.Format(formatString, CreateDialogDisplayFileName(szOutpufFileName), iProcessCounter, iFileCount);

            // CSV 出力
            LadderEditorDefine.ProcessResult ret = CsvExport(szFileName + CSV, /*hiddenmode*/true, bMultiProgram, ref progressDialog, szDialogDispString + szExecuteFileName, szOutpufFileName);
            // The formats run in a fixed order and stop at the first result that is not Success,
            // which is returned as is; files already written stay on disk.
            if (LadderEditorDefine.ProcessResult.Success != ret)
            {
                //エラーが起きてしまったので終了
                return ret;
            }

            // HTML 出力
            iProcessCounter++;
            szExecuteFileName = String.Format(formatString, CreateDialogDisplayFileName(szOutpufFileName), iProcessCounter, iFileCount);

            Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewModel ladershareddata = this.EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID);
            // HTML and text receive their destination through the ladder model's exportPath, which
            // is reset just before each call; CSV gets its path as an argument instead.
            ladershareddata.LadderModel.exportPath = szFileName + HTML;
            // Hidden mode is false here even though CSV ran in hidden mode.
            ret = HtmlExport( false,  bMultiProgram, ref progressDialog, szDialogDispString + szExecuteFileName, szOutpufFileName);
            if (LadderEditorDefine.ProcessResult.Success != ret)
            {
                //エラーが起きてしまったので終了
                return ret;
            }

            // TEXT 出力
            iProcessCounter++;
            szExecuteFileName = String.Format(formatString,
                                            CreateDialogDisplayFileName(szOutpufFileName),
                                            iProcessCounter,
                                            iFileCount);
            ladershareddata.LadderModel.exportPath = szFileName + TXT;
            ret = TextExport(bStepView, bMultiProgram, ref progressDialog, szDialogDispString + szExecuteFileName, szOutpufFileName);
            if (LadderEditorDefine.ProcessResult.Success != ret)
            {
                //エラーが起きてしまったので終了
                return ret;
            }

            // XML is written only when the dialog filter offers XML, and its destination is passed
            // directly.
            if (xmlExport) {
                iProcessCounter++;
                szExecuteFileName = String.Format(formatString,
                                                CreateDialogDisplayFileName(szOutpufFileName),
                                                iProcessCounter,
                                                iFileCount);
                ret = XmlExport(szFileName + XML, bMultiProgram);
            }
            // The result of the last format run decides the overall result.
            return ret;
        }

        // ファイル名を拡張子のあるなしで分ける
        private void SplitFilePath(string szSelectedPath, out string szSelectedFolder, out string szSelectedFileName)
        {
            // Only CSV, HTML and TXT are recognised, compared case-insensitively; any other suffix
            // such as .xml stays part of the file name.
            szSelectedFolder = Path.GetDirectoryName(szSelectedPath);
            string extension = Path.GetExtension(szSelectedPath);
            if (string.Compare(extension, CSV, true, Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture) == 0 ||
                string.Compare(extension, HTML, true, Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture) == 0 ||
                string.Compare(extension, TXT, true, Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture) == 0)
            {
                szSelectedFileName = Path.GetFileNameWithoutExtension(szSelectedPath);
            }
            else
            {
                szSelectedFileName = Path.GetFileName(szSelectedPath);
            }

        }

        /// <summary>
        /// Create a displayable string for current DialogProgress element.
        /// </summary>
        /// <param name="szFileName">Filename to be displayed on the dialog</param>
        protected string CreateDialogDisplayFileName(string szFileName)
        {
            // Add elision for filenames longer than 15 characters.
            string szDisplayLayer = szFileName;
            // Names longer than FILE_NAME_MAX keep their first FILE_NAME_MAX characters plus three
            // dots. For example, a name five characters over the limit loses its last five
            // characters and ends in "...". A null name throws here.
            if (FILE_NAME_MAX < szDisplayLayer.Length)
            {
                szDisplayLayer = szDisplayLayer.Remove(FILE_NAME_MAX, szDisplayLayer.Length - FILE_NAME_MAX);
                szDisplayLayer += "...";
            }
            return szDisplayLayer;
        }

        /// <summary>
        /// Dialog to choose the export file location and type
        /// </summary>
        /// <param name="strSelectedFilePath">Full path name for the log file</param>
        /// <returns>Returns true if an location and type has been chosen.</returns>
        private bool ShowSaveFileDialog(out string strSelectedFilePath, out int selectedIndex)
        {
            // Both outputs get defaults first, so a cancelled dialog leaves an empty path and
            // index 0.
            strSelectedFilePath = ""; // エクスポート先ファイルパス
            selectedIndex = 0;        // ファイルフィルタのindex

            // ファイル保存ダイアログ
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                string filter = string.Empty;
                // Each dialogFilter value is appended in enumeration order with a trailing bar,
                // and the last bar is trimmed. That order fixes the FilterIndex numbers
                // OnFileExport switches on.
                foreach ( KeyValuePair<FileType , string> pair in dialogFilter)
                {
                    filter = filter + pair.Value + "|";
                }
                filter = filter.Trim( new char[]{'|'} );
                sfd.Filter = filter;
                sfd.Title = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._IDS_EXPORTING);

                IPou pouElement = EditorGridModel.PlatformAdapter.GetPouElement(EditorGridModel.GetPouId());

                // The POU name is offered as the default file name.
                sfd.FileName = pouElement.Name;
                try
                {
                    // ダイアログ表示
                    if (DialogResult.OK == sfd.ShowDialog())
                    {
                        strSelectedFilePath = sfd.FileName;   // 選択ファイルパスを保存
                        // FilterIndex is 1-based, as the case numbers in OnFileExport expect.
                        selectedIndex = sfd.FilterIndex;      // 適用ファイルタイプを保存
                        return true;
                    }
                }
                catch (System.Exception)
                {
                    // Any exception raised while the dialog is shown is rethrown as the long-path
                    // export error.
                    throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_EXPORT_HTML_LONGPATH);
                }
            }
            // Reached only when the dialog was not confirmed; the path is still empty, so this
            // returns false.
            return !string.IsNullOrEmpty(strSelectedFilePath);

        }

        /// <summary>
        /// Dialog to choose a folder.
        /// </summary>
        private bool ShowFolderBrowserDialog(out string strSelectedFolder)
        {
            strSelectedFolder = ""; // 選択したフォルダ名
            // フォルダ選択ダイアログ
            using (FolderBrowserDialog sfd = new FolderBrowserDialog())
            {
                sfd.Description = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._IDSPBC_CONVERTS);
                if (DialogResult.OK == sfd.ShowDialog())
                {
                    // Rejects a folder whose path, plus two characters and the CSV extension,
                    // exceeds EXPORT_PATH_MAX_LENGTH. The exception goes to MultiExport's catch
                    // blocks.
                    if (EXPORT_PATH_MAX_LENGTH < (sfd.SelectedPath.Length + 2 + CSV.Length))
                    {
                        throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_EXPORT_HTML_LONGPATH);
                    }

                    strSelectedFolder = sfd.SelectedPath;//選択したフォルダを格納
                    return true;
                }
            }
            // Reached only when the dialog was cancelled, so the result is false.
            return !string.IsNullOrEmpty(strSelectedFolder);
        }

        /// <summary>
        /// 出力確認メッセージを表示します
        /// </summary>
        /// <returns>True:続行False:中断</returns>
        private bool ShowConfirmMsgForExport()
        {
            // No is the default button, so only an explicit Yes lets the export go ahead.
            DialogResult ret = MessageBox.Show(Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._IDSPBC_EXPORT_LD),
                                               Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._GX_ERROR),
                                               MessageBoxButtons.YesNo,
                                               MessageBoxIcon.Warning, 
                                               MessageBoxDefaultButton.Button2);

            if (DialogResult.Yes != ret)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// エクスポート事前チェック
        /// コンパイル状態チェック
        /// </summary>
        /// <returns>チェック結果</returns>

        private bool PreCheckExport()
        {
            Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewModel ladershareddata = this.EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID);

            // The compile state is read from the ladder body the editor currently holds.
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody ldBodyElement = this.EditorGridModel.PlatformAdapter.GetLdBodyElement(this.EditorGridModel.LdBodyId);//connection1

            // An uncompiled body is refused with a message; the user cannot choose to continue.
            if (!ldBodyElement.CompiledFlag)
            {
                MessageBox.Show(Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._IDSPBC_THIS_PROGRAM_NOT_COMPILED_EXPORT_NOT_DONE),
                                Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._GX_ERROR),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// エクスポート事前チェック(複数プログラム専用)
        /// コンパイル状態チェック、出力ファイルパスの長さチェック
        /// </summary>
        /// <param name="szPouName">POU名</param>
        /// <param name="szTargetPath">出力対象フォルダ</param>
        /// <returns>チェック結果（内部表現）</returns>
        private LadderEditorDefine.ProcessResult PreCheckMultiExport(string szPouName, string szTargetPath, ref GXWorks3StandardProgressAdapter progressDialog)
        {
            Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewModel ladershareddata = this.EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID);
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody ldBodyElement = this.EditorGridModel.PlatformAdapter.GetLdBodyElement(this.EditorGridModel.LdBodyId);//connection1

            // Compile state is checked before path length, so an uncompiled body never reaches the
            // length question.
            if (!ldBodyElement.CompiledFlag)
            {
                string formatString = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._IDS_NOT_COMPILED_LD_BODY_MULTIEXPORT);
                string szShowMessage = string.Format(formatString, szPouName);
                // Shown through the progress dialog with No as the default. Yes gives Continue,
                // which ExecuteAllFormatExport returns without writing files; No gives Failed.
                DialogResult ret = progressDialog.ShowMessageBox(
                    szShowMessage,
                    Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._GX_ERROR),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button2);
                if (DialogResult.Yes == ret)
                {
                    return LadderEditorDefine.ProcessResult.Continue;
                }
                return LadderEditorDefine.ProcessResult.Failed;
            }

            // szTargetPath is the extensionless base path, so the check covers that path with the
            // HTML extension added.
            if (EXPORT_PATH_MAX_LENGTH < (szTargetPath.Length + HTML.Length))
            {
                string formatString = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._IDS_FOLDERNAME_LONG_MULTIEXPORT);
                string szShowMessage = string.Format(formatString, szPouName);
                DialogResult ret = progressDialog.ShowMessageBox(
                    szShowMessage,
                    Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._GX_ERROR),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button2);
                // As with the compile question, Yes gives Continue and anything else gives Failed.
                if (DialogResult.Yes == ret)
                {
                    return LadderEditorDefine.ProcessResult.Continue;
                }
                return LadderEditorDefine.ProcessResult.Failed;
            }
            // Success only when the body is compiled and the path fits.
            return LadderEditorDefine.ProcessResult.Success;
        }
    }
}
