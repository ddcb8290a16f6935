// Written from its caller (LDEditorGridControl.CsvExport, used by the CSV and the all-format export):
// the CSV export of a ladder body, the mirror of CSVFileImport. It writes the body's instruction list
// (the list text of the compiled MIL) in the layout CsvImport reads back: UTF-16 with a byte order
// mark, three header lines (the second names the CPU type), then one tab-separated row per
// instruction, statement, PI statement or note, the instruction text in the instruction column.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.ImportExport.Csv;
using Mileria.GXW3.Utility.Managed.Translator.Mil;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.Progress;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.ImportExport
{
    class CSVFileExport
    {
        // LD本体ID
        private ulong m_ldBodyId;
        private PlatformAdapter m_platformAdapter;
        // ファイル名
        private string m_szFullPath;

        /// プログレスダイアログ
        private GXWorks3StandardProgressAdapter m_progressDialog = null;

        // プログレスダイアログの戻り値
        private DialogResult m_progressDialogRet = DialogResult.None;

        // StringTable
        Mileria.GXW3.Resource.StringTable.Managed.StringTable m_stringTable = Singleton<ResourceControllerFactory>.Instance.Create();

        /// <summary>
        /// One list line of a MIL block: a command (null for the annotations before a block's first
        /// command) and the annotations that follow it, in the order the list text appends them.
        /// </summary>
        private class ListLine
        {
            internal MilCommand Command;
            internal List<MilAnnotation> Annotations = new List<MilAnnotation>();
            internal List<string> Texts = new List<string>();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bodyId">LD本体ID</param>
        /// <param name="platformAdapter">PlatformAdapter</param>
        /// <param name="szFullPath">ファイル名</param>
        internal CSVFileExport(ulong bodyId, PlatformAdapter platformAdapter, string szFullPath)
        {
            this.m_ldBodyId = bodyId;
            this.m_platformAdapter = platformAdapter;
            this.m_szFullPath = szFullPath;
        }

        /// <summary>
        /// エクスポート. In the all-format export (bAllFormatExport) an error is thrown to the
        /// caller, which reports it; otherwise it is shown here (with several programs, as a
        /// question whether to go on) and Failed or Continue returned. A cancel in the progress
        /// dialog removes the partly written file and returns Cancel.
        /// </summary>
        internal LadderEditorDefine.ProcessResult Export(bool bAllFormatExport, bool bMultiProgram, ref GXWorks3StandardProgressAdapter progressDialog, string szDialogDispString, string szTargetFileName)
        {
            m_progressDialog = progressDialog;
            LadderEditorDefine.ProcessResult ret = LadderEditorDefine.ProcessResult.Failed;
            string pouName = string.Empty;
            bool bFileCreated = false;
            try
            {
                ILdBody ldBody = m_platformAdapter.GetLdBodyElement(m_ldBodyId);
                pouName = m_platformAdapter.GetPouElement(ldBody.Parent.Id).Name;
                // The list is read from the MIL that compiling writes.
                if (ldBody.CompiledFlag == false)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_EXPORT_HTML_UNCOMPILED);
                }
                CsvExport exporter = new CsvExport();
                if (!exporter.Initialize(m_ldBodyId))
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                string szLineFormat = m_stringTable.GetString(GXW3StringID.STRING_ID_8000114);
                m_progressDialog.ProcessName = szDialogDispString + string.Format(szLineFormat, szTargetFileName, 0, 0);
                m_progressDialog.Minimum = 0;
                m_progressDialog.Maximum = 1;
                m_progressDialog.Value = 0;
                m_progressDialog.Enable = true;
                m_progressDialog.DialogResultEvent += (sender, e) => { m_progressDialogRet = e.DialogResult; };
                if (!bAllFormatExport)
                {
                    m_progressDialog.Show();
                }

                List<string[]> rows = CreateRows(ldBody, szDialogDispString, szLineFormat, szTargetFileName);
                if (DialogResult.Cancel != m_progressDialogRet)
                {
                    bFileCreated = true;
                    WriteFile(pouName, rows);
                }
                ret = (DialogResult.Cancel == m_progressDialogRet) ? LadderEditorDefine.ProcessResult.Cancel : LadderEditorDefine.ProcessResult.Success;
            }
            catch (LDApplicationException exApp)
            {
                if (bAllFormatExport)
                {
                    throw;
                }
                if (bMultiProgram == false)
                {
                    CloseProgress();
                    LDEditorErrorMessage.ShowErrorMessage(exApp);
                }
                else if (LDEditorErrorMessage.ShowContinueMessage(exApp, pouName, m_progressDialog) == DialogResult.Yes)
                {
                    ret = LadderEditorDefine.ProcessResult.Continue;
                }
            }
            catch (System.Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException)
            {
                // The file could not be written.
                if (bAllFormatExport)
                {
                    throw;
                }
                CloseProgress();
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.ERR_OPENFILE_FAILED), m_stringTable.GetString(GXW3StringID.CONTROLLER_COMPILER_ERROR_1000001), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (LDSystemException exSys)
            {
                if (bAllFormatExport)
                {
                    throw;
                }
                CloseProgress();
                LDEditorErrorMessage.ShowErrorMessage(exSys);
            }
            finally
            {
                // A cancelled or failed export leaves no partial file behind.
                if (bFileCreated && LadderEditorDefine.ProcessResult.Success != ret)
                {
                    try { File.Delete(m_szFullPath); } catch { }
                }
                progressDialog = m_progressDialog;
            }
            return ret;
        }

        /// <summary>
        /// Builds the CSV rows (step, statement, instruction, device, -, PI statement, note) from
        /// the body's list text. The list text holds one line per command with the texts of the
        /// annotations after it appended; the body's MIL blocks are walked the same way to tell the
        /// command text apart from the statement, PI statement and note texts.
        /// </summary>
        private List<string[]> CreateRows(ILdBody ldBody, string szDialogDispString, string szLineFormat, string szTargetFileName)
        {
            List<string> listText = new MilToListTranslator().CreateListCodeFromMIL(m_ldBodyId, false, false);
            List<ListLine> lines = new List<ListLine>();
            string rootName = ((IElement)ldBody).RootName;

            ldBody.Open();
            try
            {
                ldBody.GetMilStorage().Open(ldBody.GetMilDBFullPath());
                ldBody.GetMilStorage().ChangeTranslatorContextByRoot(rootName);
                int blockCount = ldBody.GetMilStorage().GetBlockCount("");
                List<MilBlock> milBlocks = ldBody.GetMilStorage().GetBlocks(0, blockCount);
                m_progressDialog.Maximum = Math.Max(1, blockCount);
                for (int blockIndex = 0; blockIndex < blockCount; blockIndex++)
                {
                    m_progressDialog.Value = blockIndex;
                    m_progressDialog.ProcessName = szDialogDispString + string.Format(szLineFormat, szTargetFileName, blockIndex + 1, blockCount);
                    if (DialogResult.Cancel == m_progressDialogRet)
                    {
                        return new List<string[]>();
                    }
                    ListLine line = new ListLine();
                    bool bInlineST = false;
                    foreach (MilElement element in milBlocks[blockIndex].Mil.Elements)
                    {
                        MilAnnotation annotation = element as MilAnnotation;
                        if (element is MilCommand)
                        {
                            if (line.Command != null || 0 < string.Concat(line.Texts).Length)
                            {
                                lines.Add(line);
                            }
                            line = new ListLine { Command = element as MilCommand };
                        }
                        else if (annotation != null && (MilDef.IstStartTag == annotation.Key || MilDef.IstEndTag == annotation.Key))
                        {
                            // The annotations of an inline ST part are not part of the list text.
                            bInlineST = !bInlineST;
                        }
                        else if (annotation != null && !bInlineST)
                        {
                            line.Annotations.Add(annotation);
                            line.Texts.Add(TextFromMilAnnotation(annotation, rootName));
                        }
                    }
                    if (line.Command != null || 0 < string.Concat(line.Texts).Length)
                    {
                        lines.Add(line);
                    }
                }
            }
            finally
            {
                ldBody.GetMilStorage().Close();
                ldBody.Close();
            }

            if (lines.Count != listText.Count)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            List<string[]> rows = new List<string[]>();
            for (int i = 0; i < lines.Count; i++)
            {
                string suffix = string.Concat(lines[i].Texts);
                if (!listText[i].EndsWith(suffix, StringComparison.Ordinal) || (lines[i].Command == null && listText[i] != suffix))
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                if (lines[i].Command != null)
                {
                    // CsvImport splits the instruction column at its first space into the
                    // instruction and its devices, and keeps FBCALL/FUNCALL text whole.
                    string instruction = listText[i].Substring(0, listText[i].Length - suffix.Length).Trim();
                    rows.Add(CreateRow(instruction));
                }
                for (int j = 0; j < lines[i].Annotations.Count; j++)
                {
                    string[] row = CreateAnnotationRow(lines[i].Annotations[j], lines[i].Texts[j]);
                    if (row != null)
                    {
                        rows.Add(row);
                    }
                }
            }
            return rows;
        }

        /// <summary>
        /// A row for one annotation, in the instruction-column forms CsvImport reads: ";text" for a
        /// statement, "[text]" for a PI statement, "&lt;text&gt;" for a note (a leading "*" marks the
        /// peripheral kind and stays in front), the FB/FUN block markers as statements, NOP as an
        /// instruction. The source of an ST part (a source-info annotation) has no row.
        /// </summary>
        private string[] CreateAnnotationRow(MilAnnotation annotation, string text)
        {
            if (MilDef.StatementTag == annotation.Key)
            {
                return CreateRow(";" + text);
            }
            if (MilDef.PIStatementTag == annotation.Key)
            {
                return CreateRow(Enclose(text, "[", "]"));
            }
            if (MilDef.NoteTag == annotation.Key)
            {
                return CreateRow(Enclose(text, "<", ">"));
            }
            if (MilDef.FunctionBlockStartTag == annotation.Key || MilDef.FunctionBlockEndTag == annotation.Key ||
                MilDef.FunctionStartTag == annotation.Key || MilDef.FunctionEndTag == annotation.Key)
            {
                return CreateRow(";" + text);
            }
            if (MilDef.NopTag == annotation.Key)
            {
                return CreateRow(text);
            }
            return null;
        }

        private static string Enclose(string text, string start, string end)
        {
            return text.StartsWith("*") ? "*" + start + text.Substring(1) + end : start + text + end;
        }

        /// <summary>
        /// A seven-column row with the text in the instruction column; real line breaks are written
        /// as the escaped "\r\n" that CsvImport turns back into line breaks.
        /// </summary>
        private static string[] CreateRow(string text)
        {
            string[] row = Enumerable.Repeat(string.Empty, 7).ToArray();
            row[2] = text.Replace("\r\n", @"\r\n");
            return row;
        }

        /// <summary>
        /// The text of an annotation as the list text gives it.
        /// </summary>
        private string TextFromMilAnnotation(MilAnnotation mil, string rootName)
        {
            string text = string.Empty;
            if (MilDef.FunctionBlockStartTag == mil.Key)
            {
                text = "*;FB BLK START";
            }
            else if (MilDef.FunctionBlockEndTag == mil.Key)
            {
                text = "*;FB BLK END";
            }
            else if (MilDef.FunctionStartTag == mil.Key)
            {
                text = "*;FUN BLK START";
            }
            else if (MilDef.FunctionEndTag == mil.Key)
            {
                text = "*;FUN BLK END";
            }
            else if (MilDef.SrcInfoTag == mil.Key)
            {
                ulong elementId;
                ulong.TryParse(mil.Properties[MilDef.StorageTypeKey], out elementId);
                IStStorage stStorage = null;
                try
                {
                    using (EntityProvider provider = new EntityProvider())
                    {
                        stStorage = (provider.FindElement(elementId, rootName) as IIstBlock).GetStStorage();
                    }
                    stStorage.Open();
                    text = stStorage.GetProgramSource();
                }
                catch
                {
                    text = string.Empty;
                }
                finally
                {
                    if (stStorage != null)
                    {
                        stStorage.Close();
                    }
                }
            }
            else if (MilDef.StatementTag == mil.Key || MilDef.PIStatementTag == mil.Key)
            {
                text = mil.Properties[MilDef.StatementTextKey];
                if ("s" == mil.Properties[MilDef.StatementTypeKey])
                {
                    text = text.Insert(0, "*");
                }
            }
            else if (MilDef.NoteTag == mil.Key)
            {
                text = mil.Properties[MilDef.NoteTextKey];
                if ("s" == mil.Properties[MilDef.NoteTypeKey])
                {
                    text = text.Insert(0, "*");
                }
            }
            else if (MilDef.NopTag == mil.Key)
            {
                text = "NOP";
            }
            return text;
        }

        /// <summary>
        /// Writes the header (program name; CPU type; column names) and the rows, each field
        /// quoted with inner quotes doubled, tab-separated.
        /// </summary>
        private void WriteFile(string pouName, List<string[]> rows)
        {
            string cpuType = string.Empty;
            using (EntityProvider provider = new EntityProvider())
            {
                IProject project = provider.FindFirstElement(Types.Project) as IProject;
                if (project != null)
                {
                    cpuType = project.PCTypeString;
                }
            }
            using (StreamWriter writer = new StreamWriter(m_szFullPath, false, Encoding.Unicode))
            {
                writer.WriteLine(ToCsvLine(new[] { pouName }));
                writer.WriteLine(ToCsvLine(new[] { string.Empty, cpuType }));
                writer.WriteLine(ToCsvLine(new[] { "Step", "Statement", "Instruction", "Device", string.Empty, "PIStatement", "Note" }));
                foreach (string[] row in rows)
                {
                    writer.WriteLine(ToCsvLine(row));
                }
            }
        }

        private static string ToCsvLine(IEnumerable<string> fields)
        {
            return string.Join("\t", fields.Select(field => "\"" + field.Replace("\"", "\"\"") + "\""));
        }

        private void CloseProgress()
        {
            if (m_progressDialog != null)
            {
                m_progressDialog.Close();
                m_progressDialog = null;
            }
        }
    }
}
