/*
 * Shows two memory panes and lets the user split the view either horizontally (panelTop above
 * panelFill) or vertically (panelRight beside panelFill), moving the pane controls between those
 * panels as the splitters are dragged, double-clicked or set from menu-style calls. Whether a
 * direction counts as split depends on its splitter's SplitPosition against SplitterCloseMargin
 * (20), and only one direction is enabled at a time. When a pane is revealed, Copy is called on it
 * with the pane already on screen. IsSplitterMovedCancel is raised around programmatic
 * rearrangements so the SplitterMoved handlers stay out of the way. InitializeEditor must run
 * first, because it creates every child control, and monitor mode turns off splitting, CSV export
 * and PC import/export.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{

    /// <summary>
    /// メモリビューコントロール
    /// </summary>
    public partial class MemoryFormViewControl : UserControl
    {
        #region メソッド
        /// <summary>
        /// Registers both panes with the controller, fixes their display types when the controller
        /// is offline, then initializes the front pane and then the back pane; it returns false at
        /// the first pane that fails, so the back pane is not initialized when the front one fails.
        /// </summary>
        public bool InitializeEditor(int mode, MemoryController controller)
        {
            IHWInfoProvider hwInfoProvider;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService(out hwInfoProvider);
            hwInfoProvider.GetSupportInfo(COMMON_COMPONENT_ID, RESOURCE_DEVICE_MEMORY_EDITOR);

            // The panes and panels exist only after this call, so it must come before the list
            // additions below, which would otherwise add null entries.
            InitializeComponent(mode);

            // The front pane is added before the back pane, so the list holds them in that order.
            controller.MemoryPaneControlList.Add(frontMemoryPane);
            controller.MemoryPaneControlList.Add(backMemoryPane);

            // The as cast gives null for any other controller type, so display types are fixed
            // only for an offline controller, using the PaneNo values 0 and 1 set during
            // InitializeComponent.
            OfflineController offlineController = controller as OfflineController;
            if (offlineController != null)
            {
                offlineController.OfflineDataAdapter.FixDisplayType(this.frontMemoryPane.PaneNo);
                offlineController.OfflineDataAdapter.FixDisplayType(this.backMemoryPane.PaneNo);
            }

            if (!frontMemoryPane.InitializeEditor(controller))
            {
                return false;
            }

            if (!backMemoryPane.InitializeEditor(controller))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The constructor builds nothing; the control tree appears only when InitializeEditor is
        /// called.
        /// </summary>
        public MemoryFormViewControl()
        {
        }

        /// <summary>
        /// エディタサイズ自動変更処理
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void AutoResize(int width, int height)
        {
            // The same size is used for AutoScrollMinSize and Size, so the scrollable area matches
            // the size requested.
            System.Drawing.Size size = new System.Drawing.Size(width, height);

            this.AutoScrollMinSize = size;
            this.Size              = size;
        }

        /// <summary>
        /// In the four steps below, the local names backPane and frontPane mean whichever panes
        /// currently sit in panelTop and panelFill, which can differ from the fields of the same
        /// names once an earlier drag has swapped them.
        /// </summary>
        private void horizontalSplitter_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
        {
            if (IsSplitterMovedCancel)
            {
                return;
            }

            SuspendLayout();

            // A move reported at 0 while the top panel is closed and both heights match forces the
            // top height to 0, so the next block does not read it as the user opening the split.
            if (e.Y == 0 && !this.panelTop.Enabled && this.panelFill.Height == this.panelTop.Height)
            {
                //初期位置0の時はいじらない
                this.panelTop.Height = 0;
            }

            // The top panel has grown to at least 1 pixel while still disabled, which means the
            // user dragged the split open from the closed state.
            if (1 <= this.panelTop.Size.Height && !this.panelTop.Enabled)
            {
                this.panelTop.Visible = false;

                // Index 0 is the pane because the pane is always added to panelTop before
                // dummyverticalSplitter.
                MemoryPaneControl backPane = (MemoryPaneControl)panelTop.Controls[0];
                MemoryPaneControl frontPane = (MemoryPaneControl)panelFill.Controls[0];
                this.panelTop.Enabled = true;

                // Copy is called on the pane being revealed, with the pane already on screen as
                // its argument, while the top panel is hidden, and only then is the panel shown.
                backPane.Copy(frontPane);
                this.panelTop.Visible = true;

                // The vertical splitter is disabled so that only one split direction can be open
                // at a time.
                this.verticalSplitter.Enabled = false;

            }

            /// スプリッタがクローズ位置に配置された時
            if (SplitterCloseMargin >= this.panelFill.Size.Height)
            {
                //位置が上になっているコントロールの高さチェック。ほぼドラッグだけで起きる。
                System.Drawing.Size size = new System.Drawing.Size(this.panelTop.Size.Width, 0);

                // Y側クローズの場合
                // 管理テーブル上のパネルをFillに変更
                this.panelTop.Size = size;

                // メモリペインﾘｽﾄのレイアウト変更
                MemoryPaneControl backPane = (MemoryPaneControl)panelTop.Controls[0];
                MemoryPaneControl frontPane = (MemoryPaneControl)panelFill.Controls[0];

                // Clearing both panels and re-adding the panes swaps them. For example, if the
                // fill area is dragged down to 15 pixels (at most 20), the pane that was on top
                // moves into panelFill and stays visible, while the other pane goes into the
                // collapsed top panel.
                panelTop.Controls.Clear();
                panelFill.Controls.Clear();
                panelTop.Controls.Add(frontPane);
                panelTop.Controls.Add(this.dummyverticalSplitter);
                panelFill.Controls.Add(backPane);
                frontPane.Copy(backPane);

                // After the swap the top height is 0, so the next block also runs and disables and
                // hides the top panel.
                this.horizontalSplitter.SplitPosition = 0;
                this.verticalSplitter.Enabled         = true;
            }

            /// スプリッタがクローズ位置に配置された時
            if (SplitterCloseMargin >= this.panelTop.Size.Height)
            {
                //位置が下になっている場合の高さチェック。

                System.Drawing.Size size = new System.Drawing.Size(this.panelTop.Size.Width, 0);

                // Y側クローズの場合
                // 管理テーブル上のパネルを無効にして非表示
                this.panelTop.Size = size;
                // A top area of 20 pixels or less counts as closed, so it is disabled and hidden,
                // and the vertical splitter becomes usable again.
                this.panelTop.Enabled = false;
                this.panelTop.Visible = false;
                this.verticalSplitter.Enabled = true;
            }

            ResumeLayout(true);

        }

        /// <summary>
        /// SplitterMovedイベント
        /// フロントペイン-バックペイン間のスプリッタコントロールX座標移動時に発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void verticalSplitter_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
        {
            // Works like the horizontal handler, except that opening a vertical split moves the
            // back pane out of panelTop into panelRight, and closing it puts that pane back into
            // panelTop.
            if (IsSplitterMovedCancel)
            {
                return;
            }

            SuspendLayout();

            // A move reported at 0 with the right panel closed and the widths equal forces the
            // width to 0, so the next block does not see it as an opening.
            if ( e.X == 0 && ! this.panelRight.Enabled && this.panelFill.Width == this.panelRight.Width )
            {
                //初期位置0の時はいじらない
                this.panelRight.Width = 0;
            }


            // The right panel has grown while disabled, so a vertical split is being opened.
            if (1 <= this.panelRight.Size.Width && !this.panelRight.Enabled)
            {
                this.panelRight.Visible = false;

                MemoryPaneControl frontPane = (MemoryPaneControl)panelFill.Controls[0];
                MemoryPaneControl backPane = (MemoryPaneControl)panelTop.Controls[0];
                this.panelRight.Enabled = true;

                // Clearing panelTop also removes dummyverticalSplitter. The pane taken from
                // panelTop is then placed in panelRight, and Copy is called on it with the fill
                // pane as its argument.
                this.panelTop.Controls.Clear();
                this.panelRight.Controls.Add(backPane);
                backPane.Copy(frontPane);
                
                this.panelRight.Visible = true;
                
                this.horizontalSplitter.Enabled = false;

            }

            /// スプリッタがクローズ位置に配置された時
            if (SplitterCloseMargin >= this.panelFill.Size.Width)
            {
                // The left area has been dragged to 20 pixels or less. The pane on the right moves
                // into panelFill and the other pane goes back into panelTop with
                // dummyverticalSplitter, which restores the layout the horizontal handler expects.
                // Both side panels end up disabled and hidden.
                System.Drawing.Size size = new System.Drawing.Size(0, this.panelRight.Size.Height); 

                this.panelRight.Size = size;

                MemoryPaneControl frontPane = (MemoryPaneControl)panelFill.Controls[0];
                MemoryPaneControl backPane = (MemoryPaneControl)panelRight.Controls[0];

                panelRight.Controls.Clear();
                panelFill.Controls.Clear();

                this.panelTop.Enabled = true;
                this.panelTop.Visible = true;

                panelTop.Controls.Add(frontPane);
                panelTop.Controls.Add(this.dummyverticalSplitter);
                panelFill.Controls.Add(backPane );       
                frontPane.Copy(backPane);

                this.panelRight.Enabled = false;
                this.panelRight.Visible = false;
                this.panelTop.Enabled   = false;
                this.panelTop.Visible   = false;

                this.verticalSplitter.SplitPosition = 0;
                this.horizontalSplitter.Enabled = true;
            }
            else if (SplitterCloseMargin >= this.panelRight.Size.Width && this.panelRight.Enabled)
            {
                // The right area has been dragged to 20 pixels or less while open. Its pane goes
                // back into panelTop ahead of dummyverticalSplitter, so index 0 is again a pane,
                // and the horizontal splitter is re-enabled.
                System.Drawing.Size size = new System.Drawing.Size(0, this.panelRight.Size.Height);

                this.panelRight.Size = size;

                Control conR = panelRight.Controls[0];

                panelRight.Controls.Clear();

                panelTop.Controls.Add(conR);
                panelTop.Controls.Add(this.dummyverticalSplitter);

                this.panelRight.Enabled = false;
                this.panelRight.Visible = false;
                this.horizontalSplitter.Enabled = true;
            }

            ResumeLayout(true);
        }


        /// <summary>
        /// A double-click opens or closes the split. If the top is 0 high it opens at half the fill
        /// height (fill 400 gives position 200). If the fill is 0 high it uses half the top height.
        /// Otherwise it closes the top.
        /// </summary>
        private void horizontalSplitter_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // 最大化状態（メモリ上面がおかしいので）
            if (this.panelTop.Size.Height == 0)
            {
                this.horizontalSplitter.SplitPosition = (int)this.panelFill.Size.Height / 2;
                return;
            }

            // 最小化状態（メモリ下面が最大化されておかしいので最小化スプリット位置へ）
            if (this.panelFill.Size.Height == 0)
            {
                this.horizontalSplitter.SplitPosition = (int)this.panelTop.Size.Height / 2;
                return;
            }

            // 通常状態（上面を最小化スプリット位置へ）
            this.horizontalSplitter.SplitPosition = 0;

        }

        /// <summary>
        /// Mirrors the horizontal double-click on widths: a closed right side opens at half the
        /// fill width, a zero-width fill uses half the right width, and otherwise the right side
        /// closes.
        /// </summary>
        private void verticalSplitter_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // 最大化状態（縦スプリットバー左側おかしいので）
            if (this.panelRight.Size.Width == 0)
            {
                this.verticalSplitter.SplitPosition = (int)this.panelFill.Size.Width / 2;
                return;
            }

            // 最小化状態（右側が最大化されておかしいので最小化スプリット位置へ）
            if (this.panelFill.Size.Width == 0)
            {
                this.verticalSplitter.SplitPosition = (int)this.panelRight.Size.Width / 2;
                return;
            }

            // 通常状態
            this.verticalSplitter.SplitPosition = 0;
        }

        /// <summary>
        /// While hidden, the right panel is kept at X equal to the container width, so it sits at
        /// the right edge after each resize.
        /// </summary>
        private void panelFillRight_Resize(object sender, EventArgs e)
        {
            if (this.panelRight.Visible == false)
            {
                this.panelRight.Location = new Point(this.panelFillRight.Width, this.panelRight.Location.Y);
            }

        }

        /// <summary>
        /// Returns true only when neither splitter is beyond the close margin, meaning the view is
        /// currently not split in either direction.
        /// </summary>
        public bool IsWindowPartition()
        {
            if ((this.GetVerticalPartitionStatus() == false) && (this.GetHorizontalPartitionStatus() == false))
            {
                return true;

            }
            else
            {
                return false;

            }
        }

        /// <summary>
        /// Passing true opens a horizontal split at half the fill height. Passing false sets each
        /// open splitter back to position 0.
        /// </summary>
        public void WindowPartition(bool partition)
        {
            if (partition == true)
            {
                this.horizontalSplitter.SplitPosition = (int)this.panelFill.Size.Height / 2;

            }
            else
            {
                if (this.GetVerticalPartitionStatus() == true)
                {
                    this.verticalSplitter.SplitPosition = 0;
                }
                if (this.GetHorizontalPartitionStatus() == true)
                {
                    this.horizontalSplitter.SplitPosition = 0;
                }
            }

        }

        public bool CanWindowPartition()
        {
            // Monitor mode does not allow splitting; in that mode the designer code wires no
            // splitter handlers and does not add the horizontal splitter.
            if ((int)DeviceMemoryEditorMode.DeviceMemoryMonitor == m_mode)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// A direction counts as split only when its position is strictly greater than
        /// SplitterCloseMargin: a position of 20 gives false and 21 gives true. The vertical check
        /// below applies the same rule.
        /// </summary>
        public bool GetHorizontalPartitionStatus()
        {
            if (this.SplitterCloseMargin < this.horizontalSplitter.SplitPosition)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        public bool GetVerticalPartitionStatus()
        {
            if (this.SplitterCloseMargin < this.verticalSplitter.SplitPosition)
            {
                return true;

            }
            else
            {
                return false;

            }

        }

        /// <summary>
        /// CSV import is never offered in any mode.
        /// </summary>
        public bool CanImportFromCSV()
        {
            return false;
        }

        public bool CanExportToCSV()
        {
            if ((int)DeviceMemoryEditorMode.DeviceMemoryMonitor == m_mode)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Allowed only in editor mode while offline monitoring is not running; CanExportToPC below
        /// applies the same two checks.
        /// </summary>
        public bool CanImportFromPC()
        {
            bool bRet = false;

            if ((int)DeviceMemoryEditorMode.DeviceMemoryMonitor != m_mode)
            {
                if (this.IsOfflineMonitoring()) return false;
                    bRet = true;

            }

            return bRet;
        }

        public bool CanExportToPC()
        {
            bool bRet = false;

            if ((int)DeviceMemoryEditorMode.DeviceMemoryMonitor != m_mode)
            {
                if (this.IsOfflineMonitoring()) return false;
                    bRet = true;

            }

            return bRet;
        }

        /// <summary>
        /// If the service provider returns no IOffMonController, this is treated as not monitoring
        /// offline.
        /// </summary>
        public bool IsOfflineMonitoring()
        {
            IOffMonController iOffMonController;
            ServiceProvider provider = new ServiceProvider();
            provider.ProvideService(out iOffMonController);

            if (iOffMonController == null)
            {
                return false;
            }

            return iOffMonController.IsOfflineMonitoring();
        }

        /// <summary>
        /// Jumps only when the "PI" entry contains a non-empty DeviceName. For example,
        /// "DeviceName=ABC,K=1" passes "ABC" to the active pane, and focus then returns to this
        /// view.
        /// </summary>
        public void Jump(Dictionary<string, string> jumpInfoDic)
        {
            string jumpString = null;

            if (jumpInfoDic.ContainsKey("PI"))
            {
                Dictionary<string, string> dic = ParsePI(jumpInfoDic["PI"]);

                if (dic.ContainsKey("DeviceName"))
                {
                    jumpString = dic["DeviceName"];
                }
            }

            if (!string.IsNullOrEmpty(jumpString))
            {
                this.ActiveDeviceMemoryControl.Jump(jumpString);
                this.Focus();
            }
        }

        /// <summary>
        /// Splits the text on commas into segments and each segment on '=', using only the first
        /// two parts, so "a=b=c" maps a to b. A segment with no '=' throws
        /// IndexOutOfRangeException, and a repeated key throws from Dictionary.Add.
        /// </summary>
        private Dictionary<string, string> ParsePI(string pi)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();

            string[] piString = pi.Split(new char[] { ',' });
            for (int i = 0; i < piString.Length; ++i)
            {
                string[] param = piString[i].Split(new char[] { '=' });
                dic.Add(param[0], param[1]);
            }

            return dic;
        }

        /// <summary>
        /// Turns an open vertical split into a horizontal one. If nothing is split in either
        /// direction, it opens a horizontal split at half the height of whichever panel still has
        /// it.
        /// </summary>
        public void SplitHorizontalWindow()
        {
            if (this.GetVerticalPartitionStatus() == true)
            {
                try
                {
                    // panelRight is not cleared here: adding pane2 to panelFill removes it from
                    // its old parent, as WinForms does for any control added to a new parent.
                    MemoryPaneControl pane1 = (MemoryPaneControl)panelFill.Controls[0];
                    MemoryPaneControl pane2 = (MemoryPaneControl)panelRight.Controls[0];
                    panelTop.Controls.Clear();
                    panelFill.Controls.Clear();

                    // トップと下をひっくり返す
                    IsSplitterMovedCancel = true;
                    this.verticalSplitter.SplitPosition = 0;
                    this.verticalSplitter.Enabled = false;
                    this.panelTop.Enabled = true;
                    this.panelTop.Visible = true;
                    panelTop.Controls.Add(pane1);
                    panelFill.Controls.Add(pane2);
                    this.panelRight.Enabled = false;
                    this.panelRight.Visible = false;
                    this.horizontalSplitter.SplitPosition = (int)this.panelFill.Size.Height / 2;
                    this.horizontalSplitter.Enabled = true;
                }
                finally
                {
                    IsSplitterMovedCancel = false;
                }
            }
            else
            {
                if (this.GetHorizontalPartitionStatus() == false)
                {
                    if (this.panelTop.Size.Height == 0)
                    {
                        this.horizontalSplitter.SplitPosition = (int)this.panelFill.Size.Height / 2;
                        return;
                    }

                    if (this.panelFill.Size.Height == 0)
                    {
                        this.horizontalSplitter.SplitPosition = (int)this.panelTop.Size.Height / 2;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Turns an open horizontal split into a vertical one. The top pane becomes the fill pane
        /// and the fill pane moves to the right panel, with the same cancel flag guarding the
        /// position changes.
        /// </summary>
        public void SplitVerticalWindow()
        {
            if (this.GetVerticalPartitionStatus() == false)
            {
                if (this.GetHorizontalPartitionStatus() == true)
                {
                    try
                    {
                        // 右と下をひっくり返す
                        MemoryPaneControl pane1 = (MemoryPaneControl)panelTop.Controls[0];
                        MemoryPaneControl pane2 = (MemoryPaneControl)panelFill.Controls[0];
                        panelRight.Controls.Clear();
                        panelFill.Controls.Clear();

                        IsSplitterMovedCancel = true;
                        this.horizontalSplitter.SplitPosition = 0;
                        this.horizontalSplitter.Enabled = false;
                        this.panelRight.Enabled = true;
                        this.panelRight.Visible = true;
                        panelRight.Controls.Add(pane2);
                        panelFill.Controls.Add(pane1);
                        this.panelTop.Enabled = false;
                        this.panelTop.Visible = false;
                        this.verticalSplitter.SplitPosition = (int)this.panelFill.Size.Width /2 ;
                        this.verticalSplitter.Enabled = true;
                    }
                    finally
                    {
                        IsSplitterMovedCancel = false;
                    }
                }
                else
                {
                    // With no split in either direction, the side that still has width decides the
                    // new position; for example, a fill width of 600 puts the splitter at 300.
                    if (this.panelRight.Size.Width == 0)
                    {
                        this.verticalSplitter.SplitPosition = (int)this.panelFill.Size.Width / 2;
                        return;
                    }

                    if (this.panelFill.Size.Width == 0)
                    {
                        this.verticalSplitter.SplitPosition = (int)this.panelRight.Size.Width / 2;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the active pane on screen. If it is the pane in panelFill, the other side closes
        /// to position 0; otherwise the position is set to the control's full width or height so
        /// that the other panel takes up the space instead.
        /// </summary>
        public void CancelPartitionedWindow()
        { 
            if (this.GetVerticalPartitionStatus() == true)
            {
                if (this.ActiveDeviceMemoryControl == this.panelFill.Controls[0])
                {
                    this.verticalSplitter.SplitPosition = 0;
                }
                else
                {
                    this.verticalSplitter.SplitPosition = this.Width;
                }
            }
            else if (this.GetHorizontalPartitionStatus() == true)
            {
                if (this.ActiveDeviceMemoryControl == this.panelFill.Controls[0])
                {
                    this.horizontalSplitter.SplitPosition = 0;
                }
                else
                {
                    this.horizontalSplitter.SplitPosition = this.Height;
                }
            }
        }

        #region 次へ・前へ 処理

        /// <summary>
        /// 現在フォーカスを持っているペインを返す
        /// </summary>
        /// <returns></returns>
        private MemoryFormViewControl.ForcusPane GetCurrentFocusedPane()
        {
            // The back pane counts as current while it holds the focus; otherwise the front pane
            // wins if both panes report an active control. None means neither has focus, and
            // FocusTargetPane then does nothing.
            MemoryFormViewControl.ForcusPane	currentFocus = MemoryFormViewControl.ForcusPane.None;
            
            if (this.backMemoryPane.ContainsFocus)
            {
                currentFocus = MemoryFormViewControl.ForcusPane.BackMemoryPane;
            }
            else if (this.frontMemoryPane.ActiveControl != null)
            {
                currentFocus = MemoryFormViewControl.ForcusPane.FrontMemoryPane;
            }
            else if (this.backMemoryPane.ActiveControl != null)
            {
                currentFocus = MemoryFormViewControl.ForcusPane.BackMemoryPane;
            }

            return currentFocus;
        }

        /// <summary>
        /// フォーカスを当てるべきペインを返す
        /// </summary>
        /// <param name="forcusPane"></param>
        /// <returns></returns>
        private MemoryFormViewControl.ForcusPane GetNextFocusePane(MemoryFormViewControl.ForcusPane forcusPane)
        {
            // Swaps FrontMemoryPane and BackMemoryPane; None stays None, so no pane is focused
            // when neither one had focus.
            MemoryFormViewControl.ForcusPane	targetControl = MemoryFormViewControl.ForcusPane.None;

            switch (forcusPane)
            {
            case MemoryFormViewControl.ForcusPane.FrontMemoryPane:
                targetControl = MemoryFormViewControl.ForcusPane.BackMemoryPane;
                break;
            case MemoryFormViewControl.ForcusPane.BackMemoryPane:
                targetControl = MemoryFormViewControl.ForcusPane.FrontMemoryPane;
                break;
            }

            return	targetControl;
        }

        /// <summary>
        /// フォーカスを当てるべきペインを返す
        /// </summary>
        /// <param name="forcusPane"></param>
        /// <returns></returns>
        private MemoryFormViewControl.ForcusPane GetPreviousFocusePane(MemoryFormViewControl.ForcusPane forcusPane)
        {
            // With only two panes, previous gives the same result as next: the other pane.
            MemoryFormViewControl.ForcusPane	targetControl = MemoryFormViewControl.ForcusPane.None;

            switch (forcusPane)
            {
            case MemoryFormViewControl.ForcusPane.FrontMemoryPane:
                targetControl = MemoryFormViewControl.ForcusPane.BackMemoryPane;
                break;
            case MemoryFormViewControl.ForcusPane.BackMemoryPane:
                targetControl = MemoryFormViewControl.ForcusPane.FrontMemoryPane;
                break;
            }

            return	targetControl;
        }

        /// <summary>
        /// ターゲットのペインにフォーカスを当てる
        /// </summary>
        /// <param name="focusPane"></param>
        private void FocusTargetPane(MemoryFormViewControl.ForcusPane focusPane)
        {
            // FocusGrid is called only on the chosen pane; None leaves focus where it is.
            switch (focusPane)
            {
            case MemoryFormViewControl.ForcusPane.FrontMemoryPane:
                this.frontMemoryPane.FocusGrid();
                break;
            case MemoryFormViewControl.ForcusPane.BackMemoryPane:
                this.backMemoryPane.FocusGrid();
                break;
            }

        }

        /// <summary>
        /// 次ペインに移動する。
        /// </summary>
        public void FocusNext()
        {
            // Moving focus does nothing in monitor mode, when the view is not split, or when
            // either pane is missing.
            if (this.CanWindowPartition() == false)
            {
                return;
            }

            if (this.IsWindowPartition())
            {
                return;

            }

            if (this.frontMemoryPane == null || this.backMemoryPane == null)
            {
                return;

            }

            // Works out which pane currently has focus, picks the other one and focuses its grid;
            // FocusPrevious follows the same steps.
            ForcusPane current = ForcusPane.None;
            current = this.GetCurrentFocusedPane();
            current = this.GetNextFocusePane(current);
            this.FocusTargetPane(current);

        }

        /// <summary>
        /// 前ペインに移動する。
        /// </summary>
        public void FocusPrevious()
        {
            if (this.CanWindowPartition() == false)
            {
                return;
            }

            if (this.IsWindowPartition())
            {
                return;

            }

            if (this.frontMemoryPane == null || this.backMemoryPane == null)
            {
                return;

            }

            ForcusPane current = ForcusPane.None;
            current = this.GetCurrentFocusedPane();
            current = this.GetPreviousFocusePane(current);
            this.FocusTargetPane(current);

        }

        #endregion 次へ・前へ 処理

        #endregion
    }
}
