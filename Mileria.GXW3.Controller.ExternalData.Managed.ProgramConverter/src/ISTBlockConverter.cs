/*
 * Converts an IST block of intermediate code into label-program rows, reusing the base FB
 * conversion flow and overriding the steps that differ. GetDataName takes the instance name from
 * the header, and the start, call and end builders wrap it into rows keyed by its data ID.
 * SetConvertRangeLinetoInput records line ranges only for the leading instructions. CreateOutData
 * assembles the final output, moving pointer and input-parameter rows ahead of the other block
 * rows.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Controller.ExternalData.Managed.CodeGeneratorAdapter;

namespace Mileria.GXW3.Controller.ExternalData.Managed.ProgramConverter
{
    /// <summary>
    /// ISTBlockの中間コードからラベルプログラム形式へ変換を行うクラスです。
    /// </summary>
    public class ISTBlockConverter : FBBlockConverter
    {
        #region メンバ変数

        /// <summary>
        /// IST情報
        /// </summary>
        private Dictionary<string, Id> m_istID;

        #endregion

        #region 公開メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="labelDatabase">ラベルデータベース</param>
        /// <param name="codeGeneratorAdapter">CodeGeneratorAdapter</param>
		/// <param name="istID">IST情報</param>
        /// <param name="stListLocalDevRange">ローカルデバイスレンジ</param>
        /// <param name="bUseLocalDev">ローカルデバイスが使用できるか否か</param>
        public ISTBlockConverter(
            AbstractLabelDatabase       labelDatabase, 
            CodeGeneratorAdapter.CodeGeneratorAdapter codeGeneratorAdapter, 
            Dictionary<string, Id>      istID,
            List<RangeDR>               stListLocalDevRange, 
            bool                        bUseLocalDev) : base(
                                                                labelDatabase, 
                                                                codeGeneratorAdapter,
                                                                stListLocalDevRange, 
                                                                bUseLocalDev)
        {
            m_istID = istID;
        }

        /// <summary>
        /// 変換を行うメソッド
        /// </summary>
        /// <param name="convParam">変換パラメータ</param>
        /// <returns>ラベルプログラムエレメント</returns>
        public override List<List<List<string>>> Convert(ConvertParam convParam)
        {
            return base.Convert( convParam );
        }
        
        /// <summary>
        /// 行文の変換範囲を設定するメソッド
        /// </summary>
        /// <param name="kind">中間コード種</param>
        /// <param name="statementString">命令文字列</param>
        /// <param name="midCodeStart">中間コードスタート</param>
        /// <param name="midCodeNext">中間コード終了位置</param>
        /// <param name="convRangeData">変換範囲</param>
        protected override void SetConvertRangeLinetoInput( byte                                            kind, 
                                                            string                                          statementString, 
                                                            int                                             midCodeStart, 
                                                            int                                             midCodeNext, 
                                                            Dictionary<ConvertKind, List<List<ConvertParam>>> convRangeData)
        {
            // Once m_bIsFirstInstruction is false, later line instructions register no range at
            // all.
            if (false == m_bIsFirstInstruction)
            {
                return;
            }
            // Every call before that point records its range under the kind derived from the
            // instruction kind.
            SetConvertRange( GetConvertKind( kind, true), true, midCodeStart, midCodeNext, convRangeData );

            // Kinds 0x3C, 0x80 and 0x81 keep the flag set, so a leading run of them plus the first
            // other instruction is recorded. Example: for kinds 0x80, 0x3C, 0x10, 0x20, three
            // ranges are recorded, the flag drops at 0x10, and 0x20 is ignored.
            if ((kind != 0x3C) &&
                ( 0x80 > kind || 0x81 < kind ))
            {
                m_bIsFirstInstruction = false;
            }
        }

        /// <summary>
        /// FB開始ブロック変換を行うメソッド
        /// </summary>
        /// <returns>変換後のラベルプログラムエレメント</returns>
        protected override List<List<List<string>>> CreateFBStart()
        {
            //戻り値用
            List<List<List<string>>>    lstlstlstStrOutData   = new List<List<List<string>>>();	
            List<List<string>>          convFBStartArgument   = new List<List<string>>();
            List<string>                lstStorageToInfo      = new List<string>();
            List<string>                lstInvData            = new List<string>();
            List<string>                lstInvKey             = new List<string>();

            // The start block has three rows: storage-to-info with the IST data ID, the IST start
            // tag, and a row holding only the INV key.
            lstStorageToInfo.Add("@SINFO/STORAGE_TO_INFO");         
            lstStorageToInfo.Add("STORAGE");                        
            lstStorageToInfo.Add( GetDataID( m_dataName ) );        
            convFBStartArgument.Add(lstStorageToInfo);

            lstInvData.Add("@FE/IST_START");                        
            convFBStartArgument.Add(lstInvData);   

            lstInvKey.Add("INV");
            convFBStartArgument.Add(lstInvKey);   

            lstlstlstStrOutData.Add( convFBStartArgument );	

            return lstlstlstStrOutData;
        }
        /// <summary>
        /// FBコール文変換を行うメソッド
        /// </summary>
        /// <returns>変換後のラベルプログラムエレメント</returns>
        protected override List<List<List<string>>> CreateFBCall()
        {
            //戻り値用
            List<List<List<string>>>    lstlstlstStrOutData    = new List<List<List<string>>>();	
            List<List<string>>          convFBCallArgument     = new List<List<string>>();
            List<string>                lstDataBlockStart      = new List<string>();
            List<string>                lstDataBlockInline     = new List<string>();
            List<string>                lstDataBlockEnd        = new List<string>();

            // The start, inline and end rows of the call all carry the same data ID, which
            // GetDataID computes again for each row.
            lstDataBlockStart.Add( "@FE/IST_CJ_START" );                    
            lstDataBlockStart.Add("ID");                                         
            lstDataBlockStart.Add( GetDataID( m_dataName ) );                      
            convFBCallArgument.Add( lstDataBlockStart );                       
                                                                        
            lstDataBlockInline.Add( "@BE/INLINE" );                          
            lstDataBlockInline.Add("src");                                         
            lstDataBlockInline.Add( GetDataID( m_dataName ) );                     
            convFBCallArgument.Add( lstDataBlockInline );                           

            lstDataBlockEnd.Add( "@FE/IST_CJ_END" );                                 
            lstDataBlockEnd.Add("ID");                                         
            lstDataBlockEnd.Add( GetDataID( m_dataName ) );                      
            convFBCallArgument.Add( lstDataBlockEnd );                    

            lstlstlstStrOutData.Add( convFBCallArgument );
            
            return lstlstlstStrOutData;
        }        

        /// <summary>
        /// FBENDブロック変換を行うメソッド
        /// </summary>
        /// <returns>変換後のラベルプログラムエレメント</returns>
        protected override List<List<List<string>>> CreateFBEnd()
        {
            //戻り値用
            List<List<List<string>>>   lstlstlstStrOutData    = new List<List<List<string>>>();	
            List<List<string>>         convFBEndArgument      = new List<List<string>>();
            List<string>               lstFbNameData          = new List<string>();
	
            // The end block holds only the IST end tag, with no name or ID.
            lstFbNameData.Add("@FE/IST_END");                        
            convFBEndArgument.Add(lstFbNameData);
            lstlstlstStrOutData.Add( convFBEndArgument );
            return lstlstlstStrOutData;
        }

        /// <summary>
        /// 中間コード上のIST名を取得する
        /// </summary>
        /// <param name="statString">中間コード文字列</param>
        protected override void GetDataName(string statString)
        {
            // Example: for "X I+ST2(A)" the name runs from "I+ST" up to the '(' and is "I+ST2".
            int preDataNameIndex = statString.IndexOf("I+ST");
            int dataNameLength   = statString.IndexOf("(");
            
            // A missing "I+ST", a missing '(' or a first '(' that comes before the marker raises
            // an IST conversion error. Only the first '(' is considered, so a header with an
            // earlier '(' is rejected even if a later one follows the name.
            if ((0 > preDataNameIndex) || 
                (0 > dataNameLength)   ||
                (preDataNameIndex >= dataNameLength))
            {
                //変換に失敗した場合は変換エラーException
                throw new ProgramFromOtherException(){Code = ProgramFromOtherException.ErrorCode.ISTBlockConvertException};
            }
            //I+STから'('の手前まで取得
            m_dataName = statString.Substring(preDataNameIndex, dataNameLength - preDataNameIndex);
        }

        /// <summary>
        /// 出力結果を作成するメソッド
        /// </summary>
        /// <param name="convLine">行文変換結果</param>
        /// <param name="convFB">ボックス変換結果</param>
        /// <returns>ラベルプログラムエレメントリスト</returns>
        protected override List<List<List<string>>> CreateOutData(  List<List<List<string>>>   convLine,
                                                                    Dictionary<ConvertKind, 
                                                                    List<List<List<string>>>> convFB)
        {
            // Line-statement blocks come first, each kept as its own block, and all other rows are
            // merged into one final block.
            List<List<List<string>>>    lstlstlstStrOutData    = new List<List<List<string>>>();
            List<List<string>>          lstlstOutputdData      = new List<List<string>>();
            List<List<string>>          lstlstOutputdDataBeforeflbStart = new List<List<string>>();

            lstlstlstStrOutData.AddRange(convLine);

            // Kinds from FBBlockStart upward are visited in ascending order. Pointer and
            // input-parameter rows go to the front list, and every other kind goes to the back
            // list.
            for (ConvertKind convertkind = ConvertKind.FBBlockStart; (int)convertkind < 8; ++convertkind)
            {
                List<List<List<string>>>    convRangeParamAryAry;
                
                if (convFB.TryGetValue( convertkind, out convRangeParamAryAry ))
                {
                    if ((ConvertKind.Pointer_PIStatement == convertkind) ||
                        (ConvertKind.InputParameter      == convertkind))
                    {
                        convRangeParamAryAry.ForEach(
                            delegate(List<List<string>> rangeData)
                            {
                                lstlstOutputdDataBeforeflbStart.AddRange(rangeData);
                            }
                        );
                    }
                    else
                    {
                        convRangeParamAryAry.ForEach(
                            delegate(List<List<string>> rangeData)
                            {
                                lstlstOutputdData.AddRange(rangeData);
                            }
                        );
                    }
                }
            }
            // The front list is placed before the back list, so pointer and input-parameter rows
            // come before the rows of every other kind, whatever the enum order.
            lstlstOutputdDataBeforeflbStart.AddRange(lstlstOutputdData);
            // Exactly one merged block is appended after the line blocks, even when convFB
            // contributes no rows.
            lstlstlstStrOutData.Add( lstlstOutputdDataBeforeflbStart );
            return lstlstlstStrOutData;
        }
        #endregion
    }
}
