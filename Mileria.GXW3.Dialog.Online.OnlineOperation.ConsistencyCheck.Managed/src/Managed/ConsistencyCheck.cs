/*
 * Runs a consistency check for one unit and function through a ConsistencyCheckModel, then shows
 * any inconsistent functions in an InconsistentFunctionListDlg. SetParameter creates both objects
 * and initializes the model with the unit and function identifiers. It must be called first: until
 * then the check methods return -1 and IsInconsistent returns false. Each check sets the model's
 * communication direction (read or write) before running it, and IsInconsistent reads the model's
 * result afterwards. DoModal gives the same model to the dialog before showing it, so the list
 * reflects the state of the last check.
 */
using System;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.ConsistencyCheck.Managed
{
    public class ConsistencyCheck : IConsistencyCheck, IDialog, IDisposable
    {
        #region 各種変数
        /// <summary>
        /// Set after the first Dispose, so later calls do nothing.
        /// </summary>
        private bool m_disposed;
        private InconsistentFunctionListDlg m_InconsistentFunctionListDlg;
        private ConsistencyCheckModel m_ConsistencyCheckModel;
        #endregion

        #region コンストラクタ・デストラクタ
        public ConsistencyCheck()
        {
        }
        #endregion

        #region Dispose
        /// <summary>
        /// オブジェクトを破棄します
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// オブジェクトを破棄します
        /// </summary>
        /// <param name="disposing">Managedリソースの破棄要求</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                // The dialog and model are disposed only on an explicit Dispose. On the finalizer
                // path (disposing false) they are left alone, because they may already have been
                // finalized.
                if (disposing)
                {
                    if (null != m_InconsistentFunctionListDlg)
                    {
                        m_InconsistentFunctionListDlg.Dispose();
                        m_InconsistentFunctionListDlg = null;
                    }
                    if (m_ConsistencyCheckModel != null)
                    {
                        m_ConsistencyCheckModel.Dispose();
                        m_ConsistencyCheckModel = null;
                    }
                }
                m_disposed = true;
            }
        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~ConsistencyCheck()
        {
            // Passes false so that the finalizer does not touch managed objects.
            Dispose(false);
        }
        #endregion

        #region 整合性確認I/F実装
        public void SetParameter(UInt32 uiUnitType, string szUnitName, Int64 lFunctionID, Int64 lSubFunctionID)
        {
            // Each call creates a new dialog and a new model, so results from an earlier check are
            // not carried over to the new objects.
            m_InconsistentFunctionListDlg = new InconsistentFunctionListDlg();
            m_ConsistencyCheckModel = new ConsistencyCheckModel();
            m_ConsistencyCheckModel.Initialize(uiUnitType, szUnitName, lFunctionID, lSubFunctionID);
        }
        public int DoConsistencyCheckOnWrite()
        {
            // -1 means no model exists, either because SetParameter was not called or because the
            // object was disposed. In every other case the model's result is returned unchanged.
            if (m_ConsistencyCheckModel == null) return -1;

            // The direction is stored on the shared model before each run, so the read check and
            // the write check differ only in this value.
            m_ConsistencyCheckModel.SetCommunicationType(ConsistencyCheckDialogDefine.CommunicationType.Write);

            return m_ConsistencyCheckModel.DoConsistencyCheck();
        }
        public int DoConsistencyCheckOnRead()
        {
            if (m_ConsistencyCheckModel == null) return -1;

            m_ConsistencyCheckModel.SetCommunicationType(ConsistencyCheckDialogDefine.CommunicationType.Read);

            return m_ConsistencyCheckModel.DoConsistencyCheck();
        }

        public bool IsInconsistent()
        {
            // Stays false when no model exists, for example before SetParameter or after Dispose.
            bool ret = false;
            if (m_ConsistencyCheckModel != null)
            {
                ret = m_ConsistencyCheckModel.IsInconsistent();
            }
            return ret;
        }
        #endregion

        #region IDialog メンバ
        /// <summary>
        /// 指定した親の下でモードレスに表示します
        /// </summary>
        /// <returns>処理結果（true: 正常終了／false: 異常終了）</returns>
        public virtual bool DoModeless(IntPtr Parent)
        {
            // Neither modeless overload shows anything; each one just returns true.
            return true;
        }
        /// <summary>
        /// モードレスに表示します
        /// </summary>
        /// <returns>処理結果（true: 正常終了／false: 異常終了）</returns>
        public virtual bool DoModeless()
        {
            return true;
        }
        /// <summary>
        /// モーダルに表示します
        /// </summary>
        /// <returns>表示結果</returns>
        public virtual DialogResult DoModal()
        {
            // OK is returned without showing anything when no dialog has been created yet.
            DialogResult ret = DialogResult.OK;
            if (m_InconsistentFunctionListDlg != null)
            {
                // The dialog is re-initialized from the model every time before it is shown, so it
                // lists the model's current state.
                m_InconsistentFunctionListDlg.Initialize(m_ConsistencyCheckModel);
                ret = m_InconsistentFunctionListDlg.ShowDialog();
            }
            return ret;
        }
        /// <summary>
        /// 閉じます
        /// </summary>
        /// <returns>処理結果（true: 正常終了／false: 異常終了）</returns>
        public virtual bool Close()
        {
            m_InconsistentFunctionListDlg.Close();
            return true;
        }
        /// <summary>
        /// ダイアログをアクティブにします。
        /// </summary>
        /// <returns>処理結果（true: 正常終了／false: 異常終了）</returns>
        public virtual bool DoActive()
        {
            m_InconsistentFunctionListDlg.Focus();
            m_InconsistentFunctionListDlg.Activate();
            return true;
        }
        #endregion
    }
}
