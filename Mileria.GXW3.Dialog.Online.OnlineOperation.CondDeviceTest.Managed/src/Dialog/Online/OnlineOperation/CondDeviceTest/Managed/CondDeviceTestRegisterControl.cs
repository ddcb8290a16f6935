/*
 * Drives a modeless dialog that registers one conditional device test. It creates the model and
 * the dialog, places the dialog over the model's window, and answers the dialog's calls for lists,
 * display data, checks and registration. Most of the work is delegated to m_cFunction. Display
 * state is kept in m_stWindowData: SetInitData and SetUpdateData fill it, and GetInitDisplayData
 * and GetUpdateData read it back as strings, along with a most-recent-first history of at most ten
 * label or device entries. DoModeless must run before any call that touches the model or the
 * dialog, and BeforeClose drops the model again.
 */
#region Using Directives

using System;
using System.Collections.Generic;		
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Standard.Managed.Globalization;

using DisplayData = Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.ST_COND_DEVICE_TEST_REGISTER_DATA_MNG;
#endregion

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.CondDeviceTest.Managed
{
	/// <summary>
	/// 条件付き機器試験登録処理を行うクラスです。
	/// </summary>
	public class CondDeviceTestRegisterControl : ICondDeviceTest, IDialog, IDisposable
	{
		/// <summary>
		/// 取得矩形情報
        /// </summary>
        private struct RECT
        {
            /// <summary>
            /// The field order left, top, right, bottom matches the Win32 RECT that GetWindowRect
            /// fills, so the layout must not change. All four values are screen coordinates, so
            /// width is right minus left and height is bottom minus top.
            /// </summary>
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

		/// <summary>
		/// オーナーウィンドウのハンドルを保持するクラスです。
		/// </summary>
		public class OwnerWindowWrapper : IWin32Window, IDisposable
		{
			/// <summary>
			/// ウィンドウハンドル
			/// </summary>
			private IntPtr _hwnd;

			/// <summary>
			/// コンストラクタです。
			/// </summary>
			/// <param name="handle">ウィンドウハンドル</param>
			public OwnerWindowWrapper(IntPtr handle)
			{
				// The wrapper only stores the handle so it can be passed to Form.Show as an
				// IWin32Window owner. Nothing in it creates, closes or frees the window.
				_hwnd = handle;
			}

			/// <summary>
			/// ウィンドウハンドル
			/// </summary>
			public IntPtr Handle
			{
				get
				{
					return _hwnd;
				}
			}

			/// <summary>
			/// 資源を解放します。
			/// </summary>
			public void Dispose()
			{
				// Dispose(bool) is empty, so disposing the wrapper releases nothing and leaves the
				// wrapped window untouched.
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			/// <summary>
			/// デストラクタです。
			/// </summary>
			~OwnerWindowWrapper()
			{
				// The finalizer goes through the same empty Dispose(bool), so finalization has no
				// effect on the window handle.
				Dispose(false);
			}

			/// <summary>
			/// 管理対象リソースの解放を行います。
			/// </summary>
			/// <param name="disposing">このオブジェクトから呼ばれたか</param>
			protected virtual void Dispose(bool disposing)
			{
			}
		}

        /// <summary>
		/// 条件付き機器試験モデル
		/// </summary>
		private CondDeviceTestRegisterModel m_cCondDeviceTestModel;

		/// <summary>
		/// 条件付き機器試験Function
		/// </summary>
		private CondDeviceTestFunction m_cFunction;

		/// <summary>
		/// 条件付き機器試験登録ダイアログ
		/// </summary>
		private CondDeviceTestRegister m_cCondDeviceTestRegisterDlg;

		/// <summary>
		/// 条件付き機器試験設定画面データ
		/// </summary>
		private DisplayData m_stWindowData;

		/// <summary>
		/// 解放フラグ
		/// </summary>
		private bool m_bDisposed;

		/// <summary>
		/// 初期化フラグ
		/// </summary>
		private bool m_bInitFlag;

		/// <summary>
		/// オーナーウィンドウハンドル取得
		/// </summary>
		/// <remarks>オーナーウィンドウのハンドルを取得します。</remarks>
        /// <returns>アクティブウィンドウのハンドル</returns>
		[DllImport("User32.DLL")]
		public static extern IntPtr GetActiveWindow();

		/// <summary>
		/// ウィンドウの矩形情報取得
		/// </summary>
		/// <remarks>指定したウィンドウの絶対値矩形情報を構造体に格納して返します。</remarks>
		/// <param name="hwnd">対象ウィンドウハンドル</param>
		/// <param name="lpRect">矩形情報構造体</param>
        /// <returns>1(成功) or 0(失敗)</returns>
		[DllImport("user32.dll")]
		static extern int GetWindowRect(IntPtr hwnd, ref RECT lpRect);

        /// <summary>
		/// デフォルトコンストラクタです。
		/// </summary>
		/// <remarks>必要な初期化を行います。</remarks>
		public CondDeviceTestRegisterControl()
		{
			// Only the display data and the function object are created here. The model and the
			// dialog stay null until DoModeless, so methods that use them must not run earlier.
			m_bDisposed = false;
			// 設定画面データ
			InitCondDeviceTestRegisterData();
			// 条件付き機器試験Function
			m_cFunction = new CondDeviceTestFunction();
		}

		/// <summary>
		/// 設定画面データの格納します。
		/// </summary>
		private void InitCondDeviceTestRegisterData()
		{
			// 条件付き機器試験設定画面データ
			m_stWindowData = new Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.ST_COND_DEVICE_TEST_REGISTER_DATA_MNG();
            // The history list must exist from the start because SetLabelDeviceHistory and
            // DeleteLabelDeviceHistoryString read its Count and index it without a null check.
            m_stWindowData.strLabelDeviceList = new System.Collections.Generic.List<string>();
            m_stWindowData.strLabelDeviceList.Clear();
			m_stWindowData.strCurrentLabelDevice = string.Empty;
			m_stWindowData.iDataType = 0;
			m_stWindowData.strPouName = string.Empty;
			// Zero is the starting step number here. GetInitDisplayData and GetUpdateData treat
			// only -1 as "no step", so 0 would be shown as the text "0".
			m_stWindowData.iStepNo = 0;
			m_stWindowData.iOperationTiming = 0;
		}

		/// <summary>
		/// デストラクタです。
		/// </summary>
		~CondDeviceTestRegisterControl()
		{
			// On the finalizer path disposing is false, so only the disposed flag is set and the
			// dialog and model objects are left alone.
			Dispose(false);
		}

		/// <summary>
		/// 管理対象リソースの解放を行います。
		/// </summary>
		/// <param name="disposing">このオブジェクトから呼ばれたか</param>
		protected virtual void Dispose(bool disposing)
		{
			// The flag makes repeated Dispose calls harmless: after the first call nothing is
			// released a second time.
			if (!m_bDisposed)
			{
				if (disposing)
				{
					//条件付き機器試験登録ダイアログ
					if (m_cCondDeviceTestRegisterDlg != null)
					{
						// The dialog is disposed and its field set to null so any later call finds
						// no stale form.
						m_cCondDeviceTestRegisterDlg.Dispose();
						m_cCondDeviceTestRegisterDlg = null;
					}
					// 条件付き機器試験モデル
					if (m_cCondDeviceTestModel != null)
					{
						// BeforeClose may already have disposed the model and set it to null; the
						// null check stops a second Dispose on it.
						m_cCondDeviceTestModel.Dispose();
						m_cCondDeviceTestModel = null;
					}
				}
				m_bDisposed = true;
			}
		}

		/// <summary>
		/// 資源を解放します。
		/// </summary>
		/// <remarks>Disposeパターンで実装しています。</remarks>
		public void Dispose()
		{
			//staticな変数等、オブジェクトとともに解放されないものを開放する
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// モードレスダイアログを閉じます
		/// </summary>
		/// <returns>正常終了／異常終了</returns>
		public virtual bool Close()
		{
            // This closes the form only. The model is released separately in BeforeClose.
            m_cCondDeviceTestRegisterDlg.Close();
			return true;
		}

		/// <summary>
		/// ダイアログが閉じられる前に呼ばれます。
		/// </summary>
		/// <returns>常にtrue</returns>
		/// <remarks>追加の終了処理を行います。</remarks>
		public bool BeforeClose()
		{
			// After this the model field is null. DoRegister and MakeRegisterData must not be
			// called again until DoModeless creates a new model.
			m_cCondDeviceTestModel.Close();
			m_cCondDeviceTestModel.Dispose();
			m_cCondDeviceTestModel = null;

			return true;
		}

		/// <summary>
		/// ダイアログをモーダル表示します。
		/// </summary>
		/// <returns>常にDialogResult.None</returns>
		public virtual DialogResult DoModal()
		{
			// モードレスしか存在しない
			return DialogResult.None;
		}

		/// <summary>
		/// ダイアログをモードレス表示します。
		/// </summary>
		/// <param name="Parent">親ウインドウのハンドル</param>
		/// <returns>正常終了／異常終了</returns>
		public virtual bool DoModeless(IntPtr Parent)
		{
			// This overload ignores the handle and shows nothing. Only the parameterless
			// DoModeless creates and shows the dialog.
			return true;
		}

		/// <summary>
		/// ダイアログをモードレス表示します。
		/// </summary>
		/// <returns>正常終了／異常終了</returns>
		public virtual bool DoModeless()
		{
			// 条件付き機器試験モデルのインスタンス生成
			m_cCondDeviceTestModel = new CondDeviceTestRegisterModel();
			// オブジェクト初期化
			if (!m_cCondDeviceTestModel.Initialize())
			{
				// If Initialize fails the new model stays in its field, and Dispose releases it
				// later.
				return false;
			}

			// 条件付き機器試験登録画面のインスタンス生成
			m_cCondDeviceTestRegisterDlg = new CondDeviceTestRegister();

			// 条件付き機器試験登録画面イベント生成＆初期化
			if (m_cCondDeviceTestRegisterDlg.Initialize(this))
			{

                // The model supplies the owner window handle. IntPtr.Zero selects the second
                // branch, which centers the dialog on the screen with no owner.
                IntPtr curWindow = m_cCondDeviceTestModel.GetWindowHandle();
                // ハンドルが取得できた場合
                if (IntPtr.Zero != curWindow)
                {
                    // オーナーウィンドウ生成
                    OwnerWindowWrapper _window = new OwnerWindowWrapper(curWindow);
                    // rc is filled with the owner's screen rectangle. For left 100, top 50, right
                    // 900, bottom 650 the Rectangle built from it is (100, 50, 800, 600).
                    RECT rc = new RECT();
                    GetWindowRect(curWindow, ref rc);
                    // 絶対値矩形情報を格納
                    Rectangle _rc = new Rectangle(rc.left, rc.top, rc.right - rc.left, rc.bottom - rc.top);

                    // Placement must come before Show, because SetDialogPosition switches
                    // StartPosition to Manual and sets Left and Top for the first display.
                    SetDialogPosition(m_cCondDeviceTestRegisterDlg, _rc);

                    // モードレスの表示
                    m_cCondDeviceTestRegisterDlg.Show(_window);
                }
                else
                {
                    // With no owner handle, Windows Forms does the centering through CenterScreen,
                    // and Activate brings the new form to the front.
                    m_cCondDeviceTestRegisterDlg.StartPosition = FormStartPosition.CenterScreen;
                    m_cCondDeviceTestRegisterDlg.Show();
                    m_cCondDeviceTestRegisterDlg.Activate();
                }
            }
			// 表示できなかった場合
			else
			{
				// 条件付き機器試験登録ダイアログを解放
				m_cCondDeviceTestRegisterDlg.Dispose();
				// When Initialize on the dialog fails, the dialog is disposed and the field
				// cleared. Later calls that need the dialog require another successful DoModeless.
				m_cCondDeviceTestRegisterDlg = null;
				return false;
			}
			// True is returned only when both the model and the dialog initialized and the dialog
			// was shown.
			return true;
		}

		/// <summary>
		/// ダイアログにフォーカスを当てます。
		/// </summary>
		/// <returns>正常終了／異常終了</returns>
		public virtual bool DoActive()
		{
			// Activate runs on the dialog field directly, so this relies on DoModeless having
			// created the dialog.
			bool bRet = true; // 戻り値

			// ダイアログにフォーカスを当てる
			m_cCondDeviceTestRegisterDlg.Activate();

			// 正常終了
			return bRet;
		}
        #region 共通処理
        /// <summary>
		/// 表示位置を設定　
		/// </summary>
		/// <param name="targetDlg">条件付き機器試験登録ダイアログ</param>
		/// <param name="rc">オーナーウィンドウ情報</param>
		private void SetDialogPosition(Form targetDlg, Rectangle rc)
		{
			// 操作対象のウィンドウがあるスクリーン座標を取得 
			int desktopHeight = Screen.GetWorkingArea(m_cCondDeviceTestRegisterDlg).Height; // モニタワーク領域高さ
			// Both sizes come from the working area of the screen that holds the dialog, which
			// excludes areas such as the taskbar. The fallback below uses them.
			int desktopWidth = Screen.GetWorkingArea(m_cCondDeviceTestRegisterDlg).Width;   // モニタワーク領域幅
			targetDlg.StartPosition = FormStartPosition.Manual;
			// The dialog is centered on the owner. With an owner at (100, 100) of size 800x600 and
			// a 400x300 dialog, Left = 100 + 200 = 300 and Top = 100 + 150 = 250.
			targetDlg.Left = rc.Left + ((rc.Width - targetDlg.Width) / 2);
			targetDlg.Top = rc.Top + ((rc.Height - targetDlg.Height) / 2);
			Rectangle totalbounds = GetTotalBound();
			// The centered position is tested against the rectangle from GetTotalBound. The left
			// and top edges are compared with its Left and Top, while the right and bottom edges
			// of the dialog are compared with its Width and Height.
			if (targetDlg.Left < totalbounds.Left  ||
				targetDlg.Left + targetDlg.Width > totalbounds.Width  ||
				targetDlg.Top < totalbounds.Top ||
				targetDlg.Top + targetDlg.Height > totalbounds.Height)
			{
				// オーナーウィンドウ表示位置がデスクトップ外部の場合、ウィンドウはデスクトップ中央に表示する
				targetDlg.Left = (desktopWidth / 2) - (targetDlg.Width / 2);
				// The fallback uses only the working-area size, not its origin. For a 1920x1040
				// working area and a 400x300 dialog, Left = 960 - 200 = 760 and Top = 520 - 150 =
				// 370.
				targetDlg.Top = (desktopHeight / 2) - (targetDlg.Height / 2);
			}
		}

		/// <summary>
		/// 全体の表示領域（デスクトップ）座標を取得　
		/// </summary>
		/// <returns>デスクトップの領域情報</returns>
		public Rectangle GetTotalBound()
		{
			// All four accumulators start at 0, so the point (0, 0) is always inside the result,
			// even when every screen lies away from it.
			int x_Left = 0;		// 左座標情報
			int x_Rigth = 0;	// 右座標情報
			int y_Ueno = 0;		// 上座標情報
			int y_Shita = 0;	// 下座標情報
			int Width = 0;		// 横幅
			int Heigth = 0;		// 縦幅

			Screen[] AllDisp = Screen.AllScreens;	// デスクトップ情報 
			// Each screen widens the running minimum left and top and the running maximum right
			// and bottom, giving the extent of all monitors together.
			foreach (Screen s in AllDisp)
			{
				int tmp_Left = s.Bounds.X;						// 左座標情報
				int tmp_Top = s.Bounds.Y;						// 上座標情報
				int tmp_Rigth = s.Bounds.X + s.Bounds.Width;		// 右座標情報
				int tmp_Bottom = s.Bounds.Y + s.Bounds.Height;	// 下座標情報

				if (tmp_Left < x_Left)
				{
					x_Left = tmp_Left;
				}

				if (tmp_Top < y_Ueno)
				{
					y_Ueno = tmp_Top;
				}

				if (x_Rigth < tmp_Rigth)
				{
					x_Rigth = tmp_Rigth;
				}

				if (y_Shita < tmp_Bottom)
				{
					y_Shita = tmp_Bottom;
				}
			}

			// スクリーンサイズ計算
			if (0 <= x_Left)
			{
				// The width depends on the sign of the leftmost edge. For screens at (0, 0,
				// 1920x1080) and (-1280, 0, 1280x1024), x_Left = -1280 and x_Rigth = 1920, so this
				// takes the else branch and Width = 1920.
				Width = x_Rigth - x_Left;
			}
			else
			{
				Width = x_Rigth;
			}

			if (0 <= y_Ueno)
			{
				// The height uses the same sign rule as the width. With both screens at top 0,
				// y_Ueno = 0 and Heigth = 1080 - 0 = 1080.
				Heigth = y_Shita - y_Ueno;
			}
			else
			{
				Heigth = y_Shita;
			}

			// For the two-screen example the result is (-1280, 0, 1920, 1080).
			return new Rectangle(x_Left, y_Ueno, Width, Heigth);
		}

		/// <summary>
		/// モニタデバイス履歴文字列削除
		/// </summary>
		/// <param name="strLabelDevice">削除するモニタデバイス文字列</param>
		private void DeleteLabelDeviceHistoryString(string strLabelDevice)
		{
			// The match uses string ==, which is an exact, case-sensitive ordinal comparison. Only
			// the first match is removed, which is enough because SetLabelDeviceHistory removes an
			// entry before inserting it, so the history never holds duplicates.
			for (int cnt = 0; cnt < m_stWindowData.strLabelDeviceList.Count; cnt++)
			{
				if (m_stWindowData.strLabelDeviceList[cnt] == strLabelDevice)
				{
					m_stWindowData.strLabelDeviceList.RemoveAt(cnt);
					return;
				}
			}
		}
		#endregion

		#region GetDataTypeList系
		/// <summary>
		/// データタイプ一覧コンボボックスに保存されるデータタイプ一覧を取得　※ラベル、デバイスの情報が取得できなかったとき用
		/// </summary>
		/// <param name="strDataTypeList">データタイプ一覧コンボボックスに保存されるデータタイプ一覧</param>
		private void GetDefaultDataTypeList(out List<string> strDataTypeList)
		{
			// This is the fallback list of all seven types, in the order BIT, WORD signed, DWORD
			// signed, WORD unsigned/hex, DWORD unsigned/hex, SFLOAT, DFLOAT. The other list
			// builders add entries in this same relative order.
			strDataTypeList = new List<string>();

			// BIT
			strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_BIT));

			// WORD[Signed]
			strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_WORD_SIGNED));

			// DWORD[Signed]
			strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_DWORD_SIGNED));

			// WORD[Unsigned/Hex]
			strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_WORD_UNSIGNED_OR_HEX));

			// DWORD[Unsigned/Hex]
			strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_DWORD_UNSIGNED_OR_HEX));

			// SFLOAT
			strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_FLOAT));

			// DFLOAT
			strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_DOUBLE));
		}

		/// <summary>
		/// データタイプ一覧コンボボックスに保存されるデータタイプ一覧を取得　※ラベルから取得するとき用
		/// </summary>
		/// <param name="eVarType">ラベル型</param>
		/// <param name="bIsBitSpecific">ビット指定フラグ</param>
		/// <param name="strDataTypeList">データタイプ一覧コンボボックスに保存されるデータタイプ一覧</param>
		/// <returns>取得成否</returns>
		private bool GetCommonLabelDataTypeList(VariableType eVarType, bool bIsBitSpecific, ref List<string> strDataTypeList)
		{
			// Entries are appended to the caller's list rather than to a new one, so the caller
			// must pass an empty list. GetLabelDataTypeList does this.
			bool bRet = false; // 戻り値

			// ラベル型の種類で分岐
			switch (eVarType)
			{
				// [1]ビット型ラベル
				case VariableType.BIT:
					// BIT
					strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_BIT));
					bRet = true;
					break;
				// [2]ワード型ラベル
				case VariableType.WORD:
					// ビット指定されているかどうか
					if (!bIsBitSpecific)
					{
						// ラベルが80Pビット指定チェックの条件を満たさない場合
						// WORD[Signed]
						strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_WORD_SIGNED));
					}
					else
					{
						// ラベルが80Pビット指定チェックがNGの場合
						// BIT
						strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_BIT));
					}
					// For WORD labels, a bit-specified label offers BIT only; otherwise only WORD
					// signed is offered. One entry is added either way.
					bRet = true;
					break;
				// [3]倍長型ラベル
				case VariableType.DWORD:
					// DWORD[Signed]
					strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_DWORD_SIGNED));
					bRet = true;
					break;
				// [4]ビット列ラベル
				case VariableType.BIT_ARRAY:
					// ビット指定されているかどうか
					if (!bIsBitSpecific)
					{
						// ラベルが80Pビット指定チェックの条件を満たさない場合
						// WORD[Unsigned/Hex]
						strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_WORD_UNSIGNED_OR_HEX));
					}
					else
					{
						// ラベルが80Pビット指定チェックがNGの場合
						// BIT
						strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_BIT));
					}
					// BIT_ARRAY follows the same rule as WORD, except that the non-bit case offers
					// WORD unsigned/hex instead of signed.
					bRet = true;
					break;
				// [5]倍長列ラベル
				case VariableType.UDINT_DWORD_ARRAY:
					// DWORD[Unsigned/Hex]
					strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_DWORD_UNSIGNED_OR_HEX));
					bRet = true;
					break;
				// [6]実数型ラベル
				case VariableType.REAL:
					// SFLOAT
					strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_FLOAT));
					bRet = true;
					break;
				// [7]倍精度実数型ラベル
				case VariableType.LREAL:
					// DFLOAT[Signed]
					strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_DOUBLE));
					bRet = true;
					break;
				// [8]システム構造体C型ラベル
				case VariableType.SC10STRUCT:
				case VariableType.SC100STRUCT:
				case VariableType.SC200STRUCT:
					// BIT
					strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_BIT));
					// WORD[Signed]
					strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_WORD_SIGNED));
					// WORD[Unsigned/Hex]
					strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_WORD_UNSIGNED_OR_HEX));
					// The three C-type system structure types share one case and offer BIT, WORD
					// signed and WORD unsigned/hex together.
					bRet = true;
					break;
				// [9]システム構造体D型ラベル
				case VariableType.SC11STRUCT:
				case VariableType.SC101STRUCT:
				case VariableType.SC201STRUCT:
					// BIT
					strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_BIT));
					// DWORD[Signed]
					strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_DWORD_SIGNED));
					// DWORD[Unsigned/Hex]
					strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_DWORD_UNSIGNED_OR_HEX));
					// The D-type system structure types offer BIT with the signed and unsigned/hex
					// DWORD forms.
					bRet = true;
					break;
				default:
					// An unlisted label type leaves the list unchanged and returns false, so
					// GetDataTypeList falls back to the full default list.
					bRet = false;
					break;
			}

			return bRet;
		}

		/// <summary>
		/// データタイプ一覧コンボボックスに保存されるデータタイプ一覧を取得　※デバイスから取得するとき用
		/// </summary>
		/// <param name="strPouName">POU名</param>
		/// <param name="strDeviceName">デバイス名</param>
		/// <param name="strDataTypeList">データタイプ一覧コンボボックスに保存されるデータタイプ一覧</param>
		/// <returns>取得成否</returns>
		private bool GetDeviceDataTypeList(string strPouName, string strDeviceName, out List<string> strDataTypeList)
		{
			// bRet is overwritten by the GetCondDeviceKind result and again by the count test
			// below, so its starting value never reaches the return.
			bool bRet = false;          // 戻り値
			int iCondDeviceKind = 0; // 条件付き機器試験で使用するデバイス種別

			strDataTypeList = new List<string>();

			// The device is resolved to a variable, and any index part is removed before its kind
			// is checked. The data type list therefore depends only on the base device.
			Variable cVariable = m_cFunction.GetVariable(strPouName, strDeviceName);

			// 添え字インデクサありデバイスから削除
			cVariable = m_cFunction.GetDeviceWithoutIndexer(cVariable);

			// CheckDeviceの戻り値→継続した場合、iCondDeviceKindにはデバイス種別が設定される
			bRet = m_cFunction.GetCondDeviceKind(cVariable, out iCondDeviceKind);

			// If the kind cannot be determined, the method returns false with the list still
			// empty.
			if (!bRet)
			{
				// デバイスチェックエラー
				return false;
			}

			// Each predicate below is tested on its own, so one device kind can add several types.
			// They are added in the default-list order.
			if (m_cFunction.IsBitDataType(iCondDeviceKind))
			{
				// BIT
				strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_BIT));
			}

			if (m_cFunction.IsIntDataType(iCondDeviceKind))
			{
				// WORD[Signed]
				strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_WORD_SIGNED));
			}

			if (m_cFunction.IsDIntDataType(iCondDeviceKind))
			{
				// DWORD[Signed]
				strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_DWORD_SIGNED));
			}

			if (m_cFunction.IsWordDataType(iCondDeviceKind))
			{
				// WORD[Unsigned/Hex]
				strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_WORD_UNSIGNED_OR_HEX));
			}

			if (m_cFunction.IsDWordDataType(iCondDeviceKind))
			{
				// DWORD[Unsigned/Hex]
				strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_DWORD_UNSIGNED_OR_HEX));
			}

			if (m_cFunction.IsFloatDataType(iCondDeviceKind))
			{
				// SFLOAT
				strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_FLOAT));
			}

			if (m_cFunction.IsDoubleDataType(iCondDeviceKind))
			{
				// DFLOAT[Signed]
				strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_DOUBLE));
			}

			// A known kind that matches none of the predicates still counts as failure, so the
			// caller never receives an empty list from this path.
			if (0 < strDataTypeList.Count)
			{
				bRet = true;
			}
			else
			{
				// デバイス種別が取得できなかった場合は取得失敗とする
				bRet = false;
			}

			return bRet;
		}

		/// <summary>
		/// データタイプ一覧コンボボックスに保存されるデータタイプ一覧を取得　桁指定ラベル専用
		/// </summary>
		/// <param name="eVarType">ラベル型</param>
		/// <param name="iDigitNum">利桁数</param>
		/// <param name="strDataTypeList">データタイプ一覧コンボボックスに保存されるデータタイプ一覧</param>
		/// <returns>取得成否</returns>
		private bool GetDigitSpecificLabelDataTypeList(VariableType eVarType, int iDigitNum, ref List<string> strDataTypeList)
		{
			// Only BIT-typed base labels with a digit count are handled here. Any other type
			// returns false and leaves the list untouched.
			bool bRet = false;	// 戻り値

			// ラベル型がビット型ラベルかどうか
			if (eVarType == VariableType.BIT)
			{
				// 利桁数の範囲分岐
				if (1 <= iDigitNum && 4 >= iDigitNum)
				{
					// WORD[Signed]
					strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_WORD_SIGNED));
					// WORD[Unsigned/Hex]
					strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_WORD_UNSIGNED_OR_HEX));
					// A digit count of 1 to 4 offers both WORD forms. For example, iDigitNum = 3
					// yields WORD signed and WORD unsigned/hex.
					bRet = true;
				}
				else if (5 <= iDigitNum && 8 >= iDigitNum)
				{
					// DWORD[Signed]
					strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_DWORD_SIGNED));
					// DWORD[Unsigned/Hex]
					strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_DWORD_UNSIGNED_OR_HEX));
					// SFLOAT
					strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_FLOAT));
					// A digit count of 5 to 8 offers both DWORD forms plus SFLOAT. For example,
					// iDigitNum = 6 yields three entries. A value of 0 or 9 and above returns
					// false.
					bRet = true;
				}
				else
				{
					bRet = false;
				}
			}
			else
			{
				bRet = false;
			}
			return bRet;
		}

		/// <summary>
		/// データタイプ一覧コンボボックスに保存されるデータタイプ一覧を取得　※ラベルから取得するとき用
		/// <param name="strPouName">POU名</param>
		/// <param name="strLabel">ラベル名</param>
		/// <param name="strDataTypeList">データタイプ一覧コンボボックスに保存されるデータタイプ一覧</param>
		/// <returns>取得結果</returns>
		/// </summary>
		private bool GetLabelDataTypeList(string strPouName, string strLabel, out List<string> strDataTypeList)
		{
			// The label is resolved to its base defined label, then to that label's info and type.
			// A failure at any step returns false, and the caller then uses the default list.
			LabelInfo cBaseLabelInfo = null; // 基本ラベル情報
			VariableType eBaseLabelType = 0; // 基本ラベル型
			strDataTypeList = new List<string>();

			// ラベル取得
			Variable cVariable = m_cFunction.GetVariable(strPouName, strLabel);
			// 基本ラベル取得
			DefinedLabel cDefinedLabel = m_cFunction.GetBaseVariable(cVariable) as DefinedLabel;
			if (null == cDefinedLabel)
			{
				// 基本ラベル情報が取得できない場合
				return false;
			}
			// ラベル情報
			if (!m_cFunction.GetLabelInfo(strPouName, cDefinedLabel, out cBaseLabelInfo))
			{
				return false;
			}

			// ラベル型取得
			if (!m_cFunction.GetLabelType(cBaseLabelInfo, out eBaseLabelType))
			{
				return false;
			}

			// The checks are ordered: a system structure member is tested first, then a
			// digit-specified label, and only then the common label rules. The first match returns
			// at once.
			byte ucMemberAttribute = 0;
			// システム構造体メンバラベルかどうか
			if (m_cFunction.IsSystemStructLabelMember(strPouName, strLabel, out ucMemberAttribute))
			{
				// For a structure member the block type of the structure is used, not the member's
				// own type, together with the base label info.
				VariableType eStructType = 0;
				// システム構造体のブロックの型を取得
				if (!m_cFunction.GetSystemStructLabelBlockDataType(strPouName, strLabel, out eStructType))
				{
					return false;
				}
				// システム構造体メンバラベルの場合の処理
				return GetSystemStructMemberLabelDataTypeList(eStructType, cBaseLabelInfo, ref strDataTypeList);
			}

			// The digit count applies to the base label type. GetDigitSpecificLabelDataTypeList
			// accepts only BIT here.
			int iDigitNum = 0;	// 利桁数
			// 利桁指定ラベルかどうか
			if (m_cFunction.IsDigitSpecific(strPouName, strLabel, out iDigitNum))
			{
				// 利桁指定ラベルの場合の処理
				return GetDigitSpecificLabelDataTypeList(eBaseLabelType, iDigitNum, ref strDataTypeList);
			}

			// Bit specification only affects WORD and BIT_ARRAY types in
			// GetCommonLabelDataTypeList; other types ignore it.
			bool bIsBitSpecific = false;	// ビット指定されているかどうか
			// 共通ラベルのビット指定チェック
			bIsBitSpecific = m_cFunction.IsBitSpecific(strPouName, strLabel);
			// 共通ラベルの場合の処理
			return GetCommonLabelDataTypeList(eBaseLabelType, bIsBitSpecific, ref strDataTypeList);
		}

		/// <summary>
		/// データタイプ一覧コンボボックスに保存されるデータタイプ一覧を取得　システム構造体別ラベルの場合
		/// </summary>
		/// <param name="eStructType">システム構造体の型</param>
		/// <param name="cMemberLabelInfo">システム構造体メンバラベル情報</param>
		/// <param name="strDataTypeList">データタイプ一覧コンボボックスに保存されるデータタイプ一覧</param>
		/// <returns>取得結果</returns>
		private bool GetSystemStructMemberLabelDataTypeList(
			VariableType eStructType,
			LabelInfo cMemberLabelInfo,
			ref List<string> strDataTypeList)
		{
			// The member name is upper-cased with the current culture before comparison, so "s"
			// and "S" are treated the same. Names other than S and N return false.
			bool bRet = false;	// 戻り値

			// システム構造体の型別にデータタイプを取得
			switch (eStructType)
			{
				// システム構造体C型
				case VariableType.SC10STRUCT:
				case VariableType.SC100STRUCT:
				case VariableType.SC200STRUCT:
					// メンバ名別のデータタイプ取得
					if ("S" == cMemberLabelInfo.Name.ToUpper(GXW3CultureInfo.CurrentCulture))
					{
						// BIT
						strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_BIT));
						// An S member of a C-type structure offers BIT only.
						bRet = true;
					}
					else if ("N" == cMemberLabelInfo.Name.ToUpper(GXW3CultureInfo.CurrentCulture))
					{
						// WORD[Signed]
						strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_WORD_SIGNED));
						// WORD[Unsigned/Hex]
						strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_WORD_UNSIGNED_OR_HEX));
						// An N member of a C-type structure offers the signed and unsigned/hex
						// WORD forms.
						bRet = true;
					}
					else
					{
						bRet = false;
					}
					break;
				// システム構造体D型
				case VariableType.SC11STRUCT:
				case VariableType.SC101STRUCT:
				case VariableType.SC201STRUCT:
					// メンバ名別のデータタイプ取得
					if ("S" == cMemberLabelInfo.Name.ToUpper(GXW3CultureInfo.CurrentCulture))
					{
						// BIT
						strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_BIT));
						// An S member of a D-type structure also offers BIT only.
						bRet = true;
					}
					else if ("N" == cMemberLabelInfo.Name.ToUpper(GXW3CultureInfo.CurrentCulture))
					{
						// DWORD[Signed]
						strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_DWORD_SIGNED));
						// DWORD[Unsigned/Hex]
						strDataTypeList.Add(GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_DWORD_UNSIGNED_OR_HEX));
						// An N member of a D-type structure differs from C-type only in offering
						// the DWORD forms.
						bRet = true;
					}
					else
					{
						bRet = false;
					}
					break;
				default:
					// Any other structure type returns false and leaves the list as it was.
					bRet = false;
					break;
			}
			return bRet;
		}
        #endregion
        #region 外部提供メソッド

		/// <summary>
		/// ラベル・デバイス入力値単体チェック　※OKボタンチェック用
		/// </summary>
		/// <param name="stDisplayData">表示データ</param>
		/// <returns>エラー無し：0　エラー有り：エラーコード</returns>
		public int CheckLabelDevice(RegisterDisplayData stDisplayData)
		{
			// The global label compile check runs first. Its non-OK code is returned as is, and
			// the single-entry check runs only when it passes.
			Int32 result = 0;                           // 戻り値

            // グローバルラベル/ローカルラベルの編集処理中かチェック
            result = m_cFunction.CheckGlobalLabelCompiled();
            // Any code other than OK from the compile check stops the method here.
            if(result != (int)CondDeviceTestResultCode.OK)
            {
                return result;
            }

			// 単体チェック
			result = m_cFunction.CheckLabelDevice(stDisplayData);

			// The result of CheckLabelDevice is passed through unchanged, with 0 meaning no error.
			return result;

		}

		/// <summary>
		/// 条件付き機器試験登録　※OK時
		/// </summary>
		/// <param name="stDisplayData">表示データ</param>
		/// <returns>成功 0　失敗 1以上</returns>
		public int DoRegister(RegisterDisplayData stDisplayData)
		{
			// Each stage returns its own error code at once. Later stages run only after the
			// earlier ones return OK.
			Int32 result = 0;									        // 戻り値

			// CHK_OFFLINE
			result = m_cFunction.DoOFFLineCheck(stDisplayData);
			// The offline check runs before any data is built, so a failure here leaves the model
			// untouched.
			if(result != (int)CondDeviceTestResultCode.OK)
			{
				return result;
			}

			// 設定データ結果登録用構造体
			ST_CONDDEVICETEST_INFO_MNG stRegisterData = new ST_CONDDEVICETEST_INFO_MNG();

			// 登録データ作成
			result = MakeRegisterData(stDisplayData, out stRegisterData);
			// A failure while building the data is reported with the code from MakeRegisterData,
			// for example the file name or setting value error.
			if (result != (int)CondDeviceTestResultCode.OK)
			{
				return result;
			}

			// 登録
			if (!m_cCondDeviceTestModel.DoRegister(stRegisterData))
			{
				// A rejection by the model has no code of its own, so it is reported as the
				// execute exception code.
				return (int)CondDeviceTestResultCode.ERROR_EXECUTE_EXCEPTION;
			}

			// This path is reached only after the model has accepted the data.
			return 0;
		}

		/// <summary>
		/// 入力値の事前チェックを行う
		/// </summary>
		/// <param name="strSettingValue">設定値</param>
		/// <param name="strDataType">データタイプ</param>
		/// <returns>正常 true　異常 false</returns>
		public bool CheckSettingValue(string strSettingValue, string strDataType)
		{
			// データタイプをINT型に変換
			int outDataType = m_cFunction.ChangeDataTypeToInt(strDataType);
			// 設定値のチェック
			return m_cFunction.CheckSettingValue(strSettingValue, outDataType);
		}

		/// <summary>
		/// デバイスもしくはラベルからデータタイプ一覧を取得
		/// </summary>
		/// <param name="strPouName">POU名</param>
		/// <param name="strLabelDevice">ラベル・デバイス</param>
		/// <param name="strDataTypeList">データタイプ一覧</param>
		/// <returns>正常 true 異常 false</returns>
		public bool GetDataTypeList(string strPouName, string strLabelDevice, out List<string> strDataTypeList)
		{
			// A blank or whitespace-only input skips both lookups, so bRet stays false and the
			// default list is used.
			strDataTypeList = new List<string>();
			bool bRet = false;

			// 文字列が空欄以外の場合
			if (!string.IsNullOrWhiteSpace(strLabelDevice))
			{
				// デバイスかどうか
				if (m_cFunction.IsDevice(strPouName, strLabelDevice))
				{
					// Device names are upper-cased with the current culture before lookup, but
					// label names are passed as typed.
					bRet = GetDeviceDataTypeList(strPouName, strLabelDevice.ToUpper(GXW3CultureInfo.CurrentCulture), out strDataTypeList);
				}
				// ラベルかどうか
				else
				{
					// Label lookups reach GetLabelDataTypeList, which tries the structure member,
					// digit-specified and common rules in that order.
					bRet = GetLabelDataTypeList(strPouName, strLabelDevice, out strDataTypeList);
				}
			}

			// Any failure replaces the list with the seven default types, so the caller always
			// gets a non-empty list.
			if (!bRet)
			{
				// データタイプ一覧の初期化
				GetDefaultDataTypeList(out strDataTypeList);
			}

			return !bRet;
		}

		/// <summary>
		/// エラーメッセージ命令ステップ表示開始ステップ番号取得
		/// </summary>
		/// <returns>エラーメッセージ命令ステップ表示開始ステップ番号</returns>
		public int GetErrMessageCommandFirstStepNo()
		{
			// The step number comes straight from the function object; no state of this class is
			// involved.
			return m_cFunction.GetErrMessageCommandFirstStepNo();
		}

		/// <summary>
		/// ラベル・デバイス一覧を取得
		/// </summary>
		/// <returns>ラベル・デバイス一覧</returns>
		public List<string> GetLabelDeviceList()
		{
            // The live history list is returned, not a copy, because List is a reference type. A
            // caller that changes it changes the history itself.
            return m_stWindowData.strLabelDeviceList;
		}

		/// <summary>
		/// 表示用データを取得　※初期表示時
		/// </summary>
		/// <param name="stDisplayData">表示用データ</param>
		public void GetInitDisplayData(out RegisterDisplayData stDisplayData)
		{
			// m_bInitFlag is set only by SetInitData, so this chooses between the stored state and
			// fixed defaults.
			stDisplayData = new RegisterDisplayData();
			// 初期化されている場合
			if (m_bInitFlag)
			{
				// ラベルデバイス
				stDisplayData.strLabelDevice = m_stWindowData.strCurrentLabelDevice;
				// データタイプ
				stDisplayData.strDataType = m_cFunction.ChangeDataTypeToString(m_stWindowData.iDataType);
				// 設定値
				stDisplayData.strSettingValue = string.Empty;
				// POU名
				stDisplayData.strPouName = m_stWindowData.strPouName;

				// ステップ番号
				if (-1 == m_stWindowData.iStepNo)
				{
					// ステップ番号取得失敗
					stDisplayData.strStepNo = string.Empty;
				}
				else
				{
					// A stored step of -1 becomes an empty string; any other value is shown as its
					// decimal text. The setting value always starts empty.
					stDisplayData.strStepNo = m_stWindowData.iStepNo.ToString();
				}

				// 実施タイミング
				stDisplayData.strOperationTiming = m_cFunction.ChangeOperationTimingToString(m_stWindowData.iOperationTiming);
			}
			else
			{
				// ラベルデバイス
				stDisplayData.strLabelDevice = string.Empty;
				// データタイプ
				stDisplayData.strDataType = GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_SETTINGVALUE_TYPE_BIT);
				// 設定値
				stDisplayData.strSettingValue = string.Empty;
				// POU名
				stDisplayData.strPouName = string.Empty;
				// ステップ番号
				stDisplayData.strStepNo = string.Empty;
                // 実施タイミング                                      
				stDisplayData.strOperationTiming = GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_OPERATIONTIMING_DEVICE_ON);
			}
		}

		/// <summary>
		/// エラーメッセージの文字列を取得
		/// </summary>
		/// <param name="iErrCode">エラーコード</param>
		/// <returns>エラーメッセージ</returns>
		public string GetMessage(int iErrCode)
		{
			return m_cFunction.GetMessage(iErrCode, 0);
		}

		/// <summary>
		/// コンボボックスの実施タイミング一覧を取得
		/// </summary>
		/// <returns>実施タイミング一覧</returns>
		public List<string> GetOperationTimingList()
		{
			// DEVICE_ON comes first. That is the same string GetInitDisplayData uses as its
			// default before initialization.
			return new List<string>(){
				GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_OPERATIONTIMING_DEVICE_ON),
                GetString(GXW3StringID.ID_IDS_CONDDEVICETEST_OPERATIONTIMING_DEVICE_OFF)
			};
		}

		/// <summary>
		/// POU名一覧を取得
		/// </summary>
		/// <returns>POU名一覧</returns>
		public List<string> GetInitPouNameList()
		{
			// A leading empty entry lets the combo box show "no POU", followed by the names
			// supplied by the function object.
			List<string> strRet = new List<string>(){string.Empty};
			strRet.AddRange(m_cFunction.GetInitPouNameList());
			return strRet;
		}

		/// <summary>
		/// 表示用データを取得　※定期的な編集画面表示更新時
		/// </summary>
		/// <param name="stDisplayData">表示用データ</param>
		public void GetUpdateData(out RegisterDisplayData stDisplayData)
		{
			// Unlike GetInitDisplayData, this ignores m_bInitFlag and always reads m_stWindowData,
			// which holds the constructor defaults until data is set.
			stDisplayData = new RegisterDisplayData();
			// ラベルデバイス
			stDisplayData.strLabelDevice = m_stWindowData.strCurrentLabelDevice;

			// データタイプ
			stDisplayData.strDataType = m_cFunction.ChangeDataTypeToString(m_stWindowData.iDataType);

			// 設定値
			stDisplayData.strSettingValue = string.Empty;

			// POU名
			stDisplayData.strPouName = m_stWindowData.strPouName;

			// ステップ番号

			if (-1 == m_stWindowData.iStepNo)
			{
				// ステップ番号取得失敗
				stDisplayData.strStepNo = string.Empty;
			}
			else
			{
				// The -1 rule is the same as in GetInitDisplayData, so both views agree on an
				// unknown step.
				stDisplayData.strStepNo = m_stWindowData.iStepNo.ToString();
			}

			// 実施タイミング
			stDisplayData.strOperationTiming = m_cFunction.ChangeOperationTimingToString(m_stWindowData.iOperationTiming);
		}

		/// <summary>
		/// 文字列IDから文字列を取得
		/// </summary>
		/// <param name="id">文字列ID</param>
		/// <returns>文字列</returns>
		public string GetString(GXW3StringID id)
		{
			// All localized strings go through the function object, so every display list depends
			// on it.
			return m_cFunction.GetString(id);
		}

		/// <summary>
		/// 条件付き機器試験登録データ作成
		/// </summary>
		/// <param name="stDisplayData">表示データ</param>
		/// <param name="stRegisterData">登録データ</param>
		/// <returns>エラーコード</returns>
		public int MakeRegisterData(RegisterDisplayData stDisplayData, out ST_CONDDEVICETEST_INFO_MNG stRegisterData)
		{
			// The steps run in a fixed order: file name and step, then structure label to member,
			// assigned device, register device name, setting value, and finally the fields of the
			// structure.
			Int32 result = 0;			
			int outStepNo = 0;
			string strFileName = string.Empty;
			string strSystemDeviceName = string.Empty;
			string strTempDeviceName = string.Empty;
			// 表示データのデータタイプをINT型に変換
			int iTempDataType = m_cFunction.ChangeDataTypeToInt(stDisplayData.strDataType);
			bool bAutoAssign = false;
			int tempRadix = 0;
			ulong ullDeviceValue = 0;

			// 設定データ結果登録用構造体
			stRegisterData = new ST_CONDDEVICETEST_INFO_MNG();
            // The restore list starts empty, so registrations that are not auto-assigned carry an
            // empty list rather than null.
            stRegisterData.stLabelRestoreInfoList = new List<ST_LABEL_RESTORE_INFO_MNG>();

            // ファイル名とステップ番号取得
            if (!m_cCondDeviceTestModel.GetFileNameAndStepNo(stDisplayData.strPouName, int.Parse(stDisplayData.strStepNo), out strFileName, out outStepNo))
            {
                // int.Parse throws if strStepNo is empty or not a number, so the step text must be
                // validated before this call. Lookup failure returns the file name and step error
                // code.
                return (int)CondDeviceTestResultCode.ERROR_GET_FILENAME_STEPNO;
            }

            // System structure labels are mapped to their member form using the chosen data type.
            // Both the device lookup and the restore info below use this converted name.
            string strTempDisplayData = m_cFunction.ChangeSystemStructLabelToMember(stDisplayData.strPouName, stDisplayData.strLabelDevice, iTempDataType);


            // システムラベルのデバイス変換
            result = m_cFunction.GetAssignedDevice(stDisplayData.strPouName, strTempDisplayData, out bAutoAssign, out strTempDeviceName);
            // A non-zero code from the device lookup is returned unchanged, so the error codes of
            // GetAssignedDevice reach the caller.
            if (result != 0)
            {
                return result;
            }
            // The assigned device is then converted for registration with the chosen data type.
            // strTempDeviceName keeps the unconverted form for the auto-assign test below.
            strSystemDeviceName = strTempDeviceName;
            strSystemDeviceName = m_cFunction.ChangeDeviceNameForRegister(stDisplayData.strPouName, strSystemDeviceName, iTempDataType);

            // 設定値の数値化を行う
            if (!m_cFunction.ChangeSettingValueToValue(stDisplayData.strSettingValue, iTempDataType, ref ullDeviceValue, ref tempRadix))
            {
                // If the setting value cannot be converted, the method returns without filling the
                // structure, so stRegisterData keeps only its defaults.
                return (int)CondDeviceTestResultCode.ERROR_GET_SETTING_VALUE;
            }

            // 設定データ構築
            // ステップ
            stRegisterData.dwStepNo = (uint)outStepNo;
            // デバイス名
            stRegisterData.szDeviceName = strSystemDeviceName;
            // ファイル名
            stRegisterData.szFileName = strFileName;
            // データタイプ
            stRegisterData.ucDataType = (byte)iTempDataType;

            // 自動アサインデバイスの場合
            if (bAutoAssign)
            {
                // Auto-assigned devices carry label restore data built from the member-form label
                // name.
                List<ST_LABEL_RESTORE_INFO_MNG> labelRestore;
                // 情報データ格納
                m_cFunction.MakeLabelInfoData(stDisplayData.strPouName, strTempDisplayData, out labelRestore);

                // ラベル復帰属性を格納
                stRegisterData.stLabelRestoreInfoList = labelRestore;

                // デバイスの使用フラグ判定
                if (m_cFunction.IsAutoAssignDevice(strTempDeviceName))
                {
                    // The device flag is 0 when IsAutoAssignDevice accepts the assigned name and 1
                    // when it does not. Devices that are not auto-assigned also get 0.
                    stRegisterData.ucDeviceFlg = 0;
                }
                else
                {
                    stRegisterData.ucDeviceFlg = 1;
                }
            }
            else
            {
                stRegisterData.ucDeviceFlg = 0;
            }

            // 実施タイミング
            stRegisterData.ucOperationTiming = (byte)m_cFunction.ChangeOperationTimingToInt(stDisplayData.strOperationTiming);
            // radix
            stRegisterData.ucRadixType = (byte)tempRadix;
            // 設定値
            stRegisterData.ullDeviceValue = ullDeviceValue;

			// result is 0 here, because any earlier non-zero code has already been returned.
			return result;
		}

		/// <summary>
		/// 条件付き機器試験登録データ作成
		/// </summary>
		/// <param name="stData">登録データ</param>
		public void SetInitData(ST_COND_DEVICE_TEST_REGISTER_DATA_MNG stData)
		{
			// The whole state is replaced, including the history list. The current entry is then
			// moved to the front, and the flag makes GetInitDisplayData use this data.
			m_stWindowData = stData;
            // モニタデバイス履歴設定
			SetLabelDeviceHistory(m_stWindowData.strCurrentLabelDevice);
			// Only this method sets the flag; nothing in this class sets it back to false.
			m_bInitFlag = true;
		}

		/// <summary>
		/// 表示用データ更新時
		/// </summary>
		/// <param name="stData">表示用データ</param>
		public void SetUpdateData(ST_COND_DEVICE_TEST_REGISTER_DATA_MNG stData)
		{
            // Label Db クリア
            ClearLabelDBInfo();

            // モニタデバイス履歴を一時保存
            List<string> strLabelDeviceList = new List<string>();
            // The existing history is saved first, because the assignment below replaces the whole
            // window data, list included.
            List<string> strLabelDevice = new List<string>();
            strLabelDeviceList = m_stWindowData.strLabelDeviceList;

            // 更新データの総入力
            strLabelDevice = stData.strLabelDeviceList;
            // Every field, including the current label device, POU, step and timing, now comes
            // from stData; only the history is put back afterwards.
            m_stWindowData = stData;

            // モニタデバイス履歴復帰
            m_stWindowData.strLabelDeviceList = strLabelDeviceList;

            // 更新データのモニタデバイス履歴を内容を確認しつつ入力
            foreach (string tempData in strLabelDevice)
            {
                // Each incoming entry is merged through SetLabelDeviceHistory, so duplicates are
                // removed and the ten-entry cap holds. Each entry goes to the front, so incoming
                // entries end up in reverse order.
                SetLabelDeviceHistory(tempData);
            }
            // The current label device is added last, so it always ends up at position 0.
            SetLabelDeviceHistory(m_stWindowData.strCurrentLabelDevice);

			// The dialog is told to refresh, so this requires a dialog created by DoModeless.
			m_cCondDeviceTestRegisterDlg.UpdateDisplayInfo();
		}

		/// <summary>
		/// モニタデバイス入力履歴の抽出　※最大10個まで
		/// </summary>
		/// <param name="strLabelDevice">モニタデバイス</param>
		public void SetLabelDeviceHistory(string strLabelDevice)
		{
			// Null or empty input leaves the history unchanged.
			if (string.IsNullOrEmpty(strLabelDevice))
			{
				return;
			}

			// 文字列を履歴から一旦削除
			DeleteLabelDeviceHistoryString(strLabelDevice);

			// After removing any duplicate, a full list drops its oldest entry, index 9. For a
			// list A to J, adding K gives K followed by A to I. Re-adding C removes it first, so
			// the count is 9 and nothing else is dropped.
			if (m_stWindowData.strLabelDeviceList.Count >= 10)
			{
				// ラベルデバイス履歴が10個格納されている場合、11個目のデータは削除
                m_stWindowData.strLabelDeviceList.RemoveAt(9);
			}


            // New and re-used entries both go to index 0, so the list is ordered from most recent
            // to oldest.
            m_stWindowData.strLabelDeviceList.Insert(0, strLabelDevice);
		}
        /// <summary>
        /// ラベルまたはデバイス入力値の整形
        /// </summary>
        /// <param name="stDisplayData">表示データ</param>
        public void FormatDeviceLabel(ref RegisterDisplayData stDisplayData)
        {
            // The structure is passed by ref, so the function object's formatting is written back
            // into the caller's display data.
            m_cFunction.FormatDeviceLabel(ref stDisplayData);
        }

        /// <summary>
        /// Labelの情報をクリアする
        /// </summary>
        public void ClearLabelDBInfo()
        {
            // SetUpdateData calls this first, so every update starts from cleared label
            // information.
            m_cFunction.ClearLabelDBInfo();
        }
        #endregion                
    }
}
