/*
 * Defines the packed uint error codes that the common checker reports, each built once in a static
 * field initializer by passing an error type and a number to Encode. Encode fixes the other fields
 * of ErrorCode.Encode to the Trans function, LangDepend timing, Common module and CommonChecker
 * subcategory. Errors and warnings may reuse a number: 224 is both NumberOfArgErr and
 * DiffArgTypeRange, and 54 is both DummyDeviceError and DummyDeviceWarning. Within each of those
 * pairs, only the error type passed to Encode differs. Result can turn any of these values back
 * into an ErrorCode through ErrorCode.Decode.
 */
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Domain.Managed.Lang.Checker
{
	/// <summary>
	/// 前段エラーコードクラスです。
	/// </summary>
	public class CheckerErrorCode : ErrorCode
	{
		/// <summary>致命的な例外が発生したことを表します。</summary>
		public static uint FatalException = Encode(ErrorCode.ErrorTypeDef.Error, 1);
		/// <summary>被演算数の型が演算が許されない型です。（MXRの1番目の入力部が配列型）</summary>
		public static uint ArgTypeErr = Encode(ErrorCode.ErrorTypeDef.Error, 87);
		/// <summary>ラベルが見つからないことを表します。</summary>
		public static uint UndefinedLabel = Encode(ErrorCode.ErrorTypeDef.Error, 108);
		/// <summary>配列型が参照されていないことを表します。</summary>
		public static uint NotArrayType = Encode(ErrorCode.ErrorTypeDef.Error, 15);
		/// <summary>配列の次元が一致していないことを表します。</summary>
		public static uint ArrayDimErr = Encode(ErrorCode.ErrorTypeDef.Error, 16);
		/// <summary>配列添え字の型が組み込み定数型でない</summary>
		public static uint ArrayIndexTypeErr = Encode(ErrorCode.ErrorTypeDef.Error, 61);
		/// <summary>配列の添字が小さいことを表します。</summary>
		public static uint ArrayIndexSmall = Encode(ErrorCode.ErrorTypeDef.Error, 13);
		/// <summary>配列の添字が大きいことを表します。</summary>
		public static uint ArrayIndexLarge = Encode(ErrorCode.ErrorTypeDef.Error, 14);
		/// <summary>配列参照のリテラルの文字数が配列の要素数と合わないことを表します。型をANY_STRING、要素数4最大文字数10の配列に対し''という指定をすると、空文字列が5つ指定されているというエラーとなる。</summary>
		public static uint ArrayDiffStrLength = Encode(ErrorCode.ErrorTypeDef.Error, 36);
		/// <summary>桁数が多いことを表します。</summary>
		public static uint DigitNumErr = Encode(ErrorCode.ErrorTypeDef.Warning, 9);
		/// <summary>
		/// エラー番号 224 パラメータ数が指定されていない。
		/// </summary>
		public static uint NumberOfArgErr = Encode(ErrorCode.ErrorTypeDef.Error, 224);

		/// <summary>
		/// 異種型混在警告(初期値：エラー番号 224)
		/// </summary>
		public static uint DiffArgTypeRange = Encode(ErrorCode.ErrorTypeDef.Warning, 224);
		/// <summary>配列型で次元数が足りないことを表します。</summary>
		public static uint FewNumArrayDim = Encode(ErrorCode.ErrorTypeDef.Error, 226);

		/// <summary>ビット列の桁数が不正なことを表します。</summary>
		public static uint BitArrayDigitErr = Encode(ErrorCode.ErrorTypeDef.Error, 111);
		/// <summary>構造体の要素アクセス出来ない参照を参照しようとしています</summary>
		public static uint MemberAccessErr = Encode(ErrorCode.ErrorTypeDef.Error, 50);

		/// <summary>安全側標準出力ラベルを他POUから使用しようとした場合のエラー</summary>
		public static uint SafetyGlobalLabelFromNormalProgramErr = Encode(ErrorCode.ErrorTypeDef.Error, 51);
		/// <summary>通常系標準出力ラベルを安全系POUから使用しようとした場合のエラー</summary>
		public static uint NormalGlobalLabelFromSafetyProgramErr = Encode(ErrorCode.ErrorTypeDef.Error, 52);
		/// <summary>アンラップ可能な状態ポインタを標準ラベルで指定したエラー</summary>
		public static uint GlobalPointerLabelForFunctionBlockErr = Encode(ErrorCode.ErrorTypeDef.Error, 53);
		/// <summary>ダミー指定を警告で通知する</summary>
		public static uint DummyDeviceWarning = Encode(ErrorCode.ErrorTypeDef.Warning, 54);
		/// <summary>ダミー指定をエラーで通知する</summary>
		public static uint DummyDeviceError = Encode(ErrorCode.ErrorTypeDef.Error, 54);

		/// <summary>
		/// 使用可チェック、引数型チェックのエラーを表します。
		/// </summary>
		public static uint UsableArgCheckArgTypeErr = Encode(ErrorCode.ErrorTypeDef.Error, 88);
		
		/// <summary>
		/// エラー番号からエラーコードを生成する。
		/// </summary>
		/// <param name="errorType"></param>
		/// <param name="errorNumber"></param>
		/// <returns></returns>
		public static uint Encode(ErrorCode.ErrorTypeDef errorType, uint errorNumber)
		{
			// Only the error type and number vary from field to field here, so two fields of this
			// class receive identical inputs only when both their type and their number match.
			// When adding a code, check the existing numbers for the chosen type first.
			return ErrorCode.Encode(ErrorCode.FuncDef.Trans, ErrorCode.TimingDef.LangDepend, ErrorCode.ModuleDef.Common, errorType, ErrorCode.SubCategoryDef.CommonChecker, errorNumber);
		}

		/// <summary>
		/// Compile-time constant equal to the number given to FatalException above; the field
		/// passes the literal 1 rather than this constant, so the two agree only as long as both
		/// are edited together.
		/// </summary>
		public const uint FatalExceptionErrorNumber = 1;
	}

}
