/*
 * Implements a hidden dialog that launches an external executable and then closes itself. The
 * constructor starts the form minimized and hooks Shown. The Shown handler hides the form, calls
 * ExeFileOpen, reports a failure in a message box and closes. ExeFileOpen reads an install folder
 * from HKLM through GetRegValue and passes each candidate full path to ExeFileStart. It tries the
 * primary key with the localized file name, then the English one, then the fallback key with the
 * English name. Initialize, GetOutputData and Terminate exchange no data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.EIPCT;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
	/// <summary>
	/// 専用ツール起動ダイアログクラス
	/// </summary>
	public partial class EIPCT: Form,
																			ISpecialToolDialog
	{
		private IContainer components = null;
		/// <summary>レジストリキー</summary>
		private const string szRegistryKey			= @"SOFTWARE\MELVIRIX\EIP-CT for RJ71EIP91\SYSTEM";
		/// <summary>
		/// Fallback key, read only after every attempt through the primary key has failed.
		/// </summary>
		private const string szRegistryKeyFirst			= @"SOFTWARE\MELVIRIX\EIP-CT for RJ71EIP91\1.00A\SYSTEM";


		/// <summary>値名</summary>
		private const string szRegistryValue		= "PATH";


		private StringTable m_stringTable;

		/// <summary>出力パラメータ</summary>
		private Dictionary<string, List<string>> m_outputDic;

		/// <summary>
		/// コントロールの後始末をする
		/// </summary>
		/// <param name="disposing">マネージ リソースは破棄する場合は true を、破棄しない場合は false</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.Name = "EIPCT";

			this.ShowIcon = false;
			this.ShowInTaskbar = false;
		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public EIPCT()
		{

			m_outputDic = new Dictionary<string,List<string>>();

			//StringTable初期化
			m_stringTable = StringTable.CreateStringTable(this);

			InitializeComponent();

			// Starting minimized, together with hiding the form in Shown, keeps the dialog from
			// appearing on screen.
			this.WindowState = FormWindowState.Minimized;

			this.Shown += new EventHandler(EIPCT_Shown);
		}

		public bool Initialize( Dictionary<string, List<string>> inDictData){

			return true;
		}


		/// <summary>
		/// 外部ツールへのパラメータ受渡し
		/// </summary>
		public Dictionary<string, List<string>> GetOutputData()
		{
			// The same dictionary instance is cleared and returned on every call, so callers
			// always receive it empty.
			m_outputDic.Clear();

			return m_outputDic;
		}

		/// <summary>
		/// 後始末
		/// </summary>
		public void Terminate(){}

		void EIPCT_Shown(object sender, EventArgs e)
		{
			Visible = false;

			//起動時にEIP-CTを起動する
			bool	bOpen = ExeFileOpen();

			if (!bOpen)
			{
				string	szCaption	= m_stringTable.GetString((GXW3StringID) Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);
				string	szMessage	= m_stringTable.GetString(StringID.IDS_MISSING_EXE_FILE);

				MessageBox.Show(szMessage, szCaption, MessageBoxButtons.OK, MessageBoxIcon.Question);
			}

			//画面を閉じて終了
			Close();
		}


		private bool ExeFileOpen()
		{
			bool	bRet = false;
			string	szExeFileName = m_stringTable.GetString(StringID.IDS_EXE_TOOL_NAME);
			string	szExeFileName_En = m_stringTable.GetString(StringID.IDS_EXE_TOOL_NAME_EN);

			//取得したレジストリ値を格納する変数
			string	szDispData	= null;

			//レジストリの参照
			//取得したパス情報をExeファイルのフルパスに合成
			bRet = GetRegValue(szRegistryKey, szRegistryValue, ref szDispData);
			if (bRet)
			{
				// The folder and the file name are joined by plain concatenation, with no
				// separator inserted.
				bRet = ExeFileStart(szDispData + szExeFileName);

				//起動できなかった場合は、英語名でもう一度試行（言語Auto,日本語OS以外対応)
				if(bRet == false && szExeFileName != szExeFileName_En)
				{
					bRet = ExeFileStart(szDispData + szExeFileName_En);
				}
			}

			//取得できなかった場合は、Firstをみてもう一度試行
			if(bRet == false)
			{
				// If this key or its value is missing, the method returns false without another
				// launch attempt.
				bRet = GetRegValue(szRegistryKeyFirst, szRegistryValue, ref szDispData);
				if (bRet)
				{
					bRet = ExeFileStart(szDispData + szExeFileName_En);
				}
			}

			return bRet;
		}

		///<summary>
		/// 関数：GetRegValue
		/// 機能：レジストリ操作
		///</summary>
		private bool GetRegValue(string	szKeyName, string szGetValueName, ref string lpData)
		{
			bool		bRet		= false;
			RegistryKey	objRegKey	= null;

			try
			{
				//レジストリ参照
				objRegKey = Registry.LocalMachine.OpenSubKey(szKeyName);
				if (objRegKey == null)
				{
					return	bRet;
				}

				lpData = (string)objRegKey.GetValue(szGetValueName);
				if (lpData != null)
				{
					bRet = true;
				}
			}
			finally
			{
				// This also runs on the early return, so an opened key is always closed.
				if (objRegKey != null)
				{
					objRegKey.Close();
				}
			}

			return bRet;
		}

		///<summary>
		/// 関数：ExeFileStart
		/// 機能：指定された.EXEﾌｧｲﾙｵｰﾌﾟﾝ
		///</summary>
		private bool ExeFileStart(string szDispData)
		{
			try
			{
				// Any exception from starting is swallowed and reported as false, so ExeFileOpen
				// can move on to the next candidate.
				System.Diagnostics.Process.Start(szDispData);
				return true;
			}
			catch
			{
			}

			return false;
		}
	}
}
