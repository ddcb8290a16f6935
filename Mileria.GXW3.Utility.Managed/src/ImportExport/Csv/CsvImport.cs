/*
 * Reads a tab- or comma-separated instruction list file and turns its rows into ImportInstruction
 * objects for the current ladder body, then cuts function-block, function and inline ST sections
 * out of that list. CheckEncode tests the file's first bytes for a UTF-16 little-endian byte order
 * mark, ReadCsvHead consumes the three header lines and extracts the CPU type, and ReadListCode
 * reads every remaining row through SplitRowData, grouping rows into instructions and collecting
 * errors keyed by a running line number. GetFbFunBlock and GetSTBData then work on the finished
 * list, splitting call sections into three parts and gathering numbered ST text blocks.
 * ReadCsvHead must run on the same reader before ReadListCode, because the line counter starts at
 * 4 on the assumption that three header lines were already consumed. m_progressDialogRet is polled
 * during reading to cancel, and a lazily built code generator adapter is shared by ChangePCode and
 * released in Dispose.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.Product;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation;
using Mileria.GXW3.Standard.Managed.Globalization;
using System.Windows.Forms;
using System;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Controller.ExternalData.Managed.CodeGeneratorAdapter.Impl;
using Mileria.GXW3.Controller.ExternalData.Managed.CodeGeneratorAdapter;
using Mileria.GXW3.Utility.Managed.ProfileAnalyzer;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Utility.Managed.ImportExport.Csv
{
    /// <summary>
    /// CSV取込みクラス
    /// </summary>
    public partial class CsvImport : ImportBase
    {

        /// <summary>
        /// 外部ファイル読み込みプロセスダイアログ戻り値
        /// </summary>
        public DialogResult m_progressDialogRet;

        /// <summary>
        /// CodeGeneratorAdapter
        /// </summary>
        CodeGeneratorAdapter m_codeGeneratorAdapter = null;
        #region 公開メソッド

        /// <summary>
        /// Dispose処理
        /// </summary>
        public override void Dispose()
        {
            // The adapter exists only if the lazy property built it; clearing the field after
            // disposing means a later access builds a fresh one instead of returning a disposed
            // instance.
            if (m_codeGeneratorAdapter != null)
            {
                m_codeGeneratorAdapter.Dispose();
                m_codeGeneratorAdapter = null;
            }
            // The base class is disposed last, after this class has released its own adapter.
            base.Dispose();
        }
        #endregion

        #region Protectedプロパティ

        /// <summary>
        /// CodeGeneratorAdapter
        /// </summary>
        protected CodeGeneratorAdapter codeGeneratorAdapter
        {
            get
            {
                // Built on first access from the PC flag and the device range table; if Initialize
                // returns false the half-built adapter is disposed and the field reset, so the
                // getter returns null and the next access tries initialization again. Callers such
                // as ChangePCode must therefore check for null.
                if (m_codeGeneratorAdapter == null)
                {
                    UInt32 uiFlag = GetPCFlag();
                    List<byte> validFileRegisterRangeTable = GetDeviceRangeTable(true);

                    //CodeGeneratorAdapterをセットアップする。
                    m_codeGeneratorAdapter = new CodeGeneratorAdapter();
                    if (m_codeGeneratorAdapter.Initialize(validFileRegisterRangeTable.ToArray(), uiFlag) == false)
                    {
                        m_codeGeneratorAdapter.Dispose();
                        m_codeGeneratorAdapter = null;
                    }
                }
                return m_codeGeneratorAdapter;
            }
        }

        /// <summary>
        /// 置換文字列
        /// </summary>
        public string ReplacedString
        {
            get
            {
                // The choice is made in order: GXW3CodeList wins first, then an exact,
                // case-sensitive match of CPUType against "FX3UC"; for example GXW3CodeList false
                // with CPUType "FX3UC" yields "VRSC R0 D0", and any other CPU type yields "OUT
                // SM2".
                if (GXW3CodeList)
                {
                    return "OUT " + "SM4095";
                }
                else
                {
                    if (CPUType.Equals("FX3UC"))
                    {
                        return "VRSC " + "R0" + " " + "D0";
                    }
                    else
                    {
                        return "OUT " + "SM2";
                    }
                }
            }
        }

        /// <summary>
        /// エンコードチェック
        /// </summary>
        /// <param name="szFilePath">読み込みファイルパス</param>
        /// <returns>BOMコードの有無</returns>
        public bool CheckEncode(string szFilePath)
        {
            // Returns true only when the first two bytes are FF FE and the next two are not both
            // zero, which separates a UTF-16 little-endian mark from a UTF-32 little-endian one;
            // any exception while opening or reading, such as a nonexistent path, is swallowed and
            // gives false.
            try
            {
                using (FileStream fs = File.OpenRead(szFilePath))
                {
                    Byte[] sBuff = new Byte[4];
                    // The byte count actually read is not examined; unread slots keep their
                    // initial zero, so a file holding only FF FE looks like FF FE 00 00 and the
                    // method returns false.
                    fs.Read(sBuff, 0, sBuff.Count());
                    if (sBuff[0] == 0xFF && sBuff[1] == 0xFE && !(sBuff[2] == 0x00 && sBuff[3] == 0x00))
                    {
                        return true;
                    }
                }
            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// CSVのヘッダー情報を読込
        /// </summary>
        /// <param name="reader">読み込みファイル</param>
        /// <param name="szCPUType">CPUタイプ</param>
        /// <returns></returns>
        public bool ReadCsvHead(StreamReader reader, ref string szCPUType)
        {
            // Exactly three lines are consumed and only the second is parsed, leaving the reader
            // at the first data row; the method returns false if the file ends before three lines,
            // or if the second line starts with a form feed or has fewer than two fields.
            for (long i = 1; i <= 3; i++)
            {
                string szItem = reader.ReadLine();
                if (szItem == null)
                {
                    return false;
                }
                if (i == 2)
                {
                    List<string> RowDatas = SplitRowData(szItem);
                    if (RowDatas != null && 2 <= RowDatas.Count)
                    {
                        // The CPU type is the last space-separated token of the second field; for
                        // example a field "A B Q06UDH" gives "Q06UDH". szCPUType is only written
                        // here, so it stays unchanged whenever the method returns false.
                        string szCpuType = RowDatas[1].Split(' ').Last();
                        szCPUType = szCpuType;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            // Reaching here means all three header lines were read and the second one yielded a
            // CPU type.
            return true;
        }
        /// <summary>
        /// CSVのリストコードを読込
        /// </summary>
        /// <param name="reader">読み込みファイル</param>
        /// <param name="instructionList">CSVシーケンス命令リスト</param>
        /// <param name="bCancel">中断判定フラグ</param>
        /// <returns></returns>
        public System.Collections.Generic.Dictionary<long, List<ImportErrorCode>> ReadListCode(StreamReader reader, ref List<ImportInstruction> instructionList,ref bool bCancel)
        {
            // The caller's list is reused when given, but always cleared, so any earlier content
            // is lost.
            if (instructionList == null)
            {
                instructionList = new List<ImportInstruction>();
            }
            instructionList.Clear();
            System.Collections.Generic.Dictionary<long, List<ImportErrorCode>> errorList = new System.Collections.Generic.Dictionary<long, List<ImportErrorCode>>();
            string szItem = string.Empty;
            // Numbering starts at 4 because ReadCsvHead has already consumed three header lines;
            // this number is the key of the returned error dictionary and the line stored in each
            // instruction.
            long iLine = 4;
            ImportInstruction instruction = null;
            // Once set, this flag is never cleared within the method, so every row after the first
            // valid STB marker, or after an END step instruction, is handled as inline ST text for
            // the rest of the file.
            bool bInlineST = false;
            while ((szItem = reader.ReadLine()) != null)
            {
                // Any value other than DialogResult.None stops reading: bCancel is set, both
                // collections are emptied and an empty error dictionary is returned, so the caller
                // must check bCancel rather than the result to tell a cancel from a clean read.
                if (m_progressDialogRet != DialogResult.None)
                {
                    bCancel = true;
                    instructionList.Clear();
                    errorList.Clear();
                    return errorList;
                }
                // Form-feed rows come back as null and are skipped without advancing iLine, so
                // after such a row the reported numbers count processed rows rather than physical
                // file lines.
                List<string> RowDatas = SplitRowData(szItem);
                if (RowDatas == null)
                {
                    continue;
                }
                // Padding to seven fields keeps indexes 0 to 6 valid below; a row split into three
                // fields gains four empty ones, and an empty line becomes seven empty fields.
                while (RowDatas.Count < 7)
                {
                    RowDatas.Add(string.Empty);
                }
                // A row whose third field is exactly "PHASERST" is dropped entirely and, like
                // form-feed rows, does not advance iLine.
                if (!RowDatas[2].Equals("PHASERST")) //フェーズリセット除外
                {
                    //STB処理
                    if (!bInlineST)
                    {
                        // A start marker must begin with "<STB" in any letter case, end with ">"
                        // and hold a number between them; for "<STB3>" the text after the prefix
                        // is "3>", trimming the last character leaves "3", and the parse succeeds.
                        // "<STB>" leaves an empty string, the parse fails and the mode does not
                        // switch. The parsed number is not kept here, only the mode change.
                        if (RowDatas[0].StartsWith("<STB", System.StringComparison.OrdinalIgnoreCase))
                        {
                            string szStbText = RowDatas[0];
                            if (szStbText.EndsWith(">"))
                            {
                                string szStbNumber = szStbText.Substring("<STB".Length);
                                szStbNumber = szStbNumber.Substring(0, szStbNumber.Length - 1);
                                long stbNumber = -1;
                                if (long.TryParse(szStbNumber, out stbNumber))
                                {
                                    bInlineST = true;
                                }
                            }
                        }
                        else if (instruction != null && instruction.IsEndStep)
                        {
                            bInlineST = true;
                        }
                    }
                    // The item receives callbacks into this class so it can resolve variables,
                    // double constants, output/reset commands and constant device strings while
                    // parsing its fields.
                    ImportItem item = new ImportItem(this.v2BEs, GXW3CodeList, DeviceTRUE, DeviceFALSE
                        , new ImportItem.GetVariable(GetVariable)
                        , new ImportItem.GetVariable(GetConstDoubleVariable)
                        , new ImportItem.IsOutOrResetCommand(IsOutOrResetCommand)
                        , new ImportItem.GetConstDeviceString(GetConstDeviceString));
                    // On the inline ST path each row becomes its own instruction holding only the
                    // first field, after any pending instruction is flushed; the result of
                    // SetImportItem is not examined here, so no errors are recorded for these
                    // rows.
                    if (bInlineST)
                    {
                        item.SetSTBData(RowDatas[0]);
                        if (instruction != null)
                        {
                            instructionList.Add(instruction);
                            instruction = null;
                        }
                        instruction = new ImportInstruction(GXW3CodeList, new ImportInstruction.GetVariable(GetVariable)
                            , new ImportInstruction.IsOutOrResetCommand(IsOutOrResetCommand));
                        instruction.SetImportItem(item, iLine++);
                    }
                    else
                    {
                        // Fields 1, 2, 3, 5 and 6 are passed, with leading blanks trimmed from
                        // fields 2 and 3; fields 0 and 4 are not used on this path. Item errors
                        // are merged under the current iLine.
                        List<ImportErrorCode> getErrorList = item.SetImportItem(RowDatas[1], RowDatas[2].TrimStart(), RowDatas[3].TrimStart(), RowDatas[5], RowDatas[6]);
                        if (getErrorList.Any())
                        {
                            if (errorList.ContainsKey(iLine))
                            {
                                errorList[iLine].AddRange(getErrorList);
                            }
                            else
                            {
                                errorList.Add(iLine, getErrorList);
                            }
                        }
                        // A row without data only advances the counter; it does not close the
                        // current instruction, so blank rows inside an instruction do not split
                        // it.
                        if (!item.HasData)
                        {
                            ++iLine;
                            continue;
                        }

                        // A new instruction starts when the incoming row carries a statement or an
                        // instruction, or when the current one already holds a PI statement or a
                        // note; any other row is appended to the current instruction as a
                        // continuation.
                        if (instruction != null)
                        {
                            if (item.HasStatement || item.HasInstruction || instruction.HasPIStatement || instruction.HasNote)
                            {
                                instructionList.Add(instruction);
                                instruction = null;
                            }
                        }

                        if (instruction == null)
                        {
                            instruction = new ImportInstruction(GXW3CodeList, new ImportInstruction.GetVariable(GetVariable)
                                , new ImportInstruction.IsOutOrResetCommand(IsOutOrResetCommand));
                        }
                        // Instruction-level errors are merged under the same key as the item
                        // errors, so one line can carry errors from both stages.
                        List<ImportErrorCode> getErrorList1 = instruction.SetImportItem(item, iLine);
                        if (getErrorList1.Any())
                        {
                            if (errorList.ContainsKey(iLine))
                            {
                                errorList[iLine].AddRange(getErrorList1);
                            }
                            else
                            {
                                errorList.Add(iLine, getErrorList1);
                            }
                        }
                        ++iLine;
                    }
                }
            }
            // The last instruction is only closed when a following row starts a new one, so it is
            // flushed here after the end of the file.
            if (instruction != null)
            {
                instructionList.Add(instruction);
                instruction = null;
            }
            return errorList;
        }
        /// <summary>
        /// ファンクション／ファンクションブロックの部品情報を取得
        /// </summary>
        /// <param name="instructionList">CSVシーケンス命令リスト</param>
        /// <param name="iIndex">検索され始めの配列要素番号</param>
        /// <returns>部品情報 - InstructionListを三分割したものを返す。</returns>
        public List<List<ImportInstruction>> GetFbFunBlock(List<ImportInstruction> instructionList, ref int iIndex)
        {
            // Dispatches on whether the instruction at iIndex opens an FB block or a function
            // block; any exception, such as an index out of range, and any other instruction give
            // an empty list. On success the result has three lists and iIndex has been moved to
            // the block's end marker.
            try
            {
                if (instructionList[iIndex].IsFbBlockStart())
                {
                    return GetFbBlock(instructionList, ref iIndex);
                }
                else if (instructionList[iIndex].IsFunBlockStart())
                {
                    return GetFunBlock(instructionList, ref iIndex);
                }
            }
            catch
            {
                return new List<List<ImportInstruction>>();
            }
            return new List<List<ImportInstruction>>();
        }


        /// <summary>
        /// STB番号取得
        /// </summary>
        /// <param name="instruction">命令文s</param>
        /// <returns>エラーコード</returns>
        public ImportErrorCode SetStbNumber(ImportInstruction instruction)
        {
            // stbNumber stays -1 when IsSTBInstruction does not set it, and that value is then
            // passed to the long overload.
            long stbNumber = -1;
            instruction.IsSTBInstruction(ref stbNumber);
            return SetStbNumber(stbNumber);
        }

        /// <summary>
        /// ENDラング有無チェック
        /// </summary>
        /// <param name="instructionList">命令文リスト</param>
        /// <param name="bLadderPou">ラダーPOU判定</param>
        /// <returns>チェック結果</returns>
        public bool CheckEndInstruction(List<ImportInstruction> instructionList, out bool bLadderPou)
        {
            // The answer depends on the body's parent: in a program POU, action and transition
            // ladders pass only without an END step, while any other ladder there passes only with
            // one and sets bLadderPou; FB and function ladders pass only without an END step. Any
            // other body, or a body with no parent, returns false with bLadderPou false.
            bLadderPou = false;
            var parentElement = (((IElement)Body).Parent);
            if (parentElement != null)
            {

                //ラダーPOU
                if (entityProvider.IsDerived(parentElement.Type, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.PrgPou))
                {
                    if (IsActionLadder(Body) || IsTransitionLadder(Body))
                    {  //アクション/遷移ラダー
                        return !instructionList.Any(e => e.IsEndStep);

                    }
                    else
                    {
                        bLadderPou = true;
                        return instructionList.Any(e => e.IsEndStep);
                    }
                }
                else if (IsFbLadder(Body) || IsFunLadder(Body))
                {
                    return !instructionList.Any(e => e.IsEndStep);
                }
            }
            return false;
        }

        /// <summary>
        /// STBデータ取得
        /// </summary>
        /// <param name="instructionList">命令文リスト</param>
        /// <param name="iStartIndex">命令文リストの開始位置</param>
        /// <param name="stbDataList">STBデータリスト</param>
        /// <returns>エラーコード</returns>
        public List<Tuple<ImportErrorCode, long>> GetSTBData(List<ImportInstruction> instructionList,
            int iStartIndex, List<string> stbDataList)
        {
            // Walks the instructions from iStartIndex as a small state machine where iStbNumber -1
            // means outside a block: a start marker opens a block and records its number and start
            // line, the matching end marker closes and validates it, lines in between become its
            // text, and lines outside any block each add a Format error at their own line.
            List<Tuple<ImportErrorCode, long>> errorInfoList = new List<Tuple<ImportErrorCode, long>>();
            string szData = string.Empty;

            long iStbNumber = -1;
            long iStbNumberLine = -1;
            Dictionary<long, string> dicStb = new Dictionary<long, string>();
            for (int i = iStartIndex; i < instructionList.Count; i++)
            {
                long stbNumber = -1;
                var instruction = instructionList[i];
                // A start marker is only recognised while no block is open, so a second start
                // marker inside an open block is treated as text or as an end marker instead.
                if (-1 == iStbNumber && instruction.IsSTBDataStart(ref stbNumber))
                {
                    iStbNumber = stbNumber;
                    iStbNumberLine = instruction.StartLine;
                    continue;
                }
                if (instruction.IsSTBDataEnd(iStbNumber))
                {
                    
                    // Validation order is range first, then duplicate, then text check; for
                    // example a second block numbered 5 inside the allowed range gets Number_Used
                    // at its start line and its text is discarded.
                    if (iStbNumber < MinSTBNumber || iStbNumber > MaxSTBNumber)
                    {
                        errorInfoList.Add(new Tuple<ImportErrorCode, long>(ImportErrorCode.Error_InlineST_Number_Over, iStbNumberLine));
                    }
                    else if (dicStb.ContainsKey(iStbNumber))
                    {
                        errorInfoList.Add(new Tuple<ImportErrorCode, long>(ImportErrorCode.Error_InlineST_Number_Used, iStbNumberLine));
                    }
                    else
                    {
                        List<ImportErrorCode> checkErrorList = new List<ImportErrorCode>();
                        // CheckStbText receives the collected text by reference, so the value
                        // stored for the number is whatever it leaves there; its errors are all
                        // reported at the block's start line.
                        if (CheckStbText(iStbNumber, ref szData, checkErrorList))
                        {
                            dicStb.Add(iStbNumber, szData);
                        }
                        foreach (ImportErrorCode errorInfo in checkErrorList)
                        {
                            errorInfoList.Add(new Tuple<ImportErrorCode, long>(errorInfo, iStbNumberLine));
                        }
                    }
                    // Resetting all three values returns the walk to the outside-block state so
                    // the next start marker can open a new block.
                    iStbNumber = -1;
                    iStbNumberLine = -1;
                    szData = string.Empty;
                    continue;
                }
                if (-1 != iStbNumber)
                {
                    // Lines are joined with CRLF and no trailing break; for example "a:=1;" then
                    // "b:=2;" become "a:=1;\r\nb:=2;".
                    if (!string.IsNullOrEmpty(szData))
                    {
                        szData += "\r\n";
                    }
                    szData += instruction.Instruction;
                    continue;
                }
                errorInfoList.Add(new Tuple<ImportErrorCode, long>(ImportErrorCode.Error_InlineST_Format, instruction.StartLine));
            }

            // szData is only non-empty while a block is open, so this branch runs when the last
            // block had no end marker; the same range and duplicate checks apply, but the
            // collected text is cleared before CheckStbText, and if the check accepts, the number
            // is stored and a Format error is still added at the block's start line.
            if (-1 != iStbNumber
                || !string.IsNullOrEmpty(szData))
            {
                if (iStbNumber < MinSTBNumber || iStbNumber > MaxSTBNumber)
                {
                    errorInfoList.Add(new Tuple<ImportErrorCode, long>(ImportErrorCode.Error_InlineST_Number_Over, iStbNumberLine));
                }
                else if (dicStb.ContainsKey(iStbNumber))
                {
                    errorInfoList.Add(new Tuple<ImportErrorCode, long>(ImportErrorCode.Error_InlineST_Number_Used, iStbNumberLine));
                }
                else
                {
                    List<ImportErrorCode> checkErrorList = new List<ImportErrorCode>();
                    szData = string.Empty;
                    if (CheckStbText(iStbNumber, ref szData, checkErrorList))
                    {
                        dicStb.Add(iStbNumber, szData);
                        errorInfoList.Add(new Tuple<ImportErrorCode, long>(ImportErrorCode.Error_InlineST_Format, iStbNumberLine));
                    }
                    foreach (ImportErrorCode errorInfo in checkErrorList)
                    {
                        errorInfoList.Add(new Tuple<ImportErrorCode, long>(errorInfo, iStbNumberLine));
                    }
                }
                iStbNumber = -1;
                iStbNumberLine = -1;
                szData = string.Empty;
            }

            // Errors from FillEmptyStbData are reported one past the last instruction's start
            // line; for example a last StartLine of 120 puts them at 121.
            foreach (ImportErrorCode errorInfo in FillEmptyStbData(dicStb))
            {
                errorInfoList.Add(new Tuple<ImportErrorCode, long>(errorInfo
                    , instructionList.Last().StartLine + 1));
            }

            // Each dictionary entry present after that call becomes three strings in enumeration
            // order; key 2 yields "<STB2>", its text, then "</STB2>".
            foreach (var item in dicStb)
            {
                stbDataList.Add("<STB" + item.Key.ToString() + ">");
                stbDataList.Add(item.Value);
                stbDataList.Add("</STB" + item.Key.ToString() + ">");
            }

            return errorInfoList;
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// FB変数及び出力定義部品情報を取得
        /// </summary>
        /// <param name="instructionList">部品情報 - InstructionListを三分割したものを返す。</param>
        /// <param name="iIndex">検索され始めの配列要素番号</param>
        /// <returns>部品情報 - InstructionListを三分割したものを返す。</returns>
        private List<List<ImportInstruction>> GetFbBlock(List<ImportInstruction> instructionList, ref int iIndex)
        {
            // Finds the first FB end marker at or after iIndex and splits the range into a header
            // (the start instruction and the lines before the call), a call part (the single FB
            // call plus every input/output parameter line) and a tail (the remaining lines up to
            // and including the end marker). The result is empty if no end marker follows, if any
            // function-block marker, function call or further FB start appears inside, if a second
            // FB call appears, or if no call is found.
            List<List<ImportInstruction>> FbBlock = new List<List<ImportInstruction>>();
            int iEndPos = instructionList.FindIndex(iIndex, i => i.IsFbBlockEnd());
            if (-1 == iEndPos)
            {
                return FbBlock;
            }
            List<ImportInstruction> FBStart = new List<ImportInstruction>();
            List<ImportInstruction> FBCAll = new List<ImportInstruction>();
            List<ImportInstruction> FBEnd = new List<ImportInstruction>();
            FBStart.Add(instructionList[iIndex]);
            bool bFbCall = false;
            for (int i = iIndex + 1; i <= iEndPos; i++)
            {
                var instruction = instructionList[i];

                if (instruction.IsFbBlockStart() ||
                    instruction.IsFunBlockStart() ||
                    instruction.IsFunCall() ||
                    instruction.IsFunBlockEnd())
                {
                    return FbBlock;
                }
                if (instruction.IsFbCall())
                {
                    if (!bFbCall)
                    {
                        FBCAll.Add(instruction);
                        bFbCall = true;
                        continue;
                    }
                    return FbBlock;
                }
                if (instruction.IsInputOutputParam())
                {
                    FBCAll.Add(instruction);
                    continue;
                }
                if (!bFbCall)
                {
                    FBStart.Add(instruction);
                    continue;
                }
                FBEnd.Add(instruction);
            }
            if (!bFbCall)
            {
                return FbBlock;
            }
            // iIndex moves to the end marker only on success, so a caller can resume after the
            // block; on every empty result it stays where it was.
            iIndex = iEndPos;
            FbBlock.Add(FBStart);
            FbBlock.Add(FBCAll);
            FbBlock.Add(FBEnd);
            return FbBlock;
        }

        /// <summary>
        /// ファンクション出力定義部品情報を取得
        /// </summary>
        /// <param name="instructionList">部品情報 - InstructionListを三分割したものを返す。</param>
        /// <param name="iIndex">検索され始めの配列要素番号</param>
        /// <returns>部品情報 - InstructionListを三分割したものを返す。</returns>
        private List<List<ImportInstruction>> GetFunBlock(List<ImportInstruction> instructionList, ref int iIndex)
        {
            // Mirrors GetFbBlock for function blocks: the range ends at the first function end
            // marker, and FB markers or FB calls inside, or a second function call, give an empty
            // result.
            List<List<ImportInstruction>> FbBlock = new List<List<ImportInstruction>>();
            int iEndPos = instructionList.FindIndex(iIndex, i => i.IsFunBlockEnd());
            if (-1 == iEndPos)
            {
                return FbBlock;
            }
            List<ImportInstruction> FunStart = new List<ImportInstruction>();
            List<ImportInstruction> FunCall = new List<ImportInstruction>();
            List<ImportInstruction> FunEnd = new List<ImportInstruction>();
            FunStart.Add(instructionList[iIndex]);
            bool bFunCall = false;
            for (int i = iIndex + 1; i <= iEndPos; i++)
            {
                var instruction = instructionList[i];

                if (instruction.IsFunBlockStart()
                    || instruction.IsFbBlockStart() 
                    || instruction.IsFbCall() 
                    || instruction.IsFbBlockEnd())
                    {
                        return FbBlock;
                    }
                if (instruction.IsFunCall())
                {
                    if (!bFunCall)
                    {
                        FunCall.Add(instruction);
                        bFunCall = true;
                        continue;
                    }
                    return FbBlock;
                }
                if (instruction.IsInputOutputParam())
                {
                    FunCall.Add(instruction);
                    continue;
                }
                if (!bFunCall)
                {
                    FunStart.Add(instruction);
                    continue;
                }
                FunEnd.Add(instruction);
            }
            // The tail's first instruction is examined: if its first device is "TRUE" or
            // DeviceTRUE, the second tail instruction is checked instead; when the device matches
            // a GenericFunInfo key ignoring case it is prefixed with an apostrophe, so a matching
            // device "X" becomes "'X", the same label marking that GetConvertDeviceString applies.
            // The Device array is changed in place. If the tail is empty, First throws, and
            // GetFbFunBlock's catch turns that into an empty result.
            var funCount = FunEnd.First();
            if (funCount != null)
            {
                if (funCount.HasDevice)
                {
                    string szDevice = funCount.Device[0];
                    if (szDevice.Equals("TRUE") || szDevice.Equals(DeviceTRUE))
                    {
                        if (FunEnd.Count >= 2)
                        {
                            funCount = FunEnd[1];
                            if (funCount.HasDevice)
                            {
                                szDevice = funCount.Device[0];
                                if (GenericFunInfo.Any(e => e.Key.Equals(szDevice, StringComparison.InvariantCultureIgnoreCase)))
                                {
                                    funCount.Device[0] = "'" + szDevice;
                                }
                            }
                        }
                    }
                    else if (GenericFunInfo.Any(e => e.Key.Equals(szDevice, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        funCount.Device[0] = "'" + szDevice;
                    }
                }
            }
            if (!bFunCall)
            {
                return FbBlock;
            }
            // As in GetFbBlock, iIndex advances to the end marker only when three parts are
            // returned.
            iIndex = iEndPos;
            FbBlock.Add(FunStart);
            FbBlock.Add(FunCall);
            FbBlock.Add(FunEnd);
            return FbBlock;
        }

        /// <summary>
        /// "を削除して分割
        /// </summary>
        /// <param name="szRowData">取得文字列</param>
        /// <returns>文字分割</returns>
        private List<string> SplitRowData(string szRowData)
        {
            // Returns null for a row starting with a form feed, otherwise the fields split on tab
            // or comma outside quotes, with the quote characters removed. A trailing empty field
            // is dropped ("a,b," gives two fields) while inner empty ones stay ("a,,b" gives
            // three), and an empty line gives an empty list rather than null.
            List<string> lResult = new List<string>();
            if (szRowData.StartsWith(CsvConstString.FormFeed))
            {
                return null;
            }
            string szItem = string.Empty;
            bool bQuotation = false;
            for (int i = 0; i < szRowData.Count(); i++)
            {
                bool bSplit = false;
                char ch = szRowData[i];
                // A quote opens quoting wherever it appears in a field; inside quotes a doubled
                // quote skips the second one and falls through to append one quote, so the field
                // "x""y" wrapped in quotes comes out as x"y.
                if (ch.Equals('"'))
                {
                    if (!bQuotation)
                    {
                        bQuotation = true;
                        continue;
                    }
                    else
                    {
                        if ((i + 1) < szRowData.Count())
                        {
                            if (szRowData[i + 1].Equals('"'))
                            {
                                i++;
                            }
                            else
                            {
                                bQuotation = false;
                                continue;
                            }
                        }
                        else
                        {
                            bQuotation = false;
                            continue;
                        }
                    }
                }
                else if (ch.Equals(CsvConstChar.SeparatorTab) || ch.Equals(CsvConstChar.SeparatorcComma))
                {
                    if (!bQuotation)
                    {
                        bSplit = true;
                    }
                }

                if (bSplit)
                {
                    lResult.Add(szItem);
                    szItem = string.Empty;
                    bQuotation = false;
                    continue;
                }
                else
                {
                    szItem += ch;
                }
            }
            // Only a non-empty last field is added, which is why a line ending in a separator
            // yields no trailing empty field.
            if (!string.IsNullOrEmpty(szItem))
            {
                lResult.Add(szItem);
                szItem = string.Empty;
                bQuotation = false;
            }
            return lResult;
        }

        /// <summary>
        /// インポート後のデータを更新する
        /// </summary>
        public override void UpdateDataAfterLadderImport()
        {
            // The base update runs first; then, only when the body is a ladder body, it is flagged
            // as unsaved so the imported changes count as not yet saved.
            base.UpdateDataAfterLadderImport();

            ILdBody ldbody = this.Body as ILdBody;
            if (null == ldbody)
            {
                return;
            }
            ((IProjectData)ldbody).UnsavedStateFlag = true;
        }

        /// <summary>
        /// GXWorks2対応o指している判定
        /// </summary>
        /// <param name="szCpuType">CPUタイプ</param>
        /// <param name="prjPcClass">PC Class</param>
        /// <param name="szConvertedPcName">PC名</param>
        /// <returns>GXWorks2対応可否</returns>
        protected override  bool CheckGXWorks2CodeList(string szCpuType, PcClass prjPcClass, ref string szConvertedPcName)
        {
            // For a CPU type listed in m_mapConvertCsvPcInfo the method always returns true, and
            // szConvertedPcName keeps the mapped name only if the product series allows conversion
            // for that type and the selected CPU's class matches the project's FX, Process and LH
            // settings with MX false; otherwise the name is cleared. For example "Q06H" maps to
            // "Q06HCPU", but if no PC series element is found the flag stays false and the name
            // ends up empty. Unlisted types are handled by the base class.
            if (m_mapConvertCsvPcInfo.ContainsKey(szCpuType))
            {
                bool bConvertGxw2 = false;
                szConvertedPcName = m_mapConvertCsvPcInfo[szCpuType];
                int CpuID = GetHWInfoSelectCpuId(szConvertedPcName);
                IPCSeries series = ((IElement)this.entityProvider.FindRoot("Product")).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.Product.Types.PCSeries) as IPCSeries;
                if (series != null)
                {
                    bConvertGxw2 = series.IsEnableConvertGXW2CPU(szCpuType);
                }
                PcClass prjSelectPcClass = new PcClass();
                GetPcClass(CpuID, ref prjSelectPcClass);
                // LH is compared against whether the selected CPU's series byte equals the LH
                // series value, not against a flag of the selected class.
                bool sameCpuType = (prjPcClass.FX == prjSelectPcClass.FX) &&
                                                   (prjPcClass.Process == prjSelectPcClass.Process) &&
                                                   ((prjPcClass.LH == (prjSelectPcClass.ucPcSeries == (byte)HardwareInfoConstant.PCSeries.LH))) &&
                                                   (prjPcClass.MX == false);
                if (bConvertGxw2 == false || sameCpuType == false)
                {
                    szConvertedPcName = string.Empty;
                }
                return true;
            }
            return base.CheckGXWorks2CodeList(szCpuType, prjPcClass, ref szConvertedPcName);
        }

        /// <summary>
        /// 疑似命令を取り込む時使うパーコー変換処理
        /// </summary>
        /// <param name="szInstruction"></param>
        /// <param name="ucSfcMode"></param>
        /// <param name="MidCode"></param>
        /// <param name="ucKind"></param>
        /// <returns></returns>
        protected override int ChangePCode(string szInstruction, byte ucSfcMode, ref byte[] MidCode, ref byte ucKind)
        {
            // Reading the property attempts lazy initialization, so a failed setup is retried on
            // every call and falls back to the base conversion each time it returns null.
            if (codeGeneratorAdapter != null)
            {
                // The instruction is encoded in the code page chosen for CultureName with an
                // appended NUL character, giving the adapter a NUL-terminated byte string; the
                // call requests bracketed intermediate code via the combined InBracket and MidCode
                // flags.
                byte[] encodedString = Encoding.GetEncoding(CodePage.GetCodePageForMS(CultureName)).GetBytes(szInstruction + "\x0");
                return codeGeneratorAdapter.ChangePCode(encodedString, (byte)(PCodeType.InBracket | PCodeType.MidCode), ucSfcMode, ref MidCode, ref ucKind);
            }
            return base.ChangePCode(szInstruction, ucSfcMode, ref MidCode, ref ucKind);
        }

        /// <summary>
        /// キーワード文字列を含めた文字列を定数デバイスに置換します。
        /// </summary>
        /// <param name="szInstruction">命令文</param>
        /// <param name="bDeviceError">デバイス不正判定</param>
        /// <returns>取得文字列</returns>
        public string GetConvertDeviceString(string targetString, ref bool bDeviceError, string szInstruction, CircuitFormatInstructionType formatType, out string oriInstruction)
        {
            // oriInstruction starts as the input and is only changed for labels. IsLabel is tested
            // before IsDevice, so a string passing both is treated as a label and returned with a
            // single leading apostrophe, added only when absent.
            oriInstruction = targetString;
            if (IsLabel(targetString))
            {
                if (targetString.StartsWith("'"))
                {
                    return targetString;
                }
                oriInstruction = "'" + targetString;
                return "'" + targetString;
            }
            else if (IsDevice(targetString))
            {
                string szDevice = targetString;
                // With GXW3CodeList set the device text is first rewritten through
                // GetConstDeviceString; otherwise it is used as given.
                if (GXW3CodeList)
                {
                    szDevice = GetConstDeviceString(targetString);
                }
                // For input-grid format the K-to-H conversion applies only to MOV or DMOV, matched
                // ignoring case either as the bare mnemonic or followed by a space, so "mov d0 d1"
                // qualifies but "MOVP" does not; an empty conversion result falls back to the
                // device text.
                if (CircuitFormatInstructionType.InputGrid == formatType)
                {
                    if (szInstruction.Equals("MOV ".Trim(), StringComparison.InvariantCultureIgnoreCase)
                        || szInstruction.Equals("DMOV ".Trim(), StringComparison.InvariantCultureIgnoreCase)
                        || szInstruction.StartsWith("MOV ", StringComparison.InvariantCultureIgnoreCase)
                        || szInstruction.StartsWith("DMOV ", StringComparison.InvariantCultureIgnoreCase))
                    {
                        Variable variable = GetVariable(szDevice);
                        var constStr = ConvertKConstToHConstString(variable);
                        if (!string.IsNullOrEmpty(constStr))
                        {
                            return constStr;
                        }
                    }
                }
                return szDevice;
            }
            else
            {
                // bDeviceError is only ever set here, never cleared, so the caller must initialise
                // it to false; the unchanged input is returned.
                bDeviceError = true;
            }
            return targetString;
        }
        #endregion

        /// <summary>
        /// 半角空白で分割
        /// </summary>
        /// <param name="tagetText">対象文字列</param>
        /// <returns>分割結果</returns>
        public List<string> SplitWithWhiteSpaceHalf(string tagetText)
        {
            // Splits only on the single half-width space character, through SplitWith.
            return SplitWith(tagetText, ' ');
        }

        /// <summary>
        /// CPU型名称群
        /// </summary>
        private Dictionary<string, string> m_mapConvertCsvPcInfo = new Dictionary<string, string>
        {
            { "Q00J", "Q00JCPU" },
            { "Q00UJ", "Q00UJCPU" },
            { "Q00", "Q00CPU" },
            { "Q00U", "Q00UCPU" },
            { "Q01", "Q01CPU" },
            { "Q01U", "Q01UCPU" },
            { "Q02/Q02H", "Q02HCPU" },
            { "Q02PH", "Q02PHCPU" },
            { "Q02U", "Q02UCPU" },
            { "Q03UD", "Q03UDCPU" },
            { "Q03UDE", "Q03UDECPU" },
            { "Q03UDV", "Q03UDVCPU" },
            { "Q04UDH", "Q04UDHCPU" },
            { "Q04UDEH", "Q04UDEHCPU" },
            { "Q04UDV", "Q04UDVCPU" },
            { "Q04UDPV", "Q04UDPVCPU" },
            { "Q06H", "Q06HCPU" },
            { "Q06PH", "Q06PHCPU" },
            { "Q06UDH", "Q06UDHCPU" },
            { "Q06UDEH", "Q06UDEHCPU" },
            { "Q06UDV", "Q06UDVCPU" },
            { "Q06UDPV", "Q06UDPVCPU" },
            { "Q10UDH", "Q10UDHCPU" },
            { "Q10UDEH", "Q10UDEHCPU" },
            { "Q12H", "Q12HCPU" },
            { "Q12PH", "Q12PHCPU" },
            { "Q12PRH", "Q12PRHCPU" },
            { "Q13UDH", "Q13UDHCPU" },
            { "Q13UDEH", "Q13UDEHCPU" },
            { "Q13UDV", "Q13UDVCPU" },
            { "Q13UDPV", "Q13UDPVCPU" },
            { "Q20UDH", "Q20UDHCPU" },
            { "Q20UDEH", "Q20UDEHCPU" },
            { "Q25H", "Q25HCPU" },
            { "Q25PH", "Q25PHCPU" },
            { "Q25PRH", "Q25PRHCPU" },
            { "Q26UDH", "Q26UDHCPU" },
            { "Q26UDEH", "Q26UDEHCPU" },
            { "Q26UDV", "Q26UDVCPU" },
            { "Q26UDPV", "Q26UDPVCPU" },
            { "Q50UDEH", "Q50UDEHCPU" },
            { "Q100UDEH", "Q100UDEHCPU" },
            { "FX0S/FX0", "FX0/FX0S" },
            { "FX0N", "FX0N" },
            { "FX1", "FX1" },
            { "FX1S", "FX1S" },
            { "FX1N/FX1NC", "FX1N" },
            { "FX2/FX2C", "FX2/FX2C" },
            { "FXU/FX2C", "FX2/FX2C" },
            { "FX2N/FX2NC", "FX2N/FX2NC" },
            { "FX3S", "FX3S" },
            { "FX3G/FX3GC", "FX3G" },
            { "FX3U/FX3UC", "FX3UC" },
            { "L02S", "L02SCPU" },
            { "L02", "L02CPU" },
            { "L06", "L06CPU" },
            { "L26", "L26CPU" },
            { "L26-BT", "L26CPU-BT" }
        };
    }

    /// <summary>
    /// CSV定数文字列
    /// </summary>
    public class CsvConstString : ConstString
    {
        /// <summary>
        /// 改ページ命令文
        /// </summary>
        public const string FormFeed = "\x0C";
        /// <summary>
        /// 注釈文(PLC用)
        /// </summary>
        public const string StatementInPlc = ";";
        /// <summary>
        /// 注釈文(PC用)
        /// </summary>
        public const string StatementInPeripheral = ";*";
        /// <summary>
        /// プロセス制御注釈文開始文字列(PLC用)
        /// </summary>
        public const string PIStatementInPlcStart = "[";
        /// <summary>
        /// プロセス制御注釈文開始文字列(PC用)
        /// </summary>
        public const string PIStatementInPeripheralStart = "*[";
        /// <summary>
        /// プロセス制御注釈文終了文字列
        /// </summary>
        public const string PIStatementEnd = "]";
        /// <summary>
        /// 注釈文開始文字列(PLC用)
        /// </summary>
        public const string NoteInPlcStart = "<";
        /// <summary>
        /// 注釈文開始文字列(PC用)
        /// </summary>
        public const string NoteInPeripheralStart = "*<";
        /// <summary>
        /// 注釈文終了文字列
        /// </summary>
        public const string NoteEnd = ">";
    }

    /// <summary>
    /// CSV定数文字列
    /// </summary>
    public class CsvConstChar : ConstChar
    {
        /// <summary>
        /// タブ文字
        /// </summary>
        public new const char SeparatorTab = '\x09';
        /// <summary>
        /// カンマ文字
        /// </summary>
        public new const char SeparatorcComma = ',';

        /// <summary>
        /// 文字列終端
        /// </summary>
        public const char StringEnd = '\x0';
    }



    /// <summary>
    /// STデータ情報
    /// </summary>
    internal struct STDataInfo
    {
        /// <summary>
        /// STデータ
        /// </summary>
        private string m_szData;

        /// <summary>
        /// データの場所(PLC,PC)
        /// </summary>
        eDataLocation m_eLocation;

        /// <summary>
        /// STデータ
        /// </summary>
        public string Data
        {
            get { return m_szData; }
        }

        /// <summary>
        /// データの場所(PLC,PC)
        /// </summary>
        public eDataLocation Location
        {
            get { return m_eLocation; }
        }

        /// <summary>
        /// STデータ情報
        /// </summary>
        /// <param name="szData">STデータ</param>
        /// <param name="eLocation">データの場所</param>
        /// <param name="bUpdate">更新処理判定</param>
        public STDataInfo(string szData, eDataLocation eLocation, bool bUpdate = false)
        {
            // Unless bUpdate is true, the text has each literal backslash-r-backslash-n sequence
            // turned into a real CR LF pair; for example the characters a \ r \ n b become a, CR,
            // LF, b.
            m_szData = szData;
            m_eLocation = eLocation;
            if (!bUpdate)
            {
                ChangeLineFeedString(ref m_szData);
            }
        }

        /// <summary>
        /// 設定
        /// </summary>
        /// <param name="szData">STデータ</param>
        /// <param name="eLocation">データの場所</param>
        public void SetData(string szData, eDataLocation eLocation)
        {
            // The conversion depends on the location already stored, before it is overwritten: a
            // value holding Plc converts the new data even when the new location is Pc, while one
            // holding Pc does not convert even when the new location is Plc. Being a struct,
            // calling this on a copy leaves the original unchanged.
            if (m_eLocation == eDataLocation.Plc)
            {
                ChangeLineFeedString(ref szData);
            }
            m_szData = szData;
            m_eLocation = eLocation;
        }

        /// <summary>
        /// STデータ情報クリア
        /// </summary>
        public void Clear()
        {
            // Clearing leaves empty text and location None, so a later SetData on this value skips
            // the line-break conversion.
            m_szData = string.Empty;
            m_eLocation = eDataLocation.None;
        }

        /// <summary>
        /// 改行文字列を変換する
        /// </summary>
        /// <param name="szItemString"></param>
        private void ChangeLineFeedString(ref string szItemString)
        {
            // Only the exact four-character escape text is replaced; a lone backslash-n without
            // backslash-r is left as it is.
            szItemString = szItemString.Replace("\\r\\n", "\r\n");
        }
    }
}
