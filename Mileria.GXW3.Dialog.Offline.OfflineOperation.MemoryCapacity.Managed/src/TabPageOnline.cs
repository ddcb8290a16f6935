/*
 * Runs the tab's execute action and reports its outcome. The designer half of this partial class
 * builds the grid columns and the read and write trees. doButtonMain first asks the hardware-info
 * service for a support value and may refuse a selection that has both the CPU and the SD memory
 * checked. It then turns FileTreeList and GridData into an item list, passes it to Do, and maps
 * the numeric result to a message.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    public partial class TabPageOnline : RWTabPage
    {
        /// <summary>
        /// This constructor does not assign ParentDialog, but doButtonMain reads
        /// ParentDialog.Handle and ParentDialog.NewReadFlag.
        /// </summary>
        public TabPageOnline()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor runs first. InitializeComponent can then move the inherited buttons
        /// and group boxes, which must already exist.
        /// </summary>
        public TabPageOnline(MemoryCapacityDlg pd) : base(pd)
        {
            ParentDialog = pd;
            InitializeComponent();
        }

        /// <summary>
        /// Dispose(true) releases the container created in InitializeComponent. SuppressFinalize
        /// then stops the finalizer from running afterwards.
        /// </summary>
        public override void Dispose()
        {
            Dispose(true);
            base.Dispose();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Passes false so that the managed container is left alone during finalization.
        /// </summary>
        ~TabPageOnline()
        {
            Dispose(false);
        }

        /// <summary>
        /// 実行ボタン処理
        /// </summary>
        /// <returns>処理結果</returns>
        public override uint doButtonMain()
        {
            // Stays 0 when CreateFileTreeInformation yields a null ItemDataList, so nothing runs
            // and 0 is returned.
            uint nResult = 0;

            // ハードウェア情報取得
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider Provider = null;
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider   servicPro = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            servicPro.ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out Provider);
            int nFxInfoType = Provider.GetSupportInfo((ulong)Mileria.GXW3.HardwareInfo.Service.HWInfoSupportInfoType.eHWInfoSupportInfoType_SequencerSeries,
                                                      (ulong)Mileria.GXW3.HardwareInfo.Service.HWInfoSupportInfoStyle.eHWInfoSupportInfoStyle_SequencerSeries_Fx);

            // If the support value is 1, or the tab is in Read mode, having both CPU and SD memory
            // checked returns 16 at once. In that case Do is never called and no message is shown
            // here.
            if (1 == nFxInfoType && CheckCPUAndSDMemoryBothChecked(FileTreeList, GridData))
            {
                return 16;
            }
            if (tabMode.Read == TabMode && CheckCPUAndSDMemoryBothChecked(FileTreeList, GridData))
            {
                return 16;
            }

            Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemDataList itemList = CreateFileTreeInformation(FileTreeList, GridData, false);
            if (itemList.ItemDataList != null)
            {
                if (tabMode.Read == TabMode)
                {
                    // In Read mode the current selection is stored in m_OnlineSelectTreeList
                    // before the operation runs.
                    SetSelectedList(m_OnlineSelectTreeList);
                }

                nResult = Do(itemList, ParentDialog.Handle);

                if (nResult == 0)
                {
                    // On success, a Read with NewReadFlag set returns with no completion message.
                    // A Delete refreshes the memory data first. The completion message appears
                    // only when CheckProgressAutoClose returns true.
                    if (tabMode.Read == TabMode && ParentDialog.NewReadFlag)
                    {
                        return nResult;
                    }
                    if (tabMode.Delete == TabMode)
                    {
                        UpdateMemoryData();
                    }
                    if (!m_pcReadWriteCtrl.CheckProgressAutoClose())
                    {
                        return nResult;
                    }
                    ShowMessageOnTopMost(GXW3StringID.IDS_ONLINE_COMPLETE);
                }
                else if (3 == nResult)
                {
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_ONLINE_ERR_CODE3, null);
                }
                else if (4 == nResult)
                {
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_ONLINE_ERR_CODE4, null);
                }
                else if (5 == nResult)
                {
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_ONLINE_ERR_CODE5, null);
                }
                else if (1 == nResult)
                {
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_ONLINE_ERR_CODE1, null);
                }
                else if (2 == nResult)
                {
                    m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_ONLINE_ERR_CODE2, null);
                }
                else if (6 != nResult)
                {
                    // A result of 6 skips this whole branch, so no message is shown for it.
                    if (0x11000001 == nResult)
                    {
                        string szFormat = m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINE_ERR_11000001);
                        string szError = GetErrorString();
                        // The error text is upper-cased with the application culture before it is
                        // inserted into the format string.
                        string szMessage = string.Format(szFormat, szError.ToUpper(GXW3CultureInfo.CurrentCulture));
                        m_pcReadWriteCtrl.ShowMessage(szMessage);
                    }
                    else if (0x11000002 == nResult)
                    {
                        string szMessage = string.Format(m_pcReadWriteCtrl.GetString(GXW3StringID.IDS_ONLINE_ERR_11000002), GetErrorString());
                        m_pcReadWriteCtrl.ShowMessage(szMessage);
                    }
                    else if (0x11000003 == nResult)
                    {
                        m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_ONLINE_ERR_11000003, null);
                    }
                    else if (11 == nResult)
                    {
                        m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_ONLINE_ERR_CODE11, null);
                    }
                    else if (12 == nResult)
                    {
                        m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_ONLINE_ERR_CODE12, null);
                    }
                    else if (15 == nResult)
                    {
                        m_pcReadWriteCtrl.ShowMessage(GXW3StringID.IDS_ONLINE_ERR_CODE15, null);
                    }
                    else if (17 == nResult)
                    {
                        m_pcReadWriteCtrl.ShowMessage((GXW3StringID)StringID.IDS_COMMON_PROJECT_UNSUPPORTED_ERR, null);
                    }
                    else
                    {
                        // Any unlisted code goes to the navigation error display, which is owned
                        // by this tab's handle rather than the parent dialog's handle.
                        m_pcReadWriteCtrl.ShowNaviErrorMessage(nResult, this.Handle);
                    }
                }
            }
            return nResult;
        }

        /// <summary>
        /// 最前面にメッセージを表示する
        /// </summary>
        /// <param name="stringId">メッセージID</param>
        private void ShowMessageOnTopMost(GXW3StringID stringId)
        {
            // A temporary TopMost form owns the message so that the message appears in front of
            // other windows. The form is reset and disposed once ShowMessage returns.
            using (Form topForm = new Form())
            {
                topForm.TopMost = true;
                m_pcReadWriteCtrl.ShowMessage(stringId, topForm);
                topForm.TopMost = false;
            }
        }
    }
}
