/*
 * Runs the user-mode variant of the PLC data operation dialog, which has three tabs: write, read
 * and delete. Initialize must run first. It stores the controller in m_pcReadWriteCtrl, builds the
 * tab pages and places them on the tabs, shows the file tree, and checks the memory card. It then
 * passes the card results to every page and sets up the memory capacity bars.
 * PLCDataOperationTab_SelectedIndexChanged turns the tab index back into CurrentMode, then reloads
 * the current page's tree and memory data. ChangeTabImage and both of those methods read a
 * CPU-type value from the hardware info service, and that value decides the icons, the size button
 * and the memory group.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// Subclass that fills the base dialog's tab pages and tab control with user write, user read
    /// and delete pages instead of the base layout.
    /// </summary>
    public class UserDataOperationDlg : PLCDataOperationDlg
    {
        /// <summary>
        /// [UserModeDlg]デフォルトコンストラクタ
        /// </summary>
        public UserDataOperationDlg()
            : base()
        {
        }

        /// <summary>
        /// ダイアログの初期化
        /// </summary>
        /// <param name="cReadWriteCtrl">[io]使用するControllerコンポーネントへの参照</param>
        /// <param name="iMode">[in]初期表示時のTab番号</param>
        public override void Initialize(PLCDataOperationCommonCtrl cReadWriteCtrl, int iMode, ref bool bOpenErr)
        {
            // The same CPU-type value is fetched again in ChangeTabImage and on every tab change,
            // so each of them reads the current state.
            IHWInfoProvider pcHWInfo;
            (new ServiceProvider()).ProvideService(out pcHWInfo);

            // Although the query uses the SD card authentication parameter, the result is compared
            // against ECPUType values. It gates the size button and whether the memory group is
            // shown at all.
            int iMemCardSupport = pcHWInfo.GetSupportInfo((uint)ModuleID.FIRM_SUPPORT_INFODATAOPERATION_ONLINECONTROLLER, 
                                                      (uint)FirmParameterID.FIRM_SUPPORT_SDCARDAUTHMOD);

            m_pcReadWriteCtrl = cReadWriteCtrl;
            // Tab index is the mode minus USR_WRITE_MODE, so USR_WRITE_MODE selects tab 0. The tab
            // change handler reverses the same offset.
            PLCDataOperationTab.SelectedIndex = iMode - (int)_modeEnum.USR_WRITE_MODE;
            CurrentMode = iMode;
            ResourceDefinition();


            //------------------
            //設定・詳細メニュー
            //------------------
            //ユーザモードなので不活性
            m_ToolStripMenuItem_Setting.Visible = false;
            // Both menus stay hidden for the dialog's lifetime. No code in this class makes them
            // visible again.
            m_ToolStripMenuItem_Func.Visible = false;


            ///////////////////////////////////
            //ダイアログコントロールをタブページへ
            ///////////////////////////////////
            ///ユーザ書き込み用
            m_RWTabPages[(int)_modeEnum.USR_WRITE_MODE] = new TabPageUserWrite(this);
            //初期化
            m_RWTabPages[(int)_modeEnum.USR_WRITE_MODE].Initialize(cReadWriteCtrl);
            
            ///ユーザ読み出し用
            m_RWTabPages[(int)_modeEnum.USR_READ_MODE] = new TabPageUserRead(this);
            //初期化
            m_RWTabPages[(int)_modeEnum.USR_READ_MODE].Initialize(cReadWriteCtrl);

            ///ユーザ消去用
            m_RWTabPages[(int)_modeEnum.DELETE_MODE] = new TabPageUserDelete(this);
            //初期化
            m_RWTabPages[(int)_modeEnum.DELETE_MODE].Initialize(cReadWriteCtrl);

            // Each page is hosted inside its own tab page in write, read, delete order.
            // ChangeTabImage relies on this order through TabPages[0..2].
            this.tabPage_Write.Controls.Add(m_RWTabPages[(int)_modeEnum.USR_WRITE_MODE]);
            this.tabPage_Read.Controls.Add(m_RWTabPages[(int)_modeEnum.USR_READ_MODE]);
            this.tabPage_Delete.Controls.Add(m_RWTabPages[(int)_modeEnum.DELETE_MODE]);

            this.PLCDataOperationTab.Controls.Add(this.tabPage_Write);
            this.PLCDataOperationTab.Controls.Add(this.tabPage_Read);
            this.PLCDataOperationTab.Controls.Add(this.tabPage_Delete);

            //タブイメージ変更
            ChangeTabImage(iMode);

            ///////////////////////////////////
            //タイトル、ボタン表示等初期化
            ///////////////////////////////////
            ///サイズ計算ボタン
            if (tabMode.UserRead == GetCurrentRWTabPage.TabMode)
            {
                //ユーザ読み出しの場合
                //押下できないようにする
                m_btn_CalcSize.Enabled = false;
            }
            else if ((int)ECPUType.PROTOCPU == iMemCardSupport || (int)ECPUType.LCPU == iMemCardSupport)
            {
                //メモリカードを使用できないCPUの場合
                //サイズ計算ボタンを押下できない
                m_btn_CalcSize.Enabled = false;
            }
            else
            {
                m_btn_CalcSize.Enabled = true;
            }

            // Set once the tree read fails, so that a failing memory card check does not show a
            // second error message.
            bool bPauseChk = false;

            //ツリー取得
            bool bMEMCARD_INSTALL;
            bool bPARAM_USE;
            bool bSDCardAuth = false;
            // Stays 0 unless DispTree reports an error. Memory data is later refreshed only when
            // it is still 0 and the CPU type is not MAINCPU_CPLUS. For MAINCPU_CPLUS the memory
            // group is hidden instead, and the dialog shrinks by that group's height.
            uint uiRslt = 0;

            //ノード情報、メモリ使用量取得情報、システムソフト/ユーザソフトセグメント情報
            Dictionary<int, ReadPLCFileTreeViewData> dicTreeViewData = new Dictionary<int, ReadPLCFileTreeViewData>();
            //ドライブとSDカードの状態をチェック
            uiRslt = GetCurrentRWTabPage.DispTree(false, dicTreeViewData);
            // On failure the dialog still opens; bOpenErr only reports whether the code counts as
            // an open failure to the caller.
            if (RetCode.NONE != uiRslt)
            {

                //エラーコードがオープン失敗エラーかを判定する
                bOpenErr = IsNoOpendErrorCode(
                    uiRslt
                    );

                //VisualStudio 上で動かしている場合、 Semi Modeless のウインドウではバックグラウンドに回り操作不能になるため、一時的に Modal を使う
                IntPtr window = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;
                // A zero main window handle means the process has no main window. The system
                // monitor controller's handle is then used as the message owner.
                if (IntPtr.Zero == window)
                {
                    ISystemMonitorController controller;
                    (new ServiceProvider()).ProvideService( out controller );
                    window = controller.GetWindowHandle();
                }
                m_pcReadWriteCtrl.ShowNaviErrorMessage(
                    uiRslt,
                    window
                    );

                //通信状態を一時停止状態にする
                bPauseChk = true;
                
            }

            //メモリカードの状態をチェック
            bool bMemCardInstChk = false;
            // The out flags are always assigned, even when the call fails, and they are passed to
            // every page below either way.
            int iRslt = m_pcReadWriteCtrl.CheckMemCardInstall(out bMEMCARD_INSTALL, out bPARAM_USE, out bSDCardAuth, out bMemCardInstChk);
            if (RetCode.NONE != iRslt)
            {
                // When both checks fail, only the first message is shown. bOpenErr is still
                // reassigned here, so the memory card result overrides the tree result.
                if (false == bPauseChk)
                {
                    //ドライブ異常が発生していない場合にのみ表示
                    m_pcReadWriteCtrl.ShowNaviErrorMessage((uint)iRslt, this.Handle);
                }

                //エラーコードがオープン失敗エラーかを判定する
                bOpenErr = IsNoOpendErrorCode(
                    (uint)iRslt
                    );

            }


            //各tabページの初期化
            m_RWTabPages[(int)_modeEnum.USR_WRITE_MODE].InitDlgCtrlSD(bSDCardAuth, bMEMCARD_INSTALL);
            // All three pages get identical SD authentication and card-installed flags, so their
            // SD controls match whichever tab is shown.
            m_RWTabPages[(int)_modeEnum.USR_READ_MODE].InitDlgCtrlSD(bSDCardAuth, bMEMCARD_INSTALL);
            m_RWTabPages[(int)_modeEnum.DELETE_MODE].InitDlgCtrlSD(bSDCardAuth, bMEMCARD_INSTALL);


            //コンポーネントのCaption設定
            this.Text = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_DLG_PLC_DATAREADWRITE_MENU);

            //テンプレート属性値設定(色)
            m_pcReadWriteCtrl.DispBitmap(Bmp_Use, 20, 20, Color.Lime, Color.Black);
            // Each legend bitmap is 20 by 20 pixels, with its own fill colour and a border colour.
            // The remaining-capacity bitmap is the only one with a red border.
            m_pcReadWriteCtrl.DispBitmap(Bmp_Req, 20, 20, Color.Blue, Color.Black);
            m_pcReadWriteCtrl.DispBitmap(Bmp_Delete, 20, 20, Color.Yellow, Color.Black);
            m_pcReadWriteCtrl.DispBitmap(Bmp_RemainingCapa, 20, 20, Color.Violet, Color.Red);


            //メモリ使用量表示
            //MEMORYBARコントロール
            //要素番号にTag情報設定
            selectMemoryCapacityArray[0] = this.memoryCapacityBar_PrgMem;


            // プログラムメモリの非対応判定
            int iPmSupport;
            iPmSupport = m_pcReadWriteCtrl.GetSupportInfo((uint)ModuleID.FIRM_SUPPORT_INFODATAOPERATION_ONLINECONTROLLER,
                (uint)FirmParameterID.OL_MEM_PRGCHECK);
            // Only the program memory bar is disabled here; it is still stored at index 0 and gets
            // a tag and name in the loop.
            if ((int)EMemoryCardUseIndex.PROGRAMMEMORY_UNSUPPORT == iPmSupport)
            {
                //使用不可
                memoryCapacityBar_PrgMem.Enabled = false;
            }

            // SDアクセス可否
            int iSDAccess;
            iSDAccess = m_pcReadWriteCtrl.GetSupportInfo((uint)ModuleID.FIRM_SUPPORT_INFODATAOPERATION_ONLINECONTROLLER,
                (uint)FirmParameterID.FIRM_SUPPORT_SDCARDDATANOACCESS);
            // When SD access is prohibited, the SD bar is disabled but still stored at index 1.
            if ((int)ESDFSwitchEnableFlag.SD_CARD_ACCESS_PROHIBIT == iSDAccess)
            {
                //使用不可
                memoryCapacityBar_SDMem.Enabled = false;
            }
            //要素番号にTag情報設定
            selectMemoryCapacityArray[1] = this.memoryCapacityBar_SDMem;
            selectMemoryCapacityArray[2] = this.memoryCapacityBar_DevMem;
            // Index order is program, SD, device, data. The Tag set below carries this index so
            // handlers can tell the bars apart.
            selectMemoryCapacityArray[3] = this.memoryCapacityBar_DataMem;

            // The loop fills exactly four slots. Names come from string IDs counting down from
            // STRID_TOOLTIP_READWRITE_PRGMEM; for example, iLoop 2 (device memory) uses
            // STRID_TOOLTIP_READWRITE_PRGMEM minus 2.
            for (int iLoop = 0; iLoop < 4; iLoop++)
            {
                //タグ情報設定
                selectMemoryCapacityArray[iLoop].Tag = iLoop;
                //メモリ残容量
                selectMemoryCapacityArray[iLoop].OpenCapacity = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_TOOLTIP_READWRITE_FREECAP);
                //メモリ名称:1,2,3,4
                selectMemoryCapacityArray[iLoop].MemoryName = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_TOOLTIP_READWRITE_PRGMEM - iLoop);
            }


            //未装備の場合、メモリ使用量を表示しない
            if ((int)ECPUType.MAINCPU_CPLUS == iMemCardSupport)
            {
                //グループを非表示
                groupBox_Memory.Visible = false;
                //メモリ使用量ボタン非表示
                m_Btn_DispMemory.Visible = false;
                //サイズ変更
                Height = Size.Height - groupBox_Memory.Size.Height;
                //メモリ関連メニューの不活性化
                m_ToolStripMenuItem_Disp.Enabled = false;
                
            }
            else
            {
                //さらに、通信していない場合は実行しない
                if (0 == uiRslt)
                {
                    //メモリへの値更新なので、一時停止状態の時は終了する
                    GetCurrentRWTabPage.UpdateMemoryData(dicTreeViewData);
                }

                //ファイルサイズを表示させる
                m_ToolStripMenuItem_FileSize.Checked = true;
            }
        }



        /// <summary>
        /// [ReadWriteDlg]タブ変更時の処理
        /// </summary>
        /// <param name="sender">使用しない</param>
        /// <param name="e">使用しない</param>
        public override void PLCDataOperationTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            //モードを変更する(タブOrderの関係でModeとずれるので補正する)
            CurrentMode = PLCDataOperationTab.SelectedIndex + (int)_modeEnum.USR_WRITE_MODE;
            //イメージも変更する
            ChangeTabImage(CurrentMode);

            //画面にツリーを表示する
            if (GetCurrentRWTabPage != null)
            {
                //ファイルツリーの再取得(ツリー内容を使う処理を使用するので)
                //ノード情報、メモリ使用量取得情報、システムソフト/ユーザソフトセグメント情報
                uint uiRslt = 0;
                // A new dictionary is built on each tab switch, so the memory data always matches
                // the freshly read tree.
                Dictionary<int, ReadPLCFileTreeViewData> dicTreeViewData = new Dictionary<int, ReadPLCFileTreeViewData>();

                // The error here is shown against this dialog's handle, with no main window
                // fallback. Unlike Initialize, the memory update below runs whatever the result.
                uiRslt = GetCurrentRWTabPage.DispTree(false, dicTreeViewData);
                if (RetCode.NONE != uiRslt)
                {
                    m_pcReadWriteCtrl.ShowNaviErrorMessage(uiRslt, this.Handle);
                }

                IHWInfoProvider pcHWInfo;
                (new ServiceProvider()).ProvideService(out pcHWInfo);

                int iMemCardSupport = pcHWInfo.GetSupportInfo((uint)ModuleID.FIRM_SUPPORT_INFODATAOPERATION_ONLINECONTROLLER,  (uint)FirmParameterID.FIRM_SUPPORT_SDCARDAUTHMOD);

                // The user's file size display choice is saved, and the menu item is cleared while
                // the memory data is updated. The choice is restored right after, so the update
                // always runs with it unchecked.
                bool bFileSizeDisp =
                    m_ToolStripMenuItem_FileSize.Checked;
                //入力されたデータを更新する
                m_ToolStripMenuItem_FileSize.Checked = false;

                // Runs on every tab switch, even for a MAINCPU_CPLUS CPU whose memory group
                // Initialize hid.
                GetCurrentRWTabPage.UpdateMemoryData(dicTreeViewData);


                //ファイルサイズ表示状態を戻す
                m_ToolStripMenuItem_FileSize.Checked = bFileSizeDisp;

                //サイズ計算ボタン
                if (tabMode.UserRead == GetCurrentRWTabPage.TabMode)
                {
                    //ユーザ読み出しの場合
                    //押下できないようにする
                    m_btn_CalcSize.Enabled = false;
                }
                else if ((int)ECPUType.PROTOCPU == iMemCardSupport || (int)ECPUType.LCPU == iMemCardSupport)
                {
                    //メモリカードを使用できないCPUの場合
                    //サイズ計算ボタンを押下できない
                    m_btn_CalcSize.Enabled = false;
                }
                else
                {
                    // Same three-way rule as in Initialize: disabled on the read tab or for
                    // PROTOCPU or LCPU, and enabled otherwise.
                    m_btn_CalcSize.Enabled = true;
                }
            }

        }

        /// <summary>
        /// [UserModeDlg]モードに合わせてページイメージを変更する
        /// </summary>
        /// <param name="iMode">Mode</param>
        private void ChangeTabImage(int iMode)
        {
            IHWInfoProvider pcHWInfo;
            (new ServiceProvider()).ProvideService(out pcHWInfo);

            int iMemCardSupport = pcHWInfo.GetSupportInfo((uint)ModuleID.FIRM_SUPPORT_INFODATAOPERATION_ONLINECONTROLLER, (uint)FirmParameterID.FIRM_SUPPORT_SDCARDAUTHMOD);

            // Exactly one tab gets its selected image and the other two get unselected ones. A
            // mode matching none of the three leaves the previous indexes in place.
            if ((int)_modeEnum.USR_WRITE_MODE == iMode)
            {
                PLCDataOperationTab.TabPages[0].ImageIndex = (int)tab_image.WRITE_SELECTED;
                PLCDataOperationTab.TabPages[1].ImageIndex = (int)tab_image.READ_UNSELECTED;
                PLCDataOperationTab.TabPages[2].ImageIndex = (int)tab_image.DELETE_UNSELECTED;
            }
            else if ((int)_modeEnum.USR_READ_MODE == iMode)
            {
                PLCDataOperationTab.TabPages[0].ImageIndex = (int)tab_image.WRITE_UNSELECTED;
                PLCDataOperationTab.TabPages[1].ImageIndex = (int)tab_image.READ_SELECTED;
                PLCDataOperationTab.TabPages[2].ImageIndex = (int)tab_image.DELETE_UNSELECTED;
            }
            else if ((int)_modeEnum.DELETE_MODE == iMode)
            {
                PLCDataOperationTab.TabPages[0].ImageIndex = (int)tab_image.WRITE_UNSELECTED;
                PLCDataOperationTab.TabPages[1].ImageIndex = (int)tab_image.READ_UNSELECTED;
                PLCDataOperationTab.TabPages[2].ImageIndex = (int)tab_image.DELETESELECTED;
            }
            // For MAINCPU_CPLUS the three indexes are raised by 8, which selects the images eight
            // positions further into the image list. WRITE_SELECTED plus 8, for example, becomes
            // the write tab's selected image.
            if ((int)ECPUType.MAINCPU_CPLUS == iMemCardSupport)
            {
                PLCDataOperationTab.TabPages[0].ImageIndex += 8;
                PLCDataOperationTab.TabPages[1].ImageIndex += 8;
                PLCDataOperationTab.TabPages[2].ImageIndex += 8;
            }

        }
    }
}
