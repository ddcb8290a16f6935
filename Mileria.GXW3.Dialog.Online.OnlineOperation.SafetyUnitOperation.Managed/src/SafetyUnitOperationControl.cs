/*
 * Entry point for the safety unit operation dialog: without a connection it shows a
 * connection-error message and returns Cancel, otherwise it builds, initializes and runs a new
 * OperationController modally, while the modeless members do nothing and just report true.
 */
using System;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyUnitOperation.Managed
{
    /// <summary>
    /// 生死監視ユニット操作ダイアログの制御処理を行うクラスです。
    /// </summary>
    public class SafetyUnitOperationControl : ISafetyUnitOperation, IDialog
    {
        #region IDialog メンバ

        /// <summary>
        /// 生死監視ユニット操作ダイアログを表示します。
        /// </summary>
        /// <returns></returns>
        public virtual System.Windows.Forms.DialogResult DoModal(bool bConnection)
        {
            // 接続情報が確立していない場合は処理を行わない。
            if (bConnection == false)
            {
                MessageManager.Instance.ShowMessage(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_GXFW3_SAFETYUNITOPERATION_0004); //IDS_MSG_CONNECTION_ERROR
                // Returns before any controller is created, so nothing is read from the project.
                return System.Windows.Forms.DialogResult.Cancel;
            }
            return DoModal();
        }

        /// <summary>
        /// 生死監視ユニット操作ダイアログを表示します。
        /// </summary>
        /// <returns></returns>
        public virtual System.Windows.Forms.DialogResult DoModal()
        {
            // A new controller per call re-reads the SIL3 flag and unit data each time the dialog
            // opens.
            var con = new OperationController();
            con.Initialize();
            return con.DoModal();
        }

        /// <summary>
        /// モードレスダイアログとして生死監視ユニット操作ダイアログを表示します。
        /// </summary>
        /// <param name="Parent"></param>
        /// <returns></returns>
        public virtual bool DoModeless(IntPtr Parent)
        {
            // No modeless dialog is shown; true is returned whatever Parent is.
            return true;
        }

        /// <summary>
        /// モードレスダイアログとして表示している場合に、
        /// 表示を終了させるタイミングで呼び出されます。
        /// </summary>
        /// <returns></returns>
        public virtual bool Close()
        {
            return true;
        }

        #endregion
    }
}
