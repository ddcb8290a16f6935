/*
 * Turns one function-block range of intermediate code into label-program rows for a safety CPU.
 * Each row is a list of strings, and rows are grouped into blocks. Convert clears the stored
 * definition name and hands off to the base class. Execute converts every registered sub-range
 * through the circuit block converter, keeping line statements apart from other kinds, and then
 * appends start, call, input/output parameter and end blocks. GetDataName splits the block header
 * into the instance name (m_dataName) and the defined block name; the later builders and
 * ReplaceLabel read both, so it must run before them. A defined name found in the safety map is
 * renamed and takes its argument list from fixed tables; otherwise the arguments are read back
 * from the intermediate code.
 */
using System;
using System.Collections.Generic;
using System.IO; 
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Controller.ExternalData.Managed.CodeGeneratorAdapter;
using Mileria.GXW3.Utility.Managed.Translator.Lang;

namespace Mileria.GXW3.Controller.ExternalData.Managed.ProgramConverter
{
    /// <summary>
    /// FBBlockの中間コードからラベルプログラム形式へ変換を行うクラスです。
    /// </summary>
    public class FBBlockConverterForQsCPU : FBBlockConverter
    {
        #region メンバ変数

        /// <summary>
        /// 定義されているSFB名またはQ専用FB名
        /// </summary>
        private string m_definedFbName;
        /// <summary>
        /// 定義されているSFB名またはQ専用FB名公開用
        /// </summary>
        public string DefineName
        {
            get
            {
                return m_definedFbName;
            }
        }
        #endregion

        #region 公開メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="labelDatabase">ラベルデータベース</param>
        /// <param name="codeGeneratorAdapter">CodeGeneratorAdapter</param>
        /// <param name="stListLocalDevRange">ローカルデバイスレンジ</param>
        /// <param name="bUseLocalDev">ローカルデバイスが使用できるか否か</param>
        public FBBlockConverterForQsCPU(
            AbstractLabelDatabase   labelDatabase, 
            CodeGeneratorAdapter.CodeGeneratorAdapter codeGeneratorAdapter, 
            List<RangeDR>           stListLocalDevRange, 
            bool                    bUseLocalDev) : base(
                                                            labelDatabase, 
                                                            codeGeneratorAdapter, 
                                                            stListLocalDevRange, 
                                                            bUseLocalDev){}

        /// <summary>
        /// 変換を行うメソッド
        /// </summary>
        /// <param name="convParam">変換パラメータ</param>
        /// <returns>ラベルプログラムエレメント</returns>
        public override List<List<List<string>>> Convert(ConvertParam convParam)
        {
            //メンバ変数の初期化
            m_definedFbName = string.Empty;
            // The name is cleared before each run so that a name left from an earlier block cannot
            // reach the safety-map lookups.
            return base.Convert( convParam );
        }

        /// <summary>
        /// 変換処理を行うメソッド
        /// </summary>
        /// <param name="convParam">変換パラメータ</param>
        /// <param name="convRangeData">変換対象レンジデータリスト</param>
        /// <param name="outLine">行文コンバート結果</param>
        /// <param name="outFB">ボックスコンバート結果</param>
        protected override void Execute( ConvertParam                                                                   convParam, 
                                         Dictionary<ConvertKind, List<List<ConvertParam>>>                              convRangeData, 
                                         out List<List<List<string>>>                                                   outLine, 
                                         out Dictionary<ConvertKind, List<List<List<string>>>>                          outFB )
        {
            //戻り値用
            Dictionary<ConvertKind, List<List<List<string>>>> convFB = new Dictionary<ConvertKind, List<List<List<string>>>>();
            
            //行文コンバート
	        List<List<List<string>>> convLine = new List<List<List<string>>>();
            
            //出力引数の初期化
            outFB = new Dictionary<ConvertKind, List<List<List<string>>>>();
            outLine = new List<List<List<string>>>();
            
            //LineStatementから順に変換範囲データを走査する
            for (ConvertKind convertkind = ConvertKind.LineStatement; (int)convertkind < 8; ++convertkind)
            {
                //convRangeDataから一つ取得
                List<List<ConvertParam>> convRangeParamAryAry = new List<List<ConvertParam>>();
                
                //取得できた場合
                if (convRangeData.TryGetValue(convertkind, out convRangeParamAryAry))
                {
                    convRangeParamAryAry.ForEach(
                        delegate(List<ConvertParam> rangeData)
                        {
                            rangeData.ForEach(
                                delegate(ConvertParam fbConvParam)
                                {
                                    // Each sub-range is converted against the parent's
                                    // intermediate code buffer and code page, which overwrite
                                    // whatever the entry held.
                                    fbConvParam.MidCode = convParam.MidCode;
                                    fbConvParam.CodePage = convParam.CodePage;
                                    // Line statements from every range are concatenated into one
                                    // list, while each other kind is stored in convFB under its
                                    // own key.
                                    if (ConvertKind.LineStatement == convertkind)
                                    {
                                        convLine.AddRange(m_circuitBlockConverter.Convert(fbConvParam));
                                    }
                                    else
                                    {
                                        convFB.Add(
                                            convertkind, 
                                            m_circuitBlockConverter.Convert(fbConvParam));
                                    }
                                }
                            );
                        }
                    );
                }
            }

            //FB開始ブロック変換
            convFB.Add(ConvertKind.FBBlockStart, CreateFBStart());
            
            //FBコール文変換
            convFB.Add(ConvertKind.FBCall, CreateFBCall());
            //入出力パラメータ変換
            convFB.Add(ConvertKind.FBInputOutputParameter, CreateFbInputOutputParameter(convParam));
                
            //FBENDブロック変換
            convFB.Add(ConvertKind.FBBlockEnd, CreateFBEnd());
            
	        // The outputs are assigned only here; the empty values set earlier satisfy the
	        // out-parameter rule and are replaced.
	        outFB = convFB;
            outLine = convLine;
        }

        /// <summary>
        /// 中間コード上のFB名を取得する
        /// </summary>
        /// <param name="statString">中間コード文字列</param>
        protected override void GetDataName(string statString)
        {
            // Worked example: for ";FB BLOCK START ABC(D1)" the text after the fixed prefix is
            // "ABC(D1)" and the last '(' is at index 3, so the data name becomes "D1" and the
            // defined name "ABC". For "ABC (D1)" the defined name keeps its trailing space.
            int iParenthesesPosition = -1;
            int iDataNameLength      = -1;

            //Q専用FBの場合、docoment()の結果は"Driver_File_Read"となる
            string strwork = statString.Substring(";FB BLOCK START ".Length);

            //中間コードの後方から'('の場所を取得する。
            iParenthesesPosition = strwork.LastIndexOf("(");
            // If there is no '(' the header cannot be split, and this is reported as an FB block
            // conversion error.
            if (iParenthesesPosition < 0)
            {
                //変換に失敗した場合は変換エラーException
                throw new ProgramFromOtherException(){Code = ProgramFromOtherException.ErrorCode.FBBlockConvertException};
            }

            //"Driver_File_Read ("or"Driver_File_Read(" 以降が対象
            string strBuffer = strwork.Substring(iParenthesesPosition);

            //'('を削除し" "or""になるように削る
            strBuffer = strBuffer.Substring(1);

            // The split uses the last '(' and then the first ')' after it. An empty pair "()"
            // gives an empty data name.
            iDataNameLength = strBuffer.IndexOf(")");
            if (iDataNameLength < 0)
            {
                //変換に失敗した場合は変換エラーException
                throw new ProgramFromOtherException(){Code = ProgramFromOtherException.ErrorCode.FBBlockConvertException};
            }

            // FBデータ名（逆コンパイルコードにおける「FB名(FB4はFB名が無い場合があるのでそれを吸収する)」）を取得
            m_dataName = strBuffer.Substring(0, iDataNameLength);

            //Q専用FB名取得
            m_definedFbName = strwork.Substring(0, iParenthesesPosition);
        }

        /// <summary>
        /// 中間コードが指すFBの定義変換を行うメソッド
        /// </summary>
        /// <returns>変換後のFB名、変換対象でない場合は空文字列</returns>
        protected string ConvertDefinedSafetyFbName()
        {
            // Callers compare the result with string.Empty, so an unmapped name and a name mapped
            // to an empty string are both handled as an ordinary block.
            if(!OtherDefsForQsCPU.SafetyFbConvertMap.ContainsKey(m_definedFbName))
            {
                return string.Empty;
            }
            return OtherDefsForQsCPU.SafetyFbConvertMap[m_definedFbName];
        }

        /// <summary>
        /// データ名からデータIDを取得する
        /// </summary>
        /// <param name="dataName">データ名</param>
        /// <returns>データID</returns>
        protected override string GetDataID(string dataName)
        {
            // The ID is built in two steps: the shared translator turns the user-written name into
            // a Variable, then a fresh VariableToIdStringTranslator renders that Variable as the
            // ID string written to the output.
            Variable        enVariable      = m_userStringToVariableTranslator.Translate(dataName);
            string          strDataId       = new VariableToIdStringTranslator(new EntityTranslatorContext()).Translate(enVariable);
            return strDataId;
        }

        /// <summary>
        /// FB開始ブロック変換を行うメソッド
        /// </summary>
        /// <returns>変換後のラベルプログラムエレメント</returns>
        protected override List<List<List<string>>> CreateFBStart()
        {
            //戻り値用
            List<List<List<string>>>    lstlstlstStrOutData     = new List<List<List<string>>>();	
            List<List<string>>          convFBStartArgument     = new List<List<string>>();
            List<string>                lstFbNameData           = new List<string>();
                
            // The single row reads: start tag, NAME key, instance ID, POU data-name key, then the
            // block type name.
            lstFbNameData.Add("@FE/FB_START");
            lstFbNameData.Add("NAME");
            lstFbNameData.Add( GetDataID( m_dataName ) );
            lstFbNameData.Add(MilDef.PouDataNameKey);
            // The renamed type from the safety map is written when there is one; otherwise the
            // name from the header is kept as it is.
            string strChgDefFbName  = ConvertDefinedSafetyFbName();
            if (string.Empty == strChgDefFbName)
            {
                strChgDefFbName     = m_definedFbName;
            }

            lstFbNameData.Add(strChgDefFbName);

            convFBStartArgument.Add(lstFbNameData);
            lstlstlstStrOutData.Add( convFBStartArgument );

            return lstlstlstStrOutData;
        }

        /// <summary>
        /// FB入出力パラメータ変換を行うメソッド
        /// </summary>
        /// <param name="convParam">変換パラメータ</param>
        /// <returns>変換後のラベルプログラムエレメント</returns>
        protected virtual List<List<List<string>>> CreateFbInputOutputParameter(ConvertParam convParam)
        {
            List<List<List<string>>>    lstlstlstStrOutData     = new List<List<List<string>>>();	
            List<List<string>>          convFBStartArgument     = new List<List<string>>();
            List<string>                lstFbInputInformation;
            string[] aryInputstrFBArguments;
            string[] aryOutputstrFBArguments;
            // Mapped safety blocks take their argument names from the fixed input and output
            // tables, both indexed by the renamed name. Every name the safety map yields therefore
            // needs an entry in both tables, or the indexer throws KeyNotFoundException. Unmapped
            // blocks read their names from the intermediate code instead.
            string strFbSafetyName  = ConvertDefinedSafetyFbName();
            if(string.Empty == strFbSafetyName)
            {
                List<string> lstInputFbArguments  = new List<string>();
                List<string> lstOutputFbArguments = new List<string>();
                //引数情報取得
                GetFbInOutArgument(convParam, out lstInputFbArguments, out lstOutputFbArguments);
                aryInputstrFBArguments  = lstInputFbArguments.ToArray();
                aryOutputstrFBArguments = lstOutputFbArguments.ToArray();
            }
            else
            {
                aryInputstrFBArguments  = OtherDefsForQsCPU.InputConvertMap [strFbSafetyName];
                aryOutputstrFBArguments = OtherDefsForQsCPU.OutputConvertMap[strFbSafetyName];
            }
            //引数情報
            for(int i=0; i<aryInputstrFBArguments.Length; i++)
            {
                lstFbInputInformation                       = new List<string>();
                lstFbInputInformation.Add(ExtendedMilDef.FunctionBlockInputDefTag);
                lstFbInputInformation.Add(ExtendedMilDef.PouArgNameKey);
                lstFbInputInformation.Add(aryInputstrFBArguments[i]);
                convFBStartArgument.Add(lstFbInputInformation);
            }

           //引数情報
            for(int j=0; j<aryOutputstrFBArguments.Length; j++)
            {
                lstFbInputInformation = new List<string>();
                lstFbInputInformation.Add(ExtendedMilDef.FunctionBlockOutputDefTag);
                lstFbInputInformation.Add(ExtendedMilDef.PouArgNameKey);
                lstFbInputInformation.Add(aryOutputstrFBArguments[j]);
                convFBStartArgument.Add(lstFbInputInformation);
            }
            lstlstlstStrOutData.Add( convFBStartArgument );
            return lstlstlstStrOutData;
        }

        //ラベルを置き換えるメソッド
        //FBデータ名＋".+ラベル名"の形式にする
        protected override void ReplaceLabel(List<List<List<string>>>   chgData)
        {
            // Label references are rewritten in place in every row of every block. The first
            // element of each row, the tag, is never touched.
            chgData.ForEach(
                        delegate(List<List<string>> itemStrAryAry)
                        {
                            itemStrAryAry.ForEach(
                                        delegate(List<string> itemStrAry)
                                        {
                                            int listCnt = 0;
                                            // The loop enumerates a copy of the row because it
                                            // assigns into the row itself by index, and listCnt
                                            // supplies that index.
                                            new List<string>(itemStrAry).ForEach(
                                                delegate(string itemStr)
                                                {
                                                    if(listCnt == 0)
                                                    {
                                                        listCnt++;
                                                        return;
                                                    }
                                                    //_TRUEは生成コード上では_ではなく"TRUE"で使われているので、
                                                    //"TRUE"となるようにする。
                                                    if("_TRUE" == itemStr)
                                                    {
                                                        // "_TRUE" only loses its underscore, becoming
                                                        // "TRUE", and is not qualified with the instance
                                                        // name.
                                                        itemStrAry[listCnt] = itemStr.Substring(1);                                                    
                                                    }
                                                    else if(itemStr.StartsWith("_"))
                                                    {
                                                        // Example: with m_dataName "D1", the element "_IN"
                                                        // becomes "D1.IN", or "D1." plus the mapped name
                                                        // when the safety tables rename IN.
                                                        itemStrAry[listCnt] = m_dataName ;
                                                        itemStrAry[listCnt] += "." ;
                                                        itemStrAry[listCnt] += ConvertInOutArgument(itemStr.Substring(1));
                                                    }
                                                    // The counter advances for every element after the
                                                    // first, whether it was rewritten or not, so it
                                                    // stays aligned with the copy.
                                                    listCnt++;
                                                }
                                            );
                                        }
                             );
                        }
             );
        }

        /// <summary>
        /// 新しいパラメータ名を返す
        /// </summary>
        /// <remarks>変換できないラベルの場合は変換前のまま返す</remarks>
        /// <param name="labelName">パラメータ名</param>
        /// <returns>入出力パラメータ名</returns>
        protected string ConvertInOutArgument(string labelName)
        {
            // Each check returns the name unchanged when it fails: the block is not a safety
            // block, the block has no argument table, or this argument is not in that table.
            string strFbSafetyName  = ConvertDefinedSafetyFbName();
            if(string.Empty == strFbSafetyName)
            {
                return                      labelName;
            }
            if(!OtherDefsForQsCPU.InOutArgumentConvertMap.ContainsKey(strFbSafetyName))
            {
                return                      labelName;
            }
            Dictionary<string, string>      argDics        = new Dictionary<string, string>();
            argDics                                         = OtherDefsForQsCPU.InOutArgumentConvertMap[strFbSafetyName];

            if(!argDics.ContainsKey(labelName))
            {
                return                      labelName;
            }
            return                              argDics[labelName];
        }

        /// <summary>
        /// 入出力パラメータ名取得
        /// </summary>
        /// <param name="convParam">変換パラメータ</param>
        /// <param name="inputArgument">入力引数</param>
        /// <param name="outputArgument">出力引数</param>
        protected bool GetFbInOutArgument(ConvertParam convParam, out List<string> inputArgument, out List<string> outputArgument)
        {
            //トレース開始点の指定
            int                         iTraceStartPoint         = convParam.MidCodeStart;
            // The walk goes through instructions from MidCodeStart until the position reaches
            // MidCodeNext, collecting argument names in the order they appear.
            int                         ilineMidCodeBlockNext    = 0;
            int                         ilineMidCodeBlockAddress = 0;
            int                         ilineMidCodeOption       = 0;
            short                       shLineMidCodeInstruction = 0;

            //行文あるいは、ボックス開始命令以降、ボックス終了ブロック命令までトレースを行う
            BinaryReader                binaryReader             = new BinaryReader(new MemoryStream(convParam.MidCode));

            inputArgument           = new List<string>();
            outputArgument          = new List<string>();

            while(iTraceStartPoint < convParam.MidCodeNext)
            {
                //一行の中間コードから命令を探し、命令の先頭位置、次位置、命令、オプションを取得
                if(false == m_codeGeneratorAdapter.SearchPcodeOneInstruction(
                                                    convParam.MidCode,
                                                    ilineMidCodeBlockAddress,
                                                    iTraceStartPoint,
                                                    ref ilineMidCodeOption,
                                                    ref ilineMidCodeBlockNext,
                                                    ref shLineMidCodeInstruction))
                {
                    throw new ProgramFromOtherException(){Code = ProgramFromOtherException.ErrorCode.CodeGeneratorAdapterException};
                }

                //開始、終了ブロック以前に、次ブロックアドレスを超えた場合、処理を抜ける
                if((ilineMidCodeBlockNext < convParam.MidCodeNext) &&
                   (0 == shLineMidCodeInstruction))
                {
                    throw new ProgramFromOtherException(){Code = ProgramFromOtherException.ErrorCode.FBBlockConvertException};
                }
                
                //取得した位置からインストラクションを取得
                byte    midCodeKind;
                string  strMidCodeInst;

                // This reads the kind byte and the text of the instruction at the current
                // position, decoded with the block's code page.
                GetCurrentInstructionData(
                                            binaryReader,
                                            iTraceStartPoint,
                                            convParam.CodePage,
                                            out midCodeKind,
                                            out strMidCodeInst);

                // The prefix is matched with Contains, but the name is cut by fixed offsets
                // counted from the start of the text: input names lose their first nine
                // characters. Input matches take precedence over output matches.
                if(true == strMidCodeInst.Contains(";FB IN_"))
                {
                    //接頭辞を削って入力引数名を取得
                    inputArgument.Add(strMidCodeInst.Substring(9));
                }
                else if(true == strMidCodeInst.Contains(";FB OUT_"))
                {
                    //接頭辞と末尾を削って出力引数名を取得
                    int iLength          = strMidCodeInst.Length;
                    iLength             -= 10;
                    outputArgument.Add(strMidCodeInst.Substring(8,iLength));
                }

                //次のトレースポイントを設定
                iTraceStartPoint     = ilineMidCodeBlockNext;
            }
            return true;
        }
        #endregion
    }
}
