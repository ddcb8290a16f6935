/*
 * Turns one imported CSV row (statement, instruction, device, PI statement and note columns) into
 * a single item of statement entries, an instruction, device tokens, a PI statement and a note.
 * SetImportItem runs the stages in a fixed order: statement, PI statement, note,
 * instruction/device, then the consistency checks. The three text stages take the instruction and
 * device strings by ref, cut out whatever they recognise and leave the rest for later stages. Each
 * extracted value records whether it came from its own column, the instruction column or the
 * device column. The checks use that origin to drop conflicting values and add error codes.
 * Delegates given to the constructor supply variable lookup, constant conversion and OUT/RESET
 * detection.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Mil;

namespace Mileria.GXW3.Utility.Managed.ImportExport.Csv
{
    /// <summary>
    /// Holds the parsed state of one row in private fields that the parsing stages fill. The
    /// statement and device lists only ever get appended to, and nothing shown resets them between
    /// calls.
    /// </summary>
    internal class ImportItem
    {
        /// <summary>定数デバイス文字列変換</summary>
        public delegate string GetConstDeviceString(string szText);

        /// <summary>Variable取得</summary>
        public delegate Variable GetVariable(string szText);

        /// <summary>OUT命令・RESET命令か</summary>
        public delegate bool IsOutOrResetCommand(string szText);

        #region fields(private)
        /// <summary>命令文字列のデータ情報</summary>
        private List<STDataInfo> m_stStatement = new List<STDataInfo>();
        /// <summary>命令</summary>
        private string m_szInstruction = string.Empty;
        /// <summary>デバイスリスト</summary>
        private List<string> m_szDevice = new List<string>();
        /// <summary>PI文字列</summary>
        private STDataInfo m_stPIStatement = new STDataInfo(string.Empty, eDataLocation.None, false);
        /// <summary>ノート</summary>
        private STDataInfo m_stNote = new STDataInfo(string.Empty, eDataLocation.None, false);

        /// <summary>GetVariableデリゲートインスタンス</summary>
        private GetVariable m_getVariable;
        /// <summary>GetVariableデリゲートインスタンス(定数ダブルワード)</summary>
        private GetVariable m_getConstDoubleVariable;

        /// <summary>getConstDeviceString</summary>
        private GetConstDeviceString m_getConstDeviceString;
        /// <summary>OUT命令・RESET命令</summary>
        private IsOutOrResetCommand m_isOutOrResetCommand;

        /// <summary>[分岐] 分岐先表示文字列</summary>
        private string DeviceTRUE = string.Empty;
        /// <summary>[分岐] 分岐条件表示文字列</summary>
        private string DeviceFALSE = string.Empty;
        /// <summary>[分岐] BE変換</summary>
        private VariableToBackEndInputStringTranslator m_v2BEs;
        /// <summary>[分岐] BE文字列がGXW3のコードリストかどうか</summary>
        private bool m_bGXW3CodeList;
        #endregion fields(private)

        #region property
        /// <summary>
        /// True when at least one statement entry is left after the checks, whether it came from
        /// the instruction column or the statement column.
        /// </summary>
        public bool HasStatement
        {
            get
            {
                return m_stStatement.Any();
            }
        }

        public bool HasInstruction
        {
            get
            {
                // A whitespace-only instruction counts as absent, the same test the IsEndStep
                // getter uses.
                return !string.IsNullOrWhiteSpace(m_szInstruction);
            }
        }

        public bool HasDevice
        {
            get
            {
                return m_szDevice.Any();
            }
        }

        public bool HasPIStatement
        {
            get
            {
                // Presence is judged by where the PI statement came from, not by its text, so a PI
                // statement whose location is None counts as absent.
                return eDataLocation.None != m_stPIStatement.Location;
            }
        }

        public bool HasNote
        {
            get
            {
                // Like HasPIStatement, this tests the recorded location rather than the note text.
                return eDataLocation.None != m_stNote.Location;
            }
        }

        public List<string> Statement
        {
            get
            {
                // Builds a new list on each read, so changing the returned list does not change
                // the item. The order is the order of insertion: the instruction-column entry
                // comes first, then the statement-column entry.
                List<string> retStatement = new List<string>();
                foreach (STDataInfo sdi in m_stStatement)
                {
                    retStatement.Add(sdi.Data);
                }
                return retStatement;
            }
        }

        public string Instruction
        {
            get
            {
                return m_szInstruction;
            }
        }

        public List<string> Device
        {
            get
            {
                // Returns the internal list itself, so a caller that changes it also changes this
                // item's devices.
                return m_szDevice;
            }
        }

        public string PIStatement
        {
            get
            {
                return m_stPIStatement.Data;
            }
        }

        public string Note
        {
            get
            {
                return m_stNote.Data;
            }
        }

        public bool HasData
        {
            get
            {
                // False only when every part is empty, so callers can use this to tell that a row
                // produced nothing after the checks have cleared conflicting values.
                return this.HasStatement ||
                    this.HasInstruction ||
                    this.HasDevice ||
                    this.HasPIStatement ||
                    this.HasNote ;
            }
        }

        public bool IsEndStep
        {
            get
            {
                bool retVal = false;

                // A whitespace-only or empty instruction is never an END step.
                if (!string.IsNullOrWhiteSpace(m_szInstruction))
                {
                    // The match is exact apart from case: "end" matches, but "END " does not,
                    // because nothing is trimmed here. SetImportInstructionDevice trims its
                    // instruction, but SetSTBData stores its text unchanged.
                    retVal = m_szInstruction.Equals("END", StringComparison.OrdinalIgnoreCase);
                }

                return retVal;
            }
        }
        #endregion property

        #region method

        /// <summary>
        /// Only stores its collaborators and parses nothing. getVariable is called later by
        /// IsDevice, isOutOrResetCommand by IsLabel, and getConstDeviceString by SplitDevice when
        /// bGXW3CodeList is false.
        /// </summary>
        public ImportItem(VariableToBackEndInputStringTranslator v2BEs, bool bGXW3CodeList, string deviceTrue, string deviceFalse, GetVariable getVariable, GetVariable getConstDoubleVariable, IsOutOrResetCommand isOutOrResetCommand, GetConstDeviceString getConstDeviceString)
        {
            m_v2BEs = v2BEs;
            m_bGXW3CodeList = bGXW3CodeList;
            DeviceTRUE = deviceTrue;
            DeviceFALSE = deviceFalse;
            m_getVariable = getVariable;
            m_getConstDoubleVariable = getConstDoubleVariable;
            m_isOutOrResetCommand = isOutOrResetCommand;
            m_getConstDeviceString = getConstDeviceString;
        }

        /// <summary>
        /// STBData
        /// </summary>
        public void SetSTBData(string szText)
        {
            // Stores the text as the instruction exactly as given, with no trimming, uppercasing
            // or device splitting, and leaves every other field unchanged.
            m_szInstruction = szText;
        }

        /// <summary>
        /// インポートインスタンスの設定
        /// </summary>
        public List<ImportErrorCode> SetImportItem(string szStatement, string szInstruction, string szDevice, string szPIStatement, string szNote)
        {
            // Errors and warnings from every stage go into this one list in the order they are
            // raised, and the list is returned even when it is empty.
            List<ImportErrorCode> errList = new List<ImportErrorCode>();
            // For a function or FB call, the text stages work on an empty copy, so nothing in the
            // call line is taken as a statement, a bracketed comment or a ";" note. The call text
            // then reaches SetImportInstructionDevice unchanged. The device column still goes
            // through the note stage.
            if ((szInstruction.StartsWith("FBCALL ", StringComparison.OrdinalIgnoreCase)) ||
                (szInstruction.StartsWith("FUNCALL ", StringComparison.OrdinalIgnoreCase)))
            {
                string instructionWork = string.Empty;

                // Statement handling must come first: an instruction that starts with ";" is
                // wholly a statement and is emptied here, so the later stages never parse it.
                SetImportStatement(ref instructionWork, szStatement, errList);

                // PI detection must come before note detection, because IsNoteInInst declines text
                // that IsPIStatementInInst already accepts.
                SetImportPIStatement(ref instructionWork, szPIStatement, errList);

                SetImportNote(ref instructionWork, ref szDevice, szNote, errList);
            }
            else
            {
                // Statement
                SetImportStatement(ref szInstruction, szStatement, errList);

                // PIStatement
                SetImportPIStatement(ref szInstruction, szPIStatement, errList);

                // Note
                SetImportNote(ref szInstruction, ref szDevice, szNote, errList);
            }

            // 命令
            SetImportInstructionDevice(szInstruction, szDevice, errList);

            // 入力アイテムのチェック
            CheckImportItem(errList);

            return errList;
        }

        /// <summary>
        /// Statementのインポートインスタンスの設定
        /// </summary>
        private void SetImportStatement(ref string szInstructionString, string szStatementString, List<ImportErrorCode> errList)
        {
            if (!string.IsNullOrWhiteSpace(szInstructionString))
            {
                // A leading ";" makes the whole instruction cell a statement entry. A ";" later in
                // the cell is left to the PI and note stages.
                if (szInstructionString.StartsWith(";"))
                {
                    if (szInstructionString.StartsWith(";[Title]") ||
                        szInstructionString.StartsWith(";*[Title]"))
                    {
                        List<string> replaclist = new List<string>() { "\\r\\n" };
                        // The separator is the four literal characters backslash, r, backslash, n,
                        // not a real line break. Only the first piece is kept, so ";[Title]A\r\nB"
                        // written out literally becomes ";[Title]A".
                        szInstructionString = szInstructionString.Split(replaclist.ToArray(), StringSplitOptions.RemoveEmptyEntries).First<string>();
                    }

                    STDataInfo sdi = new STDataInfo(szInstructionString, eDataLocation.InstructionCol, false);
                    m_stStatement.Add(sdi);

                    // Emptied so that the PI, note and instruction stages see nothing left over
                    // from this cell.
                    szInstructionString = string.Empty;
                }
            }

            if (!string.IsNullOrWhiteSpace(szStatementString))
            {
                // A leading ";" is added so that statement-column entries have the same form as
                // statements taken from the instruction column.
                string strStatement = ";" + szStatementString;

                if (strStatement.StartsWith(";[Title]") ||
                    strStatement.StartsWith(";*[Title]"))
                {
                    List<string> replaclist = new List<string>() { "\\r\\n" };
                    // This does the same title trimming as the instruction-column case, applied
                    // after the ";" prefix is added.
                    strStatement = strStatement.Split(replaclist.ToArray(), StringSplitOptions.RemoveEmptyEntries).First<string>();
                }

                STDataInfo sdi = new STDataInfo(strStatement, eDataLocation.SelfCol, false);
                m_stStatement.Add(sdi);
            }
        }

        /// <summary>
        /// PIStatementのインポートインスタンスの設定
        /// </summary>
        private void SetImportPIStatement(ref string szInstructionString, string szPIStatementString, List<ImportErrorCode> errList)
        {
            if (!string.IsNullOrWhiteSpace(szInstructionString))
            {
                // Handles text such as "X;c" where the part before the first ";" passes IsPointer.
                // The PI statement becomes ";c" and the instruction becomes "X". The plain IndexOf
                // here also counts a ";" that sits inside quotes.
                if (this.IsPIStatementInInst(szInstructionString))
                {
                    int iSemicolonPos = szInstructionString.IndexOf(';');
                    m_stPIStatement.SetData(szInstructionString.Substring(iSemicolonPos), eDataLocation.InstructionCol);
                    szInstructionString = szInstructionString.Substring(0, iSemicolonPos).Trim();
                }
                else
                {
                    int iStartPos = 0;
                    string szSetData = string.Empty;

                    // The bracketed form is a PI statement written directly in the instruction
                    // cell. A leading "*" is carried over as ";*".
                    if (szInstructionString.StartsWith("*["))
                    {
                        iStartPos = 2;
                        szSetData = ";*";
                    }
                    else if (szInstructionString.StartsWith("["))
                    {
                        iStartPos = 1;
                        szSetData = ";";
                    }

                    if (!string.IsNullOrWhiteSpace(szSetData))
                    {
                        // The text runs up to the last "]", so "[a]b]" gives ";a]b" and anything
                        // after that last bracket is dropped. With no "]" at all, "[abc" runs to
                        // the end and gives ";abc".
                        int iEndPos = szInstructionString.LastIndexOf("]");

                        if (-1 == iEndPos)
                        {
                            iEndPos = szInstructionString.Length;
                        }

                        // Example: "*[abc]" has start 2 and end 5, so Substring(2, 3) is "abc" and
                        // the stored text is ";*abc".
                        m_stPIStatement.SetData(szSetData + szInstructionString.Substring(iStartPos, iEndPos - iStartPos), eDataLocation.InstructionCol);

                        // The whole instruction is consumed, so no instruction remains for this
                        // row.
                        szInstructionString = string.Empty;
                    }
                }
            }

            if (!string.IsNullOrWhiteSpace(szPIStatementString))
            {
                // The PI column is used only when the instruction cell gave no PI statement.
                // Otherwise the instruction-cell value is kept and an error is recorded.
                if (eDataLocation.None == m_stPIStatement.Location)
                {
                    m_stPIStatement.SetData(";" + szPIStatementString, eDataLocation.SelfCol);
                }
                else
                {
                    errList.Add(ImportErrorCode.Error_PIStatement_Both_Instruction_And_PIStatement);
                }
            }
        }

        /// <summary>
        /// Noteのインポートインスタンスの設定
        /// </summary>
        private void SetImportNote(ref string szInstructionString, ref string szDevice, string szNoteString, List<ImportErrorCode> errList)
        {
            // 命令
            if (!string.IsNullOrWhiteSpace(szInstructionString))
            {
                // This case is an unquoted ";" after position 0 in text that is not a PI
                // statement. For "MOV K1 D0;cmt" the note becomes ";cmt" and the instruction
                // becomes "MOV K1 D0".
                if (IsNoteInInst(szInstructionString))
                {
                    // Unlike the PI stage, this uses the quote-aware search, so in "MOV \"a;b\"
                    // D0;c" the ";" inside the quotes is skipped.
                    int iSemicolonPos = this.GetSemicolonPos(szInstructionString);
                    m_stNote.SetData(szInstructionString.Substring(iSemicolonPos), eDataLocation.InstructionCol);
                    szInstructionString = szInstructionString.Substring(0, iSemicolonPos).Trim();
                }
                else
                {
                    int iStartPos = 0;
                    string szSetData = string.Empty;
                    // The angle-bracket form is a note written directly in the instruction cell.
                    // It works the same way as the bracket form of the PI statement: "<abc>" gives
                    // ";abc", "*<abc>" gives ";*abc", and the text runs to the last ">".
                    if (szInstructionString.StartsWith("*<"))
                    {
                        iStartPos = 2;
                        szSetData = ";*";
                    }
                    else if (szInstructionString.StartsWith("<"))
                    {
                        iStartPos = 1;
                        szSetData = ";";
                    }
                    if (!string.IsNullOrWhiteSpace(szSetData))
                    {
                        int iEndPos = szInstructionString.LastIndexOf(">");
                        if (-1 == iEndPos)
                        {
                            iEndPos = szInstructionString.Length;
                        }
                        m_stNote.SetData(szSetData + szInstructionString.Substring(iStartPos, iEndPos - iStartPos), eDataLocation.InstructionCol);
                        szInstructionString = string.Empty;
                    }
                }
            }

            // デバイス
            if (!string.IsNullOrWhiteSpace(szDevice))
            {
                if (eDataLocation.InstructionCol == m_stNote.Location)
                {
                    // Once the instruction cell has supplied a note, the whole device column is
                    // discarded, not just a trailing comment, so no devices from that column reach
                    // SetImportInstructionDevice.
                    szDevice = string.Empty;
                }
                else
                {
                    // Example: "D0 D1;cmt" gives the note ";cmt" and the devices "D0 D1". If the
                    // ";" is at position 0, the whole cell becomes the note and no devices remain.
                    int iSemicolonPos = this.GetSemicolonPos(szDevice);
                    if (-1 != iSemicolonPos)
                    {
                        m_stNote.SetData(szDevice.Substring(iSemicolonPos), eDataLocation.DeviceCol);
                        szDevice = szDevice.Substring(0, iSemicolonPos).Trim();
                    }
                }
            }

            // ノート
            if (!string.IsNullOrWhiteSpace(szNoteString))
            {
                // A note-column value is used only when no note was found yet. Otherwise the error
                // says which earlier source, the instruction cell or the device cell, took
                // priority.
                if (eDataLocation.None == m_stNote.Location)
                {
                    m_stNote.SetData(";" + szNoteString, eDataLocation.SelfCol);
                }
                else
                {
                    if (eDataLocation.InstructionCol == m_stNote.Location)
                    {
                        errList.Add(ImportErrorCode.Error_Note_Both_Instruction_And_Note);
                    }
                    else if (eDataLocation.DeviceCol == m_stNote.Location)
                    {
                        errList.Add(ImportErrorCode.Error_Note_Both_Device_And_Note);
                    }
                }
            }
        }

        /// <summary>
        /// 命令・デバイスインポートインスタンスの設定
        /// </summary>
        private void SetImportInstructionDevice(string szInstructionString, string szDeviceString, List<ImportErrorCode> errList)
        {
            if (!string.IsNullOrWhiteSpace(szInstructionString))
            {
                if ((szInstructionString.StartsWith("FBCALL ", StringComparison.OrdinalIgnoreCase)) ||
                    (szInstructionString.StartsWith("FUNCALL ", StringComparison.OrdinalIgnoreCase)))
                {
                    // Call instructions are stored whole, arguments included, with no uppercasing
                    // and no device splitting.
                    m_szInstruction = szInstructionString;
                }
                else if (szInstructionString.Contains(' ') || szInstructionString.Contains('\u3000'))
                {
                    int iSpacePos = szInstructionString.IndexOf(' ');// 半角スペース
                    int iFSpacePos = szInstructionString.IndexOf('\u3000');// 全角スペース
                    int iSpacePos2 = -1;
                    if (-1 == iSpacePos)
                    {
                        iSpacePos2 = iFSpacePos;
                    }
                    else if (-1 == iFSpacePos)
                    {
                        iSpacePos2 = iSpacePos;
                    }
                    else
                    {
                        iSpacePos2 = Math.Min(iSpacePos, iFSpacePos);
                    }
                    // IN: OUT: の動作命令
                    string szTmp = szInstructionString.Substring(iSpacePos2 + 1);
                    // Operation instructions whose operand starts with IN: or OUT: keep the entire
                    // text as the instruction.
                    if (szTmp.StartsWith("IN:", StringComparison.OrdinalIgnoreCase) ||
                        szTmp.StartsWith("OUT:", StringComparison.OrdinalIgnoreCase))
                    {
                        m_szInstruction = szInstructionString;
                    }
                    else
                    {
                        // 入力で分割(1要素目が命令、2要素目がデバイスになるような言語インスタンスの設定)
                        m_szInstruction = szInstructionString.Substring(0, iSpacePos2).Trim();

                        if (!IsPointer(m_szInstruction))
                        {
                            // Pointer and label words keep their case. Every other instruction
                            // word is uppercased with the culture the application supplies.
                            m_szInstruction = m_szInstruction.ToUpper(GXW3CultureInfo.CurrentCulture);// 命令は強制的に大文字
                        }

                        SetDevice(szTmp, errList);
                    }
                }
                else
                {
                    CDeviceAnalyzerProxy cdap = new CDeviceAnalyzerProxy();

                    // A single word that the analyzer reports as a constant word device becomes a
                    // device with no instruction. Short-circuit evaluation means GetDeviceKind
                    // runs only on strings already accepted as devices.
                    if (cdap.IsDeviceString(szInstructionString.Trim()) && DeviceKind.DeviceKindConstWord == cdap.GetDeviceKind(szInstructionString.Trim()))
                    {
                        // BE定数ワード(GCU100で10進数入力出来るのは定数だけ)
                        SetDevice(szInstructionString.Trim(), errList);
                    }
                    else
                    {
                        // Any other single word becomes the instruction, uppercased unless it is a
                        // pointer or label.
                        m_szInstruction = szInstructionString.Trim();

                        if (!IsPointer(m_szInstruction))
                        {
                            m_szInstruction = m_szInstruction.ToUpper(GXW3CultureInfo.CurrentCulture);// 命令は強制的に大文字
                        }
                    }
                }
            }

            // Devices from the device column are added after any taken from the instruction cell,
            // so the operand order is kept.
            SetDevice(szDeviceString, errList);
        }

        /// <summary>
        /// デバイスのインポートインスタンスの設定
        /// </summary>
        private void SetDevice(string szDevice, List<ImportErrorCode> errList)
        {
            if (string.IsNullOrWhiteSpace(szDevice))
            {
                return;
            }

            // Appends rather than replaces, so devices from the instruction cell and from the
            // device column add up in one list.
            m_szDevice.AddRange(SplitDevice(szDevice, errList));
        }

        /// <summary>
        /// インポートインスタンスのチェック
        /// </summary>
        private void CheckImportItem(List<ImportErrorCode> errList)
        {
            // Statement or PIStatement or Noteが別々に入力されてるかをチェック
            this.CheckStatementAndPIStatementAndNoteExist(errList);

            // Statementのチェック
            this.CheckStatement(errList);

            // PIStatementのチェック
            this.CheckPIStatement(errList);

            // Noteのチェック
            this.CheckNote(errList);
        }

        /// <summary>
        /// Statement or PIStatement or Noteが別々に入力されてるかをチェック
        /// </summary>
        private void CheckStatementAndPIStatementAndNoteExist(List<ImportErrorCode> errList)
        {
            // When the PI column and the note column are both filled, both are cleared.
            // Statement-column entries are also removed if present. Both branches report the same
            // error. Statements taken from the instruction cell are kept.
            if (eDataLocation.SelfCol == m_stPIStatement.Location &&
                eDataLocation.SelfCol == m_stNote.Location)
            {
                if (m_stStatement.Any(e => eDataLocation.SelfCol == e.Location))
                {
                    errList.Add(ImportErrorCode.Error_Note_Statement_Mixed_PIStatement_Note);
                    m_stStatement.RemoveAll(e => eDataLocation.SelfCol == e.Location);
                    m_stPIStatement.Clear();
                    m_stNote.Clear();
                }
                else
                {
                    errList.Add(ImportErrorCode.Error_Note_Statement_Mixed_PIStatement_Note);
                    m_stPIStatement.Clear();
                    m_stNote.Clear();
                }
            }
            else if (eDataLocation.SelfCol == m_stPIStatement.Location)
            {
                // A PI column together with a statement column is an error, and both are dropped.
                // The PI column on its own is accepted.
                if (m_stStatement.Any(e => eDataLocation.SelfCol == e.Location))
                {
                    errList.Add(ImportErrorCode.Error_Note_Statement_Mixed_PIStatement_Statement);
                    m_stPIStatement.Clear();
                    m_stStatement.RemoveAll(e => eDataLocation.SelfCol == e.Location);
                }
                else
                {
                    // PIStatementから先に入力したとして問題なし
                }
            }
            else if (eDataLocation.SelfCol == m_stNote.Location)
            {
                // A note column together with a statement column is an error, and both are
                // dropped. The note column on its own is accepted.
                if (m_stStatement.Any(e => eDataLocation.SelfCol == e.Location))
                {
                    errList.Add(ImportErrorCode.Error_Note_Statement_Mixed_Statement_Note);
                    m_stNote.Clear();
                    m_stStatement.RemoveAll(e => eDataLocation.SelfCol == e.Location);
                }
                else
                {
                    // Noteから先に入力したとして問題なし
                }
            }
            else
            {
                // どちらも行分割なしの入力の可能性がある
            }
        }

        /// <summary>
        /// Statementのチェック
        /// </summary>
        private void CheckStatement(List<ImportErrorCode> errList)
        {
            // The rules below concern only statement-column entries. Statements from the
            // instruction cell are never removed here.
            if (!this.HasStatement)
            {
                return;
            }

            // Statementが直接入力の場合
            if (m_stStatement.Any(e => eDataLocation.SelfCol == e.Location))
            {
                // 排他チェック
                if (eDataLocation.InstructionCol == m_stPIStatement.Location)
                {
                    // PIStatementが優先
                    m_stStatement.RemoveAll(e => eDataLocation.SelfCol == e.Location);
                }
                else if (eDataLocation.InstructionCol == m_stNote.Location)
                {
                    // Noteが優先
                    m_stStatement.RemoveAll(e => eDataLocation.SelfCol == e.Location);
                }
                else if (this.HasDevice || eDataLocation.DeviceCol == m_stNote.Location)
                {
                    errList.Add(ImportErrorCode.Error_Statement_Mixed_Statement_Device);
                    m_stStatement.RemoveAll(e => eDataLocation.SelfCol == e.Location);
                }
            }
        }

        /// <summary>
        /// PIStatementのチェック
        /// </summary>
        private void CheckPIStatement(List<ImportErrorCode> errList)
        {
            // PIStatementが直接入力の場合
            if (eDataLocation.SelfCol == m_stPIStatement.Location)
            {
                // 排他チェック
                if (m_stStatement.Any(e => eDataLocation.InstructionCol == e.Location))
                {
                    errList.Add(ImportErrorCode.Error_PIStatement_Mixed_Statement_PIStatement);
                    m_stPIStatement.Clear();
                }

                if (!this.HasPIStatement)
                {
                    return;
                }

                if (eDataLocation.InstructionCol == m_stNote.Location)
                {
                    errList.Add(ImportErrorCode.Error_PIStatement_Mixed_PIStatement_Note);
                    m_stPIStatement.Clear();
                }

                if (!this.HasPIStatement)
                {
                    return;
                }

                if (this.HasDevice || eDataLocation.DeviceCol == m_stNote.Location)
                {
                    errList.Add(ImportErrorCode.Error_PIStatement_Mixed_PIStatement_Device);
                    m_stPIStatement.Clear();
                }
            }
        }

        /// <summary>
        /// Noteのチェック
        /// </summary>
        private void CheckNote(List<ImportErrorCode> errList)
        {
            // Noteが直接入力の場合
            if (eDataLocation.SelfCol == m_stNote.Location ||
                eDataLocation.DeviceCol == m_stNote.Location)
            {
                // 排他チェック
                if (m_stStatement.Any(e => eDataLocation.InstructionCol == e.Location))
                {
                    errList.Add(ImportErrorCode.Error_Note_Mixed_Statement_Note);
                    m_stNote.Clear();
                }

                if (!this.HasNote)
                {
                    return;
                }

                // A PI statement from the instruction cell takes priority over a separately
                // supplied note.
                if (eDataLocation.InstructionCol == m_stPIStatement.Location)
                {
                    errList.Add(ImportErrorCode.Error_Note_Mixed_PIStatement_Note);
                    m_stNote.Clear();
                }
            }
        }

        /// <summary>
        /// [共通] デバイス文字列を分割
        /// </summary>
        /// <param name="szDeviceString">デバイス文字列</param>
        /// <returns>分割後の文字列(List(string)型)</returns>
        protected List<string> SplitDevice(string szDeviceString, List<ImportErrorCode> errList)
        {
            List<string> arrDevice = new List<string>();
            string szTmp = string.Empty;
            bool move = false;
            // Splits on half-width or full-width spaces that are outside quotes. For example, K1
            // "a b" D0 gives the three tokens K1, "a b" and D0. Runs of spaces produce no empty
            // tokens.
            for (int iPos = 0; iPos < szDeviceString.Count(); iPos++)
            {
                char c = szDeviceString[iPos];
                if (c.Equals('$'))
                {
                    if (iPos + 1 < szDeviceString.Count())
                    {
                        char c2 = szDeviceString[iPos + 1];
                        // "$" escapes a following ', " or $: both characters are kept, and the
                        // escaped quote neither toggles quoting nor is converted. A "$" at the
                        // very end, or before any other character, is kept as a plain character.
                        if (c2.Equals('\'') || c2.Equals('"') || c2.Equals('$'))
                        {
                            szTmp += c.ToString();
                            c = c2;
                            iPos++;
                        }
                    }

                }
                else if (c.Equals('\''))
                {
                    c = '"';
                    // Each unescaped single quote becomes a double quote and adds its own warning,
                    // so 'x y' gives the token "x y" and two warnings.
                    errList.Add(ImportErrorCode.Warning_Device_SingleQuotation_To_DoubleQuotation);
                    move = !move;
                }
                else if (c.Equals('"'))
                {
                    move = !move;
                }
                else if (c.Equals(' ') || c.Equals('\u3000'))
                {
                    if (move)
                    {
                    }
                    else
                    {
                        if (string.IsNullOrWhiteSpace(szTmp))
                        {
                        }
                        else if (m_bGXW3CodeList)
                        {
                            arrDevice.Add(szTmp.Trim());
                        }
                        else
                        {
                            // 定数デバイス文字列変換
                            arrDevice.Add(m_getConstDeviceString(szTmp.Trim()));
                        }
                        szTmp = string.Empty;
                        move = false;
                        continue;
                    }
                }

                szTmp += c.ToString();
            }

            // Adds the last token, which has no trailing space to end it. The same conversion rule
            // applies.
            if (!string.IsNullOrWhiteSpace(szTmp))
            {
                if (m_bGXW3CodeList)
                {
                    arrDevice.Add(szTmp.Trim());
                }
                else
                {
                    // 定数デバイス文字列変換
                    arrDevice.Add(m_getConstDeviceString(szTmp.Trim()));
                }
                szTmp = string.Empty;
            }

            return arrDevice;
        }

        protected bool IsPIStatementInInst(string szInstruction)
        {
            if (string.IsNullOrWhiteSpace(szInstruction))
            {
                return false;
            }
            // Text that starts with ";" belongs to the statement stage and is never a PI
            // statement.
            if (szInstruction.StartsWith(";"))
            {
                return false;
            }

            int iSemicolonPos = szInstruction.IndexOf(';');
            if (-1 != iSemicolonPos)
            {
                string szTmpWord = szInstruction.Substring(0, iSemicolonPos);
                // The part before the ";" must be one word that is a pointer device or a label.
                // For example, "X;c" qualifies only if IsPointer("X") is true.
                if (this.IsPointer(szTmpWord))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Noteが命令中に存在するか
        /// </summary>
        /// <param name="szInstruction">命令</param>
        /// <returns>true:存在する / false:存在しない</returns>
        protected bool IsNoteInInst(string szInstruction)
        {
            if (string.IsNullOrWhiteSpace(szInstruction))
            {
                return false;
            }
            if (szInstruction.StartsWith(";"))
            {
                return false;
            }
            // Text already accepted as a PI statement is not also a note.
            if (this.IsPIStatementInInst(szInstruction))
            {
                return false;
            }

            int iSemicolonPos = this.GetSemicolonPos(szInstruction);
            if (-1 == iSemicolonPos)
            {
                return false;
            }
            else if( 0 == iSemicolonPos){
                // A ";" at position 0 marks a statement, not a note, even when it is outside
                // quotes.
                return false;
            }

            return true;
        }

        /// <summary>
        /// [共通] ダブルクォート外の";"がある位置を取得
        /// </summary>
        /// <param name="szTarget">ターゲット文字列</param>
        /// <returns>";"がある位置</returns>
        protected int GetSemicolonPos(string szTarget)
        {
            bool move = false;
            // A single flag tracks quoting, and both ' and " toggle it. A "$" pair is skipped as
            // one unit, so an escaped quote does not toggle the flag. The first ";" found outside
            // quotes is returned, or -1 if there is none.
            for (int iPos = 0; iPos < szTarget.Count(); iPos++)
            {
                char c = szTarget[iPos];

                if (c.Equals('$'))
                {
                    if (iPos + 1 < szTarget.Count())
                    {
                        char c2 = szTarget[iPos + 1];
                        if (c2.Equals('\'') || c2.Equals('"') || c2.Equals('$'))
                        {
                            iPos++;
                        }
                    }
                }
                else if (c.Equals('\'') || c.Equals('"'))
                {
                    move = !move;
                }
                else if (c.Equals(';'))
                {
                    if (move)
                    {
                    }
                    else
                    {
                        return iPos;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// 文字列がBE文字列のラベルか
        /// </summary>
        /// <param name="szText">文字列</param>
        /// <returns>true:BE文字列のラベルである / false:BE文字列のラベルでない</returns>
        protected bool IsLabel(string szText)
        {
            // Labels are recognised only in the GXW3 code list format. In the other format, no
            // text is a label.
            if (!m_bGXW3CodeList)
            {
                // See.2では対応していない。
                return false;
            }

            // ラベルはデバイスではない
            if (this.IsDevice(szText))
            {
                return false;
            }

            CDeviceAnalyzerProxy cdap = new CDeviceAnalyzerProxy();
            if (cdap.IsDeviceString(szText))
            {
                return false;
            }

            // OUT命令・RESET命令ではない
            if (m_isOutOrResetCommand(szText))
            {
                return false;
            }
            // "STB" followed by an integer is a step number, not a label. For "STB12;x" the text
            // after the ";" is cut off, "12" parses, and the result is false.
            if (szText.StartsWith("STB", StringComparison.OrdinalIgnoreCase))
            {
                string devicestr = szText.Substring("STB".Length);
                int iSemicolonPos = devicestr.IndexOf(';');

                if (-1 != iSemicolonPos)
                {
                    devicestr = devicestr.Substring(0, iSemicolonPos);
                }
                devicestr = devicestr.TrimEnd(new char[] { });

                long index = -1;
                if (long.TryParse(devicestr, out index))
                {
                    return false;
                }
            }
            // Known mnemonics, compared in upper case, are not labels. Any text that passes every
            // test above is treated as a label.
            if( Mnemonic.IsExistMnemonic(szText.ToUpper(GXW3CultureInfo.CurrentCulture)) )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 文字列がポインタ命令か
        /// </summary>
        /// <param name="szText">文字列</param>
        /// <returns>true:ポインタ命令である / false:ポインタ命令でない</returns>
        protected bool IsPointer(string szText)
        {
            if (string.IsNullOrWhiteSpace(szText))
            {
                return false;
            }
            // Only a single word can be a pointer or a label.
            if (szText.Contains(' ') || szText.Contains('\u3000'))
            {
                return false;
            }

            bool bIsPointer = false;

            if (this.IsDevice(szText))
            {
                CDeviceAnalyzerProxy cdap = new CDeviceAnalyzerProxy();

                try
                {
                    // Any exception from the analyzer means the text is treated as not a pointer.
                    short sDeviceKind = cdap.GetDeviceKind(szText);
                    bIsPointer = (DeviceKind.DeviceKindPointer == sDeviceKind);
                }
                catch
                {
                    bIsPointer = false;
                }
            }
            else if (this.IsLabel(szText))
            {
                // Labels count as pointers here, so label words also keep their case and can start
                // a PI statement.
                return true;
            }
            else
            {
                return false;
            }

            return bIsPointer;
        }

        /// <summary>
        /// 文字列がデバイスか
        /// </summary>
        /// <param name="szText">文字列</param>
        /// <returns>true:デバイスである / false:デバイスでない</returns>
        protected bool IsDevice(string szText)
        {
            if (string.IsNullOrWhiteSpace(szText))
            {
                return false;
            }
            if (szText.Contains(' ') || szText.Contains('\u3000'))
            {
                return false;
            }

            bool bIsDevice = false;
            try
            {
                // 文字列からVariableを取得
                Variable var = m_getVariable(szText);

                // A null result from the delegate gives false. An exception from the delegate is
                // caught, and the result is also false.
                return this.IsDevice(var);
            }
            catch
            {
                bIsDevice = false;
            }

            return bIsDevice;
        }

        /// <summary>
        /// Variableがデバイスか
        /// </summary>
        /// <param name="variable">Variable</param>
        /// <returns>true:デバイスである / false:デバイスでない</returns>
        protected bool IsDevice(Variable variable)
        {
            bool bIsDevice = false;

            if (variable != null)
            {
                // Plain devices and block variables count as devices.
                if ((variable is AbstractDevice) || (variable is BlockVariable))
                {
                    bIsDevice = true;
                }
                else if (variable is ModifiedVariable)
                {
                    // 加工されているバリアブルはBaseを取得
                    Variable baseVariable = ((ModifiedVariable)variable).Base;
                    // Modified variables are unwrapped through Base, recursively, until a variable
                    // that is not modified is reached.
                    return this.IsDevice(baseVariable);
                }
            }

            return bIsDevice;
        }
        #endregion method
    }
}
