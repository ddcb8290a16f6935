/*
 * Holds the ladder editor's front-end codes, almost all produced by Encode from an error type and
 * a number and routed through FrontEndErrorCode.Encode with the LadderEditor module and
 * LadderEditorFrontEnd subcategory. Errors and warnings form two separate series. Errors use
 * numbers from 1 to 61 plus 255, each at most once, and warnings use 1 to 5, so a pair such as
 * error 3 and warning 3 is told apart only by the type. ErrorWordReference and
 * ErrorWordReferenceArraySize are fixed hexadecimal literals rather than Encode results, so a
 * change to the encoding does not reach them.
 */
namespace Mileria.GXW3.Domain.Managed.Lang.Checker
{
	/// <summary>
	/// ラダー前段エラーコード
	/// </summary>
	public class LadderFrontEndErrorCode : FrontEndErrorCode
	{
		/// <summary>処理不能</summary>
		public static uint NotAcceptable = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 1);
		/// <summary>配置場所ルール違反</summary>
		public static uint IllegularLocation = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 2);
		/// <summary>参照ラベル未定義</summary>
		public static uint UndefinedLabel = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 3);
		/// <summary>形式エラー</summary>
		public static uint FormatError = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 4);
		/// <summary>字数オーバー</summary>
		public static uint TooLong = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 5);
		/// <summary>定数への書き込みエラー</summary>
		public static uint ConstWriteError = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 6);

		/// <summary>
		/// Errors 7 to 9 continue after ConstWriteError's 6. Each error number must stay unique in
		/// this class, since Encode varies only type and number.
		/// </summary>
		public static uint OutError = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 7);
		public static uint InError = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 8);
		public static uint NoData = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 9);
		/// <summary>ラベル未定義がある</summary>
		public static uint NotExistLabel = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 10);
		/// <summary>安全プログラムからIST中にPOU呼出はできない</summary>
		public static uint SafetyPouUsedIST = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 11);
		/// <summary>通常プログラムからIST中にPOU呼出はできない</summary>
		public static uint SFCPouUsedIST = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 12);
		/// <summary>遷移記述中にファンクションブロックが使われている</summary>
		public static uint SfcTransitionUsedFB = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 14);
		/// <summary>ブロック数が最大数を超えている</summary>
		public static uint SfcTransitionBlockCountOver = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 15);
		/// <summary>ステップ入力位置にポインタが使われている</summary>
		public static uint SfcUsedPointer = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 16);
		/// <summary>ファンクションブロックが使われていない</summary>
		public static uint SfcNotUsedFB = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 17);
		/// <summary>遷移指示が使われていない</summary>
		public static uint SfcNotUsedTransition = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 18);
		/// <summary>ステップが使われていない</summary>
		public static uint SfcNotUsedAction = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 19);
		/// <summary>
		/// Error 20; number 13 is skipped between SFCPouUsedIST's 12 and SfcTransitionUsedFB's 14.
		/// </summary>
		public static uint NomalNotUsedOperator = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 20);
		/// <summary>遷移記述中にファンクションが使われている</summary>
		public static uint SfcTransitionUsedFUN = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 21);
		/// <summary>
		/// Error 22; CalcResUsedPosErrMXR uses error 61 and CalcResUsedPosWarning uses warning 1,
		/// so each of these three fields carries a separate code.
		/// </summary>
		public static uint CalcResUsedPosErr = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 22);
		public static uint BrokenGridErr = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 23);
		/// <summary>
		/// Error numbers jump from 23 to 25 here and are not declared in ascending order further
		/// down (33 comes before 32). When adding a code, search the whole class for the number
		/// rather than taking the next one after the previous field.
		/// </summary>
		public static uint InOutTypeErr = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 25);
		/// <summary>添え字の数が合ってない</summary>
		public static uint InOutArraySizeErr = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 33);
		/// <summary>入力引数の型が配列と通常で不整合、あるいは出力引数に接続した仮引数が配列型である（本来ブロック呼出しをしてはいけない）</summary>
		public static uint InOutArrayTypeErr = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 32);
		/// <summary>
		/// 34 and 35 continue after 32 and 33; 38, 36 and 37 then appear out of order in the lines
		/// that follow.
		/// </summary>
		public static uint InArgNotExistsErr = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 34);
		public static uint InOutInArgConnectErr = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 35);
		public static uint InOutError = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 38);
		/// <summary>
		/// A warning with number 3, so it is distinguished from the error UndefinedLabel, also
		/// number 3, only by the error type passed to Encode.
		/// </summary>
		public static uint InOutWarning = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Warning, 3);
		public static uint UnusableFunFbErr = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 36);
		/// <summary>
		/// Errors 43 to 47 follow after a gap; 39 to 42 are not used in this class.
		/// </summary>
		public static uint ErrorTypeMismatchFB = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 43);
		public static uint NotConnectOperatorAndLeftbar = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 44);
		public static uint ConnectOperatorAndLeftbar = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 45);
		public static uint FBNotUsedOperator = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 46);
		public static uint NotConnectConLesAndLeftbar = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 47);
		/// <summary>
		/// Number 255 stands apart from the range 1 to 61 used by every other error in this class.
		/// </summary>
		public static uint TranslationFatalError = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 255);
		/// <summary>ワード参照の禁止</summary>
		public static uint ErrorWordReference = (uint)0x110E1A52;
		/// <summary>ワード参照および配列要素数オーバーの禁止</summary>
		public static uint ErrorWordReferenceArraySize = (uint)0x110E1A53;
		/// <summary>使用可チェック、引数型チェック、FB呼出し出力箇所の禁止、ENCNDの通過警告</summary>
		public static uint UsableArgCheckInOutTypeErr = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 37);
		/// <summary>演算結果使用禁止箇所警告</summary>
		public static uint CalcResUsedPosWarning = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Warning, 1);
		/// <summary>FB入力変数で受け入れ不可な場合</summary>
		public static uint NotAcceptableInputVariableInFBError = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 48);
		/// <summary>
		/// 49 to 51 continue after NotAcceptableInputVariableInFBError's 48.
		/// </summary>
		public static uint NotFoundFbFun = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 49);
		public static uint FbFunInOutDiff = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 50);
		public static uint FbFunParmDeviceErr = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 51);
		/// <summary>フェーズ重複</summary>
		public static uint DuplicationPHASE = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 52);
		/// <summary>フェーズ記述が結線とつながっていない</summary>
		public static uint ConnectPHASEConLesAndLeftbar = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 53);
		/// <summary>フェーズ記述と結線がORになっている</summary>
		public static uint OrPHASE = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 54);
		/// <summary>
		/// 55 and 56 follow OrPHASE's 54; NotPHASEConnectEN takes 57.
		/// </summary>
		public static uint NoPHASEOption = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 55);
		public static uint UseInFbFunProgram = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 56);
        /// <summary>フェーズNOがENと接続していない</summary>
        public static uint NotPHASEConnectEN = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 57);
		/// <summary>添え字式の省略禁止の配列に添え字式が無い場合（フェーズ中でのみ判定）</summary>
		public static uint NotSpecifyArrayElement = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 58);
		/// <summary>配列添え字指定場所に数値リテラル 及び 配列の場合</summary>
		public static uint NotArrayType = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 59);
		/// <summary>添え字式：多次元配列に対し、添え字式の数が型宣言中の配列の次元仕様と異なる場合</summary>
		public static uint InvalidDimention = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 60);
		/// <summary>
		/// Warnings 2, 4 and 5 here, with 1 and 3 above, make up the warning series 1 to 5.
		/// </summary>
		public static uint NotPairPHASE = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Warning, 2);
		public static uint ArgTypeWarning = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Warning, 4);
		public static uint ENOutArgCoilAndInstruction = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Warning, 5);
		/// <summary>
		/// Error 61 is the highest number below 255 in this class. Error numbers 13, 24, 26 to 31
		/// and 39 to 42 are currently unused, as is any warning number above 5.
		/// </summary>
		public static uint CalcResUsedPosErrMXR = (uint)LadderFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error , 61);

		/// <summary>
		/// エラー番号からエラーコードを生成する。
		/// </summary>
		/// <param name="errorType"></param>
		/// <param name="errorNumber"></param>
		/// <returns></returns>
		public static new uint Encode(ErrorCode.ErrorTypeDef errorType, uint errorNumber)
		{
			// Passes the LadderEditor module and LadderEditorFrontEnd subcategory to
			// FrontEndErrorCode.Encode, with the type and number unchanged. Declared with new so
			// that calls made through this class use this module and subcategory instead of any
			// inherited Encode taking the same two arguments.
			return FrontEndErrorCode.Encode(ErrorCode.ModuleDef.LadderEditor, errorType, ErrorCode.SubCategoryDef.LadderEditorFrontEnd, errorNumber);
		}
	}
}
