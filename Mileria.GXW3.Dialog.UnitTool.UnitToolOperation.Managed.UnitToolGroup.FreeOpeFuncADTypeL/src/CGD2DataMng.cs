/*
 * Holds one CGD2ConfigCabIf instance, hands it to callers through GetCabClient, and releases it
 * through DeleteCabClient or Dispose.
 */
using System;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.FreeOpeFuncADTypeL
{
    /// <summary>
    /// CGD2DataMng用クラスのC#スタブ
    /// </summary>
    public class CGD2DataMng : IDisposable
    {
        /// <summary>
        /// SUCCESS
        /// </summary>
        public const uint SUCCESS = 0;

        /// <summary>
        /// 筐体I/Fクラスのポインタ
        /// </summary>
        private CGD2ConfigCabIf m_lpcgd2CabIF = null;

        /// <summary>
        /// 国際化対応
        /// </summary>
        /// <param name="s">変換する文字列</param>
        /// <returns>返還後の文字列</returns>
        public string _T(string s)
        {
            // Returns the string unchanged.
            return s;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CGD2DataMng()
        {
        }

    #region Cabの警井

        /// <summary>
        /// CabI/F生成メソッド
        /// </summary>
        /// <param name="lppcdzClient">筐体I/Fクラスへのポインタ</param>
        /// <returns>生成に成功したか(0：成功、0以外:失敗)</returns>
        public uint GetCabClient(
            ref Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.FreeOpeFuncADTypeL.CGD2ConfigCabIf lppcdzClient)
        {
            // Cab I/Fクラスのインスタンス生成
            if (null == m_lpcgd2CabIF)
            {
                // Cab I/Fクラスのインスタンスを確保する
                m_lpcgd2CabIF = new CGD2ConfigCabIf();

            }

            // Cab I/Fクラスのインスタンスを初期化メソッドを呼び出す
            m_lpcgd2CabIF.Initialize();

            // インスタンスポインタを返却
            lppcdzClient = m_lpcgd2CabIF;

            // Always returns 0, even if Initialize could not create the controller; such a failure
            // shows up later as FAIL or false from the CGD2ConfigCabIf methods. Initialize runs on
            // every request but does nothing more once its controller exists.
            return 0;
        }

        /// <summary>
        /// Cab IFクラスのインスタンスを削除を行う
        /// </summary>
        /// <returns>処理の成否を返す(0：成功、0以外：失敗)</returns>
        public uint DeleteCabClient()
        {
            // インスタンスが生成済みの場合
            if (null != m_lpcgd2CabIF)
            {
                // 筐体I/Fクラスのインスタンスを破棄する
                m_lpcgd2CabIF.Dispose();
                // Clearing the field makes repeat calls harmless and lets the next GetCabClient
                // build a fresh instance.
                m_lpcgd2CabIF = null;
            }

            return 0;
        }
    #endregion
    
        /// <summary>
        /// C#の終了処理
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the instance handed out by GetCabClient whatever the value of disposing, so
        /// references that callers kept point to an object whose controller has been released.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // C#のオブジェクトを明示的に解放する場合に使用
            DeleteCabClient();
        }
    }
}
