/*
 * Converts instruction-list mnemonic programs into MIL sequences, and passes structured-text,
 * diagram XML and SFC sources to other converters and services. The code generator adapter codes a
 * list into one MID byte buffer, and CreateAllMilSequence cuts that buffer into circuit,
 * function-block and inline structured-text blocks through GetBlock, then translates them block by
 * block. ConvertImportedProgram codes checked replacement lines from ConvertList3to2 and rebuilds
 * the real lines of each block with ConvertList2to3, including STB calls backed by IST block
 * elements. Initialize must succeed first for the methods that test the adapter, and each import
 * resets the label database, translators, variable cache and STB map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.Utility.Managed.Translator.Mil;
using Mileria.GXW3.Controller.ExternalData.Managed.CodeGeneratorAdapter;
using Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter;
using Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter;
using Mileria.GXW3.Entity.Managed.GXW2AppData;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Entity.Managed.GXW2;
using Version = Mileria.GXW3.AppEnvironment.Managed.Version;

namespace Mileria.GXW3.Controller.ExternalData.Managed.ProgramConverter
{
    public partial class ProgramConverter : IProgramConverter, IService, IVersionable
    {
        /// <summary>
        /// Translator from operand text to Variable, bound to the label database of the current
        /// import. Only ConvertImportedProgram creates it. GetVariable, the pointer and label tests
        /// built on it, and TranslateToCircuitElement all read it, so they depend on an import
        /// having run first.
        /// </summary>
        private UserStringToVariableTranslator m_us2v;
        /// <summary>
        /// Label database of the current import, set only by ConvertImportedProgram.
        /// TranslateToCircuitElement passes it to the 16-bit and 32-bit device tests that pick
        /// operator names.
        /// </summary>
        protected AbstractLabelDatabase m_labelDatabase;
        /// <summary>
        /// Created by Initialize and replaced by each later call. While it is null, the convert
        /// methods that test it return false and GetChangePCodeLastError returns 0.
        /// </summary>
        private CodeGeneratorAdapter.CodeGeneratorAdapter m_codeGeneratorAdapter;
        /// <summary>
        /// Code page used to encode list lines for the code generator and to decode comment text
        /// read back from MID records. Initialize sets it.
        /// </summary>
        private int m_codePage;
        /// <summary>
        /// Passed to every circuit and diagram converter built after it is set.
        /// ConvertImportedProgram, ConvertProgramForGD8 and ConvertSldFbdProgramFromGid set it to
        /// false. The other methods that set it take the caller's value.
        /// </summary>
        private bool m_bUseLocalDev;
        /// <summary>
        /// True only while ConvertProgramForGD8 runs, and reset in its finally block. While it is
        /// set, GetBlockType also accepts ";FB BLOCK START " and GetBlockFBIST also accepts ";FB
        /// BLOCK END" as block markers.
        /// </summary>
        private bool m_bConvertGD;
        /// <summary>
        /// Rebuilt from the caller's label database by ConvertImportedProgram, ConvertProgram and
        /// ConvertProgramForGD8.
        /// </summary>
        protected UserStringToCircuitElementTranslator m_us2ce;
        /// <summary>
        /// CPU type given to Initialize. It is copied onto the circuit converter in VRSC mode and
        /// onto the body and diagram converters in ConvertSldFbdProgram.
        /// </summary>
        private uint m_esPcType;
        /// <summary>
        /// Marker table for ConvertStProgramR. PreConvert stores each hidden comment or string
        /// under its number, and PostConvert reads them back. Initialize creates it, and
        /// ConvertStProgramR clears it before PreConvert runs.
        /// </summary>
        private Dictionary<int, string> m_MAP_ST_Comment;
        /// <summary>
        /// Local device ranges that SetLocalDevRange decodes from the table given to Initialize.
        /// Each Initialize starts a new list, and the list is handed to every block and diagram
        /// converter.
        /// </summary>
        private List<RangeDR> m_stListLocalDevRange;
        /// <summary>
        /// Depth limit for GetBlockType, which recurses once for each comment record it finds in a
        /// row.
        /// </summary>
        private const int SuccessiveStatement_MAX = 1000;

        /// <summary>
        /// Maps an STB number to the element id of the IST block created for it. CreateIstBlocks
        /// fills it and CreateInstruction reads it to expand STB lines. ConvertImportedProgram
        /// clears it first, so numbers from an earlier import never resolve.
        /// </summary>
        Dictionary<long, ulong> m_istBlockInfo = new Dictionary<long, ulong>();

        /// <summary>
        /// Block kind decided by GetBlockType and used as the key of the converter dictionary.
        /// GetBlock turns AbnormalStatement into Circuit before returning, so only the other three
        /// kinds reach the dictionary lookup.
        /// </summary>
        private enum ConvertType 
        {
            Circuit,
            FunctionBlock,
            InlineST,
            /// <summary>
            /// A comment record whose next record starts a function block or structured-text
            /// section. GetBlockType makes it a block of its own.
            /// </summary>
            AbnormalStatement
        }

        /// <summary>
        /// Keyed by the exact operand text with the default case-sensitive comparer, so "x0" and
        /// "X0" are cached separately.
        /// </summary>
        protected Dictionary<string, Variable> m_variableCache = new Dictionary<string, Variable>();

        /// <summary>
        /// Imports a mnemonic list into MIL blocks that the caller stores. The body element must be
        /// an ILdBody. With bGXW3CodeList set, STB sections become IST blocks first, the list is
        /// reduced to checked replacement lines for coding, and each converted block is rebuilt
        /// from the original lines. Otherwise the list is coded as it is. Each resulting sequence
        /// becomes a MilBlock with a new id and storage position, appended to milBlockList. Returns
        /// false without touching milBlockList when the adapter, arguments or body are missing.
        /// </summary>
        public bool ConvertImportedProgram(ulong bodyElementID, List<string> listCodeArray, AbstractLabelDatabase labelDatabase, bool bGXW3CodeList, List<MilBlock> milBlockList, Dictionary<string, string> ConstDeviceMap)
        {
            // Cleared before the argument checks, so even a call that returns false at once leaves
            // no STB numbers from an earlier import.
            m_istBlockInfo.Clear();
            // Initialize has not succeeded, so there is no code generator to code the list.
            if (m_codeGeneratorAdapter == null)
            {
                return false;
            }

            if ((listCodeArray == null) || (labelDatabase == null))
            {
                return false;
            }
            List<string> newListCedeArray = null;

            // まずはボディ要素の取得から
            ILdBody bodyElement = default(ILdBody);
            // The provider is disposed right after the lookup. Only the body reference is kept.
            using (EntityProvider entityProvider = new EntityProvider())
            {
                // The "as" cast gives null for an element that is not an ILdBody, and that case
                // returns false below.
                bodyElement = entityProvider.FindElement(bodyElementID) as ILdBody;
            }
            if (bodyElement == null)
            {
                return false;
            }

            // Imports never use local devices, whatever an earlier call set.
            m_bUseLocalDev = false;

            // 文字列→回路要素エンティティ変換器
            m_us2ce = new UserStringToCircuitElementTranslator(labelDatabase);

            // 文字列→変数エンティティ変換器
            m_us2v = new UserStringToVariableTranslator(labelDatabase);

            // A new import may use another label database, so operand translations cached by an
            // earlier import must not be reused.
            m_variableCache.Clear();
            
            // Must be set before any conversion step, since TranslateToCircuitElement passes it to
            // the width tests.
            m_labelDatabase = labelDatabase;

            // Any exception inside ends in the catch below, including an unknown STB number and a
            // MID buffer that cannot be split into blocks.
            try
            {
               
                //ニーモニックに分解して2次元配列に変換
                if (bGXW3CodeList)
                {
                    // CreateIstBlocks must run before ConvertList3to2. It strips the trailing
                    // <STBn>…</STBn> sections out of listCodeArray and records each
                    // structured-text block id for the STB lines that CreateInstruction expands
                    // later.
                    CreateIstBlocks(listCodeArray, bodyElement);
                    
                    // Taken after CreateIstBlocks, so this copy already lacks the <STBn> sections.
                    newListCedeArray = new List<string>(listCodeArray);

                    // An empty result means some line could not be checked. The original list is
                    // then kept unchanged.
                    List<string> convertedList = ConvertList3to2(listCodeArray, bodyElement, ConstDeviceMap);
                    // Example: a list of three plain lines that all pass the check yields three
                    // replacement lines, and those are coded instead of the originals.
                    if (convertedList.Count > 0)
                    {
                        newListCedeArray = convertedList;
                    }
                }
                else
                {
                    // Coding works on this copy. The VRSC rewrite in ConvertListToMid, which
                    // replaces lines in place, therefore never changes the caller's list.
                    newListCedeArray = new List<string>(listCodeArray);
                }

                //変換器モジュールをインスタンス化
                Dictionary<ConvertType, IBlockConverter> converters = CreateImportConverter(labelDatabase);
                uint listToMilTranslatorFlag = 0;
                // Bit 0 is the only flag set for the list-to-MIL translator.
                listToMilTranslatorFlag |= 1u;
                // The third argument is true here and false in the other list conversions. The
                // lines in newListCedeArray are coded next, while CreateAllMilSequence receives
                // the original listCodeArray so ConvertList2to3 can rebuild the real lines.
                ListToMilTranslator milTranslator = new ListToMilTranslator(labelDatabase, listToMilTranslatorFlag, true);

                //Midコードへの変換
                byte[] allMidCode = ConvertListToMid(newListCedeArray, m_codePage, labelDatabase);

                // Outputs of the VRSC circuit converter. An import does not pass them on to its
                // caller.
                bool bReplacedFlag = false;
                string szReplacedManualCmd = string.Empty;

                //MILパーサーの解析単位に分解してIL配列に
                List<MilSequence> allMilSequence = CreateAllMilSequence(allMidCode, converters, listCodeArray, milTranslator, ref bReplacedFlag, ref szReplacedManualCmd, bGXW3CodeList);

                // A trailing TRAN in the source list gets its own MIL element appended to the last
                // sequence. An empty allMilSequence would make Last() throw here, and the catch
                // below then turns that into a false result.
                if (listCodeArray.Last().Equals("TRAN", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Replaced by the translator result a few lines below. The empty sequence is
                    // only an initial value.
                    MilSequence tranSequence = new MilSequence(new MilElement[0]);
                    List<string> listTran = new List<string>();
                    listTran.Add("TRAN");
                    List<List<string>> blockInfo = new List<List<string>>();
                    blockInfo.Add(listTran);
                    // The single-line block list yields a sequence whose first element is the TRAN
                    // instruction.
                    tranSequence = milTranslator.Translate(blockInfo);
                    allMilSequence.Last().Elements.Add(tranSequence.Elements[0]);
                }

                // The parent's type and the body's function-mode flags decide whether one more
                // empty sequence is needed.
                using (EntityProvider entityProvider = new EntityProvider())
                {
                    // Function and function-block bodies and SFC action or transition bodies get
                    // one extra empty sequence at the end. It takes the last storage position.
                    if (entityProvider.IsDerived(bodyElement.Parent.Type, Project.Types.FbPou) ||
                        entityProvider.IsDerived(bodyElement.Parent.Type, Project.Types.FunPou) ||
                        Project.FunctionMode.SfcAction == (bodyElement.FunctionMode & Project.FunctionMode.SfcAction) ||
                        Project.FunctionMode.SfcTransition == (bodyElement.FunctionMode & Project.FunctionMode.SfcTransition))
                    {
                        // Example: a function body that converts into four sequences ends with
                        // five, the last one empty.
                        allMilSequence.Add(new MilSequence(new MilElement[0]));
                    }
                }

                //Storageに配置する用の座標リストを作成
                StorageOperator storageOperator = new StorageOperator();
                // Receives the storage positions, where index i belongs to allMilSequence[i].
                List<double> posList = new List<double>();
                // Asks for Count - 1 positions and then indexes posList up to Count - 1. This
                // relies on CreateAllPosList producing one more entry than the number it is given.
                storageOperator.CreateAllPosList(allMilSequence.Count - 1, ref posList);

                //MilBlockにして保管しておく
                for (int i = 0; i < allMilSequence.Count; i++)
                {
                    // Each sequence gets its own MilBlock, in the same order as the sequences.
                    MilBlock milBlock = new MilBlock(allMilSequence[i]);
                    milBlock.SetId(IdGenerator.Instance.Generate());
                    // Positions are taken by index, so the block order here is the storage order.
                    milBlock.Pos = posList[i];
                    // Blocks are appended, so entries already in the caller's list stay ahead of
                    // the new ones.
                    milBlockList.Add(milBlock);
                }
            }
            catch (System.Exception)
            {
                //ストレージを掃除
                milBlockList.Clear();
                // On any failure the caller's block list is emptied, so a partial import never
                // reaches the caller.
                return false;
            }
            // True means every sequence, including any extra empty one, was appended to
            // milBlockList.
            return true;
        }

        /// <summary>
        /// Reduces a mnemonic list to one checked replacement per line for coding. Each line goes
        /// through CheckGXW3ListCode, which returns a fixed instruction of the same class. An FB or
        /// FUN block collapses to its START marker: ";*;FB BLK START", its body and ";*;FB BLK END"
        /// give ";*;FB BLK START" alone. An empty result means some line failed even after
        /// constant-device mapping.
        /// </summary>
        public List<string> ConvertList3to2(List<string> szlstIL3, ILdBody body, Dictionary<string, string> ConstDeviceMap)
        {
            // Receives the replacement lines in source order.
            List<string> szIL2 = new List<string>();
            string szTempStr;
            // True between a START marker and its END marker. Lines seen in that span are neither
            // checked nor kept.
            bool bFBSkip = false;

            foreach (string szOneCmdList in szlstIL3)
            {
                // Reset to the original line. CheckGXW3ListCode overwrites it with the
                // replacement.
                szTempStr = szOneCmdList;

                // Lines between an FB or FUN BLK START and the matching END are dropped from the
                // checked list. Only the START marker is kept, because the block body is rebuilt
                // later from the original list by ConvertList2to3.
                if (true == bFBSkip)
                {
                    if (szTempStr.Equals(";*;FB BLK END", StringComparison.OrdinalIgnoreCase) ||
                        szTempStr.Equals(";*;FUN BLK END", StringComparison.OrdinalIgnoreCase))
                    {
                        bFBSkip = false;
                    }
                }
                else
                {
                    if (szTempStr.Equals(";*;FB BLK START", StringComparison.OrdinalIgnoreCase) ||
                        szTempStr.Equals(";*;FUN BLK START", StringComparison.OrdinalIgnoreCase))
                    {
                        bFBSkip = true;
                        szIL2.Add(szTempStr);
                    }
                    else
                    {
                        // A line the code generator rejects may still use constant-device names.
                        // It is retried once after mapping them through ConstDeviceMap, and any
                        // line that still fails empties the whole result.
                        if (false == CheckGXW3ListCode(szOneCmdList, body, ref szTempStr))
                        {
                            // 定数デバイスの可能性あり
                            string[] split = szOneCmdList.Split(' ');
                            // More than one token means the line has operands that
                            // ConvertConstDevice could map.
                            int cnt = split.Count();
                            string convertedCmdList;
                            // A single-token line goes to the else branch below.
                            if (1 < cnt)
                            {
                                // Mapping fails when no operand is found in ConstDeviceMap, and
                                // that ends the scan with an empty result.
                                if (false == ConvertConstDevice(szOneCmdList, ConstDeviceMap, out convertedCmdList))
                                {
                                    // 変換に失敗した場合はここで終わり
                                    szIL2.Clear();
                                    break;
                                }
                                else
                                {
                                    // The mapped line is checked again, and what gets kept is its
                                    // replacement, not the mapped text.
                                    if (false == CheckGXW3ListCode(convertedCmdList, body, ref szTempStr))
                                    {
                                        szIL2.Clear();
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // A single-token line has no operand to map, so it fails the whole
                                // list immediately.
                                szIL2.Clear();
                                break;
                            }
                        }
                        // Holds the replacement chosen by CheckGXW3ListCode, which may differ from
                        // the line itself.
                        szIL2.Add(szTempStr);
                    }
                }
            }

            // Example: if the second of five lines fails both checks, the result is empty even
            // though the first line passed.
            return szIL2;
        }

        /// <summary>
        /// Rebuilds one converted block from the original mnemonic lines. Each bracket from the
        /// converter stands for one source line, or for a whole FB or FUN block, and is replaced by
        /// lines made from that source text. iListCodeNo is the running position in listCodeArray
        /// and carries over to the next call. When a line cannot be rebuilt, iListCodeNo becomes -1
        /// and the converter's block is returned unchanged.
        /// </summary>
        private List<List<string>> ConvertList2to3(List<List<string>> szGXW2Block, List<string> listCodeArray, ref int iListCodeNo)
        {
            // エラー発生しているので何もしない
            if (-1 == iListCodeNo)
            {
                // Once a block has failed, every later block of the same import passes through as
                // the converter built it.
                return szGXW2Block;
            }


            // Built fresh, so the converter's own brackets are dropped, except the NOP bracket
            // added below.
            List<List<string>> szGXW3Block = new List<List<string>>();

            // Brackets that are five-item PI statements or notes add nothing here and do not move
            // iListCodeNo. Neither does any bracket that comes after the source list is used up.
            foreach (List<string> szOutBracket in szGXW2Block)
            {
                // ENDならこれで終わり
                if (MilDef.NopTag == szOutBracket[0])
                {
                    // The end bracket is copied as it is and stops the loop, so later brackets of
                    // this block are dropped.
                    szGXW3Block.Add(szOutBracket);
                    break;
                }

                // Statement and note lines come from the converter itself and have no source line,
                // so they are copied through without advancing iListCodeNo. Once the source list
                // is used up, nothing further is copied.
                if ((false == IsPIStatementOrNote(szOutBracket)) && (listCodeArray.Count > iListCodeNo))
                {
                    // 命令列の時
                    // NOPを飛ばす
                    while ("NOP" == listCodeArray[iListCodeNo])
                    {
                        // NOP lines in the source are passed over, so the bracket is matched to
                        // the next line that is not NOP.
                        iListCodeNo++;
                    }

                    // An FB block starts here only when the source line is exactly the START
                    // marker, compared without case.
                    if (listCodeArray[iListCodeNo].Equals(";*;FB BLK START", StringComparison.OrdinalIgnoreCase))
                    {
                        // Builds the whole FB block, consuming every source line up to its END
                        // marker for this single bracket.
                        if (true == CreateFBBlock(listCodeArray, ref iListCodeNo, szGXW3Block))
                        {
                            // CreateFBBlock and CreateFUNBlock leave iListCodeNo on the END
                            // marker, so one more step moves past it.
                            iListCodeNo++;
                            continue;
                        }
                        else
                        {
                            // 変換失敗
                            iListCodeNo = -1;
                            // A failed FB block also discards every line already rebuilt for this
                            // block, not only the FB part.
                            return szGXW2Block;
                        }
                    }

                    // FUN blocks are tested after FB blocks with the same exact-marker rule.
                    if (listCodeArray[iListCodeNo].Equals(";*;FUN BLK START", StringComparison.OrdinalIgnoreCase))
                    {
                        if (true == CreateFUNBlock(listCodeArray, szGXW3Block, ref iListCodeNo))
                        {
                            iListCodeNo++;
                            continue;
                        }
                        else
                        {
                            // 変換失敗
                            iListCodeNo = -1;
                            return szGXW2Block;
                        }
                    }

                    // Lines starting with ';' are taken as statements before the pointer test, so
                    // a comment line is never read as a pointer or instruction.
                    if (CreateStatement(listCodeArray[iListCodeNo], szGXW3Block))
                    {
                        iListCodeNo++;
                        continue;
                    }

                    // Tried before CreateInstruction, so a pointer line with a trailing comment
                    // becomes a pointer plus a PI statement rather than an instruction with a
                    // note.
                    if (CreatePointerAndPIStatement(listCodeArray[iListCodeNo], szGXW3Block))
                    {
                        iListCodeNo++;
                        continue;
                    }

                    // Every other line becomes an instruction, possibly followed by a note.
                    if (CreateInstruction(listCodeArray[iListCodeNo], szGXW3Block) == true)
                    {  // デバイス、変数の場合 //
                        iListCodeNo++;
                        continue;
                    }
                    //変換できないコマンド存在するので、エラーで離脱する
                    iListCodeNo = -1;
                    // Only an empty source line reaches this point, because CreateInstruction
                    // accepts any text that yields at least one token.
                    return szGXW2Block;
                }
            }

            // Example: brackets for "LD X1;start" and "AND X2" with those same source lines give
            // an instruction line, a note "start" and a second instruction line. iListCodeNo moves
            // on by two.
            return szGXW3Block;
        }

        /// <summary>
        /// Codes one line with the program-code generator and sets szTempCmd to a fixed line of the
        /// same kind, which ConvertList3to2 keeps. Returns false only when ChangePCodeEx reports an
        /// error. STB lines are not coded at all.
        /// </summary>
        private bool CheckGXW3ListCode(string szOneCmdList, ILdBody body, ref string szTempCmd)
        {
            // STB命令だったら変換器通さないでいい
            if (szOneCmdList.StartsWith("STB", StringComparison.OrdinalIgnoreCase))
            {
                // CreateIstBlocks has already recorded STB lines, and CreateInstruction expands
                // them later from the original list.
                szTempCmd = "OUT Y0";
                return true;
            }

            // The proxy is disposed on every return path out of this block.
            using (PlatformProviderProxy proxy = new PlatformProviderProxy())
            {
                // The current program-code proxy does this coding, not the adapter created by
                // Initialize.
                IESProgramCodeProxy pcodeGenerator = proxy.GetCurrentESProgramCode();

                // Passed with its length and without a terminating NUL, unlike the NUL-terminated
                // text that ConvertListCode sends to the adapter.
                char[] szOneCmd = szOneCmdList.ToCharArray();
                uint uiSefMask = 0;
                // Bit 5 marks a safety program.
                uiSefMask |= ((Project.FunctionMode.Safety == (body.FunctionMode & Project.FunctionMode.Safety)) ? 1u : 0u);

                // 正論理負論理(パルス・SET・RSTか)
                uint positionLogicMask = 0;
                // Stays 0 for bodies that are neither SFC action nor SFC transition.
                uint sfcMode = 0;

                //変換する為のプロパティ設定
                if (Project.FunctionMode.SfcAction == (body.FunctionMode & Project.FunctionMode.SfcAction))
                {   // SFCアクション
                    sfcMode = 1;
                }
                else if (Project.FunctionMode.SfcTransition == (body.FunctionMode & Project.FunctionMode.SfcTransition))
                {   // SFCトランジション
                    sfcMode = 2;
                    // Only TRAN in a transition body is forced to positive logic. Every other
                    // instruction keeps the default of 0.
                    if (new List<string>() { "TRAN" }.Any(e => e.Equals(szOneCmdList, StringComparison.OrdinalIgnoreCase)))
                    {   //TRANのみ
                        positionLogicMask = 1;  //正に固定
                    }
                }
                // Property word layout: the SFC mode (0 none, 1 action, 2 transition) goes in bits
                // 8 and up, 0x80 forces coding, bit 5 is the safety flag and bit 2 the
                // positive-logic flag. For example, TRAN in a non-safety transition body gives
                // 0x200 | 0x80 | 0x04 = 0x284.
                uint dwPropertie = (uint)(sfcMode << 8 |     // iSequenceチェック true
                    0x80 |                // iForce 0x80 強制的にコーディングｗ通す
                    uiSefMask << 5 |      // セーフ？
                    positionLogicMask << 2);  // 正論理/負論理

                //先手でコードを通して逆にコードを生成してチェックをする
                byte[] szAOut = null;
                int iAryCnt = 0;
                byte ucStatus = 0;

                // On success szAOut holds the coded bytes, iAryCnt their count and ucStatus the
                // generator's status.
                long lRet = pcodeGenerator.ChangePCodeEx(szOneCmd, szOneCmd.Length, (uint)dwPropertie, ref szAOut, ref iAryCnt, ref ucStatus);
                if (0 != lRet)
                {
                    // The caller then tries constant-device mapping, or gives up on the whole
                    // list.
                    return false;
                }

                //成功した時はコードがあったかどうかの判定をする

                if (ucStatus == 7)  // コメントを除いて0だったのでOK
                {
                    // The index is 10, the length of ";*[Title]" plus one. A longer line keeps
                    // only its first 10 characters, and a shorter one is kept whole.
                    int index = ";*[Title]".Length + 1;
                    if (index < szOneCmdList.Length)
                    {
                        szTempCmd = szOneCmdList.Substring(0, index);
                    }
                    else
                    {
                        szTempCmd = szOneCmdList;
                    }
                }
                else
                {
                    // The checks below read szAOut[1] and szAOut[3], so any other result shorter
                    // than 4 bytes would throw.
                    if (2 == iAryCnt)
                    {
                        // ラダーコメント
                        szTempCmd = szOneCmdList;
                    }
                    else if ((3 == szAOut[1]) && (0 == szAOut[3]))
                    {
                        // P0はラダーしか対応してないので、デフォルト値で上書き
                        szTempCmd = "P0";
                    }
                    // 命令か負論理()
                    else if ((0 == szAOut[1]) || (0x10 == szAOut[1]))
                    {
                        // Both branches here replace the line with a fixed placeholder of the same
                        // instruction class rather than keeping the original operands. The checked
                        // list only has to keep the shape of the program for the block split.
                        if ((0x10 == szAOut[3]) && (0 == szAOut[1]))
                        {
                            // 負論理に変換されちゃったときは戻してやる
                            szTempCmd = "LD X0"; // こうしないと命令AND負論理の場合、直列負論理となってしまう
                        }
                        else
                        {
                            // 命令の逆変換
                            switch (szOneCmdList.Substring(0, 2))
                            {
                                // Example: "LDP X1" and "LDI X1" both start with "LD" and become
                                // "LD X0".
                                case "LD":
                                    // 負論理に変換されちゃったLDを復
                                    szTempCmd = "LD X0";
                                    break;
                                // Example: "ANB" and "ANI X1" both start with "AN" and become "AND
                                // X0".
                                case "AN":
                                    // 負論理に変換されちゃったANDを復
                                    szTempCmd = "AND X0";
                                    break;
                                // Example: "ORB" and "ORI X1" both become "OR X0".
                                case "OR":
                                    // 負論理に変換されちゃったORを復
                                    szTempCmd = "OR X0";
                                    break;
                                // Any line whose first two letters are "EG" becomes "EGP V0".
                                case "EG":
                                    // 負論理に変換されちゃったEGPを復
                                    szTempCmd = "EGP V0";
                                    break;
                                // Any other instruction of this class keeps its own text.
                                default:
                                    szTempCmd = szOneCmdList;
                                    break;
                            }
                        }
                    }
                    // ラダー(上記以外で1=ラダー、７=不正NOP)
                    else if (1 == szAOut[1])
                    {
                        // Ladder-class results keep the original line.
                        szTempCmd = szOneCmdList;
                        // 7はALTでエラ入れて不正系
                    }
                    // 接点込みの出力の場合　Y0 AND NOT X0 or Y0 LD Y0 みたいなのね
                    // 本当はここいらないんだけど、上記で命令になるやつをラダーに変更をしているので、コーディング終了時は復活させていただきます
                    // こうしなければならない、理由は逆変換した時に接点込み出力になるので、その場合「Y0 AND NOT X0」みたいになるので、
                    // その対処で入れました
                    else if (EOFCoilsString.Contains(szOneCmdList))
                    {   // 終わりの命令は接点込み出力では無いので、ラダー

                        // END and TRAN keep their own text. They are matched against the whole
                        // line, so "END;x" does not match.
                        szTempCmd = szOneCmdList;
                    }
                    else
                    {
                        // その他
                        // 命令かどうか調べる
                        string[] temp = szOneCmdList.Split(' ')[0].Split(';');
                        // Example: "FEND;x" splits to "FEND", which is in
                        // WithoutContactCoilsString, so the line becomes "NEXT".
                        if (WithoutContactCoilsString.Contains(temp[0]))
                        {
                            // Every instruction in WithoutContactCoilsString gets the same
                            // replacement, "NEXT".
                            szTempCmd = "NEXT";
                        }
                        else
                        {
                            //接点込みの出力の場合
                            szTempCmd = "OUT Y0";
                        }
                    }
                }
                // Reached on every path after a successful ChangePCodeEx, and each branch above
                // has set szTempCmd.
                return true;
            }
        }

        /// <summary>
        /// Rebuilds a line with each operand replaced by its ConstDeviceMap entry. The first token
        /// is kept, blank tokens keep the spacing, and quoted strings are copied unchanged.
        /// Example: with a map entry LBL→K10, "MOV LBL D0" becomes "MOV K10 D0" and the method
        /// returns true. With an empty map, the same line is rebuilt unchanged and false is
        /// returned.
        /// </summary>
        public bool ConvertConstDevice(string szOneCmdList, Dictionary<string, string> ConstDeviceMap, out string szConvertedCmdList)
        {

            bool ret = false;          // 戻り値

            string[] split = szOneCmdList.Split(' ');
            // Set before the token check, so a line with no operands comes back as an empty
            // string.
            szConvertedCmdList = string.Empty;

            // True from the token that opens a quote until the token that closes it.
            bool isString = false;
            bool endString = false;
            // Index of ';' in the current unquoted token, or -1 when it has none.
            int commentPos = -1;
            string devString = string.Empty;

            string preConvertMnemonic = String.Empty;

            // Each operand is mapped separately through ConstDeviceMap. The method returns true
            // only if at least one operand was actually replaced, even though the rebuilt line is
            // always returned.
            if (1 < split.Count())
            {
                // The mnemonic itself is never looked up in the map.
                szConvertedCmdList = split[0];
                for (int i = 1; i < split.Count(); i++)
                {

                    preConvertMnemonic = string.Empty;
                    devString = string.Empty;

                    if (0 == split[i].Length)
                    {
                        // An empty token comes from a repeated space. A single space is added back
                        // so the spacing of the line is preserved.
                        szConvertedCmdList += " ";
                        continue;
                    }

                    // A token starting with a double quote opens a string. Tokens inside a string
                    // are copied unchanged until the closing quote.
                    if (0 == split[i].IndexOf('\"'))
                    {
                        isString = true;
                    }

                    // Checks whether this token, the opening one included, ends in a quote that
                    // may close the string.
                    if ((true == isString) &&
                            ((split[i].Length - 1) == split[i].LastIndexOf('\"')))
                    {
                        if (2 <= split[i].Length)
                        {

                            int dollarPos = -1;
                            // Counts the '$' characters just before the closing quote. An odd
                            // count means the quote is escaped and the string continues. For
                            // example, "ab$" with its closing quote has one '$', so the quote is
                            // escaped, while "ab$$" with its closing quote has two and ends the
                            // string.
                            for (int j = (split[i].Length - 2); -1 < j; j--)
                            {

                                if (false == (split[i][j].Equals('$')))
                                {
                                    break;
                                }
                                dollarPos = j;
                            }

                            if ((-1 == dollarPos) || (0 == ((split[i].Length - 1) - dollarPos) % 2))
                            {
                                endString = true;
                            }
                        }
                        else
                        {
                            // A one-character token that is just a quote both opens and closes the
                            // string.
                            endString = true;
                        }
                    }

                    // Only unquoted tokens are looked up in the map.
                    if (true != isString)
                    {

                        commentPos = split[i].IndexOf(';');

                        // Only the text before ';' is looked up, and the comment part is dropped
                        // from the rebuilt line.
                        if (-1 != commentPos)
                        {
                            preConvertMnemonic = split[i].Substring(0, commentPos);
                        }
                        else
                        {
                            preConvertMnemonic = split[i];
                        }

                        // The lookup uses the dictionary's own comparer on the text before any
                        // ';'.
                        if (ConstDeviceMap.TryGetValue(preConvertMnemonic, out devString))
                        {
                            // 定数デバイスに変換された場合
                            ret = true;
                        }
                        else
                        {
                            // An unmapped operand keeps its text, but still loses any comment
                            // part.
                            devString = preConvertMnemonic;
                        }
                    }
                    else
                    {
                        // Quoted tokens go through whole, any ';' included.
                        devString = split[i];
                    }

                    szConvertedCmdList += " " + devString;

                    if (true == isString)
                    {
                        if (true == endString)
                        {
                            // The string state is cleared only after the closing token has been
                            // appended.
                            isString = false;
                            endString = false;
                        }
                    }

                    // commentPos is kept from the last unquoted token, so mapping stops after the
                    // first operand that carried a comment.
                    if (-1 != commentPos)
                    {
                        break;
                    }
                }
            }

            // The rebuilt line is in szConvertedCmdList whatever is returned. ConvertList3to2 uses
            // it only when the result is true.
            return (ret);
        }

        /// <summary>
        /// Turns a line starting with ';' into a five-item statement line: tag, text key, text,
        /// type key and type. Returns false for any other line, so the caller tries the next kind.
        /// </summary>
        private bool CreateStatement(string szStep, List<List<string>> szGXW3Block)
        {
            // A line starting with ';' becomes a statement. A further leading '*' selects type
            // "s", otherwise type "i".
            if (szStep.StartsWith(";"))
            {
                // Only the first ';' is removed. Example: ";*Main" gives text "Main" with type
                // "s", and ";;x" gives ";x" with type "i".
                string szComment = szStep.Substring(1);
                string type = GetStatementNoteType(ref szComment);
                List<string> singleLine = new List<string>();
                singleLine.Add(MilDef.StatementTag);
                singleLine.Add(MilDef.StatementTextKey);
                singleLine.Add(szComment);
                singleLine.Add(MilDef.StatementTypeKey);
                singleLine.Add(type);
                // Appended to the caller's block in place.
                szGXW3Block.Add(singleLine);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Recognises a pointer line, optionally followed by ';' and a comment. The pointer is
        /// added as a "__pointer" line and the comment as a PI statement after it. Returns false,
        /// adding nothing, when the text before ';' is neither a pointer nor a label.
        /// </summary>
        private bool CreatePointerAndPIStatement(string szStep, List<List<string>> szGXW3Block)
        {
            int iCommentDelimiterPos = szStep.IndexOf(";");
            // Example: "P10;loop" gives "P10" here, and the text "loop" is handled below.
            string szComdStep = (-1 != iCommentDelimiterPos) ? szStep.Substring(0, iCommentDelimiterPos) : szStep;

            // A leading apostrophe, used to mark a label operand, is removed before the pointer
            // test.
            if (szComdStep.StartsWith('\''.ToString()))
            {
                szComdStep = szComdStep.Substring(1);
            }

            // IsPointer also accepts any text that passes IsLabel, so a bare label line becomes a
            // "__pointer" line too.
            if (true == IsPointer(szComdStep))
            {
                List<string> singleLine = new List<string>();
                // Only the pointer text is kept. Any leading apostrophe has already been removed
                // above.
                singleLine.Add("__pointer");
                singleLine.Add(szComdStep);
                szGXW3Block.Add(singleLine);

                // A comment after the pointer becomes a PI statement that follows the pointer
                // line.
                if (-1 != iCommentDelimiterPos)
                {
                    // Everything after the first ';' is the statement, including any further ';'
                    // characters.
                    string szStatement = szStep.Substring(iCommentDelimiterPos + 1);
                    string type = GetStatementNoteType(ref szStatement);
                    List<string> line = new List<string>();
                    line.Add(MilDef.PIStatementTag);
                    line.Add(MilDef.StatementTextKey);
                    line.Add(szStatement);
                    line.Add(MilDef.StatementTypeKey);
                    line.Add(type);
                    szGXW3Block.Add(line);
                }

                // By this point either both lines or only the pointer line have been added.
                return true;
            }

            return false;
        }


        /// <summary>
        /// Turns one source line into MIL lines. An STB line becomes the fixed IST sequence for its
        /// registered block. Any other line is split into tokens, an OUT, OUTH, OUTHS or RST
        /// mnemonic may be swapped for its element's operator text, and text after an unquoted ';'
        /// becomes a note. Returns false only for an empty line. An OUT-family line whose element
        /// cannot be built throws.
        /// </summary>
        private bool CreateInstruction(string szStep, List<List<string>> szGXW3Block)
        {



            string szsItemTitle = string.Empty;
            // Stays -1 until AnalyzeSTBInstruction parses a number.
            long lSTBNo = -1;

            // STB命令か
            if (AnalyzeSTBInstruction(szStep, ref lSTBNo, ref szsItemTitle))
            {
                // The STB number must have been registered by CreateIstBlocks. An STB line without
                // a matching <STBn> section throws KeyNotFoundException here.
                string szIdKey = m_istBlockInfo[lSTBNo].ToString();

                // The source-info line carries the block id under the storage type key.
                List<string> singleLine1 = new List<string>();
                singleLine1.Add(MilDef.SrcInfoTag);
                singleLine1.Add(MilDef.StorageTypeKey);
                singleLine1.Add(szIdKey);
                szGXW3Block.Add(singleLine1);

                List<string> singleLine2 = new List<string>();
                singleLine2.Add(MilDef.IstStartTag);
                szGXW3Block.Add(singleLine2);

                // The STB call is rebuilt as a fixed sequence: source info, IST start, INV, a
                // conditional jump start, an import of the block id, a conditional jump end, IST
                // end, and the title as a note. All of them refer to the same block id.
                List<string> dummyBack = new List<string>();
                dummyBack.Add("INV");
                szGXW3Block.Add(dummyBack);

                List<string> line4 = new List<string>();
                line4.Add(MilDef.IstCjStartTag);
                line4.Add(MilDef.IstIdkey);
                line4.Add(szIdKey);
                szGXW3Block.Add(line4);

                List<string> line5 = new List<string>();
                line5.Add(MilDef.ImportTag);
                line5.Add(MilDef.ImportSrcKey);
                line5.Add(szIdKey);
                szGXW3Block.Add(line5);

                List<string> line6 = new List<string>();
                line6.Add(MilDef.IstCjEndTag);
                line6.Add(MilDef.IstIdkey);
                line6.Add(szIdKey);
                szGXW3Block.Add(line6);

                List<string> singleLine3 = new List<string>();
                singleLine3.Add(MilDef.IstEndTag);
                szGXW3Block.Add(singleLine3);

                List<string> line9 = new List<string>();
                line9.Add(MilDef.NoteTag);
                line9.Add(MilDef.NoteTextKey);
                line9.Add(szsItemTitle);
                line9.Add(MilDef.NoteTypeKey);
                // STB titles always become notes of type "i". A leading '*' in a title stays part
                // of the text.
                line9.Add("i");
                szGXW3Block.Add(line9);

                return true;
            }

            // Tokens are split at spaces outside double quotes, and an unquoted ';' ends the
            // instruction part.
            List<string> singleLine = new List<string>();
            string szTempString = string.Empty;
            bool quotationDetectFlag = false;
            // After the loop, loop is either the index of the ';' that ended the instruction or
            // the line length.
            int loop = 0;
            for (; loop < szStep.Length; loop++)
            {

                // temp may be replaced below by the escaped character before it is appended.
                char temp = szStep[loop];

                // $の処理
                if (temp.Equals('$'))
                {
                    // "$\"" and "$$" are escape pairs. Both characters are copied so the quote
                    // does not toggle the string state. For example, "$\"" inside a string keeps
                    // the string open.
                    if ((loop + 1) < szStep.Length)
                    {
                        char temp2 = szStep[loop + 1];

                        if (temp2.Equals('"') || temp2.Equals('$'))
                        {
                            // The '$' is appended here, and the character after it at the end of
                            // this pass.
                            szTempString += temp;
                            temp = temp2;
                            loop++;
                        }
                    }

                }
                else if (temp.Equals('"'))
                {
                    // Each unescaped quote flips the state, and the quotes themselves stay in the
                    // token.
                    quotationDetectFlag = (true == quotationDetectFlag) ? false : true;
                }
                else if (temp.Equals(' ') && (false == quotationDetectFlag))
                {
                    // Each operand loses one leading apostrophe, the label marker, before it is
                    // stored.
                    if (szTempString.StartsWith('\''.ToString()))
                    {
                        szTempString = szTempString.Substring(1);
                    }
                    // Repeated spaces give empty tokens, and those are kept.
                    singleLine.Add(szTempString);
                    szTempString = string.Empty;
                    quotationDetectFlag = false;
                    continue;
                }
                else if (temp.Equals(';') && (false == quotationDetectFlag))
                {
                    //"; "の後ろはフリーコメントが来るので抜け
                    //今までは";"が来たら処理を抜けていたので、
                    // ";@0@"を処理できなくなっていたので対処したー
                    if (szTempString.StartsWith('\''.ToString()))
                    {
                        szTempString = szTempString.Substring(1);
                    }
                    // The token before ';' is kept even when it is empty. A line ";@0@" therefore
                    // gives one empty token and a note "@0@".
                    singleLine.Add(szTempString);
                    szTempString = string.Empty;
                    quotationDetectFlag = false;
                    break;
                }
                szTempString += temp;

                if ((szStep.Length) == (loop + 1))
                {
                    if (szTempString.StartsWith('\''.ToString()))
                    {
                        szTempString = szTempString.Substring(1);
                    }
                    // The last token is stored when the loop reaches the final character.
                    singleLine.Add(szTempString);
                    szTempString = string.Empty;
                    quotationDetectFlag = false;
                    // loop is pushed to the line length, so the comment step below sees that no
                    // comment follows.
                    loop++;
                    break;
                }
            }

            // Only an empty line leaves no token. The caller treats that as a line it cannot
            // rebuild.
            if (false == singleLine.Any())
            {
                //1行に命令が抜ける場合
                return false;
            }

            // DEV VAL のOut命令なら、Cコイルに変える
            if ((2 <= singleLine.Count()) &&
                (true == IsOutOrResetCommand(singleLine[0])))
            {
                // The operands after the mnemonic, empty tokens included.
                List<string> devVal = new List<string>();
                for (int deadcounter = 1; deadcounter < singleLine.Count(); deadcounter++)
                {
                    devVal.Add(singleLine[deadcounter]);
                }

                // The element is built only to learn its operator. The element itself is not
                // stored.
                CircuitElement coil = TranslateToCircuitElement(singleLine[0], devVal);

                // Null means that neither the operator table nor the OUT, OUTH and OUTHS width
                // rules accept this mnemonic with this operand count.
                if (null == coil)
                {
                    //定義不可能なオペレーションコード
                    throw new LadderSerializerInvalidFormatException();
                }

                // Unless the operator text is "c", the mnemonic is replaced with that text, so the
                // MIL line names the operator chosen in TranslateToCircuitElement.
                if ("c" != coil.Operator.Text)
                {
                    singleLine[0] = coil.Operator.Text;
                }
            }

            // Added before the note, so the note follows its instruction.
            szGXW3Block.Add(singleLine);

            // コメント処理
            if (szStep.Length != loop)
            {
                // Example: "MOV K1 D0;count" stops at the ';' at index 9, so the note text is
                // "count".
                string szComment = szStep.Substring(loop + 1);
                string type = GetStatementNoteType(ref szComment);
                List<string> singleLine1 = new List<string>();
                singleLine1.Add(MilDef.NoteTag);
                singleLine1.Add(MilDef.NoteTextKey);
                singleLine1.Add(szComment);
                singleLine1.Add(MilDef.NoteTypeKey);
                singleLine1.Add(type);
                szGXW3Block.Add(singleLine1);
            }

            return true;
        }

        /// <summary>
        /// Builds a circuit element for a mnemonic and its operands. RST is first renamed by the
        /// width of its device. A name the operator table knows gives an element with each operand
        /// translated. Otherwise only OUT, OUTH and OUTHS with exactly two operands are tried, with
        /// a 16-bit or 32-bit set value. Returns null where no element fits, and throws when an
        /// operand of a known operator cannot be translated.
        /// </summary>
        private CircuitElement TranslateToCircuitElement(string op, List<string> us)
        {
            // ドットはアンダーバーの字ただし、後でアンダーバーが同じかどうか調べる。　回路要素オペレーターはアンダーバー操作なのでね。

            // RSTの場合、デバイスは16ビットか32ビットかどうかで、名前変えるやつがいちゃって、困りモンでしたのよ

            if ("RST" == op)
            {
                // The width test uses the first operand only.
                Variable devVal = m_us2v.Translate(us[0]);

                // Example: RST of a device for which IsAny16 holds is looked up as "RST__16". If
                // neither test holds, the plain name "RST" is looked up.
                if (UserStringToCircuitElementTranslator.IsAny16(devVal, m_labelDatabase))
                {
                    op = op + "__16";
                }
                else if (UserStringToCircuitElementTranslator.IsAny32(devVal, m_labelDatabase))
                {
                    op = op + "__32";
                }
            }

            // The lookup takes the operand count as well as the name.
            CircuitElementOperatorArg coeo = new OperatorTranslator().UserStringToCircuitElementOperatorArg(op, us.Count());

            if (null != coeo)
            {
                // 通常の回路要素

                // 引数仮作成
                List<CircuitElementArg> elementArguments = new List<CircuitElementArg>();
                List<Result> results = new List<Result>();

                for (int i = 0; i < us.Count(); i++)
                {
                    Result remResult = null;

                    // まずは今のラベルがどういうデータか判定しなくっちゃならないのもでして、
                    Variable devVal = m_us2v.Translate(us[i], coeo.ArgSpecs[0].Type);

                    // Only the first error result is kept. It selects the exception thrown below
                    // when the operand does not translate.
                    for (int j = 0; j < m_us2v.GetErrorCount(); j++)
                    {
                        Result getsResult = m_us2v.GetResult(j);

                        if (true == getsResult.IsWarning)
                        {
                            results.Add(getsResult);
                        }

                        if ((true == getsResult.IsError) && (null == remResult))
                        {
                            remResult = getsResult;
                        }
                    }

                    // NULLでエラーカウントが0は悪しきことでっせ
                    if (null == devVal)
                    {

                        // A missing variable with no reported error is treated as a format error.
                        if (0 == m_us2v.GetErrorCount())
                        {
                            //エラーは無いのにデバイス解析できないって、・・・なんやねん
                            throw new LadderSerializerInvalidFormatException();
                        }

                        if (null != remResult)
                        {
                            // An out-of-scope element reference maps to the global-label
                            // exception, and an illegal argument maps to the unsupported-item
                            // exception. Any other error gives the format exception.
                            if ((uint)ErrorCode.ElementReferenceIllegalScopeElementException == remResult.ErrorCode.Encode())
                            {
                                throw new LadderSerializerGlobalLabelReferenceException();
                            }
                            else if ((uint)ErrorCode.ElementIllegalArgException == remResult.ErrorCode.Encode())
                            {
                                throw new LadderSerializerUnsupportedItemException();
                            }
                        }

                        throw new LadderSerializerInvalidFormatException();
                    }

                    elementArguments.Add(new CircuitElementVariableArg(devVal));
                }
                // Every operand translated, so the element gets one variable argument per operand
                // and an empty dictionary.
                return new CircuitElement(coeo, elementArguments, new Dictionary<string, string>());
            }
            else
            {
                // OUTとOUTHは16か32かで別ものなのでね
                // 2引数あるのかよ

                if (2 != us.Count())
                {
                    // OUT-family elements need exactly two operands: a device and a set value.
                    return null;
                }

                string elementTitle = string.Empty;

                if (("OUT".Equals(op)) || ("OUTH".Equals(op)) || ("OUTHS".Equals(op)))
                {
                    elementTitle = op;
                }
                else
                {
                    // Only OUT, OUTH and OUTHS reach the width rules. Any other unknown name gives
                    // null.
                    return null;
                }

                // The device is translated without a type. The set value below is translated with
                // the width the device tests choose.
                Variable devVal0 = m_us2v.Translate(us[0]);

                if ((null == devVal0) && (0 < m_us2v.GetErrorCount()))
                {
                    //デバイスが解析できなかったら、審議に掛けるまでもないな
                    return null;
                }

                //TS,TCなら16ビット
                if (true == UserStringToCircuitElementTranslator.IsTStC16(devVal0, m_labelDatabase))
                {
                    // 小DP＝16
                    Variable devVal1 = m_us2v.Translate(us[1], VariableType.Integer16Type);

                    // A set value that does not translate as a 16-bit integer gives null.
                    if (null == devVal1)
                    {
                        return null;
                    }

                    // Example: "OUT" with a device for which IsTStC16 holds is looked up as
                    // "OUT__16" with two operands.
                    CircuitElementOperatorArg coeo16 = new OperatorTranslator().UserStringToCircuitElementOperatorArg(elementTitle + "__16", us.Count());

                    if (null == coeo16)
                    {
                        return null;
                    }

                    // けっきょく16ビット的になにか
                    return new CircuitElement(coeo16, new CircuitElementArg[] { new CircuitElementVariableArg(devVal0), new CircuitElementVariableArg(devVal1) });
                }
                else
                {
                    //ST,CS,Dなら32
                    // 小DP＝32
                    if (("OUT" == elementTitle) && (true == UserStringToCircuitElementTranslator.IsTStC32(devVal0, m_labelDatabase)))
                    {
                        // Only plain OUT can take a 32-bit set value. OUTH and OUTHS always fall
                        // to the 16-bit branch below.
                        Variable devVal1 = m_us2v.Translate(us[1], VariableType.Integer32Type);

                        if (null == devVal1)
                        {
                            return null;
                        }

                        CircuitElementOperatorArg coeo32 = new OperatorTranslator().UserStringToCircuitElementOperatorArg(elementTitle + "__32", us.Count());

                        if (null == coeo32)
                        {
                            return null;
                        }

                        // 一応ＯＵＴ当時は32ビット
                        return new CircuitElement(coeo32, new CircuitElementArg[] { new CircuitElementVariableArg(devVal0), new CircuitElementVariableArg(devVal1) });
                    }
                    else
                    {
                        // Any device that passes neither test also gets a 16-bit set value.
                        Variable devVal1 = m_us2v.Translate(us[1], VariableType.Integer16Type);

                        if (null == devVal1)
                        {
                            return null;
                        }

                        CircuitElementOperatorArg coeo16 = new OperatorTranslator().UserStringToCircuitElementOperatorArg(elementTitle + "__16", us.Count());

                        if (null == coeo16)
                        {
                            return null;
                        }

                        //ST,CS,D以外は全部16
                        return new CircuitElement(coeo16, new CircuitElementArg[] { new CircuitElementVariableArg(devVal0), new CircuitElementVariableArg(devVal1) });
                    }
                }
            }




        }

        /// <summary>
        /// Creates an IST block element for each STB line whose number parses, and gives it the
        /// text of the matching &lt;STBn&gt; section. GetSTBData first cuts the sections out of
        /// szListCode. Each STB number is then recorded in m_istBlockInfo with the new element's
        /// id.
        /// </summary>
        private void CreateIstBlocks(List<string> szListCode, ILdBody body)
        {
            using (EntityProvider provider = new EntityProvider())
            {
                ISystemStatus sysinfo = provider.FindFirstElement(Entity.Managed.Base.SystemInfo.Types.SystemStatus) as ISystemStatus;
                // Parsing is suspended while the IST blocks are created and resumed afterwards,
                // also when an exception occurs in between.
                sysinfo.RequestToSuspendParseProcess();
                try
                {


                // Must run before the STB scan. It also removes the section lines, so only the STB
                // calls remain in szListCode.
                Dictionary<long, string> stNo2STData = GetSTBData(szListCode);

                // Matching ignores case, so "stb3" lines are handled as well.
                foreach (string szStep in szListCode.Where(e => e.StartsWith("STB", StringComparison.OrdinalIgnoreCase)))
                {
                    long stNo = -1;
                    string szTitle = string.Empty;

                    // ST ブロック要素をつくるぜ
                    if (AnalyzeSTBInstruction(szStep, ref stNo, ref szTitle))
                    {
                        Mileria.GXW3.Utility.Managed.Translator.Lang.IdGenerator idGen = new Mileria.GXW3.Utility.Managed.Translator.Lang.IdGenerator();
                        // The name is ".I+ST" plus a generated id with its hyphens removed, so
                        // each call creates a new name.
                        string name = @".I+ST" + idGen.Generate().ToString().Replace("-", "");
                        IIstBlock istBlock = provider.CreateElement(Project.Types.IstBlock, name, body) as IIstBlock;


                        // When creation gives null, the number is not recorded, and
                        // CreateInstruction throws later for that STB line.
                        if (null != istBlock)
                        {
                            // Each STB number must have a <STBn> section. Without one this indexer
                            // throws, and registering the same STB number twice makes the Add
                            // below throw as well.
                            istBlock.ProgramSource = stNo2STData[stNo];
                            // ElemId is the value CreateInstruction writes into the source-info,
                            // jump and import lines.
                            m_istBlockInfo.Add(stNo, istBlock.ElemId);
                        }
                    }
                }

                }
                finally
                {
                    sysinfo.RequestToResumeParseProcess();
                }
            }
        }

        /// <summary>
        /// Collects every &lt;STBn&gt; … &lt;/STBn&gt; section into a map from n to its text, then
        /// removes every line from the first header to the end of the list. Example: "LD X0",
        /// "STB1;T", "&lt;STB1&gt;", "a:=1;", "b:=2;", "&lt;/STB1&gt;" gives {1: "a:=1;" CRLF
        /// "b:=2;"} and leaves "LD X0" and "STB1;T".
        /// </summary>
        private Dictionary<long, string> GetSTBData(List<string> listCodeArray)
        {

            Dictionary<long, string> stNo2STData = new Dictionary<long, string>();

            // ということで切り出して
            int stHeader = listCodeArray.FindIndex(e => ((e.StartsWith("<STB", StringComparison.OrdinalIgnoreCase)) && (e.EndsWith(">"))));

            // No header means no sections and an unchanged list.
            if (-1 != stHeader)
            {

                long stNo = -1;
                string szStData = string.Empty;

                // Taken before the loop, so the removal below reaches the original end of the
                // list.
                int count = listCodeArray.Count();
                for (int i = stHeader; i < count; i++)
                {

                    string szStep = listCodeArray[i];

                    // Between sections, lines that are not headers are skipped.
                    if (-1 == stNo)
                    {
                        // STNo取得
                        if ((szStep.StartsWith("<STB", StringComparison.OrdinalIgnoreCase)) && (szStep.EndsWith(">")))
                        {

                            // Example: "<STB12>" leaves "12" after these two cuts.
                            szStep = szStep.Substring("<STB".Length);
                            szStep = szStep.Substring(0, szStep.Length - 1);
                            long sNombre = -1;
                            // A header whose number does not parse is skipped, and the lines after
                            // it are not collected.
                            if (false == long.TryParse(szStep, out sNombre))
                            {
                                continue;
                            }

                            stNo = sNombre;
                            continue;
                        }
                    }

                    // The closing tag must carry the same number as its header, compared without
                    // case.
                    if (true == szStep.Equals("</STB" + stNo.ToString() + ">", StringComparison.OrdinalIgnoreCase))
                    {
                        // ST要素完成
                        stNo2STData.Add(stNo, szStData);

                        // Ready for the next header. A second section with the same number makes
                        // the Add above throw.
                        stNo = -1;
                        szStData = string.Empty;
                        continue;
                    }

                    // A header with no closing tag leaves its text uncollected, but its lines are
                    // still removed.
                    if (-1 != stNo)
                    {
                        // ST要素定義中
                        if (false == string.IsNullOrEmpty(szStData))
                        {
                            // Lines inside a section are joined with CRLF without a trailing line
                            // break.
                            szStData += "\r\n";
                        }
                        szStData += szStep;
                    }
                }

                // 処理対象区間のみを削除
                listCodeArray.RemoveRange(stHeader, count - stHeader);
            }

            return (stNo2STData);
        }

        /// <summary>
        /// Parses an STB call line into its number and title. Returns false for a line that does
        /// not start with "STB", ignoring case, and for a number that does not parse. szTitle is
        /// set only when a ';' is present.
        /// </summary>
        private bool AnalyzeSTBInstruction(string szSTBInstruction, ref long lSTBNo, ref string szTitle)
        {

            if (false == szSTBInstruction.StartsWith("STB", StringComparison.OrdinalIgnoreCase))
            {
                // ST呼び出しでもないから、タイトルや束番を抜き出しても無理だわ
                return false;
            }

            szSTBInstruction = szSTBInstruction.Substring("STB".Length);

            // タイトルだけ欲しい
            int iTitleStart = szSTBInstruction.IndexOf(";");
            if (-1 != iTitleStart)
            {
                // The title is everything after the first ';', including any later ';' characters.
                szTitle = szSTBInstruction.Substring(iTitleStart + 1);
                szSTBInstruction = szSTBInstruction.Substring(0, iTitleStart);
            }
            // The number is the text between "STB" and the first ';', with trailing blanks
            // trimmed. For example, "STB12 ;Init" gives 12 and title "Init".
            return long.TryParse(szSTBInstruction.TrimEnd(), out lSTBNo);
        }

        /// <summary>
        /// Handles the lines after FBCALL or FUNCALL. While convertStep is 1, a line of the form
        /// "name IN:..." or "name OUT:..." becomes an input or output definition. The first line of
        /// any other form sets convertStep to 2, and from then on the method returns false at once,
        /// so every later line is treated as an instruction. Example: "M0 IN:Start" gives an input
        /// definition named "M0".
        /// </summary>
        private bool CreateInputOutputParameter(string szStep, List<List<string>> szGXW3Block, bool fbBlock, ref int convertStep)
        {
            // 本体命令の段階
            if (2 == convertStep)
            {
                return false;
            }

            List<string> singleLine = new List<string>();
            string tag = string.Empty;

            // A line without a space cannot be a definition, so it ends the parameter part.
            int pos = szStep.IndexOf(' ');
            if (-1 != pos)
            {
                // A line counts as a parameter definition when the text after its first space
                // starts with "IN:" or "OUT:". The name is taken from before that space.
                if (szStep.Substring(pos).TrimStart().StartsWith("IN:", StringComparison.OrdinalIgnoreCase))
                {
                    // FB and FUN definitions use different tags, chosen by fbBlock.
                    tag = fbBlock ? ExtendedMilDef.FunctionBlockInputDefTag : ExtendedMilDef.FunctionInputDefTag;

                    // Only the text before the first space becomes the name. What follows "IN:" is
                    // not kept.
                    string name = szStep.Substring(0, pos);
                    name = name.Trim();
                    singleLine.Add(tag);
                    singleLine.Add(ExtendedMilDef.PouArgNameKey);
                    singleLine.Add(name);
                    szGXW3Block.Add(singleLine);
                }
                else if (szStep.Substring(pos).TrimStart().StartsWith("OUT:", StringComparison.OrdinalIgnoreCase))
                {
                    tag = fbBlock ? ExtendedMilDef.FunctionBlockOutputDefTag : ExtendedMilDef.FunctionOutputDefTag;

                    string name = szStep.Substring(0, pos);
                    name = name.Trim();
                    singleLine.Add(tag);
                    singleLine.Add(ExtendedMilDef.PouArgNameKey);
                    singleLine.Add(name);
                    szGXW3Block.Add(singleLine);
                }
            }

            if (string.IsNullOrEmpty(tag))
            {
                // From here on, the caller rebuilds this line and every later one with
                // CreateInstruction.
                convertStep = 2;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rebuilds one FB block starting at the START marker at iListCodeNo, and leaves
        /// iListCodeNo on the END marker. Lines before FBCALL become pointers or instructions,
        /// FBCALL supplies the instance and data names, and the lines after it become parameter
        /// definitions, then instructions. The output is the start line with the instance's id
        /// string and data name, then the buffered lines, then the end line. Returns false when a
        /// line cannot be rebuilt, and szGXW3Block is then unchanged.
        /// </summary>
        private bool CreateFBBlock(List<string> listCode, ref int iListCodeNo, List<List<string>> szGXW3Block)
        {
            string fbInstanceName = string.Empty;
            string fbDataName = string.Empty;
            // The start line is assembled here but added only after the loop, once FBCALL has
            // supplied the names.
            List<string> elements = new List<string>();
            List<List<string>> inoutDef = new List<List<string>>();
            // Holds the end tag. It stays empty when no END marker follows, and is appended
            // anyway.
            List<string> lastNop = new List<string>();
            // 0 before FBCALL, 1 in the parameter part, 2 in the body.
            int convertStep = 0;

            while (iListCodeNo < listCode.Count)
            {
                if (listCode[iListCodeNo].Equals(";*;FB BLK START", StringComparison.OrdinalIgnoreCase))
                {
                    // ラダー直列時のFBブロック開始コメント
                    elements.Add(MilDef.FunctionBlockStartTag);
                    // The value for this key, the instance's id string, is appended after the
                    // loop.
                    elements.Add(MilDef.FunctionBlockInstanceNameKey);
                }
                else if (listCode[iListCodeNo].Equals(";*;FB BLK END", StringComparison.OrdinalIgnoreCase))
                {
                    // FBブロック終了コメント
                    lastNop.Add(MilDef.FunctionBlockEndTag);
                    // Leaves iListCodeNo on the END marker for the caller to step past.
                    break;
                }
                else if (listCode[iListCodeNo].StartsWith("FBCALL", StringComparison.OrdinalIgnoreCase))
                {
                    // ラダー直列時のFBブロック呼び出し行（デバイス＋;＋I入力パラメータ）
                    string blockinfo = listCode[iListCodeNo].Substring("FBCALL".Length);

                    //最後の"("以降を切り出し(入出力定義から呼び出されるFBを除外する)
                    int delimiterIndex = blockinfo.LastIndexOf("(");
                    // The instance name is the text inside the last "(" … ")". Everything before
                    // that parenthesis is the FB data name. For example, "FBCALL Motor (M1)" gives
                    // instance "M1" and data "Motor".
                    fbInstanceName = blockinfo.Substring(delimiterIndex);
                    //切り出した文字列から先頭と終点の"()"を除去してトリムする
                    fbInstanceName = fbInstanceName.Substring(1);
                    int paramEndIndex = fbInstanceName.IndexOf(")");
                    fbInstanceName = fbInstanceName.Substring(0, paramEndIndex);
                    fbInstanceName = fbInstanceName.Trim();

                    // 命令文からfbInstanceNameを取り除く
                    int fbNameEndIndex = delimiterIndex;
                    fbDataName = blockinfo.Substring(0, fbNameEndIndex);
                    fbDataName = fbDataName.Trim();

                    List<string> instruction = new List<string>();
                    instruction.Add("FBCALL");
                    instruction.Add(fbInstanceName);
                    inoutDef.Add(instruction);
                    // Switches the following lines to parameter handling.
                    convertStep = 1;
                }
                else
                {
                    // Lines before FBCALL can only be pointers or instructions. After FBCALL,
                    // parameter definitions come first and ordinary instructions follow.
                    if (convertStep == 0)
                    {
                        // Before FBCALL, a line that is neither a pointer nor an instruction fails
                        // the block.
                        if (!CreatePointerAndPIStatement(listCode[iListCodeNo], inoutDef))
                        {
                            if (!CreateInstruction(listCode[iListCodeNo], inoutDef))
                            {
                                return false;
                            }
                        }
                    }
                    else if (!CreateInputOutputParameter(listCode[iListCodeNo], inoutDef, true, ref convertStep))
                    {
                        if (!CreateInstruction(listCode[iListCodeNo], inoutDef))
                        {
                            return false;
                        }
                    }
                }

                // Also steps past the START marker and the FBCALL line.
                iListCodeNo++;
            }

            // ここで突っ込む
            Variable v = GetVariable(fbInstanceName);
            VariableToIdStringTranslator var2string = new VariableToIdStringTranslator(new EntityTranslatorContext());
            // The translator turns the instance variable into the id string stored after the
            // instance-name key.
            elements.Add(var2string.Translate(v));
            elements.Add(MilDef.PouDataNameKey);
            elements.Add(fbDataName);
            szGXW3Block.Add(elements);

            // The buffered lines follow the start line, so the block keeps source order.
            szGXW3Block.AddRange(inoutDef);
            szGXW3Block.Add(lastNop);

            return true;
        }

        /// <summary>
        /// Rebuilds one FUN block starting at its START marker, writing each line straight into
        /// szGXW3Block, and leaves iListCodeNo on the END marker. The start line carries the
        /// function's data name, found by looking ahead. FUNCALL becomes a call line, and the lines
        /// around it are handled as in CreateFBBlock. Returns false when a line cannot be rebuilt.
        /// Lines already written then stay, and ConvertList2to3 returns the converter's block
        /// instead.
        /// </summary>
        private bool CreateFUNBlock(List<string> listCode, List<List<string>> szGXW3Block, ref int iListCodeNo)
        {
            int convertStep = 0;
            while (iListCodeNo < listCode.Count)
            {
                if (listCode[iListCodeNo].Equals(";*;FUN BLK START", StringComparison.OrdinalIgnoreCase))
                {
                    List<string> singleLine1 = new List<string>();
                    singleLine1.Add(MilDef.FunctionStartTag);
                    string functionDataName = string.Empty;

                    VariableToIdStringTranslator var2string = new VariableToIdStringTranslator(new EntityTranslatorContext());

                    // Looks ahead to the first FUNCALL before the END marker so the start line can
                    // carry the function's data name.
                    for (int j = iListCodeNo; j < listCode.Count; j++)
                    {
                        // The loop does not stop at a FUNCALL, so when several FUNCALL lines come
                        // before the END marker, the last one's name is used.
                        if (listCode[j].StartsWith("FUNCALL", StringComparison.OrdinalIgnoreCase))
                        {
                            functionDataName = listCode[j].Substring("FUNCALL".Length).Trim();
                        }

                        // The look-ahead stops at a line that starts with the END marker, while
                        // the main loop below needs an exact match.
                        if (listCode[j].StartsWith(";*;FUN BLK END", StringComparison.OrdinalIgnoreCase))
                        {
                            break;
                        }
                    }

                    singleLine1.Add(MilDef.PouDataNameKey);
                    // Empty when no FUNCALL comes before the END marker.
                    singleLine1.Add(functionDataName);
                    szGXW3Block.Add(singleLine1);
                }
                else if (listCode[iListCodeNo].Equals(";*;FUN BLK END", StringComparison.OrdinalIgnoreCase))
                {
                    List<string> singleLine1 = new List<string>();
                    singleLine1.Add(MilDef.FunctionEndTag);
                    szGXW3Block.Add(singleLine1);

                    break;
                }
                else if (listCode[iListCodeNo].StartsWith("FUNCALL", StringComparison.OrdinalIgnoreCase))
                {
                    //"FUNCALL"以降はファンクションのデータ名なので、切り取る
                    string dataName = listCode[iListCodeNo].Substring("FUNCALL".Length).Trim();
                    List<string> instruction = new List<string>();
                    instruction.Add("FUNCALL");
                    instruction.Add(dataName);
                    szGXW3Block.Add(instruction);
                    // Lines after FUNCALL are tried as parameter definitions first.
                    convertStep = 1;
                }
                else
                {
                    if (convertStep == 0)
                    {
                        if (!CreatePointerAndPIStatement(listCode[iListCodeNo], szGXW3Block))
                        {
                            if (!CreateInstruction(listCode[iListCodeNo], szGXW3Block))
                            {
                                return false;
                            }
                        }
                    }
                    else if (!CreateInputOutputParameter(listCode[iListCodeNo], szGXW3Block, false, ref convertStep))
                    {
                        if (!CreateInstruction(listCode[iListCodeNo], szGXW3Block))
                        {
                            return false;
                        }
                    }
                }

                // Also steps past the START and FUNCALL lines.
                iListCodeNo++;

            }

            // Also true when the list ends without an END marker.
            return true;
        }

        /// <summary>
        /// 入力情報の加工無し固定長の場合
        /// 現在はポインタを含んだPIステートメントとコメント行のみ固定長の情報を加工する
        /// </summary>
        /// <returns></returns>
        private bool IsPIStatementOrNote(List<string> szStep)
        {

            // コメント行かポインターを含んだPIステートメントだったら
            if (5 == szStep.Count)
            {
                // Five items match the layout tag, text key, text, type key and type that this
                // file builds for PI statements and notes. Lines with these tags but another
                // length are not matched.
                if ((szStep[0].Equals(MilDef.PIStatementTag)) ||
                     (szStep[0].Equals(MilDef.NoteTag)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Example: "*Init" becomes "Init" with type "s". "**x" loses only one '*' and keeps "*x".
        /// </summary>
        private string GetStatementNoteType(ref string szStatementNote)
        {
            string type = "i";

            // A leading '*' marks a statement type "s" and is removed from the text.
            if (szStatementNote.StartsWith("*"))
            {
                type = "s";
                szStatementNote = szStatementNote.Substring(1);
            }

            return type;
        }

        /// <summary>
        /// True when the text before the first ';' is a pointer. A line without ';' never counts.
        /// </summary>
        private bool IsPIStatementInInst(string szInstruction)
        {
            int iCommentDelimiterPos = szInstruction.IndexOf(';');
            if (-1 != iCommentDelimiterPos)
            {
                string szComdStep = szInstruction.Substring(0, iCommentDelimiterPos);
                if (true == IsPointer(szComdStep))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 引数が「ポインタ」なのかどうかを識別する
        /// ポインタのPIステートメントを判別するためのもの
        /// </summary>
        /// <param name="szDevice"></param>
        /// <returns>引数が「ポインタ」なのかどうか</returns>
        private bool IsPointer(string szDevice)
        {
            // True for a device that the analyzer classifies as a pointer, and for any text that
            // passes IsLabel. Blank text is neither.
            if (string.IsNullOrWhiteSpace(szDevice))
            {
                return false;
            }

            // Both the ASCII space and the full-width space rule out a device name.
            if (szDevice.Contains(" ") || szDevice.Contains("　"))
            {
                return false;
            }

            // A device counts only when the analyzer's kind is the pointer kind.
            if (IsDevice(szDevice))
            {

                using (Mileria.GXW3.Utility.Managed.DeviceAnalyzer.CDeviceAnalyzerProxy deviceAnalyzer = new Mileria.GXW3.Utility.Managed.DeviceAnalyzer.CDeviceAnalyzerProxy())
                {

                    // '@'は装置側で予約済みキーワードで処理してくれているので、ここはスルーしてちょうだい

                    try
                    {
                        // GetDeviceKind throws for out-of-range device numbers. That is treated as
                        // not a pointer.
                        short deviceKind = deviceAnalyzer.GetDeviceKind(szDevice);

                        return (Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindPointer == deviceKind);
                    }
                    catch
                    {
                        //ここに来るのは、デバイスポイント点数を超過、アドレスが10進数のポインタ範囲を超過している時
                        return false;
                    }
                }
            }
            else if (IsLabel(szDevice))
            {
                // Text that passes IsLabel counts as a pointer without further checks.
                return true;
            }

            return false;
        }

        /// <summary>
        /// True when the text translates, through the variable cache, to a device, a block
        /// variable, or a modified variable built on one. Any exception during translation means
        /// false. It relies on m_us2v, which only ConvertImportedProgram creates.
        /// </summary>
        private bool IsDevice(string target)
        {
            if (string.IsNullOrWhiteSpace(target))
            {
                return false;
            }

            if (target.Contains(" ") || target.Contains("　"))
            {
                return false;
            }

            bool flag = false;

            try
            {
                //変数エンティティに変換できるかどうか
                Variable variable = GetVariable(target);
                return IsDevice(variable);
            }
            catch
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// 文字列がラベルかどうか
        /// </summary>
        /// <param name="szText">文字列</param>
        /// <returns>ラベルかどうか</returns>
        protected bool IsLabel(string szText)
        {
            // デバイスは除く
            if (IsDevice(szText))
            {
                // Each test here excludes one kind of text. Text is a label only when it is not a
                // device, not a device string known to the analyzer, not OUT, OUTH, OUTHS or RST,
                // not an STB call with a number, and not a known mnemonic.
                return false;
            }

            using (Mileria.GXW3.Utility.Managed.DeviceAnalyzer.CDeviceAnalyzerProxy deviceAlz = new Mileria.GXW3.Utility.Managed.DeviceAnalyzer.CDeviceAnalyzerProxy())
            {
                // システムラベル
                if (deviceAlz.IsDeviceString(szText))
                {
                    return false;
                }
            }

            // OUTとかは除く
            if (IsOutOrResetCommand(szText))
            {
                return false;
            }

            //STB○はデバイスとして解析しちゃうので回避
            if (szText.StartsWith("STB", StringComparison.OrdinalIgnoreCase))
            {
                // Example: "STB3 ;x" gives "3", which parses, so the text is not a label.
                string szNumber = szText.Substring("STB".Length);
                int commentIndex = szNumber.IndexOf(';');
                // ：コメントがあったら　
                if (-1 != commentIndex)
                {
                    szNumber = szNumber.Substring(0, commentIndex);
                }

                // ：空白削除
                szNumber = szNumber.TrimEnd();

                // ：数値取得
                long lblNumber = -1;
                if (true == long.TryParse(szNumber, out lblNumber))
                {
                    return false;
                }
            }
            // ニーモニックでないことも確認する必要がある
            if (Mileria.GXW3.Utility.Managed.Translator.Mil.Mnemonic.IsExistMnemonic(szText.ToUpper(GXW3CultureInfo.CurrentCulture)))
            {
                // The mnemonic test upper-cases the text first, so case does not matter.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Translates operand text with m_us2v once per import. IsDevice(string) and CreateFBBlock
        /// both go through it.
        /// </summary>
        protected Variable GetVariable(string szText)
        {
            // Caches every lookup, including null results, for the whole conversion. The cache is
            // cleared only in ConvertImportedProgram.
            if (m_variableCache.ContainsKey(szText))
            {
                return m_variableCache[szText];
            }

            Variable variable = m_us2v.Translate(szText);
            m_variableCache[szText] = variable; //追加する

            return variable;
        }

        /// <summary>
        /// Instructions that CheckGXW3ListCode replaces with "NEXT" when the coded result fits none
        /// of the earlier classes.
        /// </summary>
        private static HashSet<string> WithoutContactCoilsString = new HashSet<string>
        {
            "FEND",
            "QMSEND",
            "IRET",
            "RET",
            "FOR",
            "NEXT",
            "JMP",
            "MCR",
            "NOPLF",
            "IMASK",
            "SRET",
            "STL",
            "RETSTL"
        };

        /// <summary>
        /// 出力・リセットかどうか
        /// </summary>
        /// <param name="s">文字列</param>
        /// <returns>出力・リセット命令かどうか</returns>
        private bool IsOutOrResetCommand(string s)
        {
            // Upper-cases with the application culture, so "out" and "Rst" count as well.
            if ((s.ToUpper(GXW3CultureInfo.CurrentCulture).Equals("OUT")) ||
                (s.ToUpper(GXW3CultureInfo.CurrentCulture).Equals("OUTH")) ||
                (s.ToUpper(GXW3CultureInfo.CurrentCulture).Equals("OUTHS")) ||
                (s.ToUpper(GXW3CultureInfo.CurrentCulture).Equals("RST")))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Whole lines that CheckGXW3ListCode keeps as they are.
        /// </summary>
        private static HashSet<string> EOFCoilsString = new HashSet<string>
        {
            "END",
            "TRAN"
        };

        /// <summary>
        /// Maps identifiers to their replacements for STConvertLineR, which looks them up with
        /// upper-cased words.
        /// </summary>
        protected static Dictionary<string, string> m_cnvFbFunTable = null;

        protected Version _instVersion = new Version(1, 0, 100, 0);
        protected Version _minAppVersion = new Version(-1, -1, -1, -1);
        protected Version _maxAppVersion = new Version(-1, -1, -1, -1);

        /// <summary>
        /// Reports the version fixed when the instance was created.
        /// </summary>
        public Version InstanceVersion
        {
            get { return _instVersion; }
        }

        public Version MinAppVersion
        {
            get { return _minAppVersion; }
        }

        public Version MaxAppVersion
        {
            get { return _maxAppVersion; }
        }

        /// <summary>
        /// Prepares the instance for conversions. It replaces the code generator adapter with one
        /// built from the device point table and CPU type, reads the local device ranges, and sets
        /// up the ST tables. Returns false and leaves the old adapter in place when devPointTable
        /// is null. When the new adapter fails to initialise, no adapter is left afterwards.
        /// </summary>
        public bool Initialize(List<byte> devPointTable, uint esPcType, int codePage, List<byte> LocalDevRange)
        {
            if (devPointTable == null) return false;

            if (m_codeGeneratorAdapter != null)
            {
                // The previous adapter is released before a new one is made, so a failed
                // reinitialisation leaves none.
                m_codeGeneratorAdapter.Dispose();
                m_codeGeneratorAdapter = null;
            }

            m_codeGeneratorAdapter = new CodeGeneratorAdapter.CodeGeneratorAdapter();

            // The table is copied to an array for the adapter.
            if (m_codeGeneratorAdapter.Initialize(devPointTable.ToArray(), esPcType) == false)
            {
                // On failure the new adapter is dropped, and every convert method then returns
                // false until Initialize succeeds.
                m_codeGeneratorAdapter = null;
                return false;
            }

            // ローカルデバイスリスト読み込み
            m_stListLocalDevRange = new List<RangeDR>();
            // An empty or missing table leaves the list empty, and a table that ends early keeps
            // the records read so far. Initialize still succeeds in both cases.
            SetLocalDevRange(LocalDevRange);

            // Created once and reused by later calls.
            if (m_MAP_ST_Comment == null)
            {
                m_MAP_ST_Comment = new Dictionary<int, string>();
            }
            if (m_cnvFbFunTable == null)
            {
                m_cnvFbFunTable = new Dictionary<string, string>();

                // Both keys and values are stored with '.' replaced by '_', to match names of that
                // form. The table is static, so it is filled only by the first Initialize.
                m_cnvFbFunTable = OtherDefs.MMDFbFunCnvTableR.ToDictionary(cmd => cmd.szPreCnvIL.Replace('.', '_'), cmd => cmd.szAftCnvIL.Replace('.', '_'));
            }
            // Set only after the adapter was built, so a failed call keeps the previous code page
            // and CPU type.
            m_codePage = codePage;
            m_esPcType = esPcType;
            return true;
        }

        /// <summary>
        /// Converts a mnemonic list and writes the result straight into the body's MIL storage. The
        /// END line and everything after it become a separate end sequence first. The rest is coded
        /// and split into blocks, without the rebuilding done for imports, and StorageOperator
        /// inserts both. bReplacedFlag and szReplacedManualCmd receive what the VRSC circuit
        /// converter reports. Any exception gives false.
        /// </summary>
        public bool ConvertProgram(ulong bodyElementID, List<string> listCodeArray, Dictionary<string, Id> istID, AbstractLabelDatabase labelDatabase, bool bUseLocalDev, ref bool bReplacedFlag, ref string szReplacedManualCmd)
        {
            if (m_codeGeneratorAdapter == null)
            {
                return false;
            }

            if ((listCodeArray == null) || (labelDatabase == null))
            {
                return false;
            }

            // Comes from the caller, so local device ranges can be used here, unlike in imports.
            m_bUseLocalDev = bUseLocalDev;

            // 文字列→回路要素エンティティ変換器
            m_us2ce = new UserStringToCircuitElementTranslator(labelDatabase);

            try
            {
                // The converters get the caller's istID map. ConvertProgramForGD8 and
                // ConvertLdTransitionProgram pass an empty one.
                Dictionary<ConvertType, IBlockConverter> converters = CreateConverterImpl(labelDatabase, istID);

                uint listToMilTranslatorFlag = 0;
                listToMilTranslatorFlag |= 1u;
                ListToMilTranslator milTranslator = new ListToMilTranslator(labelDatabase, listToMilTranslatorFlag, false);

                //Midコードへの変換
                MilSequence endMil = CreateEndMilSequence(milTranslator, listCodeArray);

                // END has already been removed from listCodeArray. When VRSC is supported,
                // ConvertListToMid also rewrites lines of the caller's list in place.
                byte[] allMidCode = ConvertListToMid(listCodeArray, m_codePage, labelDatabase);
                // Without bGXW3CodeList, each converter block is translated unchanged.
                List<MilSequence> allMilSequence = CreateAllMilSequence(allMidCode, converters, listCodeArray, milTranslator, ref bReplacedFlag, ref szReplacedManualCmd);

                // The end sequence is passed separately from the block sequences.
                InsertToMilStorage(bodyElementID, endMil, allMilSequence);
            }
            catch (System.Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Converts ready-made MID code, without a mnemonic list, into MIL blocks and hands them to
        /// the ladder front end. m_bConvertGD is set for the call, so the alternative FB markers
        /// are recognised. Only FB bodies get an extra empty sequence. Returns false when the body
        /// is not found, when the front end rejects the blocks, or on any exception.
        /// </summary>
        public bool ConvertProgramForGD8(ulong bodyElementID, List<byte> lstMidCode, AbstractLabelDatabase labelDatabase)
        {
            if (m_codeGeneratorAdapter == null)
            {
                return false;
            }

            if ((lstMidCode == null) || (labelDatabase == null))
            {
                return false;
            }

            m_bUseLocalDev = false;

            m_us2ce = new UserStringToCircuitElementTranslator(labelDatabase);

            // Reset in the finally block below, on every exit.
            m_bConvertGD = true;

            try
            {
                // An empty map, so no IST ids are given to the converters here.
                Dictionary<string, Id> istID = new Dictionary<string, Id>();
                Dictionary<ConvertType, IBlockConverter> converters = CreateConverterImpl(labelDatabase, istID);

                uint listToMilTranslatorFlag = 0;
                listToMilTranslatorFlag |= 1u;
                ListToMilTranslator milTranslator = new ListToMilTranslator(labelDatabase, listToMilTranslatorFlag, false);

                // The caller's bytes are used directly. ConvertListToMid and its VRSC record
                // patching are not applied.
                byte[] allMidCode = lstMidCode.ToArray();
                bool bReplacedFlag = false;
                string szReplacedManualCmd = string.Empty;
                // An empty list, since without bGXW3CodeList no lines are rebuilt.
                List<MilSequence> allMilSequence = CreateAllMilSequence(allMidCode, converters, new List<string>(), milTranslator, ref bReplacedFlag, ref szReplacedManualCmd);

                ILdBody bodyElement = null;
                using (EntityProvider entityProvider = new EntityProvider())
                {
                    bodyElement = entityProvider.FindElement(bodyElementID) as ILdBody;
                    if (bodyElement == null)
                    {
                        // This return passes through the finally block, which clears m_bConvertGD.
                        return false;
                    }
                    else if (entityProvider.IsDerived(bodyElement.Parent.Type, Project.Types.FbPou))
                    {
                        // Unlike in ConvertImportedProgram, function bodies and SFC bodies get no
                        // extra sequence here.
                        allMilSequence.Add(new MilSequence(new MilElement[0]));
                    }
                }

                StorageOperator storageOperator = new StorageOperator();
                List<double> posList = new List<double>();
                // Same position scheme as ConvertImportedProgram.
                storageOperator.CreateAllPosList(allMilSequence.Count - 1, ref posList);

                List<MilBlock> milBlockList = new List<MilBlock>();
                for (int i = 0; i < allMilSequence.Count; i++)
                {
                    MilBlock milBlock = new MilBlock(allMilSequence[i]);
                    milBlock.SetId(IdGenerator.Instance.Generate());
                    milBlock.Pos = posList[i];
                    milBlockList.Add(milBlock);
                }

                ILadderFrontEnd ladder = null;
                // The ladder front end comes from the service provider.
                new ServiceProvider().ProvideService<ILadderFrontEnd>(out ladder);
                if (!ladder.TranslateBackward(bodyElementID, milBlockList, false))
                {
                    return false;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
            finally
            {
                // Also runs after each return above.
                m_bConvertGD = false;
            }

            return true;
        }


        /// <summary>
        /// リレーラダー語をLDトランジション用に変更する。
        /// </summary>
        /// <param name="bodyElementID">ボディ要素ID</param>
        /// <param name="listCodeArray">ニーモニック表</param>
        /// <param name="labelDatabase">ラベルデータベース</param>
        /// <param name="bUseLocalDev">ローカルラベルリストに登録されているラベルを使用するかどうか</param>
        /// <returns></returns>
        public bool ConvertLdTransitionProgram(ulong bodyElementID, List<string> listCodeArray, AbstractLabelDatabase labelDatabase, bool bUseLocalDev)
        {
            // Converts an LD transition body. The END line becomes a separate end sequence. Unless
            // the rest is all NOP, an output instruction is appended before coding, and after
            // conversion the last element of the first sequence is replaced with TRAN. The result
            // is written to the body's MIL storage. Any exception gives false.
            if (m_codeGeneratorAdapter == null)
            {
                return false;
            }

            if ((listCodeArray == null) || (labelDatabase == null))
            {
                return false;
            }

            m_bUseLocalDev = bUseLocalDev;

            try
            {
                Dictionary<string, Id> istID = new Dictionary<string, Id>();
                Dictionary<ConvertType, IBlockConverter> converters = CreateConverterImpl(labelDatabase, istID);

                uint listToMilTranslatorFlag = 0;
                listToMilTranslatorFlag |= 1u;
                ListToMilTranslator milTranslator = new ListToMilTranslator(labelDatabase, listToMilTranslatorFlag, false);

                //Midコードへの変換
                MilSequence endMil = CreateEndMilSequence(milTranslator, listCodeArray);

                // True only when every line is NOP.
                bool bNopLDTrans = !listCodeArray.Exists(p => string.Compare(p, "NOP", true, GXW3CultureInfo.CurrentCulture) != 0);
                // A list holding only END, or END and NOP lines, also counts: END was removed
                // above, and an empty list has no line that is not NOP.
                if (!bNopLDTrans)
                {
                    // TRAN命令に置き換えるため、VRSCかOUT SM50を挿入する。
                    IHWInfoProvider hwInfoProvider;
                    new ServiceProvider().ProvideService<IHWInfoProvider>(out hwInfoProvider);
                    // Whether VRSC is supported decides which output instruction is appended.
                    int supportVRSC = hwInfoProvider.GetSupportInfo(1, (uint)SupportCommandInfo.SUP_CMD_VRSC);
                    if (1 == supportVRSC)
                    {
                        // A non-empty transition list gets one output instruction appended. The
                        // last element of the first sequence is later replaced by TRAN.
                        listCodeArray.Add("VRSC D0 D1");
                    }
                    else
                    {
                        // Used when the hardware info does not report VRSC support.
                        listCodeArray.Add("OUT SM50");
                    }
                }

                byte[] allMidCode = ConvertListToMid(listCodeArray, m_codePage, labelDatabase);
                bool bReplacedFlag = false;
                string szReplacedManualCmd = string.Empty;
                List<MilSequence> allMilSequence = CreateAllMilSequence(allMidCode, converters, listCodeArray, milTranslator, ref bReplacedFlag, ref szReplacedManualCmd);

                if (!bNopLDTrans)
                {
                    // 最後の命令をTRANに変更する。
                    MilSequence tranMil = new MilSequence(new MilElement[0]);
                    List<string> tran = new List<string>();
                    tran.Add("TRAN");
                    List<List<string>> blockInfo = new List<List<string>>();
                    blockInfo.Add(tran);
                    // A one-line TRAN block is translated only to take its first element.
                    tranMil = milTranslator.Translate(blockInfo);
                    // Assumes the whole transition converts into a single block, because only
                    // allMilSequence[0] is changed.
                    allMilSequence[0].Elements.RemoveAt(allMilSequence[0].Elements.Count - 1);
                    // Example: a first sequence of LD, AND and the appended output ends as LD,
                    // AND, TRAN.
                    allMilSequence[0].Elements.Add(tranMil.Elements[0]);
                }

                InsertToMilStorage(bodyElementID, endMil, allMilSequence);
            }
            catch (System.Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Converts a diagram program source in two stages. The POU body converter rewrites xml,
        /// then a diagram converter picked by the project's CPU type converts it with
        /// ConvertToGXW3Data. dicReplacedInstruction is replaced by a new dictionary that both
        /// stages receive. Returns false when the adapter or label database is missing or the first
        /// stage fails.
        /// </summary>
        public bool ConvertSldFbdProgram(ulong bodyElementId, bool bUseLocalDev, AbstractLabelDatabase labelDatabase, ref string xml, ref Dictionary<string, string> dicReplacedInstruction)
        {
            if (m_codeGeneratorAdapter == null || labelDatabase == null)
            {
                return false;
            }

            m_bUseLocalDev = bUseLocalDev;
            // The caller's dictionary is replaced before any work, so it is new even when a stage
            // fails.
            dicReplacedInstruction = new Dictionary<string, string>();

            // GXW2のデータコンバート(プログラム名、プログラムタイトル、プログラム備考、フラグ類（停電保持、パルスなど）、プログラムソース)
            Gxw2LdFbdPouBodyConverter gxw2PouBodyConverter = new Gxw2LdFbdPouBodyConverter();
            gxw2PouBodyConverter.DicReplacedInstruction = dicReplacedInstruction;
            gxw2PouBodyConverter.m_esPcType = m_esPcType;
            // xml is passed by reference, so the second stage reads the body converter's output.
            if (!gxw2PouBodyConverter.ConvertPouBody(ref xml, 1))
            {
                return false;
            }

            DiagramXmlConverter converter = null;
            // Reads the CPU type from the project element under the "Project" root.
            IProject project = new EntityProvider().FindRoot("Project").FindFirstDescendant(Project.Types.Project) as IProject;
            // Picks the diagram converter by project CPU type. Types 0x1213 and 0x1214 share one
            // converter.
            switch (project.PCType)
            {
                case 0x1105:
                    converter = new DiagramXmlConverterForProcessCPU(labelDatabase, m_codeGeneratorAdapter, m_stListLocalDevRange, m_bUseLocalDev, bodyElementId); // プロセスCPU命令用
                    break;
                case 0x1213:
                case 0x1214:
                    converter = new DiagramXmlConverterForLnhCPU(labelDatabase, m_codeGeneratorAdapter, m_stListLocalDevRange, m_bUseLocalDev, bodyElementId); // LNH命令用
                    break;
                // Any other CPU type uses the base converter.
                default:
                    converter = new DiagramXmlConverter(labelDatabase, m_codeGeneratorAdapter, m_stListLocalDevRange, m_bUseLocalDev, bodyElementId);
                    break;
            }
            // The CPU type from Initialize is copied onto whichever converter was chosen.
            converter.m_esPcType = m_esPcType;
            // The converter's result is returned directly.
            return converter.ConvertToGXW3Data(ref xml, ref dicReplacedInstruction);
        }

        /// <summary>
        /// Converts IL source. The IL-to-FBD/LD service rewrites xml first, then a diagram
        /// converter chosen by the project's CPU type converts the result. Only type 0x1105 gets a
        /// special converter here. Every other type uses the base one, including the types that
        /// ConvertSldFbdProgram sends to DiagramXmlConverterForLnhCPU.
        /// </summary>
        public bool ConvertIlProgram(ulong bodyElementId, bool bUseLocalDev, AbstractLabelDatabase labelDatabase, string gxw2CpuName, ref string xml, ref Dictionary<string, string> dicReplacedInstruction)
        {
            if (m_codeGeneratorAdapter == null || labelDatabase == null)
            {
                return false;
            }

            m_bUseLocalDev = bUseLocalDev;

            IGIDProgramConverter converter;
            new ServiceProvider().ProvideService<IGIDProgramConverter>(out converter);

            // Created after the service lookup and handed to the service, so the caller receives a
            // new dictionary once this point is passed.
            dicReplacedInstruction = new Dictionary<string, string>();

            // A failed IL conversion returns false before any diagram converter is built.
            if (!converter.ConvertIlToFbdLd(labelDatabase, gxw2CpuName, ref xml, ref dicReplacedInstruction))
            {
                return false;
            }

            DiagramXmlConverter fbdldConverter = null;
            using (EntityProvider provider = new EntityProvider())
            {
                IProject project = provider.FindRoot("Project").FindFirstDescendant(Project.Types.Project) as IProject;
                if (project.PCType == 0x1105)
                {
                    fbdldConverter = new DiagramXmlConverterForProcessCPU(labelDatabase, m_codeGeneratorAdapter, m_stListLocalDevRange,
                        m_bUseLocalDev, bodyElementId); // プロセスCPU命令用
                }
                else
                {
                    fbdldConverter = new DiagramXmlConverter(labelDatabase, m_codeGeneratorAdapter, m_stListLocalDevRange, 
                        m_bUseLocalDev, bodyElementId);
                }
            }

            // The diagram converter's result is the method's result.
            return fbdldConverter.ConvertToGXW3Data(ref xml, ref dicReplacedInstruction);
        }

        /// <summary>
        /// Converts diagram XML read from GID data with the converter that GetDiagramXmlConverter
        /// picks from the project mode rather than the CPU type. Local devices are always off.
        /// </summary>
        public bool ConvertSldFbdProgramFromGid(ulong bodyElementId, AbstractLabelDatabase labelDatabase, ref string xml)
        {
            if (m_codeGeneratorAdapter == null)
            {
                return false;
            }

            m_bUseLocalDev = false;

            DiagramXmlConverter fbdldConverter = GetDiagramXmlConverter(bodyElementId, labelDatabase);
            return fbdldConverter.ConvertToGXW3DataFromGID(ref xml);
        }

        /// <summary>
        /// Example: "LD X0", "OUT Y0", "END", "NOP" leaves "LD X0" and "OUT Y0" in the list and
        /// returns the END sequence.
        /// </summary>
        private MilSequence CreateEndMilSequence(ListToMilTranslator milTranslator, List<string> listCodeArray)
        {
            //最後のENDは特別扱い

            int count = listCodeArray.Count();
            // Only an exact "END" line is found. It and everything after it are removed from the
            // caller's list, and END is stored separately as the closing sequence.
            int endIndex = listCodeArray.IndexOf("END");

            // Returned unchanged when the list has no END line.
            MilSequence endMilSeq = new MilSequence(new MilElement[0]);

            if (-1 != endIndex)
            {
                // Always the text "END", since IndexOf matched it exactly.
                string endInst = listCodeArray[endIndex];

                List<string> endList = new List<string>();
                endList.Add(endInst);
                List<List<string>> endBlock = new List<List<string>>();
                endBlock.Add(endList);
                endMilSeq = milTranslator.Translate(endBlock);

                // Mutates listCodeArray, so later steps never see END in the list.
                listCodeArray.RemoveRange(endIndex, count - endIndex);
            }

            return endMilSeq;
        }

        /// <summary>
        /// Splits the MID buffer into blocks and translates each into MilSequences. Each pass
        /// points convertParam at the current offset. GetBlock decides the block kind and where the
        /// next block starts, and the converter for that kind yields one or more block lists; with
        /// bGXW3CodeList each list is first rebuilt by ConvertList2to3. When VRSC is supported, the
        /// circuit converter runs in its VRSC mode for the whole walk and reports through the ref
        /// arguments at the end.
        /// </summary>
        private List<MilSequence> CreateAllMilSequence(byte[] allMidCode, Dictionary<ConvertType, IBlockConverter> converters, List<string> listCodeArray, ListToMilTranslator milTranslator, 
            ref bool bReplacedFlag, ref string szReplacedManualCmd, bool bGXW3CodeList = false)
        {
            HardwareInfo.Managed.IHWInfoProvider provider;
            new ServiceProvider().ProvideService<HardwareInfo.Managed.IHWInfoProvider>(out provider);
            // Queried once, and used both for the VRSC mode and for the check on the circuit that
            // follows a function block.
            int resultVRSC = provider.GetSupportInfo(1, (uint)Mileria.GXW3.HardwareInfo.Managed.SupportCommandInfo.SUP_CMD_VRSC);

            List<MilSequence> allMilSequence = new List<MilSequence>();

            // Offset of the current block in allMidCode.
            int blockStart = 0;

            MemoryStream memoryStream = new MemoryStream(allMidCode);
            BinaryReader binReader = new BinaryReader(memoryStream);

            ConvertParam convertParam = new ConvertParam();

            // A second reader on the same MemoryStream, so it moves the position that binReader
            // sees. Every use seeks first.
            BinaryReader binReaderFB = new BinaryReader(memoryStream);
            int fbBlockStart = 0;
            // Holds the 15 decoded bytes that are compared with the FB start marker.
            string szFBLine1 = "";
            // Set after each function block when VRSC is supported, and cleared once a following
            // circuit has been checked.
            bool bFollowFBJudge = false;

            

            //改名前の互換性の為に
            if (1 == resultVRSC)
            {
                ((CircuitBlockConverter)converters[ConvertType.Circuit]).StartConvertFXV();
                ((CircuitBlockConverter)converters[ConvertType.Circuit]).m_esPcType = m_esPcType;
            }

            // Shared by every ConvertList2to3 call of this walk, so each block continues where the
            // previous one stopped.
            int iListCodeNo = 0;//元となったGXW3で使われるニーモニック文のインデックス

            // The last byte of the MID buffer is never taken as a block start. blockStart only
            // moves forward through MidCodeNext as set by GetBlock or the converter.
            while (blockStart < (allMidCode.Length - 1))
            {
                ConvertType type = ConvertType.Circuit;

                // The same ConvertParam is reused for every block.
                convertParam.MidCode = allMidCode;
                convertParam.MidCodeStart = blockStart;
                // Reset to 0, so only GetBlock or the check below sets where the next block
                // starts.
                convertParam.MidCodeNext = 0;
                convertParam.CodePage = m_codePage;

                // GetBlock returns false only for a function block or structured-text section
                // without an end marker. Circuit search failures throw from inside GetBlock
                // instead.
                if (true != GetBlock(binReader, convertParam, out type))
                {
                    //これは存在するMidコードが不正だったので、取り除くべき
                    //変換に失敗したものは取り除いておきたいけど、
                    //万が一、特定のシーケンス以外からImportedProgramが呼ばれたらおかしなことになるので

                    throw new ProgramFromOtherException() { Code = ProgramFromOtherException.ErrorCode.ProgramConvertException };
                }

                // Only a circuit block that comes directly after a function block is checked.
                if ((1 == resultVRSC) && (type == ConvertType.Circuit))
                {
                    if (true == bFollowFBJudge)
                    {
                        // Only applies to the circuit that directly follows a function block. Its
                        // first record length locates the next record, and if that record's
                        // comment starts with "*;FB BLK START ", the circuit is cut short so the
                        // next function block starts its own block.
                        binReaderFB.BaseStream.Seek(convertParam.MidCodeStart, SeekOrigin.Begin);
                        // The first byte of a record is its length.
                        byte[] dataSizeS = binReaderFB.ReadBytes(1);
                        // Example: a circuit starting at offset 40 whose first record is 12 bytes
                        // long puts the candidate record at offset 52.
                        fbBlockStart = convertParam.MidCodeStart + dataSizeS[0];

                        binReaderFB.BaseStream.Seek(fbBlockStart + 2, SeekOrigin.Begin);
                        dataSizeS = binReaderFB.ReadBytes(1);
                        // Skips the 3-byte record header (length byte plus two more) and reads
                        // exactly 15 bytes. That is the length of the marker "*;FB BLK START "
                        // including its trailing space.
                        szFBLine1 = System.Text.Encoding.GetEncoding(convertParam.CodePage).GetString(binReaderFB.ReadBytes(15));
                        // Otherwise the next-block offset from the circuit search stands.
                        if (("*;FB BLK START " == szFBLine1))
                        {
                            // The current circuit then ends where that FB block begins.
                            convertParam.MidCodeNext = fbBlockStart;
                        }
                        bFollowFBJudge = false;
                    }
                }

                // Circuit, FunctionBlock or InlineST, since GetBlock never returns
                // AbnormalStatement.
                IBlockConverter converter = converters[type];

                // A converter may yield several block lists for one MID block, and each becomes
                // its own sequence.
                foreach (List<List<string>> MilBlockList in converter.Convert(convertParam))
                {
                    if (bGXW3CodeList)
                    {
                        // With a GXW3 code list, each converted block is matched back against the
                        // original mnemonic lines. iListCodeNo carries the position across blocks
                        // and becomes -1 after the first mismatch, which makes later blocks pass
                        // through unchanged.
                        List<List<string>> gxw3MilBlockList = ConvertList2to3(MilBlockList, listCodeArray, ref iListCodeNo);
                        allMilSequence.Add(milTranslator.Translate(gxw3MilBlockList));
                    }
                    else
                    {
                        allMilSequence.Add(milTranslator.Translate(MilBlockList));
                    }
                    
                }

                // Arms the check for the next block.
                if ((1 == resultVRSC) && (ConvertType.FunctionBlock == type))
                {
                    bFollowFBJudge = true;
                }

                // Example: if the block at offset 0 has its next block at 36, the next pass starts
                // at 36. The loop ends once blockStart reaches the last byte of the buffer.
                blockStart = convertParam.MidCodeNext;
            }

            //改名前の互換性の為に
            if (1 == resultVRSC)
            {
                ((CircuitBlockConverter)converters[ConvertType.Circuit]).EndConvertFXV(ref bReplacedFlag, ref szReplacedManualCmd);
            }

            // Sequences come back in MID order.
            return allMilSequence;
        }

        /// <summary>
        /// Writes the block sequences and the end sequence into the body's MIL storage in one open,
        /// insert and commit cycle. Close runs in every case. If Insert or Commit throws, the
        /// exception reaches the caller after Close.
        /// </summary>
        private void InsertToMilStorage(ulong bodyElementId, MilSequence endMil, List<MilSequence> allMilSequence)
        {
            StorageOperator storageOperator = new StorageOperator();
            storageOperator.Create(bodyElementId);
            try
            {
                storageOperator.Open();
                storageOperator.Insert(allMilSequence, endMil);
                storageOperator.Commit();
            }
            finally
            {
                storageOperator.Close();
            }
        }

        /// <summary>
        /// Codes the whole list into one MID buffer through the adapter. When VRSC is supported,
        /// lines matching any pattern in OtherDefs.szOldPcTypeCmdRegexList are first overwritten in
        /// listCodeArray itself. Each line is then normalised by ConvertListCode, and the lines are
        /// joined with NUL separators, encoded with codePage and coded together. Finally some
        /// records get their third byte patched. Throws ProgramFromOtherException when the adapter
        /// rejects the list.
        /// </summary>
        private byte[] ConvertListToMid(List<string> listCodeArray, int codePage, AbstractLabelDatabase labeldatabase)
        {
            byte[] allMidCode = null;
            StringBuilder oneGXW3Code = new StringBuilder();

            HardwareInfo.Managed.IHWInfoProvider provider;
            new ServiceProvider().ProvideService<HardwareInfo.Managed.IHWInfoProvider>(out provider);
            int resultVRSC = provider.GetSupportInfo(1, (uint)Mileria.GXW3.HardwareInfo.Managed.SupportCommandInfo.SUP_CMD_VRSC);

            if (1 == resultVRSC)
            {

                string szRegexCodeKey = "";
                // Patterns are tried in list order, and the first match wins.
                for (int i = 0; i < listCodeArray.Count; i++)
                {
                    for (int j = 0; j < OtherDefs.szOldPcTypeCmdRegexList.Length; j++)
                    {
                        szRegexCodeKey = OtherDefs.szOldPcTypeCmdRegexList[j];
                        // On VRSC-capable CPUs, any line that matches a legacy-instruction pattern
                        // is replaced by "VRSC D0 D1" before coding.
                        if (Regex.Match(listCodeArray[i], szRegexCodeKey).Success)
                        {
                            // The caller's list is changed here, not a copy.
                            listCodeArray[i] = "VRSC D0 D1";
                            break;
                        }
                    }
                }
            }

            foreach (string oneStep in listCodeArray)
            {
                // ConvertListCode uses the field m_codePage. The callers in this file pass that
                // same value as codePage.
                oneGXW3Code.Append(ConvertListCode(oneStep, m_codePage, labeldatabase));
                // Each step ends with NUL, because the code generator takes a NUL-separated list.
                oneGXW3Code.Append("\0");
            }

            // The joined text is encoded once for the whole list.
            byte[] allASCII = System.Text.Encoding.GetEncoding(codePage).GetBytes(oneGXW3Code.ToString());
            if (!m_codeGeneratorAdapter.ChangePCode(allASCII, 1/*ucConpileFlag:1固定*/, 0/*ucSafetyFlag:0固定*/, ref allMidCode))
            {
                //デバイス点数に存在しないデバイスが存在する
                throw new ProgramFromOtherException() { Code = ProgramFromOtherException.ErrorCode.CodeGeneratorAdapterException };
            }


            //致命的なコード混入対策のマッピング(MIDコードベースで探索、置換してみる)
            if (1 == resultVRSC)
            {
                int midCodeStart = 0;
                // The first byte of the buffer is the length of the first record.
                int midCodelenthgth = (int)allMidCode[midCodeStart];

                // Walks the MID records by their leading length byte: each record starts with its
                // own size, so the next record begins that many bytes later, and a zero length
                // ends the walk. With lengths 12, 8, 0 the records start at offsets 0 and 12, and
                // the byte at offset 20 stops the loop.
                while (0 != midCodelenthgth)
                {
                    // Only records whose second byte is 0x80, 0x81 or 0x82 are patched. When their
                    // third byte is 0 it is forced to 1, and every other record is left untouched.
                    if ((0x80 == allMidCode[midCodeStart + 1]) || (0x81 == allMidCode[midCodeStart + 1]) || (0x82 == allMidCode[midCodeStart + 1]))
                    {
                        if (0 == allMidCode[midCodeStart + 2])
                        {   //Seqが0なので、1にチェンジ

                            // Example: a record starting 10, 0x81, 0 gets its third byte set to 1.
                            // One starting 10, 0x81, 2 is left as it is.
                            allMidCode[midCodeStart + 2] = 0x01;
                        }
                    }
                    midCodeStart = midCodeStart + midCodelenthgth;
                    midCodelenthgth = (int)allMidCode[midCodeStart];
                }

            }
            // The buffer the adapter returned, patched in place when VRSC is supported.
            return allMidCode;
        }


        /// <summary>
        /// 命令リストを元にMIDへ変換する
        /// </summary>
        /// <param name="before"></param>
        /// <returns></returns>
        private string ConvertListCode(string before, int codePage, AbstractLabelDatabase labelDataBase)
        {
            // Tests one line on its own with the adapter and returns a line that codes unchanged.
            // For a line that fails, a leading ";;" loses one ';'. In any other failing line with
            // operands, each operand that is not a device gets an apostrophe in front. Failing
            // single-token lines come back unchanged. Example: if "MOV ABC D0" fails and ABC is
            // not a device while D0 is, the result is "MOV 'ABC D0".
            byte[] sjis = System.Text.Encoding.GetEncoding(codePage).GetBytes(before + "\0");
            byte[] tmpMid = null;

            string comparison = before;
            // tmpMid is only a scratch result. ConvertListToMid codes the line again with the
            // whole list.
            if (true != m_codeGeneratorAdapter.ChangePCode(sjis, 1/*ucConpileFlag:1固定*/, 0/*ucSafetyFlag:0固定*/, ref tmpMid))
            {
                // Lines the generator rejects are kept, with these changes: a leading ";;" loses
                // one ';', and non-device operands get a leading apostrophe that marks them as
                // labels.
                if (2 <= before.Length && ';' == before[0] && ';' == before[1])
                {	//エラー時の処理として「;;」で始まる場合、１文字削る
                    comparison = comparison.Remove(0, 1);
                    return comparison;
                }

                //STB⇒ST変換時の処理として[命令 デバイス]時の対策
                string[] changeList = before.Split(' ');
                if (2 <= changeList.Length)
                {
                    comparison = changeList[0];

                    for (int i = 1; i < changeList.Length; i++)
                    {
                        // Uses a fresh translator for each operand rather than the variable cache.
                        if (IsDevice(changeList[i], labelDataBase) != true)
                        {
                            comparison += " '" + changeList[i];
                        }
                        else
                        {
                            comparison += " " + changeList[i];
                        }
                    }
                }
            }

            return comparison;
        }

        /// <summary>
        /// 変数がデバイスかどうか
        /// </summary>
        /// <param name="variable">変数</param>
        /// <returns>デバイスかどうか</returns>
        internal bool IsDevice(Variable variable)
        {
            // True for AbstractDevice and BlockVariable. A ModifiedVariable is judged by its base,
            // recursively. Null and every other kind are false.
            bool flag = false;

            if (null != variable)
            {
                if ((variable is AbstractDevice) /*作り経緯：アドレス系はDeviceから派生*/ ||
                    (variable is BlockVariable))
                {
                    flag = true;
                }
                else if (variable is ModifiedVariable)
                {
                    return IsDevice(((ModifiedVariable)variable).Base); // ベース解析
                }
            }

            return flag;
        }

        /// <summary>
        /// The same test for text, with a new translator on the given label database. It therefore
        /// works without m_us2v. Any exception means false.
        /// </summary>
        internal bool IsDevice(string target, AbstractLabelDatabase labelDatabase)
        {
            bool flag = false;

            try
            {
                //変数エンティティに変換できるかどうか
                Variable variable = new UserStringToVariableTranslator(labelDatabase).Translate(target);
                return IsDevice(variable);
            }
            catch
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Picks the circuit converter class from a CPU type code. One code maps to the process-CPU
        /// converter and one to the QsCPU converter, two share the LnhCPU converter, and every
        /// other code gets the base class.
        /// </summary>
        private IBlockConverter CreateCircuitBlockConverter(AbstractLabelDatabase labelDatabase, int iPcType)
        {
            switch (iPcType)
            {
                case 0x1105:
                    return new CircuitBlockConverterForProcessCPU(labelDatabase, m_codeGeneratorAdapter, m_stListLocalDevRange, m_bUseLocalDev);
                case 0x1125:

                    return new CircuitBlockConverterForQsCPU(labelDatabase, m_codeGeneratorAdapter, m_stListLocalDevRange, m_bUseLocalDev);
                case 0x1213:
                case 0x1214:
                    return new CircuitBlockConverterForLnhCPU(labelDatabase, m_codeGeneratorAdapter, m_stListLocalDevRange, m_bUseLocalDev);
                default:
                    return new CircuitBlockConverter(labelDatabase, m_codeGeneratorAdapter, m_stListLocalDevRange, m_bUseLocalDev);
            }
        }

        private IBlockConverter CreateCircuitBlockConverter(AbstractLabelDatabase labelDatabase, HardwareInfo.Managed.PcClass PrjPcClass, bool bConvertGD)
        {
            // Only series 10 chooses a special converter: the process R unit, L/LH, or the safety
            // CPU only when reading GD data. Everything else uses the default.
            if (10 == PrjPcClass.ucPcSeries)
            {
                // Within series 10 the checks run in order, so a process R unit that also reports
                // LH gets the process converter.
                if (PrjPcClass.Process && PrjPcClass.R)
                {
                    // Rプロセスユニット
                    return new CircuitBlockConverterForProcessCPU(labelDatabase, m_codeGeneratorAdapter, m_stListLocalDevRange, m_bUseLocalDev);
                }
                if (PrjPcClass.LH)
                {
                    // L/LHシリーズ
                    return new CircuitBlockConverterForLnhCPU(labelDatabase, m_codeGeneratorAdapter, m_stListLocalDevRange, m_bUseLocalDev);
                }
                if (bConvertGD && PrjPcClass.Safe)
                {
                    // セーフティCPU（GD80読み込み用暫定）
                    return new CircuitBlockConverterForQsCPU(labelDatabase, m_codeGeneratorAdapter, m_stListLocalDevRange, m_bUseLocalDev);
                }
            }
            return new CircuitBlockConverter(labelDatabase, m_codeGeneratorAdapter, m_stListLocalDevRange, m_bUseLocalDev);
        }

        /// <summary>
        /// Mid+から変換するブロックを取りだす
        /// </summary>
        /// <param name="binReader">Mid+のBynaryReader</param>
        /// <param name="convertParam">変換パラメータ</param>
        /// <returns>ブロック種別</returns>
        private bool GetBlock(BinaryReader binReader, ConvertParam convertParam, out ConvertType type)
        {
            // ハードウェアの情報
            HardwareInfo.Managed.IHWInfoProvider provider;
            // Decides the kind of the block at convertParam.MidCodeStart and where the next block
            // starts. FB and inline ST blocks end after their END comment, which GetBlockFBIST
            // finds. A comment standing before such a block comes back as a one-record circuit,
            // with MidCodeNext set by GetBlockType. Any other block is found by the adapter's
            // circuit search, which may also move MidCodeStart. A failed circuit search throws.
            new ServiceProvider().ProvideService<HardwareInfo.Managed.IHWInfoProvider>(out provider);
            provider.GetSupportInfo(1, (uint)Mileria.GXW3.HardwareInfo.Managed.SupportCommandInfo.SUP_CMD_VRSC);

            bool bResult = false;
            // GetBlockType reads from here and seeks back to this offset before returning.
            binReader.BaseStream.Seek(convertParam.MidCodeStart, SeekOrigin.Begin);
            type = GetBlockType(binReader, convertParam, 0);

            // A function block or structured-text section ends at its END comment. A comment that
            // only precedes one becomes a one-record circuit, and anything else is split by the
            // code generator's circuit search.
            if (type == ConvertType.FunctionBlock || type == ConvertType.InlineST)
            {
                bResult = GetBlockFBIST(binReader, convertParam);
            }
            else if (type == ConvertType.AbnormalStatement)
            {
                // GetBlockType has already set MidCodeNext to the record after the comment.
                type = ConvertType.Circuit;
                bResult = true;
            }
            else
            {

                // 8106x対応で引数種別に書き込みデータが入ってくるのでMidBlocksCheckにわたすのに、引数なしにはできない
                int loopCnt = 0;

                byte ucInstType = 0;          // 命令種別 CG用
                short sCounterCODE = 0;         // コメント以降ｵﾌｾｯﾄ CG用

                CGBlockSearch pSBlockSearch = new CGBlockSearch();
                pSBlockSearch.iStartStep = loopCnt;
                pSBlockSearch.iStartMid = convertParam.MidCodeStart;
                bResult = m_codeGeneratorAdapter.SearchCircuitBlock(convertParam.MidCode, 0, 0, loopCnt,
                    convertParam.MidCode.Count() - 1, ref pSBlockSearch, ref ucInstType,
                    ref sCounterCODE);
                if (!bResult)
                {
                    //ここに入るのはなんか解析コードがおかしい
                    throw new ProgramFromOtherException() { Code = ProgramFromOtherException.ErrorCode.CodeGeneratorAdapterException };
                }

                // The search may adjust the block start as well as the next one.
                convertParam.MidCodeStart = pSBlockSearch.iStartMid;
                convertParam.MidCodeNext = pSBlockSearch.iNextMid;
            }

            return (bResult);
        }

        /// <summary>
        /// Reads the record at MidCodeStart and classifies it by its comment text. A comment that
        /// matches no marker is classified by looking at the records that follow, recursively. The
        /// reader is left at MidCodeStart on every normal return.
        /// </summary>
        private ConvertType GetBlockType(BinaryReader binReader, ConvertParam convertParam, int RecursiveCount)
        {
            // Default when the record is not a comment or matches no marker.
            ConvertType type = ConvertType.Circuit;

            // FBブロック　開始コメントのデータを取得
            // ブロックヘッダーデータを取得
            byte[] blockHeader = binReader.ReadBytes(3);
            // Stays empty for records that are not comments, so none of the marker tests below
            // match.
            string sComment = string.Empty;
            // 128 in the second header byte marks a comment record. Only comments can mark a
            // function-block or structured-text start.
            if (128 == blockHeader[1])
            {
                // The comment body is the record length minus 4 header bytes. If that would run
                // past the end of the MID buffer, the reader is rewound and the block is treated
                // as a plain circuit instead of reading out of range.
                if ((blockHeader[0] - 4) > (convertParam.MidCode.Length - convertParam.MidCodeStart - 4))
                {
                    //サイズが全体を超えるのでおかしい
                    binReader.BaseStream.Seek(convertParam.MidCodeStart, SeekOrigin.Begin);
                    // Example: a comment claiming 200 bytes at offset 90 of a 100-byte buffer is
                    // treated as a circuit, since 196 exceeds 6.
                    return ConvertType.Circuit;
                }
                //無理やりだけどコメント本文を取得
                sComment = System.Text.Encoding.GetEncoding(convertParam.CodePage).GetString(binReader.ReadBytes(blockHeader[0] - 4));
            }


            // FBブロック
            if (sComment.StartsWith(";FB BLK START I+ST"))
            {
                // The I+ST forms are tested first because they also begin with the plain FB start
                // marker.
                type = ConvertType.InlineST;
            }
            else if (sComment.StartsWith("*;FB BLK START I+ST"))
            {
                type = ConvertType.InlineST;
            }
            else if (sComment.StartsWith(";FB BLK START ") || (m_bConvertGD && sComment.StartsWith(";FB BLOCK START ")))
            {
                // A ";FB BLOCK START " comment counts only while m_bConvertGD is set.
                type = ConvertType.FunctionBlock;
            }
            else if (sComment.StartsWith("*;FB BLK START "))
            {
                type = ConvertType.FunctionBlock;
            }
            else if (sComment.Equals(";FB BLK START", StringComparison.OrdinalIgnoreCase))
            {
                // The bare markers, compared exactly and without case, are ordinary circuits. The
                // named forms above need a trailing space and a name.
                type = ConvertType.Circuit;
            }
            else if (sComment.Equals(";FUN BLK START", StringComparison.OrdinalIgnoreCase))
            {
                type = ConvertType.Circuit;
            }
            // 回路
            else if (128 == blockHeader[1])
            {
                // リレーシンボリック時に不正なコメント番号が出てきたので除去。その為なのか分からん、時間が無いｗ
                binReader.ReadByte();

                // After the 3-byte header, L - 4 text bytes and the extra byte just skipped, the
                // reader is at MidCodeStart + L, where the next record starts. With L = 12 at
                // offset 0, the nested check starts at 12. This is a copy, so the nested check
                // never writes to the caller's parameters.
                ConvertParam convertParamCheck = new ConvertParam();
                convertParamCheck.MidCodeStart = (int)binReader.BaseStream.Position;
                convertParamCheck.MidCodeNext = convertParam.MidCodeNext;
                convertParamCheck.MidCode = convertParam.MidCode;
                convertParamCheck.CodePage = convertParam.CodePage;

                // A comment that is the last record of the buffer has no following record to
                // inspect.
                if (convertParamCheck.MidCodeStart >= (convertParam.MidCode.Length - 1))
                {
                    //存在するはずのない値なので、回路とみなす
                    type = ConvertType.Circuit;
                }
                else
                {
                    // Each nested comment raises the depth by one. More than
                    // SuccessiveStatement_MAX (1000) chained comment records aborts the conversion
                    // instead of recursing without bound.
                    RecursiveCount = RecursiveCount + 1;

                    if (SuccessiveStatement_MAX < RecursiveCount)
                    {
                        // ここに来るのはコード生成器がおかしいので、離脱

                        throw new ProgramFromOtherException() { Code = ProgramFromOtherException.ErrorCode.ProgramConvertException };
                    }
                    else
                    {
                        // The nested call inspects the next record with the same reader and
                        // rewinds to that record's start before returning.
                        ConvertType bfType = GetBlockType(binReader, convertParamCheck, RecursiveCount); // リレーシンボリックで戻りが誤る場合があったので対処

                        //インストラクション行に存在するポインター付のコメント行の判定
                        if ((ConvertType.FunctionBlock == bfType) ||
                           (ConvertType.InlineST == bfType) ||
                           (ConvertType.AbnormalStatement == bfType))
                        {
                            // In a chain of comments in front of a block, each comment becomes its
                            // own block, since a nested AbnormalStatement also qualifies.
                            type = ConvertType.AbnormalStatement;
                            // A comment that sits in front of a block or structured-text section
                            // becomes its own block. The next block starts where the nested scan
                            // ended, or at the nested record itself when that scan left
                            // MidCodeNext at 0.
                            convertParam.MidCodeNext = (0 != convertParamCheck.MidCodeNext) ? convertParamCheck.MidCodeNext : convertParamCheck.MidCodeStart;
                        }
                        else
                        {
                            // A comment followed by an ordinary circuit is left to the circuit
                            // search.
                            type = ConvertType.Circuit;
                        }
                    }
                }
            }
            else
            {
                // 回路
                type = ConvertType.Circuit;
            }

            // また読み込み位置を戻す
            binReader.BaseStream.Seek(convertParam.MidCodeStart, SeekOrigin.Begin);

            // The reader is back at MidCodeStart, whatever was read.
            return (type);
        }
        /// <summary>
        /// FBBlockかST要素の終端を取得する
        /// </summary>
        /// <param name="binReader">バイナリリーダー</param>
        /// <param name="convertParam">変換パラメータ</param>
        /// <returns></returns>

        private bool GetBlockFBIST(BinaryReader binReader, ConvertParam convertParam)
        {
            // Walks the MID records one instruction at a time from MidCodeStart, using the adapter
            // to find each next record, until it meets a comment that starts with an FB END
            // marker. MidCodeNext is set to the offset after the last record examined, and the
            // result tells whether the END marker was reached. An adapter failure throws.
            int iMiniCmdData = 0;
            // Offset of the record being examined. It follows iNextmid on each pass.
            int iMidtoListProm = convertParam.MidCodeStart;
            int iMidBlockSearch = 0;
            int iNextmid = 0;
            short iCnt = 0;
            bool ret = false;

            binReader.BaseStream.Seek(iMidtoListProm, SeekOrigin.Begin);

            while (true)
            {
                // The adapter's iNextmid becomes the offset examined in the next pass.
                if (m_codeGeneratorAdapter.SearchPcodeOneInstruction(convertParam.MidCode, iMiniCmdData, iMidtoListProm, ref iMidBlockSearch, ref iNextmid, ref iCnt) == false)
                {
                    //CGへ渡すパラメータが不正かCGの中でエラーがでているので、離脱
                    throw new ProgramFromOtherException() { Code = ProgramFromOtherException.ErrorCode.CodeGeneratorAdapterException };
                }

                // The record's length and type bytes.
                byte[] CommentCodeCheck = binReader.ReadBytes(2);

                // A record whose second byte is 128 is a comment. Its text starts after a further
                // one-byte skip and is the record length minus 4 bytes long.
                if (128 == CommentCodeCheck[1])
                {
                    //バイナリーリーダーを現在位置から1バイトシフト
                    binReader.BaseStream.Seek(1, SeekOrigin.Current);
                    // コメントだったらEndブロックかを調べる
                    string sComment = System.Text.Encoding.GetEncoding(convertParam.CodePage).GetString(binReader.ReadBytes(CommentCodeCheck[0] - 4));

                    // A prefix comparison, so any text after the marker, such as the block name,
                    // is allowed.
                    if (string.Compare(sComment, 0, ";FB BLK END", 0, ";FB BLK END".Length) == 0 || (m_bConvertGD && string.Compare(sComment, 0, ";FB BLOCK END", 0, ";FB BLOCK END".Length) == 0))
                    {
                        ret = true;
                        break;
                    }
                    else if (string.Compare(sComment, 0, "*;FB BLK END", 0, "*;FB BLK END".Length) == 0)
                    {
                        ret = true;
                        break;
                    }
                    else
                    {
                        // iCnt of 0 means the code generator found no further instruction. The
                        // search stops with ret still false, so GetBlock reports failure and
                        // CreateAllMilSequence throws.
                        if (iCnt == 0)
                        {
                            break;
                        }

                        //バイナリーリーダーを現在位置から1バイト(ItemNo部分)シフトしております。
                        binReader.BaseStream.Seek(1, SeekOrigin.Current);
                    }
                }
                else
                {
                    if (iCnt == 0)
                    {
                        // 変換失敗
                        break;
                    }
                    //バイナリーリーダーを現在位置から残ったアイテムサイズシフト
                    binReader.BaseStream.Seek(iNextmid - iMidtoListProm - 2, SeekOrigin.Current);
                }
                // A comment record that does not end the block consumes 2 + 1 + (L - 4) + 1 = L
                // bytes of the reader, and any other record consumes iNextmid - iMidtoListProm
                // bytes, before the search moves to iNextmid.
                iMidtoListProm = iNextmid;
            }

            // The block ends at the record after the end-of-block comment, or after the last
            // record examined on failure.
            convertParam.MidCodeNext = iNextmid;

            // False here makes GetBlock report failure.
            return (ret);
        }

        /// <summary>
        /// Decodes the local device range table and appends one RangeDR to m_stListLocalDevRange
        /// for each record. Returns false for a null or empty table and for a table that ends
        /// early. Records read before the end stay in the list.
        /// </summary>
        public bool SetLocalDevRange(List<byte> LocalDevRange)
        {
            RangeDR stMelsecP = default(RangeDR);

            // Records go into m_stListLocalDevRange, which Initialize creates just before calling
            // this.
            if (null == LocalDevRange || 0 == LocalDevRange.Count)
            {
                return false;
            }

            // ローカルラベルデータ解析

            BinaryReader stBinary = new BinaryReader(new MemoryStream(LocalDevRange.ToArray()));

            try
            {
                // Layout: three 16-bit counts, then usSize records of 6 bytes each (device code,
                // division, point count, first device number). Only usSize is used.
                short usAll = stBinary.ReadInt16();
                short usExist = stBinary.ReadInt16();
                short usSize = stBinary.ReadInt16();

                // A usSize of zero or less adds no records.
                for (short num = 0; num < usSize; num++)
                {
                    stMelsecP.ucDeviceCode = stBinary.ReadByte();
                    stMelsecP.ucDevisionK = stBinary.ReadByte();
                    // The 16-bit values are read signed and then cast, so the bytes FF FF give
                    // 65535.
                    stMelsecP.usDevicePoint = (ushort)stBinary.ReadInt16();
                    stMelsecP.usTopDeviceNo = (ushort)stBinary.ReadInt16();

                    // Example: 6 header bytes with usSize 1, followed by one 6-byte record, add
                    // one range.
                    m_stListLocalDevRange.Add(stMelsecP);
                }
            }
            catch (EndOfStreamException)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Hands the list and the action and transition numbers to the SFC graph service, which
        /// writes xml and checkResults. This method does not test the adapter, so it does not need
        /// Initialize.
        /// </summary>
        public bool ConvertSfcProgram(ulong bodyElementId, List<string> listCode, List<string> listActionNo, List<string> listTransitionNo, AbstractLabelDatabase labelDatabase, ref string xml, ref uint checkResults)
        {
            ISfcGraphConverter sfcCoveter;
            new ServiceProvider().ProvideService<ISfcGraphConverter>(out sfcCoveter);

            return sfcCoveter.ConvertListToSfcGraphXml(listCode, listActionNo, listTransitionNo, ref xml, ref checkResults);
        }

        /// <summary>
        /// 0 when there is no adapter. Otherwise the adapter's last ChangePCode error.
        /// </summary>
        public int GetChangePCodeLastError()
        {
            if (m_codeGeneratorAdapter == null)
            {
                return (0);
            }

            else
            {
                return (m_codeGeneratorAdapter.GetChangePCodeLastError());
            }
        }

        public bool ConvertStProgramR(ref string szSTData, ref Dictionary<string, string> dicReplacedInstruction)
        {

            StringBuilder stionDst = new StringBuilder();
            StringBuilder stionEx;
            string stionExTomp = "";		// ﾃﾝﾎﾟﾗﾘ文字列ｵﾌﾞｼﾞｪｸﾄ
            int stCnvPtr = 0;					// 変換ﾎﾟｲﾝﾀ
            int iSplitStart = 0;					// 分割文字列開始ﾎﾟｲﾝﾀ
            int iSplitPoint = 0;					// 分割文字列終了ﾎﾟｲﾝﾀ

            if (string.IsNullOrEmpty(szSTData))
            {
                return (false);		// 処理対象なし
            }

            // 文字ごとの分割
            m_MAP_ST_Comment.Clear();

            // Comments and strings are first swapped for "@n@" markers so that the ';' and names
            // inside them are not split or renamed. PostConvert puts them back at the end.
            if (false == PreConvert(ref szSTData))
            {
                return false;
            }

            stionEx = new StringBuilder(szSTData);

            if (0 >= stionEx.Length)
            {
                return (false);
            }

            // Replaced only after PreConvert succeeds, so an early false leaves the caller's
            // dictionary as it was.
            dicReplacedInstruction = new Dictionary<string, string>();
            while (stCnvPtr < stionEx.Length)
            {
                // 切り出し区間のパース

                // ここでいきなり見つからなかった場合、コメントもないから、全行コピーして抜けや
                iSplitPoint = FindFirstOf(stionEx, ";", stCnvPtr);
                // No ';' is left, so the rest is copied as it is, without renaming.
                if (-1 == iSplitPoint)
                {

                    // 終点が見つからなければ、残りすべて処理対象としてchk
                    if (0 >= stionEx.Length - stCnvPtr)
                    {
                        break;
                    }

                    stionExTomp = stionEx.ToString(stCnvPtr, stionEx.Length - stCnvPtr);
                    stionDst.Append(stionExTomp);

                    break;
                }

                // 切り出し
                if (stCnvPtr == 0)
                {
                    // Example: for "a;b;" the first piece is "a;", the ';' included.
                    stionExTomp = stionEx.ToString(stCnvPtr, (iSplitPoint + 1));
                }
                else
                {
                    // Continuing the example, stCnvPtr is 2 and the next ';' is at 3, so 3 - 1 = 2
                    // characters give "b;".
                    stionExTomp = stionEx.ToString(stCnvPtr, (iSplitPoint - iSplitStart));
                }

                iSplitStart = iSplitPoint;
                stCnvPtr = iSplitStart + 1;

                // 切出し文字列変換処理
                STConvertLineR(ref stionExTomp, ref dicReplacedInstruction);

                // 切出し文字列を貼り付け
                stionDst.Append(stionExTomp);
            }

            szSTData = stionDst.ToString();

            // The markers in the joined text are replaced by the saved comments and strings.
            PostConvert(ref szSTData);

            return true;
        }

        /// <summary>
        /// Renames the words of one piece ending with ';'. The piece is cut into words at delimiter
        /// characters. Each word is upper-cased and looked up in m_cnvFbFunTable, and a hit is used
        /// only when the hardware info reports the replacement as a built-in ST instruction.
        /// Delimiters are copied one at a time, and a "TO" after "FOR" is not looked up. Returns
        /// false, leaving pSTData unchanged, when there is no ';' or text follows the first ';'.
        /// </summary>
        private bool STConvertLineR(ref string pSTData, ref Dictionary<string, string> dicReplacedInstruction)
        {

            string szChopSrc = "";		// 切り出し文字列ｵﾌﾞｼﾞｪｸﾄ
            string szChopObj = "";		// 切り出し文字列ｵﾌﾞｼﾞｪｸﾄ
            string szCnvChopSrc = "";	// 変換切り出し文字列ｵﾌﾞｼﾞｪｸﾄ
            string szBaseWork = "";		// 変換切り出し文字列ｵﾌﾞｼﾞｪｸﾄ
            int iSplitStart = 0;				// 分割文字列開始ﾎﾟｲﾝﾀ
            int iSplitPoint = 0;				// 分割文字列終了ﾎﾟｲﾝﾀ
            int iChopPtr = 0;

            // 切り出し区間のパース
            iSplitPoint = pSTData.IndexOf(";", iSplitStart);
            if (-1 == iSplitPoint)
            {
                return (false);
            }

            if (0 > (iSplitPoint - iSplitStart + 1))
            {
                return (false);
            }

            // 切出し
            szChopSrc = pSTData.Substring(iSplitStart, (iSplitPoint - iSplitStart + 1));

            if (0 >= szChopSrc.Length)
            {
                return (false);
            }

            // 予約語チェックフラグ
            bool boForDet = false;

            // szChopObjに対して分解対象文字数を設定
            int nChopObjLen = szChopSrc.Length;
            string szIdentifierWord = "";

            HardwareInfo.Managed.IHWInfoProvider provider;
            new ServiceProvider().ProvideService<HardwareInfo.Managed.IHWInfoProvider>(out provider);

            // 装置に問い合わせ
            while (iChopPtr < pSTData.Length)
            {
                // 切出し文字検索
                iSplitPoint = FindFirstOf(szChopSrc, "@,\n\t\r\a\b\v\f()[] 　+-*/=&<>:;", 0);
                // The piece ends with ';', which is a delimiter, so a delimiter is found until the
                // whole piece is consumed. '@' is a delimiter too, so the 3 of "@3@" is a word of
                // its own.
                if (-1 != iSplitPoint)
                {
                    szChopObj = szChopSrc.Substring(0, iSplitPoint);

                    iChopPtr = iChopPtr + szChopObj.Length;

                    iSplitStart = szChopObj.Length;
                }
                else
                {
                    // Reached when text follows the first ';': the piece is used up while iChopPtr
                    // is still short of pSTData.Length.
                    return false;
                }

                if (0 < szChopObj.Length)
                {
                    // 判定用切出し文字列作成
                    szIdentifierWord = szChopObj.ToUpper(GXW3CultureInfo.CurrentCulture);

                    // フォー文判定
                    if ("FOR" == szIdentifierWord)
                    {
                        // Set by "FOR" and cleared by the next "TO", which is then not looked up.
                        boForDet = true;
                    }

                    // 特定の予約語では変換しない
                    if ((true == boForDet) && ("TO" == szIdentifierWord))
                    {
                        //何度も移行するので判定対象外（置換対象外）キーワードを置き換える
                        boForDet = false;
                    }
                    // それ以外の場合
                    else
                    {
                        // 切出し文字の命令検索
                        if (m_cnvFbFunTable.TryGetValue(szIdentifierWord, out szBaseWork))
                        {
                            // -1 means the replacement is not a built-in ST instruction, so the
                            // word is kept.
                            int iExsistInstruction = -1;          // ディレクトリ内命令検索
                            // A rename is applied only if the new name is a built-in ST
                            // instruction on the current CPU. Each original name is recorded once.
                            iExsistInstruction = provider.CheckBuildinInstructionName(HardwareInfo.Managed.InstructionKind.NoType, HardwareInfo.Managed.ProgramLanguageType.ST, szBaseWork);
                            if (-1 != iExsistInstruction)
                            {
                                // 命令があった場合 変換リストへ格納

                                if (!dicReplacedInstruction.ContainsKey(szIdentifierWord))
                                {
                                    // Keyed by the upper-cased original word. A second occurrence
                                    // is renamed but not added again.
                                    dicReplacedInstruction.Add(szIdentifierWord, szBaseWork);
                                }

                                // The replacement is written as the table holds it, not in the
                                // source's case.
                                szChopObj = szBaseWork;
                            }
                        }
                    }
                    // Words without a replacement are appended in their original case.
                    szCnvChopSrc += szChopObj;
                }
                else
                {
                    // An empty word means the first remaining character is itself a delimiter.
                    iChopPtr++;

                    // A delimiter is copied as a single character.
                    iSplitStart = 1;

                    szCnvChopSrc += szChopSrc[0].ToString();
                }

                // szChopSrc から分解対象文字列を削除
                szChopSrc = szChopSrc.Remove(0, iSplitStart);
            }

            if (nChopObjLen < pSTData.Length)
            {
                // 検査対象外の最終データを挿入
                szCnvChopSrc += pSTData.Substring(nChopObjLen);
            }

            // 変換結果で上書き
            pSTData = szCnvChopSrc;
            return true;
        }

        private bool PreConvert(ref string pSTData)
        {

            int iPointCur = 0;
            int iCrsHatPtr = 0;
            int iSplitPoint = 0;
            int tpBfCur = 0;
            int iSplitStart = 0;
            int idCnt = 1;
            int STBFull = int.MaxValue;

            // 置き換え用のデータ
            string szSplitCrs = "";
            string lpTmpData = "";
            string szTempString;
            string szCrsTmp = "";

            // 引数チェック
            if (string.IsNullOrEmpty(pSTData))
            {
                return false;
            }

            // Created here when Initialize has not made it yet.
            if (m_MAP_ST_Comment == null)
            {
                m_MAP_ST_Comment = new Dictionary<int, string>();
            }

            // ハッシュのクリア
            m_MAP_ST_Comment.Clear();

            // Fixed at entry. pSTData itself is replaced only at the end.
            int iPSTDataLen = pSTData.Length;

            // 元データの変換
            while (iPointCur < iPSTDataLen)
            {
                // コメント開始位置
                iSplitStart = pSTData.IndexOf("(*", iPointCur);
                // 文字列開始位置
                iCrsHatPtr = pSTData.IndexOf("\"", iPointCur);
                iSplitPoint = pSTData.IndexOf("*)", iPointCur);

                // 分解子整合性検査
                if (iSplitStart > iSplitPoint && iCrsHatPtr > iSplitPoint)
                {
                    return false;    // 不正な表記
                }

                // コメントも文字列もない場合
                if (-1 == iSplitStart && -1 == iCrsHatPtr)
                {
                    // 残りをすべて追加
                    string szSplitObj = pSTData.Substring(iPointCur, pSTData.Length - iPointCur);
                    // '@' is reserved for the markers, so any '@' in the plain text fails the
                    // conversion.
                    if (-1 != szSplitObj.IndexOf("@"))
                    {
                        return false;
                    }
                    lpTmpData += szSplitObj;
                    break;
                }

                // (*範囲外はない
                if (-1 == iSplitStart)
                {
                    // int.MaxValue stands for "not found", so the comparison below picks whichever
                    // of comment or string comes first.
                    iSplitStart = STBFull;
                }

                // 特殊文字範囲外はない
                if (-1 == iCrsHatPtr)
                {
                    iCrsHatPtr = STBFull;
                }

                // コメントの場合
                if (iSplitStart < iCrsHatPtr)
                {
                    // '(*〜*)'を検出

                    // 置き換え前の文字列を保持する
                    if (iPointCur != iSplitStart)
                    {
                        szTempString = pSTData.Substring(iPointCur, iSplitStart - iPointCur);
                        if (-1 == szTempString.IndexOf("@"))
                        {
                            // tpBfCur is always 0, so the whole gap is copied.
                            lpTmpData = lpTmpData + szTempString.Substring(tpBfCur);
                        }
                        else
                        {
                            return false;
                        }
                    }

                    // @nn@の文字列を保持する
                    string szNumOfRows = "";
                    szNumOfRows = szNumOfRows + "@";
                    szNumOfRows = szNumOfRows + idCnt.ToString();
                    szNumOfRows = szNumOfRows + "@";
                    // Example: the third comment or string, counting both kinds together, gets
                    // "@3@".
                    lpTmpData = lpTmpData + szNumOfRows;

                    // 元データの切り取り

                    szCrsTmp = "";

                    // コメント出力
                    szCrsTmp = szCrsTmp + "(*";
                    // Skips the two characters of "(*".
                    iPointCur = iSplitStart + 2;
                    // The first "*)" after the opener closes the comment.
                    iSplitStart = pSTData.IndexOf("*)", iPointCur);
                    if (-1 != iSplitStart)
                    {
                        szCrsTmp = szCrsTmp + pSTData.Substring(iPointCur, (iSplitStart - iPointCur));
                        szCrsTmp = szCrsTmp + "*)";
                        iPointCur = iSplitStart + 2;
                    }
                    else
                    {
                        // An unclosed comment rejects the whole text.
                        return false;
                    }


                    // ハッシュに格納
                    m_MAP_ST_Comment.Add(idCnt, szCrsTmp);

                    idCnt++;
                }
                else
                {
                    // Always a double quote here, since only '"' was searched for.
                    szSplitCrs = pSTData.Substring(iCrsHatPtr, 1);
                    // 文字列を検出

                    // 置き換え前の文字列を保持する
                    if (iPointCur != iCrsHatPtr)
                    {
                        szTempString = pSTData.Substring(iPointCur, iCrsHatPtr - iPointCur);

                        if (-1 == szTempString.IndexOf("@"))
                        {
                            lpTmpData += szTempString;
                        }
                        else
                        {
                            return false;
                        }
                    }

                    // @nn@の文字列を保持する
                    string szNumOfRows = "";
                    szNumOfRows += "@";
                    szNumOfRows += idCnt.ToString();
                    szNumOfRows += "@";
                    lpTmpData += szNumOfRows;

                    szCrsTmp = string.Empty;

                    // コメント出力
                    szCrsTmp = "'";

                    // Skips the opening quote.
                    iPointCur = iCrsHatPtr + 1;

                    // 次の文字列終端記号を検出
                    iCrsHatPtr = pSTData.IndexOf(szSplitCrs, iPointCur);

                    // Start of the string content. It stays fixed while escaped quotes are
                    // skipped.
                    int iTmpPointCur = iPointCur;

                    // 終了記号が見つかった
                    if (-1 != iCrsHatPtr)
                    {
                        // エス＄置換の場合
                        while (-1 != iCrsHatPtr)
                        {
                            // 終了記号がエスケープ記号かどうか
                            if ("$" == pSTData.Substring(iCrsHatPtr - 1, 1))
                            {
                                // A quote directly after '$' is escaped, and the search resumes
                                // after it.
                                iPointCur = iCrsHatPtr + 1;

                                iCrsHatPtr = pSTData.IndexOf(szSplitCrs, iPointCur);

                            }
                            else
                            {
                                // エスケープ文字以外が見つかった
                                break;
                            }
                        }

                        // 終了記号が存在した場合
                        if (-1 != iCrsHatPtr)
                        {
                            // 文字列取り出し
                            szCrsTmp += pSTData.Substring(iTmpPointCur, iCrsHatPtr - iTmpPointCur);
                            // The string is stored between single quotes, so PostConvert writes
                            // 'ab' where the source had "ab".
                            szCrsTmp += "'";
                            iPointCur = iCrsHatPtr + 1;

                            // ハッシュに格納
                            m_MAP_ST_Comment.Add(idCnt, szCrsTmp);
                            idCnt++;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // An opening quote with no closing one rejects the text.
                        return false;
                    }
                }
            }

            // データ置き換え
            pSTData = lpTmpData;
            // Marker numbers restart at 1 on every call.
            return true;
        }

        private bool PostConvert(ref string pSTData)
        {

            int iPointCur = 0;
            int iDataindex = 0;

            string szCrsTmp = "";
            string lpTmpData = "";

            while (iPointCur < pSTData.Length)
            {
                // ハッシュID位置を検出
                iDataindex = pSTData.IndexOf("@", iPointCur);
                // No further marker, so the rest is copied and the loop ends.
                if (-1 == iDataindex)
                {
                    szCrsTmp = pSTData.Substring(iPointCur, pSTData.Length - iPointCur);
                    lpTmpData += szCrsTmp;
                    break;
                }

                // 変換前文字列の退避
                if (iDataindex != iPointCur)
                {
                    lpTmpData += pSTData.Substring(iPointCur, iDataindex - iPointCur);
                }

                // Now points at the opening '@'.
                iPointCur = iDataindex;

                // '@nn@'を検出
                iDataindex = pSTData.IndexOf("@", (iPointCur + 1));
                if (-1 == iDataindex)
                {
                    return false;    // 不正データ
                }

                // マジックナンバー作成
                if (0 > iDataindex - (iPointCur + 1))
                {
                    return false; // 不正データ
                }

                szCrsTmp = pSTData.Substring((iPointCur + 1), iDataindex - (iPointCur + 1));
                if (0 > szCrsTmp.Length)
                {
                    return false;   // 不正データ
                }

                // Throws FormatException for non-numeric text between '@' characters. The method
                // has no handler for it, so the exception propagates to the caller.
                int idCrsCnt = System.Convert.ToInt32(szCrsTmp);

                if (0 > idCrsCnt)
                {
                    return false;   // 不正データ
                }

                // '*;'の変換
                szCrsTmp = string.Empty;

                // コメントの取得

                if (!m_MAP_ST_Comment.TryGetValue(idCrsCnt, out szCrsTmp))
                {
                    return (false);
                }

                lpTmpData += szCrsTmp;

                // Continues after the closing '@'.
                iPointCur = iDataindex + 1;
            }

            // ポインタチェンジ
            pSTData = lpTmpData;
            return true;
        }


        /// <summary>
        /// 区切り文字以外の最初の位置を探す
        /// </summary>
        /// <param name="szData">処理対称文字列</param>
        /// <param name="szDelim">解析用分割子配列</param>
        /// <param name="iBegin">検索開始位置「szData」</param>
        /// <returns>切出し開始位置「szData」</returns>
        private int FindFirstNotOf(string szData, string szDelim, int iBegin)
        {
            // Returns the first index from iBegin whose character is not in szDelim. Returns -1
            // when every remaining character is a delimiter or iBegin is at or past the end.
            for (int loopCnt = iBegin; loopCnt < szData.Length; loopCnt++)
            {
                if (-1 == szDelim.IndexOf(szData[loopCnt], 0))
                {
                    return loopCnt;
                }
            }

            return -1;
        }

        /// <summary>
        /// 区切り文字の最初の位置を探す
        /// </summary>
        /// <param name="szData">処理対称文字列</param>
        /// <param name="szDelim">解析用分割子配列</param>
        /// <param name="iBegin">検索開始位置「szData」</param>
        /// <returns>切出し区間終了ポインター「szData」</returns>
        private int FindFirstOf(string szData, string szDelim, int iBegin)
        {

            // Returns the first index from iBegin whose character appears in szDelim, or -1.
            // Example: FindFirstOf("ab;c", ";", 0) is 2.
            int ichopPtr = 0;

            for (int loopCnt = iBegin; loopCnt < szData.Length; loopCnt++)
            {

                ichopPtr = szDelim.IndexOf(szData[loopCnt], 0);

                if (-1 != ichopPtr)
                {
                    return loopCnt;
                }
            }

            return -1;
        }

        /// <summary>
        /// The same search on a StringBuilder, reading characters by index without building a
        /// string.
        /// </summary>
        private int FindFirstOf(StringBuilder szData, string szDelim, int iBegin)
        {

            int ichopPtr = 0;

            for (int loopCnt = iBegin; loopCnt < szData.Length; loopCnt++)
            {

                ichopPtr = szDelim.IndexOf(szData[loopCnt], 0);

                if (-1 != ichopPtr)
                {
                    return loopCnt;
                }
            }

            return -1;
        }

        /// <summary>
        /// Imports listCodeArray through ConvertImportedProgram with line rebuilding on and an
        /// empty constant-device map, then hands the blocks to the ladder front end. With the empty
        /// map, ConvertConstDevice can map nothing. Any line that fails CheckGXW3ListCode therefore
        /// makes the import code the original list instead.
        /// </summary>
        public bool ImportWakeUpSfcProgram(ulong bodyElementID, List<string> listCodeArray, AbstractLabelDatabase labelDatabase)
        {
            // ConvertImportedProgram appends the blocks here.
            List<MilBlock> milBlockList = new List<MilBlock>();

            Dictionary<string, string> constDeviceMap = new Dictionary<string, string>();

            bool bResult = ConvertImportedProgram(bodyElementID, listCodeArray, labelDatabase, true, milBlockList, constDeviceMap);

            // The front end is asked only after a successful import.
            if (bResult)
            {

                ILadderFrontEnd ladder = null;

                ServiceProvider sp = new ServiceProvider();
                sp.ProvideService<ILadderFrontEnd>(out ladder);

                // The last argument is true only for this wake-up import; ConvertProgramForGD8
                // passes false.
                bResult = ladder.TranslateBackward(bodyElementID, milBlockList, true);
            }

            return (bResult);
        }

        /// <summary>
        /// True when the Process bit is set in the project's mode flags.
        /// </summary>
        private bool IsProcessCpuUsed()
        {
            bool usedProcessCPU = false;
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IProject projectData = entityProvider.FindRoot("Project").FindFirstDescendant(Project.Types.Project) as IProject;
                usedProcessCPU = ((long)Project.ProjectMode.Process == (projectData.ProjectMode & (long)Project.ProjectMode.Process));
            }
            return usedProcessCPU;
        }

        /// <summary>
        /// Picks the process-CPU diagram converter when IsProcessCpuUsed holds, and the base
        /// converter otherwise. Both get the current local device settings.
        /// </summary>
        private DiagramXmlConverter GetDiagramXmlConverter(ulong bodyElementId, AbstractLabelDatabase labelDatabase)
        {
            DiagramXmlConverter converter = null;
            if (IsProcessCpuUsed()) //プロセスCPU使用時
            {
                converter = new DiagramXmlConverterForProcessCPU(labelDatabase, m_codeGeneratorAdapter, m_stListLocalDevRange,
                    m_bUseLocalDev, bodyElementId);      // プロセスCPU命令対応
            }
            else
            {
                converter = new DiagramXmlConverter(labelDatabase, m_codeGeneratorAdapter, m_stListLocalDevRange, m_bUseLocalDev, bodyElementId); // 命令用
            }

            return converter;
        }
    }
}
