/*
 * Converts one function-block section of intermediate code into IL string lists in two passes.
 * Convert first walks the byte buffer one instruction at a time. It uses the code generator
 * adapter to find where each instruction ends and a small state machine keyed on comment markers
 * to record byte ranges per ConvertKind. Execute then hands every range, with buffer and code page
 * filled in, to the circuit block converter. CreateOutData returns the converted line comments
 * followed by one last line holding the FB start, pointer, parameter, call and end instructions.
 * m_dataName is set in the first pass and read in the second, so the passes must run in that
 * order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Mileria.GXW3.Controller.ExternalData.Managed.CodeGeneratorAdapter;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.Translator.Lang;

namespace Mileria.GXW3.Controller.ExternalData.Managed.ProgramConverter
{
    /// <summary>
    /// FB変換コンバータ
    /// </summary>
    public class FBBlockConverter : IBlockConverter
    {
        //C言語用定数
        /// <summary>分類コード：回路本体の式行</summary>
        public const byte KLD = 0x00;
        /// <summary>分類コード：ラベル</summary>
        public const byte KLabel = 0xDF;
        /// <summary>分類コード：デバイス$Y※フェールセーフラベル左側に書かれてる。</summary>
        public const byte KDevY = 0x9D;

        #region メンバ変数
        /// <summary>
        /// CodeGeneratorアダプタ
        /// </summary>
        protected CodeGeneratorAdapter.CodeGeneratorAdapter m_codeGeneratorAdapter;
        /// <summary>ラベル文字列→内部ID文字列に変換する変換機</summary>
        protected UserStringToVariableTranslator m_userStringToVariableTranslator;
        /// <summary>回路ブロック変換コンバータ</summary>
        protected IBlockConverter m_circuitBlockConverter;
        /// <summary>FBブロックデータ名称</summary>
        protected string m_dataName;
        /// <summary>変換範囲検索上の最初のMAセンター挿入文</summary>
        protected bool m_bIsFirstInstruction;
        #endregion

        /// <summary>
        /// 変換処理
        /// </summary>
        /// <param name="convParam">
        /// 変換データ(midCode, codePage, midCodeStart, midCodeNextを設定してください)</param>
        /// <returns>
        /// 変換後のIL文字列(行・行・命令単位のListにして返却)</returns>
        /// <exception cref="ProgramFromOtherException"></exception>
        public virtual List<List<List<string>>> Convert(ConvertParam convParam)
        {
            Dictionary<ConvertKind, List<List<ConvertParam>>> convRangeData = new Dictionary<ConvertKind, List<List<ConvertParam>>>();
            // The range must be non-empty and MidCodeNext must lie strictly inside the buffer;
            // e.g. with a 100-byte buffer, MidCodeNext 100 is rejected, as is MidCodeStart equal
            // to MidCodeNext.
            if (convParam.MidCodeStart >= convParam.MidCodeNext || convParam.MidCode.Length <= convParam.MidCodeNext)
            {
                throw new ProgramFromOtherException() { Code = ProgramFromOtherException.ErrorCode.FBBlockConvertException };
            }

            // Fills convRangeData and sets m_dataName from the first instruction; it either
            // completes or throws, so its return value is not checked.
            GetConvertRange(convParam, convRangeData);

            Dictionary<ConvertKind, List<List<List<string>>>> outFB;
            List<List<List<string>>> outLine;
            // Must follow GetConvertRange, because CreateFBStart and CreateFBCall inside Execute
            // read m_dataName.
            Execute(convParam, convRangeData, out outLine, out outFB);
            return CreateOutData(outLine, outFB);
        }

        /// <summary>
        /// 変換対象の範囲を取得する
        /// </summary>
        /// <param name="convParam">変換データ</param>
        /// <param name="convRangeData">変換範囲データ</param>
        /// <returns>true:処理成功 / false:処理失敗</returns>
        /// <exception cref="ProgramFromOtherException"></exception>
        protected bool GetConvertRange(ConvertParam convParam, Dictionary<ConvertKind, List<List<ConvertParam>>> convRangeData)
        {
            int midCodeStart = convParam.MidCodeStart;
            int midCodeNext = 0;
            // These are passed by ref on every adapter call, so whatever the adapter leaves in
            // them is handed back on the next call.
            int m_nDeviceMapIndex = 0;
            short instSize = 0;

            // Stays 0 for the whole walk; positions given to the adapter are midCodeStart values
            // within MidCode.
            int m_bufferOffset = 0;
            // Every walk starts in FBBlockStart, so the first instruction of the range must be the
            // comment that names the block.
            ConvertRangeSearchStatus status = ConvertRangeSearchStatus.FBBlockStart;

            // A reader over the whole buffer lets GetCurrentInstructionData seek to absolute
            // positions such as midCodeStart.
            BinaryReader br = new BinaryReader(new MemoryStream(convParam.MidCode));

            while (midCodeStart < convParam.MidCodeNext)
            {
                // The adapter reports where the current instruction ends (midCodeNext) and its
                // size; a false return aborts the whole conversion.
                if (!m_codeGeneratorAdapter.SearchPcodeOneInstruction(
                        convParam.MidCode, m_bufferOffset, midCodeStart, ref m_nDeviceMapIndex, ref midCodeNext, ref instSize))
                {
                    throw new ProgramFromOtherException() { Code = ProgramFromOtherException.ErrorCode.CodeGeneratorAdapterException };
                }

                // A zero size before the end of the range is rejected as corrupt data; only an
                // instruction ending at or past MidCodeNext may report size 0.
                if (midCodeNext < convParam.MidCodeNext && instSize == 0)
                {
                    throw new ProgramFromOtherException() { Code = ProgramFromOtherException.ErrorCode.FBBlockConvertException };
                }

                byte kind;
                string statementString;
                // Kind and, for comments, the comment text are read from the buffer itself and
                // drive the state machine below.
                GetCurrentInstructionData(br, midCodeStart,convParam.CodePage, out kind, out statementString);
                RegistConvertRange(kind, statementString, midCodeStart, midCodeNext, ref status, convRangeData);

                // Steps to the adapter's end position; the loop stops once it reaches or passes
                // MidCodeNext.
                midCodeStart = midCodeNext;

            }
            // Failures surface as exceptions, so this method only ever returns true.
            return true;
        }

        /// <summary>
        /// 対象の命令バッファからの情報を取得する。
        /// </summary>
        /// <param name="br"></param>
        /// <param name="midCodeStart"></param>
        /// <param name="kind">分類</param>
        /// <param name="statementString">コメント</param>
        protected void GetCurrentInstructionData( BinaryReader br, int midCodeStart, int codePage, out byte kind, out string statementString)
        {
            kind = KLD;
            statementString = "";

            // Seeking absolutely makes the reader's position from earlier calls irrelevant.
            br.BaseStream.Seek(midCodeStart, SeekOrigin.Begin);
            // Reads a 3-byte header: byte 1 is the classification code, and byte 0 sizes the
            // comment text of a comment instruction.
            byte[] byteBuffer = br.ReadBytes(3);
            //分類
            kind = byteBuffer[1];
            // Only kind 0x80 carries text; every other instruction leaves statementString empty,
            // so no marker can match it. The text is byteBuffer[0] - 4 bytes read right after the
            // header, e.g. a header byte of 20 decodes 16 bytes from midCodeStart + 3. A header
            // byte below 4 gives a negative count, which BinaryReader.ReadBytes rejects with
            // ArgumentOutOfRangeException.
            if( 0x80 == byteBuffer[1] )
            {
                //コメント
                statementString = Encoding.GetEncoding(codePage).GetString(br.ReadBytes(byteBuffer[0] - 4));
            }
        }

        /// <summary>
        /// 命令1つずつの情報から変換範囲を登録する。
        /// </summary>
        /// <param name="kind">分類</param>
        /// <param name="statementString">コメント</param>
        /// <param name="midCodeStart">変換範囲のコード開始位置</param>
        /// <param name="midCodeNext">変換範囲のコード終了(の一つ次)位置</param>
        /// <param name="status">変換範囲の登録状態</param>
        ///  <param name="convRangeData">変換範囲のデータ</param>
        private bool RegistConvertRange(byte kind, string statementString, int midCodeStart, int midCodeNext, ref ConvertRangeSearchStatus status, Dictionary<ConvertKind, List<List<ConvertParam>>> convRangeData)
        {
            IHWInfoProvider info;
            ServiceProvider s = new ServiceProvider();
            s.ProvideService(out info);

            // A result of 1 selects markers prefixed with "*;"; any other value selects the plain
            // ";" markers. The provider is fetched anew on every call.
            int fbMasterDevice = info.GetSupportInfo(1, 7600);

            // FBBlockStart reads the block name; FBBlockStart_FBStart records input-side
            // instructions until FB START; FBEnd skips instructions until FB END; FBEnd_FBBlockEnd
            // records output-side instructions until FB BLK END. The marker instructions
            // themselves are never recorded.
            switch (status)
            {
                // The first instruction is consumed only for its name; if it is not a comment its
                // text is empty and GetDataName throws.
                case ConvertRangeSearchStatus.FBBlockStart:
                    GetDataName(statementString);
                    status = ConvertRangeSearchStatus.FBBlockStart_FBStart;
                    m_bIsFirstInstruction = true;
                    break;
                case ConvertRangeSearchStatus.FBBlockStart_FBStart:
                    if( fbMasterDevice == 1)
                    {
                        // StartsWith matches a prefix, so any text after the marker, such as a
                        // block name, still ends the input section.
                        if (statementString.StartsWith("*;FB START") )
                        {
                            status = ConvertRangeSearchStatus.FBEnd;
                        }
                        else
                        {
                            // Everything before FB START, comments included, goes through the
                            // input-side hook; comments still map to LineStatement there.
                            SetConvertRangeLinetoInput(kind, statementString, midCodeStart, midCodeNext, convRangeData);
                        }
                    }
                    else
                    {
                        if (statementString.StartsWith(";FB START"))
                        {
                            status = ConvertRangeSearchStatus.FBEnd;
                        }
                        else
                        {
                            SetConvertRangeLinetoInput(kind, statementString, midCodeStart, midCodeNext, convRangeData);
                        }
                    }
                    break;
                // Instructions between FB START and FB END are passed over and never converted.
                case ConvertRangeSearchStatus.FBEnd:
                    if( fbMasterDevice == 1 )
                    {
                        if (statementString.StartsWith("*;FB END"))
                        {
                            status = ConvertRangeSearchStatus.FBEnd_FBBlockEnd;
                        }
                    }
                    else
                    {
                        if (statementString.StartsWith(";FB END"))
                        {
                            status = ConvertRangeSearchStatus.FBEnd_FBBlockEnd;
                        }
                    }
                    break;
                // On FB BLK END the method returns before SetConvertRange, so the marker itself is
                // not recorded.
                case ConvertRangeSearchStatus.FBEnd_FBBlockEnd:
                    if( fbMasterDevice == 1 )
                    {
                        if (statementString.StartsWith("*;FB BLK END"))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (statementString.StartsWith(";FB BLK END") || (this is FBBlockConverterForQsCPU && statementString.StartsWith(";FB BLK END")))
                        {
                            return true;
                        }
                    }
                    // Any other instruction in this state is recorded with isInputParam false, so
                    // unlisted kinds become OutputParameter.
                    SetConvertRange(GetConvertKind(kind, false), false, midCodeStart, midCodeNext, convRangeData);
                    break;
                // Reached only for states this method never assigns; GetConvertRange ignores the
                // false result.
                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// 命令1つずつの情報から変換範囲を入力状態に設定する。
        /// </summary>
        /// <param name="kind">分類</param>
        /// <param name="statementString">コメント</param>
        /// <param name="midCodeStart">変換範囲のコード開始位置</param>
        /// <param name="midCodeNext">変換範囲のコード終了(の一つ次)位置</param>
        ///  <param name="convRangeData">変換範囲のデータ</param>
        protected virtual void SetConvertRangeLinetoInput(byte kind, string statementString, int midCodeStart, int midCodeNext, Dictionary<ConvertKind, List<List<ConvertParam>>> convRangeData)
        {
            // Overridable hook; the base version classifies with isInputParam true, so unlisted
            // kinds become InputParameter.
            SetConvertRange(GetConvertKind(kind, true), true, midCodeStart, midCodeNext, convRangeData);
        }


        /// <summary>
        /// 分類に対応する変換種別を返す。
        /// </summary>
        /// <param name="kind">分類</param>
        /// <param name="isInputParam">入力パラメータかどうか</param>
        /// <returns>
        /// 変換種別
        /// </returns>
        protected virtual ConvertKind GetConvertKind(byte kind, bool isInputParam)
        {
            // Never returns FBBlockStart, FBCall or FBInputOutputParameter, so Execute can add the
            // first two keys itself without a duplicate-key clash.
            ConvertKind convertKind = ConvertKind.Other;
            switch (kind)
            {
                case (byte)0x80:
                    convertKind = ConvertKind.LineStatement;
                    break;
                case (byte)0x3C:
                    convertKind = ConvertKind.Pointer_PIStatement;
                    break;
                case (byte)0x81:
                    convertKind = ConvertKind.Pointer_PIStatement;
                    break;
                // 0x82 maps to OutputParameter even in the input section; only unlisted codes
                // depend on isInputParam.
                case (byte)0x82:
                    convertKind = ConvertKind.OutputParameter;
                    break;
                default:
                    convertKind = ConvertKind.OutputParameter;
                    if( isInputParam)
                    {
                        convertKind = ConvertKind.InputParameter;
                    }
                    break;
            }
            return convertKind;
        }

        /// <summary>
        /// 変換種別に応じて変換範囲を記録する。
        /// </summary>
        /// <param name="convertKind">変換種別</param>
        /// <param name="isInputParam">入力パラメータかどうか</param>
        /// <param name="midCodeStart">変換範囲のコード開始位置</param>
        /// <param name="midCodeNext">変換範囲のコード終了(の一つ次)位置</param>
        /// <param name="convRangeData">変換範囲のデータ</param>
        protected virtual void SetConvertRange(ConvertKind convertKind, bool isInputParam, int midCodeStart, int midCodeNext, Dictionary<ConvertKind, List<List<ConvertParam>>> convRangeData)
        {
            List<List<ConvertParam>> rangeData;
            // The first range of a kind starts a new entry holding one inner list with one
            // ConvertParam covering [midCodeStart, midCodeNext).
            if (!convRangeData.TryGetValue(convertKind, out rangeData))
            {
                rangeData = new List<List<ConvertParam>>();
                List<ConvertParam> rangeDataInner = new List<ConvertParam>();
                ConvertParam convParam = new ConvertParam();
                convParam.MidCodeStart = midCodeStart;
                convParam.MidCodeNext = midCodeNext;
                rangeDataInner.Add(convParam);
                rangeData.Add(rangeDataInner);
                convRangeData.Add(convertKind, rangeData);
            }
            else
            {
                // Each line comment becomes its own range, so comments are converted one by one
                // and keep their order.
                if (convertKind == ConvertKind.LineStatement)
                {
                    List<ConvertParam> rangeDataInner = new List<ConvertParam>();
                    ConvertParam convParam = new ConvertParam();
                    convParam.MidCodeStart = midCodeStart;
                    convParam.MidCodeNext = midCodeNext;
                    rangeDataInner.Add(convParam);
                    rangeData.Add(rangeDataInner);
                }
                else
                {
                    // Other kinds hold a single range whose end is pushed to the latest
                    // instruction, so it spans from the first to the last instruction of that kind
                    // and includes anything between. E.g. inputs at 100–110 and 130–140, with a
                    // comment at 110–130, give one InputParameter range 100–140.
                    rangeData.ForEach(delegate(List<ConvertParam> rangeDataInner)
                {
                    rangeDataInner[0].MidCodeNext = midCodeNext;
                });
                }
            }
        }

        /// <summary>
        /// データ名称を文字列から取得する。
        /// </summary>
        /// <param name="statString">文字列</param>
        /// <exception cref="ProgramFromOtherException"></exception>
        protected virtual void GetDataName(string statString)
        {
            int indexTop = 0;
            int indexDataNameStart = -1;

            //;FB START(MyFB1)
            //この(1つ目)の"("の文字位置を探す

            while (true)
            {
                // The loop keeps moving past each "(", so indexDataNameStart ends one past the
                // last "(" in the text.
                indexTop = statString.IndexOf("(", indexTop);

                if (0 <= indexTop)
                {
                    indexDataNameStart = indexTop + 1;
                    ++indexTop;
                }
                else
                {
                    break;
                }
            }

            int indexDataNameEnd = -1;
            if (0 <= indexDataNameStart)
            {
                // The end is the first ")" after that point; e.g. ";FB START(MyFB1)" gives start
                // 10 and end 15, and the name "MyFB1".
                indexDataNameEnd = statString.IndexOf(")", indexDataNameStart);
            }

            // A missing "(", no ")" after it, or empty parentheses (start equal to end) all throw.
            if (0 <= indexDataNameStart && 0 <= indexDataNameEnd && indexDataNameStart < indexDataNameEnd)
            {
                //;FB START(MyFB1)
                //"("〜")"の部分だけくれた文字列を取る

                m_dataName = statString.Substring(indexDataNameStart, indexDataNameEnd - indexDataNameStart);
            }
            else
            {
                throw new ProgramFromOtherException() { Code = ProgramFromOtherException.ErrorCode.FBBlockConvertException };
            }
        }

        /// <summary>
        /// データ名称参照文字列からデータIDを取得する。
        /// </summary>
        /// <param name="dataName">データ名称参照文字列</param>
        /// <returns>
        /// データID</returns>
        /// <exception cref="ProgramFromOtherException"></exception>
        protected virtual string GetDataID(string dataName)
        {
            // A name the label database does not know comes back as UndefinedLabel and aborts the
            // conversion.
            Variable variableData = m_userStringToVariableTranslator.Translate(dataName);
            if (variableData is UndefinedLabel)
            {
                throw new ProgramFromOtherException() { Code = ProgramFromOtherException.ErrorCode.FBBlockConvertException };
            }
            // A fresh translator context is made on each call; the resulting ID string is what
            // CreateFBStart writes after NAME.
            VariableToIdStringTranslator variableToIdStringTranslator = new VariableToIdStringTranslator(new EntityTranslatorContext());
            return variableToIdStringTranslator.Translate(variableData);
        }

        /// <summary>
        /// 変換実行し、変換処理結果から記録対象の情報を分ける。
        /// </summary>
        /// <param name="convParam">変換データ</param>
        /// <param name="convRangeData">変換範囲データ</param>
        /// <param name="outLine">回路本文の記録対象の変換文字列</param>
        /// <param name="outFB">FB定義専用の記録対象の変換文字列</param>
        protected virtual void Execute( ConvertParam convParam, Dictionary<ConvertKind, List<List<ConvertParam>>> convRangeData,
                                        out  List<List<List<string>>> outLine, out Dictionary<ConvertKind, List<List<List<string>>>> outFB )
        {
            Dictionary<ConvertKind, List<List<List<string>>>> convFB = new Dictionary<ConvertKind, List<List<List<string>>>>();
            List<List<List<string>>> convLine = new List<List<List<string>>>();
            outFB = new Dictionary<ConvertKind, List<List<List<string>>>>();
            outLine = new List<List<List<string>>>();

            // Kinds are visited in enum order from LineStatement up to FBBlockEnd; kinds with no
            // recorded range are skipped.
            for (ConvertKind convertKind = ConvertKind.LineStatement; convertKind < ConvertKind.Other; convertKind++)
            {
                List<List<ConvertParam>> rangeData;
                if (convRangeData.TryGetValue(convertKind, out rangeData))
                {
                    rangeData.ForEach(delegate(List<ConvertParam> rangeDataInner)
                    {
                        rangeDataInner.ForEach(delegate(ConvertParam fbConvParam)
                        {
                            // Recorded ranges carry only start and end positions, so the shared
                            // buffer and code page are copied in before conversion.
                            fbConvParam.MidCode = convParam.MidCode;
                            fbConvParam.CodePage = convParam.CodePage;

                            if (convertKind == ConvertKind.LineStatement)
                            {
                                // Results for the separate line-comment ranges are concatenated
                                // into one list of lines for the circuit body.
                                convLine.AddRange(m_circuitBlockConverter.Convert(fbConvParam));
                            }
                            else
                            {
                                // Dictionary.Add throws on a repeated key; each non-line kind has
                                // one range with one ConvertParam, so it is added once.
                                convFB.Add(convertKind, m_circuitBlockConverter.Convert(fbConvParam));
                            }

                        });
                    });
                }
            }

            // The generated start, call and end instructions are added after conversion;
            // CreateFBStart can throw through GetDataID if the block name is unknown.
            convFB.Add(ConvertKind.FBBlockStart, CreateFBStart());
            convFB.Add(ConvertKind.FBCall, CreateFBCall());
            convFB.Add(ConvertKind.FBBlockEnd, CreateFBEnd());

            outFB = convFB;
            outLine = convLine;
 
        }

        /// <summary>
        ///FB定義に付随する回路でのラベル記号の置き換えを行う
        /// </summary>
        /// <param name="chgData">変換データ</param>
        protected virtual void ReplaceLabel(List<List<List<string>>> chgData)
        {
            chgData.ForEach(delegate(List<List<string>> itemStrAryAry)
            {
                itemStrAryAry.ForEach(delegate(List<string> itemStrAry)
                {
                    int listCnt = 0;
                    // Iterating a copy lets the loop write into itemStrAry by index without
                    // disturbing the enumeration; listCnt tracks the matching index, and the first
                    // string of each instruction is left as is.
                    new List<string>(itemStrAry).ForEach(delegate(string itemStr)
                    {
                        if (listCnt == 0)
                        {
                            ++listCnt;
                            return;
                        }

                         // "_TRUE" only loses its underscore; any other leading underscore becomes
                         // a member of the block, e.g. with m_dataName "MyFB1", "_IN1" becomes
                         // "MyFB1.IN1". The lists passed in are changed in place.
                         if(itemStr == "_TRUE")
                        {
                            itemStrAry[listCnt] = itemStr.Substring(1);
                        }
                        else if (itemStr.StartsWith("_"))
                        {
                            itemStrAry[listCnt] = m_dataName + "." + itemStr.Substring(1);
                        }

                        ++listCnt;
                    });
                });
            });
        }

        /// <summary>
        ///FB変換結果のCreate FB部分を組み立て
        /// </summary>
        /// <returns>FB変換結果のCreate FB部分</returns>
        protected virtual List<List<List<string>>> CreateFBStart()
        {
            List<List<List<string>>> convList = new List<List<List<string>>>();
            List<List<string>> convListInner = new List<List<string>>();
            List<string> strList = new List<string>();
            // One line with one instruction: @FE/FB_START, NAME and the block's internal ID.
            strList.Add("@FE/FB_START");
            strList.Add("NAME");
            strList.Add(GetDataID(m_dataName));
            convListInner.Add(strList);
            convList.Add(convListInner);
            return convList;
        }

        /// <summary>
        ///FB変換結果のFB CALL部分を組み立て
        /// </summary>
        /// <returns>FB変換結果のFB CALL部分</returns>
        protected virtual List<List<List<string>>> CreateFBCall()
        {
            List<List<List<string>>> convList = new List<List<List<string>>>();
            List<List<string>> convListInner = new List<List<string>>();
            List<string> strList = new List<string>();
            strList.Add("FBCALL");
            // The call uses the name as written in the comment, not the ID that CreateFBStart
            // resolves.
            strList.Add(m_dataName);
            convListInner.Add(strList);
            convList.Add(convListInner);
            return convList;
        }

        /// <summary>
        ///FB変換結果のFB End部分を組み立て
        /// </summary>
        /// <returns>FB変換結果のFB End部分</returns>
        protected virtual List<List<List<string>>> CreateFBEnd()
        {
            List<List<List<string>>> convList = new List<List<List<string>>>();
            List<List<string>> convListInner = new List<List<string>>();
            List<string> strList = new List<string>();
            // A single-element instruction that closes the definition opened by CreateFBStart.
            strList.Add("@FE/FB_END");
            convListInner.Add(strList);
            convList.Add(convListInner);
            return convList;
        }

        /// <summary>
        /// 回路本文変換結果とFB定義変換結果を記録対象の疑似IL文字列配列にまとめる
        /// </summary>
        /// <param name="convLine">回路本文変換結果</param>
        /// <param name="convFB">FB定義変換結果</param>
        /// <returns>
        /// 変換後の命令文字列</returns>
        protected virtual List<List<List<string>>> CreateOutData(List<List<List<string>>> convLine, Dictionary<ConvertKind, List<List<List<string>>>> convFB)
        {
            List<List<List<string>>> ret = new List<List<List<string>>>();
            List<List<string>> outDataFB = new List<List<string>>();
            // Converted line comments come first, each keeping its own line.
            ret.AddRange(convLine);

            // The loop runs from FBBlockStart through FBBlockEnd in enum order, so the FB part
            // reads: start, pointer, inputs, call, in-out parameters, outputs, end.
            for (ConvertKind convertKind = ConvertKind.FBBlockStart; convertKind < ConvertKind.Other; convertKind++)
            {
                List<List<List<string>>> _convFB;
                if (convFB.TryGetValue(convertKind, out _convFB))
                {
                    // Only parameter conversions get block-name prefixes.
                    if (ConvertKind.InputParameter == convertKind || ConvertKind.OutputParameter == convertKind)
                    {
                        ReplaceLabel(_convFB);
                    }

                    // Instructions of every FB kind are merged into outDataFB, dropping their line
                    // boundaries.
                    _convFB.ForEach(delegate(List<List<string>> rangeData)
                    {
                        outDataFB.AddRange(rangeData);
                    });
                }
            }

            // The whole FB section becomes one extra last line, added even when no line comments
            // were converted.
            ret.Add(outDataFB);
            return ret;
        }

        #region enum

        /// <summary>
        /// 変換種別
        /// </summary>
        protected enum ConvertKind
        {
            /// <summary>回路本文</summary>
            LineStatement = 0,
            /// <summary>FB定義開始</summary>
            FBBlockStart = 1,
            /// <summary>FB定義用ポインタ</summary>
            Pointer_PIStatement = 2,
            /// <summary>FB定義入力パラメータ</summary>
            InputParameter = 3,
            /// <summary>FBCALL</summary>
            FBCall = 4,
            /// <summary>FB定義入出力パラメータ</summary>
            FBInputOutputParameter = 5,
            /// <summary>FB定義出力パラメータ</summary>
            OutputParameter = 6,
            /// <summary>FB定義終了</summary>
            FBBlockEnd = 7,
            /// <summary>その他</summary>
            Other = 8
        }

        /// <summary>
        /// 変換範囲の検索状態定義
        /// </summary>
        private enum ConvertRangeSearchStatus
        {
            /// <summary>FB BLOCK START内の最初の";FB START"</summary>
            FBBlockStart,
            /// <summary>FB START内</summary>
            FBBlockStart_FBStart,
            /// <summary>FB BLOCK START後FB_ENDまでの";FB END"</summary>
            FBEnd,
            /// <summary>FB END内の最初の";FB BLK END"</summary>
            FBEnd_FBBlockEnd,
            /// <summary>";FB BLK END"後</summary>
            FBBlockEnd,
            /// <summary>その他</summary>
            Other
        }
        #endregion
    }
}
