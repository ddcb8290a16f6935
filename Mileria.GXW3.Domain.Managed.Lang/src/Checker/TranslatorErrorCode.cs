/*
 * Encodes translator and serializer error codes. TranslatorErrorCode fixes function and timing and
 * defines the shared numbers 1 to 4. Each subclass binds one module and subcategory in a
 * two-argument Encode and builds its codes from it. All subclasses follow the same numbering (1
 * NoData, 2 InvalidFormat, 3 UnsupportedItem, 4 GlobalLabelReference), written as literals rather
 * than the base constants. Codes with the same name in different subclasses thus differ only in
 * module or subcategory. MiscSerializerErrorCode and LocationSerializerErrorCode define nothing
 * for 1, and only LadderSerializerErrorCode defines 4.
 */
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Domain.Managed.Lang.Checker
{
	/// <summary>
	/// トランスレータのエラークラスです。
	/// </summary>
	public class TranslatorErrorCode : ErrorCode
	{
		/// <summary>引き渡されたデータがないことを表します。</summary>
		public const uint NoDataErrorNumber = 1;
		/// <summary>引き渡されたデータの形式が間違っていることを表します。</summary>
		public const uint InvalidFormatErrorNumber = 2;
		/// <summary>アナライザの未対応エラーを表します。</summary>
		public const uint UnsupportedItemErrorNumber = 3;
		/// <summary>出力用コンバータの何れのラベル参照キーワードでもないことを表します。</summary>
		public const uint GlobalLabelReferenceErrorNumber = 4;

		/// <summary>
		/// エラー番号からエラーコードを生成する。
		/// </summary>
		/// <param name="errorType"></param>
		/// <param name="errorNumber"></param>
		/// <returns></returns>
		public static uint Encode(ErrorCode.ModuleDef moduleType, ErrorCode.ErrorTypeDef errorType, ErrorCode.SubCategoryDef subCategory, uint errorNumber)
		{
			// Calls through a subclass get module and subcategory filled in; calling this directly
			// requires all four, and the error number passes through unchanged.
			return ErrorCode.Encode(ErrorCode.FuncDef.Trans, ErrorCode.TimingDef.LangDepend, moduleType, errorType, subCategory, errorNumber);
		}
	}

	/// <summary>
	/// 雑シリアライザのエラークラスです。
	/// </summary>
	public class MiscSerializerErrorCode : TranslatorErrorCode
	{
		/// <summary>引き渡されたデータの形式が間違っていることを表します。</summary>
		public static uint InvalidFormat = Encode(ErrorCode.ErrorTypeDef.Error, 2);
		/// <summary>アナライザの未対応エラーを表します。</summary>
		public static uint UnsupportedItem = Encode(ErrorCode.ErrorTypeDef.Error, 3);

		/// <summary>
		/// エラー番号からエラーコードを生成する。
		/// </summary>
		/// <param name="errorType"></param>
		/// <param name="errorNumber"></param>
		/// <returns></returns>
		public static uint Encode(ErrorCode.ErrorTypeDef errorType, uint errorNumber)
		{
			// Common module with the CommonMiscSerializer subcategory; InvalidFormat and
			// UnsupportedItem use 2 and 3, matching InvalidFormatErrorNumber and
			// UnsupportedItemErrorNumber.
			return TranslatorErrorCode.Encode(ErrorCode.ModuleDef.Common, errorType, ErrorCode.SubCategoryDef.CommonMiscSerializer, errorNumber);
		}
	}

	/// <summary>
	/// ロケーションシリアライザのエラークラスです。
	/// </summary>
	public class LocationSerializerErrorCode : TranslatorErrorCode
	{
		/// <summary>引き渡されたデータの形式が間違っていることを表します。</summary>
		public static uint InvalidFormat = Encode(ErrorCode.ErrorTypeDef.Error, 2);
		/// <summary>アナライザの未対応エラーを表します。</summary>
		public static uint UnsupportedItem = Encode(ErrorCode.ErrorTypeDef.Error, 3);

		/// <summary>
		/// エラー番号からエラーコードを生成する。
		/// </summary>
		/// <param name="errorType"></param>
		/// <param name="errorNumber"></param>
		/// <returns></returns>
		public static uint Encode(ErrorCode.ErrorTypeDef errorType, uint errorNumber)
		{
			// Common module with the CommonLocationSerializer subcategory. The ladder, string and
			// Mil location serializer classes below each pass their own subcategory instead, so
			// equal numbers give different inputs.
			return TranslatorErrorCode.Encode(ErrorCode.ModuleDef.Common, errorType, ErrorCode.SubCategoryDef.CommonLocationSerializer, errorNumber);
		}
	}

	/// <summary>
	/// ラダーシリアライザのエラークラスです。
	/// </summary>
	public class LadderSerializerErrorCode : TranslatorErrorCode
	{
		/// <summary>引き渡されたデータがないことを表します。</summary>
		public static uint NoData = Encode(ErrorCode.ErrorTypeDef.Error, 1);
		/// <summary>引き渡されたデータの形式が間違っていることを表します。</summary>
		public static uint InvalidFormat = Encode(ErrorCode.ErrorTypeDef.Error, 2);
		/// <summary>アナライザの未対応エラーを表します。</summary>
		public static uint UnsupportedItem = Encode(ErrorCode.ErrorTypeDef.Error, 3);
		/// <summary>出力用コンバータの何れのラベル参照キーワードでもないことを表します。</summary>
		public static uint GlobalLabelReference = Encode(ErrorCode.ErrorTypeDef.Error, 4);

		/// <summary>
		/// エラー番号からエラーコードを生成する。
		/// </summary>
		/// <param name="errorType"></param>
		/// <param name="errorNumber"></param>
		/// <returns></returns>
		public static uint Encode(ErrorCode.ErrorTypeDef errorType, uint errorNumber)
		{
			// The only class here combining the LadderEditor module with the
			// LadderEditorSerializer subcategory. It is also the only one that defines number 4,
			// matching GlobalLabelReferenceErrorNumber.
			return TranslatorErrorCode.Encode(ErrorCode.ModuleDef.LadderEditor, errorType, ErrorCode.SubCategoryDef.LadderEditorSerializer, errorNumber);
		}
	}

	/// <summary>
	/// ミルシリアライザのエラークラスです。
	/// </summary>
	public class MilSerializerErrorCode : TranslatorErrorCode
	{
		/// <summary>引き渡されたデータがないことを表します。</summary>
		public static uint NoData = Encode(ErrorCode.ErrorTypeDef.Error, 1);
		/// <summary>引き渡されたデータの形式が間違っていることを表します。</summary>
		public static uint InvalidFormat = Encode(ErrorCode.ErrorTypeDef.Error, 2);
		/// <summary>アナライザの未対応エラーを表します。</summary>
		public static uint UnsupportedItem = Encode(ErrorCode.ErrorTypeDef.Error, 3);

		/// <summary>
		/// エラー番号からエラーコードを生成する。
		/// </summary>
		/// <param name="errorType"></param>
		/// <param name="errorNumber"></param>
		/// <returns></returns>
		public static uint Encode(ErrorCode.ErrorTypeDef errorType, uint errorNumber)
		{
			// CommonMilSerializer subcategory in the Common module; MilLocationSerializerErrorCode
			// uses CommonMilLocationSerializer, so their codes with the same number are told apart
			// by subcategory alone.
			return TranslatorErrorCode.Encode(ErrorCode.ModuleDef.Common, errorType, ErrorCode.SubCategoryDef.CommonMilSerializer, errorNumber);
		}
	}

	/// <summary>
	/// バックエンド入力文字列シリアライザのエラークラスです。
	/// </summary>
	public class BackEndInputStringSerializerErrorCode : TranslatorErrorCode
	{
		/// <summary>引き渡されたデータがないことを表します。</summary>
		public static uint NoData = Encode(ErrorCode.ErrorTypeDef.Error, 1);
		/// <summary>引き渡されたデータの形式が間違っていることを表します。</summary>
		public static uint InvalidFormat = Encode(ErrorCode.ErrorTypeDef.Error, 2);
		/// <summary>アナライザの未対応エラーを表します。</summary>
		public static uint UnsupportedItem = Encode(ErrorCode.ErrorTypeDef.Error, 3);

		/// <summary>
		/// エラー番号からエラーコードを生成する。
		/// </summary>
		/// <param name="errorType"></param>
		/// <param name="errorNumber"></param>
		/// <returns></returns>
		public static uint Encode(ErrorCode.ErrorTypeDef errorType, uint errorNumber)
		{
			// Common module with the CommonBackEndInputStringSerializer subcategory; numbers 1 to
			// 3 match the base class constants.
			return TranslatorErrorCode.Encode(ErrorCode.ModuleDef.Common, errorType, ErrorCode.SubCategoryDef.CommonBackEndInputStringSerializer, errorNumber);
		}
	}

	/// <summary>
	/// ラダーロケーションシリアライザのエラークラスです。
	/// </summary>
	public class LadderLocationSerializerErrorCode : TranslatorErrorCode
	{
		/// <summary>引き渡されたデータがないことを表します。</summary>
		public static uint NoData = Encode(ErrorCode.ErrorTypeDef.Error, 1);
		/// <summary>引き渡されたデータの形式が間違っていることを表します。</summary>
		public static uint InvalidFormat = Encode(ErrorCode.ErrorTypeDef.Error, 2);
		/// <summary>アナライザの未対応エラーを表します。</summary>
		public static uint UnsupportedItem = Encode(ErrorCode.ErrorTypeDef.Error, 3);

		/// <summary>
		/// エラー番号からエラーコードを生成する。
		/// </summary>
		/// <param name="errorType"></param>
		/// <param name="errorNumber"></param>
		/// <returns></returns>
		public static uint Encode(ErrorCode.ErrorTypeDef errorType, uint errorNumber)
		{
			// LadderEditor module with the LadderEditorLocationSerializer subcategory.
			// StLocationSerializerErrorCode passes the same subcategory, so the two classes differ
			// only in module.
			return TranslatorErrorCode.Encode(ErrorCode.ModuleDef.LadderEditor, errorType, ErrorCode.SubCategoryDef.LadderEditorLocationSerializer, errorNumber);
		}
	}

	/// <summary>
	/// 文字列ロケーションシリアライザのエラークラスです。
	/// </summary>
	public class StringLocationSerializerErrorCode : TranslatorErrorCode
	{
		/// <summary>引き渡されたデータがないことを表します。</summary>
		public static uint NoData = Encode(ErrorCode.ErrorTypeDef.Error, 1);
		/// <summary>引き渡されたデータの形式が間違っていることを表します。</summary>
		public static uint InvalidFormat = Encode(ErrorCode.ErrorTypeDef.Error, 2);
		/// <summary>アナライザの未対応エラーを表します。</summary>
		public static uint UnsupportedItem = Encode(ErrorCode.ErrorTypeDef.Error, 3);

		/// <summary>
		/// エラー番号からエラーコードを生成する。
		/// </summary>
		/// <param name="errorType"></param>
		/// <param name="errorNumber"></param>
		/// <returns></returns>
		public static uint Encode(ErrorCode.ErrorTypeDef errorType, uint errorNumber)
		{
			// Common module with the CommonStringLocationSerializer subcategory; NoData uses 1,
			// the value of NoDataErrorNumber.
			return TranslatorErrorCode.Encode(ErrorCode.ModuleDef.Common, errorType, ErrorCode.SubCategoryDef.CommonStringLocationSerializer, errorNumber);
		}
	}

	/// <summary>
	/// ST ロケーションシリアライザのエラークラスです。
	/// </summary>
	public class StLocationSerializerErrorCode : TranslatorErrorCode
	{
		/// <summary>引き渡されたデータがないことを表します。</summary>
		public static uint NoData = Encode(ErrorCode.ErrorTypeDef.Error, 1);
		/// <summary>引き渡されたデータの形式が間違っていることを表します。</summary>
		public static uint InvalidFormat = Encode(ErrorCode.ErrorTypeDef.Error, 2);
		/// <summary>アナライザの未対応エラーを表します。</summary>
		public static uint UnsupportedItem = Encode(ErrorCode.ErrorTypeDef.Error, 3);

		/// <summary>
		/// エラー番号からエラーコードを生成する。
		/// </summary>
		/// <param name="errorType"></param>
		/// <param name="errorNumber"></param>
		/// <returns></returns>
		public static uint Encode(ErrorCode.ErrorTypeDef errorType, uint errorNumber)
		{
			// StEditor module with the LadderEditorLocationSerializer subcategory, which
			// LadderLocationSerializerErrorCode also uses. A code here and one there with the same
			// type and number differ only in the module field.
			return TranslatorErrorCode.Encode(ErrorCode.ModuleDef.StEditor, errorType, ErrorCode.SubCategoryDef.LadderEditorLocationSerializer, errorNumber);
		}
	}


	/// <summary>
	/// ミルロケーションシリアライザのエラークラスです。
	/// </summary>
	public class MilLocationSerializerErrorCode : TranslatorErrorCode
	{
		/// <summary>引き渡されたデータがないことを表します。</summary>
		public static uint NoData = Encode(ErrorCode.ErrorTypeDef.Error, 1);
		/// <summary>引き渡されたデータの形式が間違っていることを表します。</summary>
		public static uint InvalidFormat = Encode(ErrorCode.ErrorTypeDef.Error, 2);
		/// <summary>アナライザの未対応エラーを表します。</summary>
		public static uint UnsupportedItem = Encode(ErrorCode.ErrorTypeDef.Error, 3);

		/// <summary>
		/// エラー番号からエラーコードを生成する。
		/// </summary>
		/// <param name="errorType"></param>
		/// <param name="errorNumber"></param>
		/// <returns></returns>
		public static uint Encode(ErrorCode.ErrorTypeDef errorType, uint errorNumber)
		{
			// Common module with the CommonMilLocationSerializer subcategory; numbers 1 to 3 as in
			// the base constants.
			return TranslatorErrorCode.Encode(ErrorCode.ModuleDef.Common, errorType, ErrorCode.SubCategoryDef.CommonMilLocationSerializer, errorNumber);
		}
	}

	/// <summary>
	/// ラダーロケーショントランスレータのエラークラスです。
	/// </summary>
	public class LadderLocationTranslatorErrorCode : TranslatorErrorCode
	{
		/// <summary>引き渡されたデータがないことを表します。</summary>
		public static uint NoData = Encode(ErrorCode.ErrorTypeDef.Error, 1);
		/// <summary>引き渡されたデータの形式が間違っていることを表します。</summary>
		public static uint InvalidFormat = Encode(ErrorCode.ErrorTypeDef.Error, 2);
		/// <summary>アナライザの未対応エラーを表します。</summary>
		public static uint UnsupportedItem = Encode(ErrorCode.ErrorTypeDef.Error, 3);

		/// <summary>
		/// エラー番号からエラーコードを生成する。
		/// </summary>
		/// <param name="errorType"></param>
		/// <param name="errorNumber"></param>
		/// <returns></returns>
		public static uint Encode(ErrorCode.ErrorTypeDef errorType, uint errorNumber)
		{
			// LadderEditor module like the ladder serializers, but its own
			// LadderEditorLocationTranslator subcategory keeps its numbers 1 to 3 apart from
			// theirs.
			return TranslatorErrorCode.Encode(ErrorCode.ModuleDef.LadderEditor, errorType, ErrorCode.SubCategoryDef.LadderEditorLocationTranslator, errorNumber);
		}
	}
}
