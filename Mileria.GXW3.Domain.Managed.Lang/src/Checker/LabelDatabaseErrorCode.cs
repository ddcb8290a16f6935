/*
 * Holds the label database's error number and the matching encoded code, built as an error in the
 * Common module under the CommonLabelDatabase subcategory.
 */
namespace Mileria.GXW3.Domain.Managed.Lang.Checker
{
	/// <summary>
	/// ラベルデータベースのエラークラスです。
	/// </summary>
	public class LabelDatabaseErrorCode : ErrorCode
	{
		/// <summary>不正なラベル情報を設定しようとしたことを表します。</summary>
		public const uint InvalidInfoErrorNumber = 1;

		/// <summary>不正なラベル情報を設定しようとしたことを表します。</summary>
		public static uint InvalidInfo = Encode(ErrorCode.ErrorTypeDef.Error, 1);


		/// <summary>
		/// エラー番号からエラーコードを生成する。
		/// </summary>
		/// <param name="errorType"></param>
		/// <param name="errorNumber"></param>
		/// <returns></returns>
		public static uint Encode(ErrorCode.ErrorTypeDef errorType, uint errorNumber)
		{
			// InvalidInfo passes the literal 1 instead of InvalidInfoErrorNumber, so the two have
			// to be kept equal by hand.
			return ErrorCode.Encode(ErrorCode.FuncDef.Trans, ErrorCode.TimingDef.LangDepend, ErrorCode.ModuleDef.Common, errorType, ErrorCode.SubCategoryDef.CommonLabelDatabase, errorNumber);
		}
	}
}
