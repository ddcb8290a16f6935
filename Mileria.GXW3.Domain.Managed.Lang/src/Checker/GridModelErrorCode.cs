/*
 * Builds the ladder grid model's four error codes from the numbered constants below, each encoded
 * as an error with the LadderEditor module and LadderEditorGridModel subcategory.
 */
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Domain.Managed.Lang.Checker
{
	/// <summary>
	/// ラダーGridモデルのエラーコードクラスです。
	/// </summary>
	public class GridModelErrorCode : ErrorCode
	{
		/// <summary>
		/// These are int constants while Encode takes uint; they compile because a constant int
		/// that fits converts implicitly, so a negative value here would be a compile error.
		/// </summary>
		public const int PointerRequiredErrorNumber = 1;
		public const int CantPutVerticalLineErrorNumber = 2;
		public const int CantPutCellErrorNumber = 3;
		public const int PouDefNotFoundNumber = 4;

		/// <summary>
		/// Each code is built from its number constant, so the number and the encoded code stay in
		/// step.
		/// </summary>
		public static uint PointerRequired = Encode(ErrorCode.ErrorTypeDef.Error, PointerRequiredErrorNumber);
		public static uint CantPutVerticalLineException = Encode(ErrorCode.ErrorTypeDef.Error, CantPutVerticalLineErrorNumber);
		public static uint CantPutCellException = Encode(ErrorCode.ErrorTypeDef.Error, CantPutCellErrorNumber);
		public static uint PouDefNotFoundException = Encode(ErrorCode.ErrorTypeDef.Error, PouDefNotFoundNumber);

		/// <summary>
		/// エラー番号からエラーコードを生成する。
		/// </summary>
		/// <param name="errorType"></param>
		/// <param name="errorNumber"></param>
		/// <returns></returns>
		public static uint Encode(ErrorCode.ErrorTypeDef errorType, uint errorNumber)
		{
			// Same function and timing as the checker codes, but the LadderEditor module and
			// LadderEditorGridModel subcategory, so number 1 here is encoded from different inputs
			// than CheckerErrorCode's number 1.
			return ErrorCode.Encode(ErrorCode.FuncDef.Trans, ErrorCode.TimingDef.LangDepend, ErrorCode.ModuleDef.LadderEditor, errorType, ErrorCode.SubCategoryDef.LadderEditorGridModel, errorNumber);
		}
	}
}
