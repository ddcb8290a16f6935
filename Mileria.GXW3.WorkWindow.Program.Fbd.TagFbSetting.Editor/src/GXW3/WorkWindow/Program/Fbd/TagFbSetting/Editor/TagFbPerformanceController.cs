/*
 * Decides which optional tag FB performance functions are offered, shows a settings dialog over
 * them and stores the confirmed values back into each one. The expected order is Initialize, then
 * PreparePrivateFunction, then ShowDialog. PreparePrivateFunction reads an integer flag from
 * HKEY_LOCAL_MACHINE and compares the current and default tag communication transactions per scan.
 * If bit 0x01 is set or the two values differ, it adds a ProcessTagEventFunction to m_FuncList.
 * ShowDialog passes that same list to the dialog. If the user confirms, every function reads its
 * values from one shared dictionary. The controller owns the functions in the list and disposes
 * them in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Microsoft.Win32;
using Mileria.GXW3.WorkWindow.Program.Fbd.Dialog;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    using Exception = System.Exception;
    /// <summary>
    /// TagFB性能関連機能Controllerクラス
    /// </summary>
    public class TagFbPerformanceController : IDisposable
    {
        #region Private定数

        /// <summary>
        /// 機能実行選択チェックリストレジストリパス
        /// </summary>
        private static readonly string KEY_PATH = "Software\\MELVIRIX\\SWnDN-GPPW3\\App";

        /// <summary>
        /// 機能実行選択チェックリストレジストリ名
        /// </summary>
        private static readonly string REGISTRY_KEY = "ProcessCtrlFunction";

        /// <summary>
        /// TAGイベント毎機能のビット演算結果
        /// </summary>
        private static readonly int TAG_EVENT_FUNCTION_KEY = 0x01;

        #endregion Private定数

        #region 変数

        /// <summary>
        /// リソース解放が済んでいるかどうか
        /// </summary>
        private bool m_disposed = false;

        /// <summary>
        /// 設定値保持クラスのリスト
        /// </summary>
        private List<IPrivateFunction> m_FuncList;

        /// <summary>
        /// TagFB機能のプラットフォームアダプタクラス
        /// </summary>
        private TagFbPlatformAdapter m_platformAdapter;

        #endregion

        #region コンストラクタ/デストラクタ

        /// <summary>
        /// TagFB性能関連機能Controllerクラスコンストラクタ
        /// </summary>
        /// <param name="platformAdapter">TagFB機能のプラットフォームアダプタクラス</param>
        internal TagFbPerformanceController(TagFbPlatformAdapter platformAdapter)
        {
            // The adapter is used by Initialize and CreatePrivateFunctions, and is also handed to
            // each function that gets created.
            m_platformAdapter = platformAdapter;
            // The list starts empty here, but the private parameterless constructor leaves it
            // null.
            m_FuncList = new List<IPrivateFunction>();
        }

        /// <summary>
        /// TagFB性能関連機能Controllerクラスコンストラクタ
        /// </summary>
        private TagFbPerformanceController()
        {
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~TagFbPerformanceController()
        {
            // The finalizer passes false, so it only sets the disposed flag and never touches the
            // function list.
            Dispose(false);
        }

        #endregion

        #region Dispose関連

        /// <summary>
        /// リソースの解放
        /// </summary>
        /// <param name="disposing">マネージドリソースを解放するかどうかのフラグ</param>
        private void Dispose(bool disposing)
        {
            // This guard makes repeated Dispose calls return without doing anything.
            if (m_disposed)
            {
                return;
            }

            // Managed cleanup runs only on an explicit Dispose.
            if (disposing)
            {
                //TagFB機能のプラットフォームアダプタクラス
                m_platformAdapter = null;

                if (m_FuncList != null)
                {
                    if (m_FuncList.Count != 0)
                    {
                        foreach (IPrivateFunction threadings in m_FuncList)
                        {
                            // Each function in the list is owned by this controller and is
                            // disposed here. After this the list is null, so ShowDialog can no
                            // longer be used.
                            threadings.Dispose();
                        }
                    }
                    m_FuncList.Clear();
                    m_FuncList = null;
                }
            }

            m_disposed = true;
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Cleanup is already done, so the finalizer is not needed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <returns>実行結果Model</returns>
        internal TagFbResultModel Initialize()
        {
            try
            {
                //TagFb設定プロジェクト要素取得処理
                if (m_platformAdapter.GetTagFbSettingElement() == null) return new TagFbResultModel().SetExceptionErrorData();

                // Success only means the setting element exists. A null element or any exception
                // returns an error result instead.
                return new TagFbResultModel();
            }
            catch (Exception ex)
            {
                return new TagFbResultModel().SetExceptionErrorData();
            }
        }

        #endregion Dispose関連

        #region 処理

        /// <summary>
        /// プライベートファンクションの初期化
        /// </summary>
        /// <returns></returns>
        public bool PreparePrivateFunction()
        {
            //機能実行設定値取得処理
            int key = GetRegistryData();

            //プライベートファンクションの各値を作成
            CreatePrivateFunctions(key);

            // False means neither condition in CreatePrivateFunctions held, so the dialog has
            // nothing to show.
            if (m_FuncList.Count == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ダイアログの表示処理
        /// </summary>
        public void ShowDialog()
        {
            // The dialog gets the live list rather than a copy. The using block disposes the
            // dialog on every exit path.
            using (TagFbPerformanceSettingDlg dlg = new TagFbPerformanceSettingDlg(m_FuncList))
            {
                dlg.ShowDialog();

                // Any result other than OK leaves every function unchanged.
                if (dlg.DialogResult == DialogResult.OK)
                {
                    Dictionary<GXW3StringID, string> ret = new Dictionary<GXW3StringID, string>();
                    dlg.GetSettingValues(ref ret);

                    foreach (IPrivateFunction threadings in m_FuncList)
                    {
                        // All functions receive the same dictionary, keyed by string ID, and each
                        // reads the entries it needs from it.
                        threadings.SetValue(ret);
                    }
                }
            }
        }

        #endregion

        #region Private メソッド

        /// <summary>
        /// 機能実行選択値取得処理
        /// </summary>
        /// <returns>取得した値</returns>
        private int GetRegistryData()
        {
            //戻り値
            object key = null;

            //レジストリを開く
            using (RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(KEY_PATH))
            {
                // A missing key or a missing value both give null here.
                key = (registryKey != null) ? registryKey.GetValue(REGISTRY_KEY, null) : null;
            }

            if (key == null)
            {
                // A result of 0 has no bits set, so only the transactions-per-scan comparison can
                // still enable the function.
                return 0;
            }

            // A REG_DWORD value comes back boxed as int. A string or a 64-bit value also falls
            // back to 0.
            if (!(key is int))
            {
                return 0;
            }

            return (int)key;
        }

        /// <summary>
        /// プライベートファンクションの生成
        /// </summary>
        /// <param name="key">プライベートファンクション値</param>
        private void CreatePrivateFunctions(int key)
        {
            IPrivateFunction tmp = null;

            //機能実行ビットが有効　または　[モニタデータ取得間隔]の現在の設定値が[モニタデータ取得間隔(標準設定値)]と異なる
            if (TAG_EVENT_FUNCTION_KEY == (key & TAG_EVENT_FUNCTION_KEY) ||
                m_platformAdapter.GetTagFbSettingElement().GetDefaultTagCommTransactionsPerScan() != m_platformAdapter.GetTagFbSettingElement().GetTagCommTransactionsPerScan())
            {
                // Example: key 0x03 & 0x01 = 0x01 enables the function. Key 0x02 & 0x01 = 0
                // enables it only if the current transactions per scan differ from the default.
                tmp = new ProcessTagEventFunction(m_platformAdapter);
                // Each call appends to the list without clearing it first.
                m_FuncList.Add(tmp);
            }
        }

        #endregion Private メソッド
    }
}
