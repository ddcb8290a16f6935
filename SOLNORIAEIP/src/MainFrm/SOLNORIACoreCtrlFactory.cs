/*
 * Picks and builds the core control for one run from the parsed command line. Create asks
 * GetProtocol for a protocol name: the command line's protocol option, or, when that is empty, the
 * executable's file name with every "SOLNORIA" removed ("SOLNORIAEIP_REFRESHCONFIG.exe" gives
 * "EIP_REFRESHCONFIG"). That name is then looked up among the two protocol constants, and only the
 * matching constructor runs. Any miss or failure returns SYSTEM_ERROR with a null core control.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Protocol.EIP;

namespace Mileria.SOLNORIA.MainFrm
{
	/// <summary>
	/// MNCコアコントロールファクトリクラス
	/// </summary>
	internal class SOLNORIACoreCtrlFactory
	{
		#region private static readonly members

		/// <summary>
		/// アプリケーションファイル名共通部名称
		/// </summary>
		private static readonly string APPLICATION_FILENAME_COMMON_PART									= "SOLNORIA";

		#endregion

		#region public members

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SOLNORIACoreCtrlFactory()
		{
			// 処理無し
		}

		/// <summary>
		/// モジュールフォーム生成処理
		/// </summary>
		/// <param name="cCommandLine">コマンドラインオブジェクト</param>
		/// <param name="cCoreCtrl">コアコントロール</param>
		/// <returns>処理結果コード</returns>
		public uint Create( SOLNORIACommandLine cCommandLine, out SOLNORIACoreCtrl cCoreCtrl )
		{
			// The out value is set before anything can fail, so every error return leaves the
			// caller with null, which its cleanup checks before calling Terminate.
			cCoreCtrl								= null;												// 初期化代入する

			uint				iRet				= SOLNORIAReturnCode.SUCCESS;							// 処理結果

			try
			{
				if( null == cCommandLine )
				{
					return SOLNORIAReturnCode.INVALID_ARGS;												// 処理結果へエラーを返す
				}

				string				strProtocol		= string.Empty;										// プロトコル名

				// プロトコルを取得
				iRet		= GetProtocol( cCommandLine, out strProtocol );
				// Any failure from GetProtocol, including its INVALID_ARGS, reaches the caller as
				// SYSTEM_ERROR.
				if( SOLNORIAReturnCode.SUCCESS != iRet )
				{
					return SOLNORIAReturnCode.SYSTEM_ERROR;													// 処理結果へエラーを返す
				}

				// プロトコル名に対応するコアコントロールを生成する
				Dictionary< string , System.Func< SOLNORIACoreCtrl > >					objDictionary				= new Dictionary< string , System.Func< SOLNORIACoreCtrl > >();

				// The entries hold delegates rather than instances, so neither core control is
				// constructed until its key matches; the map is rebuilt on every call.
				objDictionary.Add( SOLNORIAProtocol.PROTOCOL_EIP					, new System.Func< SOLNORIACoreCtrl >( () => { return new MILALIACoreCtrl( cCommandLine ); } ) );
				objDictionary.Add( SOLNORIAProtocol.PROTOCOL_EIP_REFRESHCONFIG	, new System.Func< SOLNORIACoreCtrl >( () => { return new MILALIARefreshConfigCoreCtrl( cCommandLine ); } ) );

				System.Func< SOLNORIACoreCtrl >		objProtocolFactory				= null;

				// Lookup uses the default case-sensitive string comparison, so a name such as
				// "eip" finds no entry and fails.
				if( true == objDictionary.TryGetValue( strProtocol , out objProtocolFactory ) )
				{
					cCoreCtrl = objProtocolFactory();													// 処理結果へ固有部を返す
				}
				else
				{
					return SOLNORIAReturnCode.SYSTEM_ERROR;													// 処理結果へエラーを返す
				}
			}
			catch
			{
				return SOLNORIAReturnCode.SYSTEM_ERROR;														// 処理結果へエラーを返す
			}
			
			return SOLNORIAReturnCode.SUCCESS;																// 処理結果へ成功を返す
		}

		#endregion

		#region private members

		/// <summary>
		/// プロトコルを取得する
		/// </summary>
		/// <param name="cCommandLine">コマンドラインオプションクラス</param>
		/// <param name="strProtocol">プロトコル</param>
		/// <returns>処理結果</returns>
		private uint GetProtocol( SOLNORIACommandLine cCommandLine , out string strProtocol )
		{
			strProtocol		= string.Empty;											// 初期化する

			try
			{
				// 引数がNullの場合
				if( null == cCommandLine )
				{
					return SOLNORIAReturnCode.INVALID_ARGS;
				}

				// コマンドラインにプロトコルを設定が入っている場合
				if( false == string.IsNullOrEmpty( cCommandLine.strProtocol ) )
				{
					// A non-empty protocol option takes precedence over the file name and is not
					// checked here; Create rejects names it does not know.
					strProtocol		= cCommandLine.strProtocol;
				}
				// コマンドラインにプロトコルを設定がない場合
				else
				{
					#region コマンドラインからプロトコルを解析する。

					// アプリケーションパスからプロトコルを抽出する
					if( string.IsNullOrEmpty( cCommandLine.strApplicationPath ) )
					{
						// With neither a protocol option nor an application path there is nothing
						// to derive a name from, so this counts as a system error.
						return SOLNORIAReturnCode.SYSTEM_ERROR;
					}

					// アプリケーションパスからファイル名を取得する
					string		strFileName		= Path.GetFileNameWithoutExtension( cCommandLine.strApplicationPath );

					// ファイル名から SOLNORIA を除いてプロトコル名にする(MNCEIPの場合はEIPがプロトコルになる)
					strProtocol					= strFileName.Replace( APPLICATION_FILENAME_COMMON_PART , string.Empty );

					#endregion
				}
			}
			catch
			{
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}

			return SOLNORIAReturnCode.SUCCESS;
		}

		#endregion
	}
}
