/*
 * Collects the parts of one program step as CSV import rows are read: statements, an instruction
 * word, its operands, a PI statement and a note. SetImportItem is called once per row with an
 * ImportItem. It checks each part against the instruction already held, keeps the parts that pass
 * and returns codes for the rest. The first call that leaves any data records its CSV line as the
 * start line. The checks rest on IsPointer, which uses the two delegates given to the constructor,
 * the device analyzer and the code-list flag. Callers then ask the finished step about END, FB/FUN
 * block markers, calls and STB tags.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.Utility.Managed.ImportExport.Csv {
    public class ImportInstruction {
        /// <summary>
        /// 変数問い合わせ委譲
        /// </summary>
        /// <param name="szText">判定文字列</param>
        /// <returns>変数</returns>
        public delegate Domain.Managed.Lang.Variable GetVariable(string szText);

        /// <summary>
        /// OUT,RESET命令判定委譲
        /// </summary>
        /// <param name="szText">判定文字列</param>
        /// <returns>判定結果</returns>
        public delegate bool IsOutOrResetCommand(string szText);

        /// <summary>
        /// <para>命令文が格納される</para>
        /// </summary>
        private List<string> m_szStatement = new List<string>();

        /// <summary>
        /// <para>命令語が格納される</para>
        /// </summary>
        private string m_szInstruction = string.Empty;

        /// <summary>
        /// <para>命令語に対応するオペランドが格納される</para>
        /// </summary>
        private List<string> m_szDevice = new List<string>();

        /// <summary>
        /// <para>PIステートメントが格納される</para>
        /// </summary>
        private string m_szPIStatement = string.Empty;

        /// <summary>
        /// <para>注記語が格納される</para>
        /// </summary>
        private string m_szNote = string.Empty;

        /// <summary>
        /// 開始行
        /// </summary>
        private long m_lStartLine;

        /// <summary>
        /// 変数問い合わせ委譲メンバ。
        /// </summary>
        GetVariable m_getVariable;


        /// <summary>
        /// OUT,RESET命令判定委譲メンバ。
        /// </summary>
        IsOutOrResetCommand m_isOutOrResetCommand;

        /// <summary>
        /// GX Works3のコードリストコードか
        /// </summary>
        bool m_bGXW3CodeList = false;

        /// <summary>
        /// 命令文が存在するならtrueを返す
        /// </summary>
        public bool HasStatement {
            get {
                return m_szStatement.Any();
            }
        }

        /// <summary>
        /// 命令語が存在するならtrueを返す
        /// </summary>
        public bool HasInstruction {
            get {
                // Whitespace-only text counts as no instruction here, while HasStatement and
                // HasDevice count any list element.
                return !string.IsNullOrWhiteSpace(this.m_szInstruction);
            }
        }

        /// <summary>
        /// オペランドが存在するならtrueを返す
        /// </summary>
        public bool HasDevice {
            get {
                return m_szDevice.Any();
            }
        }

        /// <summary>
        /// PIステートメントが存在するならtrueを返す
        /// </summary>
        public bool HasPIStatement {
            get {
                // Any runs over the string's characters, so a PI statement of only spaces still
                // counts as present.
                return this.m_szPIStatement.Any();
            }
        }

        /// <summary>
        /// 注記語が存在するならtrueを返す
        /// </summary>
        public bool HasNote {
            get {
                return this.m_szNote.Any();
            }
        }

        /// <summary>
        /// 命令文を返す
        /// </summary>
        public List<string> Statement {
            get {
                // Returns the internal list itself, so anything a caller adds or removes changes
                // this step.
                return m_szStatement;
            }
        }

        /// <summary>
        /// 命令語を返す
        /// </summary>
        public string Instruction {
            get {
                return m_szInstruction;
            }
        }

        /// <summary>
        ///  オペランドを返す
        /// </summary>
        public List<string> Device {
            get {
                // Returns the internal list itself; SetDevice appends to this same list.
                return m_szDevice;
            }
        }

        /// <summary>
        /// PIステートメントを返す
        /// </summary>
        public string PIStatement {
            get {
                return m_szPIStatement;
            }
        }

        /// <summary>
        /// 注記語を返す
        /// </summary>
        public string Note {
            get {
                return m_szNote;
            }
        }

        /// <summary>
        /// 開始行を返す
        /// </summary>
        public long StartLine {
            get {
                return m_lStartLine;
            }
        }

        /// <summary>
        /// ステップを構成する要素があるか返す
        /// </summary>
        public bool HasData {
            get {
                // SetImportItem uses this to decide whether the current row should set StartLine.
                return HasStatement || HasInstruction || HasDevice || HasPIStatement || HasNote;
            }
        }

        /// <summary>
        /// END命令値の判定を行います。
        /// </summary>
        public bool IsEndStep {
            get {
                bool ret = false;
                if (!string.IsNullOrWhiteSpace(this.m_szInstruction)) {
                    // The match ignores case, so "end" or "End" also marks the end step.
                    ret = this.m_szInstruction.Equals("END", StringComparison.OrdinalIgnoreCase);
                }
                return ret;
            }
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bGXW3CodeList">GX Works3のコードリストコードか</param>
        /// <param name="getVariable">変数問い合わせ委譲メンバ</param>
        /// <param name="isOutOrResetCommand">OUT,RESET命令判定委譲メンバ</param>
        public ImportInstruction(bool bGXW3CodeList, GetVariable getVariable, IsOutOrResetCommand isOutOrResetCommand) {
            // The delegates are stored as given and are first called from IsDevice and IsLabel
            // during validation.
            m_bGXW3CodeList = bGXW3CodeList;
            this.m_getVariable = getVariable;
            this.m_isOutOrResetCommand = isOutOrResetCommand;
        }

        /// <summary>
        /// ImportItemのデータを添用
        /// </summary>
        /// <param name="item">ImportItem</param>
        /// <param name="lCsvLine">CSV行数</param>
        /// <returns>エラーコードリスト</returns>
        internal List<ImportErrorCode> SetImportItem(ImportItem item, long lCsvLine) {
            // Holds one code for each rejected part; an empty list means every part of the row was
            // kept.
            List<ImportErrorCode> listImportErrorCode = new List<ImportErrorCode>();

            // For an END row only the instruction is kept. For example, "end" with operands and a
            // note stores "end", and the operands and note are dropped without an error code.
            if (item.HasInstruction && item.Instruction.Equals("END", StringComparison.OrdinalIgnoreCase)) {
                // ENDの場合は付加情報をいれない
                this.m_szInstruction = item.Instruction;

            } else {
                if (item.HasStatement) {
                    // Each statement is checked on its own, so one rejected statement does not
                    // stop the others from being added.
                    foreach (string szStatement in item.Statement) {
                        ImportErrorCode code = CheckStatement(szStatement);
                        if (ImportErrorCode.Success == code) {
                            this.m_szStatement.Add(szStatement);
                        } else {
                            listImportErrorCode.Add(code);
                        }
                    }
                }

                // The instruction is stored before the operand, PI and note checks because they
                // read Instruction from this object. A row with no instruction is checked against
                // the one kept from an earlier row.
                if (item.HasInstruction) {
                    this.m_szInstruction = item.Instruction;
                }

                if (item.HasDevice) {
                    // Operands that pass are appended, so operands from several rows of the same
                    // step accumulate in order.
                    ImportErrorCode code = CheckDevice(item.Device);
                    if (ImportErrorCode.Success == code) {
                        SetDevice(item.Device);
                    } else {
                        listImportErrorCode.Add(code);
                    }
                }

                if (item.HasPIStatement) {
                    // A PI statement that passes replaces any earlier one rather than
                    // accumulating.
                    ImportErrorCode code = CheckPIStatement(item.PIStatement);
                    if (ImportErrorCode.Success == code) {
                        this.m_szPIStatement = item.PIStatement;
                    } else {
                        listImportErrorCode.Add(code);
                    }
                }

                if (item.HasNote) {
                    ImportErrorCode code = CheckNote(item.Note);
                    if (ImportErrorCode.Success == code) {
                        this.m_szNote = item.Note;
                    } else {
                        // エラーではあるが、PI文であるとして処理を継続する
                        if (ImportErrorCode.Warning_Note_Invalid_Instruction == code) {
                            // When the held instruction is a pointer, the note text is stored as
                            // the PI statement, replacing one from earlier in this row. The
                            // warning is still returned.
                            this.m_szPIStatement = item.Note;
                        }

                        listImportErrorCode.Add(code);
                    }
                }
            }

            // データが存在し開始行が設定されていない場合、開始行を設定する
            if (HasData && StartLine == 0) {
                // Only the first call that leaves data sets the line. For example, rows 12 and 13
                // of one step keep StartLine 12. A call with lCsvLine 0 leaves it at 0, so a later
                // row can still set it.
                this.m_lStartLine = lCsvLine;
            }

            return listImportErrorCode;
        }

        /// <summary>
        /// オペランドの添用
        /// </summary>
        /// <param name="szDevice">オペランド</param>
        private void SetDevice(List<string> szDevice) {
            // An empty operand list adds nothing.
            if (!szDevice.Any()) {
                return;
            }

            // Operands are only kept once an instruction is held, from this row or an earlier one.
            if (string.IsNullOrWhiteSpace(this.m_szInstruction)) {
                // インストラクションが入力されていないはあり得ない
                return;
            }

            m_szDevice.AddRange(szDevice);
        }

        /// <summary>
        /// ステートメントのチェック
        /// </summary>
        /// <param name="statement">ステートメント</param>
        /// <returns>チェック結果</returns>
        private ImportErrorCode CheckStatement(string statement) {
            // Every statement is accepted, so statements never add an error code.
            return ImportErrorCode.Success;
        }

        /// <summary>
        /// デバイスのチェック
        /// </summary>
        /// <param name="szDevice">デバイス</param>
        /// <returns>チェック結果</returns>
        private ImportErrorCode CheckDevice(List<string> szDevice) {
            // An empty operand list always passes, whatever the instruction.
            if (!szDevice.Any()) {
                return ImportErrorCode.Success;
            }

            // インストラクションのチェック
            if (!HasInstruction) {
                // Operands need an instruction, and they are rejected when that instruction is a
                // pointer. CheckPIStatement requires the reverse.
                return ImportErrorCode.Error_Device_No_Instruction;
            } else {
                // ポインタチェック
                if (IsPointer(Instruction)) {
                    return ImportErrorCode.Error_Device_Invalid_Instruction;
                }
            }

            return ImportErrorCode.Success;
        }

        /// <summary>
        /// PIステートメントのチェック
        /// </summary>
        /// <param name="szPIStatement">PIステートメント</param>
        /// <returns>チェック結果</returns>
        private ImportErrorCode CheckPIStatement(string szPIStatement) {
            if (string.IsNullOrEmpty(szPIStatement)) {
                return ImportErrorCode.Success;
            }

            // インストラクションのチェック
            if (!HasInstruction || !IsPointer(Instruction)) {
                // A PI statement is only valid after a pointer instruction. No instruction and a
                // non-pointer instruction give the same error.
                return ImportErrorCode.Error_PIStatement_No_Instruction;
            }

            return ImportErrorCode.Success;
        }

        /// <summary>
        /// 注記語のチェック
        /// </summary>
        /// <param name="szNote">注記語</param>
        /// <returns>チェック結果</returns>
        private ImportErrorCode CheckNote(string szNote) {
            if (string.IsNullOrEmpty(szNote)) {
                return ImportErrorCode.Success;
            }

            // インストラクションのチェック
            if (!HasInstruction) {
                // Without an instruction the note is an error. A pointer instruction gives the
                // warning that SetImportItem turns into a PI statement.
                return ImportErrorCode.Error_Note_No_Instruction;
            } else {
                // ポインタチェック
                if (IsPointer(Instruction)) {
                    // エラーではあるが、PI文であるとして処理を継続する
                    return ImportErrorCode.Warning_Note_Invalid_Instruction;
                }
            }

            return ImportErrorCode.Success;
        }

        /// <summary>
        /// ポインタかどうか？
        /// </summary>
        /// <param name="szText">判定文字列</param>
        /// <returns>判定結果</returns>
        protected bool IsPointer(string szText) {
            // Empty text and text with an ASCII or full-width space are rejected before any
            // lookup.
            if (string.IsNullOrWhiteSpace(szText)) {
                return false;
            }
            if (szText.Contains(' ') || szText.Contains('　')) {
                return false;
            }
            bool ret = false;
            // Text resolved as a device counts as a pointer only if the analyzer reports the
            // pointer kind. Any exception from the analyzer gives false.
            if (IsDevice(szText)) {
                // A new analyzer proxy is created on each call.
                DeviceAnalyzer.CDeviceAnalyzerProxy deviceAnalyzer = new DeviceAnalyzer.CDeviceAnalyzerProxy();
                try {
                    short sDeviceKind = deviceAnalyzer.GetDeviceKind(szText);
                    ret = (DeviceAnalyzer.DeviceKind.DeviceKindPointer == sDeviceKind);
                } catch {
                    ret = false;
                }
            } else if (IsLabel(szText)) {
                // In code-list mode, any text that IsLabel accepts counts as a pointer without
                // asking the analyzer.
                return true;
            } else {
                return false;
            }

            return ret;
        }

        /// <summary>
        /// ラベルかどうか？
        /// </summary>
        /// <param name="szText">判定文字列</param>
        /// <returns>判定結果</returns>
        protected bool IsLabel(string szText) {
            // Labels are only recognised in code-list mode, so otherwise IsPointer accepts devices
            // alone.
            if (!this.m_bGXW3CodeList) return false;

            // デバイスなら以下の中にいれない
            if (IsDevice(szText)) {
                return false;
            }

            // デバイス文字列なら以下の中にいれない
            DeviceAnalyzer.CDeviceAnalyzerProxy deviceAnalyzer = new DeviceAnalyzer.CDeviceAnalyzerProxy();
            // This rejects text the analyzer reads as a device string even when the variable
            // lookup did not resolve it.
            if (deviceAnalyzer.IsDeviceString(szText)) {
                return false;
            }

            // OUTRESETの場合
            if (this.m_isOutOrResetCommand(szText)) {
                return false;
            }

            // STB命令の場合
            if (szText.StartsWith("STB", StringComparison.OrdinalIgnoreCase)) {
                // "STB" に数値が続く場合はfalseを返す
                string msg = szText.Substring("STB".Length); 
                // Only the part before a ';' is parsed. For example, "STB12 ;x" leaves "12 ;x", is
                // cut to "12 ", trimmed to "12" and parsed, so it is not a label. "STBA" fails the
                // parse and goes on to the mnemonic check.
                int nIndex = msg.IndexOf(';');
                if (nIndex != -1) {
                    msg = msg.Substring(0, nIndex);
                }
                msg = msg.TrimEnd();
                long num = -1;
                // long.TryParse also accepts leading whitespace and a sign, so "STB -3" is
                // rejected as a label too.
                if (long.TryParse(msg, out num)) {
                    return false;
                }
            }

            // 命令語の場合
            if (Translator.Mil.Mnemonic.IsExistMnemonic(szText.ToUpper(Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture))) {
                // The text is upper-cased with the GXW3 culture before the mnemonic lookup, so
                // instruction words in any case are not treated as labels.
                return false;
            }

            // Text that passes every exclusion above is treated as a label.
            return true;
        }


        /// <summary>
        /// デバイスかどうか？
        /// </summary>
        /// <param name="szText">判定文字列</param>
        /// <returns>判定結果</returns>
        protected bool IsDevice(string szText) {
            if (string.IsNullOrWhiteSpace(szText)) {
                return false;
            }
            if (szText.Contains(' ') || szText.Contains('　')) {
                return false;
            }

            bool ret = false;
            try {
                // The delegate resolves the text. A null result gives false, and an exception from
                // the delegate or the type test is caught and gives false.
                Domain.Managed.Lang.Variable variable = this.m_getVariable(szText);
                return IsDevice(variable);
            } catch {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// AbstractDevice and BlockVariable count directly. A ModifiedVariable is judged by its
        /// Base, recursing through nested modifiers until it reaches a variable that is not
        /// modified.
        /// </summary>
        protected bool IsDevice(Domain.Managed.Lang.Variable variable) {
            bool ret = false;
            if (variable != null) {
                if (variable is Domain.Managed.Lang.AbstractDevice || variable is Domain.Managed.Lang.BlockVariable) {
                    ret = true;
                } else if (variable is Domain.Managed.Lang.ModifiedVariable) {
                    return IsDevice(((Domain.Managed.Lang.ModifiedVariable)variable).Base);
                }
            }

            return ret;
        }


        #region FB・FUN判定
        /// <summary>
        /// FBブロック、もしくは、FUNブロックの開始判定
        /// </summary>
        /// <returns>判定結果</returns>
        public bool IsFbFunBlockStart() {
            // True when any statement is the FB start marker or the FUN start marker.
            if(IsFbBlockStart() || IsFunBlockStart()) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// FBブロック、もしくは、FUNブロックの終了判定
        /// </summary>
        /// <returns>判定結果</returns>
        public bool IsFbFunBlockEnd() {
            if (IsFbBlockEnd() || IsFunBlockEnd()) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// FBブロックの開始判定
        /// </summary>
        /// <returns>判定結果</returns>
        public bool IsFbBlockStart() {
            // A statement must equal the whole marker, ignoring case. A marker inside a longer
            // statement does not match.
            if (Statement.Any(e => e.Equals(";*;FB BLK START", StringComparison.OrdinalIgnoreCase))) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// FBコールの判定
        /// </summary>
        /// <returns>判定結果</returns>
        public bool IsFbCall() {
            // The trailing space is part of the test, so "FBCALL" alone or "FBCALLX" is not a
            // call.
            if(Instruction.StartsWith("FBCALL ", StringComparison.OrdinalIgnoreCase)) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// FBブロックの終了判定
        /// </summary>
        /// <returns>判定結果</returns>
        public bool IsFbBlockEnd() {
            if (Statement.Any(e => e.Equals(";*;FB BLK END", StringComparison.OrdinalIgnoreCase))) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// FUNブロックの開始判定
        /// </summary>
        /// <returns>判定結果</returns>
        public bool IsFunBlockStart() {
            if (Statement.Any(e => e.Equals(";*;FUN BLK START", StringComparison.OrdinalIgnoreCase))) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// FUNコールの判定
        /// </summary>
        /// <returns>判定結果</returns>
        public bool IsFunCall() {
            // As with IsFbCall, the name must be followed by a space.
            if (Instruction.StartsWith("FUNCALL ", StringComparison.OrdinalIgnoreCase)) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// FUNブロックの終了判定
        /// </summary>
        /// <returns>判定結果</returns>
        public bool IsFunBlockEnd() {
            if (Statement.Any(e => e.Equals(";*;FUN BLK END", StringComparison.OrdinalIgnoreCase))) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// FB入出力定義のチェック
        /// </summary>
        /// <returns>判定結果</returns>
        public bool IsInputOutputParam() {
            // The split is on single spaces, so exactly one space is needed. For example, "X IN:a"
            // gives two parts and is true, "X  IN:a" gives three parts and is false, and "X in:a"
            // is true because case is ignored.
            string[] ss = this.Instruction.Split(' ');
            if(2 != ss.Count()) {
                return false;
            }
            if(ss[1].StartsWith("IN:", StringComparison.OrdinalIgnoreCase)
                || ss[1].StartsWith("OUT:", StringComparison.OrdinalIgnoreCase)) {
                return true;
            }
            return false;
        }
        #endregion FB・FUN判定


        #region STB判定

        /// <summary>
        /// 命令値がSTB命令か判定する
        /// </summary>
        /// <returns>判定結果</returns>
        public bool IsSTBInstruction() {
            // The I/E number is parsed and then discarded.
            long lIstNo = -1;
            return IsSTBInstruction(ref lIstNo);
        }

        /// <summary>
        /// 命令値がSTB命令か判定する
        /// </summary>
        /// <param name="lIstNo">STB命令時の演算結果格納エリアの先頭I/E番号</param>
        /// <returns>判定結果</returns>
        internal bool IsSTBInstruction(ref long lIstNo) {
            // For example, "STB10" sets lIstNo to 10 and returns true. "STB" alone fails to parse,
            // returns false and sets lIstNo to 0, because TryParse writes 0 on failure.
            return (Instruction.StartsWith("STB", StringComparison.OrdinalIgnoreCase)
                && long.TryParse(Instruction.Substring("STB".Length), out lIstNo));
        }

        /// <summary>
        /// 命令値がSTB命令のインデックスデータ開始タグか判定する
        /// </summary>
        /// <returns>判定結果</returns>
        public bool IsSTBDataStart() {
            long lIstNo = -1;
            return IsSTBDataStart(ref lIstNo);
        }

        /// <summary>
        /// 命令値がSTB命令のインデックスデータ開始タグか判定する
        /// </summary>
        /// <param name="lIstNo">STB命令時の演算結果格納エリアの先頭I/E番号</param>
        /// <returns>判定結果</returns>
        internal bool IsSTBDataStart(ref long lIstNo) {
            // For example, "<STB5>" becomes "5>" and then "5", giving 5. "<STB>" leaves an empty
            // string, which does not parse.
            if (Instruction.StartsWith("<STB", StringComparison.OrdinalIgnoreCase)
                && Instruction.EndsWith(">")) {
                string szIstNo = Instruction.Substring("<STB".Length);
                szIstNo = szIstNo.Substring(0, szIstNo.Length - 1);
                return long.TryParse(szIstNo, out lIstNo);
            }
            return false;
        }

        /// <summary>
        /// 命令値がSTB命令のインデックスデータ終了タグか判定する
        /// </summary>
        /// <param name="lIstNo">STB命令時の演算結果格納エリアの先頭I/E番号</param>
        /// <returns>判定結果</returns>
        internal bool IsSTBDataEnd(long lIstNo) {
            // Only the exact form matches, ignoring case. For 5 that is "</STB5>", so "</STB 5>"
            // does not end the block.
            if (Instruction.Equals("</STB" + lIstNo.ToString() + ">", StringComparison.OrdinalIgnoreCase)) {
                return true;
            }
            return false;
        }
        #endregion STB判定
    }

}
