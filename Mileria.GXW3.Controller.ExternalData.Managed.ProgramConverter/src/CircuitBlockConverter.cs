using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Controller.ExternalData.Managed.CodeGeneratorAdapter;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.GXW2.Convert;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using GXW2Types = Mileria.GXW3.Entity.Managed.GXW2.Convert.Types;

namespace Mileria.GXW3.Controller.ExternalData.Managed.ProgramConverter
{
    /// <summary>
    /// Instance fields carry state from one instruction and one Convert call to the next (bIsStl,
    /// m_szIDevice, the replaced-command list and flag). Results therefore depend on what the same
    /// instance has already converted.
    /// </summary>
    internal class CircuitBlockConverter : IBlockConverter
    {
        /// <summary>
        /// One IL block decoded by GetILCodeBlock. ucSize is the block's full byte length, counting
        /// the size byte, the div code byte, the text and one trailing byte. szILCode is the text
        /// decoded with m_iCodePage.
        /// </summary>
        public struct ILCodeBlock
        {
            public byte ucSize;
            public byte ucDivCode;
            public string szILCode;
        }

        protected AbstractLabelDatabase m_ldb;
        /// <summary>
        /// Turns mid code into IL (ChangeILCode) and finds where each instruction ends
        /// (SearchPcodeOneInstruction).
        /// </summary>
        protected Mileria.GXW3.Controller.ExternalData.Managed.CodeGeneratorAdapter.CodeGeneratorAdapter m_CodeGeneratorAdapter;
        protected UserStringToVariableTranslator m_us2v;
        /// <summary>
        /// Used by SpConvertCmd and SpConvertCmdFXV to re-parse OUT/OUTH/OUTHS/RST with their
        /// operands, so the command name can be replaced by the parsed operator text.
        /// </summary>
        protected UserStringToCircuitElementTranslator m_us2ce;
        /// <summary>
        /// Code page taken from ConvertParam on each Convert call. GetILCodeBlock decodes IL text
        /// with it, so it must be set before any block is read.
        /// </summary>
        protected int m_iCodePage;
        /// <summary>
        /// Result of the last statement or circuit block conversion. Convert resets it to SUCCESS
        /// on entry.
        /// </summary>
        protected int m_iErrorCode;
        /// <summary>
        /// Device ranges consulted by ConvertLocalDevice. For each div code the first entry with a
        /// matching ucDeviceCode is used.
        /// </summary>
        protected List<RangeDR> m_stListLocalDevRange;
        protected bool m_bUseLocalDev;
        /// <summary>
        /// Set once an STL instruction with an operand has been seen. The next instruction's
        /// command list then gets a leading LD SM400, unless its command is listed in
        /// OtherDefs.szStlWithoutContact. As a field, it links consecutive ConvertOneCmdList calls.
        /// </summary>
        private bool bIsStl;
        public List<string> m_szIDevice;
        /// <summary>
        /// Guards the single creation of m_szIDevice. ConvertI is only reached when GetSupportInfo
        /// returns 1, which is also the condition for creating the list.
        /// </summary>
        private bool m_bInit;
        public const uint CPU_FX3SCPU = 522;
        /// <summary>
        /// Values of the project's add-unit-number setting. A value equal to
        /// GXW2FXVConvertType_CpuUnit selects the bus-not-used U/G table in the constructor.
        /// </summary>
        private const long GXW2FXVConvertType_CpuUnit = 1;
        private const long GXW2FXVConvertType_CpuBusUnit = 2;
        /// <summary>
        /// U-number rename table used by ConvertUnGn, picked in the constructor from the project's
        /// add-unit number. It stays unassigned if no Project root is found.
        /// </summary>
        private OtherDefs.ConvertTable[] m_UnGnCnvTable;
        /// <summary>
        /// Copied from the project in StartConvertFXV. ConvertS only rewrites S devices while this
        /// is true.
        /// </summary>
        private bool m_bSfcProgramUseFlag = false;
        /// <summary>
        /// Set by ConvertCommand whenever a table entry maps a command to OUT_SM4095. EndConvertFXV
        /// reports it to the caller.
        /// </summary>
        private bool m_bReplacedFlag = false;

        /// <summary>
        /// The byte constants below are div codes. They are compared with the second byte of a
        /// mid-code record or with the div code byte of an IL block.
        /// </summary>
        public const byte NOP = 2;
        public const byte KCLNST = 128;
        public const byte KCPIST = 129;
        public const byte KCNOTE = 130;
        public const byte KPOT1 = 60;
        public const byte KDSM = 145;
        public const byte KDSD = 169;
        public const byte KDRBL = 220;
        public const byte KDS = 152;
        public const byte KDTR = 153;
        public const byte KDLAB = 223;
        public const byte KPZZ = 246;
        public const byte KDG = 171;
        /// <summary>
        /// Div code ranges tested by ConvertILBlock. Values 50–106 go through ConvertCommand and
        /// 112–121 through ConvertExCommand. The rest of 0–127 is used as a command name unchanged,
        /// because the two narrow ranges are tested first.
        /// </summary>
        public const byte CMD_MIN = 0;
        public const byte CMD_MAX = 127;
        public const byte CNVCMD_MIN = 50;
        public const byte CNVCMD_MAX = 106;
        public const byte EXCMD_MIN = 112;
        public const byte EXCMD_MAX = 121;
        public const byte KPAGE = 50;
        public const byte KNOPLF = 56;
        public const byte KPEXE = 65;
        public const byte KCMP2 = 72;
        public const byte KDATRN = 75;
        public const byte KDAFWD = 76;
        public const byte KPROBR1 = 77;
        public const byte KASFT = 81;
        public const byte KREFF = 78;
        public const byte KDATDL = 83;
        public const byte KSTCT1 = 84;
        public const byte KBUFFM = 86;
        public const byte KSHOW = 87;
        public const byte KDBUG = 88;
        public const byte KCHRDL = 89;
        public const byte KSPFCT = 90;
        public const byte KCHAN = 92;
        public const byte KWATCH = 93;
        public const byte KPID = 94;
        public const byte KAROND = 95;
        public const byte KPROG = 96;
        public const byte KOTHER1 = 97;
        public const byte KFX = 99;
        public const byte KQN = 101;
        public const byte KSTCT2 = 106;
        public const byte KSFC = 108;
        public const byte KLS = 112;
        public const byte KLZ = 113;
        public const byte KLG = 114;
        public const byte KLLK = 115;
        public const byte KLLD = 116;
        public const byte KDM = 144;
        public const byte KDV = 148;
        public const byte KDD = 168;
        public const byte KDTC = 192;
        public const byte KDT = 193;
        public const byte KDTJ = 194;
        public const byte KDCC = 195;
        public const byte KDC = 196;
        public const byte KDCJ = 197;
        public const byte KDSTC = 198;
        public const byte KDST = 199;
        public const byte KDSTJ = 200;
        public const byte KDZ = 204;
        public const byte KDZR = 176;
        public const byte KDW = 180;
        public const byte KDP = 208;
        public const byte KDVI = 205;
        public const byte KDI = 209;
        public const byte KDK16 = 232;
        public const byte KDK32 = 233;
        public const byte KDH16 = 234;
        public const byte KDH32 = 235;
        public const byte KDE = 236;
        public const byte KDE2 = 237;
        public const byte ASTERISK = 42;
        /// <summary>
        /// Return codes of the conversion methods. SUCCESS (0) is also used throughout as a plain
        /// zero for indexes, counts and string.Compare results.
        /// </summary>
        public const int SUCCESS = 0;
        public const int ERROR_ILCONV_FAIL = 1;
        public const int ERROR_ILSIZE = 2;
        public const int ERROR_ARGUMENT = 3;
        /// <summary>
        /// Index bounds into OtherDefs.TCnvTable used for OUT timer suffixes. Indexes 0–45 give
        /// OUTH, 46–49 and 56–311 give OUTHS, and 50–55 add no suffix.
        /// </summary>
        public const int OUTHMax = 45;
        public const int OUTHSStMax = 49;
        public const int OUTStMax = 55;
        public const int OUTHSMax = 311;
        public const byte KOUT = 32;
        public const string CJ = "CJ";
        public const string STL = "STL";
        public const string DHSCS = "DHSCS";
        public const string RET = "RET";
        public const string GOEND = "GOEND";
        public const string P63 = "P63";
        public const string ADPRW = "ADPRW";
        public const string IVCK = "IVCK";
        public const string IVDR = "IVDR";
        public const string IVRD = "IVRD";
        public const string IVWR = "IVWR";
        public const string IVBWR = "IVBWR";
        public const string IVMC = "IVMC";
        public const string SD4095 = "SD4095";
        public const string SM4095 = "SM4095";
        public const string P4095 = "P4095";
        public const byte KDIVERGE = 77;
        /// <summary>
        /// Inclusive div code ranges (0–23, 64–71, 48–55, 104–111). They exempt the first regular
        /// instruction of a circuit block from the automatic LD SM400 that ConvertCircuitBlock
        /// would otherwise insert.
        /// </summary>
        public const byte LD_Start = 0;
        public const byte LD_End = 23;
        public const byte LDCmd_Start = 64;
        public const byte LDCmd_End = 71;
        public const byte WithOutLDCoil_Start = 48;
        public const byte WithOutLDCoil_End = 55;
        public const byte WithOutLDCmd_Start = 104;
        public const byte WithOutLDCmd_End = 111;
        /// <summary>
        /// Marker produced by ConvertCommand, ConvertExCommand and the DHSCS rule. SpConvertCmd and
        /// SpConvertCmdFXV expand it into command OUT with the single operand SM4095.
        /// </summary>
        public const string OUT_SM4095 = "OUT SM4095";

        /// <summary>
        /// Set by the caller. When it equals CPU_FX3SCPU, ConvertOneCmdList and ConvertT use the
        /// FX3S variants of the timer tables.
        /// </summary>
        public uint m_esPcType { get; set; }

        /// <summary>
        /// One timer-device label table per global label, filled in StartConvertFXV. For OUT
        /// instructions on labels, ConvertOneCmdList looks up the label name here.
        /// </summary>
        private List<Dictionary<string, string>> m_timeDevTbl = new List<Dictionary<string, string>>();
        /// <summary>
        /// Offset that DevUnitNumberPlus adds to unit-number constants. It defaults to 1 if the
        /// constructor cannot read the project setting.
        /// </summary>
        private long m_lAddUnitNumber = GXW2FXVConvertType_CpuUnit;
        /// <summary>
        /// Maps S devices to replacement text for ConvertS. It is loaded in StartConvertFXV and
        /// emptied in EndConvertFXV.
        /// </summary>
        private Dictionary<string, string> m_convertSteteDeviceMap = new Dictionary<string, string>();
        /// <summary>
        /// Commands replaced by OUT_SM4095 that also appear in OtherDefs.szGuideManualCmdList, each
        /// recorded once. EndConvertFXV returns them comma-joined.
        /// </summary>
        private List<string> m_listReplacedManualCmd = new List<string>();

        public CircuitBlockConverter(AbstractLabelDatabase ldb, Mileria.GXW3.Controller.ExternalData.Managed.CodeGeneratorAdapter.CodeGeneratorAdapter codeGeneratorAdapter, List<RangeDR> stListLocalDevRange, bool bUseLocalDev)
        {
            m_ldb = ldb;
            m_CodeGeneratorAdapter = codeGeneratorAdapter;
            m_iErrorCode = SUCCESS;
            // Both translators resolve names against the same label database.
            m_us2v = new UserStringToVariableTranslator(m_ldb);
            m_us2ce = new UserStringToCircuitElementTranslator(m_ldb);
            m_stListLocalDevRange = stListLocalDevRange;
            m_bUseLocalDev = bUseLocalDev;
            IRoot project = null;
            // The provider is disposed right after the lookup; the returned root reference is kept
            // and used afterwards.
            using (EntityProvider ep = new EntityProvider()) {
                project = ep.FindRoot("Project");
            }
            // Without a Project root, the add-unit number stays at its default and m_UnGnCnvTable
            // stays unassigned.
            if (null != project) {
                IProject pj = ((IElement)project).FindFirstDescendant(ProjectTypes.Project) as IProject;
                m_lAddUnitNumber = pj.GXW2FXVConvertAddUnitNumber;
                // Only the exact value GXW2FXVConvertType_CpuUnit (1) selects the bus-not-used
                // table; every other value, including 0, selects the bus-use table.
                if (GXW2FXVConvertType_CpuUnit == m_lAddUnitNumber) {
                    m_UnGnCnvTable = OtherDefs.BusNotUse_UnGnCnvTable;
                }
                else {
                    m_UnGnCnvTable = OtherDefs.BusUse_UnGnCnvTable;
                }
            }
        }

        /// <summary>
        /// Loads the per-project data that later conversions read: the timer label tables, the
        /// state device map and the SFC flag. It must run before Convert, or timer suffixes for
        /// labels and ConvertS replacements find empty tables.
        /// </summary>
        public virtual void StartConvertFXV()
        {
            IRoot project = null;
            using (EntityProvider ep = new EntityProvider()) {
                project = ep.FindRoot("Project");
            }
            if (null != project) {
                // Each global label adds its own dictionary, so a label name present in several of
                // them is resolved by the first table that contains it.
                IElement[] globalLabels = ((IElement)project).FindDescendants(ProjectTypes.GlobalLabel);
                if (null != globalLabels) {
                    foreach (IElement globalLabel in globalLabels) {
                        IGlobalLabel tmpGlobalLabel = (IGlobalLabel)globalLabel;
                        m_timeDevTbl.Add(tmpGlobalLabel.GetTimerDeviceLabelTable());
                    }
                }
                IProject tmpProject = ((IElement)project).FindFirstDescendant(ProjectTypes.Project) as IProject;
                m_convertSteteDeviceMap = tmpProject.GetGXW2FXVConvertStateDeviceTable();
                m_bSfcProgramUseFlag = tmpProject.GXW2FXVSfcProgramUsed;
            }
        }

        /// <summary>
        /// Releases what StartConvertFXV loaded and reports the replacement results through the ref
        /// parameters. For example, recorded commands A and B yield the string "A,B"; an empty list
        /// yields an empty string. m_bReplacedFlag and the recorded list themselves are not reset
        /// here.
        /// </summary>
        public virtual void EndConvertFXV(ref bool bReplacedFlag, ref string szReplacedManualCmd)
        {
            for (int i = 0; i < m_timeDevTbl.Count; i++) {
                // The dictionaries are cleared before the list itself is cleared.
                m_timeDevTbl.ElementAt(i).Clear();
            }
            m_timeDevTbl.Clear();
            m_convertSteteDeviceMap.Clear();
            bReplacedFlag = m_bReplacedFlag;
            szReplacedManualCmd = string.Join(",", m_listReplacedManualCmd);
        }

        /// <summary>
        /// Converts mid-code bytes from MidCodeStart up to MidCodeNext. A NOP run becomes one NOP
        /// entry. A record whose second byte is KCLNST becomes a statement. Any other record starts
        /// a circuit block that runs to MidCodeNext, minus trailing NOPs. Any failure, including a
        /// failed I-device parameter update, returns an empty list instead of a partial one.
        /// </summary>
        public virtual List<List<List<string>>> Convert(ConvertParam convParam)
        {
            List<List<List<string>>> szLst3CircuitBlk = new List<List<List<string>>>();
            m_iErrorCode = SUCCESS;
            m_iCodePage = convParam.CodePage;
            int nopNum = 0;
            int i = convParam.MidCodeStart;
            int codeEnd = 0;
            IHWInfoProvider hi;
            // Every method that needs it repeats this hardware-info query, and the result, isCpu,
            // selects between two sets of conversion rules.
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out hi);
            int isCpu = hi.GetSupportInfo(1, 7600);
            // m_szIDevice is created only on the first call where isCpu is 1, so ConvertI, which
            // only runs in that mode, always finds a list.
            if (1 == isCpu && false == m_bInit) {
                m_bInit = true;
                m_szIDevice = new List<string>();
            }
            while (i < convParam.MidCodeNext) {
                // A record is recognised as NOP when its leading byte equals NOP. Because that
                // leading byte is also the record length, each NOP advances i by 2. Example: three
                // NOP records in a row give nopNum 3 and one NOP entry.
                if (NOP == convParam.MidCode[i]) {
                    for (; i < convParam.MidCodeNext; i += convParam.MidCode[i]) {
                        if (NOP != convParam.MidCode[i]) {
                            break;
                        }
                        nopNum++;
                    }
                    ConvertNOP(nopNum, ref szLst3CircuitBlk);
                    nopNum = 0;
                }
                else {
                    // The first byte of a record is its length, so the statement covers exactly
                    // this record: codeEnd = i + length.
                    if (KCLNST == convParam.MidCode[i + 1]) {
                        codeEnd = i + convParam.MidCode[i];
                        m_iErrorCode = ConvertStatement(convParam.MidCode, i, codeEnd, ref szLst3CircuitBlk);
                    }
                    else {
                        // A non-statement record begins a circuit block that takes everything up
                        // to MidCodeNext.
                        codeEnd = convParam.MidCodeNext;
                        if (NOP == convParam.MidCode[codeEnd - 1]) {
                            // Walks codeEnd back over trailing records whose last byte is NOP,
                            // stepping by that byte. Those NOPs stay outside the block, so the
                            // outer loop, resuming at codeEnd, emits them as a NOP entry.
                            while (NOP == convParam.MidCode[codeEnd - 1]) {
                                codeEnd -= convParam.MidCode[codeEnd - 1];
                            }
                        }
                        m_iErrorCode = ConvertCircuitBlock(convParam.MidCode, i, codeEnd, ref szLst3CircuitBlk);
                    }
                    // A failed statement or block discards everything converted so far in this
                    // call.
                    if (SUCCESS != m_iErrorCode) {
                        szLst3CircuitBlk.Clear();
                        return szLst3CircuitBlk;
                    }
                    i = codeEnd;
                }
            }
            if (1 == isCpu) {
                if (!ConvertIDevice()) {
                    szLst3CircuitBlk.Clear();
                    return szLst3CircuitBlk;
                }
            }
            return szLst3CircuitBlk;
        }

        /// <summary>
        /// Adds one entry holding a single list: NOP tag, NOP count key, and the count as text,
        /// e.g. 3 becomes "3".
        /// </summary>
        protected virtual void ConvertNOP(int iNOPNum, ref List<List<List<string>>> szLst3CircuitBlk)
        {
            List<List<string>> szLst3OneComment = new List<List<string>>();
            List<string> szLstOneComment = new List<string>();
            szLstOneComment.Add(MilDef.NopTag);
            szLstOneComment.Add(MilDef.NopNumberKey);
            szLstOneComment.Add(iNOPNum.ToString());
            szLst3OneComment.Add(szLstOneComment);
            szLst3CircuitBlk.Add(szLst3OneComment);
        }

        /// <summary>
        /// Turns one statement record into a single-list entry: statement tag, text key, statement
        /// text, type key, type. The type is "s" when isCpu is 1 or the record's third byte is 1,
        /// and "i" otherwise. Only the first IL block, at offset 0, is read.
        /// </summary>
        protected virtual int ConvertStatement(byte[] midCode, int midCodeStart, int midCodeNext, ref List<List<List<string>>> szLst3CircuitBlk)
        {
            int iRetCode = SUCCESS;
            List<List<string>> szLst3OneStatement = new List<List<string>>();
            List<string> szLstOneStatement = new List<string>();
            IHWInfoProvider hi;
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out hi);
            int isCpu = hi.GetSupportInfo(1, 7600);
            string szType = "";
            if (1 == isCpu) {
                szType = "s";
            }
            else if (1 == midCode[midCodeStart + 2]) {
                szType = "s";
            }
            else {
                szType = "i";
            }
            // The whole record, from start to end, is handed to the adapter for IL conversion.
            int removeSize = midCodeNext - midCodeStart;
            int convertedILSize = SUCCESS;
            byte[] ILCode = null;
            if (!m_CodeGeneratorAdapter.ChangeILCode(midCode, midCodeStart, ref removeSize, ref ILCode, ref convertedILSize)) {
                iRetCode = ERROR_ILCONV_FAIL;
                return iRetCode;
            }
            BinaryReader ILBinReader = new BinaryReader(new MemoryStream(ILCode));
            BinaryReader midCodeBinReader = new BinaryReader(new MemoryStream(midCode));
            ILCodeBlock stILCodeBlock;
            iRetCode = GetILCodeBlock(ILBinReader, 0, out stILCodeBlock);
            if (SUCCESS != iRetCode) {
                return iRetCode;
            }
            // In this mode the record's fourth byte is a marker. When it equals ASTERISK, the
            // first character of the statement text is dropped, e.g. "*abc" becomes "abc".
            if (1 == isCpu) {
                midCodeBinReader.BaseStream.Seek(midCodeStart + 3, SeekOrigin.Begin);
                byte[] StManualFlag = midCodeBinReader.ReadBytes(1);
                if (ASTERISK == StManualFlag[0]) {
                    stILCodeBlock.szILCode = stILCodeBlock.szILCode.Remove(SUCCESS, 1);
                }
            }
            szLstOneStatement.Add(MilDef.StatementTag);
            szLstOneStatement.Add(MilDef.StatementTextKey);
            szLstOneStatement.Add(stILCodeBlock.szILCode);
            szLstOneStatement.Add(MilDef.StatementTypeKey);
            szLstOneStatement.Add(szType);
            szLst3OneStatement.Add(szLstOneStatement);
            szLst3CircuitBlk.Add(szLst3OneStatement);
            return iRetCode;
        }

        /// <summary>
        /// Builds one circuit block, with one command list per instruction, between midCodeStart
        /// and midCodeNext. NOP records inside the range are skipped. The adapter finds each
        /// instruction's end and produces its IL. The second byte of the instruction then selects
        /// pointer, PI statement/note, or ordinary command handling. The block is appended to the
        /// result only after every instruction succeeds, so a failure leaves no partial block.
        /// </summary>
        protected virtual int ConvertCircuitBlock(byte[] midCode, int midCodeStart, int midCodeNext, ref List<List<List<string>>> szLst3CircuitBlk)
        {
            int iRetCode = SUCCESS;
            List<List<string>> szLst3OneCircuitBlk = new List<List<string>>();
            List<string> szLstOneCmd;
            List<string> szLstAddLDCmd;
            int midCodeIndex = midCodeStart;
            int currentPos = SUCCESS;
            int nextPos = SUCCESS;
            short instructionStep = SUCCESS;
            int removeSize = SUCCESS;
            int convertedILSize = SUCCESS;
            bool isStlWithoutContact = false;
            // True until the first ordinary command of the block has been converted. It limits the
            // automatic LD SM400 to that first command.
            bool zzExist = true;
            while (midCodeIndex < midCodeNext) {
                currentPos = SUCCESS;
                nextPos = SUCCESS;
                instructionStep = SUCCESS;
                isStlWithoutContact = false;
                if (NOP == midCode[midCodeIndex]) {
                    midCodeIndex += midCode[midCodeIndex];
                    continue;
                }
                m_CodeGeneratorAdapter.SearchPcodeOneInstruction(midCode, SUCCESS, midCodeIndex, ref currentPos, ref nextPos, ref instructionStep);
                // The adapter converts exactly one instruction, from midCodeIndex up to nextPos.
                removeSize = nextPos - midCodeIndex;
                convertedILSize = SUCCESS;
                byte[] ILCode = null;
                if (!m_CodeGeneratorAdapter.ChangeILCode(midCode, midCodeIndex, ref removeSize, ref ILCode, ref convertedILSize)) {
                    iRetCode = ERROR_ILCONV_FAIL;
                    return iRetCode;
                }
                BinaryReader ILBinReader = new BinaryReader(new MemoryStream(ILCode));
                byte divCode = midCode[midCodeIndex + 1];
                if (KPOT1 == divCode) {
                    iRetCode = ConvertPointer(ILBinReader, out szLstOneCmd);
                    szLst3OneCircuitBlk.Add(szLstOneCmd);
                }
                else if (KCPIST == divCode || KCNOTE == divCode) {
                    iRetCode = ConvertPIandNote(ILBinReader, out szLstOneCmd, midCode[midCodeIndex + 1], midCode[midCodeIndex + 2]);
                    szLst3OneCircuitBlk.Add(szLstOneCmd);
                }
                else {
                    iRetCode = ConvertOneCmdList(ILBinReader, convertedILSize, out szLstOneCmd, out szLstAddLDCmd, isStlWithoutContact);
                    // For the block's first ordinary command, if ConvertOneCmdList added no LD and
                    // the div code lies outside 0–23, 64–71, 48–55 and 104–111 and is not KNOPLF,
                    // a list "LD SM400" is placed before the command.
                    if (true == zzExist && SUCCESS == szLstAddLDCmd.Count() && !(LD_Start <= midCode[midCodeIndex + 1] && LD_End >= midCode[midCodeIndex + 1]) && !(LDCmd_Start <= midCode[midCodeIndex + 1] && LDCmd_End >= midCode[midCodeIndex + 1]) && !(WithOutLDCoil_Start <= midCode[midCodeIndex + 1] && WithOutLDCoil_End >= midCode[midCodeIndex + 1]) && !(WithOutLDCmd_Start <= midCode[midCodeIndex + 1] && WithOutLDCmd_End >= midCode[midCodeIndex + 1]) && KNOPLF != midCode[midCodeIndex + 1]) {
                        szLstAddLDCmd.Add("LD");
                        szLstAddLDCmd.Add("SM400");
                    }
                    // A non-empty LD list always goes directly before the command it belongs to.
                    if (SUCCESS != szLstAddLDCmd.Count()) {
                        szLst3OneCircuitBlk.Add(szLstAddLDCmd);
                    }
                    szLst3OneCircuitBlk.Add(szLstOneCmd);
                    zzExist = false;
                }
                // The error check comes after the list is added to the local block, but a failure
                // returns before that block reaches szLst3CircuitBlk.
                if (SUCCESS != iRetCode) {
                    return iRetCode;
                }
                midCodeIndex = nextPos;
            }
            szLst3CircuitBlk.Add(szLst3OneCircuitBlk);
            return iRetCode;
        }

        /// <summary>
        /// Builds a PI statement or note list: tag, text key, text, type key, type. ucKbnCode is
        /// the record's second byte and ucStepNum its third. Any other code returns ERROR_ARGUMENT
        /// with an empty list. The type rule matches ConvertStatement: "s" when isCpu is 1 or
        /// ucStepNum is 1, otherwise "i".
        /// </summary>
        protected virtual int ConvertPIandNote(BinaryReader ILBinReader, out List<string> szLstOneCmd, byte ucKbnCode, byte ucStepNum)
        {
            IHWInfoProvider hi;
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out hi);
            int isCpu = hi.GetSupportInfo(1, 7600);
            szLstOneCmd = new List<string>();
            if (KCPIST != ucKbnCode && KCNOTE != ucKbnCode) {
                return ERROR_ARGUMENT;
            }
            int iRetCode = SUCCESS;
            string szMilTag = "";
            string szStatementType = "";
            if (KCPIST == ucKbnCode) {
                szMilTag = MilDef.PIStatementTag;
            }
            else {
                szMilTag = MilDef.NoteTag;
            }
            if (1 == isCpu) {
                szStatementType = "s";
            }
            else if (1 == ucStepNum) {
                szStatementType = "s";
            }
            else {
                szStatementType = "i";
            }
            ILCodeBlock stILCodeBlock;
            iRetCode = GetILCodeBlock(ILBinReader, 0, out stILCodeBlock);
            if (SUCCESS != iRetCode) {
                return iRetCode;
            }
            // A leading '*' is removed only in isCpu mode, e.g. "*note" becomes "note"; text
            // without it is kept.
            if (1 == isCpu) {
                string pattern = "^[*]";
                if (Regex.Match(stILCodeBlock.szILCode, pattern).Success) {
                    stILCodeBlock.szILCode = stILCodeBlock.szILCode.Remove(SUCCESS, 1);
                }
            }
            szLstOneCmd.Add(szMilTag);
            szLstOneCmd.Add(MilDef.StatementTextKey);
            szLstOneCmd.Add(stILCodeBlock.szILCode);
            szLstOneCmd.Add(MilDef.StatementTypeKey);
            szLstOneCmd.Add(szStatementType);
            return iRetCode;
        }

        protected virtual int ConvertPointer(BinaryReader ILBinReader, out List<string> szLstOneCmd)
        {
            IHWInfoProvider hi;
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out hi);
            int isCpu = hi.GetSupportInfo(1, 7600);
            szLstOneCmd = new List<string>();
            int iRetCode = SUCCESS;
            string szMilTag = "__pointer";
            ILCodeBlock stILCodeBlock;
            iRetCode = GetILCodeBlock(ILBinReader, 0, out stILCodeBlock);
            if (SUCCESS != iRetCode) {
                return iRetCode;
            }
            if (KDLAB == stILCodeBlock.ucDivCode) {
                stILCodeBlock.szILCode = stILCodeBlock.szILCode.Remove(SUCCESS, 1);
            }
            if (KDP == stILCodeBlock.ucDivCode && 1 != isCpu) {
                stILCodeBlock.szILCode = ConvertLocalPointerDevice(stILCodeBlock.ucDivCode, stILCodeBlock.szILCode);
            }
            if (1 == isCpu && KDI == stILCodeBlock.ucDivCode) {
                stILCodeBlock.szILCode = ConvertI(stILCodeBlock.ucDivCode, stILCodeBlock.szILCode);
            }
            szLstOneCmd.Add(szMilTag);
            szLstOneCmd.Add(stILCodeBlock.szILCode);
            return iRetCode;
        }

        /// <summary>
        /// Reads one block at iStartOffset. The layout is a size byte, a div code byte, size-3
        /// bytes of text, then one skipped byte, leaving the reader at the next block. Example:
        /// size 7 gives 4 text bytes, and the reader ends 7 bytes after the start. A size below 3
        /// makes ReadBytes throw ArgumentOutOfRangeException, and reading past the end throws
        /// EndOfStreamException; both return ERROR_ILSIZE.
        /// </summary>
        protected virtual int GetILCodeBlock(BinaryReader ILBinReader, int iStartOffset, out ILCodeBlock stILCodeBlock)
        {
            stILCodeBlock = new ILCodeBlock();
            ILBinReader.BaseStream.Seek(iStartOffset, SeekOrigin.Begin);
            try {
                stILCodeBlock.ucSize = ILBinReader.ReadByte();
                stILCodeBlock.ucDivCode = ILBinReader.ReadByte();
                stILCodeBlock.szILCode = Encoding.GetEncoding(m_iCodePage).GetString(ILBinReader.ReadBytes(stILCodeBlock.ucSize - 3));
                ILBinReader.BaseStream.Seek(1, SeekOrigin.Current);
            }
            catch (EndOfStreamException) {
                return ERROR_ILSIZE;
            }
            catch (ArgumentOutOfRangeException) {
                return ERROR_ILSIZE;
            }
            return SUCCESS;
        }

        /// <summary>
        /// Decodes the IL blocks of one instruction, within ILCodeSize bytes. ConvertILBlock either
        /// sets the command name or appends an operand. In isCpu mode, mode-specific rewrites run
        /// after each block. The SpConvertCmd variant then adjusts the whole command, and finally
        /// the name is inserted at index 0. szLstAddLDCmd returns an LD SM400 that must precede the
        /// command. bZZExist turns ZZ into LZ in operands with div codes KDD, KDZR and KDW.
        /// </summary>
        protected virtual int ConvertOneCmdList(BinaryReader ILBinReader, int ILCodeSize, out List<string> szLstOneCmd, out List<string> szLstAddLDCmd, bool bZZExist)
        {
            int iRetCode = SUCCESS;
            int ILCodepos = SUCCESS;
            string szCmdIL = "";
            ILCodeBlock stILCodeBlock = new ILCodeBlock();
            szLstOneCmd = new List<string>();
            szLstAddLDCmd = new List<string>();
            IHWInfoProvider hi;
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out hi);
            int isCpu = hi.GetSupportInfo(1, 7600);
            OtherDefs.ConvertTable[] VCnvTable_Tmp;
            string pattern1 = @"V\d{1}";
            string pattern = @"T\d{3}";
            string patternFX3S = @"T\d{2,3}";
            VCnvTable_Tmp = OtherDefs.VCnvTable;
            while (ILCodepos < ILCodeSize) {
                stILCodeBlock.ucSize = 0;
                stILCodeBlock.ucDivCode = 0;
                stILCodeBlock.szILCode = "";
                // The reader already stands at the next block because GetILCodeBlock skips the
                // trailing byte. A zero size byte therefore ends the instruction early.
                // GetILCodeBlock then seeks back to ILCodepos to read the block itself.
                if (SUCCESS == ILBinReader.ReadByte()) {
                    break;
                }
                iRetCode = GetILCodeBlock(ILBinReader, ILCodepos, out stILCodeBlock);
                if (SUCCESS != iRetCode) {
                    return iRetCode;
                }
                if (bZZExist) {
                    switch (stILCodeBlock.ucDivCode) {
                    case KDD:
                    case KDZR:
                    case KDW:
                        stILCodeBlock.szILCode = stILCodeBlock.szILCode.Replace("ZZ", "LZ");
                        break;
                    default:
                        break;
                    }
                }
                // ILCodeBlock is a struct passed by value. Rewrites inside ConvertILBlock do not
                // change stILCodeBlock here, so the checks below see the raw block text.
                ConvertILBlock(ref szLstOneCmd, stILCodeBlock, ref szCmdIL);
                ILCodepos += stILCodeBlock.ucSize;
                if (1 == isCpu) {
                    // The STL command block comes first with no operands yet, so bIsStl is only
                    // set once an operand block follows STL. The flag is then read by the next
                    // instruction's first block.
                    if (STL == szCmdIL && SUCCESS != szLstOneCmd.Count() && !bIsStl) {
                        bIsStl = true;
                    }
                    else if (bIsStl && SUCCESS == szLstOneCmd.Count()) {
                        for (int i = SUCCESS; i < OtherDefs.szStlWithoutContact.Length; i++) {
                            if (SUCCESS == string.Compare(szCmdIL, OtherDefs.szStlWithoutContact[i])) {
                                bIsStl = false;
                                break;
                            }
                            else if (i + 1 == OtherDefs.szStlWithoutContact.Length) {
                                szLstAddLDCmd.Add("LD");
                                szLstAddLDCmd.Add("SM400");
                                bIsStl = false;
                            }
                        }
                        if (STL == szCmdIL) {
                            bIsStl = true;
                        }
                    }
                    // DHSCS whose third operand is exactly P4095, for example after ConvertI fell
                    // back to P4095, is turned into the OUT_SM4095 marker. The SpConvertCmdFXV
                    // variant later turns that into OUT SM4095.
                    if (DHSCS == szCmdIL && 3 == szLstOneCmd.Count() && P4095 == szLstOneCmd[2]) {
                        szCmdIL = OUT_SM4095;
                    }
                    // This runs after every block, so SM4095 is appended as soon as the operand
                    // count reaches five for ADPRW/IVMC, or four for the IV commands listed below.
                    if (ADPRW == szCmdIL || IVMC == szCmdIL) {
                        if (5 == szLstOneCmd.Count()) {
                            szLstOneCmd.Add(SM4095);
                        }
                    }
                    if (IVCK == szCmdIL || IVDR == szCmdIL || IVRD == szCmdIL || IVWR == szCmdIL || IVBWR == szCmdIL) {
                        if (4 == szLstOneCmd.Count()) {
                            szLstOneCmd.Add(SM4095);
                        }
                    }
                    // For commands listed in szUnitNumberPlus, only the first operand is changed,
                    // and only when it is a K or H constant (KDK16, KDH16, KDK32, KDH32).
                    // DevUnitNumberPlus then adds the unit-number offset.
                    for (int i = SUCCESS; i < OtherDefs.szUnitNumberPlus.Length; i++) {
                        if (SUCCESS == string.Compare(szCmdIL, OtherDefs.szUnitNumberPlus[i])) {
                            if (1 != szLstOneCmd.Count() || stILCodeBlock.ucDivCode != KDK16 && stILCodeBlock.ucDivCode != KDH16 && stILCodeBlock.ucDivCode != KDK32 && stILCodeBlock.ucDivCode != KDH32) {
                                break;
                            }
                            szLstOneCmd[SUCCESS] = DevUnitNumberPlus(stILCodeBlock);
                            break;
                        }
                    }
                    // Every operand seen so far is rescanned after each block. The first V plus
                    // one digit inside an operand is replaced through VCnvTable, searched from the
                    // end, and operands from label blocks are exempt.
                    for (int index = SUCCESS; index < szLstOneCmd.Count(); index++) {
                        if (szLstOneCmd[index].Contains("V") && KDLAB != stILCodeBlock.ucDivCode) {
                            Match currentMatch = Regex.Match(szLstOneCmd[index], pattern1);
                            if (currentMatch.Success) {
                                for (int j = VCnvTable_Tmp.Length - 1; j >= SUCCESS; j--) {
                                    if (string.Equals(currentMatch.Value, VCnvTable_Tmp[j].szPreCnvIL)) {
                                        szLstOneCmd[index] = szLstOneCmd[index].Replace(currentMatch.Value, VCnvTable_Tmp[j].szAftCnvIL);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // OUT gets a suffix chosen from the raw timer operand. For FX3S, a T with 2–3
                    // digits found in TCnvTable_FX3S gives OUTHS. Otherwise the index of T plus 3
                    // digits in TCnvTable decides, e.g. a match at index 47 gives OUTHS and one at
                    // 52 gives nothing. After a suffix is added the name is no longer "OUT", so
                    // later operands cannot add another.
                    if ("OUT" == szCmdIL && KDLAB != stILCodeBlock.ucDivCode) {
                        if (CPU_FX3SCPU == m_esPcType) {
                            Match currentMatch = Regex.Match(stILCodeBlock.szILCode, patternFX3S);
                            if (currentMatch.Success) {
                                for (int j = 0; j < OtherDefs.TCnvTable_FX3S.Length; j++) {
                                    if (string.Equals(currentMatch.Value, OtherDefs.TCnvTable_FX3S[j])) {
                                        szCmdIL += "HS";
                                        break;
                                    }
                                }
                            }
                        }
                        else {
                            Match currentMatch = Regex.Match(stILCodeBlock.szILCode, pattern);
                            if (currentMatch.Success) {
                                for (int j = 0; j < OtherDefs.TCnvTable.Length; j++) {
                                    if (string.Equals(currentMatch.Value, OtherDefs.TCnvTable[j])) {
                                        if (j >= 0 && j <= OUTHMax) {
                                            szCmdIL += "H";
                                            break;
                                        }
                                        else if (j > OUTHMax && j <= OUTHSStMax) {
                                            szCmdIL += "HS";
                                            break;
                                        }
                                        else if (j > OUTStMax && j <= OUTHSMax) {
                                            szCmdIL += "HS";
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if ("OUT" == szCmdIL) {
                        string tmpUserInputTimerDevice = stILCodeBlock.szILCode.Substring(1);
                        for (int i = 0; i < m_timeDevTbl.Count; i++) {
                            if (m_timeDevTbl.ElementAt(i).ContainsKey(tmpUserInputTimerDevice)) {
                                if (CPU_FX3SCPU == m_esPcType) {
                                    Match currentMatch = Regex.Match(m_timeDevTbl.ElementAt(i)[tmpUserInputTimerDevice], patternFX3S);
                                    if (currentMatch.Success) {
                                        for (int j = 0; j < OtherDefs.TCnvTable_FX3S.Length; j++) {
                                            if (string.Equals(currentMatch.Value, OtherDefs.TCnvTable_FX3S[j])) {
                                                szCmdIL += "HS";
                                                break;
                                            }
                                        }
                                    }
                                    break;
                                }
                                else {
                                    Match currentMatch = Regex.Match(m_timeDevTbl.ElementAt(i)[tmpUserInputTimerDevice], pattern);
                                    if (currentMatch.Success) {
                                        for (int j = 0; j < OtherDefs.TCnvTable.Length; j++) {
                                            if (string.Equals(currentMatch.Value, OtherDefs.TCnvTable[j])) {
                                                if (j >= 0 && j <= OUTHMax) {
                                                    szCmdIL += "H";
                                                    break;
                                                }
                                                else if (j > OUTHMax && j <= OUTHSStMax) {
                                                    szCmdIL += "HS";
                                                    break;
                                                }
                                                else if (j > OUTStMax && j <= OUTHSMax) {
                                                    szCmdIL += "HS";
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // Whole-command rewrites run after all blocks, so they see the complete operand list
            // and the final command name, for example OUTH.
            if (1 == isCpu) {
                SpConvertCmdFXV(ref szLstOneCmd, ref szLstAddLDCmd, ref szCmdIL);
            }
            else {
                SpConvertCmd(ref szLstOneCmd, ref szLstAddLDCmd, ref szCmdIL);
            }
            szLstOneCmd.Insert(SUCCESS, szCmdIL);
            return iRetCode;
        }

        /// <summary>
        /// Classifies one IL block by div code. Command codes set szCmdIL, possibly through
        /// ConvertCommand or ConvertExCommand. Every other code appends one operand, after device
        /// renames that mostly depend on isCpu. A KDP block can instead change szCmdIL: CJ P63
        /// becomes GOEND and adds no operand.
        /// </summary>
        protected virtual void ConvertILBlock(ref List<string> szLstOneCmd, ILCodeBlock stILCodeBlock, ref string szCmdIL)
        {
            IHWInfoProvider hi;
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out hi);
            int isCpu = hi.GetSupportInfo(1, 7600);
            if (CNVCMD_MIN <= stILCodeBlock.ucDivCode && CNVCMD_MAX >= stILCodeBlock.ucDivCode) {
                stILCodeBlock.szILCode = ConvertCommand(stILCodeBlock.ucDivCode, stILCodeBlock.szILCode);
                szCmdIL = stILCodeBlock.szILCode;
            }
            else if (EXCMD_MIN <= stILCodeBlock.ucDivCode && EXCMD_MAX >= stILCodeBlock.ucDivCode) {
                stILCodeBlock.szILCode = ConvertExCommand(stILCodeBlock.ucDivCode, stILCodeBlock.szILCode);
                szCmdIL = stILCodeBlock.szILCode;
            }
            else if (CMD_MIN <= stILCodeBlock.ucDivCode && CMD_MAX >= stILCodeBlock.ucDivCode) {
                // In isCpu mode, RET and STL also pass through ConvertCommand, so a table for
                // their div code can rename them. Other command names in 0–127 are kept as they
                // are.
                if (1 == isCpu) {
                    if (RET == stILCodeBlock.szILCode || STL == stILCodeBlock.szILCode) {
                        stILCodeBlock.szILCode = ConvertCommand(stILCodeBlock.ucDivCode, stILCodeBlock.szILCode);
                        szCmdIL = stILCodeBlock.szILCode;
                    }
                    else {
                        szCmdIL = stILCodeBlock.szILCode;
                    }
                }
                else {
                    szCmdIL = stILCodeBlock.szILCode;
                }
            }
            else if (KDSD == stILCodeBlock.ucDivCode || KDSM == stILCodeBlock.ucDivCode) {
                stILCodeBlock.szILCode = ConvertSMSD(stILCodeBlock.ucDivCode, stILCodeBlock.szILCode);
                szLstOneCmd.Add(stILCodeBlock.szILCode);
            }
            else if (KDLAB == stILCodeBlock.ucDivCode) {
                // Label operands drop their first character in both modes.
                stILCodeBlock.szILCode = stILCodeBlock.szILCode.Remove(SUCCESS, 1);
                szLstOneCmd.Add(stILCodeBlock.szILCode);
            }
            else if (KDTR == stILCodeBlock.ucDivCode || KDS == stILCodeBlock.ucDivCode || KDRBL == stILCodeBlock.ucDivCode) {
                if (1 == isCpu) {
                    if (KDS == stILCodeBlock.ucDivCode) {
                        stILCodeBlock.szILCode = ConvertS(stILCodeBlock.ucDivCode, stILCodeBlock.szILCode, szCmdIL);
                        szLstOneCmd.Add(stILCodeBlock.szILCode);
                    }
                    else {
                        // In isCpu mode, KDTR and KDRBL operands are replaced entirely: with
                        // SD4095 when the text contains 'K', otherwise with SM4095. KDS goes
                        // through ConvertS, which also receives the current command name.
                        int Ksymbol = stILCodeBlock.szILCode.IndexOf('K');
                        if (-1 == Ksymbol) {
                            szLstOneCmd.Add(SM4095);
                        }
                        else {
                            szLstOneCmd.Add(SD4095);
                        }
                    }
                }
                else {
                    szLstOneCmd.Add(stILCodeBlock.szILCode);
                }
            }
            else if ((KDM == stILCodeBlock.ucDivCode || KDV == stILCodeBlock.ucDivCode || KDD == stILCodeBlock.ucDivCode || KDTJ == stILCodeBlock.ucDivCode || KDCJ == stILCodeBlock.ucDivCode || KDSTJ == stILCodeBlock.ucDivCode) && true == m_bUseLocalDev) {
                if (1 == isCpu) {
                    if (KDM == stILCodeBlock.ucDivCode) {
                        stILCodeBlock.szILCode = ConvertM(stILCodeBlock.ucDivCode, stILCodeBlock.szILCode);
                        szLstOneCmd.Add(stILCodeBlock.szILCode);
                    }
                    else if (KDD == stILCodeBlock.ucDivCode) {
                        stILCodeBlock.szILCode = ConvertD(stILCodeBlock.ucDivCode, stILCodeBlock.szILCode);
                        szLstOneCmd.Add(stILCodeBlock.szILCode);
                    }
                    else if (KDCJ == stILCodeBlock.ucDivCode) {
                        stILCodeBlock.szILCode = ConvertC(stILCodeBlock.ucDivCode, stILCodeBlock.szILCode);
                        szLstOneCmd.Add(stILCodeBlock.szILCode);
                    }
                    else if (KDTJ == stILCodeBlock.ucDivCode) {
                        stILCodeBlock.szILCode = ConvertT(stILCodeBlock.ucDivCode, stILCodeBlock.szILCode);
                        szLstOneCmd.Add(stILCodeBlock.szILCode);
                    }
                    else {
                        szLstOneCmd.Add(stILCodeBlock.szILCode);
                    }
                }
                else {
                    stILCodeBlock.szILCode = ConvertLocalDevice(stILCodeBlock.ucDivCode, stILCodeBlock.szILCode);
                    szLstOneCmd.Add(stILCodeBlock.szILCode);
                }
            }
            else if (KDP == stILCodeBlock.ucDivCode) {
                if (1 == isCpu) {
                    // A conditional jump to P63 becomes the command GOEND with no operand. Other
                    // pointers are kept unchanged in isCpu mode.
                    if (CJ == szCmdIL && P63 == stILCodeBlock.szILCode) {
                        szCmdIL = GOEND;
                    }
                    else {
                        szLstOneCmd.Add(stILCodeBlock.szILCode);
                    }
                }
                else {
                    stILCodeBlock.szILCode = ConvertLocalPointerDevice(stILCodeBlock.ucDivCode, stILCodeBlock.szILCode);
                    szLstOneCmd.Add(stILCodeBlock.szILCode);
                }
            }
            else if (KDG == stILCodeBlock.ucDivCode) {
                // U operands go through ConvertUnGn in isCpu mode. Otherwise G numbers of 10000
                // and above under U3E0–U3E3 are rewritten.
                if (1 == isCpu) {
                    stILCodeBlock.szILCode = ConvertUnGn(stILCodeBlock.ucDivCode, stILCodeBlock.szILCode);
                    szLstOneCmd.Add(stILCodeBlock.szILCode);
                }
                else {
                    stILCodeBlock.szILCode = ConvertU3EnG10000Over(stILCodeBlock.ucDivCode, stILCodeBlock.szILCode);
                    szLstOneCmd.Add(stILCodeBlock.szILCode);
                }
            }
            else {
                if (1 == isCpu) {
                    if (KDCC == stILCodeBlock.ucDivCode || KDC == stILCodeBlock.ucDivCode || KDCJ == stILCodeBlock.ucDivCode) {
                        stILCodeBlock.szILCode = ConvertC(stILCodeBlock.ucDivCode, stILCodeBlock.szILCode);
                        szLstOneCmd.Add(stILCodeBlock.szILCode);
                    }
                    else if (KDVI == stILCodeBlock.ucDivCode) {
                        stILCodeBlock.szILCode = ConvertV(stILCodeBlock.ucDivCode, stILCodeBlock.szILCode);
                        szLstOneCmd.Add(stILCodeBlock.szILCode);
                    }
                    else if (KDI == stILCodeBlock.ucDivCode) {
                        stILCodeBlock.szILCode = ConvertI(stILCodeBlock.ucDivCode, stILCodeBlock.szILCode);
                        szLstOneCmd.Add(stILCodeBlock.szILCode);
                    }
                    else if (KDTC == stILCodeBlock.ucDivCode || KDT == stILCodeBlock.ucDivCode || KDTJ == stILCodeBlock.ucDivCode) {
                        stILCodeBlock.szILCode = ConvertT(stILCodeBlock.ucDivCode, stILCodeBlock.szILCode);
                        szLstOneCmd.Add(stILCodeBlock.szILCode);
                    }
                    else if (KDM == stILCodeBlock.ucDivCode) {
                        stILCodeBlock.szILCode = ConvertM(stILCodeBlock.ucDivCode, stILCodeBlock.szILCode);
                        szLstOneCmd.Add(stILCodeBlock.szILCode);
                    }
                    else if (KDD == stILCodeBlock.ucDivCode) {
                        stILCodeBlock.szILCode = ConvertD(stILCodeBlock.ucDivCode, stILCodeBlock.szILCode);
                        szLstOneCmd.Add(stILCodeBlock.szILCode);
                    }
                    else {
                        szLstOneCmd.Add(stILCodeBlock.szILCode);
                    }
                }
                else {
                    szLstOneCmd.Add(stILCodeBlock.szILCode);
                }
            }
        }

        /// <summary>
        /// Whole-command rewrites used when isCpu is not 1. OUT/OUTH/RST are re-parsed, and when
        /// the parsed operator text is not "c" the name becomes that text. DI, EI, COM and COMP
        /// request LD SM400. CCOM and CCOMP are renamed. The OUT_SM4095 marker becomes OUT SM4095.
        /// NOPLF loses its operands. Read/write commands get a string operand put in double quotes.
        /// </summary>
        protected virtual void SpConvertCmd(ref List<string> szLstOneCmd, ref List<string> szLstAddLDCmd, ref string szCmdIL)
        {
            // Operand count taken before any change. The quoting cases use it to skip commands
            // with too few operands.
            int beforeCnvParamCount = szLstOneCmd.Count();
            switch (szCmdIL) {
            case "OUT":
            case "OUTH":
            case "RST":
                {
                    String strOneCmd = "";
                    // Builds "CMD op1 op2 ..." with single spaces, e.g. "OUT T5 K10", for the
                    // translator.
                    foreach (String curr in szLstOneCmd) strOneCmd = strOneCmd + " " + curr;
                    CircuitElement currCe = m_us2ce.Translate(szCmdIL + strOneCmd);
                    if (currCe.Operator.Text != "c") {
                        szCmdIL = currCe.Operator.Text;
                    }
                    break;
                }
            case "DI":
            case "EI":
            case "COM":
            case "COMP":
                szLstAddLDCmd.Add("LD");
                szLstAddLDCmd.Add("SM400");
                break;
            case "CCOM":
                szCmdIL = "COM";
                break;
            case "CCOMP":
                szCmdIL = "COMP";
                break;
            case OUT_SM4095:
                szLstOneCmd.Clear();
                szLstOneCmd.Add(SM4095);
                szCmdIL = "OUT";
                break;
            case "NOPLF":
                szLstOneCmd.Clear();
                break;
            case "GP.READ":
            case "JP.READ":
            case "J.ZNRD":
            case "JP.ZNRD":
            case "J.ZNWR":
            case "JP.ZNWR":
            case "D.DDRD":
            case "DP.DDRD":
                // Quotes operand 2 unless it already starts with a double quote: the quoted copy
                // is inserted at 2 and the original, pushed to 3, is removed. Example: [a, b, X,
                // c] becomes [a, b, "X", c]. Already quoted text is just duplicated and removed
                // again, which leaves the list unchanged.
                if (3 <= beforeCnvParamCount) {
                    if ('\"' != szLstOneCmd.ElementAt(2).First()) {
                        szLstOneCmd.Insert(2, "\"" + szLstOneCmd.ElementAt(2) + "\"");
                    }
                    else {
                        szLstOneCmd.Insert(2, szLstOneCmd.ElementAt(2));
                    }
                    szLstOneCmd.RemoveAt(3);
                }
                break;
            case "GP.SREAD":
            case "JP.SREAD":
                if (5 <= beforeCnvParamCount) {
                    if ('\"' != szLstOneCmd.ElementAt(2).First()) {
                        szLstOneCmd.Insert(2, "\"" + szLstOneCmd.ElementAt(2) + "\"");
                    }
                    else {
                        szLstOneCmd.Insert(2, szLstOneCmd.ElementAt(2));
                    }
                    // With six operands, original operand 5 sits at index 6 after the first insert
                    // and is quoted the same way. Example: [o0,o1,o2,o3,o4,o5] becomes
                    // [o0,o1,"o2",o3,o4,"o5"].
                    if (6 == beforeCnvParamCount) {
                        if ('\"' != szLstOneCmd.ElementAt(6).First()) {
                            szLstOneCmd.Insert(6, "\"" + szLstOneCmd.ElementAt(6) + "\"");
                        }
                        else {
                            szLstOneCmd.Insert(6, szLstOneCmd.ElementAt(6));
                        }
                        szLstOneCmd.RemoveAt(7);
                    }
                    szLstOneCmd.RemoveAt(3);
                }
                break;
            case "GP.WRITE":
            case "JP.WRITE":
            case "D.DDWR":
            case "DP.DDWR":
                // Same quoting, applied to operand 3.
                if (4 <= beforeCnvParamCount) {
                    if ('\"' != szLstOneCmd.ElementAt(3).First()) {
                        szLstOneCmd.Insert(3, "\"" + szLstOneCmd.ElementAt(3) + "\"");
                    }
                    else {
                        szLstOneCmd.Insert(3, szLstOneCmd.ElementAt(3));
                    }
                    szLstOneCmd.RemoveAt(4);
                }
                break;
            case "GP.SWRITE":
            case "JP.SWRITE":
                if (5 <= beforeCnvParamCount) {
                    if ('\"' != szLstOneCmd.ElementAt(3).First()) {
                        szLstOneCmd.Insert(3, "\"" + szLstOneCmd.ElementAt(3) + "\"");
                    }
                    else {
                        szLstOneCmd.Insert(3, szLstOneCmd.ElementAt(3));
                    }
                    // With six operands, original operand 5 is also quoted. Example:
                    // [o0,o1,o2,o3,o4,o5] becomes [o0,o1,o2,"o3",o4,"o5"].
                    if (6 == beforeCnvParamCount) {
                        if ('\"' != szLstOneCmd.ElementAt(6).First()) {
                            szLstOneCmd.Insert(6, "\"" + szLstOneCmd.ElementAt(6) + "\"");
                        }
                        else {
                            szLstOneCmd.Insert(6, szLstOneCmd.ElementAt(6));
                        }
                        szLstOneCmd.RemoveAt(7);
                    }
                    szLstOneCmd.RemoveAt(4);
                }
                break;
            default:
                break;
            }
        }

        /// <summary>
        /// The isCpu counterpart of SpConvertCmd. It also re-parses OUTHS. The quoting steps run
        /// without checking operand counts. ERREAD and ERWRITE get a "?" operand appended, and
        /// ERINIT's operands are replaced by a single "?".
        /// </summary>
        protected virtual void SpConvertCmdFXV(ref List<string> szLstOneCmd, ref List<string> szLstAddLDCmd, ref string szCmdIL)
        {
            switch (szCmdIL) {
            case "OUT":
            case "OUTHS":
            case "OUTH":
            case "RST":
                {
                    String strOneCmd = "";
                    foreach (String cmd in szLstOneCmd) strOneCmd = strOneCmd + " " + cmd;
                    CircuitElement currCe = m_us2ce.Translate(szCmdIL + strOneCmd);
                    if (currCe.Operator.Text != "c") {
                        szCmdIL = currCe.Operator.Text;
                    }
                    break;
                }
            case "DI":
            case "EI":
            case "COM":
            case "COMP":
                szLstAddLDCmd.Add("LD");
                szLstAddLDCmd.Add("SM400");
                break;
            case "CCOM":
                szCmdIL = "COM";
                break;
            case "CCOMP":
                szCmdIL = "COMP";
                break;
            case OUT_SM4095:
                szLstOneCmd.Clear();
                szLstOneCmd.Add(SM4095);
                szCmdIL = "OUT";
                break;
            case "NOPLF":
                szLstOneCmd.Clear();
                break;
            case "GP.READ":
            case "JP.READ":
            case "J.ZNRD":
            case "JP.ZNRD":
            case "J.ZNWR":
            case "JP.ZNWR":
            case "D.DDRD":
            case "DP.DDRD":
                // Quoting of operand 2 by insert-then-remove, as in SpConvertCmd. At least three
                // operands are needed.
                if ('\"' != szLstOneCmd.ElementAt(2).First()) {
                    szLstOneCmd.Insert(2, "\"" + szLstOneCmd.ElementAt(2) + "\"");
                }
                else {
                    szLstOneCmd.Insert(2, szLstOneCmd.ElementAt(2));
                }
                szLstOneCmd.RemoveAt(3);
                break;
            case "GP.SREAD":
            case "JP.SREAD":
                // Quotes original operands 2 and 5. After the first insert, original operand 5
                // sits at index 6, and removing 7 and then 3 drops the unquoted copies.
                if ('\"' != szLstOneCmd.ElementAt(2).First()) {
                    szLstOneCmd.Insert(2, "\"" + szLstOneCmd.ElementAt(2) + "\"");
                }
                else {
                    szLstOneCmd.Insert(2, szLstOneCmd.ElementAt(2));
                }
                if ('\"' != szLstOneCmd.ElementAt(6).First()) {
                    szLstOneCmd.Insert(6, "\"" + szLstOneCmd.ElementAt(6) + "\"");
                }
                else {
                    szLstOneCmd.Insert(6, szLstOneCmd.ElementAt(6));
                }
                szLstOneCmd.RemoveAt(7);
                szLstOneCmd.RemoveAt(3);
                break;
            case "GP.WRITE":
            case "JP.WRITE":
            case "D.DDWR":
            case "DP.DDWR":
                // Quoting of operand 3 by insert-then-remove. At least four operands are needed.
                if ('\"' != szLstOneCmd.ElementAt(3).First()) {
                    szLstOneCmd.Insert(3, "\"" + szLstOneCmd.ElementAt(3) + "\"");
                }
                else {
                    szLstOneCmd.Insert(3, szLstOneCmd.ElementAt(3));
                }
                szLstOneCmd.RemoveAt(4);
                break;
            case "GP.SWRITE":
            case "JP.SWRITE":
                // Quotes original operands 3 and 5. After the insert at 3, original operand 5 sits
                // at 6, and removing 7 and then 4 drops the unquoted copies.
                if ('\"' != szLstOneCmd.ElementAt(3).First()) {
                    szLstOneCmd.Insert(3, "\"" + szLstOneCmd.ElementAt(3) + "\"");
                }
                else {
                    szLstOneCmd.Insert(3, szLstOneCmd.ElementAt(3));
                }
                if ('\"' != szLstOneCmd.ElementAt(6).First()) {
                    szLstOneCmd.Insert(6, "\"" + szLstOneCmd.ElementAt(6) + "\"");
                }
                else {
                    szLstOneCmd.Insert(6, szLstOneCmd.ElementAt(6));
                }
                szLstOneCmd.RemoveAt(7);
                szLstOneCmd.RemoveAt(4);
                break;
            case "ERREAD":
            case "ERWRITE":
                szLstOneCmd.Add("?");
                break;
            case "ERINIT":
                szLstOneCmd.Clear();
                szLstOneCmd.Add("?");
                break;
            default:
                break;
            }
        }

        /// <summary>
        /// Renames the first SM or SD number (1–4 digits) in the operand through the matching
        /// table, searched from the end. A number not found is replaced by SM4095 or SD4095, e.g.
        /// an SM number absent from SMCnvTable becomes SM4095. Replace changes every occurrence of
        /// the matched text. Div codes other than KDSM/KDSD return the text unchanged.
        /// </summary>
        protected virtual string ConvertSMSD(byte ucDivCode, string szILCode)
        {
            OtherDefs.ConvertTable[] CnvTable;
            string pattern = "";
            string szCnvSMSD = "";
            switch (ucDivCode) {
            case KDSM:
                CnvTable = OtherDefs.SMCnvTable;
                pattern = @"SM\d{1,4}";
                szCnvSMSD = SM4095;
                break;
            case KDSD:
                CnvTable = OtherDefs.SDCnvTable;
                pattern = @"SD\d{1,4}";
                szCnvSMSD = SD4095;
                break;
            default:
                return szILCode;
            }
            Match currentMatch = Regex.Match(szILCode, pattern);
            // These five SM numbers are renamed only when the operand consists of nothing but that
            // number; any surrounding text keeps the operand unchanged.
            if ("SM1258" == currentMatch.Value || "SM1270" == currentMatch.Value || "SM1354" == currentMatch.Value || "SM1718" == currentMatch.Value || "SM1741" == currentMatch.Value) {
                if (szILCode != currentMatch.Value) {
                    return szILCode;
                }
            }
            if (currentMatch.Success) {
                for (int i = CnvTable.Length - 1; i >= 0; i--) {
                    if (string.Equals(currentMatch.Value, CnvTable[i].szPreCnvIL)) {
                        return szILCode.Replace(currentMatch.Value, CnvTable[i].szAftCnvIL);
                    }
                }
                return szILCode.Replace(currentMatch.Value, szCnvSMSD);
            }
            else {
                return szILCode;
            }
        }

        /// <summary>
        /// Picks a command table by div code and returns the replacement for an exact name match,
        /// searching from the end so a later entry wins. Some codes use a different table, or no
        /// conversion at all, depending on isCpu. Unknown codes and unmatched names come back
        /// unchanged.
        /// </summary>
        protected virtual string ConvertCommand(byte ucDivCode, string szILCode)
        {
            IHWInfoProvider hi;
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out hi);
            int isCpu = hi.GetSupportInfo(1, 7600);
            OtherDefs.ConvertTable[] CnvTable;
            switch (ucDivCode) {
            case KPAGE:
                CnvTable = OtherDefs.CmdCnvTable_KPAGE;
                break;
            case KPEXE:
                CnvTable = OtherDefs.CmdCnvTable_KPEXE;
                break;
            case KDATRN:
                CnvTable = OtherDefs.CmdCnvTable_KDATRN;
                break;
            case KDATDL:
                if (1 == isCpu) {
                    CnvTable = OtherDefs.CmdCnvTable_KDATDL_P1;
                }
                else {
                    CnvTable = OtherDefs.CmdCnvTable_KDATDL;
                }
                break;
            case KSTCT1:
                CnvTable = OtherDefs.CmdCnvTable_KSTCT1;
                break;
            case KBUFFM:
                CnvTable = OtherDefs.CmdCnvTable_KBUFFM;
                break;
            case KSHOW:
                CnvTable = OtherDefs.CmdCnvTable_KSHOW;
                break;
            case KDBUG:
                CnvTable = OtherDefs.CmdCnvTable_KDBUG;
                break;
            case KCHRDL:
                if (1 == isCpu) {
                    CnvTable = OtherDefs.CmdCnvTable_KCHRDL_P1;
                }
                else {
                    CnvTable = OtherDefs.CmdCnvTable_KCHRDL;
                }
                break;
            case KSPFCT:
                if (1 == isCpu) {
                    CnvTable = OtherDefs.CmdCnvTable_KSPFCT_P1;
                }
                else {
                    CnvTable = OtherDefs.CmdCnvTable_KSPFCT;
                }
                break;
            case KCHAN:
                CnvTable = OtherDefs.CmdCnvTable_KCHAN;
                break;
            case KWATCH:
                if (1 == isCpu) {
                    CnvTable = OtherDefs.CmdCnvTable_KWATCH_P1;
                }
                else {
                    CnvTable = OtherDefs.CmdCnvTable_KWATCH;
                }
                break;
            case KAROND:
                if (1 == isCpu) {
                    CnvTable = OtherDefs.CmdCnvTable_KPERIPHERALS;
                }
                else {
                    return szILCode;
                }
                break;
            case KPROG:
                CnvTable = OtherDefs.CmdCnvTable_KPROG;
                break;
            case KOTHER1:
                CnvTable = OtherDefs.CmdCnvTable_KOTHER1;
                break;
            case KFX:
                if (1 == isCpu) {
                    CnvTable = OtherDefs.CmdCnvTable_KFX_P1;
                }
                else {
                    CnvTable = OtherDefs.CmdCnvTable_KFX;
                }
                break;
            case KQN:
                CnvTable = OtherDefs.CmdCnvTable_KQN;
                break;
            case KSTCT2:
                CnvTable = OtherDefs.CmdCnvTable_KSTCT2;
                break;
            case KREFF:
                if (1 == isCpu) {
                    CnvTable = OtherDefs.CmdCnvTable_KREFF;
                }
                else {
                    return szILCode;
                }
                break;
            case KSFC:
                if (1 == isCpu) {
                    CnvTable = OtherDefs.CmdCnvTable_KSFC;
                }
                else {
                    return szILCode;
                }
                break;
            default:
                return szILCode;
            }
            for (int i = CnvTable.Length - 1; i >= SUCCESS; i--) {
                if (SUCCESS == string.Compare(szILCode, CnvTable[i].szPreCnvIL)) {
                    // A command mapped to OUT_SM4095 sets m_bReplacedFlag. It is also recorded
                    // once for EndConvertFXV, but only if it is listed in szGuideManualCmdList.
                    if (SUCCESS == string.Compare(OUT_SM4095, CnvTable[i].szAftCnvIL)) {
                        m_bReplacedFlag = true;
                        if (-1 == m_listReplacedManualCmd.IndexOf(szILCode)) {
                            for (int j = SUCCESS; j < OtherDefs.szGuideManualCmdList.Length; j++) {
                                if (SUCCESS == string.Compare(szILCode, OtherDefs.szGuideManualCmdList[j])) {
                                    m_listReplacedManualCmd.Add(szILCode);
                                    break;
                                }
                            }
                        }
                    }
                    return CnvTable[i].szAftCnvIL;
                }
            }
            return szILCode;
        }

        /// <summary>
        /// Extended commands go through their table first. A name not found is kept if it is listed
        /// in szAryExCmdWithoutCnv and otherwise becomes the OUT_SM4095 marker. Div codes 117–121
        /// are in the extended range but have no table here, so they stay unchanged. Unlike
        /// ConvertCommand, this does not touch m_bReplacedFlag.
        /// </summary>
        protected virtual string ConvertExCommand(byte ucDivCode, string szILCode)
        {
            OtherDefs.ConvertTable[] CnvTable;
            switch (ucDivCode) {
            case KLS:
                CnvTable = OtherDefs.ExCmdCnvTable_KLS;
                break;
            case KLZ:
                CnvTable = OtherDefs.ExCmdCnvTable_KLZ;
                break;
            case KLG:
                CnvTable = OtherDefs.ExCmdCnvTable_KLG;
                break;
            case KLLK:
                CnvTable = OtherDefs.ExCmdCnvTable_KLLK;
                break;
            case KLLD:
                CnvTable = OtherDefs.ExCmdCnvTable_KLLD;
                break;
            default:
                return szILCode;
            }
            for (int i = CnvTable.Length - 1; i >= SUCCESS; i--) {
                if (SUCCESS == string.Compare(szILCode, CnvTable[i].szPreCnvIL)) {
                    return CnvTable[i].szAftCnvIL;
                }
            }
            for (int i = SUCCESS; i < OtherDefs.szAryExCmdWithoutCnv.Length; i++) {
                if (SUCCESS == string.Compare(szILCode, OtherDefs.szAryExCmdWithoutCnv[i])) {
                    return szILCode;
                }
            }
            return OUT_SM4095;
        }

        /// <summary>
        /// Marks a device as local by prefixing '#', but only if a range is configured for its div
        /// code and the first matching device number falls inside that range. Example: a range
        /// starting at 100 with 50 points covers 100–149, so "D120" becomes "#D120".
        /// </summary>
        protected virtual string ConvertLocalDevice(byte ucDivCode, string szILCode)
        {
            Match currentMatch;
            string pattern = "";
            bool isConvertLocalDev = false;
            RangeDR stLocalDevRange = new RangeDR();
            for (int i = SUCCESS; i < m_stListLocalDevRange.Count; i++) {
                if (m_stListLocalDevRange.ElementAt(i).ucDeviceCode == ucDivCode) {
                    isConvertLocalDev = true;
                    stLocalDevRange = m_stListLocalDevRange.ElementAt(i);
                    break;
                }
            }
            if (!isConvertLocalDev) {
                return szILCode;
            }
            switch (ucDivCode) {
            case KDM:
                pattern = @"M\d{1,7}";
                break;
            case KDV:
                pattern = @"V\d{1,7}";
                break;
            case KDD:
                pattern = @"D\d{1,7}";
                break;
            case KDTJ:
                pattern = @"T\d{1,7}";
                break;
            case KDCJ:
                pattern = @"C\d{1,7}";
                break;
            case KDSTJ:
                pattern = @"ST\d{1,7}";
                break;
            default:
                return szILCode;
            }
            currentMatch = Regex.Match(szILCode, pattern);
            if (currentMatch.Success && CheckLocalDevice(stLocalDevRange, currentMatch.Value)) {
                // Regex.Replace replaces every pattern match in the text with '#' plus the first
                // match's text.
                return Regex.Replace(szILCode, pattern, "#" + currentMatch.Value);
            }
            return szILCode;
        }

        /// <summary>
        /// Parses the first run of up to 7 digits and checks that it lies between usTopDeviceNo and
        /// usTopDeviceNo + usDevicePoint - 1, inclusive. Text without digits, or numbers beyond
        /// UInt32, give false.
        /// </summary>
        protected virtual bool CheckLocalDevice(RangeDR stLocalDevRange, string szILCode)
        {
            Match currentMatch;
            string pattern = @"\d{1,7}";
            currentMatch = Regex.Match(szILCode, pattern);
            UInt32 iDevNumber = 0;
            if (currentMatch.Success && UInt32.TryParse(currentMatch.Value, out iDevNumber) && stLocalDevRange.usTopDeviceNo <= iDevNumber && stLocalDevRange.usTopDeviceNo + stLocalDevRange.usDevicePoint - 1 >= iDevNumber) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rewrites G numbers of 10000 and above as HG numbers relative to 10000, but only under a
        /// U3E unit digit of 0–3. Example: "U3E1\G10025" becomes "U3E1\HG25". G\d{5} reads exactly
        /// five digits, so only values 10000–99999 are recognised.
        /// </summary>
        protected virtual string ConvertU3EnG10000Over(byte ucDivCode, string szILCode)
        {
            string pattern = @"U3E\d{1}";
            string pattern2 = @"G\d{5}";
            Match currentMatch;
            currentMatch = Regex.Match(szILCode, pattern);
            if (!currentMatch.Success) {
                return szILCode;
            }
            UInt32 UnitNumber = 0;
            if (!UInt32.TryParse(currentMatch.Value.Remove(SUCCESS, 3), out UnitNumber) || 3 < UnitNumber) {
                return szILCode;
            }
            currentMatch = Regex.Match(szILCode, pattern2);
            if (!currentMatch.Success) {
                return szILCode;
            }
            int DeviceNumber = 0;
            if (!int.TryParse(currentMatch.Value.Remove(SUCCESS, 1), out DeviceNumber) || 10000 > DeviceNumber) {
                return szILCode;
            }
            return szILCode.Replace(currentMatch.Value, "HG" + (DeviceNumber - 10000).ToString());
        }

        /// <summary>
        /// Returns SD4095 when the operand contains 'K' anywhere and SM4095 otherwise;
        /// ConvertILBlock applies the same rule inline for KDTR/KDRBL operands.
        /// </summary>
        protected string ConvertSFCDeviceForFXV(string szILCode)
        {
            int Ksymbol = szILCode.IndexOf('K');
            if (-1 == Ksymbol) {
                return SM4095;
            }
            else {
                return SD4095;
            }
        }

        /// <summary>
        /// Prefixes '#' to a P pointer judged local by CheckLocalPointerDevice against the GXW2
        /// project's CommonPointNo. Without a GXW2 project, or for div codes other than KDP, the
        /// text is returned unchanged.
        /// </summary>
        protected virtual string ConvertLocalPointerDevice(byte ucDivCode, string szILCode)
        {
            if (KDP != ucDivCode) {
                return szILCode;
            }
            string pattern;
            IGXW2Project prj = null;
            using (EntityProvider ep = new EntityProvider()) {
                prj = ep.FindFirstElement(GXW2Types.GXW2Project, "GXW2") as IGXW2Project;
            }
            if (null == prj) {
                return szILCode;
            }
            pattern = @"P\d{1,7}";
            Match currentMatch = Regex.Match(szILCode, pattern);
            if (currentMatch.Success && CheckLocalPointerDevice(prj.CommonPointNo, currentMatch.Value)) {
                return Regex.Replace(szILCode, pattern, "#" + currentMatch.Value);
            }
            return szILCode;
        }

        /// <summary>
        /// A pointer is local when CommonPointNo is 65535 or when its number is below
        /// CommonPointNo. Example: with 64, P10 is local and P64 is not.
        /// </summary>
        protected virtual bool CheckLocalPointerDevice(UInt16 wCommonPointNo, string szILCode)
        {
            Match currentMatch;
            string pattern = @"\d{1,7}";
            currentMatch = Regex.Match(szILCode, pattern);
            UInt32 iDevNumber = 0;
            if (currentMatch.Success && UInt32.TryParse(currentMatch.Value, out iDevNumber)) {
                if (65535 == wCommonPointNo) {
                    return true;
                }
                if (wCommonPointNo > iDevNumber) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Renames the first C plus 1–3 digits through CCnvTable, searched from the end. Unlike
        /// ConvertSMSD there is no fallback, so unmatched counters stay as they are.
        /// </summary>
        protected virtual string ConvertC(byte ucDivCode, string szILCode)
        {
            OtherDefs.ConvertTable[] CnvTable;
            string pattern;
            pattern = @"C\d{1,3}";
            CnvTable = OtherDefs.CCnvTable;
            Match currentMatch = Regex.Match(szILCode, pattern);
            if (currentMatch.Success) {
                for (int i = CnvTable.Length - 1; i >= SUCCESS; i--) {
                    if (string.Equals(currentMatch.Value, CnvTable[i].szPreCnvIL)) {
                        return szILCode.Replace(currentMatch.Value, CnvTable[i].szAftCnvIL);
                    }
                }
            }
            return szILCode;
        }

        protected virtual string ConvertM(byte ucDivCode, string szILCode)
        {
            // Matches M, optional leading zeros, then a four-digit number starting with 8. The
            // number is mapped through MCnvTable when listed and kept otherwise, then prefixed
            // with SM. Example: "M08002" becomes "SM8002" unless the table maps 8002 elsewhere.
            string pattern = @"M0*(8\d{3})";
            Match currentMatch = Regex.Match(szILCode, pattern);
            if (currentMatch.Success) {
                string subMatchStr = currentMatch.Groups[1].Value;
                if (OtherDefs.MCnvTable.ContainsKey(subMatchStr)) {
                    subMatchStr = OtherDefs.MCnvTable[subMatchStr];
                }
                subMatchStr = "SM" + subMatchStr;
                return szILCode.Replace(currentMatch.Value, subMatchStr);
            }
            return szILCode;
        }

        protected virtual string ConvertD(byte ucDivCode, string szILCode)
        {
            // Same rule for D: D, optional zeros, then 8 plus three digits becomes SD plus the
            // mapped or original number.
            string pattern = @"D0*(8\d{3})";
            Match currentMatch = Regex.Match(szILCode, pattern);
            if (currentMatch.Success) {
                string subMatchStr = currentMatch.Groups[1].Value;
                if (OtherDefs.DCnvTable.ContainsKey(subMatchStr)) {
                    subMatchStr = OtherDefs.DCnvTable[subMatchStr];
                }
                subMatchStr = "SD" + subMatchStr;
                return szILCode.Replace(currentMatch.Value, subMatchStr);
            }
            return szILCode;
        }

        /// <summary>
        /// Renames the first V plus one digit through VCnvTable, searched from the end. Unmatched
        /// values stay unchanged.
        /// </summary>
        protected virtual string ConvertV(byte ucDivCode, string szILCode)
        {
            OtherDefs.ConvertTable[] CnvTable;
            string pattern;
            pattern = @"V\d{1}";
            CnvTable = OtherDefs.VCnvTable;
            Match currentMatch = Regex.Match(szILCode, pattern);
            if (currentMatch.Success) {
                for (int i = CnvTable.Length - 1; i >= SUCCESS; i--) {
                    if (string.Equals(currentMatch.Value, CnvTable[i].szPreCnvIL)) {
                        return szILCode.Replace(currentMatch.Value, CnvTable[i].szAftCnvIL);
                    }
                }
            }
            return szILCode;
        }

        protected virtual string ConvertI(byte ucDivCode, string szILCode)
        {
            if (false == m_szIDevice.Contains(szILCode)) {
                m_szIDevice.Add(szILCode);
            }
            OtherDefs.ConvertTable[] PCnvTable;
            OtherDefs.ConvertTable[] CCnvTable;
            OtherDefs.ConvertTable[] ICnvTable;
            string pattern;
            pattern = @"I\d{1,3}";
            PCnvTable = OtherDefs.ICnvTable;
            CCnvTable = OtherDefs.ICCnvTable;
            ICnvTable = OtherDefs.IICnvTable;
            Match currentMatch = Regex.Match(szILCode, pattern);
            if (currentMatch.Success) {
                for (int i = PCnvTable.Length - 1; i >= SUCCESS; i--) {
                    if (string.Equals(currentMatch.Value, PCnvTable[i].szPreCnvIL)) {
                        return szILCode.Replace(currentMatch.Value, PCnvTable[i].szAftCnvIL);
                    }
                }
                for (int i = CCnvTable.Length - 1; i >= SUCCESS; i--) {
                    if (string.Equals(currentMatch.Value, CCnvTable[i].szPreCnvIL)) {
                        return szILCode.Replace(currentMatch.Value, CCnvTable[i].szAftCnvIL);
                    }
                }
                for (int i = ICnvTable.Length - 1; i >= SUCCESS; i--) {
                    if (string.Equals(currentMatch.Value, ICnvTable[i].szPreCnvIL)) {
                        return szILCode.Replace(currentMatch.Value, ICnvTable[i].szAftCnvIL);
                    }
                }
                return szILCode.Replace(currentMatch.Value, P4095);
            }
            return szILCode;
        }

        /// <summary>
        /// Renames the first U plus one digit through the table chosen in the constructor by the
        /// add-unit-number setting.
        /// </summary>
        protected virtual string ConvertUnGn(byte ucDivCode, string szILCode)
        {
            OtherDefs.ConvertTable[] CnvTable;
            string pattern = @"U\d{1}";
            CnvTable = m_UnGnCnvTable;
            Match currentMatch = Regex.Match(szILCode, pattern);
            if (currentMatch.Success) {
                for (int i = CnvTable.Length - 1; i >= SUCCESS; i--) {
                    if (string.Equals(currentMatch.Value, CnvTable[i].szPreCnvIL)) {
                        return szILCode.Replace(currentMatch.Value, CnvTable[i].szAftCnvIL);
                    }
                }
            }
            return szILCode;
        }

        /// <summary>
        /// Runs the three parameter passes in a fixed order and stops at the first that returns
        /// false. Convert then discards its whole result.
        /// </summary>
        protected bool ConvertIDevice()
        {
            if (false == ConvertIDevicePulseCatch()) {
                return false;
            }
            if (false == ConvertITimeSpanOffset()) {
                return false;
            }
            if (false == ConvertInputAnswerTime()) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Applies only when the project uses SFC. A K digit before the S number, e.g. "K4S20",
        /// replaces the whole match with SD4095. A plain S number is replaced by its entry in the
        /// state device map, or by SM4095 if absent. For SET and RST, a mapped value of the form
        /// "BLn\S0" is cut to "BLn". Example: S20 mapped to "BL3\S0" gives "BL3" for SET and
        /// "BL3\S0" for OUT.
        /// </summary>
        protected virtual string ConvertS(byte ucDivCode, string szILCode, string szCmdIL)
        {
            string pattern_kn_sn = @"(K\d)?S\d+";
            string pattern_bl = @"(BL\d+)\\S0";
            if (m_bSfcProgramUseFlag) {
                Match currentMatch = Regex.Match(szILCode, pattern_kn_sn);
                if (currentMatch.Success) {
                    if (0 < currentMatch.Groups[1].Value.Length) {
                        return szILCode.Replace(currentMatch.Value, SD4095);
                    }
                    else {
                        if (m_convertSteteDeviceMap.ContainsKey(currentMatch.Value)) {
                            if ("SET" == szCmdIL || "RST" == szCmdIL) {
                                Match tmpMatch = Regex.Match(m_convertSteteDeviceMap[currentMatch.Value], pattern_bl);
                                if (tmpMatch.Success) {
                                    return szILCode.Replace(currentMatch.Value, tmpMatch.Groups[1].Value);
                                }
                            }
                            return szILCode.Replace(currentMatch.Value, m_convertSteteDeviceMap[currentMatch.Value]);
                        }
                        return szILCode.Replace(currentMatch.Value, SM4095);
                    }
                }
            }
            return szILCode;
        }

        private bool ConvertIDevicePulseCatch()
        {
            UInt32 iRetCode = SUCCESS;
            IParameterInfo hsioparameterInfo = null;
            IElement hsioSetting = null;
            using (EntityProvider ep = new EntityProvider()) {
                hsioSetting = ep.FindFirstElement(ProjectTypes.HighSpeedIO);
            }
            if (null == hsioSetting) {
                return false;
            }
            hsioparameterInfo = hsioSetting as IParameterInfo;
            if (null == hsioparameterInfo) {
                return false;
            }
            iRetCode = hsioparameterInfo.StartSetupParameterData();
            if (SUCCESS != iRetCode) {
                return false;
            }
            foreach (String iDevice in m_szIDevice) {
                CGCParam_IntermediateParam_UIntegerListFXV currentInterruptDevices = new CGCParam_IntermediateParam_UIntegerListFXV();
                if (OtherDefs.IDevicePulseCatchCollection.ContainsKey(iDevice)) {
                    UInt32 currentPulseCatchId = OtherDefs.IDevicePulseCatchCollection[iDevice];
                    UInt32 finitInterruptId = UInt32.Parse(iDevice.Substring(1)) % 10;
                    if (OtherDefs.IDeviceIndexInterruptCollection.ContainsKey(finitInterruptId)) {
                        UInt32 finalInterruptId = OtherDefs.IDeviceIndexInterruptCollection[finitInterruptId];
                        iRetCode = hsioparameterInfo.GetParameterData(currentPulseCatchId, currentInterruptDevices);
                        if (SUCCESS != iRetCode) {
                            break;
                        }
                        UInt32 currentCheckInterrupt = 0;
                        UInt32 i_Index = UInt32.Parse(iDevice.Substring(1)) / 100 + 1;
                        currentInterruptDevices.GetAtData(i_Index, ref currentCheckInterrupt);
                        // If the slot already holds a known interrupt id whose key is smaller than
                        // the new one, that existing value is kept. Otherwise the new id is
                        // written, so the smallest key wins.
                        if (OtherDefs.IDeviceIndexInterruptCollection.ContainsValue(currentCheckInterrupt)) {
                            foreach (KeyValuePair<uint, uint> tmpkeyValue in OtherDefs.IDeviceIndexInterruptCollection) {
                                if (tmpkeyValue.Value == currentCheckInterrupt) {
                                    if (tmpkeyValue.Key >= finitInterruptId) {
                                        break;
                                    }
                                    else {
                                        finalInterruptId = currentCheckInterrupt;
                                        break;
                                    }
                                }
                            }
                        }
                        currentInterruptDevices.SetAtData(i_Index, finalInterruptId);
                        iRetCode = hsioparameterInfo.SetParameterData(currentPulseCatchId, currentInterruptDevices);
                        if (SUCCESS != iRetCode) {
                            break;
                        }
                    }
                }
            }
            // End type 1 follows a fully successful loop and 2 follows a failed step. The method's
            // result depends only on whether EndSetupParameterData succeeds.
            UInt32 eEndType = 1;
            if (SUCCESS != iRetCode) {
                eEndType = 2;
            }
            iRetCode = hsioparameterInfo.EndSetupParameterData(eEndType);
            if (SUCCESS != iRetCode) {
                return false;
            }
            return true;
        }

        private bool ConvertITimeSpanOffset()
        {
            UInt32 iRetCode = SUCCESS;
            IParameterInfo commondparameterInfo = null;
            IElement cmDevSetting = null;
            IElement PcSetting = null;
            using (EntityProvider ep = new EntityProvider()) {
                cmDevSetting = ep.FindFirstElement(ProjectTypes.ParameterOwnCpuInfo);
            }
            if (null == cmDevSetting) {
                return false;
            }
            PcSetting = (IElement)cmDevSetting.FindChild("PcSystemSettings");
            if (null == PcSetting) {
                return false;
            }
            commondparameterInfo = PcSetting as IParameterInfo;
            if (null == commondparameterInfo) {
                return false;
            }
            iRetCode = commondparameterInfo.StartSetupParameterData();
            if (SUCCESS != iRetCode) {
                return false;
            }
            foreach (String iDevice in m_szIDevice) {
                IGCParam_IntermediateParam_TimeSpan timeSpan = new CGCParam_IntermediateParam_TimeSpan();
                if (0 != (UInt32.Parse(iDevice.Substring(1)) / 100)) {
                    String key = iDevice.Substring(0, 2);
                    if (OtherDefs.NID_IDeviceTimeSpanOffsetCollection.ContainsKey(key)) {
                        UInt32 currentevConfigurationId = OtherDefs.NID_IDeviceTimeSpanOffsetCollection[key];
                        double currentTimeSpan = Int32.Parse(iDevice.Substring(2, 2)) * 1000.0;
                        if (0.0 != currentTimeSpan) {
                            iRetCode = commondparameterInfo.GetParameterData(currentevConfigurationId, timeSpan);
                            if (SUCCESS != iRetCode) {
                                break;
                            }
                            double currentCheckTimeSpan = 0.0;
                            timeSpan.GetTimeSpan(ref currentCheckTimeSpan);
                            // A positive value already stored that is smaller than the new one is
                            // kept, so the smallest non-zero span across devices remains.
                            if (0.0 < currentCheckTimeSpan && currentTimeSpan > currentCheckTimeSpan) {
                                currentTimeSpan = currentCheckTimeSpan;
                            }
                            timeSpan.SetTimeSpan(currentTimeSpan);
                            iRetCode = commondparameterInfo.SetParameterData(currentevConfigurationId, timeSpan);
                            if (SUCCESS != iRetCode) {
                                break;
                            }
                        }
                    }
                }
            }
            // As in the pulse-catch pass, the setup is always ended, with type 2 after a failed
            // step. Only the end call decides the result.
            UInt32 eEndType = 1;
            if (SUCCESS != iRetCode) {
                eEndType = 2;
            }
            iRetCode = commondparameterInfo.EndSetupParameterData(eEndType);
            if (SUCCESS != iRetCode) {
                return false;
            }
            return true;
        }

        private bool ConvertInputAnswerTime()
        {
            UInt32 iRetCode = SUCCESS;
            IParameterInfo hsioInputparameterInfo = null;
            IElement hsioInputSetting = null;
            using (EntityProvider ep = new EntityProvider()) {
                hsioInputSetting = ep.FindFirstElement(ProjectTypes.HighSpeedIO);
            }
            if (null == hsioInputSetting) {
                return false;
            }
            hsioInputparameterInfo = hsioInputSetting.FindChild("InputAnswerTime") as IParameterInfo;
            iRetCode = hsioInputparameterInfo.StartSetupParameterData();
            if (SUCCESS != iRetCode) {
                return false;
            }
            foreach (String iDevice in m_szIDevice) {
                IGCParam_IntermediateParam_UInteger inputAnswerTime = new CGCParam_IntermediateParam_UInteger();
                if (OtherDefs.NIC_InputAnswerTimeCollection.ContainsKey(iDevice)) {
                    UInt32 currentevConfigurationId = OtherDefs.NIC_InputAnswerTimeCollection[iDevice];
                    UInt32 currentInputAnswer = 0;
                    iRetCode = hsioInputparameterInfo.GetParameterData(currentevConfigurationId, inputAnswerTime);
                    if (SUCCESS != iRetCode) {
                        break;
                    }
                    inputAnswerTime.SetUInteger(currentInputAnswer);
                    iRetCode = hsioInputparameterInfo.SetParameterData(currentevConfigurationId, inputAnswerTime);
                    if (SUCCESS != iRetCode) {
                        break;
                    }
                }
            }
            UInt32 eEndType = 1;
            if (SUCCESS != iRetCode) {
                eEndType = 2;
            }
            iRetCode = hsioInputparameterInfo.EndSetupParameterData(eEndType);
            if (SUCCESS != iRetCode) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Renames the first T plus three digits through the normal or the FX3S timer table,
        /// searched from the end. Unmatched timers and two-digit T numbers stay unchanged.
        /// </summary>
        protected virtual string ConvertT(byte ucDivCode, string szILCode)
        {
            OtherDefs.ConvertTable[] CnvTable;
            string pattern;
            pattern = @"T\d{3}";
            if (CPU_FX3SCPU == m_esPcType) {
                CnvTable = OtherDefs.TToStCnvTable_FX3S;
            }
            else {
                CnvTable = OtherDefs.TToStCnvTable;
            }
            Match currentMatch = Regex.Match(szILCode, pattern);
            if (currentMatch.Success) {
                for (int i = CnvTable.Length - 1; i >= SUCCESS; i--) {
                    if (string.Equals(currentMatch.Value, CnvTable[i].szPreCnvIL)) {
                        return szILCode.Replace(currentMatch.Value, CnvTable[i].szAftCnvIL);
                    }
                }
            }
            return szILCode;
        }

        /// <summary>
        /// Adds m_lAddUnitNumber to an H (hex) or K (decimal) constant and keeps its prefix. The
        /// first character is treated as the prefix. Values that fail to parse or lie outside
        /// -32768..32767 come back unchanged. Sums above 32767 are clamped: with offset 1, K5
        /// becomes K6 and H7FFF stays H7FFF. An operand containing 'H' is treated as hex even if it
        /// also has 'K'.
        /// </summary>
        protected virtual string DevUnitNumberPlus(ILCodeBlock stILCodeBlock)
        {
            string tempStr;
            NumberStyles numStyleFlag = NumberStyles.Number;
            if (stILCodeBlock.szILCode.Contains("H")) {
                tempStr = stILCodeBlock.szILCode.Remove(SUCCESS, 1);
                numStyleFlag = NumberStyles.HexNumber;
            }
            else if (stILCodeBlock.szILCode.Contains("K")) {
                tempStr = stILCodeBlock.szILCode.Remove(SUCCESS, 1);
            }
            else {
                return stILCodeBlock.szILCode;
            }
            long tempNum;
            if (!long.TryParse(tempStr, numStyleFlag, null, out tempNum)) {
                return stILCodeBlock.szILCode;
            }
            if (32767L < tempNum || -32768L > tempNum) {
                return stILCodeBlock.szILCode;
            }
            // Comparing against 32767 minus the offset, rather than adding first, caps the result
            // at 32767.
            if ((32767L - m_lAddUnitNumber) < tempNum) {
                tempNum = 32767L;
            }
            else {
                tempNum += m_lAddUnitNumber;
            }
            if (stILCodeBlock.szILCode.Contains("H")) {
                tempStr = "H" + (tempNum.ToString("X"));
            }
            else if (stILCodeBlock.szILCode.Contains("K")) {
                tempStr = "K" + (tempNum.ToString("D"));
            }
            return tempStr;
        }
    }
}
