/*
 * Supplies empty default bodies for the duplex base-display hooks of the system monitor dialog,
 * for derived dialogs to override. It also holds a private helper that finds the two partner
 * columns of a three-slot merged CPU, and the dialog's disposal. The hooks do nothing here, so the
 * redisplay and backup behaviour comes only from overrides. The slot helper reads the merge type
 * stored per column in m_SlotInfoList and returns column indices without changing any state.
 */
using Mileria.GXW3.Standard.Managed;
using System.Windows.Forms;

using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed.Base;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Controller.Monitor.Managed;


namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
    /// <summary>
    /// SystemMonitor
    /// </summary>
    public partial class SystemMonitorDlg : BaseDlg
    {
        /// <summary>
        /// 拡張ベース基板情報更新 拡張ベース基板がない場合
        /// </summary>
        protected virtual void BaseConnectPictureViewForDuplex(DuplexExtensionCableInfo duplexExtensionCableInfo, BaseDispState[] baseDispState)
        {
        }

        /// <summary>
        /// 基板情報更新 拡張ベース基板がない場合 二重化有のバックアップ
        /// </summary>
        protected virtual void BackupBaseConnectPictureViewForDuplex()
        {
        }

        /// <summary>
        /// 系切替直後のベース接続方法変化のチェック
        /// </summary>
        protected virtual bool IsChangeSystemFromControlToStandby(int iBeforeConnectBase, int iAfterConnectBase)
        {
            // The base implementation always reports that switching systems left the base
            // connection unchanged, whatever the before and after values are.
            return false;
        }

        /// <summary>
        /// 保持しておいた基板情報を利用して再表示
        /// </summary>
        public virtual void UpdateExtensionInfoNoConnectToOther()
        {

        }

        /// <summary>
        /// 保持しておいた基板情報を利用して再表示 拡張ベース基板がない場合
        /// </summary>
        public virtual void UpdateExtensionInfoNotInstallExBase()
        {

        }

        /// <summary>
        /// 二重化有のバックアップ 現在形
        /// </summary>
        protected virtual void SaveBuckupDuplexExtensionInfo()
        {
        }

        #region protected helper menbers
        /// <summary>
        /// 3スロットマージした際の隣のスロットを検索する
        /// </summary>
        /// <param name="iColIndex"></param>
        /// <param name="iSetIndex1"></param>
        /// <param name="iSetIndex2"></param>
        private void Get3SlotSetIndex(int iColIndex, out int iSetIndex1, out int iSetIndex2)
        {
            // Both outputs start at the column itself, so a column with no entry in
            // m_SlotInfoList, or with a merge type other than the three CPU_SLOT values, yields
            // that column twice.
            iSetIndex1 = iColIndex;
            iSetIndex2 = iColIndex;

            if (m_SlotInfoList.ContainsKey(iColIndex))
            {
                switch (m_SlotInfoList[iColIndex])
                {
                    case MargeType.NONE:
                        break;
                    case MargeType.CPU_LOW:
                        break;
                    case MargeType.CPU_HIGH:
                        break;
                    case MargeType.IO_LOW:
                        break;
                    case MargeType.IO_HIGH:
                        break;
                    // For a three-slot merge the outputs are the other two columns in ascending
                    // order, e.g. CPU_SLOT1 at column 4 gives 5 and 6.
                    case MargeType.CPU_SLOT1:
                        {
                            iSetIndex1++;
                            iSetIndex2 = iSetIndex1 + 1;
                        }
                        break;
                    // CPU_SLOT2 is the middle column of the three: at column 5 it gives 4 and 6.
                    case MargeType.CPU_SLOT2:
                        {
                            iSetIndex1--;
                            iSetIndex2++;
                        }
                        break;
                    // CPU_SLOT3 is the last column of the three: at column 6 it gives 4 and 5.
                    case MargeType.CPU_SLOT3:
                        {
                            iSetIndex1 -= 2;
                            iSetIndex2 = iSetIndex1 + 1;
                        }
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">bool value</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not on the finalizer path, and
            // the container may be null.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // Base disposal runs last, after this dialog's own components are released.
            base.Dispose(disposing);
        }
    }    
}
