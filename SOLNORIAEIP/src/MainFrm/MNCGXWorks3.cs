using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Mileria.SOLNORIA.Common;

namespace Mileria.SOLNORIA.MainFrm
{
	/// <summary>
	/// IWin32Windowインタフェースで本来、生成できないGXWorksChasisへのハンドル情報を実装する
	/// </summary>
	internal class MNCGXWorks3 : IWin32Window
	{
		#region API Import

		/// <summary>
		/// 指定したウィンドウの入力を有効化または無効化を行う
		/// </summary>
		/// <param name="hWnd">ウィンドウのハンドル</param>
		/// <param name="bEnable">入力を許可する場合はTrue ,入力を禁止する場合はFalse </param>
		/// <returns>実行が成功した場合はTrue , 失敗した場合はFalse </returns>
		[DllImport( "User32.dll" )]
		private static extern bool EnableWindow( IntPtr hWnd , bool bEnable );

		/// <summary>
		/// 指定したウィンドウ矩形のサイズを取得する
		/// </summary>
		/// <param name="hWnd">ウィンドウのハンドル</param>
		/// <param name="lpRect">矩形情報</param>
		/// <returns>実行が成功した場合はTrue , 失敗した場合はFalse </returns>
		[DllImport( "User32.dll" )]
		private static extern bool GetWindowRect( IntPtr hWnd , out RECT lpRect );

		#endregion

		#region private struct

		/// <summary>
		/// 矩形情報
		/// </summary>
		private struct RECT
		{
			/// <summary>
			/// The fields must stay in the order left, top, right, bottom to match the Win32 RECT
			/// layout that GetWindowRect fills.
			/// </summary>
			public int		left		;
			public int		top			;
			public int		right		;
			public int		bottom		;
		}

		#endregion

		#region private member

		/// <summary>
		/// GXWorksChasisウィンドウへのハンドル
		/// </summary>
		private IntPtr		m_hWnd		;

		/// <summary>
		/// 矩形情報
		/// </summary>
		private RECT		m_stRect	;

		#endregion

		#region public member

		/// <summary>
		/// GXWorksChasisウィンドウへのハンドルを返す
		/// </summary>
		public IntPtr		Handle		{ get{ return m_hWnd; } }

		/// <summary>
		/// X座標を返す
		/// </summary>
		public int			iX			{ get{ return m_stRect.left; } }

		/// <summary>
		/// Y座標を返す
		/// </summary>
		public int			iY			{ get{ return m_stRect.top; } }

		/// <summary>
		/// 幅を返す
		/// </summary>
		public int			iWidth		{ get{ return m_stRect.right - m_stRect.left; } }

		/// <summary>
		/// 高さを返す
		/// </summary>
		public int			iHeight		{ get{ return m_stRect.bottom - m_stRect.top; } }

		#endregion

		#region public method

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="hWnd">GXWorksChasisウィンドウへのハンドル</param>
		public MNCGXWorks3( IntPtr hWnd )
		{
			// メンバ変数に引数の値を設定する
			m_hWnd		= hWnd;

			// If the call fails or throws, the rectangle stays all zeros. AdjustWindowLocation
			// reads all zeros as "position unknown".
			try
			{
				// GXW3ウィンドウ位置取得APIを呼び出す
				if( false == GetWindowRect( Handle , out m_stRect ) )
				{
					// GXW3ウィンドウ位置取得エラーの場合
					m_stRect		= new RECT();
				}
			}
			catch
			{
				m_stRect		= new RECT();
			}
		}

		/// <summary>
		/// GXWorksChasisウィンドウの入力可／不可切替処理
		/// </summary>
		/// <param name="bEnable">入力切替flag True:入力可 False:入力不可</param>
		/// <returns>処理結果コード</returns>
		public uint EnableWindow( bool bEnable )
		{
			// This calls the two-argument User32 import, not this method again. The Win32 return
			// value is ignored, so only an exception produces SYSTEM_ERROR.
			try
			{
				// GXWorksChasisウィンドウの入力可／不可切替処理を呼び出す
				EnableWindow( Handle , bEnable );
			}
			catch
			{
				// GXWorksChasisウィンドウの入力可／不可切替処理応答失敗時は
				// 呼び出し側にエラーを通知する
				return SOLNORIAReturnCode.SYSTEM_ERROR;
			}

			return SOLNORIAReturnCode.SUCCESS;
		}

		#endregion
	}
}
