/*
 * Runs the process: it parses the command line, sorts its protocol into a form-based or a
 * form-less run, and hands off to MainSub or MainSubForNoneForm. The form path registers handlers
 * that show an error message and exit with -1 on unhandled exceptions. It also disables input to
 * the window whose handle came on the command line, centres the core control's form over that
 * window, runs the form, and restores input in its finally block. The form-less path shows no
 * messages and reports failures only through exit code -1. Both paths build the core control
 * through SOLNORIACoreCtrlFactory and call Terminate on it at the end.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

using Mileria.SOLNORIA.Common;

namespace Mileria.SOLNORIA.MainFrm
{
	/// <summary>
	/// メインエントリクラス
	/// </summary>
	internal static class SOLNORIAMainframeApp
	{
		/// <summary>
		/// メイン処理で使用する処理結果
		/// </summary>
		private static class SOLNORIAProcessReturnCode
		{
			/// <summary>
			/// Process exit codes; most errors return SUCCESS once a message has been shown, so -1
			/// comes only from the form-less path and from the unhandled-exception handlers.
			/// </summary>
			public static readonly int	SUCCESS				= 0	;
			public static readonly int	SYSTEM_ERROR		= -1;
		}

		/// <summary>
		/// プロトコルの種類
		/// </summary>
		public enum ExecuteProtocolType
		{
			/// <summary>
			/// Result of GetExecuteProtocolType; anything other than the two supported kinds makes
			/// Main show an error and end with exit code 0.
			/// </summary>
			UnSupportProtocol								= -1	,															// サポートしていないプロトコルの種類
			UsedFormProtocol								= 0		,															// Formを使用するプロトコルの種類
			UnUsedFormProtocol								= 1			,														// Formを使用しないプロトコルの種類
		}

		/// <summary>
		/// メインエントリポイント
		/// </summary>
		[STAThread]
		private static int Main()
		{
			int					iRet			= SOLNORIAProcessReturnCode.SUCCESS;												// 処理結果
			uint				iUintRet		= SOLNORIAReturnCode.SUCCESS;													// 処理結果
			SOLNORIACommandLine		cCommandline	= null;																		// コマンドラインオブジェクト
			ExecuteProtocolType	enExecuteProtocol = ExecuteProtocolType.UnSupportProtocol;									// プロトコルの種類を初期化する

			try
			{
				// An empty argument array shows the system error message but still ends the
				// process with exit code 0.
				if( System.Environment.GetCommandLineArgs().Length == 0 )												// コマンドラインの引数が0の場合
				{
					SOLNORIAMessageViewer.Show( null , null , SOLNORIAMessageID.MSGID_00010005 );									// エラーを表示する

					return SOLNORIAProcessReturnCode.SUCCESS;																				// 処理結果へ成功を返し、プログラムを終了する
				}

				try
				{
					cCommandline			= new SOLNORIACommandLine();														// コマンドラインオブジェクトを生成する
						
					// Parse receives the whole array from Environment.GetCommandLineArgs; only on
					// success is strProtocol used for the dispatch below.
					iUintRet				= cCommandline.Parse( System.Environment.GetCommandLineArgs() );			// コマンドラインを解析する	
				
					// 引数の解析エラーの場合
					if( SOLNORIAReturnCode.SUCCESS != iUintRet )
					{
						SOLNORIAMessageViewer.Show( null , null , SOLNORIAMessageID.MSGID_00010005 );								// エラーを表示する

						return SOLNORIAProcessReturnCode.SUCCESS;																			// 処理結果へ成功を返し、プログラムを終了する
					}
					// プロトコルの種類を取得する
					enExecuteProtocol		= GetExecuteProtocolType( cCommandline.strProtocol );						// プロトコルの種類を取得する
				}
				catch
				{
					SOLNORIAMessageViewer.Show( null , null , SOLNORIAMessageID.MSGID_00010005 );									// エラーを表示する

					return SOLNORIAProcessReturnCode.SUCCESS;																				// 処理結果へ成功を返し、プログラムを終了する
				}

				// An empty protocol option counts as the form-based kind, so a run without one
				// goes through MainSub, and the factory then derives the protocol from the
				// executable's file name.
				if( ExecuteProtocolType.UsedFormProtocol == enExecuteProtocol )											// Formを使用する場合
				{
					try
					{
						iRet		= MainSub( cCommandline );															// メイン処理に引数を渡して実行処理を開始する
					}
					catch
					{
						SOLNORIAMessageViewer.Show( null , null , SOLNORIAMessageID.MSGID_00010005 );								// エラーを表示する
						
						return SOLNORIAProcessReturnCode.SUCCESS;																			// 処理結果へ成功を返し、プログラムを終了する
					}
				}
				else if( ExecuteProtocolType.UnUsedFormProtocol == enExecuteProtocol )									// Formを使用しない場合
				{
					try
					{
						iRet		= MainSubForNoneForm( cCommandline );												// メイン処理に引数を渡して実行処理を開始する
					}
					catch
					{
						// Exceptions escaping the form-less path give exit code -1 with no
						// message, unlike the form path above, which shows one and returns 0.
						return SOLNORIAProcessReturnCode.SYSTEM_ERROR;
					}
				}
				else
				{
					SOLNORIAMessageViewer.Show( null , null , SOLNORIAMessageID.MSGID_00010005 );									// エラーを表示する

					return SOLNORIAProcessReturnCode.SUCCESS;																				// 処理結果へ成功を返し、プログラムを終了する
				}

			}
			catch
			{
				SOLNORIAMessageViewer.Show( null , null , SOLNORIAMessageID.MSGID_00010005 );										// エラーを表示する

				return SOLNORIAProcessReturnCode.SUCCESS;																					// 処理結果へ成功を返し、プログラムを終了する
			}
			finally
			{
				cCommandline				= null;																		// コマンドラインオブジェクトを開放する
			}

			// Passes on the exit code of whichever sub-routine ran: MainSub always returns 0,
			// MainSubForNoneForm returns 0 or -1.
			return iRet;
		}

		/// <summary>
		/// スレッド上での未処理例外処理を受けて、エフォートレスエラーを表示した後に
		/// プログラムを強制終了する
		/// </summary>
		/// <param name="sender">ハンドリングされない例外元のオブジェクト</param>
		/// <param name="args">未処理例外の情報を含む引数</param>
		private static void OnTreadException( object sender , ThreadExceptionEventArgs args )
		{
			ProcessUnexpectedException();
		}

		/// <summary>
		/// 未処理例外処理を受けて、エフォートレスエラーを表示した後に
		/// プログラムを強制終了する
		/// </summary>
		/// <param name="sender">ハンドリングされない例外元のオブジェクト</param>
		/// <param name="args">未処理例外の情報を含む引数</param>
		private static void OnUnhandledException( object sender , UnhandledExceptionEventArgs args )
		{
			ProcessUnexpectedException();
		}

		/// <summary>
		/// 未処理例外処理を受けて、エラー通知後にプログラムを異常終了させる(Form無し用）
		/// </summary>
		/// <param name="sender">ハンドリングされない例外元のオブジェクト</param>
		/// <param name="args">未処理例外の情報を含む引数</param>
		private static void OnTreadExceptionForNoneForm( object sender , ThreadExceptionEventArgs args )
		{
			ProcessUnexpectedExceptionForNoneForm();
		}

		/// <summary>
		/// 未処理例外処理を受けて、エラー通知後にプログラムを強制終了させる（Form無し用)
		/// </summary>
		/// <param name="sender">ハンドリングされない例外元のオブジェクト</param>
		/// <param name="args">未処理例外の情報を含む引数</param>
		private static void OnUnhandledExceptionForNoneForm( object sender , UnhandledExceptionEventArgs args )
		{
			ProcessUnexpectedExceptionForNoneForm();
		}

		/// <summary>
		/// 未処理例外の発生を知らせて、プログラムを強制終了する
		/// </summary>
		private static void ProcessUnexpectedException()
		{
			try
			{
				SOLNORIAMessageViewer.Show( null , null , SOLNORIAMessageID.MSGID_00010005 );										// エラーを表示する
				// The message is shown first because Environment.Exit ends the process with -1 and
				// nothing after it runs.
				System.Environment.Exit( SOLNORIAProcessReturnCode.SYSTEM_ERROR );														// プログラムを強制終了する
			}
			catch
			{
				// 処理無し
			}
		}

		/// <summary>
		/// 未処理例外処理を受けたら、プログラムを強制終了させる（Form無し用）
		/// </summary>
		private static void ProcessUnexpectedExceptionForNoneForm()
		{
			try
			{
				// The form-less variant exits with -1 without any message, matching the silent
				// error handling of MainSubForNoneForm.
				System.Environment.Exit( SOLNORIAProcessReturnCode.SYSTEM_ERROR );														// プログラムを強制終了する
			}
			catch
			{
				// 処理無し
			}
		}

		/// <summary>
		/// 引数のプロトコルからプロトコルの種類を取得する
		/// </summary>
		/// <param name="strCommandLineProtocol">コマンドラインのプロトコル</param>
		/// <returns>プロトコルの種類</returns>
		private static ExecuteProtocolType GetExecuteProtocolType( string strCommandLineProtocol )
		{
			try
			{
				Dictionary< string, ExecuteProtocolType >	objDictionary					= new Dictionary< string , ExecuteProtocolType >();

				// Empty string maps to the form-based kind so a missing protocol option falls
				// through to file-name derivation in the factory; the table is rebuilt on each
				// call.
				objDictionary.Add( string.Empty								, ExecuteProtocolType.UsedFormProtocol );
				objDictionary.Add( SOLNORIAProtocol.PROTOCOL_EIP					, ExecuteProtocolType.UsedFormProtocol );
				objDictionary.Add( SOLNORIAProtocol.PROTOCOL_EIP_REFRESHCONFIG	, ExecuteProtocolType.UnUsedFormProtocol );

				ExecuteProtocolType							enProtocolType					= ExecuteProtocolType.UnSupportProtocol;

				// A null protocol makes TryGetValue throw, and the catch turns that into
				// UnSupportProtocol, the same result as an unknown name.
				if( false == objDictionary.TryGetValue( strCommandLineProtocol , out enProtocolType ) )
				{
					enProtocolType		= ExecuteProtocolType.UnSupportProtocol;
				}

				return enProtocolType;
			}
			catch
			{
				return ExecuteProtocolType.UnSupportProtocol;
			}
		}


		/// <summary>
		/// メインサブ処理
		/// </summary>
		/// <param name="cCommandLine">コマンドライン引数</param>
		/// <returns>処理結果</returns>
		private static int MainSub( SOLNORIACommandLine cCommandLine )
		{
			uint				iRet				= SOLNORIAReturnCode.SUCCESS	;	// 処理結果
			// Both start null so the finally block can tell which of them were created before a
			// failure.
			MNCGXWorks3			cGXW3				= null					;	// GXW3窓枠情報
			SOLNORIACoreCtrl			cCoreCtrl			= null					;	// コアコントロール 

			try
			{
				try
				{

					Application.EnableVisualStyles();															// ビジュアルスタイルを有効にする
					Application.SetCompatibleTextRenderingDefault( false );										// テキストレンダリングを正しくする
					// UI-thread exceptions reach OnTreadException and others reach
					// OnUnhandledException; both show the error message and end the process with
					// -1, and they are attached before any window or core control exists.
					Application.ThreadException += new ThreadExceptionEventHandler( OnTreadException );			// 直接的にハンドリングされない例外を発生時にOnTreadException関数を呼ぶように登録する
					AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler( OnUnhandledException );					// 局所的にハンドリングされない例外を発生時にOnUnhandledException関数を呼ぶように登録する
					
					// GXW3窓枠情報オブジェクトを生成する
					cGXW3				= new MNCGXWorks3( cCommandLine.hGXW3Wnd );

					// GXW3入力を禁止する
					iRet				= cGXW3.EnableWindow( false );

					// GXW3の入力を禁止に失敗した場合
					if( SOLNORIAReturnCode.SUCCESS != iRet )
					{
						//  エフォートレスエラーを表示する
						SOLNORIAMessageViewer.Show( null , null , SOLNORIAMessageID.MSGID_00010005 );	// システムエラー

						// 処理結果へ成功を返す
						return SOLNORIAProcessReturnCode.SUCCESS;
					}
					
					// 現在カルチャー(言語)をユーザ指定言語へ変更する
					iRet					= SOLNORIALaguageChanger.ChangeLanguage( cCommandLine.strLanguage );

					// 言語変更に失敗した場合
					if( SOLNORIAReturnCode.SUCCESS != iRet )
					{
						// エフォートレスエラーを表示する
						SOLNORIAMessageViewer.Show( null , cGXW3 , SOLNORIAMessageID.MSGID_00010005 );	// システムエラー

						// 処理結果へ成功を返す
						return SOLNORIAProcessReturnCode.SUCCESS;
					}
				}
				catch
				{
					//  エフォートレスエラーを表示する
					SOLNORIAMessageViewer.Show( null , null , SOLNORIAMessageID.MSGID_00010005 );	// システムエラー

					// 処理結果へ成功を返す
					return SOLNORIAProcessReturnCode.SUCCESS;
				}
				
				// カーソルを砂時計にする
				using( SOLNORIACurrentCursor Wait = new SOLNORIACurrentCursor( Cursors.WaitCursor ) )
				{
					// MNCコアコントロールファクトリを生成する
					SOLNORIACoreCtrlFactory		cSOLNORIACoreCtrlFactory		= new SOLNORIACoreCtrlFactory();			

					// プロトコルに対応するフォームを生成する
					iRet				= cSOLNORIACoreCtrlFactory.Create( cCommandLine , out cCoreCtrl );

					// フォーム生成に失敗した場合
					if( SOLNORIAReturnCode.SUCCESS != iRet )
					{
						// エフォートレスエラーを表示する
						SOLNORIAMessageViewer.Show( null , cGXW3 , SOLNORIAMessageID.MSGID_00010005 );				// システムエラー

						// 処理結果へ成功を返す
						return SOLNORIAProcessReturnCode.SUCCESS;
					}


					// 初期化処理を実行する
					iRet				= cCoreCtrl.Initialize( cGXW3 );

					// 初期化処理に失敗した場合
					if( SOLNORIAReturnCode.SUCCESS != iRet )
					{
						// Initialize failures map to specific messages: unsupported project data,
						// a module-info update already running, and an old GXW3 version (that
						// message also carries the supported version). Any other code gets the
						// generic system error, and every case returns 0.
						if( SOLNORIAReturnCode.UNSUPPORTED_PROJECT_DATA == iRet )
						{
							// 操作対象外エラーを表示する
							SOLNORIAMessageViewer.Show( cCoreCtrl , cGXW3 , SOLNORIAMessageID.MSGID_00020003 , cCoreCtrl.GetApplicationName() );	// 操作対象外エラー
						}
						else if( SOLNORIAReturnCode.PROFILE_OPERTION_RUNNING == iRet )
						{
							// モジュール情報更新動作中エラーメッセージを表示する
							SOLNORIAMessageViewer.Show( cCoreCtrl , cGXW3 , SOLNORIAMessageID.MSGID_00020005 , cCoreCtrl.GetApplicationName() );	// モジュール情報更新動作中エラー
						}
						else if( SOLNORIAReturnCode.UNSUPPORTED_GXW3_OLD_VERSION == iRet )
						{
							// GXW3バージョン未サポートエラーを表示する
							SOLNORIAMessageViewer.Show( cCoreCtrl , cGXW3 , SOLNORIAMessageID.MSGID_00020004 , cCoreCtrl.GetApplicationName() , cCoreCtrl.GetGXW3SupportVersion() );	// GXW3バージョン未サポートエラー
						}
						else
						{
							// エフォートレスエラーを表示する
							SOLNORIAMessageViewer.Show( cCoreCtrl , cGXW3 , SOLNORIAMessageID.MSGID_00010005 );													// システムエラー
						}

						// 処理結果へ成功を返す
						return SOLNORIAProcessReturnCode.SUCCESS;

					}
				
					//ウィンドウ位置調整処理を行う
					iRet				= AdjustWindowLocation( cGXW3 , cCoreCtrl.cApplicationForm );

					// フォーム表示位置調整に失敗した場合
					if( SOLNORIAReturnCode.SUCCESS != iRet )
					{
						// エフォートレスエラーを表示する
						SOLNORIAMessageViewer.Show( cCoreCtrl , cGXW3 , SOLNORIAMessageID.MSGID_00010005 );	// システムエラー

						// 処理結果へ成功を返す
						return SOLNORIAProcessReturnCode.SUCCESS;
					}
				}
		
				// アプリケーションを実行する
				Application.Run( cCoreCtrl.cApplicationForm );
			}
			catch
			{
				// エフォートレスエラーを表示する
				SOLNORIAMessageViewer.Show( cCoreCtrl , cGXW3 , SOLNORIAMessageID.MSGID_00010005 );	// システムエラー

				// 処理結果へ成功を返す
				return SOLNORIAProcessReturnCode.SUCCESS;
			}
			finally
			{

				// コアコントロールが生成されている場合は
				if( null != cCoreCtrl )
				{
					// MNCコアコントロールのクリーン処理を呼ぶ
					cCoreCtrl.Terminate();
					// Terminate runs before input is given back to the window below. This cleanup
					// also runs after the early error returns, so a failed EnableWindow(false) is
					// still followed by EnableWindow(true).
					cCoreCtrl				= null;
				}

				// GXW3窓枠情報オブジェクトが生成されている場合は
				if( null != cGXW3 )
				{
					// GXW3入力解除を行う
					cGXW3.EnableWindow( true );

					// GXW3窓枠情報オブジェクトを開放する
					cGXW3					= null;
				}
			}

			// Reached after Application.Run returns when the form closes; the form path reports
			// exit code 0 on every route.
			return SOLNORIAProcessReturnCode.SUCCESS;
		}

		/// <summary>
		/// メインサブ処理(Form無し用)
		/// </summary>
		/// <param name="cCommandLine">コマンドライン引数</param>
		/// <returns>処理結果</returns>
		private static int MainSubForNoneForm( SOLNORIACommandLine cCommandLine )
		{
			uint				iRet				= SOLNORIAReturnCode.SUCCESS	;	// 処理結果
			MNCGXWorks3			cGXW3				= null					;	// GXW3窓枠情報
			SOLNORIACoreCtrl			cCoreCtrl			= null					;	// コアコントロール 

			try
			{
				Application.EnableVisualStyles();															// ビジュアルスタイルを有効にする
				Application.SetCompatibleTextRenderingDefault( false );										// テキストレンダリングを正しくする
				Application.ThreadException += new ThreadExceptionEventHandler( OnTreadExceptionForNoneForm );			// 直接的にハンドリングされない例外を発生時にOnTreadExceptionForNoneForm関数を呼ぶように登録する(Form無し用）
				AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler( OnUnhandledExceptionForNoneForm );					// 局所的にハンドリングされない例外を発生時にOnUnhandledExceptionForNoneForm関数を呼ぶように登録する(Form無し用）
				
				// GXW3窓枠情報オブジェクトを生成する
				cGXW3				= new MNCGXWorks3( cCommandLine.hGXW3Wnd );

				// 現在カルチャー(言語)をユーザ指定言語へ変更する
				iRet				= SOLNORIALaguageChanger.ChangeLanguage( cCommandLine.strLanguage );

				// 言語変更に失敗した場合
				if( SOLNORIAReturnCode.SUCCESS != iRet )
				{
					// Unlike MainSub, this path never disables input to the window and reports
					// each failure only as exit code -1, with no message.
					return SOLNORIAProcessReturnCode.SYSTEM_ERROR;
				}
				
				// MNCコアコントロールファクトリを生成する
				SOLNORIACoreCtrlFactory		cSOLNORIACoreCtrlFactory		= new SOLNORIACoreCtrlFactory();			

				// プロトコルに対応したコアコントロールを生成する
				iRet				= cSOLNORIACoreCtrlFactory.Create( cCommandLine , out cCoreCtrl );

				// コアコントロール生成に失敗した場合
				if( SOLNORIAReturnCode.SUCCESS != iRet )
				{
					return SOLNORIAProcessReturnCode.SYSTEM_ERROR;
				}


				// 初期化処理を実行する
				iRet				= cCoreCtrl.Initialize( cGXW3 );

				// 初期化処理に失敗した場合
				if( SOLNORIAReturnCode.SUCCESS != iRet )
				{
					return SOLNORIAProcessReturnCode.SYSTEM_ERROR;
				}

				// Runs in place of a form run, and only after Initialize has succeeded; a
				// non-success result becomes exit code -1.
				iRet				= cCoreCtrl.ExecuteNoneFormProcess();										// 実処理 

				if( SOLNORIAReturnCode.SUCCESS != iRet )
				{
					return SOLNORIAProcessReturnCode.SYSTEM_ERROR;
				}
			}
			catch
			{
				return SOLNORIAProcessReturnCode.SYSTEM_ERROR;
			}
			finally
			{
				if( null != cCoreCtrl )
				{
					cCoreCtrl.Terminate();
					cCoreCtrl				= null;
				}

				if( null != cGXW3 )
				{
					// The window object is only released; input was never disabled on this path,
					// so there is nothing to restore.
					cGXW3					= null;
				}
			}

			return SOLNORIAProcessReturnCode.SUCCESS;
		}

		/// <summary>
		/// ウィンドウ位置調整処理
		/// </summary>
		/// <param name="cGXWorks3">GXワークス3ウィンドウオブジェクト</param>
		/// <param name="cTarget">調整対象フォーム</param>
		/// <returns>処理結果</returns>
		private static uint AdjustWindowLocation( MNCGXWorks3 cGXWorks3 , Form cTarget )
		{
			try
			{
				// GXW3ウィンドウの位置が取得出来なかった場合はフォームのスクリーン表示位置を
				// デフォルト(Windows標準)に設定し、処理を終了する
				if( 0 == cGXWorks3.iX && 0 == cGXWorks3.iY && 0 == cGXWorks3.iWidth && 0 == cGXWorks3.iHeight )
				{
					// MNCGXWorks3 records a failed GetWindowRect as all four values zero, so the
					// form is left to Windows default placement instead of being centred.
					cTarget.StartPosition				= FormStartPosition.WindowsDefaultLocation;
					return SOLNORIAReturnCode.SUCCESS;
				}

				// GXW3ウィンドウの真ん中にフォームを表示する
				System.Drawing.Point	stPoint		= new System.Drawing.Point();
				// Centres the form over the window: a window at (100, 50) sized 800x600 with a
				// 400x300 form gives (300, 200). Integer division truncates, and a form larger
				// than the window starts left of or above it.
				stPoint.X							= cGXWorks3.iX + ( cGXWorks3.iWidth - cTarget.Width ) / 2;
				stPoint.Y							= cGXWorks3.iY + ( cGXWorks3.iHeight - cTarget.Height ) / 2;

				// 表示位置の決定のため画面のWorkingAreaを取得する
				Screen			stScreen			= Screen.FromHandle( cGXWorks3.Handle );

				// 表示位置を取得したWorkingAreaの範囲内に収める
				if( stPoint.X < stScreen.WorkingArea.X )
				{
					// Screen.FromHandle picks the display holding the largest part of the window,
					// and the point is pushed back inside that display's working area, fixing the
					// left edge first, otherwise the right.
					stPoint.X						= stScreen.WorkingArea.X;
				}
				else if( stScreen.WorkingArea.Right < ( stPoint.X + cTarget.Width ) )
				{
					// Example: with a working area right edge of 1920, X of 1700 and a form width
					// of 400 reach 2100, so X becomes 1520.
					stPoint.X						= stScreen.WorkingArea.Right - cTarget.Width;
				}

				if( stPoint.Y < stScreen.WorkingArea.Y )
				{
					// Vertical clamping follows the same rule against the top and bottom of the
					// working area.
					stPoint.Y						= stScreen.WorkingArea.Y;
				}
				else if( stScreen.WorkingArea.Bottom < ( stPoint.Y + cTarget.Height ) )
				{
					stPoint.Y						= stScreen.WorkingArea.Bottom - cTarget.Height;
				}

				// フォーム表示位置を計算結果にする
				cTarget.StartPosition				= FormStartPosition.Manual;
				// StartPosition is set to Manual just before this, so the location is honoured
				// when Application.Run shows the form.
				cTarget.DesktopLocation				= stPoint;
			}
			catch
			{
				// Any exception becomes SYSTEM_ERROR, which MainSub turns into a system error
				// message and exit code 0.
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}

			return SOLNORIAReturnCode.SUCCESS;
		}
	}
}
