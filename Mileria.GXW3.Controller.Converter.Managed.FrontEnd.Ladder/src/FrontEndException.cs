using System;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Lang.Checker;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder
{
	/// <summary>
	/// フロントエンド例外クラス
	/// </summary>
	[Serializable]
	public class FrontEndException : CommonException
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FrontEndException()
			: base(0)
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="errorCode">エラーコード</param>
		public FrontEndException(uint errorCode)
			: base(errorCode)
		{
		}
	}

	/// <summary>
	/// 変換致命的エラー例外クラス
	/// </summary>
	[Serializable]
	public class TranslationFatalErrorException : FrontEndException
	{
		/// <summary>
		/// 結果
		/// </summary>
		public IResultSet Results { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="results">結果</param>
		public TranslationFatalErrorException(IResultSet results)
			: base(LadderFrontEndErrorCode.TranslationFatalError)
		{
			// The checker's result set rides on the exception so the caller can report the errors
			// it found; it is stored as given, so a null result set stays null.
			Results = results;
		}
	}
}
