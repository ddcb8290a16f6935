/*
 * Imports a CSV instruction list into the ladder body given by m_ldBodyId, through one CsvImport
 * session. Import shows the settings dialog first. Then, under a wait cursor and a progress
 * dialog, it reads the file (GetCsvFileData), turns each row into code text (FormatInstructions),
 * converts and commits that text (ConvertToLadder), and refreshes the editor grid. Each stage
 * returns an empty list or false to stop the chain. m_progressDialogRet, filled from the progress
 * dialog's event, is polled between steps as the cancel signal. Problems are collected in
 * m_outputWindow as report items, and reaching its error limit also ends a stage early.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.Threading;
using System.Diagnostics;
using System.IO;
using Mileria.GXW3.Utility.Managed.ImportExport.Csv;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.ImportExport;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.Progress;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using Mileria.GXW3.Standard.Managed.Globalization;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.ImportExport
{
	/// <summary>
	/// One instance serves one import of one file. The fields set by the constructor and the
	/// settings dialog stay fixed for the run. The progress dialog, its result and the
	/// generic-function flag change while Import runs.
	/// </summary>
	class CSVFileImport
	{
		// LD本体ID
		private ulong m_ldBodyId;
		// GridControl管理オブジェクト
		private SplitterControl m_SplitterControl;
		// ファイル名
		private string m_szFullPath;
		// Import変換方式
		private Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.ConversionMethodType m_conversionMethod;
		// OutputWindow
		private OutputWindow m_outputWindow;
		// GenericFunction
		private bool m_isFormatGenericFun;

        /// プログレスダイアログ
        private GXWorks3StandardProgressAdapter m_progressDialog = null;

        // プログレスダイアログの戻り値
        private DialogResult m_progressDialogRet = DialogResult.None;

        /// <summary>
        /// Used by the output window, by the parent POU lookup and to request the rebuild-all
        /// setting after the import.
        /// </summary>
        private PlatformAdapter m_platformAdapter;

		// StringTable
		Mileria.GXW3.Resource.StringTable.Managed.StringTable m_stringTable = Singleton<ResourceControllerFactory>.Instance.Create();

        // Progress 状態
        private enum ProcessStatus
        {
            /// <summary>
            /// Each value is the progress bar position on the 0 to 100 scale that
            /// InitializeProgress sets, so File_Read puts the bar at a quarter.
            /// </summary>
            File_Read = 25,
            Instruction_Checked = 50,
            Data_Changed = 75,
            End = 100
        }

		/// <summary>
		/// コンストラクタ
		/// </summary>
        /// <param name="bodyId">LD本体ID</param>
        /// <param name="platformAdapter">PlatformAdapter</param>
		/// <param name="SplitterControl">画面分割管理オブジェクト</param>
        /// <param name="szFullPath">ファイル名</param>
		internal CSVFileImport(ulong bodyId, PlatformAdapter platformAdapter, SplitterControl SplitterControl, string szFullPath)
		{
			this.m_ldBodyId = bodyId;
			this.m_SplitterControl = SplitterControl;
			this.m_szFullPath = szFullPath;
			// This default holds unless the settings dialog is closed with Yes, in which case
			// ShowExtendSettingDialog replaces it with the chosen method.
			this.m_conversionMethod = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.ConversionMethodType.ChangeOutSM4095;

			// OutputWindow
			this.m_outputWindow = new OutputWindow(platformAdapter);
			// Only the file name part labels the output window's data, so a path such as
			// dir\prog.csv is shown as prog.csv.
			FileInfo fileInfo = new FileInfo(m_szFullPath);
			this.m_outputWindow.m_dataName = fileInfo.Name;
            this.m_platformAdapter = platformAdapter;
		}
		
		/// <summary>
		/// インポート
		/// </summary>
		internal void Import()
		{
            // 拡張設定ダイアログを表示するがNoの場合
            if (!ShowExtendSettingDialog())
            {
                // Returning here happens before the wait cursor, importer and progress dialog
                // exist, so the finally block below does not run and no result prompt appears.
                return;
            }
			using (new Mileria.GXW3.Standard.Managed.WaitCursor())
			{
				// Set by reference in the three stages when they stop because the progress dialog
				// returned a result. It tells a cancel apart from a failure that is already in the
				// output window.
				bool isCancel = false;
                // The importer holds the parsing and conversion state for the whole run and is
                // disposed when Import leaves this block, on every path.
                using (Mileria.GXW3.Utility.Managed.ImportExport.Csv.CsvImport importer = new Mileria.GXW3.Utility.Managed.ImportExport.Csv.CsvImport())
                {
                    try
                    {
                        // The progress dialog must exist before the stages run, because they
                        // update it and poll its result.
                        InitializeProgress(importer);
                        List<ImportInstruction> instructionList = GetCsvFileData(importer, ref isCancel);
                        // An empty list is the only failure signal from the reading stage. It
                        // covers a cancel, a layout or open error already shown in a message box,
                        // and errors that only sit in the output window.
                        if (instructionList.Count == 0)
                        {
                            if (isCancel)
                            {
                                // On cancel the dialog's process text is switched before the
                                // conversion-failed message. ShowErrorMessage then hides the
                                // dialog and clears the report items.
                                m_progressDialog.ProcessName = m_stringTable.GetString(GXW3StringID.InternalError_8000013);
                                this.ShowErrorMessage(GXW3StringID.CONVERTER_CONVERSION_FAILED);
                            }
                            else
                            {
                                m_outputWindow.ShowOutputWindow();
                            }
                            return;
                        }
                        // Reached only when rows were read, so the bar moves to 25 percent with
                        // the read-file caption.
                        UpdatePorgress(ProcessStatus.File_Read, GXW3StringID.READ_FILE);
    
                        // Normal format type checks the whole file, including END placement and
                        // trailing STB data. Grid types are used only for the recursive calls on
                        // function block parts.
                        List<string> formatedInstructionList = FormatInstructions(importer, instructionList, CircuitFormatInstructionType.Normal, ref isCancel);
                        if (formatedInstructionList.Count == 0)
                        {
                            if (isCancel)
                            {
                                m_progressDialog.ProcessName = m_stringTable.GetString(GXW3StringID.InternalError_8000013);
                                this.ShowErrorMessage(GXW3StringID.CONVERTER_CONVERSION_FAILED);
                            }
                            else
                            {
                                m_outputWindow.ShowOutputWindow();
                            }
                            return;
                        }
                        // The bar reaches 50 percent once every row has become code text without
                        // hitting the error limit or a cancel.
                        UpdatePorgress(ProcessStatus.Instruction_Checked, GXW3StringID.CHECKED_INSTRUCTION);
    
                        // create Ladder
                        if (!ConvertToLadder(importer, formatedInstructionList, ref isCancel))
                        {
                            if (isCancel)
                            {
                                m_progressDialog.ProcessName = m_stringTable.GetString(GXW3StringID.InternalError_8000013);
                                this.ShowErrorMessage(GXW3StringID.CONVERTER_CONVERSION_FAILED);
                            }
                            else
                            {
                                m_outputWindow.ShowOutputWindow();
                            }
                            return;
                        }

                        // 図を更新
                        UpdateDataAfterImport(importer);
    
                        m_outputWindow.ShowOutputWindow();
                    }
                    finally
                    {
                        // The finally block runs on each early return as well. It drives the bar
                        // to 100 with cancel disabled before the dialog is closed and released.
                        UpdatePorgress(ProcessStatus.End, GXW3StringID.COLLATE_RESULT,true);
                        if (m_progressDialog != null)
                        {
                            m_progressDialog.Close();
                            m_progressDialog = null;
                        }
    
                        // Any error or warning counted in the output window leads to a Yes/No
                        // prompt with No as default. Yes asks the shell to open the CSV file.
                        if(0 < m_outputWindow.m_totalError || 0 < m_outputWindow.m_totalWarning)
                        {
                            DialogResult result = MessageBox.Show(Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.QUESTION_CHECK), Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.CONTROLLER_COMPILER_ERROR_1000001), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                            if (DialogResult.Yes == result)
                            {
                                try
                                {
                                    // The using statement only disposes the returned process
                                    // handle at once, so the editor does not wait for the opened
                                    // file. Any exception from opening it is turned into the
                                    // open-file message.
                                    using (Process.Start(m_szFullPath)) {}
                                }
                                catch
                                {
                                    this.ShowErrorMessage(GXW3StringID.ERR_OPENFILE_FAILED);
                                }
                            }
                        }
                    }
                }
			}
		}

        /// <summary>
        /// Read csv file
        /// </summary>
        /// <param name="importer"></param>
        /// <param name="bCancel"></param>
        private List<ImportInstruction> GetCsvFileData(CsvImport importer, ref bool bCancel)
        {
            // The list is filled by ReadListCode. It is handed back empty on every failure path so
            // that Import can treat the stage as failed.
            List<ImportInstruction> listCode = new List<ImportInstruction>();
            listCode.Clear();

            // The reader is declared outside try so the finally block can close it on every return
            // and after any exception.
            StreamReader strRead = null;
            try
            {
                strRead = new StreamReader(m_szFullPath);
                // The encoding check works on the file path and the header and initialize steps
                // work on the open reader. A failure in any of them shows the same layout error
                // and ends the read.
                if (!importer.CheckEncode(m_szFullPath))
                {
                    ShowErrorMessage(GXW3StringID._CS_FILE_LAYOUT_ERROR);
                    return listCode;
                }
                string strErrorComment = string.Empty;
                // ReadCsvHead fills strErrorComment by reference, and Initialize receives that
                // text together with the body id.
                if (!importer.ReadCsvHead(strRead, ref strErrorComment))
                {
                    ShowErrorMessage(GXW3StringID._CS_FILE_LAYOUT_ERROR);
                    return listCode;
                }
                if (!importer.Initialize(strErrorComment, m_ldBodyId))
                {
                    ShowErrorMessage(GXW3StringID._CS_FILE_LAYOUT_ERROR);
                    return listCode;
                }

                // The returned dictionary maps a source line number to the codes found on it. Each
                // code becomes a report item at that line, and reaching the error limit throws
                // away everything read.
                Dictionary<long, List<ImportErrorCode>> listReadCode = importer.ReadListCode(strRead, ref listCode, ref bCancel);
                foreach (KeyValuePair<long, List<ImportErrorCode>> kvp in listReadCode)
                {
                    foreach (ImportErrorCode errCode in kvp.Value)
                    {
                        this.m_outputWindow.CreateReportItem(errCode, kvp.Key);
                        if (m_outputWindow.IsErrorCountOver())
                        {
                            listCode.Clear();
                            return listCode;
                        }
                    }
                }

                // When nothing was read and nothing was reported, the file is treated as badly
                // laid out, unless reading stopped because of a cancel.
                if (listReadCode.Count == 0 && listCode.Count == 0)
                {
                    if (!bCancel)
                    {
                        ShowErrorMessage(GXW3StringID._CS_FILE_LAYOUT_ERROR);
                    }
                    return listCode;
                }
            }
            catch
            {
                // Any exception from opening or reading the file ends up here, and the list
                // returned keeps whatever was read before the exception.
                ShowErrorMessage(GXW3StringID.ERR_OPENFILE_FAILED);
                return listCode;
            }
            finally
            {
                if (strRead != null)
                {
                    strRead.Close();
                    strRead.Dispose();
                    strRead = null;
                }
            }

            return listCode;
        }

        /// <summary>
        /// format instruction
        /// </summary>
        /// <param name="formatType"></param>
        private List<string> FormatInstructions(CsvImport importer, List<ImportInstruction> instructionList, CircuitFormatInstructionType formatType, ref bool bCancel)
        {
            // codeList collects code lines in output order. noteList gathers STB data rows and is
            // appended at the end in Normal mode.
            List<string> codeList = new List<string>();
            List<string> noteList = new List<string>();

            if (CircuitFormatInstructionType.Normal == formatType)
            {
                // check the circuit has only one End instruction or not
                // retuen false when it has more than one End instruction. 
                bool isCircuitEnd;
                // Only a full program (Normal mode) is checked for END. On failure, isCircuitEnd
                // true means more than one END was found and false means none.
                if (!importer.CheckEndInstruction(instructionList, out isCircuitEnd))
                {
                    if (isCircuitEnd)
                    {
                        ShowErrorMessage(GXW3StringID.CONVERTER_MORE_THAN_TWO_ENDS);
                    }
                    else
                    {
                        ShowErrorMessage(GXW3StringID.CONVERTER_NO_END);

                    }
                    return codeList;
                }
            }

            // Set after an END step. Any later row that is not the start of STB data is then
            // reported with EXIST_FBEN and skipped.
            bool isfoundEnd = false;
            for (int instructionIndex = 0; instructionIndex < instructionList.Count; instructionIndex++)
            {
                // Cancellation is polled before every instruction. Any dialog result other than
                // None discards the code built so far and flags the cancel.
                if (DialogResult.None != m_progressDialogRet)
                {
                    bCancel = true;
                    codeList.Clear();
                    return codeList;
                }

                ImportInstruction instruction = instructionList[instructionIndex];
                if (isfoundEnd && !instruction.IsSTBDataStart())
                {
                    m_outputWindow.CreateReportItem(ImportErrorCode.EXIST_FBEN, instruction.StartLine);
                    if (m_outputWindow.IsErrorCountOver())
                    {
                        codeList.Clear();
                        return codeList;
                    }
                    continue;
                }

                // judge error or not 
                if (CircuitFormatInstructionType.Normal == formatType)
                {
                    //FBI(未対応)
                    if (instruction.IsFbFunBlockStart())
                    {
                        // A function block start inside a FUN body and any block inside a
                        // transition body are rejected. A FUN block inside a FUN body passes this
                        // check.
                        if (instruction.IsFbBlockStart() && importer.IsFunLadder(importer.Body))
                        {
                            m_outputWindow.CreateReportItem(ImportErrorCode.FB_IN_FUN, instruction.StartLine);
                            if (m_outputWindow.IsErrorCountOver())
                            {
                                codeList.Clear();
                                return codeList;
                            }
                            continue;
                        }
                        else if (importer.IsTransitionLadder(importer.Body))
                        {
                            m_outputWindow.CreateReportItem(ImportErrorCode.FB_IN_TRANSITION, instruction.StartLine);
                            if (m_outputWindow.IsErrorCountOver())
                            {
                                codeList.Clear();
                                return codeList;
                            }
                            continue;
                        }
                        // GetFbFunBlock takes the loop index by reference so it can move the loop
                        // past the block. Its result is read as three parts: input rows [0], the
                        // call rows [1] and output rows [2].
                        List<List<ImportInstruction>> instructionList_fbFunBlock = importer.GetFbFunBlock(instructionList, ref instructionIndex);
                        if (instructionList_fbFunBlock.Count == 0)
                        {
                            m_outputWindow.CreateReportItem(ImportErrorCode.Error_FbFun_Invalid_Block, instruction.StartLine);
                            if (m_outputWindow.IsErrorCountOver())
                            {
                                codeList.Clear();
                                return codeList;
                            }
                            continue;
                        }

                        List<string> fbFunCode = new List<string>();
                        // The first row of the call part is split on half-width spaces, and its
                        // last token decides whether the generic-function rules apply. With that
                        // flag set, the last device of a move or OUT row in the input part gets a
                        // quote prefix.
                        List<string> fbFunBlockDataList_instruction = importer.SplitWithWhiteSpaceHalf(instructionList_fbFunBlock[1].First().Instruction);
                        if (importer.IsGenericFun(fbFunBlockDataList_instruction.Last()))
                        {
                            this.m_isFormatGenericFun = true;
                        }
                        
                        // FB_GET
                        List<string> fbFunGetData = FormatInstructions(importer, instructionList_fbFunBlock[0], CircuitFormatInstructionType.InputGrid, ref bCancel);
                        if (fbFunGetData.Count == 0)
                        {
                            codeList.Clear();
                            return codeList;
                        }
                        fbFunCode.AddRange(fbFunGetData);
                        // Call rows are copied as they are, with no check, between the formatted
                        // input and output code.
                        foreach (ImportInstruction singleInstruction in instructionList_fbFunBlock[1])
                        {
                            fbFunCode.Add(singleInstruction.Instruction);
                        }
                        // FB_SET
                        List<string> fbFunSetData = FormatInstructions(importer, instructionList_fbFunBlock[2], CircuitFormatInstructionType.OutputGrid, ref bCancel);
                        if (fbFunSetData.Count == 0)
                        {
                            codeList.Clear();
                            return codeList;
                        }
                        fbFunCode.AddRange(fbFunSetData);

                        // The flag is reset only after both parts have been formatted. The early
                        // returns above leave it as it was.
                        this.m_isFormatGenericFun = false;
                        // check isFunBlock Code
                        List<ImportErrorCode> isFunblockCode = importer.CheckFbFunListCode(fbFunCode);
                        if (isFunblockCode.Count != 0)
                        {
                            foreach (ImportErrorCode errCode in isFunblockCode)
                            {
                                m_outputWindow.CreateReportItem(errCode, instruction.StartLine);
                                if (m_outputWindow.IsErrorCountOver())
                                {
                                    codeList.Clear();
                                    return codeList;
                                }
                            }

                            // After the individual block errors comes one Error_Command_Invalid_Instruction
                            // entry for the block start line. The block's code is dropped, and at
                            // most one error statement takes its place.
                            m_outputWindow.CreateReportItem(ImportErrorCode.Error_Command_Invalid_Instruction, instruction.StartLine);

                            if (m_outputWindow.IsErrorCountOver())
                            {
                                codeList.Clear();
                                return codeList;
                            }

                            // The error statement quotes only the first call row, cut to the
                            // statement length limit.
                            if (ConversionMethodType.AsStatement == m_conversionMethod)
                            {
                                // Generate Error statement
                                string errorStatement = ";*ERR " + instructionList_fbFunBlock[1][0].Instruction; ;
                                errorStatement = importer.AdjustStatementNoteLength(errorStatement, importer.MaxStatementLength);
                                codeList.Add(errorStatement);
                            }
                        }
                        else
                        {
                            // A clean block adds all of its code in order: input lines, call rows,
                            // output lines.
                            codeList.AddRange(fbFunCode);
                        }
                        continue;
                    }
                    else if (instruction.IsFbFunBlockEnd())
                    {
                        // An end marker met here has no matching start, because a valid block is
                        // consumed whole by GetFbFunBlock.
                        m_outputWindow.CreateReportItem(ImportErrorCode.Error_FbFun_Invalid_Block, instruction.StartLine);
                        if (m_outputWindow.IsErrorCountOver())
                        {
                            codeList.Clear();
                            return codeList;
                        }
                        continue;
                    }
                }
                // Function block calls, function calls and input/output parameters are accepted
                // only inside a complete block. Found on their own in any mode, they are reported
                // and skipped.
                if (instruction.IsFbCall() || instruction.IsFunCall() || instruction.IsInputOutputParam())
                {
                    //FBI(未対応)
                    this.m_outputWindow.CreateReportItem(ImportErrorCode.Error_FbFun_Invalid_Block, instruction.StartLine);
                    if (m_outputWindow.IsErrorCountOver())
                    {
                        codeList.Clear();
                        return codeList;
                    }
                    continue;
                }
                // STB Instruction
                else if (instruction.IsSTBInstruction())
                {
                    // SetStbNumber returns Success or the error to report. On error the importer's
                    // replacement string keeps the row's place, followed by an error statement
                    // with the note in AsStatement mode.
                    ImportErrorCode ret = importer.SetStbNumber(instruction);
                    if (ret != ImportErrorCode.Success)
                    {
                        this.m_outputWindow.CreateReportItem(ret, instruction.StartLine);
                        if (m_outputWindow.IsErrorCountOver())
                        {
                            codeList.Clear();
                            return codeList;
                        }
                        codeList.Add(importer.ReplacedString);
                        if (ConversionMethodType.AsStatement == m_conversionMethod)
                        {
                            // Generate Error statement
                            string errorStatement = ";*ERR " + instruction.Instruction;
                            if (instruction.HasNote)
                            {
                                errorStatement = errorStatement + instruction.Note;
                            }
                            errorStatement = importer.AdjustStatementNoteLength(errorStatement, importer.MaxStatementLength);
                            codeList.Add(errorStatement);
                        }
                    }
                    else
                    {
                        // A valid STB row keeps its text, plus its note when it has one.
                        string strCode = instruction.Instruction;
                        if (instruction.HasNote)
                        {
                            string tempNote = instruction.Note;
                            // The check is run with only the note filled in; a note that is too
                            // long (for either code list) is reported and cut to MaxNoteLength.
                            ImportErrorCode noteErr = importer.CheckInstruction(string.Empty, string.Empty, string.Empty, string.Empty, tempNote, codeList);
                            if (ImportErrorCode.Warning_Note_Length_Over == noteErr || ImportErrorCode.Warning_Note_Length_Over_GXW2 == noteErr)
                            {
                                this.m_outputWindow.CreateReportItem(noteErr, instruction.StartLine);
                                if (m_outputWindow.IsErrorCountOver())
                                {
                                    codeList.Clear();
                                    return codeList;
                                }
                                tempNote = importer.AdjustStatementNoteLength(tempNote, importer.MaxNoteLength);
                            }

                            strCode += tempNote;
                        }
                        codeList.Add(strCode);
                    }
                    continue;
                }
                else if (instruction.IsSTBDataStart())
                {
                    //STB Data
                    List<Tuple<ImportErrorCode, long>> listResult = importer.GetSTBData(instructionList, instructionIndex, noteList);
                    // GetSTBData reads the data from this row onward into noteList and returns
                    // each problem with its line number. The loop then stops, so no later row is
                    // formatted here.
                    foreach (Tuple<ImportErrorCode,long> result in listResult)
                    {
                        this.m_outputWindow.CreateReportItem(result.Item1, result.Item2);
                        if (m_outputWindow.IsErrorCountOver())
                        {
                            codeList.Clear();
                            return codeList;
                        }
                    }
                    break;
                }
                else if (instruction.HasStatement)
                {
                    // These three length warnings can be repaired by cutting the statement and
                    // checking again. Any other result is reported, and that statement is dropped
                    // with no replacement line.
                    List<ImportErrorCode> ignoredErrorCode = new List<ImportErrorCode>() { ImportErrorCode.Warning_Statement_Section_Length_Over, ImportErrorCode.Warning_Statement_Length_Over_GXW2, ImportErrorCode.Warning_Statement_Length_Over };
                    // A row can carry several statements. Each one is checked against the code
                    // collected so far and added on its own.
                    for (int i = 0; i < instruction.Statement.Count; i++)
                    {
                        string tmpStr = instruction.Statement[i];
                        ImportErrorCode chkerr = importer.CheckInstruction(tmpStr, string.Empty, string.Empty, string.Empty, string.Empty, codeList);
                        if (ignoredErrorCode.Contains(chkerr))
                        {
                            // MAXSTRINGLENGTH OVER
                            this.m_outputWindow.CreateReportItem(chkerr, instruction.StartLine);
                            if (m_outputWindow.IsErrorCountOver())
                            {
                                codeList.Clear();
                                return codeList;
                            }
                            int maxlen = importer.MaxStatementLength;
                            if (ImportErrorCode.Warning_Statement_Section_Length_Over == chkerr)
                            {
                                // This code marks a section statement, which has its own length
                                // limit that differs from the ordinary statement limit.
                                maxlen = importer.MaxSectionStatemengLength;
                            }
                            // Trimming uses the limit picked above and is followed by a second
                            // check. A statement still failing after the cut is reported and
                            // dropped below.
                            tmpStr = importer.AdjustStatementNoteLength(tmpStr, maxlen);
                            chkerr = importer.CheckInstruction(tmpStr, string.Empty, string.Empty, string.Empty, string.Empty, codeList);
                        }
                        if (chkerr == ImportErrorCode.Success)
                        {
                            codeList.Add(tmpStr);
                        }
                        else
                        {
                            this.m_outputWindow.CreateReportItem(chkerr, instruction.StartLine);
                            if (m_outputWindow.IsErrorCountOver())
                            {
                                codeList.Clear();
                                return codeList;
                            }
                        }
                    }
                    continue;
                }
                else if (importer.IsPointer(instruction.Instruction))
                {
                    // Pointer rows accept only the two statement length warnings as repairable.
                    // The section warning is not among them.
                    List<ImportErrorCode> ignoredErrorCode = new List<ImportErrorCode>() { ImportErrorCode.Warning_Statement_Length_Over_GXW2, ImportErrorCode.Warning_Statement_Length_Over };

                    string statement = instruction.Instruction;
                    string strPINote = instruction.PIStatement;

                    //ポインタ
                    if (importer.IsLabel(statement))
                    {
                        // PointerにLabelが登録された場合
                        statement = "'" + statement;
                    }
                    else if (!importer.IsDevice(statement))
                    {
                        // MAXIMUMCHARERROR POINTERERROR
                        this.m_outputWindow.CreateReportItem(ImportErrorCode.CONVERT_POINTER_ERR, instruction.StartLine);
                        if (m_outputWindow.IsErrorCountOver())
                        {
                            codeList.Clear();
                            return codeList;
                        }
                        else
                        {
                            // The replacement string keeps the pointer row's place. In AsStatement
                            // mode an error statement with the pointer's statement text follows
                            // it.
                            codeList.Add(importer.ReplacedString);
                            // エラー文を追加
                            if (ConversionMethodType.AsStatement == m_conversionMethod)
                            {
                                string errorStatement = ";*ERR " + instruction.Instruction;
                                if (instruction.HasPIStatement)
                                {
                                    errorStatement = errorStatement + instruction.PIStatement;
                                }
                                errorStatement = importer.AdjustStatementNoteLength(errorStatement, importer.MaxStatementLength);
                                codeList.Add(errorStatement);
                            }
                            continue;
                        }
                    }

                    //備考
                    strPINote = instruction.PIStatement;

                    //入力エラーチェック
                    ImportErrorCode chkerr = importer.CheckInstruction(string.Empty, statement, strPINote, string.Empty, string.Empty, codeList);
                    //MaxStringの場合は、備考の文字数を縮める
                    //代替え文字を生成
                    if (ignoredErrorCode.Contains(chkerr))
                    {
                        this.m_outputWindow.CreateReportItem(chkerr, instruction.StartLine);
                        if (m_outputWindow.IsErrorCountOver())
                        {
                            codeList.Clear();
                            return codeList;
                        }
                        else
                        {
                            //文字数オーバーの場合は、備考の文字数を縮めて再チェックを行う
                            strPINote = importer.AdjustStatementNoteLength(strPINote, importer.MaxStatementLength);

                            //入力エラーチェック
                            //直せない入力エラーはエラー表示
                            chkerr = ImportErrorCode.Success;
                        }
                    }

                    if (chkerr == ImportErrorCode.Success)
                    {
                        // Any other error is reported below and the pointer row is dropped without
                        // a replacement line.
                        codeList.Add(statement + strPINote);
                    }
                    else
                    {
                        this.m_outputWindow.CreateReportItem(chkerr, instruction.StartLine);
                        if (m_outputWindow.IsErrorCountOver())
                        {
                            codeList.Clear();
                            return codeList;
                        }
                    }
                }
                else
                {
                    // convert to Ladder
                    // chk instruction,if wrong,insert errorStatement
                    List<ImportErrorCode> ignoredErrorCode = new List<ImportErrorCode>() { ImportErrorCode.Warning_Note_Length_Over_GXW2, ImportErrorCode.Warning_Note_Length_Over };

                    // Two strings are built from the devices. normalCode holds the converted
                    // device text and is used for the check. strLayoutPattern holds each
                    // formatDevice value and replaces normalCode when the check passes.
                    string normalCode = instruction.Instruction;

                    bool isFormatDeviceAValueErr = false;

                    string strLayoutPattern = instruction.Instruction;

                    string formatDevice = string.Empty;

                    int index = 1;
                    foreach (string device in instruction.Device)
                    {
                        // The quote prefix applies only to the last device of a move or OUT row in
                        // an input grid of a generic function. For example, in MOV A B the second
                        // device is passed on as 'B.
                        if (this.m_isFormatGenericFun && index == instruction.Device.Count() && CircuitFormatInstructionType.InputGrid == formatType && this.IsOutOrMoveCommand(instruction.Instruction))
                        {
                            string addChar = "'" + device;
                            normalCode = normalCode + " " + importer.GetConvertDeviceString(addChar, ref isFormatDeviceAValueErr, instruction.Instruction.Trim(), formatType, out formatDevice);
                        }
                        else
                        {
                            normalCode = normalCode + " " + importer.GetConvertDeviceString(device, ref isFormatDeviceAValueErr, instruction.Instruction.Trim(), formatType, out formatDevice);
                        }

                        // format
                        strLayoutPattern = strLayoutPattern + " " + formatDevice;

                        index++;
                    }

                    // GetConvertDeviceString sets this flag when any device fails to convert. The
                    // row is then reported as a pointer error and replaced.
                    if (isFormatDeviceAValueErr)
                    {
                        this.m_outputWindow.CreateReportItem(ImportErrorCode.CONVERT_POINTER_ERR, instruction.StartLine);
                        if (m_outputWindow.IsErrorCountOver())
                        {
                            codeList.Clear();
                            return codeList;
                        }

                        // 代替っす
                        codeList.Add(importer.ReplacedString);

                        if (ConversionMethodType.AsStatement == m_conversionMethod)
                        {
                            // エラー文を追加
                            string errorStatement = ";*ERR " + instruction.Instruction;
                            if (instruction.HasNote)
                            {
                                errorStatement = errorStatement + instruction.Note;
                            }
                            errorStatement = importer.AdjustStatementNoteLength(errorStatement, importer.MaxStatementLength);
                            codeList.Add(errorStatement);
                        }
                        continue;
                    }

                    //入力チェック
                    string note = instruction.Note;
                    // The check works on a copy, so the rewrite below changes only what
                    // CheckInstruction sees and never the line that is output.
                    string checkCode = normalCode;

                    // MOVE命令はDMOV命令としてチェックする
                    if ((CircuitFormatInstructionType.InputGrid == formatType || CircuitFormatInstructionType.OutputGrid == formatType) && checkCode.StartsWith("MOVE ", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // In grid modes a MOVE row is checked as DMOV. For example, MOVE A B
                        // becomes DMOV A B, because the five characters of "MOVE " are replaced.
                        checkCode = "DMOV " + checkCode.Substring("MOVE ".Length);
                    }

                    ImportErrorCode chkerr = importer.CheckInstruction(string.Empty, string.Empty, string.Empty, checkCode, note, codeList);

                    // The layout pattern is used only when the first check succeeds. After a note
                    // length warning the row keeps its normalCode text.
                    if (chkerr == ImportErrorCode.Success)
                    {
                        if (!normalCode.Equals(strLayoutPattern))
                        {
                            normalCode = strLayoutPattern;
                        }
                    }

                    // A note length warning is reported, the note is cut to MaxNoteLength, and the
                    // row is then accepted without another check.
                    if (ignoredErrorCode.Contains(chkerr))      // MAXIMUMCHARERROR
                    {
                        this.m_outputWindow.CreateReportItem(chkerr, instruction.StartLine);
                        if (m_outputWindow.IsErrorCountOver())
                        {
                            codeList.Clear();
                            return codeList;
                        }

                        // Maximum String lenght Over ,cutted NOTE
                        note = importer.AdjustStatementNoteLength(note, importer.MaxNoteLength);
                        chkerr = ImportErrorCode.Success;
                    }

                    if (chkerr == ImportErrorCode.Success)
                    {
                        // add the instruction to temporary List
                        codeList.Add(normalCode + note);
                    }
                    else
                    {
                        // For other errors the row is reported and replaced by the importer's
                        // replacement string. In AsStatement mode the replacement is followed by
                        // an error statement holding the converted code.
                        this.m_outputWindow.CreateReportItem(chkerr, instruction.StartLine);
                        if (m_outputWindow.IsErrorCountOver())
                        {
                            codeList.Clear();
                            return codeList;
                        }

                        // 代替っす
                        codeList.Add(importer.ReplacedString);

                        // not change the row, insert the "ERROR NORMAL CODE Statement"
                        if (ConversionMethodType.AsStatement == m_conversionMethod)
                        {
                            string errorStatement = ";*ERR " + normalCode;
                            errorStatement = importer.AdjustStatementNoteLength(errorStatement, importer.MaxStatementLength);
                            codeList.Add(errorStatement);
                        }
                    }
                }
                // Only the pointer and plain-instruction branches reach this point, because every
                // other branch continues or breaks. The END flag is set after the END row itself
                // has been added.
                if (CircuitFormatInstructionType.Normal == formatType && instruction.IsEndStep)
                {
                    isfoundEnd = true;
                }
            }

            // Only the full program adds the STB data at the very end, after all code lines.
            if (CircuitFormatInstructionType.Normal == formatType)
            {
                // Check if STB data is empty
                if(noteList.Count == 0)
                {
                    foreach (ImportErrorCode result in importer.CheckStbInstructionExistsWhenStbDataEmpty(noteList))
                    {
                        this.m_outputWindow.CreateReportItem(result, instructionList.Last().StartLine+1);
                        if (m_outputWindow.IsErrorCountOver())
                        {
                            codeList.Clear();
                            return codeList;
                        }
                    }
                }
                codeList.AddRange(noteList); 
            }

            return codeList;
        }

        /// <summary>
        /// create Ladder
        /// </summary>
        /// <param name="listCode"></param>
        private bool ConvertToLadder(CsvImport importer, List<string> listCode, ref bool bCancel)
        {
            // Every failure after PrepareLadderImport calls RollbackLadderImport, so an import is
            // either committed or rolled back. A failure of PrepareLadderImport itself returns
            // without either.
            if (!importer.PrepareLadderImport())
            {
                return false;
            }

            // Cancellation is checked only before and after ConvertProgram. From the 75 percent
            // update on, the dialog is disabled and the remaining steps run to the end.
            if (DialogResult.None != m_progressDialogRet)
            {
                importer.RollbackLadderImport();
                bCancel = true;
                return false;
            }

            // ConvertProgram fills this list, and TranslateBackward then uses it.
            List<MilBlock> oldPouMilBlock = new List<MilBlock>();

            if (!importer.ConvertProgram(listCode, oldPouMilBlock))
            {
                m_outputWindow.CreateReportItem(ImportErrorCode.Error_Invalid_Circuit, 0);
                importer.RollbackLadderImport();
                return false;
            }

            if (DialogResult.None != m_progressDialogRet)
            {
                importer.RollbackLadderImport();
                bCancel = true;
                return false;
            }

            // The bar moves to 75 percent with the progress dialog disabled, so the backward
            // translation and the commit run without cancel checks.
            UpdatePorgress(ProcessStatus.Data_Changed, GXW3StringID.COLLATE_RESULT,true);

            if (!importer.TranslateBackward(oldPouMilBlock))
            {
                m_outputWindow.CreateReportItem(ImportErrorCode.Error_Invalid_Circuit, 0);
                importer.RollbackLadderImport();
                return false;
            }

            // Commit is the only step after which the imported program stays. Import then
            // refreshes the editor.
            importer.CommitLadderImport();

            return true;
        }

		/// <summary>
		/// 拡張設定ダイアログを表示する
		/// </summary>
		/// <returns>true 拡張設定ダイアログでOKボタンを押下した場合
		/// false 戻るボタンを押下した場合</returns>
		private bool ShowExtendSettingDialog()
		{
			// Any exception while showing the dialog is ignored, and the import then does not run.
			try
			{
				using (Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.CSVImportEXForm csvImportEXForm = new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.CSVImportEXForm())
				{
					//OKボタンを押下した場合
					if (DialogResult.Yes == csvImportEXForm.ShowDialog())
					{
						// Only a Yes result takes the conversion method from the dialog. Every
						// other result keeps the earlier method and stops the import.
						this.m_conversionMethod = csvImportEXForm.ConversionMethod;						
						return true;
					}
				}
			}
			catch
			{
				// 何もしない
			}
			return false;
		}

		// データ更新後の処理
		private void UpdateDataAfterImport(CsvImport importer)
		{		
			//パーサー再生成
			importer.UpdateDataAfterLadderImport();

			// Grid再描画
			if (null != m_SplitterControl.ActiveControl)
			{
				// The ladder cache is rebuilt only when the active pane is a ladder grid whose
				// grandparent control is the ladder editor control.
				LDEditorGridControl ladderGrid = this.m_SplitterControl.ActivePane as LDEditorGridControl;
				if (null != ladderGrid && ((ladderGrid.Parent.Parent) is Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.LDEditorControl))
				{
					(ladderGrid.Parent.Parent as Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.LDEditorControl).CreateWrapLadderBlockCashe();
				}
			}
            // Runs after the importer data is updated and before the cursor is moved to the top of
            // the grid.
            SetOnlyRebuildAll();
			//Gridを先頭に設定
			LDEditorGridControl activeGrid = this.m_SplitterControl.ActiveControl as LDEditorGridControl;
			if (null != activeGrid)
			{
				// The active grid's current cell moves to the first ladder row and the pointer
				// column, and is scrolled into view.
				activeGrid.CurrentCell.MoveTo(LadderEditorDefine.ROW_OFFSET, LadderEditorDefine.COL_POINTER_CELL, GridSetCurrentCellOptions.ScrollInView);
			}
		}

        /// <summary>
        /// Show the ErrorMeesage
        /// </summary>
        /// <param name="errMsgStrId"></param>
        private void ShowErrorMessage(GXW3StringID errMsgStrId)
        {
            // The progress dialog is disabled and hidden before the message box. It is not shown
            // again, and Import later closes it.
            if (m_progressDialog != null)
            {
                m_progressDialog.Enable = false;
                m_progressDialog.Hide();
            }

            MessageBox.Show(m_stringTable.GetString(errMsgStrId), m_stringTable.GetString(GXW3StringID.CONTROLLER_COMPILER_ERROR_1000001), MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The report items collected so far are cleared after any fatal message.
            m_outputWindow.ClearReportItem();
        }

        /// <summary>
        /// 注意警告画面表示設定
        /// </summary>
        private void SetOnlyRebuildAll()
        {
            // The entity provider is used only for the type derivation checks below and is
            // disposed when this method ends.
            using (EntityProvider provider = new EntityProvider())
            {
                ICodeConvertController ctrl;
                ServiceProvider serviceProvider = new ServiceProvider();
                serviceProvider.ProvideService<ICodeConvertController>(out ctrl);

                // The element searched is the parent of the POU element that owns the ladder body.
                IElement pouElement = this.m_platformAdapter.GetParentPouElement(m_ldBodyId).Parent;

                if (null != pouElement)
                {
                    // Rebuild-all is requested when any one of these holds: the parent has more
                    // than one POU child, the convert controller counts more than one POU for it,
                    // or its type is derived from an FB or FUN file.
                    if (1 < pouElement.FindChildren(Project.Types.Pou).Count() || 1 < ctrl.LocalReadPCodeBeforeConvertPouCount(pouElement.ElemId) || (provider.IsDerived(pouElement.Type, Project.Types.FbFile) || provider.IsDerived(pouElement.Type, Project.Types.FunFile)))
                    {
                        this.m_platformAdapter.SetOnlyRebuildAll();
                    }
                }
            }
        }

        /// <summary>
        /// progress初期化
        /// </summary>
        private void InitializeProgress(CsvImport importer)
        {
            // The dialog is created with no owner, and its bar covers 0 to 100 so that the
            // ProcessStatus values can be used directly.
            m_progressDialog = new GXWorks3StandardProgressAdapter(null);
            if (null == m_progressDialog)
                throw new OutOfMemoryException();

            m_progressDialog.Minimum = 0;
            m_progressDialog.Maximum = 100;
            m_progressDialog.Value = 0;
            m_progressDialog.Title = m_stringTable.GetString(GXW3StringID.PROGRESS_IMPORT);
            m_progressDialog.ProcessName = string.Format(m_stringTable.GetString(GXW3StringID.READ_FILE));
            // Any result from the dialog is copied to this object and to the importer. The stages
            // here stop when this copy is no longer None.
            m_progressDialog.DialogResultEvent += delegate(object sender, DialogResultEventArgs e)
            {
                m_progressDialogRet = e.DialogResult;
                importer.m_progressDialogRet = e.DialogResult;  
            };
            m_progressDialog.Show();
            // The dialog is enabled after Show so cancel can be pressed during the read.
            // UpdatePorgress later disables it where disableCancel is true.
            m_progressDialog.Enable = true;
            m_progressDialog.CaptionControlorVisible = false;
        }

        /// <summary>
        /// 進捗更新
        /// </summary>
        private void UpdatePorgress(ProcessStatus currentValue, GXW3StringID strID, bool disableCancel = false)
        {
            // The enum value is the bar position, for example Data_Changed sets 75.
            m_progressDialog.Value = (int)currentValue;
            m_progressDialog.ProcessName = string.Format(m_stringTable.GetString(strID));
            // disableCancel turns the dialog off. Calls without it enable the dialog again.
            m_progressDialog.Enable = !disableCancel;
            // Sleep(0) gives up the rest of the thread's time slice after the dialog has been
            // updated.
            Thread.Sleep(0);
        }

        /// <summary>
        /// Mov命令かOut命令
        /// </summary>
        /// <param name="s"></param>
        private bool IsOutOrMoveCommand(string s)
        {
            // One space is appended before each comparison, so only the exact name matches, in any
            // letter case. For example, mov matches MOV, while "MOV " with a trailing space
            // becomes "MOV  " and does not match.
            if ((s.ToUpper(GXW3CultureInfo.CurrentCulture) + " ").Equals("MOV ") ||
                (s.ToUpper(GXW3CultureInfo.CurrentCulture) + " ").Equals("DMOV ") ||
                (s.ToUpper(GXW3CultureInfo.CurrentCulture) + " ").Equals("MOVE ") ||
                (s.ToUpper(GXW3CultureInfo.CurrentCulture) + " ").Equals("EMOV ") ||
                (s.ToUpper(GXW3CultureInfo.CurrentCulture) + " ").Equals("EDMOV ") ||
                (s.ToUpper(GXW3CultureInfo.CurrentCulture) + " ").Equals("$MOV ") ||
                (s.ToUpper(GXW3CultureInfo.CurrentCulture) + " ").Equals("$MOV_WS ") ||
                (s.ToUpper(GXW3CultureInfo.CurrentCulture) + " ").Equals("OUT "))
                return true;
            // Any other instruction name, including longer names that start with one of these,
            // returns false.
            return false;
        }

    }
}
