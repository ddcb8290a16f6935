/*
 * Produces the 32-bit error codes reported by the FBD front end by narrowing the general ErrorCode
 * bit layout step by step. FrontEndErrorCode.Encode fixes the function field to Trans and the
 * timing field to LangDepend, then hands the other fields to ErrorCode.Encode.
 * FbdFrontEndErrorCode.Encode also fixes the module to FbdEditor and the subcategory to
 * LadderEditorFrontEnd, so callers supply only the error type and an error number. The static
 * constructor fills every public static code field once, before the class is first used.
 * ErrorCode.Decode can split any of these codes back into its separate fields.
 */
using System;

namespace Mileria.GXW3.Domain.Managed.Lang.Checker
{
    /// <summary>
    /// FrontEndにおけるエラーコード情報を保持・提供するためのオブジェクトです。
    /// </summary>
    public class FrontEndErrorCode : ErrorCode
    {
        /// <summary>
        /// 引数で与えられたエラーコード要素を、エンコードします。
        /// </summary>
        /// <param name="module">言語モジュールに関する情報を指定します。</param>
        /// <param name="errorType">エラー種別（エラー、警告）を指定します。</param>
        /// <param name="subcategory">サブカテゴリを指定します。</param>
        /// <param name="errorNumber">エラーコードを指定します。</param>
        /// <returns>エンコードされたエラーコードを返します。</returns>
        public static UInt32 Encode(ErrorCode.ModuleDef module, ErrorCode.ErrorTypeDef errorType, ErrorCode.SubCategoryDef subcategory, UInt32 errorNumber)
        {
            // The fields are laid out from the top nibble down. Trans (1) goes in bits 28–31 and
            // LangDepend (1) in bits 24–27, followed by module, error type, subcategory and
            // number, so every code built through this method starts with 0x11. For example,
            // module FbdEditor (6), type Error (1), subcategory 15 and number 0x10 give 0x10000000
            // | 0x1000000 | 0x60000 | 0x1000 | 0xF00 | 0x10 = 0x11061F10.
            return ErrorCode.Encode(ErrorCode.FuncDef.Trans, ErrorCode.TimingDef.LangDepend, module, errorType, subcategory, errorNumber);
        }
    }

    /// <summary>
    /// FBDのフロントエンドでのエラーコードを保持・提供するためのオブジェクトです。
    /// </summary>
    public class FbdFrontEndErrorCode : FrontEndErrorCode
    {
        /// <summary>
        /// エラー無しを表す値です。
        /// </summary>
        public static UInt32 None;
        /// <summary>
        /// 値の型が対象と一致しないエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorTypeMismatch;
        /// <summary>
        /// 固定値を含んだ計算の型が対象と一致しないエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorTypeMismatchConstant;
        /// <summary>
        /// 書込み不可のエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorUnwritable;
        /// <summary>
        /// 参照できないエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorUnreadable;
        /// <summary>
        /// 書式に合っていないエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorInvalidFormat;
        /// <summary>
        /// 型の指定が正しくないエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorInvalidTypeSpecification;
        /// <summary>
        /// データ型が正しくないエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorInvalidDataType;
        /// <summary>
        /// 次元数が異なっているエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorInvalidDimention;
        /// <summary>
        /// 配列でないエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorNotArray;
        /// <summary>
        /// インデックスが正しくないエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorInvalidIndex;
        /// <summary>
        /// インデックスの型が正しくないエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorInvalidTypeIndex;
        /// <summary>
        /// 配列の入れ子が禁止であるエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorNestArray;
        /// <summary>
        /// 自動生成ラベルの型が一致しないエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorAutoVarTypeMismatch;
        /// <summary>
        /// ラベル登録失敗を表す値です。
        /// </summary>
        public static UInt32 ErrorFailedLabelRegistration;
        /// <summary>
        /// ループ検出エラーを表す値です。
        /// </summary>
        public static UInt32 ErrorClosedLoop;
        /// <summary>
        /// リテラルオーバーフローエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorNumericLiteralOverflow;
        /// <summary>
        /// 想定外のエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorUnexpected;
        /// <summary>
        /// 使用不可パーツのエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorUnusableParts;
        /// <summary>
        /// パーツを配置できないエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorCannotPutAnyParts;
        /// <summary>
        /// パラメータ重複エラーを表す値です。
        /// </summary>
        public static UInt32 ErrorDuplicateParamater;
        /// <summary>
        /// オプション使用可否引数型不一致エラーを表す値です。
        /// </summary>
        public static UInt32 ErrorTypeMismatchUsableCheckArgumentsOption;
        /// <summary>
        /// オプション使用可否引数型不一致エラーを特に固定値に対して表した値です。
        /// </summary>
        public static UInt32 ErrorTypeMismatchConstantUsableCheckArgumentsOption;
        /// <summary>
        /// デバイスの添字エラーを表す値です。
        /// </summary>
        public static UInt32 ErrorDeviceSuffix;
        /// <summary>
        /// コンポジット型でないエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorNotCompositeType;
        /// <summary>
        /// 使用できないコンポジットメンバエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorUnusableMember;
        /// <summary>
        /// 未定義ラベルエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorNotDefinedLabel;
        /// <summary>
        /// ビット指定を行っていないエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorNotBitSpecification;
        /// <summary>
        /// ビット指定が不正であるエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorInvalidBitSpecification;
        /// <summary>
        /// 使用不能なデータ型エラーを表す値です。
        /// </summary>
        public static UInt32 ErrorUnUsableDataType;
        /// <summary>
        /// ワードデバイスをビット参照で参照しているエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorWordReference;
        /// <summary>
        /// ワードデバイスをビット参照でワードデバイスの配列の要素数でない数で参照しているエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorWordReferenceArraySize;
        /// <summary>
        /// 間接参照を参照しているエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorIndirectReference;
        /// <summary>
        /// ブール型でないエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorNotBool;
        /// <summary>
        /// ジャンプ先が見つからないエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorNotExistJumpDestination;
        /// <summary>
        /// ジャンプラベル名が重複するエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorNotUniqueJumpLabel;
        /// <summary>
        /// ポインタに関するエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorInvalidPointer;
        /// <summary>
        /// 必須入力端子に入力が無いエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorNoInputForRequiredVariable;
        /// <summary>
        /// 引数に異なる型が入力されているエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorDifferentDataType;
        /// <summary>
        /// 未定義ファンクションエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorUndefinedPou;
        /// <summary>
        /// 異なるファンクションが定義されているエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorDifferentDefinedPou;
        /// <summary>
        /// この回路での出力が無効であることを表す値です。
        /// </summary>
        public static UInt32 ErrorInvalidMlibOutput;
        /// <summary>
        /// ビットの反転表記を用いているエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorBitInversion;
        /// <summary>
        /// グローバルなラベルを参照しているエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorGlobalLabelReference;
        /// <summary>
        /// 使用不能なPOUを参照しているエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorUnusablePou;
        /// <summary>
        /// データ型に対応するコードが見つからないエラーを表す値です。
        /// </summary>
        public static UInt32 ErrorSLibMilCodeNotFound_DataType;
        /// <summary>
        /// FBの型の不一致エラーを表すエラーコードです。
        /// </summary>
        public static UInt32 ErrorTypeMismatchFB;
        /// <summary>
        /// IN/OUT指定で使用不可なラベルを指定した場合のエラーを表すエラーコードです。 
        /// </summary>
        public static UInt32 ErrorTypeMismatchInOut;
        /// <summary>
        /// タグFBを使用できない場合のエラーを表すエラーコードです。 
        /// </summary>
        public static UInt32 ErrorCannotUseTagFb;
        /// <summary>
        /// 汎用プロセスFBを使用できない場合のエラーを表すエラーコードです。 
        /// </summary>
        public static UInt32 ErrorCannotUseGeneralProcessFb;
        /// <summary>
        /// タグアクセスFBでタグ型が一致しない場合のエラーを表すエラーコードです。
        /// </summary>
        public static UInt32 ErrorTagTypeMismatchUseTagAccessFb;
        /// <summary>
        /// タグデータ参照構造体を使用できない場合のエラーを表すエラーコードです。
        /// </summary>
        public static UInt32 ErrorCannotUseTagDataRefStructure;
        /// <summary>
        /// タグアクセスFBを使用できない場合のエラーを表すエラーコードです。
        /// </summary>
        public static UInt32 ErrorCannotUseTagAccessFb;
        /// <summary>
        /// タグFBの設定が存在しない場合のエラーを表すエラーコードです。
        /// </summary>
        public static UInt32 ErrorTagFbNotExistTagFbSetting;
        /// <summary>
        /// プロセスCPU以外でプロセス用FBを使用した場合のエラーを表すエラーコードです。
        /// </summary>
        public static UInt32 ErrorProcessFbUsedByNotProcessCpu;
        /// <summary>
        /// タグアクセスFBがローカルラベルでない場合のエラーを表すエラーコードです。
        /// </summary>
        public static UInt32 ErrorTagAccessFbNotAtLocalLabel;
        /// <summary>
        /// マクロ型FBとタグデータ参照構造体を接続した場合のエラーを表すエラーコードです。
        /// </summary>
        public static UInt32 ErrorConnectMacroFbAndTagDataRefStr;
        /// <summary>
        /// 配列要素を指定していない場合のエラーを表すエラーコードです。
        /// </summary>
        public static UInt32 ErrorNotSpecifyArrayElement;
        /// <summary>
        /// 書式が正しくない構文エラーを特定する値です。
        /// </summary>
        public static UInt32 SyntaxErrorInvalidFormat;
        /// <summary>
        /// 接続されていない構文エラーを特定する値です。
        /// </summary>
        public static UInt32 SyntaxErrorNotConnected;
        /// <summary>
        /// 一つの入力端子に複数の入力が行われていることを特定する値です。
        /// </summary>
        public static UInt32 SyntaxErrorMultipleInput;
        /// <summary>
        /// システムが対応していない構文であることを特定する値です。
        /// </summary>
        public static UInt32 SyntaxErrorNotSupportedSyntax;
        /// <summary>
        /// 一つの入力端子に複数の接続源が接続されている状態であることを特定する値です。
        /// </summary>
        public static UInt32 SyntaxErrorMultipleConnectionSource;
        /// <summary>
        /// 接続先が存在しない場合を特定する値です。
        /// </summary>
        public static UInt32 SyntaxErrorNoConnectionDestination;
        /// <summary>
        /// 接続元が存在しない場合を特定する値です。
        /// </summary>
        public static UInt32 SyntaxErrorNoConnectionSource;
        /// <summary>
        /// 同一のコネクタに接続していることを特定する値です。
        /// </summary>
        public static UInt32 SyntaxErrorSameConnector;
        /// <summary>
        /// 入出力を接続できない場合を特定する値です。
        /// </summary>
        public static UInt32 SyntaxErrorCannotConnectInOut;
        /// <summary>
        /// 遷移条件記述の遷移記号部品がネットワーク中に複数存在することを特定する値です。
        /// </summary>
        public static UInt32 ErrorMultipleTranInTransition;
        /// <summary>
        /// 遷移条件記述の遷移記号部品がネットワーク中に存在しないことを特定する値です。
        /// </summary>
        public static UInt32 ErrorNoTranInTransition;
        /// <summary>
        /// 遷移条件記述がネットワークを複数有していることを特定する値です。
        /// </summary>
        public static UInt32 ErrorMultipleNetworkInTransition;
        /// <summary>
        /// 遷移条件記述のネットワークに値変更命令が存在することを特定する値です。
        /// </summary>
        public static UInt32 ErrorValueChangeInTransition;
        /// <summary>
        /// 遷移条件記述のネットワークが遷移記号で終わっていないことを特定する値です。
        /// </summary>
        public static UInt32 ErrorNotFinishWithTranInTransition;
        /// <summary>
        /// 遷移条件記述の遷移記号の入力端子にブール値が指定されていないことを特定する値です。
        /// </summary>
        public static UInt32 ErrorNotSpecifyBooleanValueInTransition;
        /// <summary>
        /// 値の型が暗黙的に変換されていることを表す値です。
        /// </summary>
        public static UInt32 WarningImplicitConversion;

        /// <summary>
        /// Two codes from this overload differ only in error type and error number. errorNumber has
        /// to stay within 0x00–0xFF, because the shared encoder ORs it in without masking. A larger
        /// value would spill into the subcategory bits, and Decode would no longer return it
        /// intact.
        /// </summary>
        public static UInt32 Encode(ErrorCode.ErrorTypeDef errorType, UInt32 errorNumber)
        {
            // SubCategoryDef gives the value 15 to LadderEditorFrontEnd, StEditorFrontEnd,
            // FbdEditorFrontEnd and SfcEditorFrontEnd alike, so the encoded bits are the same
            // whichever of those names is passed. Only the module field (6, FbdEditor) marks these
            // codes as belonging to FBD.
            return FrontEndErrorCode.Encode(ErrorCode.ModuleDef.FbdEditor, errorType, ErrorCode.SubCategoryDef.LadderEditorFrontEnd, errorNumber);
        }
        /// <summary>
        /// Runs once, before the first access to any static member of this class, and each field
        /// reads 0 until then. The fields are writable statics rather than constants, so other code
        /// can reassign them and they cannot appear as switch case labels.
        /// </summary>
        static FbdFrontEndErrorCode()
        {
            // Zero cannot collide with any code built below, because each of those has Trans (1)
            // in the top nibble and is therefore at least 0x10000000.
            None = 0;
            // Numbers 0x10–0x1F form the first run. Within this class, only the error type and the
            // number vary between codes. A new entry therefore needs a number not yet used with
            // the same error type, or it would produce exactly the same code as an existing field.
            ErrorTypeMismatch = Encode(ErrorCode.ErrorTypeDef.Error, 0x10U);
            // Differs from ErrorTypeMismatch only in the low byte (0x11 instead of 0x10), so it
            // encodes to 0x11061F11, and a decoded ErrorCode shows the same module, type and
            // subcategory for both.
            ErrorTypeMismatchConstant = Encode(ErrorCode.ErrorTypeDef.Error, 0x11U);
            ErrorUnwritable = Encode(ErrorCode.ErrorTypeDef.Error, 0x12U);
            ErrorUnreadable = Encode(ErrorCode.ErrorTypeDef.Error, 0x13U);
            ErrorInvalidFormat = Encode(ErrorCode.ErrorTypeDef.Error, 0x14U);
            ErrorInvalidTypeSpecification = Encode(ErrorCode.ErrorTypeDef.Error, 0x15U);
            ErrorInvalidDataType = Encode(ErrorCode.ErrorTypeDef.Error, 0x16U);
            ErrorInvalidDimention = Encode(ErrorCode.ErrorTypeDef.Error, 0x17U);
            ErrorNotArray = Encode(ErrorCode.ErrorTypeDef.Error, 0x18U);
            ErrorInvalidIndex = Encode(ErrorCode.ErrorTypeDef.Error, 0x19U);
            ErrorInvalidTypeIndex = Encode(ErrorCode.ErrorTypeDef.Error, 0x1AU);
            ErrorNestArray = Encode(ErrorCode.ErrorTypeDef.Error, 0x1BU);
            ErrorAutoVarTypeMismatch = Encode(ErrorCode.ErrorTypeDef.Error, 0x1CU);
            ErrorFailedLabelRegistration = Encode(ErrorCode.ErrorTypeDef.Error, 0x1DU);
            ErrorClosedLoop = Encode(ErrorCode.ErrorTypeDef.Error, 0x1EU);
            // 0x1F gives 0x11061F1F. It is the last number in this run whose high nibble is 1.
            ErrorNumericLiteralOverflow = Encode(ErrorCode.ErrorTypeDef.Error, 0x1FU);

            // The next run uses 0x20–0x25, and 0x26–0x2F are not assigned anywhere in this
            // constructor.
            ErrorUnexpected = Encode(ErrorCode.ErrorTypeDef.Error, 0x20U);
            ErrorUnusableParts = Encode(ErrorCode.ErrorTypeDef.Error, 0x21U);
            ErrorCannotPutAnyParts = Encode(ErrorCode.ErrorTypeDef.Error, 0x22U);
            ErrorDuplicateParamater = Encode(ErrorCode.ErrorTypeDef.Error, 0x23U);
            ErrorTypeMismatchUsableCheckArgumentsOption = Encode(ErrorCode.ErrorTypeDef.Error, 0x24U);
            ErrorTypeMismatchConstantUsableCheckArgumentsOption = Encode(ErrorCode.ErrorTypeDef.Error, 0x25U);

            // 0x30–0x39. For example, ErrorDeviceSuffix encodes to 0x11061F30 and
            // ErrorIndirectReference to 0x11061F39.
            ErrorDeviceSuffix = Encode(ErrorCode.ErrorTypeDef.Error, 0x30U);
            ErrorNotCompositeType = Encode(ErrorCode.ErrorTypeDef.Error, 0x31U);
            ErrorUnusableMember = Encode(ErrorCode.ErrorTypeDef.Error, 0x32U);
            ErrorNotDefinedLabel = Encode(ErrorCode.ErrorTypeDef.Error, 0x33U);
            ErrorNotBitSpecification = Encode(ErrorCode.ErrorTypeDef.Error, 0x34U);
            ErrorInvalidBitSpecification = Encode(ErrorCode.ErrorTypeDef.Error, 0x35U);
            ErrorUnUsableDataType = Encode(ErrorCode.ErrorTypeDef.Error, 0x36U);
            ErrorWordReference = Encode(ErrorCode.ErrorTypeDef.Error, 0x37U);
            ErrorWordReferenceArraySize = Encode(ErrorCode.ErrorTypeDef.Error, 0x38U);
            ErrorIndirectReference = Encode(ErrorCode.ErrorTypeDef.Error, 0x39U);

            // 0x40–0x43, so ErrorInvalidPointer encodes to 0x11061F43.
            ErrorNotBool = Encode(ErrorCode.ErrorTypeDef.Error, 0x40U);
            ErrorNotExistJumpDestination = Encode(ErrorCode.ErrorTypeDef.Error, 0x41U);
            ErrorNotUniqueJumpLabel = Encode(ErrorCode.ErrorTypeDef.Error, 0x42U);
            ErrorInvalidPointer = Encode(ErrorCode.ErrorTypeDef.Error, 0x43U);

            // 0x50–0x58. After Decode, the ErrorCode hash is taken from ErrorNumber alone, so
            // ErrorUndefinedPou (0x52) hashes to 82 whatever the other fields hold.
            ErrorNoInputForRequiredVariable = Encode(ErrorCode.ErrorTypeDef.Error, 0x50U);
            ErrorDifferentDataType = Encode(ErrorCode.ErrorTypeDef.Error, 0x51U);
            ErrorUndefinedPou = Encode(ErrorCode.ErrorTypeDef.Error, 0x52U);
            ErrorDifferentDefinedPou = Encode(ErrorCode.ErrorTypeDef.Error, 0x53U);
            ErrorInvalidMlibOutput = Encode(ErrorCode.ErrorTypeDef.Error, 0x54U);
            ErrorBitInversion = Encode(ErrorCode.ErrorTypeDef.Error, 0x55U);
            ErrorGlobalLabelReference = Encode(ErrorCode.ErrorTypeDef.Error, 0x56U);
            ErrorUnusablePou = Encode(ErrorCode.ErrorTypeDef.Error, 0x57U);
            ErrorSLibMilCodeNotFound_DataType = Encode(ErrorCode.ErrorTypeDef.Error, 0x58U);

            // 0x60–0x6B, including hex digits above 9. For example, ErrorNotSpecifyArrayElement
            // with 0x6B encodes to 0x11061F6B.
            ErrorTypeMismatchFB = Encode(ErrorCode.ErrorTypeDef.Error, 0x60U);
            ErrorTypeMismatchInOut = Encode(ErrorCode.ErrorTypeDef.Error, 0x61U);
            ErrorCannotUseTagFb = Encode(ErrorCode.ErrorTypeDef.Error, 0x62U);
            ErrorCannotUseGeneralProcessFb = Encode(ErrorCode.ErrorTypeDef.Error, 0x63U);
            ErrorTagTypeMismatchUseTagAccessFb = Encode(ErrorCode.ErrorTypeDef.Error, 0x64U);
            ErrorCannotUseTagDataRefStructure = Encode(ErrorCode.ErrorTypeDef.Error, 0x65U);
            ErrorCannotUseTagAccessFb = Encode(ErrorCode.ErrorTypeDef.Error, 0x66U);
            ErrorTagFbNotExistTagFbSetting = Encode(ErrorCode.ErrorTypeDef.Error, 0x67U);
            ErrorProcessFbUsedByNotProcessCpu = Encode(ErrorCode.ErrorTypeDef.Error, 0x68U);
            ErrorTagAccessFbNotAtLocalLabel = Encode(ErrorCode.ErrorTypeDef.Error, 0x69U);
            ErrorConnectMacroFbAndTagDataRefStr = Encode(ErrorCode.ErrorTypeDef.Error, 0x6AU);
            ErrorNotSpecifyArrayElement = Encode(ErrorCode.ErrorTypeDef.Error, 0x6BU);

            // 0x70–0x78 hold the fields whose names start with SyntaxError. They are still built
            // with ErrorTypeDef.Error, so the type bits alone do not set them apart from the other
            // errors; only their number range does.
            SyntaxErrorInvalidFormat = Encode(ErrorCode.ErrorTypeDef.Error, 0x70U);
            SyntaxErrorNotConnected = Encode(ErrorCode.ErrorTypeDef.Error, 0x71U);
            SyntaxErrorMultipleInput = Encode(ErrorCode.ErrorTypeDef.Error, 0x72U);
            SyntaxErrorNotSupportedSyntax = Encode(ErrorCode.ErrorTypeDef.Error, 0x73U);
            SyntaxErrorMultipleConnectionSource = Encode(ErrorCode.ErrorTypeDef.Error, 0x74U);
            SyntaxErrorNoConnectionDestination = Encode(ErrorCode.ErrorTypeDef.Error, 0x75U);
            SyntaxErrorNoConnectionSource = Encode(ErrorCode.ErrorTypeDef.Error, 0x76U);
            SyntaxErrorSameConnector = Encode(ErrorCode.ErrorTypeDef.Error, 0x77U);
            SyntaxErrorCannotConnectInOut = Encode(ErrorCode.ErrorTypeDef.Error, 0x78U);

            // 0x80–0x85 hold the fields whose names end in InTransition. For example,
            // ErrorNotSpecifyBooleanValueInTransition encodes to 0x11061F85.
            ErrorMultipleTranInTransition = Encode(ErrorCode.ErrorTypeDef.Error, 0x80U);
            ErrorNoTranInTransition = Encode(ErrorCode.ErrorTypeDef.Error, 0x81U);
            ErrorMultipleNetworkInTransition = Encode(ErrorCode.ErrorTypeDef.Error, 0x82U);
            ErrorValueChangeInTransition = Encode(ErrorCode.ErrorTypeDef.Error, 0x83U);
            ErrorNotFinishWithTranInTransition = Encode(ErrorCode.ErrorTypeDef.Error, 0x84U);
            ErrorNotSpecifyBooleanValueInTransition = Encode(ErrorCode.ErrorTypeDef.Error, 0x85U);

            // This is the only code here built with ErrorTypeDef.Warning (2), which changes bits
            // 12–15 from 1 to 2: 0x11060000 | 0x2000 | 0xF00 | 0xD0 = 0x11062FD0. Because the type
            // field differs, the same number 0xD0 paired with Error would give a distinct code,
            // 0x11061FD0.
            WarningImplicitConversion = Encode(ErrorCode.ErrorTypeDef.Warning, 0xD0U);

        }
    }
}
