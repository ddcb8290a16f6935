/*
 * Shows the redundant (duplex) system monitor's extension cable and base state, and keeps a backup
 * copy of that state for later display. SaveBuckupDuplexExtensionInfo copies the live cable info
 * and per-base display states from m_SystemMonitorCtl into m_BackupDuplexExtensionCableInfo and
 * m_BackupBaseDispState. BackupBaseConnectPictureViewForDuplex redraws from those backups, and the
 * two UpdateExtensionInfo methods rewrite them to mark extension bases as not installed. The
 * cable-view methods choose which connection pictures to make visible for the two routes.
 * FinalizeSystemMonitor nulls the backups and picture arrays, after which the UpdateExtensionInfo
 * methods return at their null checks; Dispose then detaches the form's event handlers.
 */
using System.Windows.Forms;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
    /// <summary>
    /// 二重化用のシステムモニタ画面です。
    /// </summary>
    public partial class SystemMonitorDlgRedundant : SystemMonitorDlg
    {
        #region 接続ベース図

        #region 拡張ユニット

        /// <summary>
        /// 拡張ユニットが設置され、かつ二重化システムの構成で、ケーブルが切断されているかの接続状態表示図を表示します。
        /// </summary>
        /// <param name="Route1ExtensionConnectState">拡張ユニットの２重化接続状態(Ａ系ルート)</param>
        /// <param name="Route2ExtensionConnectState">拡張ユニットの２重化接続状態(Ｂ系ルート)</param>
        /// <param name="iDispExtensionCableIndex">PictureBoxの配列(保存するケーブルの表示状態のインデックス)</param>
        /// <returns>どちらのルートも表示できなかった場合はfalse</returns>
        private bool DuplexExtensionCableViewForExtension(DuplexExtensionConnectState Route1ExtensionConnectState,
                                                       DuplexExtensionConnectState Route2ExtensionConnectState,
                                                       int iDispExtensionCableIndex)
        {
            // Holds the final answer; it is overwritten by the bRet1/bRet2 check below, so this
            // starting value never reaches the caller.
            bool ret = true;

            // Each flag starts true, so a branch that draws only the combined picture still counts
            // as a success.
            bool bRet1 = true;
            bool bRet2 = true;



            // Neither route is Connect, so no picture is drawn and both flags turn false; the
            // method then returns false.
            if ((DuplexExtensionCableState.Connect != Route1ExtensionConnectState.duplexExtensionCableState) && (DuplexExtensionCableState.Connect != Route2ExtensionConnectState.duplexExtensionCableState))
            {
                bRet1 = false;
                bRet2 = false;
            }
            else if (DuplexExtensionCableState.Connect == Route1ExtensionConnectState.duplexExtensionCableState && (ushort)Route2ExtensionConnectState.duplexExtensionCableState == 0)
            {
                // Route 1 is Connect and route 2's cable state has numeric value 0, so one
                // combined picture at this index replaces the per-route pictures. Both flags stay
                // true, so the method returns true.
                ConciseBaseConnectPicture[iDispExtensionCableIndex].Visible = true;
            }
            else if ((ushort)Route1ExtensionConnectState.duplexExtensionCableState == 0 && (DuplexExtensionCableState.Connect == Route2ExtensionConnectState.duplexExtensionCableState))
            {
                // Mirror of the case above with the routes swapped: route 2 is Connect and route
                // 1's cable state is 0.
                ConciseBaseConnectPicture[iDispExtensionCableIndex].Visible = true;
            }
            else
            {
                // All other mixes are drawn per route. For example, route 1 Connect with Active,
                // and route 2 neither Connect nor 0, shows Route1BaseActiveConnectPicture and one
                // of route 2's disconnect pictures. Both helpers are always called, so one failing
                // does not stop the other from drawing.
                bRet1 = DisplayRoute1CableState_Extension(Route1ExtensionConnectState, iDispExtensionCableIndex);
                bRet2 = DisplayRoute2CableState_Extension(Route2ExtensionConnectState, iDispExtensionCableIndex);
            }

            // Failure is reported only when both routes failed; one route drawn is enough for
            // true.
            if (false == bRet1 && false == bRet2)
            {
                ret = false;
            }
            else
            {
                ret = true;
            }

            // This helper and its route 2 twin only ever set Visible to true; none of them hides a
            // picture.
            return ret;

        }

        /// <summary>
        /// Route１のケーブルの状態をサマリ画面上で表示します。
        /// </summary>
        /// <param name="Route1ExtensionConnectState">Route棟１の接続状態(接続、非接続、未接続)</param>
        /// <param name="iDispExtensionCableIndex">PictureBoxの配列(保存するケーブルの表示状態のインデックス)</param>
        /// <returns>表示できなかった場合はfalse</returns>
        private bool DisplayRoute1CableState_Extension(DuplexExtensionConnectState Route1ExtensionConnectState, int iDispExtensionCableIndex)
        {
            bool ret = true;

            // The cable state selects the connect or disconnect picture pair, and the active state
            // then selects one picture from that pair.
            if (DuplexExtensionCableState.Connect == Route1ExtensionConnectState.duplexExtensionCableState)
            {
                //────－－　ケーブル　＜<<<<　
                if (DuplexExtensionActiveState.Active == Route1ExtensionConnectState.duplexExtensionActiveState)
                {
                    Route1BaseActiveConnectPicture[iDispExtensionCableIndex].Visible = true;
                }
                //────－－　ケーブル　＜>>>>
                else if (0 == (ushort)Route1ExtensionConnectState.duplexExtensionActiveState)
                {
                    // An active state with numeric value 0 selects the inactive picture. Any value
                    // other than Active or 0 falls through to false, and nothing is shown.
                    Route1BaseInActiveConnectPicture[iDispExtensionCableIndex].Visible = true;
                }
                else
                {
                    // The cable is connected but the active state is unrecognised; no picture is
                    // shown.
                    ret = false;
                }
            }
            else
            {
                //────－－－  ケーブル　＜<<<<　　／
                if (DuplexExtensionActiveState.Active == Route1ExtensionConnectState.duplexExtensionActiveState)
                {
                    // Every cable state other than Connect, including 0, is drawn with the
                    // disconnect pictures.
                    Route1BaseActiveDisConnectPicture[iDispExtensionCableIndex].Visible = true;
                }
                //────－－　／
                else if (0 == (ushort)Route1ExtensionConnectState.duplexExtensionActiveState)
                {
                    Route1BaseInActiveDisConnectPicture[iDispExtensionCableIndex].Visible = true;
                }
                else
                {
                    // The cable is not connected and the active state is unrecognised, so false is
                    // returned and nothing is shown.
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// Route２のケーブルの状態をサマリ画面上で表示します。
        /// </summary>
        /// <param name="Route2ExtensionConnectState">Route棟２の接続状態(接続、非接続、未接続)</param>
        /// <param name="iDispExtensionCableIndex">PictureBoxの配列(保存するケーブルの表示状態のインデックス)</param>
        /// <returns>表示できなかった場合はfalse</returns>
        private bool DisplayRoute2CableState_Extension(DuplexExtensionConnectState Route2ExtensionConnectState, int iDispExtensionCableIndex)
        {
            bool ret = true;

            // Same decision tree as the route 1 helper, applied to the Route2 picture arrays.
            if (DuplexExtensionCableState.Connect == Route2ExtensionConnectState.duplexExtensionCableState)
            {
                //────－－　ケーブル　＜<<<<　
                if (DuplexExtensionActiveState.Active == Route2ExtensionConnectState.duplexExtensionActiveState)
                {
                    Route2BaseActiveConnectPicture[iDispExtensionCableIndex].Visible = true;
                }
                //────－－　ケーブル　＜>>>>
                else if (0 == (ushort)Route2ExtensionConnectState.duplexExtensionActiveState)
                {
                    Route2BaseInActiveConnectPicture[iDispExtensionCableIndex].Visible = true;
                }
                else
                {
                    // An unrecognised active state on a connected route 2 gives false with no
                    // picture shown.
                    ret = false;
                }
            }
            else
            {
                //────－－－  ケーブル　＜<<<<　　／
                if (DuplexExtensionActiveState.Active == Route2ExtensionConnectState.duplexExtensionActiveState)
                {
                    Route2BaseActiveDisConnectPicture[iDispExtensionCableIndex].Visible = true;
                }
                //────－－　／
                else if (0 == (ushort)Route2ExtensionConnectState.duplexExtensionActiveState)
                {
                    Route2BaseInActiveDisConnectPicture[iDispExtensionCableIndex].Visible = true;
                }
                else
                {
                    // An unrecognised active state on a disconnected route 2 gives false with no
                    // picture shown.
                    ret = false;
                }
            }

            return ret;
        }
        #endregion
        #endregion

        #region original


        /// <summary>
        /// 保留情報の表示
        /// </summary>
        protected override void BackupBaseConnectPictureViewForDuplex()
        {
            // Redraws from the saved copies instead of live data. The result is only as current as
            // the last SaveBuckupDuplexExtensionInfo call.
            BaseConnectPictureViewForDuplex(m_BackupDuplexExtensionCableInfo, m_BackupBaseDispState);
        }

        /// <summary>
        /// 編集開始時のベースの切り替わりを判定
        /// </summary>
        protected override bool IsChangeSystemFromControlToStandby(int iBeforeConnectBase, int iAfterConnectBase)
        {
            // True only when both bases are 0 or 1, they differ, the old base reports Control and
            // the new base reports Standby. For example, before 0 (Control) and after 1 (Standby)
            // gives true; before 1 and after 1 gives false without querying any status.
            bool bBeenAnalyzed = false;

            // Any index outside 0 and 1 returns false at once, so GetCsStatus is only ever called
            // with 0 or 1 here.
            if (iBeforeConnectBase == 0 || iBeforeConnectBase == 1)
            {
                if (iAfterConnectBase == 0 || iAfterConnectBase == 1)
                {
                    if (iBeforeConnectBase != iAfterConnectBase)
                    {
                        // 基本ベースディップスイッチ値を取得します。
                        CsStatus csStatusMode = (CsStatus)m_SystemMonitorCtl.GetCsStatus(iBeforeConnectBase);

                        // The new base is queried only after the old base is confirmed to be
                        // Control.
                        if (CsStatus.Control == csStatusMode)
                        {
                            // 基本ベースディップスイッチ値を取得します。
                            csStatusMode = (CsStatus)m_SystemMonitorCtl.GetCsStatus(iAfterConnectBase);
                            if (CsStatus.Standby == csStatusMode)
                            {
                                bBeenAnalyzed = true;
                            }
                        }
                    }
                }
            }

            return bBeenAnalyzed;
        }

        /// <summary>
        /// 拡張ベースが切断されているときの表示を行います。
        /// </summary>
        public override void UpdateExtensionInfoNoConnectToOther()
        {
            // Both backups must exist, and the backup detail array must hold exactly as many bases
            // as GetBaseMaxNumber. Otherwise the method does nothing.
            CsStatus csStatus = CsStatus.Unknown;
            int iLocalBaseMaxNumber = 0;
            if (m_BackupBaseDispState == null)
            {
                return;
            }
            if (null == m_BackupSystemMonitorData)
            {
                return;
            }

            iLocalBaseMaxNumber = GetBaseMaxNumber();
            // An exact count keeps every loop index valid for the backup detail array as well as
            // for the display-state array.
            if (iLocalBaseMaxNumber != m_BackupSystemMonitorData.BaseDetailArray.Count)
            {
                return;
            }

            //初期値は無設置
            m_BackupBaseDispState[1] = BaseDispState.NoInstalling;

            // The rewrite runs only when the controller reports the duplex extension info flag and
            // the live data exists and is at least as long as the base count.
            STSYSMONITORDATA stSystemMonitorData = m_SystemMonitorCtl.GetLocalSystemMonitorData();
            if ((true == m_SystemMonitorCtl.GetLocalDuplexExtensionInfoFlag())
                && (null != stSystemMonitorData) && (iLocalBaseMaxNumber <= stSystemMonitorData.BaseDetailArray.Count))
            {
                // Base 1's CS status must be Control; under any other status the backups are left
                // as they are.
                csStatus = (CsStatus)m_SystemMonitorCtl.GetCsStatus(1);
                if (CsStatus.Control == csStatus)
                {
                    // The loop visits every base, but only non-foundation bases have their backup
                    // detail replaced.
                    for (int iBaseIndex = 0; iBaseIndex < iLocalBaseMaxNumber; iBaseIndex++)
                    {
                        // 拡張ベースの場合以外
                        if (m_SystemMonitorCtl.IsFoundationBase(iBaseIndex) == false)
                        {

                            // The placeholder detail marks the base and its CPU slot unit as not
                            // equipped. It carries over only the live error value, so earlier slot
                            // contents are dropped from the backup.
                            STBASEDETAIL stDummyBaseInfo = new STBASEDETAIL();
                            stDummyBaseInfo.bBaseEquip = false;
                            stDummyBaseInfo.stCpuSlotDetail = new STCPUSLOTDETAIL();
                            stDummyBaseInfo.stCpuSlotDetail.bUnitEquip = false;
                            // This indexes live data by the local maximum; the live array was
                            // checked above to be at least as long.
                            stDummyBaseInfo.usBaseErr = stSystemMonitorData.BaseDetailArray[iBaseIndex].usBaseErr;

                            m_BackupSystemMonitorData.BaseDetailArray[iBaseIndex] = stDummyBaseInfo;
                            // The picture is cleared only when the base's display state is already
                            // NoInstalling; the assignment keeps that same value.
                            if (BaseDispState.NoInstalling == m_BackupBaseDispState[iBaseIndex])
                            {
                                m_BackupBaseDispState[iBaseIndex] = BaseDispState.NoInstalling;
                                this.basePictureBoxArray[iBaseIndex].Image = null;
                            }
                        }
                        // Every base's backup display state, foundation bases included, is pushed
                        // back to the controller, even when it was not changed.
                        m_SystemMonitorCtl.SetLocalBaseDispState(m_BackupBaseDispState[iBaseIndex], iBaseIndex);
                    }
                }
            }
        }

        /// <summary>
        /// 拡張ユニットが非接続ではない場合でも、拡張ベースが接続していなかった場合は、非設置を2回連続受信して、非設置表示する。
        /// </summary>
        public override void UpdateExtensionInfoNotInstallExBase()
        {
            // Uses the same guards as UpdateExtensionInfoNoConnectToOther. It has no duplex-flag
            // or CS-status condition, but it does require the live array length to equal the base
            // count exactly.
            int iLocalBaseMaxNumber = 0;
            if (m_BackupBaseDispState == null)
            {
                return;
            }
            if (null == m_BackupSystemMonitorData)
            {
                return;
            }

            iLocalBaseMaxNumber = GetBaseMaxNumber();

            if (iLocalBaseMaxNumber != m_BackupSystemMonitorData.BaseDetailArray.Count)
            {
                return;
            }

            // The live data is read once and used for both the equip check and the copied error
            // value.
            STSYSMONITORDATA stSystemMonitorData = m_SystemMonitorCtl.GetLocalSystemMonitorData();
            // The live data is checked for null and for the same count
            // before it is indexed.
            if ((null != stSystemMonitorData) && (iLocalBaseMaxNumber == stSystemMonitorData.BaseDetailArray.Count))
            {
                for (int iBaseIndex = 0; iBaseIndex < iLocalBaseMaxNumber; iBaseIndex++)
                {
                    // 拡張ベースの場合以外
                    if ((false == m_SystemMonitorCtl.IsFoundationBase(iBaseIndex))
                    && (BaseDispState.NoInstalling == m_BackupBaseDispState[iBaseIndex])
                    && (false == stSystemMonitorData.BaseDetailArray[iBaseIndex].bBaseEquip))
                    {
                        // Builds the same not-equipped placeholder as the other update method and
                        // keeps only the live error value.
                        STBASEDETAIL stDummyBaseInfo = new STBASEDETAIL();
                        stDummyBaseInfo.bBaseEquip = false;
                        stDummyBaseInfo.stCpuSlotDetail = new STCPUSLOTDETAIL();
                        stDummyBaseInfo.stCpuSlotDetail.bUnitEquip = false;
                        stDummyBaseInfo.usBaseErr = stSystemMonitorData.BaseDetailArray[iBaseIndex].usBaseErr;

                        m_BackupSystemMonitorData.BaseDetailArray[iBaseIndex] = stDummyBaseInfo;
                        m_BackupBaseDispState[iBaseIndex] = BaseDispState.NoInstalling;
                        // The base picture is removed so the base is drawn as not installed.
                        this.basePictureBoxArray[iBaseIndex].Image = null;
                    }
                    // Every base's display state is sent back to the controller, whether or not it
                    // was rewritten.
                    m_SystemMonitorCtl.SetLocalBaseDispState(m_BackupBaseDispState[iBaseIndex], iBaseIndex);
                }
            }
        }

        /// <summary>
        /// 拡張ディスプレイのデータをバックアップする
        /// </summary>
        protected override void SaveBuckupDuplexExtensionInfo()
        {
            // The backup arrays are filled element by element instead of being replaced, so they
            // must already exist and be at least as long as the live arrays.
            int iCount = 0;
            DuplexExtensionCableInfo stLocalDuplexExtensionCableInfo = m_SystemMonitorCtl.GetLocalDuplexExtensionCableInfo();

            // Cable info is copied only if all three live arrays are non-null. If any one is null,
            // none of them is copied, but the display states below are still copied.
            if (stLocalDuplexExtensionCableInfo.Route1CableState != null
                && stLocalDuplexExtensionCableInfo.Route2CableState != null
                && stLocalDuplexExtensionCableInfo.duplexExtensionCableNumber != null)
            {

                // The loop bound comes from the live array's length, not the backup's.
                iCount = stLocalDuplexExtensionCableInfo.Route1CableState.Length;
                for (int i = 0; i < iCount; i++)
                {
                    m_BackupDuplexExtensionCableInfo.Route1CableState[i] = stLocalDuplexExtensionCableInfo.Route1CableState[i];
                }

                iCount = stLocalDuplexExtensionCableInfo.Route2CableState.Length;
                for (int i = 0; i < iCount; i++)
                {
                    m_BackupDuplexExtensionCableInfo.Route2CableState[i] = stLocalDuplexExtensionCableInfo.Route2CableState[i];
                }

                iCount = stLocalDuplexExtensionCableInfo.duplexExtensionCableNumber.Length;
                for (int i = 0; i < iCount; i++)
                {
                    m_BackupDuplexExtensionCableInfo.duplexExtensionCableNumber[i] = stLocalDuplexExtensionCableInfo.duplexExtensionCableNumber[i];
                }
            }

            // The count comes from the controller, and m_BackupBaseDispState must have at least
            // that many entries.
            iCount = m_SystemMonitorCtl.GetLocalBaseDispStateCount();
            for (int i = 0; i < iCount; i++)
            {
                m_BackupBaseDispState[i] = m_SystemMonitorCtl.GetLocalBaseDispState(i);
            }
        }

        /// <summary>
        /// インスタンスのガベージを解放
        /// </summary>
        public override void FinalizeSystemMonitor()
        {
            // 基準クラス
            base.FinalizeSystemMonitor();

            #region PictureBox

            // Drops this dialog's references to the picture arrays; the cable-view methods index
            // these arrays, so they must not run after this.
            Route1BaseActiveConnectPicture = null;
            Route2BaseActiveConnectPicture = null;
            Route1BaseActiveDisConnectPicture = null;
            Route2BaseActiveDisConnectPicture = null;
            Route1BaseInActiveConnectPicture = null;
            Route2BaseInActiveConnectPicture = null;
            Route1BaseInActiveDisConnectPicture = null;
            Route2BaseInActiveDisConnectPicture = null;
            ConciseBaseConnectPicture = null;
            Route1ExtensionBaseActiveConnectPicture = null;
            Route1ExtensionBaseActiveDisConnectPicture = null;
            Route1ExtensionBaseInActiveConnectPicture = null;
            Route1ExtensionBaseInActiveDisConnectPicture = null;
            Route2ExtensionBaseActiveConnectPicture = null;
            Route2ExtensionBaseActiveDisConnectPicture = null;
            Route2ExtensionBaseInActiveConnectPicture = null;
            Route2ExtensionBaseInActiveDisConnectPicture = null;
            Route1Picture = null;
            Route2Picture = null;

            #endregion

            #region second

            // Clears the backup arrays. UpdateExtensionInfo* return early once
            // m_BackupBaseDispState is null, while SaveBuckupDuplexExtensionInfo and
            // BackupBaseConnectPictureViewForDuplex have no such check.
            if (m_BackupDuplexExtensionCableInfo.Route1CableState != null)
            {
                m_BackupDuplexExtensionCableInfo.Route1CableState = null;
            }
            if (m_BackupDuplexExtensionCableInfo.Route2CableState != null)
            {
                m_BackupDuplexExtensionCableInfo.Route2CableState = null;
            }
            if (m_BackupDuplexExtensionCableInfo.duplexExtensionCableNumber != null)
            {
                m_BackupDuplexExtensionCableInfo.duplexExtensionCableNumber = null;
            }
            if (m_BackupBaseDispState != null)
            { 
                m_BackupBaseDispState = null;
            }
            #endregion
        }


        /// <summary>
        /// 使用中の資源をすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合は true を指定し、破棄されない場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {

            // The designer components container is disposed only on an explicit Dispose, not
            // during finalization.
            if (disposing && (null != components))
            {
                components.Dispose();
            }
            // The base class is disposed before the handlers below are detached, so each control
            // is still referenced here when its events are unsubscribed.
            base.Dispose(disposing);

            // Each -= uses a new delegate, which removes the handler because delegates with the
            // same target and method compare equal. This runs whether disposing is true or false.
            ViewChangeBtn.Click -= new System.EventHandler(this.ViewChangeBtn_Click);
            SearchBtn.Click -= new System.EventHandler(this.SearchBtn_Click);
            UnitSearchTextBox.TextChanged -= new System.EventHandler(this.UnitSearchTextBox_TextChanged);
            UnitSearchTextBox.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.UnitSearchTextBox_KeyDown);
            CreateCSVBtn.Click -= new System.EventHandler(this.CreateCSVBtn_Click);
            CloseBtn.Click -= new System.EventHandler(this.btnClose_Click);
            // The Syncfusion grid handlers are removed with delegates of their own event types.
            gridControl.CellDrawn -= new Syncfusion.Windows.Forms.Grid.GridDrawCellEventHandler(this.gridControl_CellDrawn);
            gridControl.CurrentCellMoved -= new Syncfusion.Windows.Forms.Grid.GridCurrentCellMovedEventHandler(this.gridControl_CurrentCellMoved);
            gridControl.CellDoubleClick -= new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.gridControl_CellDoubleClick);
            gridControl.CellMouseDown -= new Syncfusion.Windows.Forms.Grid.GridCellMouseEventHandler(this.gridControl_CellMouseDown);
            gridControl.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.gridControl_MouseDown);
            ProductInfoBtn.Click -= new System.EventHandler(this.ProductInfoBtn_Click);
            EventHistoryBtn.Click -= new System.EventHandler(this.EventHistoryBtn_Click);
            DisplayConfigBtn.Click -= new System.EventHandler(this.DisplayConfigBtn_Click);
            MonitorStatusChangeBtn.Click -= new System.EventHandler(this.MonitorStatusChangeBtn_Click);
            // The form's own lifecycle and key handlers are detached last.
            this.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(this.SystemMonitorDlg_FormClosed);
            this.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(this.SystemMonitorDlg_FormClosing);
            this.Load -= new System.EventHandler(this.SystemMonitorDlg_Load);
            this.Deactivate -= new System.EventHandler(this.SystemMonitorDlg_DeActivated);
            this.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.SystemMonitor_KeyDown);



        }
        #endregion
    }
}
