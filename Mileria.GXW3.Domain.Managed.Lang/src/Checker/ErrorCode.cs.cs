using System;
using System.Linq;
using System.Reflection;

namespace Mileria.GXW3.Domain.Managed.Lang.Checker
{
    /// <summary>
    /// ErrorCodeの構造をサポートするヘルパークラスです。
    /// </summary>
    public class ErrorCode
    {
        /// <summary>
        /// 機能区分を表すマスクです。
        /// </summary>
        public const string FuncDefPat      = @"11110000000000000000000000000000";
        /// <summary>
        /// タイミングを表すマスクです。
        /// </summary>
        public const string TimingDefPat    = @"00001111000000000000000000000000";
        /// <summary>
        /// 対象モジュールを表すマスクです。
        /// </summary>
        public const string ModuleDefPat    = @"00000000111111110000000000000000";
        /// <summary>
        /// エラー種別（エラー、警告）を表すマスクです。
        /// </summary>
        public const string ErrorTypeDefPat = @"00000000000000001111000000000000";
        /// <summary>
        /// サブカテゴリを表すマスクです。
        /// </summary>
        public const string SubCategoryDefPat = @"00000000000000000000111100000000";
        /// <summary>
        /// エラーコードを表すマスクです。
        /// </summary>
        public const string ErrorNumberDefPat = @"00000000000000000000000011111111";

        /// <summary>
        /// 引数で与えられたエラーコード要素を、エンコードします。
        /// </summary>
        /// <param name="func">機能区分を指定します。</param>
        /// <param name="timing">タイミングに関する情報を指定します。</param>
        /// <param name="module">言語モジュールに関する情報を指定します。</param>
        /// <param name="errorType">エラー種別（エラー、警告）を指定します。</param>
        /// <param name="sc">サブカテゴリを指定します。</param>
        /// <param name="errorNumber">エラーコードを指定します。</param>
        /// <returns>エンコードされたエラーコードを返します。</returns>
        public static UInt32 Encode(FuncDef func, TimingDef timing, ModuleDef module, ErrorTypeDef errorType, SubCategoryDef sc, UInt32 errorNumber)
        {
            // Packs the fields into 4+4+8+4+4+8 bits from high to low. errorNumber is not masked,
            // so a value above 0xFF overlaps the subcategory bits. Enum values must fit their own
            // widths, for example the module must be 255 or less. Example: Trans(1),
            // LangDepend(1), FbdEditor(6), Error(1), subcategory 15 and number 0x10 give
            // 0x11061F10.
            return (((UInt32)func) << 28) | (((UInt32)timing) << 24) | (((UInt32)module) << 16) | (((UInt32)errorType) << 12) | (((UInt32)sc) << 8) | errorNumber;
        }

        /// <summary>
        /// コードをデコードして、ErrorCodeオブジェクトを返します。
        /// </summary>
        /// <param name="ec">デコードするコードを指定します。</param>
        /// <returns>デコードされた情報を含んだErrorCodeオブジェクトを返します。</returns>
        public static ErrorCode Decode(UInt32 ec)
        {
            // Reverses Encode. Each mask string is parsed as binary and the result shifted down,
            // so 0x11061F10 returns 1,1,6,1,15,0x10. Bit patterns outside the declared members
            // decode to unnamed enum values without error.
            return new ErrorCode(
                (ErrorCode.FuncDef)( (ec & Convert.ToUInt32(FuncDefPat, 2)) >> 28),
                (ErrorCode.TimingDef)( (ec & Convert.ToUInt32(TimingDefPat, 2)) >> 24),
                (ErrorCode.ModuleDef)( (ec & Convert.ToUInt32(ModuleDefPat, 2)) >> 16),
                (ErrorCode.ErrorTypeDef)( (ec & Convert.ToUInt32(ErrorTypeDefPat, 2)) >> 12),
                (ErrorCode.SubCategoryDef)( (ec & Convert.ToUInt32(SubCategoryDefPat, 2)) >> 8),
                (UInt32)(ec & Convert.ToUInt32(ErrorNumberDefPat, 2)));
        }

        /// <summary>
        /// 機能区分を取得・指定します。
        /// </summary>
        public FuncDef Func { get; set; }
        /// <summary>
        /// タイミングに関する情報を取得・指定します。
        /// </summary>
        public TimingDef Timing { get; set; }
        /// <summary>
        /// 言語モジュールに関する情報を取得・指定します。
        /// </summary>
        public ModuleDef Module { get; set; }
        /// <summary>
        /// エラー種別（エラー、警告）を取得・指定します。
        /// </summary>
        public ErrorTypeDef ErrorType { get; set; }
        /// <summary>
        /// サブカテゴリを取得・指定します。
        /// </summary>
        public SubCategoryDef SubCategory { get; set; }
        /// <summary>
        /// エラーコードを取得・指定します。
        /// </summary>
        public UInt32 ErrorNumber { get; set; }

        /// <summary>
        /// 全ての情報をデフォルト値で初期化します。
        /// </summary>
        public ErrorCode() { }
        
        /// <summary>
        /// 指定した値でプロパティを初期化します。
        /// </summary>
        /// <param name="func">機能区分</param>
        /// <param name="timing">タイミングの区分</param>
        /// <param name="module">言語モジュールの区分</param>
        /// <param name="errorType">エラー種別</param>
        /// <param name="sc">サブカテゴリ</param>
        /// <param name="errorNumber">エラーコード</param>
        public ErrorCode(FuncDef func, TimingDef timing, ModuleDef module, ErrorTypeDef errorType, SubCategoryDef sc, UInt32 errorNumber)
        {
            this.Func = func;
            this.Timing = timing;
            this.Module = module;
            this.ErrorType = errorType;
            this.SubCategory = sc;
            this.ErrorNumber = errorNumber;
        }

        /// <summary>
        /// 現在のErrorCodeオブジェクトをエンコードした結果を返します。
        /// </summary>
        /// <returns>エンコードされたエラーコードの値を返します。</returns>
        public UInt32 Encode()
        {
            return ErrorCode.Encode(this.Func, this.Timing, this.Module, this.ErrorType, this.SubCategory, this.ErrorNumber);
        }

        /// <summary>
        /// エラーコードのハッシュ値を獲得します。
        /// </summary>
        /// <returns>ハッシュ値</returns>
        public override int GetHashCode()
        {
            // Only the number feeds the hash. Equal codes still hash alike, because Equals also
            // requires the numbers to match.
            return (int)ErrorNumber;
        }

        /// <summary>
        /// 等価演算子です。
        /// </summary>
        /// <param name="obj">オブジェクトです。</param>
        /// <returns>２つのオブジェクトが等しければ true、その他の場合は false を返します。</returns>
        public override bool Equals(object obj)
        {
            var that = obj as ErrorCode;
            // All six fields must match. Subcategory names that share a value, such as every
            // FrontEnd name at 15, therefore compare equal.
            return
                that != null &&
                this.Func.Equals(that.Func) &&
                this.Timing.Equals(that.Timing) &&
                this.Module.Equals(that.Module) &&
                this.ErrorType.Equals(that.ErrorType) &&
                this.SubCategory.Equals(that.SubCategory) &&
                this.ErrorNumber.Equals(that.ErrorNumber);
        }

        public override String ToString()
        {
            // Prints the fields in encoding order, for example
            // {Trans,LangDepend,FbdEditor,Error,…,16}. Names that share a subcategory value may
            // print as any one of them.
            return @"{" + String.Join(@",", new Object[] { Func, Timing, Module, ErrorType, SubCategory, ErrorNumber }) + @"}";
        }

        /// <summary>
        /// 機能区分を特定する列挙です。
        /// </summary>
        public enum FuncDef : int
        {
            /// <summary>
            /// 作成系を特定する値です。
            /// </summary>
            Trans = 1,
            /// <summary>
            /// チェック系を特定する値です。
            /// </summary>
            Check = 2,
        }

        /// <summary>
        /// タイミング区分を特定する列挙です。
        /// </summary>
        public enum TimingDef : int
        {
            /// <summary>
            /// ラング依存を特定する値です。
            /// </summary>
            LangDepend = 1,
            /// <summary>
            /// HW依存を特定する値です。
            /// </summary>
            HwDepend = 2,
        }

        /// <summary>
        /// 言語モジュールの区分を特定する列挙です。
        /// </summary>
        public enum ModuleDef : int
        {
            /// <summary>
            /// 全エディタを特定する値です。
            /// </summary>
            AllEditor = 1,
            /// <summary>
            /// ラベルエディタを特定する値です。
            /// </summary>
            LabelEditor = 2,
            /// <summary>
            /// Ladderエディタを特定する値です。
            /// </summary>
            LadderEditor = 3,
            /// <summary>
            /// STエディタを特定する値です。
            /// </summary>
            StEditor = 4,
            /// <summary>
            /// SFCエディタを特定する値です。
            /// </summary>
            SfcEditor = 5,
            /// <summary>
            /// FBDエディタを特定する値です。
            /// </summary>
            FbdEditor = 6,
            /// <summary>
            /// ILエディタを特定する値です。
            /// </summary>
            IlEditor = 7,
            /// <summary>
            /// ISTエディタを特定する値です。
            /// </summary>
            IstEditor = 8,
            /// <summary>
            /// SFCプログラムプロパティを特定する値です。
            /// </summary>
            SfcProgProperty = 9,
            /// <summary>
            /// SFCブロックプロパティを特定する値です。
            /// </summary>
            SfcBlockProperty = 10,
            /// <summary>
            /// ファンクション属性を特定する値です。
            /// </summary>
            FunctionProperty = 11,
            /// <summary>
            /// プロジェクトを特定する値です。
            /// </summary>
            Project = 12,

            /// <summary>
            /// タスクを特定する値です。
            /// </summary>
            Task = 13,
            /// <summary>
            /// 共通を特定する値です。
            /// </summary>
            Common = 14,
        }

        /// <summary>
        /// エラーの種類を特定する値です。
        /// </summary>
        public enum ErrorTypeDef : int
        {
            /// <summary>
            /// エラーを特定する値です。
            /// </summary>
            Error = 1,
            /// <summary>
            /// 警告を特定する値です。
            /// </summary>
            Warning = 2,
            /// <summary>
            /// Notice: no error for the list conversion (added; 220's MIL-to-list translator skips it).
            /// </summary>
            Notice = 3,
        }

        /// <summary>
        /// サブカテゴリを特定する値です。
        /// </summary>
        public enum SubCategoryDef : int
        {
            /// <summary>
            /// ラダーエディタのフロントエンドを特定する値です。
            /// </summary>
            LadderEditorFrontEnd = 15,
            /// <summary>
            /// ラダーエディタの座標翻訳を特定する値です。
            /// </summary>
            LadderEditorLocationTranslator = 14,
            /// <summary>
            /// ラダーエディタのシリアライザを特定する値です。
            /// </summary>
            LadderEditorSerializer = 13,
            /// <summary>
            /// ラダーシリアライザの座標変換を特定する値です。
            /// </summary>
            LadderEditorLocationSerializer = 12,
            /// <summary>
            /// ラダーエディタのグリッドを特定する値です。
            /// </summary>
            LadderEditorGridModel = 11,

            /// <summary>
            /// STエディタのフロントエンドを特定する値です。
            /// </summary>
            StEditorFrontEnd = 15,
            /// <summary>
            /// STエディタの座標変換を特定する値です。
            /// </summary>
            StEditorLocationSerializer = 12,

            /// <summary>
            /// FBDエディタのフロントエンドを特定する値です。
            /// </summary>
            FbdEditorFrontEnd = 15,

            /// <summary>
            /// SFCエディタのフロントエンドを特定する値です。
            /// </summary>
            SfcEditorFrontEnd = 15,

            /// <summary>
            /// 共通ラベルデータベースを特定する値です。
            /// </summary>
            CommonLabelDatabase = 0,
            /// <summary>
            /// 共通ブロックストレージを特定する値です。
            /// </summary>
            CommonBlockStorage = 1,
            /// <summary>
            /// 共通MILストレージを特定する値です。
            /// </summary>
            CommonMilStorage = 2,
            /// <summary>
            /// 共通MILシリアライザーを特定する値です。
            /// </summary>
            CommonMilSerializer = 3,
            /// <summary>
            /// 共通transferのstringシリアライザーを特定する値です。
            /// </summary>
            CommonBackEndInputStringSerializer = 4,
            /// <summary>
            /// 共通transferのmiscシリアライザーを特定する値です。
            /// </summary>
            CommonMiscSerializer = 5,
            /// <summary>
            /// 共通のStringLocationシリアライザーを特定する値です。
            /// </summary>
            CommonStringLocationSerializer = 6,
            /// <summary>
            /// 共通のMilLocationシリアライザーを特定する値です。
            /// </summary>
            CommonMilLocationSerializer = 7,
            /// <summary>
            /// 共通のLocationシリアライザーを特定する値です。
            /// </summary>
            CommonLocationSerializer = 8,
            /// <summary>
            /// 共通チェックを特定する値です。
            /// </summary>
            CommonChecker = 9,
            /// <summary>
            /// 共通parserを特定する値です。
            /// </summary>
            CommonParser = 10,
        }

    }

    /// <summary>
    /// Attribute that carries a free-text message. The code shown here does not read it.
    /// </summary>
    public class ErrorMemo : System.Attribute
    {
        public string Message
        {
            get;
            set;
        }
        public ErrorMemo(string s)
        {
            Message = s;
        }
    }
}
