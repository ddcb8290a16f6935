/*
 * Holds the settings of two free-operation expressions, each with five input slots tied by index
 * to the letters A to E, and moves them between the dialog, a text file and a unit's buffer
 * memory. The Chack methods validate slot values, expression text and result decimals, and return
 * a category-plus-detail error code. Before an expression goes to the unit, AnalyzeOpeExpression
 * breaks it into three-character steps kept in the shared m_szAryResult and m_nOpeCount.
 * ExportFreeOpeExpressionMakeData then turns slots, expression and steps into a fixed 282-word
 * image, which ImportFreeOpeExpressionAnalysisData decodes back. Every import replaces the stored
 * expressions only after all of its checks pass.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.FreeOpeFuncADTypeL
{
    /// <summary>
    /// インテリジェント専用ユニットツール
    /// フリー演算関数
    /// </summary>
    public class IntelliADFreeOpeFuncDataMng : IDisposable
    {

        #region 自動デバイスDLL依存の定数定義

        /// <summary>
        /// Sentinel values at the top of the unsigned range, followed by the division codes 0 to 3
        /// and a separate 0xFF for none.
        /// </summary>
        public static readonly uint AUTODEV_VIEW_NONE    = 0xFFFFFFFF;
        public static readonly uint AUTODEV_NOT_SET      = 0xFFFFFFFE;
        public static readonly int AUTDEV_DEVISION_NONE   = 0xFF;
        public static readonly int AUTDEV_DEVISION_K_1    = 0x00;
        public static readonly int AUTDEV_DEVISION_K_1K    = 0x01;
        public static readonly int AUTDEV_DEVISION_K_EXT1  = 0x02;
        public static readonly int AUTDEV_DEVISION_K_EXT1K = 0x03;
        #endregion

        #region 一部定数定義
        /// <summary>
        /// TRUE and FALSE alias the C# literals so the same spelling can be used throughout the
        /// class.
        /// </summary>
        private const bool TRUE = true;
        private const bool FALSE = false;

        /// <summary>
        /// SUCCESS is 0 for every uint result in this class; INTERNAL_ERROR is the all-ones value,
        /// returned by ChackInputOpeValue when it gets no data.
        /// </summary>
        public const uint SUCCESS = 0;
        public const uint INTERNAL_ERROR = uint.MaxValue;
        /// <summary>
        /// The only unit code offered in the unit selection dialog of
        /// ImportExportFreeOpeExpressionToUnit.
        /// </summary>
        private const ushort INTELLIOFFSETGAIN_UNITCODE_L60AD2DA2 = 0x8441;
        #endregion

        #region ローカル定義
        /// <summary>
        /// Characters accepted in an expression. ChackInputOpeExpression uppercases the text first,
        /// so after that only the capitals, the parentheses and the four operators can occur.
        /// </summary>
        private const string ADFOF_OPERATION_INPUT_CHARS = "abcdeABCDE()/*-+";
        /// <summary>
        /// Characters a slot value may be built from: digits and the minus sign.
        /// </summary>
        private const string ADFOF_VALUE_INPUT_CHARS = "0123456789-";
        /// <summary>
        /// The four operators. AnalyzeOpeExpressionReflexive stops reducing once the remaining text
        /// contains none of them.
        /// </summary>
        private const string ADFOF_OPERATION_CHARS = "/*-+";

        /// <summary>
        /// Inclusive range for a numeric slot. It is the signed 16-bit range, which matches the
        /// short the value is parsed into when the word image is built.
        /// </summary>
        private const int    ADFOF_VALUE_RANGE_NUM_MIN = -32768       ;  //実数最小値
		private const uint   ADFOF_VALUE_RANGE_NUM_MAX = 32767         ;  //実数最大値
		/// <summary>
		/// Inclusive range for an address slot.
		/// </summary>
		private const uint   ADFOF_VALUE_RANGE_ADR_MIN = 0             ;  //アドレス最小値
		private const uint   ADFOF_VALUE_RANGE_ADR_MAX = 4999          ;  //アドレス最大値

        /// <summary>
        /// Slot input types, kept in sInputType and packed two bits per slot in the image's type
        /// words. NON marks an empty slot and ends every slot loop that breaks on it.
        /// </summary>
        public const int ADFOF_INPUT_CMB_SELECT_NON = 0                ;  //入力方法コンボ選択
        public const int ADFOF_INPUT_CMB_SELECT_NUM = 1                ;
        public const int ADFOF_INPUT_CMB_SELECT_ADR = 2                ; 

        /// <summary>
        /// Text length limits. A 39-character expression fits in the 40-word expression window of
        /// the unit image.
        /// </summary>
        public const uint ADFOF_INPUT_LIMIT_TEXT_OPE = 39              ;  //数式入力最大文字数
        public const uint ADFOF_INPUT_LIMIT_TEXT_VAL = 6               ;  //数値入力最大文字数

        //エラーコード
        public const uint ADFOF_ERR_INPUT_VALUE      = 0x00010000;  //入力方法エラー
        public const uint ADFOF_ERR_INPUT_EXPRESSION = 0x00020000;  //数式入力エラー
        public const uint ADFOF_ERR_OPERATION_UNIT   = 0x00030000;  //アンプ内演算エラー
        public const uint ADFOF_ERR_OPERATION_DEVICE = 0x00040000;  //デバイスメモリ演算エラー
        public const uint ADFOF_ERR_OPERATION_FILE   = 0x00050000;  //演算定義フ情報ファイルエラー
        public const uint ADFOF_ERR_NUMBER_OF_DIGITS = 0x00060000;  //演算結果の桁数エラー
        
        //内部エラーコード
        //エラ_入力方法のチェック
        public const uint ADFOF_ERR_IV_NO_NUMERIC     = ADFOF_ERR_INPUT_VALUE|0x00000010;  //数値入力が数値になっていない
        /// <summary>
        /// Detail codes OR a multiple of 0x10 into the category, which leaves the lowest four bits
        /// free for the slot index that ChackInputOpeValue adds. For example,
        /// ADFOF_ERR_IV_ADR_RANGE_OVER for slot index 3 becomes 0x00010033.
        /// </summary>
        public const uint ADFOF_ERR_IV_NUM_RANGE_OVER = ADFOF_ERR_INPUT_VALUE|0x00000020;  //入力値が数値範囲外
        public const uint ADFOF_ERR_IV_ADR_RANGE_OVER = ADFOF_ERR_INPUT_VALUE|0x00000030;  //入力値がアドレス範囲外
        public const uint ADFOF_ERR_IV_TYPE_RANGE_OVER= ADFOF_ERR_INPUT_VALUE|0x00000040;  //入力値が方法とインデックス範囲外
        public const uint ADFOF_ERR_IV_POINT_RANGE_OVER=ADFOF_ERR_INPUT_VALUE|0x00000050;  //入力値が小数点桁数範囲外
        
        //エラー_数式入力のチェック
        public const uint ADFOF_ERR_IE_ERR_CHARACTER = ADFOF_ERR_INPUT_EXPRESSION|0x00000010; //数式操作不可文字入力
        /// <summary>
        /// Expression detail codes are returned as they are, without any index added.
        /// </summary>
        public const uint ADFOF_ERR_IE_DISCORD_LR    = ADFOF_ERR_INPUT_EXPRESSION|0x00000020; //括弧不一致
        public const uint ADFOF_ERR_IE_REPEATED_USE  = ADFOF_ERR_INPUT_EXPRESSION|0x00000030; //同じ文字重複利用
        public const uint ADFOF_ERR_IE_USE_VAL_DISCORD=ADFOF_ERR_INPUT_EXPRESSION|0x00000040; //数式の利用値と入力方法不一致
        public const uint ADFOF_ERR_IE_FORMAT_ERR    = ADFOF_ERR_INPUT_EXPRESSION|0x00000050; //数式フォーマットエラー
        public const uint ADFOF_ERR_IE_ARRANGE_ERR   = ADFOF_ERR_INPUT_EXPRESSION|0x00000060; //数式の配置;
        
        //エラー_デバイスメモリ
        public const uint ADFOF_ERR_OD_AREA_OVER  = ADFOF_ERR_OPERATION_DEVICE|0x00000010;
        /// <summary>
        /// Of the device-memory codes, ExportFreeOpeExpressionToDevMem returns WRITE_ERR, and
        /// ImportFreeOpeExpressionToDevMem returns READ_ERR.
        /// </summary>
        public const uint ADFOF_ERR_OD_ACCESS_ERR = ADFOF_ERR_OPERATION_DEVICE|0x00000020;
        public const uint ADFOF_ERR_OD_WRITE_ERR  = ADFOF_ERR_OPERATION_DEVICE|0x00000030;
        public const uint ADFOF_ERR_OD_READ_ERR   = ADFOF_ERR_OPERATION_DEVICE|0x00000040;
        public const uint ADFOF_ERR_OD_FILE_OPEN_ERR = ADFOF_ERR_OPERATION_DEVICE|0x00000050;

        //エラー_数式の小数桁数不正
        public const uint ADFOF_ERR_ND_RANGE_ERR = ADFOF_ERR_NUMBER_OF_DIGITS|0X00000010;

        /// <summary>データファイルのヘッダを定義します。</summary>
        private const string ADFOF_FILE_HEADER_TYPE = "FREE_OPERATION_DATA_FILE";
        /// <summary>
        /// The type text and version are written as the first two lines of a saved file.
        /// ImportFreeOpeExpressionToFile requires the exact type text and a version no greater than
        /// this value.
        /// </summary>
        private const uint ADFOF_FILE_HEADER_VERSION = 0x00000001;
        private const int ADFOF_RW_DEV_MEM_HEADER_SIZE = 14;
        /// <summary>
        /// The 282-word image is read from and written to this buffer-memory address.
        /// </summary>
        public const int ADFOF_RW_BUFFER_MEMORY_ADR    = 50000;
        /// <summary>
        /// Image layout: each slot takes two words (value, then decimal places) at base plus twice
        /// the slot index. Expression 1 has addresses at 0, constants at 10, step codes at 30, step
        /// count at 50 and result decimals at 51. Expression 2 has addresses at 60, constants at
        /// 70, step codes at 90, count at 110 and decimals at 111. Expression codes take 40 words
        /// each at 200 and 241, and the type words sit at 240 and 281, the last word.
        /// </summary>
        public const int ADFOF_RW_TOTAL_DATA_WORDSIZE  = 282;
        private const int ADFOF_RW_SIKI_DATA_WORDSIZE  = 40;
        private const int ADFOF_RW_OFFSET_TEISU1       = 10;
        private const int ADFOF_RW_OFFSET_JYHUNJYO1    = 30;
        private const int ADFOF_RW_OFFSET_KAISU1       = 50;
        private const int ADFOF_RW_OFFSET_SIKI_REPAIR1 = 200;
        /// <summary>
        /// TYPE_REPAIR1 (240) and SIKI_REPAIR2 (241) also serve as the codes for '(' and ')' in
        /// ChangeUnitFormatForExpression and ChangeToolFormatForExpression. Changing them therefore
        /// changes the expression encoding as well as the layout.
        /// </summary>
        private const int ADFOF_RW_OFFSET_TYPE_REPAIR1 = 240;
        private const int ADFOF_RW_OFFSET_ADDRESS2     = 60;
        private const int ADFOF_RW_OFFSET_TEISU2       = 70;
        private const int ADFOF_RW_OFFSET_JYHUNJYO2    = 90;
        private const int ADFOF_RW_OFFSET_KAISU2       = 110;
        private const int ADFOF_RW_OFFSET_SIKI_REPAIR2 = 241;
        private const int ADFOF_RW_OFFSET_TYPE_REPAIR2 = 281;
        /// <summary>
        /// ExportFreeOpeExpressionToUnitFlash writes the two DATA words, in this order, to this
        /// buffer-memory address before making its request.
        /// </summary>
        private const int ADFOF_RW_FLASH_WRITE_ADR     = 4098;
        private const int ADFOF_RW_FLASH_WRITE_DATA1   = 17228;
        private const int ADFOF_RW_FLASH_WRITE_DATA2   = 21332; 
        /// <summary>
        /// These match the word values at device G21 that ImportExportFreeOpeExpressionToUnit
        /// accepts before writing, although that method compares against the literals 2 and 4.
        /// </summary>
        private const int ADFOF_RW_FUNC_SELECT_FREE_OPE      =    2;
        private const int ADFOF_RW_FUNC_SELECT_TRANS_AND_OPE =    4;
        #endregion

        #region 構造体定義
        /// <summary>
        /// ユニットコード構造体
        /// </summary>
        public struct ST_GD2COMUIINTELLITOOL_UNITCODE
		{	/// <summary>
			/// アッドイン先機器仕様CPU※最上位ビット
			/// </summary>
			public ushort wProperCode   ;
			/// <summary>
			/// アッドイン先機器仕様CPU（修正）
			/// </summary>
			public ushort wCorrProperCode ;
			/// <summary>
			/// 接続機器指定
			/// </summary>
			public ushort wCPUSeries   ;

			/// <summary>
			/// 接続機器指定
			/// </summary>
			/// <param name="pCd">アッドイン先機器仕様CPU※最上位ビット</param>
			/// <param name="exCd">アッドイン先機器仕様CPU（修正）</param>
			/// <param name="pc">接続機器指定</param>
			public ST_GD2COMUIINTELLITOOL_UNITCODE(ushort pCd, ushort exCd, ushort pc)
			{
				wProperCode   = pCd;
				wCorrProperCode = exCd;
				wCPUSeries   =pc;
			}
		
		}

        /// <summary>
        /// One input slot: input type, value text as typed, and decimal places (checked to 0 to 4).
        /// As a struct, every read from or write to the slot list is a copy, so a changed slot must
        /// be stored back with SetAt.
        /// </summary>
        public struct ST_FREE_OPE_ONE_VALUE
        {
            public short sInputType;     //入力方法コンボのインデックス
            public string szValue;       //入力値文字列
            public short sDecPoint;      //小数桁数値

            public void Init()
            {
                sInputType = 0;
                szValue = string.Empty;
                sDecPoint = 0;
            }

        }

        /// <summary>
        /// One expression: five slots in letter order A to E, the expression text and the result
        /// decimals. As a class it is passed by reference, so ChackInputOpeExpression's
        /// normalization of szExpression is visible to the caller.
        /// </summary>
        public class ST_FREE_OPE_TOTAL_DATA
        {
            public List<ST_FREE_OPE_ONE_VALUE> aryOneValue = null;     //入力値の情報コンボのインデックス
            public string szExpression;      //数式情報
            public short sResDecPoint;          //結果の小数桁情報
            /// <summary>
            /// Every instance starts with exactly five NON slots. The index-based letter checks,
            /// the slot loops and the image layout all assume five slots.
            /// </summary>
            public ST_FREE_OPE_TOTAL_DATA()
            {
                aryOneValue = new List<ST_FREE_OPE_ONE_VALUE>();
                szExpression = "";
                sResDecPoint = 0;
                ST_FREE_OPE_ONE_VALUE initVal = new ST_FREE_OPE_ONE_VALUE();
                initVal.Init();

                // Each Add stores its own copy of the struct value, so the five slots are
                // independent of one another.
                aryOneValue.Add(initVal);
                aryOneValue.Add(initVal);
                aryOneValue.Add(initVal);
                aryOneValue.Add(initVal);
                aryOneValue.Add(initVal);
            }

            /// <summary>
            /// Copies the expression, the result decimals and all five slots from another instance;
            /// a null source leaves this one unchanged. The slots are struct copies, so later
            /// changes on either side do not reach the other.
            /// </summary>
            public void StructDataCopy(ST_FREE_OPE_TOTAL_DATA stBaseData)
            {
                if (stBaseData == null)
                    return;

                szExpression = stBaseData.szExpression;
                sResDecPoint = stBaseData.sResDecPoint;
                
                // The slot copy runs when either list reports five entries, and both start with
                // five from the constructor.
                if (aryOneValue.GetSize() == 5 || stBaseData.aryOneValue.GetSize() == 5)
                {//入力エリアがあるとき
                    aryOneValue.SetAt(0, stBaseData.aryOneValue.GetAt(0));
                    aryOneValue.SetAt(1, stBaseData.aryOneValue.GetAt(1));
                    aryOneValue.SetAt(2, stBaseData.aryOneValue.GetAt(2));
                    aryOneValue.SetAt(3, stBaseData.aryOneValue.GetAt(3));
                    aryOneValue.SetAt(4, stBaseData.aryOneValue.GetAt(4));
                }
            }
        }

        /// <summary>
        /// Device kinds numbered from 0 in the listed order, with AUTODEV_NAME_UNKNOWN last.
        /// </summary>
        public enum AutoDevName
        {
	        AUTODEV_NAME_D,
	        AUTODEV_NAME_R,
	        AUTODEV_NAME_W,
	        AUTODEV_NAME_ZR,
	        AUTODEV_NAME_M,
	        AUTODEV_NAME_B,
	        AUTODEV_NAME_L,
	        AUTODEV_NAME_T,
	        AUTODEV_NAME_10T,
            AUTODEV_NAME_100T,
            AUTODEV_NAME_ST,
	        AUTODEV_NAME_C,
	        AUTODEV_NAME_P,
            AUTODEV_NAME_S,
            AUTODEV_NAME_UNKNOWN,
        };



        public struct STEDEVNAME
        {
	        public byte cDevCode;
	        public byte cExtCode;
	        public ushort wDevNo;
	        public ushort wExtNo;
	        public ushort wDevMod;
	        public ushort wExtMod;
        };
        #endregion

        #region メンバ変数の宣言
        /// <summary>
        /// Number of steps from the last AnalyzeOpeExpression call. ExportFreeOpeExpressionMakeData
        /// writes it to the image as the step count.
        /// </summary>
        int m_nOpeCount;                         //演算号機数
        /// <summary>
        /// Three-character steps of the last analysis, in the order they were made.
        /// ChangeUnitFormatForResult encodes them, so AnalyzeOpeExpression must run for an
        /// expression before its result codes are built.
        /// </summary>
        List<string> m_szAryResult;                //演算結果方法文字列配列(2次元計算から1次元計算まで)
        /// <summary>
        /// Source of the communication client used by CheckSysMonData and both unit transfer
        /// methods; it is released in Dispose.
        /// </summary>
        CGD2DataMng m_lpcGD2DataMng;
        /// <summary>
        /// Source of every dialog and message text; it is created in the constructor.
        /// </summary>
        StringTable m_stringTable = null;
        #endregion

        /// <summary>
        /// ASSERT performs no check, so execution always continues past it whatever the condition.
        /// </summary>
        public void ASSERT(bool b) { }
        /// <summary>
        /// _T returns its text unchanged, and the char overload turns one character into a string.
        /// </summary>
        public string _T(string s) { return s; }
        public string _T(char s){return s.ToString();}
        /// <summary>
        /// The delay is cut to 16 bits before sleeping, so values up to 65535 ms pass unchanged;
        /// the flash wait passes 100.
        /// </summary>
        public void Sleep(uint t) { System.Threading.Thread.Sleep((int)(ushort)t); }

        /// <summary>
        /// Stored data for expressions 1 and 2, selected everywhere by nNum 1 or 2.
        /// </summary>
        ST_FREE_OPE_TOTAL_DATA m_stFreeOpeData1 = new ST_FREE_OPE_TOTAL_DATA();//演算式1の各種情報
        ST_FREE_OPE_TOTAL_DATA m_stFreeOpeData2 = new ST_FREE_OPE_TOTAL_DATA();//演算式2の各種情報
        
        public IntelliADFreeOpeFuncDataMng()
        {
            // The string table and data manager are created here; the analysis state starts empty
            // with a count of 0.
            m_stringTable = StringTable.CreateStringTable(this);
            
            m_lpcGD2DataMng = new CGD2DataMng();
            m_szAryResult = new List<string>();                //演算結果方法文字列配列(2次元計算から1次元計算まで)
            m_nOpeCount = 0;                         //演算号機数

            m_szAryResult.RemoveAll();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the data manager. The disposing flag is not consulted, so the same release
        /// happens on both paths.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if ( m_lpcGD2DataMng != null )
            {
                m_lpcGD2DataMng.Dispose();
            }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <returns></returns>
        public bool Initialize()
        {
            // Does no work and always reports success.
            return true;
        }

        /// <summary>
        /// 入力値エラーチェック
        /// </summary>
        /// <param name="stTotalData">エラーチェック対象データ</param>
        /// <returns>エラーコード</returns>
        /// <remarks>入力値エラーチェック処理を行います。</remarks>
        public uint ChackInputOpeValue(ST_FREE_OPE_TOTAL_DATA stTotalData)
        {
            // Checks the slots in order and returns at the first failure. For each slot the order
            // is: number form, range for its type, type range, then decimal places. Each detail
            // code gets the slot index added, 0 for A up to 4 for E.
            uint dwRetErr = SUCCESS;

            if (stTotalData == null)
                return INTERNAL_ERROR;

            ST_FREE_OPE_ONE_VALUE stValue;
            string szInputChars = _T("");

            szInputChars = ADFOF_VALUE_INPUT_CHARS;
  
            for (int i = 0; i < stTotalData.aryOneValue.GetCount(); i++)
            {
                stValue = stTotalData.aryOneValue.GetAt(i);

                // A NON slot ends the check even when later slots hold values. For example, with A
                // as NON and B set, B is never examined.
                if (stValue.sInputType == ADFOF_INPUT_CMB_SELECT_NON)
                    break;//1つでも選択がないと以降は入力はないものとして処理終了する

                // The slot fails here when SpanExcluding against the allowed characters yields any
                // text, when the value is empty, or when IsNumericFormat rejects it.
                if (("" != stValue.szValue.SpanExcluding(szInputChars)) || stValue.szValue.IsEmpty() ||
                    !(stValue.szValue.IsNumericFormat()))
                {//これはありえないエラー（上位で見る）
                    dwRetErr = ADFOF_ERR_IV_NO_NUMERIC + (uint)i;
                    return dwRetErr;
                }

                // The range check parses the text as int. Text that does not parse, such as a
                // value too long for int, is also reported as a range error of the slot's type.
                if (!ChackInputOpeValueRange(stValue.sInputType, stValue.szValue))
                {
                    _T("");
                    // Only NUM and ADR can fail the range check, because any other type passes it,
                    // so this else branch is the address case.
                    if (ADFOF_INPUT_CMB_SELECT_NUM == stValue.sInputType)
                    {
                        dwRetErr = ADFOF_ERR_IV_NUM_RANGE_OVER + (uint)i;
                    }
                    else
                    {
                        dwRetErr = ADFOF_ERR_IV_ADR_RANGE_OVER + (uint)i;
                    }  
                    return dwRetErr;
                }

                // Types outside 0 to 2 pass the range check through its default branch and are
                // caught here; negative types reach this point too, because only an exact 0 ends
                // the loop.
                if (stValue.sInputType < ADFOF_INPUT_CMB_SELECT_NON || ADFOF_INPUT_CMB_SELECT_ADR < stValue.sInputType)
                {
                    dwRetErr = ADFOF_ERR_IV_TYPE_RANGE_OVER + (uint)i;
                    return dwRetErr;
                }

                // Decimal places must be 0 to 4, the same limit ChackInputNumOfDigitsRange applies
                // to the result.
                if (stValue.sDecPoint < 0 || 4 < stValue.sDecPoint)
                {
                    dwRetErr = ADFOF_ERR_IV_POINT_RANGE_OVER + (uint)i;
                    return dwRetErr;
                }
            }

            return dwRetErr;
        }

        /// <summary>
        /// 入力値範囲チェック
        /// </summary>
        /// <param name="nCmbIndex">入力方法</param>
        /// <param name="szValue">入力値文字列</param>
        /// <returns></returns>
        /// <remarks>入力値の範囲チェックを行います。</remarks>
        private bool ChackInputOpeValueRange(int nCmbIndex, string szValue)
        {
            // Returns false for text that int.TryParse rejects. Otherwise NUM must be -32768 to
            // 32767, ADR must be 0 to 4999, and NON passes. For example, "5000" fails as an
            // address but passes as a number.
            bool bRetVal = FALSE;
            int nWork = 0;

            if (!int.TryParse(szValue,out nWork))
            {//数値にならない
                return bRetVal;
            }

            switch (nCmbIndex)
            {
                case ADFOF_INPUT_CMB_SELECT_NON:
                    bRetVal = TRUE;
                    break;

                case ADFOF_INPUT_CMB_SELECT_NUM:
                    //数値入力範囲
                    if (ADFOF_VALUE_RANGE_NUM_MIN <= nWork && ADFOF_VALUE_RANGE_NUM_MAX >= nWork)
                    {
                        bRetVal = TRUE;	//正常
                    }
                    break;

                case ADFOF_INPUT_CMB_SELECT_ADR:
                    //アドレス入力範囲
                    if (ADFOF_VALUE_RANGE_ADR_MIN <= nWork && ADFOF_VALUE_RANGE_ADR_MAX >= nWork)
                    {
                        bRetVal = TRUE;	//正常
                    }
                    break;

                // Unknown types are accepted here; ChackInputOpeValue rejects them afterwards with
                // its type range check.
                default:
                    ASSERT(FALSE);
                    bRetVal = TRUE;
                    break;
            }

            return bRetVal;
        }
        /// <summary>
        /// 数式文字列エラーチェック処理
        /// </summary>
        /// <param name="stTotalData">エラーチェック対象の数式データと入力値データ</param>
        /// <returns>エラーコード</returns>
        /// <remarks>数式文字列のエラーチェックを行います。</remarks>
        public uint ChackInputOpeExpression(ref ST_FREE_OPE_TOTAL_DATA stTotalData)
        {
            // Normalizes the caller's expression in place, then runs the checks in a fixed order
            // and returns the first failure: allowed characters, equal '(' and ')' counts, each
            // letter at most once, each used letter backed by a set slot, no parenthesized single
            // operand, no empty '()', and the shape of every parenthesis level. An empty
            // expression returns SUCCESS.
            uint dwRetErr = SUCCESS;
            string szChkStr = _T("");
            int nLStrCount = 0;
            int nRStrCount = 0;
            string szChkChar = _T("");

            int nAStrCount = 0;
            int nBStrCount = 0;
            int nCStrCount = 0;
            int nDStrCount = 0;
            int nEStrCount = 0;

            int i = 0;

            // The trimmed, uppercased text is written back through the reference, so stored or
            // file data keeps it; lowercase letters permitted by the character set become
            // capitals.
            stTotalData.szExpression = stTotalData.szExpression.Trim();
            stTotalData.szExpression = stTotalData.szExpression.ToUpper(GXW3CultureInfo.CurrentCulture);


            // An empty expression, including one that was only spaces, is valid and skips every
            // later check.
            if (stTotalData.szExpression.IsEmpty())
                return dwRetErr;

            //文字のチェック
            szChkStr = ADFOF_OPERATION_INPUT_CHARS;
            // Each single character is tested against the allowed set, so a digit or an inner
            // space fails at once.
            for (i = 0; i < stTotalData.szExpression.GetLength(); i++)
            {
                szChkChar = stTotalData.szExpression.Mid(i, 1);
                if ("" != szChkChar.SpanExcluding(szChkStr))
                {
                    dwRetErr = ADFOF_ERR_IE_ERR_CHARACTER;
                    return dwRetErr;
                }
            }

            //括弧の不一致チェック
            szChkChar = stTotalData.szExpression;
            // The value Replace returns is used as the number of occurrences, and the changed text
            // is written back. Only the two counts are compared here, not the order of the
            // parentheses; the peeling below catches a ')' that comes too early.
            nLStrCount = szChkChar.Replace("(", "#", ref szChkChar);
            nRStrCount = szChkChar.Replace(")", "#", ref szChkChar);
            if (nLStrCount != nRStrCount)
            {
                dwRetErr = ADFOF_ERR_IE_DISCORD_LR;
                return dwRetErr;
            }

            //おなじ文字の重複利用チェック
            nAStrCount = szChkChar.Replace("A", "#", ref szChkChar);
            // szChkChar already has its parentheses replaced by '#', and each letter is counted
            // the same way. A letter used twice, as in A+A, gives REPEATED_USE.
            nBStrCount = szChkChar.Replace("B", "#", ref szChkChar);
            nCStrCount = szChkChar.Replace("C", "#", ref szChkChar);
            nDStrCount = szChkChar.Replace("D", "#", ref szChkChar);
            nEStrCount = szChkChar.Replace("E", "#", ref szChkChar);
            if (	2 <= nAStrCount ||
				    2 <= nBStrCount ||
				    2 <= nCStrCount ||
				    2 <= nDStrCount ||
				    2 <= nEStrCount )
            {
                dwRetErr = ADFOF_ERR_IE_REPEATED_USE;
                return dwRetErr;
            }


		    //使用した文字でみょうな入力値スキームがないかチェックを行う
            if ((1 == nAStrCount && stTotalData.aryOneValue.GetAt(0).sInputType == ADFOF_INPUT_CMB_SELECT_NON) ||
                (1 == nBStrCount && stTotalData.aryOneValue.GetAt(1).sInputType == ADFOF_INPUT_CMB_SELECT_NON) ||
                (1 == nCStrCount && stTotalData.aryOneValue.GetAt(2).sInputType == ADFOF_INPUT_CMB_SELECT_NON) ||
                (1 == nDStrCount && stTotalData.aryOneValue.GetAt(3).sInputType == ADFOF_INPUT_CMB_SELECT_NON) ||
                (1 == nEStrCount && stTotalData.aryOneValue.GetAt(4).sInputType == ADFOF_INPUT_CMB_SELECT_NON))
            {
                // Reached when a letter appears while its slot (A index 0 to E index 4) is of type
                // NON, for example B*C with slot C empty.
                dwRetErr = ADFOF_ERR_IE_USE_VAL_DISCORD;
                return dwRetErr;
            }


            int nKakkoCount = 0;
		    // Counts the operands. Parentheses around a lone letter, as in (A), are a format
		    // error.
		    nKakkoCount =	nAStrCount +
						    nBStrCount +
						    nCStrCount +
						    nDStrCount +
						    nEStrCount ;
            //メゾットとか構文フォーマットのおかしいのチェックを行う
            if (0 < nLStrCount && 1 == nKakkoCount)
            {//かっこの存在が見受けられる上に演算要素が1つしかない
                dwRetErr = ADFOF_ERR_IE_FORMAT_ERR;
                return dwRetErr;
            }
            /*（）チェック*/
            string szWorkData = _T("");
            string szWorkStr  = _T("");
            List<string> szAryStr = new List<string>();

            int nCutStart = 0;
            int nCutEnd = 0;
            string szTempWork = _T("");
            // Rejects an adjacent empty pair anywhere, as in A+(), before the peeling below would
            // meet a level with no content.
            for (int k = 0; k < stTotalData.szExpression.GetLength(); k++)
            {
                szWorkData = stTotalData.szExpression.Mid(k, 1);
                if (_T("(") == szWorkData && k + 1 < stTotalData.szExpression.GetLength())
                {
                    szTempWork = stTotalData.szExpression.Mid(k + 1, 1);
                    if (_T(")") == szTempWork)
                    {//入力エラーとして処理する
                        dwRetErr = ADFOF_ERR_IE_FORMAT_ERR;
                        return dwRetErr;
                    }
                }
            }

            // Peels levels innermost first. Each pass takes the first ')' and the last '(' before
            // it, stores the text between them, removes the group, and puts the pass index j in
            // its place. For C*(A+B) the pass stores A+B and leaves C*0, which is stored after the
            // loop.
            szWorkStr = stTotalData.szExpression;

            for (int j = 0; j < nLStrCount; j++)
            {
                nCutEnd = szWorkStr.Find(")");
                szWorkData = szWorkStr.Left(nCutEnd);
			    nCutStart = szWorkData.ReverseFind("(");
                // No '(' before the first ')' means a ')' comes too early, as in A)+(B, which the
                // count check let through.
                if (nCutStart < 0)
                {//形式としてまずい
                    dwRetErr = ADFOF_ERR_IE_FORMAT_ERR;
                    return dwRetErr;
                }
                szTempWork = szWorkData.Mid(nCutStart + 1);
                // An empty inner text is not stored as a level.
                if (!szTempWork.IsEmpty())
                {
                    szAryStr.Add(szTempWork);
                }

                szWorkStr = szWorkStr.Delete(nCutStart, (nCutEnd + 1) - nCutStart);
                // Stops when the whole expression was one parenthesized group.
                if (szWorkStr.IsEmpty()) break;//文字列なくなったのでループからぬける
 			    // Looks at the two characters around the removal point. Only when they form "()"
 			    // is no placeholder inserted, leaving an empty pair that the next pass removes
 			    // without storing anything.
 			    szTempWork = szWorkStr.Mid(nCutStart - 1, 2);
			    if( !("()" == szTempWork) )
				    {
					    // The placeholder is the pass index j written as text, so the first group
					    // becomes 0, the next 1, and so on; these match the digits the shape check
					    // accepts.
					    szWorkData.Format(_T("{0}"),j, ref szWorkData);
					    szWorkStr.Insert(nCutStart,szWorkData, ref szWorkStr);
				    }
            }

		    // Whatever remains outside all parentheses is checked as one more level.
		    if( !szWorkStr.IsEmpty() )
		    {
			    szAryStr.Add(szWorkStr);
		    }
           
            //たとえば（（BC）D）などつぶれて最初から記号２つが存在していない（それ単体の挙動あっても意味ないので）いことへのチェック
		    szTempWork = _T("");
            int nStrLen = 0;
		    szWorkData = _T("");
		    int nScrlStart = 0;
		    int nFindIndex = 0;

		    // The only level may be a single letter. Otherwise each level needs an odd length from
		    // 3 to 9, alternating operand and operator. Even positions hold a letter or a
		    // placeholder 0 to 5, and odd positions hold one of the four operators. A+B*C passes,
		    // AB+ fails with ARRANGE_ERR, and A+B+ fails with FORMAT_ERR.
		    for( int i1 = 0; i1 < szAryStr.Count() ; i1++)
		    {
			    szTempWork = szAryStr.GetAt(i1);
                nStrLen = szTempWork.GetLength();
			    // A single one-character level must be a letter, and then the expression is
			    // accepted at once; a lone + fails with ARRANGE_ERR.
			    if(	1 == nStrLen && 1 == szAryStr.Count())
			    {
			        nFindIndex = szTempWork.FindOneOf("ABCDE");
	                if (-1 == nFindIndex)
                    {
                        dwRetErr = ADFOF_ERR_IE_ARRANGE_ERR;
                        return dwRetErr;
                    }

                    return dwRetErr;
			    }

			    // A length of 2 or less is already outside the odd lengths listed, and 11 or more
			    // is rejected too, so one level holds at most five operands.
			    if( 2 >= nStrLen  || (3 != nStrLen && 5 != nStrLen &&  7 != nStrLen  &&  9 != nStrLen))
			    {
                    dwRetErr = ADFOF_ERR_IE_FORMAT_ERR;
                    return dwRetErr;
			    }
			    else
			    {
					nScrlStart = 0;

				    for(i=0;i<nStrLen;i++)
				    {
					    szWorkData = szTempWork.Mid(i ,1);
					    // nScrlStart counts positions within the level, so its lowest bit tells
					    // operand positions (even) from operator positions (odd).
					    if(0 == (1 & nScrlStart))
					    {//偶数文字目なら"ABCDE012345"
						    nFindIndex = szWorkData.FindOneOf("ABCDE012345");
					    }
					    else //奇数文字目なら"*/+-"
					    {
						    nFindIndex = szWorkData.FindOneOf("*/+-");
					    }

					    if( -1 == nFindIndex )
					    {
						    dwRetErr = ADFOF_ERR_IE_ARRANGE_ERR;
						    return dwRetErr;
					    }
					    nScrlStart++;
				    }
			    }
		    }
            return dwRetErr;
        }

        public void AnalyzeOpeExpression(string szChkText)
        {
            // Resets the shared step list and count, then fills them through recursion; an empty
            // text leaves them empty and zero. For A+B*C the steps become B*C and A+1 with a count
            // of 2, where the 1 refers to the result of step 1.
            m_nOpeCount = 0;
            m_szAryResult.RemoveAll();

            if (szChkText.IsEmpty())
                return;
            AnalyzeOpeExpressionReflexive(szChkText);

            string szOspPort = _T("");

            // When the whole result is a single entry of one character, the count is set back to
            // 0.
            if (1 == m_szAryResult.GetCount())
            {//結果の方法が1次式
                szOspPort = m_szAryResult.GetAt(0);
                if (1 == szOspPort.GetLength())
                {//2次元かつ3次元スタイルで計算できる
                    m_nOpeCount = 0;
                }
            }
        }

        private void AnalyzeOpeExpressionReflexive(string szChkText)
        {
            // Reduces the text one operation per call and recurses on the rest. With parentheses,
            // the innermost group is handled: one character loses its parentheses, three
            // characters become a step, and a longer group is reduced first and replaced by its
            // last step number. Without parentheses, the first * or / with its neighbours, or else
            // the first three characters, becomes a step. Each new step's number is inserted where
            // its text was.
            string szWork = _T("");
            string szOspStr = _T(""); 
            int nCutStart = 0;
            int nCutEnd = 0;

            if (-1 != szChkText.Find(")"))
            {//数式の一番内側部の文字で、それの切り取りと記録をする
                nCutEnd = szChkText.Find(")");
                szWork = szChkText.Left(nCutEnd);
                nCutStart = szWork.ReverseFind("(");
                szOspStr = szWork.Mid(nCutStart + 1);
                // For (A)+B the parentheses are removed, leaving A+B for the next call.
                if (1 == szOspStr.GetLength())
                {//この文字列は単なる記号データを表しているので"(X)"部分を消す
                    szChkText = szChkText.Delete(nCutEnd, 1);
                    szChkText = szChkText.Delete(nCutStart, 1);

                    if (szChkText.IsEmpty())
                        return;
                    AnalyzeOpeExpressionReflexive(szChkText);

                    return;
                }
                else if (3 == szOspStr.GetLength())
                {//この文字列は配列化したほうがよいもの（こっから号機に繋がる）
                    // For (A+B)*C the group A+B becomes step 1, and after the placeholder is
                    // inserted the text is 1*C, which the next call makes step 2.
                    m_szAryResult.Add(szOspStr);
                    m_nOpeCount++;
                    szChkText = szChkText.Delete(nCutStart, (nCutEnd + 1) - nCutStart);

                    if (szChkText.IsEmpty())
                        return;

                    string szOpeChars = _T("");
				    szOpeChars = ADFOF_OPERATION_CHARS;
				    // Stops when the rest contains no operator. For ((A+B)) only the step A+B is
				    // made, and the leftover () ends the reduction.
				    if( szChkText == szChkText.SpanExcluding(szOpeChars) )
				    {//化ける文字がなければ終了
					 return ;
				    }
     
				    //置換かつ再帰呼び出し命令を書く。
				    szWork.Format("{0}",m_nOpeCount, ref szWork);
				    szChkText.Insert(nCutStart,szWork, ref szChkText);
				    AnalyzeOpeExpressionReflexive(szChkText);
                    return;
                }
                else
                {
                    // A longer group is reduced on its own first, so all its steps come before
                    // those of the outer text. m_nOpeCount then holds its last step number, which
                    // replaces the group. For (A+B*C)-D the steps are B*C, A+1 and 2-D.
                    AnalyzeOpeExpressionReflexive(szOspStr);
                    szChkText = szChkText.Delete(nCutStart, (nCutEnd + 1) - nCutStart);

                    if (szChkText.IsEmpty())
                        return;

                    szWork.Format("{0}", m_nOpeCount, ref szWork);
                    szChkText.Insert(nCutStart, szWork, ref szChkText);
               
                    AnalyzeOpeExpressionReflexive(szChkText);
                    return;
                }
            }

            int nFirstStrPos = 0;
            int nSecondStrPos = 0;
            // Only the first * or / is taken, so A*B*C reduces left to right: A*B becomes step 1,
            // then 1*C becomes step 2.
            nFirstStrPos = szChkText.FindOneOf("*/");
            if (-1 == nFirstStrPos)
            {//式から"*/"がみつからなかった場合今度は"+-"の検索になる
                nSecondStrPos = 0;
		        // With no * or / left, the first three characters are the leftmost + or -
		        // operation; A-B+C gives A-B first.
		        szOspStr = szChkText.Left(3);
		        m_szAryResult.Add(szOspStr);
		        szChkText = szChkText.Delete(nSecondStrPos,3);
	        }
	        else
	        {
		        // The step is the operator together with the characters just before and after it.
		        nSecondStrPos = nFirstStrPos-1;
		        szOspStr = szChkText.Mid(nSecondStrPos,3);
		        m_szAryResult.Add(szOspStr);
		        szChkText = szChkText.Delete(nSecondStrPos,3);
	        }
            m_nOpeCount++;

            if (szChkText.IsEmpty())
                return;

            // The step number is written where the three characters were taken from; in A+B*C step
            // 1 replaces B*C, giving A+1.
            szWork.Format("{0}", m_nOpeCount, ref szWork);
            szChkText.Insert(nSecondStrPos, szWork, ref szChkText);
    
            AnalyzeOpeExpressionReflexive(szChkText);
        }

        /// <summary>
        /// 数式計算結果の桁数エラーチェック処理
        /// </summary>
        /// <param name="nCmbIndex"></param>
        /// <returns></returns>
        public uint ChackInputNumOfDigitsRange(int nCmbIndex)
        {
            // Accepts result decimal places 0 to 4; the callers pass sResDecPoint.
            uint dwRetErr = SUCCESS;

            if (nCmbIndex < 0 || 4 < nCmbIndex)
            {//つぶれていて数値がとれない
               dwRetErr = ADFOF_ERR_ND_RANGE_ERR;
            }
            return dwRetErr;
        }

        /// <summary>
        /// 演算式1と2の保存データをUIから保持
        /// </summary>
        /// <param name="nNum"></param>
        /// <param name="stFreeOpeData"></param>
        public void SetExpressionData(int nNum,ST_FREE_OPE_TOTAL_DATA stFreeOpeData)
        {
            // Copies the given data into expression 1 or 2 slot by slot, so later changes to the
            // caller's object do not reach the stored data. A null argument, or an nNum other than
            // 1 or 2, changes nothing.
            if (stFreeOpeData == null)
                return;

            switch (nNum)
            {
                case 1:
                    m_stFreeOpeData1.StructDataCopy(stFreeOpeData);
                    break;
                case 2:
                    m_stFreeOpeData2.StructDataCopy(stFreeOpeData);
                    break;
                default:
                    ASSERT(false);
                    break;
            }
        }
        /// <summary>
        /// 演算式1と2の保存データをUIに保持
        /// </summary>
        /// <param name="nNum"></param>
        /// <param name="stFreeOpeData"></param>
        public void GetExpressionData(int nNum, ref ST_FREE_OPE_TOTAL_DATA stFreeOpeData)
        {
            // Copies the stored data into the caller's existing object, which must not be null.
            // The reference itself is never reassigned, and an nNum other than 1 or 2 leaves the
            // object as it was.
            if (stFreeOpeData == null)
                return;

            switch (nNum)
            {
                case 1:
                    stFreeOpeData.StructDataCopy(m_stFreeOpeData1);
                    break;
                case 2:
                    stFreeOpeData.StructDataCopy(m_stFreeOpeData2);
                    break;
                default:
                    ASSERT(false);
                    break;
            }
        }
        /// <summary>
        /// 演算式1と2の保存データの式を特殊加工した文字列データとして取得
        /// </summary>
        /// <param name="nNum"></param>
        /// <returns></returns>
        public string GetExpressionStringData(int nNum)
        {
            // Builds display text from a copy of the stored data: the expression with a space
            // after each character, then numeric slots substituted as decimal text, while address
            // slots keep their letters. An empty expression, including the case of an unknown
            // nNum, gives the no-data text; otherwise the label text and a space come first.
            ST_FREE_OPE_TOTAL_DATA stTmp = new ST_FREE_OPE_TOTAL_DATA();
            string szOpeExpStr = _T("");
            string szTmpStr = _T("");

            //スタック変数の上にstTmpの上に演算データが入っている
            switch (nNum)
            {
                case 1:
                    szTmpStr = m_stFreeOpeData1.szExpression;
                    stTmp.StructDataCopy(m_stFreeOpeData1);
                    break;
                case 2:
                    szTmpStr = m_stFreeOpeData2.szExpression;
                    stTmp.StructDataCopy(m_stFreeOpeData2);
                    break;
                default:
                    ASSERT(false);
                    break;
            }


            //演算式の文字データを記録する
            for (int i = 0; i < szTmpStr.GetLength(); i++)
            {
                // For A+B the text becomes "A + B " with a trailing space.
                szOpeExpStr = szOpeExpStr + szTmpStr.Mid(i,1) +" ";
            }

            ST_FREE_OPE_ONE_VALUE stMember;
            for (int i = 0; i < stTmp.aryOneValue.GetCount(); i++)
            {
                stMember = stTmp.aryOneValue.GetAt(i);
                // The first NON slot ends the substitution, as in the other slot loops.
                if (stMember.sInputType == ADFOF_INPUT_CMB_SELECT_NON)
                    break;

                if (ADFOF_INPUT_CMB_SELECT_NUM == stMember.sInputType)
                { //数値の場合はもう少し文字列加工を行って入力数値に小数点を入れ込む形にする
                    bool bFlag = false;
                    szTmpStr = stMember.szValue;
                    if(-1 != szTmpStr.Find("-"))
                    {
                        bFlag =true;	
                        szTmpStr = szTmpStr.Delete(0,1);
                    }
                    
                    /*小数点を考慮してのデータへの小数点の付与*/
                    int j = 0;
                    // Pads with leading zeros until a digit stands before the point: a zero is
                    // added once j+1 reaches the digit count. For -5 with 2 decimals, 5 becomes
                    // 005, then 0.05, and finally (-0.05). For 1234 with 2 decimals no zero is
                    // added, giving 12.34.
                    for (j = 0; j < stMember.sDecPoint; j++)
                    {
                        if (j + 1 >= (stMember.szValue.GetLength() - (bFlag?1:0)))
                            szTmpStr = "0" + szTmpStr;
                    }

                    if (0 != stMember.sDecPoint)
                    {
                        // After the loop j equals sDecPoint, so the point is placed that many
                        // digits from the end.
                        szTmpStr = szTmpStr.Insert(szTmpStr.GetLength() - j, _T("."));
                    }

                    if (bFlag)
                    {
                        // Negative values are wrapped in parentheses, so their minus sign is not
                        // read as an operator of the displayed expression.
                        szTmpStr = "(-" + szTmpStr + ")";
	                }
	        
   	                // Slot index i selects its letter, A for 0 through E for 4; in a checked
   	                // expression each letter occurs at most once.
   	                switch(i)//それぞれの記号を入力値に置換する
       	            {
   	                    case 0:
   		                    szOpeExpStr.Replace("A",szTmpStr, ref szOpeExpStr);
   		                    break;
                    	
   	                    case 1:
   		                    szOpeExpStr.Replace("B",szTmpStr, ref szOpeExpStr);
   		                    break;
                    	
   	                    case 2:
   		                    szOpeExpStr.Replace("C",szTmpStr, ref szOpeExpStr);
   		                    break;
                    	
   	                    case 3:
   		                    szOpeExpStr.Replace("D",szTmpStr, ref szOpeExpStr);
   		                    break;
                    	
   	                    case 4:
   		                    szOpeExpStr.Replace("E",szTmpStr, ref szOpeExpStr);
   		                    break;

   	                    default:
   		                    ASSERT(FALSE);
   		                    break;
   	                }
   	            }
	        }

	        if(szOpeExpStr.IsEmpty())
	        {
                szOpeExpStr = m_stringTable.GetString(StringTable.ST_S.IDS_EXPRESSSIONDIALOG_DATANONE_S);//データがありません
	        }else
	        {//ここからデータがあるときの扱い
                szTmpStr = m_stringTable.GetString(StringTable.ST_S.IDS_VAL_DATA_COLON_S);//データ
                szOpeExpStr = szTmpStr + " " + szOpeExpStr;

            }

            return szOpeExpStr;
        }

        /// <summary>
        /// 演算式の結果の小数桁数を保持する
        /// </summary>
        /// <param name="nNum"></param>
        /// <param name="sDecPoint"></param>
        public void SetResultDecPoint(int nNum, short sDecPoint)
        {
            // Stores the value without a range check; the range 0 to 4 is enforced only by
            // ChackInputNumOfDigitsRange.
            switch (nNum)
            {
                case 1:
                    m_stFreeOpeData1.sResDecPoint = sDecPoint;
                    break;
                case 2:
                    m_stFreeOpeData2.sResDecPoint = sDecPoint;
                    break;
                default:
                    ASSERT(false);
                    break;
            }
        }

        /// <summary>
        /// 演算式の結果の小数桁数を取得する
        /// </summary>
        /// <param name="nNum"></param>
        /// <returns></returns>
        public short GetResultDecPoint(int nNum)
        {
            // Returns 0 for any nNum other than 1 or 2.
            short sRetDP = 0;

            switch (nNum)
            {
                case 1:
                    sRetDP = m_stFreeOpeData1.sResDecPoint;
                    break;
                case 2:
                    sRetDP =m_stFreeOpeData2.sResDecPoint;
                    break;
                default:
                    ASSERT(false);
                    break;
            }

            return sRetDP;
        }

        private void ExportFreeOpeExpressionMakeData(ref List<ushort> aryWordRWData)
        {
            //使用する変数を宣言
            ST_FREE_OPE_ONE_VALUE stMember;
            // Builds the full 282-word unit image from both stored expressions. It clears the
            // caller's list first, so every word not set below is 0. The analysis run for each
            // expression replaces m_szAryResult and m_nOpeCount, so afterwards they hold the
            // analysis of expression 2.
            ushort wValue = 0;
            short sValue = 0;
            ushort wTypes = 0;
            int i = 0;

            //配列サイズの制限枠をとっておく
            aryWordRWData.RemoveAll();
            for (i = 0;i < ADFOF_RW_TOTAL_DATA_WORDSIZE; i++)
	        {
                aryWordRWData.Add(0);
	        }

	        //アンプに展開する専用の配列を規定する
            for (i = 0; i < m_stFreeOpeData1.aryOneValue.GetCount(); i++)
	        {
                stMember = m_stFreeOpeData1.aryOneValue.GetAt(i);
    	        sValue = 0;
	            // TryParse leaves 0 when the text does not fit a short. The cast to ushort keeps
	            // the bit pattern, so -1 is stored as 0xFFFF and read back as -1 on import.
	            short.TryParse(stMember.szValue,out sValue);
                wValue = (ushort)sValue;
                switch (stMember.sInputType)
	            {
                    case ADFOF_INPUT_CMB_SELECT_NON:
	                    break;

                    case ADFOF_INPUT_CMB_SELECT_NUM:
                        aryWordRWData[ADFOF_RW_OFFSET_TEISU1 + (i << 1)] = wValue;
                        aryWordRWData[ADFOF_RW_OFFSET_TEISU1 + ((i << 1) + 1)] = (ushort)stMember.sDecPoint;
    		            // Slot i sets its type in bits 2i and 2i+1. For example, slot C as a
    		            // number writes words 14 and 15 and sets bit value 0x10. A as an address
    		            // with B as a number gives a type word of 0x0006.
    		            wTypes |= (ushort) (ADFOF_INPUT_CMB_SELECT_NUM << (i << 1));
    		            break;

                    case ADFOF_INPUT_CMB_SELECT_ADR:
                        aryWordRWData[(i<<1)] = wValue;
                        aryWordRWData[(i<<1)+1] = (ushort)stMember.sDecPoint;
    		            wTypes |= (ushort) (ADFOF_INPUT_CMB_SELECT_ADR<<(i<<1));
                        break;

                    default:
                        ASSERT(false);
                        break;
	            }
            }

            //方法を作る上で変形した演算記号データ(つまりアンプ側で取り換えないといけないデータ）を記録する。
            aryWordRWData[ADFOF_RW_OFFSET_TYPE_REPAIR1] = wTypes;

        //////////////////////////////////////////////////////////////////////////
	    //それぞれの式へのその展開ここの式の展開でちゃんと上での入力方法とか見ていかないといけない
	        List<ushort> aryWordUnitFormat = new List<ushort>();

            // One word per character from word 200 on; a 39-character expression ends at word 238,
            // before the type word at 240.
            ChangeUnitFormatForExpression(m_stFreeOpeData1.szExpression, ref aryWordUnitFormat);

	        //第一式目につめていく
	        for (i = 0; i < aryWordUnitFormat.GetCount(); i++)
	        {
                aryWordRWData[ADFOF_RW_OFFSET_SIKI_REPAIR1 + i] = aryWordUnitFormat.GetAt(i);
	        }

	        //第一式の演算手順を解析する
	        AnalyzeOpeExpression(m_stFreeOpeData1.szExpression);

	        //第一式目の結果記録領域にも記録を行う
            aryWordUnitFormat.RemoveAll();

            // Relies on AnalyzeOpeExpression having just filled m_szAryResult for this expression.
            // wTypes tells which letters are numeric constants.
            ChangeUnitFormatForResult(wTypes, ref aryWordUnitFormat);
	        for (i = 0; i < aryWordUnitFormat.GetCount(); i++)
	        {
                aryWordRWData[ADFOF_RW_OFFSET_JYHUNJYO1 + i] = aryWordUnitFormat.GetAt(i);
	        }

	        //最終的に計算した結果をアンプ側の結果欄に記録をするという
	        aryWordRWData[ADFOF_RW_OFFSET_KAISU1] = (ushort)m_nOpeCount;


	        //第一式の小数点を記録を行う
            aryWordRWData[ADFOF_RW_OFFSET_KAISU1 + 1] = (ushort)m_stFreeOpeData1.sResDecPoint;


	        //第二式目の方に記憶させるための情報を
            wTypes = 0;

	        //アンプに展開する専用の配列を規定する
            for (i = 0; i < m_stFreeOpeData2.aryOneValue.GetCount(); i++)
	        {
                stMember = m_stFreeOpeData2.aryOneValue.GetAt(i);
    	        sValue = 0;
	            short.TryParse(stMember.szValue,out sValue);
                wValue = (ushort)sValue;

                switch (stMember.sInputType)
	            {
                    case ADFOF_INPUT_CMB_SELECT_NON:
    		            break;

                    case ADFOF_INPUT_CMB_SELECT_NUM:

		                aryWordRWData[ADFOF_RW_OFFSET_TEISU2 + (i<<1)] = wValue;
                        aryWordRWData[ADFOF_RW_OFFSET_TEISU2 + ((i<<1)+1)] = (ushort)stMember.sDecPoint;
                        wTypes |= (ushort)(ADFOF_INPUT_CMB_SELECT_NUM<<(i<<1));
		                break;

                    case ADFOF_INPUT_CMB_SELECT_ADR:
                        // Address pairs of expression 2 start at word 60, while those of
                        // expression 1 start at word 0, with no offset added.
                        aryWordRWData[ADFOF_RW_OFFSET_ADDRESS2 + (i<<1)] = wValue;
                        aryWordRWData[ADFOF_RW_OFFSET_ADDRESS2 + ((i<<1)+1)] = (ushort)stMember.sDecPoint;
		                wTypes |= (ushort)(ADFOF_INPUT_CMB_SELECT_ADR<<(i<<1));
		                break;

                    default:
		                ASSERT(FALSE);
		                break;
                }
            }

            // The type word of expression 2 is the last word of the image.
            aryWordRWData[ADFOF_RW_OFFSET_TYPE_REPAIR2] = wTypes;

            /*第2式を指定するようにしている*/
            aryWordUnitFormat.RemoveAll();
            // Expression 2 codes start at word 241, directly after expression 1's type word.
            ChangeUnitFormatForExpression(m_stFreeOpeData2.szExpression, ref aryWordUnitFormat);

	        //第二式目につめていく
	        for (i = 0; i < aryWordUnitFormat.GetCount(); i++)
	        {
                aryWordRWData[ADFOF_RW_OFFSET_SIKI_REPAIR2 + i] = aryWordUnitFormat.GetAt(i);
	        }


            //第二式の演算手順を解析する
	        AnalyzeOpeExpression(m_stFreeOpeData2.szExpression);

	        //第二式目の結果記録領域にも記録を行う
            aryWordUnitFormat.RemoveAll();

            // Built from the steps of the analysis just run, this time for expression 2.
            ChangeUnitFormatForResult(wTypes, ref aryWordUnitFormat);
	        for (i = 0; i < aryWordUnitFormat.GetCount(); i++)
	        {
                aryWordRWData[ADFOF_RW_OFFSET_JYHUNJYO2 + i] = aryWordUnitFormat.GetAt(i);
	        }
	
	        //最終的に計算した結果をアンプ側の結果欄に記録をするという
            aryWordRWData[ADFOF_RW_OFFSET_KAISU2] = (ushort)m_nOpeCount;

	        //第二式の小数点を記録を行う
            aryWordRWData[ADFOF_RW_OFFSET_KAISU2 + 1] = (ushort)m_stFreeOpeData2.sResDecPoint;

            return;
        }

        private void ChangeUnitFormatForResult(ushort wTypeBit, ref List<ushort> aryWordUnitFormat)
        {
	        //アンプ側でのフォーマットを作成する。
	        //数値は別作業なので演算データフォーマット作業によって明示的に0が入っている
            //残りのなぞらなければならないデータについては組んでいかなければならない
            aryWordUnitFormat.RemoveAll();

            // Encodes every step in order, one word per character. Letters are 0x01 to 0x05, plus
            // 0x10 when their two type bits mark a number. The operators * / + - are 0x01 to 0x04,
            // and step numbers 1 to 3 are 0x21 to 0x23. For steps B*C and A+1 with C numeric the
            // words are 0x02, 0x01, 0x13, 0x01, 0x03, 0x21.
            string szOpeStr = _T("");
            string szOpeOneStr = _T("");

            short sUnitFormatData = 0;

            for (int i = 0; i < m_szAryResult.Count(); i++)
	        {
                szOpeStr = m_szAryResult.GetAt(i);

                for (int j = 0; j < szOpeStr.GetLength(); j++)
	            {

                    szOpeOneStr = szOpeStr.Mid(j, 1);
	                // Letters and operators share the values 0x01 to 0x04, so only the position
	                // within a step tells them apart.
	                if ("A" == szOpeOneStr)
	                {
                        sUnitFormatData = 0x01;
                        if (1 == (wTypeBit & 0x0003))
                        {
                            sUnitFormatData = 0x11;
                        }
	                }
	                else if ("B" == szOpeOneStr)
	                {
                        sUnitFormatData = 0x02;
                        if (1 == ((wTypeBit & 0x000C) >> 2))
                        {
                            sUnitFormatData = 0x12;
                        }
	                }
	                else if ("C" == szOpeOneStr)
	                {
                        sUnitFormatData = 0x03;
                        if (1 == ((wTypeBit & 0x0030) >> 4))
                        {
                            sUnitFormatData = 0x13;
                        }
	                }
	                else if ("D" == szOpeOneStr)
	                {
                        sUnitFormatData = 0x04;
                        if (1 == ((wTypeBit & 0x00C0) >> 6))
                        {
                            sUnitFormatData = 0x14;
                        }
	                }
                    else if ("E" == szOpeOneStr)
	                {
	                    sUnitFormatData = 0x05;
                        if (1 == ((wTypeBit & 0x0300) >> 8))
                        {
                            sUnitFormatData = 0x15;
                        }
	                }
	                else if ("*" == szOpeOneStr)
	                {
                        sUnitFormatData = 0x01;
	                }
	                else if ("/" == szOpeOneStr)
	                {
                        sUnitFormatData = 0x02;
	                }
	                else if ("+" == szOpeOneStr)
	                {
                        sUnitFormatData = 0x03;
	                }
	                else if ("-" == szOpeOneStr)
	                {
                        sUnitFormatData = 0x04;
	                }
	                else if ("1" == szOpeOneStr)
	                {
                        sUnitFormatData = 0x21;
	                }
	                else if ("2" == szOpeOneStr)
	                {
                        sUnitFormatData = 0x22;
	                }
	                else if ("3" == szOpeOneStr)
	                {
                        sUnitFormatData = 0x23;
	                }
	                else
	                {
                        ASSERT(false);
	                }
                    aryWordUnitFormat.Add((ushort)sUnitFormatData);
	            }
	        }
        }

        private void ChangeUnitFormatForExpression(string szChkStr , ref List<ushort> aryWordUnitFormat)
        {
	        //アンプ側でのフォーマットを作成する。
	        //数値は別作業なので演算データフォーマット作業によって明示的に0が入っている
	        //残りのなぞらなければならないデータについては組んでいかなければならない

            aryWordUnitFormat.RemoveAll();

            // Encodes the expression one word per character: A to E as 0x01 to 0x05, * / + - as
            // 0x06 to 0x09, '(' as 240 and ')' as 241. ChangeToolFormatForExpression maps the same
            // values back, so the two tables must change together.
            short sUnitFormatData = 0;

            string szWork = _T("");
            for (int i = 0; i < szChkStr.GetLength(); i++)
	        {
                szWork = szChkStr.Mid(i, 1);
	            if ("A" == szWork)
	            {
                    sUnitFormatData = 0x01;
	            }
	            else if ("B" == szWork)
	            {
                    sUnitFormatData = 0x02;
	            }
	            else if ("C" == szWork)
	            {
                    sUnitFormatData = 0x03;
	            }
	            else if ("D" == szWork)
	            {
                    sUnitFormatData = 0x04;
	            }
	            else if ("E" == szWork)
	            {
                    sUnitFormatData = 0x05;
	            }
	            else if ("*" == szWork)
	            {
                    sUnitFormatData = 0x06;
	            }
	            else if ("/" == szWork)
	            {
                    sUnitFormatData = 0x07;
	            }
	            else if ("+" == szWork)
	            {
                    sUnitFormatData = 0x08;
	            }
	            else if ("-" == szWork)
	            {
                    sUnitFormatData = 0x09;
	            }
	            else if ("(" == szWork)
	            {
                    sUnitFormatData = ADFOF_RW_OFFSET_TYPE_REPAIR1;
	            }
	            else if (")" == szWork)
	            {
                    sUnitFormatData = ADFOF_RW_OFFSET_SIKI_REPAIR2;
	            }
	            else
	            {
                    ASSERT(false);
	            }
                aryWordUnitFormat.Add((ushort)sUnitFormatData);
	        }
        }

        private bool ChangeToolFormatForExpression(int nStart, List<ushort> aryWordUnitFormat, ref string szExpression)
        {
	        //アンプ側のフォーマットからツール側の方法にする
	        short sUnitFormatData =0;
                
            // Decodes the 40 words starting at nStart into text, skipping 0 words so the empty end
            // of the window adds nothing; the list must hold at least nStart+40 words. Any other
            // unknown code returns false and leaves szExpression unchanged.
            string szWork = _T("");

            for (int i = nStart; i < nStart + ADFOF_RW_SIKI_DATA_WORDSIZE; i++)
	        {
                sUnitFormatData = (short)aryWordUnitFormat.GetAt(i);
                switch (sUnitFormatData)
	            {
                    case 0x00:
                        break;
                    case 0x01:
                        szWork += _T("A");
                        break;
                    case 0x02:
                        szWork += _T("B");
                        break;
                    case 0x03:
                        szWork += _T("C");
                        break;
                    case 0x04:
                        szWork += _T("D");
                        break;
                    case 0x05:
                        szWork += _T("E");
                        break;
                    case 0x06:
                        szWork += _T("*");
                        break;
                    case 0x07:
                        szWork += _T("/");
                        break;
                    case 0x08:
                        szWork += _T("+");
                        break;
                    case 0x09:
                        szWork += _T("-");
                        break;
                    case ADFOF_RW_OFFSET_TYPE_REPAIR1:
                        szWork += _T("(");
                        break;
                    case ADFOF_RW_OFFSET_SIKI_REPAIR2:
                        szWork += _T(")");
                        break;
                    default:
                        return false;
	            }
	        }
            szExpression = szWork;
	        return true; 
        }

        /// <summary>
        /// ユニット型式取得チェック専用関数
        /// </summary>
        /// <param name="ioAddress">スロット番号</param>
        /// <param name="unitCode">アッドイン先機器仕様CPU※最上位ビット</param>
        /// <param name="bUnitMatch">一致か不一致か</param>
        /// <returns>通信の結果のステータス</returns>
        /// <remarks>ユニット型式取得チェック処理を行います。</remarks>
        public uint CheckSysMonData(int ioAddress, ushort unitCode, ref bool bUnitMatch)
        {
            // Passes the slot's start I/O and unit code to the communication client and returns
            // the client's status; bUnitMatch receives the match result.
            CGD2ConfigCabIf lpcClient = null;
            m_lpcGD2DataMng.GetCabClient(ref lpcClient);
            ASSERT(lpcClient != null);

            return lpcClient.CheckSysMonData(ioAddress, unitCode, ref bUnitMatch);

        }

        private bool ImportFreeOpeExpressionAnalysisData(List<ushort> aryReadData)
        {
            // Decodes an image with the layout of ExportFreeOpeExpressionMakeData into two work
            // objects and validates the slot values and result decimals. Only then does it replace
            // both stored expressions, and on any failure the stored data stays as it was. The
            // decoded expression text is not passed through ChackInputOpeExpression here, and only
            // the boolean is returned, not the dwRetVal codes.
            uint dwRetVal1 = SUCCESS;
            uint dwRetVal2 = SUCCESS;

            ST_FREE_OPE_TOTAL_DATA stWorkData1 = new ST_FREE_OPE_TOTAL_DATA();
            ST_FREE_OPE_TOTAL_DATA stWorkData2 = new ST_FREE_OPE_TOTAL_DATA();

            ST_FREE_OPE_ONE_VALUE stMember = new ST_FREE_OPE_ONE_VALUE();

            ushort wTypeData = 0;

            wTypeData = aryReadData.GetAt(ADFOF_RW_OFFSET_TYPE_REPAIR1);
            for (int i = 0; i < stWorkData1.aryOneValue.GetCount(); i++)
	        {
                // Init clears the reused slot, so no slot carries text from the one before.
                stMember.Init();
                    
                // The type bits select the source: NON keeps the fresh empty slot, NUM reads the
                // constant area, and ADR reads the address area. The fourth value, 3, makes the
                // whole import fail.
                switch ((ushort)((wTypeData >> (i << 1)) & 0x0003))
	            {
                    case ADFOF_INPUT_CMB_SELECT_NON:
                    // continue skips SetAt, so the constructor's NON slot stays in place.
                    continue;
                case ADFOF_INPUT_CMB_SELECT_NUM:
                    // Words are read as short, so 0xFFFF becomes the text -1.
                    stMember.szValue.Format("{0}", (short)aryReadData.GetAt(ADFOF_RW_OFFSET_TEISU1 + (i << 1)), ref stMember.szValue);
                    stMember.sDecPoint = (short)aryReadData.GetAt(ADFOF_RW_OFFSET_TEISU1 + ((i << 1) + 1));
                    stMember.sInputType = ADFOF_INPUT_CMB_SELECT_NUM;
    		        break;
                case ADFOF_INPUT_CMB_SELECT_ADR:
                    stMember.szValue.Format("{0}", (short)aryReadData.GetAt(i << 1), ref stMember.szValue);
                    stMember.sDecPoint = (short)aryReadData.GetAt((i << 1) + 1);
                    stMember.sInputType = ADFOF_INPUT_CMB_SELECT_ADR;
		            break;

	            default:
		            dwRetVal1 = ADFOF_ERR_OD_READ_ERR;
		            return false;
	            }

                stWorkData1.aryOneValue.SetAt(i, stMember);
            }

            // Expression 1 text comes from words 200 to 239.
            if (!ChangeToolFormatForExpression(ADFOF_RW_OFFSET_SIKI_REPAIR1, aryReadData, ref stWorkData1.szExpression))
            {
                dwRetVal1 = ADFOF_ERR_OD_READ_ERR;
                return false;
            }


            stWorkData1.sResDecPoint = (short)aryReadData.GetAt(ADFOF_RW_OFFSET_KAISU1 + 1);

            wTypeData = aryReadData.GetAt(ADFOF_RW_OFFSET_TYPE_REPAIR2);

            for(int i = 0 ;i< stWorkData2.aryOneValue.GetCount() ; i++)
	        {
                stMember.Init();
                    
                switch ((ushort)((wTypeData >> (i << 1)) & 0x0003))
	            {
                    case ADFOF_INPUT_CMB_SELECT_NON:
                    continue;
                case ADFOF_INPUT_CMB_SELECT_NUM:
                    stMember.szValue.Format("{0}", (short)aryReadData.GetAt(ADFOF_RW_OFFSET_TEISU2 + (i << 1)), ref stMember.szValue);
                    stMember.sDecPoint = (short)aryReadData.GetAt(ADFOF_RW_OFFSET_TEISU2 + ((i << 1) + 1));
                    stMember.sInputType = ADFOF_INPUT_CMB_SELECT_NUM;
                    break;
                case ADFOF_INPUT_CMB_SELECT_ADR:
                    // Expression 2 addresses are read from word 60 on, matching where they are
                    // written.
                    stMember.szValue.Format("{0}", (short)aryReadData.GetAt(ADFOF_RW_OFFSET_ADDRESS2 + (i << 1)), ref stMember.szValue);
                    stMember.sDecPoint = (short)aryReadData.GetAt(ADFOF_RW_OFFSET_ADDRESS2 + ((i << 1) + 1));
                    stMember.sInputType = ADFOF_INPUT_CMB_SELECT_ADR;
		            break;
	            default:
		            dwRetVal2 = ADFOF_ERR_OD_READ_ERR;
		            return false;
	            }

                stWorkData2.aryOneValue.SetAt(i, stMember);
            }
	
        	// Expression 2 text comes from words 241 to 280.
        	if (!ChangeToolFormatForExpression(ADFOF_RW_OFFSET_SIKI_REPAIR2, aryReadData, ref stWorkData2.szExpression))
	        {
		        dwRetVal2 = ADFOF_ERR_OD_READ_ERR;
		        return false;
	        }

           stWorkData2.sResDecPoint = (short)aryReadData.GetAt(ADFOF_RW_OFFSET_KAISU2 + 1);

           // Both expressions are validated before either is stored, so a bad expression 2 also
           // discards a good expression 1.
           dwRetVal1 = ChackInputOpeValue(stWorkData1);
           dwRetVal2 = ChackInputOpeValue(stWorkData2);
           if (SUCCESS != dwRetVal1 || SUCCESS != dwRetVal2)
           {//入力方法と値の関係に問題があるかだめかのチェック
                return false;
           }

        dwRetVal1 = ChackInputNumOfDigitsRange(stWorkData1.sResDecPoint);
        dwRetVal2 = ChackInputNumOfDigitsRange(stWorkData2.sResDecPoint);
        if (SUCCESS != dwRetVal1 || SUCCESS != dwRetVal2)
        {//数式結果の小数点位置へのエラー
            return false;
        }

        //データを構造体にいれていく
        //それぞれの構造体にデータを戻していく操作
        m_stFreeOpeData1.StructDataCopy(stWorkData1);
        m_stFreeOpeData2.StructDataCopy(stWorkData2);

        return true;
    
}

        /// <summary>
        /// Equals the ordinal of AUTODEV_NAME_UNKNOWN, which is the number of named device kinds
        /// listed before it.
        /// </summary>
        public const int AUTODEV_NAME_MAX = 14;

        public bool ImportExportFreeOpeExpressionToUnit(bool bMode,ref ushort wStartIO , ref ushort wCode , ref ushort wExtCode)
        {
            // Lets the user pick a unit and confirms its model, then writes the stored expressions
            // to the unit when bMode is true or reads them from it when bMode is false. wStartIO
            // is set to 0xFFFF first, so a cancelled dialog leaves that value. Cancelling, a
            // failed or mismatched model check, a failed identification or a unit in the wrong
            // state returns early with at most its own message. Later failures end with a write or
            // read failure message.
            bool bRetVal = false;
            wStartIO = 0xFFFF;

            // Only units with this single unit code are offered in the selection dialog.
            UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] stGD2ComArray = new UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE[]
	        {
                new UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE()
                {
                    wProperCode = INTELLIOFFSETGAIN_UNITCODE_L60AD2DA2,
                    wCorrProperCode = 0x0000,
                    wCPUSeries = 2
                },
	        };

            CGD2ConfigCabIf lpcClient = null;
            m_lpcGD2DataMng.GetCabClient(ref lpcClient);
            // The client is initialized before the selection dialog and the identification use it.
            lpcClient.Initialize();

            string szErrMsg = _T("");
            szErrMsg = m_stringTable.GetString(StringTable.ST_S.IDS_SEL_A_IF_UNIT_S);//I/F ユニット／CC－Link指定

            bRetVal = lpcClient.ShowUnitSelectDlg(szErrMsg, stGD2ComArray);//ユニット選択ダイアログを表示する
            if(!bRetVal)
	        {
                return false;
	        }

            // The start I/O shifted right by 4 gives the unit number used for device names and
            // buffer access; 0x0120 becomes 0x12.
            wStartIO = lpcClient.GetStartIO();
            wCode = (ushort)lpcClient.GetProperCode();
            wExtCode = (ushort)lpcClient.GetCorrProperCode();

            bool bUnitMatch = false;
            uint dwRetExe = CheckSysMonData(wStartIO, wCode, ref bUnitMatch);
            if (SUCCESS != dwRetExe)
            {
                return false;
            }

            if (!bUnitMatch)
            {//I/F ユニット／CC－Link選択ﾀﾞｲｱﾛｸﾞで「OK」を押下したときに、選択した型

                //式が、「Gain_Offset変更」GD2ﾌｧｲﾙの接続機器で定義され
                //ていない機器の場合
                MessageBox.Show(m_stringTable.GetString(StringTable.ST_S.IDS_GOT_UNKNOWN_MODEL_S),//取得設定できないモデルが選択されました
                                m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);

                return false;

            }

            if (SUCCESS == dwRetExe)
            {

                // On identification failure the client's error message is shown and the client is
                // terminated before returning.
                if (!lpcClient.NeoWhoAreYou())
                {
                    lpcClient.ShowNaviErrorMessage();
                    bRetVal = false;
                    lpcClient.Tarminat();
                    return bRetVal;
                }

                if (bMode)
                {//csvImport
                    //アンプの状態を確認する
                    string szValue = _T("");
                    List<ushort> aryReadData = new List<ushort>();
                    aryReadData.Add(0);

                    // Reads one word from device U<unit>\G21, with the unit number in hexadecimal;
                    // start I/O 0x0120 gives U12\G21.
                    szValue.Format(_T("U{0:X}\\G{1}"),wStartIO >> 4, 21, ref szValue);
                    dwRetExe = lpcClient.ReadPcDeviceData(szValue, ref aryReadData);
  
                    // The write goes ahead only when that word is 2 or 4. Otherwise a successful
                    // read shows an information message and returns false, and a failed read falls
                    // through to the client error message below.
                    if (2 == aryReadData.GetAt(0) || 4 == aryReadData.GetAt(0))
                    {
                        List<ushort> aryWriteData = new List<ushort>();

	                    // 演算機能定義データをパーソナルコンピュータからアンプへ転送する
                        ExportFreeOpeExpressionMakeData(ref aryWriteData);
                        // Sends the full 282-word image to buffer memory 50000. bRetVal still
                        // holds the true from the dialog, so the result depends on this status.
                        dwRetExe = lpcClient.WriteBufferMemoryData((ushort)(wStartIO >> 4), ADFOF_RW_BUFFER_MEMORY_ADR, aryWriteData);
                    }
                    else if (dwRetExe == SUCCESS)
                    {
                        System.Windows.Forms.MessageBox.Show(m_stringTable.GetString(StringTable.ST_S.IDS_PARAM_NOT_EXEC_S), m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
	            }
	            else
	            {//csvExport
                    List<ushort> aryReadData = new List<ushort>();

                    // The read buffer is sized to the full image before the read, and it is
                    // decoded only when the read succeeds.
                    for (int i = 0; i < ADFOF_RW_TOTAL_DATA_WORDSIZE; i++)
                    {
                        aryReadData.Add(0);
                    }
    
                    dwRetExe = lpcClient.ReadBufferMemoryData((ushort)(wStartIO >> 4), ADFOF_RW_BUFFER_MEMORY_ADR, ref aryReadData);

                    if (dwRetExe == SUCCESS)
                    {
                        bRetVal = ImportFreeOpeExpressionAnalysisData(aryReadData);
                    }
	            }
	
	            // Any failed read or write status shows the client's error message and makes the
	            // result false.
	            if(dwRetExe != SUCCESS)
	            {
		            lpcClient.ShowNaviErrorMessage();
		            bRetVal = false;
	            }

	        lpcClient.Tarminat();

            }else
            {
	            bRetVal = false;
            }

            // The final message depends on the direction: a write failure message when bMode is
            // true, a read failure message otherwise.
            if (!bRetVal)
            {
                if (bMode)
                {
                    System.Windows.Forms.MessageBox.Show(m_stringTable.GetString(StringTable.ST_S.IDS_PARAM_NOT_WRT_S), m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);//運用中は書き込めていません
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(m_stringTable.GetString(StringTable.ST_S.IDS_PARAM_NOT_READ_S), m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);//運用中は読めていません
                }
                
            }

            return bRetVal;
        }

        public bool ExportFreeOpeExpressionToUnitFlash(ushort wStartIO,ushort wCode)
        {
            // Sends the flash save request to the unit at wStartIO. It checks the model,
            // identifies without showing errors, writes two fixed words to buffer address 4098,
            // sets G5 to 1, polls G7 until it reads 1, writes 0 to G6, and reads buffer word 19.
            // It returns true only when every step succeeds and that word is none of the listed
            // values. After Initialize, the client is terminated on every path.
            bool bRetVal = false;
            uint dwRetVal = SUCCESS;

            bool bUnitMatch = false;

            CGD2ConfigCabIf lpcClient = null;
            m_lpcGD2DataMng.GetCabClient(ref lpcClient);

            dwRetVal = CheckSysMonData(wStartIO, wCode, ref bUnitMatch);
            // A failed status or a mismatched model returns before the client is initialized.
            if (SUCCESS != dwRetVal || !bUnitMatch)
            {
                return false;
            }

            if (!bUnitMatch)
            {
                return false;
            }

            lpcClient.Initialize();

            if (SUCCESS == dwRetVal)
            {

                bRetVal = lpcClient.NeoWhoAreYouWithNoShowError();
                if (!bRetVal)
                {
                    lpcClient.Tarminat();
                    return bRetVal;
                }

                bRetVal = FALSE;
                List<ushort> aryWriteData = new List<ushort>();
                aryWriteData.RemoveAll();
                aryWriteData.Add((ushort)ADFOF_RW_FLASH_WRITE_DATA1);
                aryWriteData.Add((ushort)ADFOF_RW_FLASH_WRITE_DATA2);

                dwRetVal = lpcClient.WriteBufferMemoryData((ushort)(wStartIO >> 4), ADFOF_RW_FLASH_WRITE_ADR, aryWriteData);

                if (dwRetVal != SUCCESS)
                {//通信リクエストエラーがでた直ちに終了する
                    lpcClient.Tarminat();
                    return bRetVal;
                }

                //（前処理）
                //パソコンからアンプへのフラッシュメモリ保存リクエストを行う
                string szValue = _T("");
                // Setting G5 to 1 starts the request; for start I/O 0x0040 the device is U4\G5.
                szValue.Format(_T("U{0:X}\\G{1}"),wStartIO >> 4 ,5, ref szValue);
                aryWriteData.RemoveAll();
                aryWriteData.Add(1);
                dwRetVal = lpcClient.WritePcOneDeviceData(szValue,aryWriteData);
                //（メイン処理）
                List<ushort> aryReadData = new List<ushort>();
                aryReadData.Add(0);
                szValue.Format(_T("U{0:X}\\G{1}"),wStartIO >> 4 , 7, ref szValue);
                bool bFegFa = false;
                uint uiWaitFlag = 1;
                uint uiMaxCount = 4000;
                uint uiInterCountMax = 100;
                // The counter steps by 100 up to 4000, so G7 is read at most 40 times with a 100
                // ms sleep after each miss, about four seconds in all.
                for (uint uiLpcD = 0; uiLpcD < uiMaxCount; uiLpcD += uiInterCountMax)
                {
                    dwRetVal = lpcClient.ReadPcOneDeviceData(szValue, ref aryReadData);
                    if (dwRetVal != SUCCESS)
                    {
                        lpcClient.Tarminat();
                        return bRetVal;
                    }

                    // Done when G7 reads 1. A read error ends the method at once, without the G6
                    // write.
                    if (aryReadData.GetAt(0) == uiWaitFlag)
                    {//IL制御完了
                        bFegFa = true;
                        break;
                    }

                    Sleep(uiInterCountMax);
                }


                //（後処理）
                //フラッシュメモリ保存リクエストを解除する
                szValue.Format(_T("U{0:X}\\G{1}"),wStartIO >> 4, 6, ref szValue);
                aryWriteData.RemoveAll();
                aryWriteData.Add(0);
                // G6 is set to 0 whether or not the wait succeeded. The method fails if this write
                // fails or if G7 never read 1.
                dwRetVal = lpcClient.WritePcOneDeviceData(szValue, aryWriteData);
                if (dwRetVal != SUCCESS || !bFegFa)
                {
                    lpcClient.Tarminat();
                    return bRetVal;
                }

                aryReadData.RemoveAll();
                aryReadData.Add(0);
                // Reads one word from buffer-memory address 19 once the request has completed.
                dwRetVal = lpcClient.ReadBufferMemoryData((ushort)(wStartIO>>4),19, ref aryReadData);
                if (dwRetVal != SUCCESS)
                {
                    lpcClient.Tarminat();
                    return bRetVal;
                }

                ushort wData = 0;
                wData = aryReadData.GetAt(0);
                // && binds tighter than ||, so the failure values are 4020 and 4031 to 4034
                // inclusive; every other value counts as success.
                if (4020 == wData || 4031 <= wData && 4034 >= wData)
                {//F/W未対応時のエラー
                        bRetVal = FALSE;

                }else
                {
                    bRetVal = TRUE;
                }

                lpcClient.Tarminat();

            }else
            {
                bRetVal = FALSE;
            }

            return bRetVal;

        }

        /// <summary>
        /// 構造体のデータを配列フォーマットで吐き出しを行う
        /// </summary>
        /// <param name="aryWriteData">アンプに渡したい配列を返す</param>
        /// <returns></returns>
        public uint ExportFreeOpeExpressionToDevMem(ref List<ushort> aryWriteData)
        {
            //指定エラーはもうすべてみている入力データへの値に対する適正値は見ている：＝数式データへはまだ見ていないかも
            uint dwRetErr = 0;
            // Fills the caller's list with the 282-word image and returns 0, or the write error
            // code if building throws; sending the image is left to the caller.
            try
            {
                ExportFreeOpeExpressionMakeData(ref aryWriteData);
                //通信リクエストは上位で行ってもらう
            }
            catch
            {
                dwRetErr = ADFOF_ERR_OD_WRITE_ERR;
            }
            return dwRetErr;
        }

        /// <param name="lstWordData"></param>
        /// <returns></returns>
        public uint ImportFreeOpeExpressionToDevMem(List<ushort> lstWordData)
        {
            // Decodes and stores an image. A failed check, or any exception while decoding, gives
            // the read error code and leaves the stored data unchanged.
            string szMessage = _T("");
	        string szErrFmt = _T("");
	        uint dwRetErr = 0;
	        try
	        { 
		        if (!ImportFreeOpeExpressionAnalysisData(lstWordData))
		        {//includeしているﾃﾞﾊﾞｲｽﾒﾓﾘ演算機能定義ﾌｧｲﾙ組込み処理をみる
			        return ADFOF_ERR_OD_READ_ERR;
		        }
	        }
            catch
            {
                dwRetErr = ADFOF_ERR_OD_READ_ERR;
	        }

	        return dwRetErr;
        }
        /// <summary>
        /// フリー演算計算式ファイルをCSV形式で保存から配列からデータを吸い上げる
        /// </summary>
        /// <param name="mfcFile"></param>
        /// <returns></returns>
        public bool ImportFreeOpeExpressionToFile(System.IO.StreamReader mfcFile)
        {
            // Reads the format written by ExportFreeOpeExpressionToFile: a type line, a version
            // line, then one block per expression. Both blocks are checked for slot values,
            // expression form and result decimals before either replaces the stored data. A wrong
            // header, a newer version, a failed check or any exception returns false, and an
            // exception also shows its stack trace in a message box.
            try
            {
                if (mfcFile == null)
                return false;

                string szFileRetCode = _T("\n");
                string szFileHeader = _T("");
                string szWorkStr = _T("");
                ST_FREE_OPE_TOTAL_DATA stWork1 = new ST_FREE_OPE_TOTAL_DATA();
                ST_FREE_OPE_TOTAL_DATA stWork2 = new ST_FREE_OPE_TOTAL_DATA();

                uint dwRetVal1 = SUCCESS;
                uint dwRetVal2 = SUCCESS;
                uint dwRetVal3 = SUCCESS;
                uint dwRetVal4 = SUCCESS;

                szFileHeader = ADFOF_FILE_HEADER_TYPE;
                szWorkStr = _T("");

                szWorkStr = mfcFile.ReadLine();

                if (szWorkStr != szFileHeader)
                {//ヘッダデータがおかしい
                    return false;
                }
                // The version line must parse as a short and be at most 1; "0001" reads as 1. A
                // missing or non-numeric line throws and is caught below.
                if ( short.Parse( mfcFile.ReadLine() , NumberFormat.DefaultInfo) > ADFOF_FILE_HEADER_VERSION)
                {//ファイルバージョンの記載なし、or今のバージョンより大きい
                    return false;
                }


                ImportFreeOpeExpressionStructureToFile(mfcFile ,ref stWork1);
                ImportFreeOpeExpressionStructureToFile(mfcFile, ref stWork2);


                dwRetVal1 = ChackInputOpeValue(stWork1);
                // This also trims and uppercases the expression read from the file, before it is
                // stored.
                dwRetVal2 = ChackInputOpeExpression(ref stWork1);
                dwRetVal3 = ChackInputOpeValue(stWork2);
                dwRetVal4 = ChackInputOpeExpression(ref stWork2);

                if ((dwRetVal1!= SUCCESS) || (dwRetVal2 != SUCCESS) || (dwRetVal3 != SUCCESS) || (dwRetVal4 != SUCCESS))
                {//数式と入力値の関係に問題があるかだめかのチェック
                    return false;
                }

                dwRetVal1 = ChackInputNumOfDigitsRange(stWork1.sResDecPoint);
                dwRetVal3 = ChackInputNumOfDigitsRange(stWork2.sResDecPoint);
                if (dwRetVal1 != SUCCESS || dwRetVal3 != SUCCESS)
                {//数式結果の小数点位置へのエラー
                    return false;
                }

                //データを構造体にいれていく
                m_stFreeOpeData1.StructDataCopy(stWork1);
                m_stFreeOpeData2.StructDataCopy(stWork2);
            }
            catch(System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.StackTrace);
                return false;
            }
            return true;
    
        }

        /// <summary>
        /// フリー演算計算式のファイルから単一データを読んでいく
        /// </summary>
        /// <param name="mfcFile">読み込みするファイルポインタ</param>
        /// <param name="stWorkData">読み込んだデータを記録する先</param>
        private void ImportFreeOpeExpressionStructureToFile(System.IO.StreamReader mfcFile, ref ST_FREE_OPE_TOTAL_DATA stWorkData)
        {
            try
            {
                // Reads one block: a result decimals line, three lines per slot for each of the
                // five slots (type, value text, decimals), then the expression line. A non-numeric
                // type or decimals line becomes 0 through TryParse, but a bad result decimals line
                // throws; the catch only rethrows, so the caller handles it.
                string szFileRetCode = _T("\r\n");
                ST_FREE_OPE_ONE_VALUE work;
                work = new ST_FREE_OPE_ONE_VALUE();

                string szWork1 = _T("");
                string szWork2 = _T("");
                string szWork3 = _T("");
                string szWork4 = _T("");
                string szWorkData = _T("");


                szWork1 = mfcFile.ReadLine();
                stWorkData.sResDecPoint = short.Parse(szWork1, NumberFormat.DefaultInfo);

                for (int i = 0; i < stWorkData.aryOneValue.GetCount(); i++)
	            {
                    szWork2 = mfcFile.ReadLine();
                    szWork3 = mfcFile.ReadLine();
                    szWork4 = mfcFile.ReadLine();
                    // The single work struct is reused, and storing a struct into the list copies
                    // it, so each slot keeps its own values.
                    work.sInputType = 0;
                    short.TryParse(szWork2 , out work.sInputType);
                    // The value text is kept exactly as read; ChackInputOpeValue checks it later.
                    work.szValue = szWork3;
                    work.sDecPoint = 0;
                    short.TryParse(szWork4 , out work.sDecPoint);
                    stWorkData.aryOneValue.SetAt(i, work);
	            }


                szWork1 = mfcFile.ReadLine();
                stWorkData.szExpression = szWork1;
            }
            catch (System.Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// フリー演算計算式からファイルにデータを出力する
        /// </summary>
        /// <param name="mfcFile"></param>
        public void ExportFreeOpeExpressionToFile(System.IO.StreamWriter mfcFile)
        {
            if (mfcFile == null)
                return;

            // Writes the type line, then the version as four digits (0001), each ended by a single
            // newline, then the blocks for expressions 1 and 2. This order must match what
            // ImportFreeOpeExpressionToFile reads. A null writer writes nothing.
            string szFileRetCode = _T("\n");
            string szFileHeader = _T("");
            string szWorkStr = _T("");

            szFileHeader = ADFOF_FILE_HEADER_TYPE;
            szFileHeader += szFileRetCode;
            szWorkStr = string.Format(NumberFormat.DefaultInfo,_T("{0:d4}"),ADFOF_FILE_HEADER_VERSION);
            szWorkStr += szFileRetCode;
            mfcFile.Write(szFileHeader);
            mfcFile.Write(szWorkStr);


            ExportFreeOpeExpressionStructureToFile(1, mfcFile);
            ExportFreeOpeExpressionStructureToFile(2, mfcFile);
		    return;
        }

        /// <summary>
        /// フリー演算計算式からファイルにデータを出力する
        /// </summary>
        /// <param name="nNum">データ選択どっちの掛け算式を使う</param>
        /// <param name="mfcFile">書き込み先ファイルポインタ</param>
        private void ExportFreeOpeExpressionStructureToFile(int nNum, System.IO.StreamWriter mfcFile)
        {
            // Writes one block from a copy of the chosen expression: result decimals, then each
            // slot as type, value and decimals lines, then the expression. Numbers use {0:d4}, so
            // 2 is written as 0002 and -1 as -0001, and the import parses both back. All five
            // slots are written, empty ones included, because the import always reads five. An
            // unknown nNum writes a default block.
            string szFileRetCode = _T("\n");
            ST_FREE_OPE_TOTAL_DATA stWork = new ST_FREE_OPE_TOTAL_DATA();
            ST_FREE_OPE_ONE_VALUE work = new ST_FREE_OPE_ONE_VALUE();

            string szWork1 = _T("");
            string szWork2 = _T("");
            string szWork3 = _T("");
            string szWork4 = _T("");

            switch (nNum)
            {
                case 1:
                    stWork.StructDataCopy(m_stFreeOpeData1);
                    break;
                case 2:
                    stWork.StructDataCopy(m_stFreeOpeData2);
                    break;
                default:
                    ASSERT(false);
                    break;
            }

            szWork1 = string.Format(NumberFormat.DefaultInfo, _T("{0:d4}"), stWork.sResDecPoint);
            szWork1 += szFileRetCode;
            mfcFile.Write(szWork1);

            for (int i = 0; i < stWork.aryOneValue.GetCount(); i++)
	        {
                work = stWork.aryOneValue.GetAt(i);

                szWork2 = string.Format(NumberFormat.DefaultInfo, _T("{0:d4}"), work.sInputType);
                szWork3 = work.szValue;
                szWork4 = string.Format(NumberFormat.DefaultInfo, _T("{0:d4}"), work.sDecPoint);
                szWork2 += szFileRetCode;
                szWork3 += szFileRetCode;
                szWork4 += szFileRetCode;

                mfcFile.Write(szWork2);
                mfcFile.Write(szWork3);
                mfcFile.Write(szWork4);
	        }

            // ファイルへの書き込み
            szWork1 = stWork.szExpression;
            szWork1 += szFileRetCode;
            mfcFile.Write(szWork1);

        }
    }
}
