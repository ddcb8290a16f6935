/*
 * Defines codes for the storage parts. StorageErrorCode holds the shared numbers and an Encode
 * that fixes function and timing, and each subclass fixes module and subcategory in its own
 * two-argument Encode. BlockStorageErrorCode goes through the base Encode, while
 * MilStorageErrorCode calls ErrorCode.Encode directly with the same fixed Trans function and
 * LangDepend timing.
 */
namespace Mileria.GXW3.Domain.Managed.Lang.Checker
{
	/// <summary>
	/// 記憶部のエラークラスです。
	/// </summary>
	public class StorageErrorCode : ErrorCode
	{
		/// <summary>特定の記憶部の更新エラーを表します。</summary>
		public const uint UpdateErrorNumber = 1;
		/// <summary>ブロック転送における再実行バッファの崩壊を検知したことを表します。</summary>
		public const uint RedoBufferCollapsedErrorNumber = 2;

		/// <summary>
		/// エラー番号からエラーコードを生成する。
		/// </summary>
		/// <param name="errorType"></param>
		/// <param name="errorNumber"></param>
		/// <returns></returns>
		public static uint Encode(ErrorCode.ModuleDef moduleType, ErrorCode.ErrorTypeDef errorType, ErrorCode.SubCategoryDef subCategory, uint errorNumber)
		{
			// Subclasses supply module and subcategory; a direct caller must pass all four
			// arguments.
			return ErrorCode.Encode(ErrorCode.FuncDef.Trans, ErrorCode.TimingDef.LangDepend, moduleType, errorType, subCategory, errorNumber);
		}
	}

	/// <summary>
	/// ブロック記憶部のエラークラスです。
	/// </summary>
	public class BlockStorageErrorCode : StorageErrorCode
	{
		/// <summary>ブロック転送における再実行バッファの崩壊を検知したことを表します。</summary>
		public static uint RedoBufferCollapsed = Encode(ErrorCode.ErrorTypeDef.Error, 2);


		/// <summary>
		/// エラー番号からエラーコードを生成する。
		/// </summary>
		/// <param name="errorType"></param>
		/// <param name="errorNumber"></param>
		/// <returns></returns>
		public static uint Encode(ErrorCode.ErrorTypeDef errorType, uint errorNumber)
		{
			// RedoBufferCollapsed passes the literal 2, the same value as the inherited
			// RedoBufferCollapsedErrorNumber, so the two must be edited together.
			return StorageErrorCode.Encode(ErrorCode.ModuleDef.Common, errorType, ErrorCode.SubCategoryDef.CommonBlockStorage, errorNumber);
		}
	}

	/// <summary>
	/// MIL記憶部のエラークラスです。
	/// </summary>
	public class MilStorageErrorCode : StorageErrorCode
	{
		/// <summary>MIL記憶部の更新エラーを表します。</summary>
		public static uint UpdateErrorCode = Encode(ErrorCode.ErrorTypeDef.Error, UpdateErrorNumber);

		/// <summary>
		/// エラー番号からエラーコードを生成する。
		/// </summary>
		/// <param name="errorType"></param>
		/// <param name="errorNumber"></param>
		/// <returns></returns>
		public static uint Encode(ErrorCode.ErrorTypeDef errorType, uint errorNumber)
		{
			// Gives the same inputs as StorageErrorCode.Encode would with the Common module and
			// CommonMilStorage subcategory; UpdateErrorCode uses the inherited UpdateErrorNumber,
			// 1.
			return ErrorCode.Encode(ErrorCode.FuncDef.Trans, ErrorCode.TimingDef.LangDepend, ErrorCode.ModuleDef.Common, errorType, ErrorCode.SubCategoryDef.CommonMilStorage, errorNumber);
		}
	}
}
