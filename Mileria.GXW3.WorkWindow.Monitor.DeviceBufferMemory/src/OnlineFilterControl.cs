using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.HardwareInfo.Managed;

namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory
{
    /// <summary>
    /// デバイス/バッファメモリモニタのフィルタUIコントロール
    /// </summary>
    public class OnlineFilterControl : UserControl
    {
        #region 定数
        // デバイス名入力リストボックスの最大個数
        private readonly int MaxDeviceNameComboItems = 10;
        // デバイス選択の進数選択(10進)
        private readonly uint DEF_RADIX_DEC = 10;
        // デバイス選択の進数選択(16進)
        private readonly uint DEF_RADIX_HEX = 16;
        // デバイス選択裁断(デバイス)
        private readonly uint DEF_SELECT_DEVICE = 0;
        // デバイス選択裁断(バッファメモリ)
        private readonly uint DEF_SELECT_BUFFER = 1;
        #endregion

        #region 変数
        /// <summary>
        /// Holds the expand and collapse images: conditions.ImageIndex 0 shows the expand image and
        /// 1 the collapse image, matching the key names set in InitializeComponent.
        /// </summary>
        private ImageList viewFilterImageList;
        /// <summary>
        /// Top strip holding the inputs. Its height alone is the control's height while the filter
        /// panel is collapsed.
        /// </summary>
        private Panel viewItemPanel;
        /// <summary>
        /// Lower strip with the comment source and program reference. It is hidden in the designer
        /// and shown or hidden by conditions_Click and InitializeEditor.
        /// </summary>
        private Panel filterPanel;
        private Panel filterRightPanel;
        private Panel filterLeftPanel;
        private Panel viewItemRightPanel;
        private Panel viewItemLeftPanel;
        private Panel viewItemBottomPanel;
        private Panel viewItemDevicePanel;
        private Panel filterBottomPanel;
        // 初期化完了かどうか
        private bool m_IsInitialized;
        // コントローラ
        private OnlineController m_controller;
        /// <summary>
        /// True while the filter panel is expanded. InitializeEditor sets it from the saved
        /// per-pane value and conditions_Click flips it; it decides the control's height.
        /// </summary>
        private bool m_isShowConditions;
        private GroupBox memoryFilterGroup;
        private IContainer components;
        private ToolTip toolTip1;
        private Mileria.GXW3.Standard.Managed.ButtonEx conditions;
        /// <summary>
        /// Device name entry used in device mode. Its DataSource is the per-pane history list,
        /// which the Enter handler reorders in place and binds again.
        /// </summary>
        private BaseComboBox deviceNameCombo;
        private Label filterDeviceCommentLabel;
        private BaseComboBox filterDeviceCommentCombo;
        private Label filterProgramRefLabel;
        /// <summary>
        /// Despite its name, this is the radio button that selects device mode. Many methods branch
        /// on its Checked state to choose which input boxes are in play.
        /// </summary>
        private RadioButton deviceNameLabel;
        private Mileria.GXW3.Standard.Managed.ButtonEx ProgramRefButton;
        private Label ProgramRefLabel;
        private Label MonitorStatusLabel;
        private Mileria.GXW3.Standard.Managed.ButtonEx MonitorButton;
        /// <summary>
        /// Radix selector holding the two items added in InitializeEditor: index 0 is decimal and
        /// index 1 is hexadecimal. Address parsing, key filtering and MaxLength all depend on
        /// SelectedIndex.
        /// </summary>
        private BaseComboBox HexComboBox;
        private Label Hexlabel;
        private BaseComboBox AddressComboBox;
        private Label Addresslabel;
        /// <summary>
        /// Unit number entry for buffer memory mode. It takes hex digits, limited to four
        /// characters by the designer setting.
        /// </summary>
        private BaseComboBox UnitComboBox;
        private Label UnitToplabel;
        /// <summary>
        /// Radio button for buffer memory mode. InitializeEditor disables it when the hardware
        /// reports the buffer monitor validity flag as 1.
        /// </summary>
        private RadioButton BufferNameLabel;
        private Button FormatButton;
        #endregion

        #region プロパティ
        /// <summary>
        /// ペイン番号保持プロパティ
        /// </summary>
        public int PaneNo { get; set; }

        /// <summary>
        /// GRIDコントロール取得用プロパティ
        /// </summary>
        public OnlineGridControl grid { get; set; }

        /// <summary>
        /// デバイス名（入力されている内容）
        /// </summary>
        public string Device
        {
            get
            {
                // Returns the raw combo text, neither uppercased nor normalized. The Enter handler
                // does its own uppercasing.
                return deviceNameCombo.Text;
            }
        }

        /// <summary>
        /// バッファメモリ名（入力されている内容:Unit番号）
        /// </summary>
        public string BufferMemory
        {
            get
            {
                // Returns the unit text as typed, before the last-digit and leading-zero handling
                // done in UnitComboBox_KeyDown_Enter.
                return UnitComboBox.Text;
            }
        }

        /// <summary>
        /// バッファメモリ名（入力されている内容:Address番号）
        /// </summary>
        public string Address
        {
            get
            {
                // Raw address text in whichever radix is selected. After an error,
                // ApplyBufferMemName reads it through this property to decide where focus goes.
                return AddressComboBox.Text;
            }
        }
        
        #endregion

        #region 公開メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OnlineFilterControl()
        {
            // Only the designer layout is built here. m_controller stays null until
            // InitializeEditor runs, so every handler that uses the controller depends on that
            // call coming first.
            InitializeComponent();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="controller">コントローラ</param>
        public bool InitializeEditor(MemoryController controller)
        {
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider infoProvider;
            // The hardware info service answers two capability questions used below: whether the
            // device-switching notation is supported, and whether the buffer memory monitor
            // validity check applies. Each is tested against the value 1.
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out infoProvider);
            // デバイスモニタ(変換表記)
            int iDevSwitching = infoProvider.GetSupportInfo(1, (uint)SupportInfo.DEVICE_SWITCHING);
            // バッファモニ(有効チェック)タ
            int iBufMonValid = infoProvider.GetSupportInfo(1, (uint)SupportInfo.BUFFER_MEMORY_MONITOR_VALID);

            // The cast needs the passed MemoryController to be an OnlineController; otherwise
            // InvalidCastException is thrown before any state is restored. Modified-date updating
            // is switched off here and back on just before returning, so every Set... call made
            // while restoring runs with it off.
            m_controller = (OnlineController)controller;
            m_controller.OnlineDataAdapter.SetUpdateModifiedDateOFF();
            // All captions come from the adapter's string table, so designer placeholder texts
            // such as "radioButton1" and "label1" are replaced here.
            deviceNameLabel.Text = m_controller.OnlineDataAdapter.GetString(
                            Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_Toolbar_DevBufLabel);
            memoryFilterGroup.Text = m_controller.OnlineDataAdapter.GetString(
                            Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_Toolbar_FilterGroupName);
            conditions.Text = m_controller.OnlineDataAdapter.GetString(
                            Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_Toolbar_ViewCondition);
            filterProgramRefLabel.Text = m_controller.OnlineDataAdapter.GetString(
                            Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_Toolbar_SpecifyProgram);
            filterDeviceCommentLabel.Text = m_controller.OnlineDataAdapter.GetString(
                            Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_Toolbar_CommentUsePgm);
            FormatButton.Text = m_controller.OnlineDataAdapter.GetString(
                            Resource.StringTable.Managed.GXW3StringID.WrkWin_Mointor_DeviceBufferMemory_DisplayType);
            ProgramRefButton.Text = m_controller.OnlineDataAdapter.GetString(
                            Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_Toolbar_ProgramRef);
            //////////////////////////////////////////////////////////////////////////////
            // 監視状況表示を更新する
            ApplyMonitorButton();
            //////////////////////////////////////////////////////////////////////////////
            //バッファメモリモニタ(有効チェック)表示切り替え
            BufferNameLabel.Text = m_controller.OnlineDataAdapter.GetString(
                            Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_Buffer);
            // A validity flag of 1 disables the buffer memory radio button.
            if ((1) == iBufMonValid)
            {
                //有効チェックする場合　バッファモニを使用不可に
                BufferNameLabel.Enabled = false;
            }
            // When the device-switching notation is supported, the unit caption changes. This
            // matches UnitComboBox_KeyDown_Enter, which then accepts units that do not end in 0
            // and keeps their last digit.
            if ((1) == iDevSwitching)
            {
                //変換表記サポートの場合、デバイスモニタ切り替え
                UnitToplabel.Text = m_controller.OnlineDataAdapter.GetString(
                                Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_Toolbar_SwitchUnit);
            }
            else
            {
                UnitToplabel.Text = m_controller.OnlineDataAdapter.GetString(
                                Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_5);
            }
            Hexlabel.Text = m_controller.OnlineDataAdapter.GetString(
                            Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_6);
            Addresslabel.Text = m_controller.OnlineDataAdapter.GetString(
                            Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_7);
            ////////////////////////////////////////////////////////////////////
            // フィルタ表示状態
            bool isVisible = false;
            // Only a value that was read successfully changes the layout. If the read fails,
            // filterPanel stays hidden as set in the designer and m_isShowConditions stays false.
            // SuspendLayout and ResumeLayout(true) group the visibility and height changes into
            // one layout pass.
            if (m_controller.OnlineDataAdapter.GetDevBufMonFilterVisible(this.PaneNo, out isVisible))
            {
                this.SuspendLayout();
                m_isShowConditions = isVisible;
                if (m_isShowConditions)
                {
                    conditions.ImageIndex = 1;
                    filterPanel.Visible = true;
                    // With the designer sizes this gives 83 + 85 = 168 pixels when expanded,
                    // against 83 when collapsed in the else branch.
                    this.Height = this.viewItemPanel.Height + filterPanel.Height;
                }
                else
                {
                    conditions.ImageIndex = 0;
                    filterPanel.Visible = false;
                    this.Height = this.viewItemPanel.Height;
                }
                this.ResumeLayout(true);
            }

            ////////////////////////////////////////////////////////////////////
            // デバイス名入力リストボックス
            System.Collections.Generic.List<string> StrList;
            // Each history is read, handed back to the adapter's history setter for this pane, and
            // bound as the combo's DataSource. The Enter handlers later cast DataSource back to
            // List<string> and edit it in place. Binding a non-empty list shows its first entry,
            // which is the most recent input.
            if (m_controller.OnlineDataAdapter.GetDevBufMonDeviceNameHistory(this.PaneNo, out StrList))
            {
                m_controller.OnlineDataAdapter.SetDeviceNameHistory(this.PaneNo, StrList);
                deviceNameCombo.DataSource = StrList;
            }
            // 入力URAM番号リストボックス
            System.Collections.Generic.List<string> StrList2;
            // Unit and address histories use the same read, store and bind pattern. They are two
            // separate lists, each trimmed against MaxDeviceNameComboItems when an entry is
            // applied.
            if (m_controller.OnlineDataAdapter.GetDevBufMonUnitIOHistory(this.PaneNo, out StrList2))
            {
                m_controller.OnlineDataAdapter.SetUnitIOHistory(this.PaneNo, StrList2);
                UnitComboBox.DataSource = StrList2;
            }
            // 入力Buffrメモリアドレスリストボックス
            System.Collections.Generic.List<string> StrList3;
            if (m_controller.OnlineDataAdapter.GetDevBufMonAddressHistory(this.PaneNo, out StrList3))
            {
                m_controller.OnlineDataAdapter.SetAddressHistory(this.PaneNo, StrList3);
                AddressComboBox.DataSource = StrList3;
            }

            ////////////////////////////////////////////////////////////////////////////////
            // ラジオボタン（デバイス・バッファメモリ選択）
            uint SelctDeviceBuff = DEF_SELECT_DEVICE;
            // Checking a radio button raises its CheckedChanged handler, which enables the
            // matching inputs and saves the choice again. ActiveControl then puts the caret in the
            // matching box. If the read fails, neither button is checked here.
            if (m_controller.OnlineDataAdapter.GetDevBufMonSelectDeviceOrBuffer(this.PaneNo, out SelctDeviceBuff))
            {
                if (DEF_SELECT_DEVICE == SelctDeviceBuff)
                {
                    deviceNameLabel.Checked = true;
                    this.ActiveControl = this.deviceNameCombo;
                }
                else
                {
                    BufferNameLabel.Checked = true;
                    this.ActiveControl = this.UnitComboBox;
                }
            }

            // 入力表記リストボックス：初期選択
            HexComboBox.Items.Add(m_controller.OnlineDataAdapter.GetString(
                Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_Radix10));
            // The radix items are positional: the decimal string lands at index 0 and the
            // hexadecimal string at index 1, the indices every other method tests.
            HexComboBox.Items.Add(m_controller.OnlineDataAdapter.GetString(
                Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_Radix16));
            uint Radix = DEF_RADIX_DEC;
            // A saved radix of 10 selects index 0 and 16 selects index 1; any other stored number,
            // for example 8, falls back to decimal. Setting SelectedIndex raises
            // HexComboBox_SelectedIndexChanged, which saves the radix and sets MaxLength. On a
            // first call it does not clear the address, because m_IsInitialized is still false.
            if (m_controller.OnlineDataAdapter.GetDevBufMonRadix(this.PaneNo, out Radix))
            {
                if (DEF_RADIX_DEC == Radix)
                {
                    HexComboBox.SelectedIndex = 0;
                }
                else if (DEF_RADIX_HEX == Radix)
                {
                    HexComboBox.SelectedIndex = 1;
                }
                else
                {
                    HexComboBox.SelectedIndex = 0;
                }
            }

            //////////////////////////////////////////////////////////////////////
            // デバイスコメント参照先コンボボックス
            System.Collections.Generic.List<DeviceFilterItem> FileList;
            System.Collections.Generic.List<DeviceFilterItem> POUList;

            // When the global device comment capability reports 1, the comment source list comes
            // from the global device comments; otherwise it is the program file list. Both are
            // bound with Id as the value and View as the display text, and the adapter's stored id
            // for this pane sets the preselection.
            int IsGlobalDevSupport = m_controller.DataAdapter.GetSupportInfo(1, (uint)SupportInfo.DEVICECOMMENTGLOBAL);
            if ((1) == IsGlobalDevSupport)
            {
                CreateGlobalDeviceCombo(out FileList);
            }
            else
            {
                // デバイスコメント参照先ファイルリスト
                m_controller.OnlineDataAdapter.GetProgramFileList(out FileList);
                // デバイスコメント参照先コンボボックス 表じ名設定
                this.filterDeviceCommentCombo.ValueMember = "Id";
                this.filterDeviceCommentCombo.DisplayMember = "View";
                this.filterDeviceCommentCombo.DataSource = FileList;
                this.filterDeviceCommentCombo.SelectedValue = m_controller.OnlineDataAdapter.GetProgramFileId(this.PaneNo);
            }
            // A list with zero or one entry leaves nothing to choose, so the combo is disabled.
            if (1 >= FileList.Count)
            {
                filterDeviceCommentCombo.Enabled = false;
            }
            string Name = "";
            // When a saved comment name exists, it is stored back into the adapter and matched by
            // Name against the list. The first match sets the combo selection from the stored id
            // and gives the grid that entry's Id; if nothing matches, the grid's DeviceCommentId
            // is left as it was. These SelectedValue writes raise
            // filterDeviceCommentCombo_SelectedIndexChanged, which returns early because
            // initialization has not finished.
            if (m_controller.OnlineDataAdapter.GetDevBufMonDeviceCommentName(this.PaneNo, out Name))
            {
                m_controller.OnlineDataAdapter.SetDeviceCommentName(this.PaneNo, Name);
                foreach (DeviceFilterItem file in FileList)
                {
                    if (file.Name == Name)
                    {
                        if ((1) == IsGlobalDevSupport)
                        {
                            filterDeviceCommentCombo.SelectedValue = m_controller.OnlineDataAdapter.GetGlobalDeviceCommentId(this.PaneNo);
                        }
                        else
                        {
                            filterDeviceCommentCombo.SelectedValue = m_controller.OnlineDataAdapter.GetProgramFileId(this.PaneNo);
                        }
                        grid.DeviceCommentId = file.Id;
                        break;
                    }
                }
            }
            else
            {
                // Without a saved name, the grid follows whatever the binding preselected, and
                // gets 0 when nothing is selected. SelectedValue holds the Id of the bound item,
                // cast here to ulong.
                grid.DeviceCommentId = (null != filterDeviceCommentCombo.SelectedValue) ? (ulong)filterDeviceCommentCombo.SelectedValue : 0;
            }


            //////////////////////////////////////////////////////////////////////
            // プログラム参照先
            POUList = m_controller.OnlineDataAdapter.GetPOUList();
            // An empty POU list disables the program reference caption, label and button, because
            // ProgramRefDialog would have nothing to offer.
            if (0 >= POUList.Count)
            {
                ProgramRefLabel.Enabled = false;
                filterProgramRefLabel.Enabled = false;
                ProgramRefButton.Enabled = false;
            }
            string PrgName = "";
            // The saved name of the referenced program is restored as display text only. The id
            // used for device lookups is resolved from this name in the next block.
            if (m_controller.OnlineDataAdapter.GetDevBufMonReferPrg(this.PaneNo, out PrgName))
            {
                this.ProgramRefLabel.Text = PrgName;
            }
            // プログラム参照先表示欄から保存されているプログラム名がプロジェクトに存在するか。
            if (!string.IsNullOrEmpty(ProgramRefLabel.Text))
            {
                // The project root is searched for program POU elements, and the first one whose
                // Name equals the restored text supplies ProgramRefIFId. If none matches,
                // ProgramRefIFId keeps its current value. The EntityProvider is disposed when the
                // using block ends.
                using (Mileria.GXW3.Entity.Managed.EntityProvider entityPrivider = new Mileria.GXW3.Entity.Managed.EntityProvider())
                {
                    Mileria.GXW3.Entity.Managed.Framework.IElement projectElement;
                    projectElement = (Mileria.GXW3.Entity.Managed.Framework.IElement)entityPrivider.FindRoot("Project");
                    Mileria.GXW3.Entity.Managed.Framework.IElement[] ifPrgList = projectElement.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.PrgPou, true);
                    int position = System.Array.FindIndex(ifPrgList, e => ProgramRefLabel.Text.Equals(e.Name));
                    if (0 <= position)
                    {
                        m_controller.ProgramRefIFId = ifPrgList[position].Id;
                    }
                }
            }
            // 表記欄切り替え
            m_controller.OnlineDataAdapter.CopyDisplayType(this.PaneNo);
            // グリッド部初期化
            bool ret = InitializeGrid();
            // デバイス名入力欄にあったテキスト退避
            string deviceNameBackUp = deviceNameCombo.Text;

            // 初期デバイス名を、設定
            deviceNameCombo.Text = m_controller.OnlineDataAdapter.GetInitialDeviceName();

            // 初期デバイス名が無い場合はデバイス名を元に戻す
            if ("" == deviceNameCombo.Text)
            {
                // The text from the history binding is put back, so the box is not left empty when
                // the adapter has no initial device name. When an initial name is present, it
                // takes precedence over the history.
                deviceNameCombo.Text = deviceNameBackUp;
            }

            // The filter-update subscription is made only for an enabled control, so a disabled
            // pane never rebuilds its comment list or program reference through
            // OnUpdateDeviceFilter.
            if (this.Enabled)
            {
                m_controller.UpdateDeviceFilterEventHandler += OnUpdateDeviceFilter;
            }
            m_controller.OnlineDataAdapter.SetUpdateModifiedDateON();
            // From here on, the radix and comment-combo handlers act on changes; before this point
            // they skip their side effects. The method returns InitializeGrid's result.
            m_IsInitialized = true;
            return ret;
        }

        /// <summary>
        /// 表示非表示イベント
        /// </summary>
        /// <param name="e">イベントパラメータ</param>
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);
            // The UI-state message is sent only when the control becomes visible, not when it is
            // hidden.
            if (this.Visible)
            {
                // WM_UPDATEUISTATE
                NativeMethods.SendMessage(this.Handle, 296, NativeMethods.MAKEWPARAM(2, 1), System.IntPtr.Zero);
            }
        }
        #endregion

        #region イベントハンドラ
        #region ON/OFFボタン
        /// <summary>
        /// ON/OFFボタン
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void conditions_Click(object sender, System.EventArgs e)
        {
            // Same height logic as in InitializeEditor, but driven by the toggled flag. The new
            // state is saved for the pane after layout resumes, so the next InitializeEditor
            // restores it.
            this.SuspendLayout();
            m_isShowConditions = !m_isShowConditions;
            if (m_isShowConditions)
            {
                conditions.ImageIndex = 1;
                filterPanel.Visible = true;
                this.Height = this.viewItemPanel.Height + filterPanel.Height;
            }
            else
            {
                conditions.ImageIndex = 0;
                filterPanel.Visible = false;
                this.Height = this.viewItemPanel.Height;
            }
            this.ResumeLayout(true);
            // 表示状態保持
            m_controller.OnlineDataAdapter.SetDevBufMonFilterVisible(this.PaneNo, m_isShowConditions);
        }
        #endregion

        #region デバイス名入力リストボックス

        /// <summary>
        /// デバイス名入力リストボックスイベントハンドラ(デバイス)
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void deviceNameCombo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only Return applies the entry; other keys reach the combo unchanged.
            if (Keys.Return == e.KeyCode)
            {
                deviceNameCombo_KeyDown_Enter(sender, e);
            }
        }

        /// <summary>
        /// デバイス名入力リストボックスイベントハンドラ(デバイス)
        /// [Enter]で呼び出す
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void deviceNameCombo_KeyDown_Enter(object sender, System.Windows.Forms.KeyEventArgs e, bool bIsFocus = false)
        {
            // 入力された文字列を大文字にしておく
            string cleanDeviceName = deviceNameCombo.Text.ToUpper(GXW3CultureInfo.CurrentCulture);

            // 監視中は切断してから適用する
            // 切断した場合は最後に接続に戻す
            bool isMonitor = false;
            // Monitoring is stopped before anything is validated, and isMonitor records whether it
            // was running. StartMonitor(isMonitor) is reached only after the device name has been
            // applied; a rejected name leads to MonitorStatusStop instead.
            if (m_controller.IsMonitor)
            {
                isMonitor = true;
                m_controller.StopMonitor();
            }

            // 管理領域設定と基本セットパターンチェック
            bool bCheckResult = false;
            int iIoNo = 0;
            uint uiResult = 0;
            // The base pattern check applies only to names of the form U<hex>\G<n>, for which
            // GetIONumberForDeviceName returns the hex unit number; for example "U1F\G0" gives 31.
            // Any other name, such as "D100", skips the check. A nonzero result or a failed check
            // abandons the entry without applying it.
            if (GetIONumberForDeviceName(cleanDeviceName, ref iIoNo))
            {
                uiResult = CheckCnctSysAndMountBasePattern(iIoNo, true, ref bCheckResult);
                if ((0 != uiResult) || (false == bCheckResult))
                {
                    return;
                }
            }

            // デバイス名の適用
            if (!ApplyDeviceName(ref cleanDeviceName, bIsFocus))
            {
                m_controller.OnlineDataAdapter.MonitorStatusStop();
                return;
            }
            // CheckProgramRef runs after the device is applied and before monitoring resumes.
            m_controller.CheckProgramRef();
            //////////////////////////////
            // 監視中だった場合は監視を再開する
            m_controller.StartMonitor(isMonitor);
            // 入力履歴更新
            System.Collections.Generic.List<string> StrList = (System.Collections.Generic.List<string>)deviceNameCombo.DataSource;
            // Remove followed by Insert(0) moves a repeated entry to the front instead of adding a
            // duplicate. If the list then holds 11 entries, RemoveAt(10) drops the oldest, leaving
            // MaxDeviceNameComboItems entries.
            StrList.Remove(cleanDeviceName);
            StrList.Insert(0, cleanDeviceName);
            if (MaxDeviceNameComboItems < StrList.Count)
            {
                StrList.RemoveAt(MaxDeviceNameComboItems);
            }
            deviceNameCombo.BeginUpdate();
            // The list was edited in place, so the binding is cleared and set again to make the
            // combo show the new order. BeginUpdate and EndUpdate hide the redraws in between, and
            // the text is set afterwards so the box shows the applied name.
            deviceNameCombo.DataSource = null;
            deviceNameCombo.DataSource = StrList;
            deviceNameCombo.Text = cleanDeviceName;
            deviceNameCombo.EndUpdate();
            // The same list instance is handed back to the adapter as the pane's device name
            // history.
            m_controller.OnlineDataAdapter.SetDeviceNameHistory(this.PaneNo, (System.Collections.Generic.List<string>)(deviceNameCombo.DataSource));
        }
        #endregion

        #region バッファメモリUNITリストボックス

        /// <summary>
        /// バッファメモリUNITイベントハンドラ(バッファメモリ)
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void UnitComboBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Return applies the unit and the address together. Return in the address box goes
            // through the same handler.
            if (Keys.Return == e.KeyCode)
            {
                UnitComboBox_KeyDown_Enter(sender, e);
            }
        }

        /// <summary>
        /// バッファメモリUNITイベントハンドラ(バッファメモリ、[Enter])
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void UnitComboBox_KeyDown_Enter(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            string Device = "";
            string Unit = "";
            string Address = "";
            // Both texts are uppercased before validation. tmpDevice and tmpAddress keep these
            // forms for the history, while Unit and Address are reworked into the device string.
            string tmpAddress = AddressComboBox.Text.ToUpper(GXW3CultureInfo.CurrentCulture);
            string tmpDevice = UnitComboBox.Text.ToUpper(GXW3CultureInfo.CurrentCulture);

            // 入力表記による変換
            Unit = tmpDevice;
            Address = tmpAddress;

            // 入力値の空チェック
            if ("" == Unit)
            {
                // The empty check must come before the last-digit test below, because
                // Substring(Unit.Length - 1, 1) would throw on an empty unit. Both empty cases
                // show the same message and focus the empty box.
                System.Windows.Forms.MessageBox.Show(
                        m_controller.OnlineDataAdapter.GetString(Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_2),
                        m_controller.OnlineDataAdapter.GetString(Resource.Common.StringID.IDS_COMMON_APPNAME),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information);
                UnitComboBox.Focus();
                return;
            }
            if ("" == Address)
            {
                System.Windows.Forms.MessageBox.Show(
                        m_controller.OnlineDataAdapter.GetString(Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_2),
                        m_controller.OnlineDataAdapter.GetString(Resource.Common.StringID.IDS_COMMON_APPNAME),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information);
                AddressComboBox.Focus();
                return;
            }

            // 変換表記サポート情報取得
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider infoProvider;
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out infoProvider);
            // デバイスモニタ(変換表記)
            int iDevSwitching = infoProvider.GetSupportInfo(1, (uint)SupportInfo.DEVICE_SWITCHING);

            // In hexadecimal mode the address is converted to decimal text, so "1A" becomes "26";
            // the composed string takes that decimal form. In decimal mode, Address is used as
            // typed.
            if ((1) == HexComboBox.SelectedIndex)
            {
                try
                {
                    Address = System.Convert.ToInt32(AddressComboBox.Text, 16).ToString("D");
                }
                catch (System.OverflowException)
                {
                    // A value beyond 32 bits, such as a nine-digit entry taken from the history,
                    // is reported as an invalid input.
                    System.Windows.Forms.MessageBox.Show(
                        m_controller.OnlineDataAdapter.GetString(Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_1),
                        m_controller.OnlineDataAdapter.GetString(Resource.Common.StringID.IDS_COMMON_APPNAME),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information);
                    AddressComboBox.SelectAll();
                    AddressComboBox.Focus();
                    return;
                }
            }

            // 入力ユニット値の最終桁による判定
            if ("0" != Unit.Substring(Unit.Length - 1, 1))
            {
                // Without the device-switching notation, the unit must end in 0 because that digit
                // is dropped below: "120" is accepted and "12F" is rejected with the _4 message.
                // With the notation, any last digit is allowed.
                if ((1) != iDevSwitching)
                {
                    // 変換表記でない場合は最終桁が"0"以外はエラーにする
                    System.Windows.Forms.MessageBox.Show(
                        m_controller.OnlineDataAdapter.GetString(Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_4),
                        m_controller.OnlineDataAdapter.GetString(Resource.Common.StringID.IDS_COMMON_APPNAME),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information);
                    UnitComboBox.Focus();
                    return;
                }
            }
            // Worked cases without the notation: "120" loses its last digit and becomes "12";
            // "0010" becomes "001" and, after the leading zeros are stripped, "1"; "00" becomes
            // "0". With the notation, only leading zeros go, so "03F" becomes "3F". A lone "0"
            // skips this block entirely.
            if ("0" != Unit)
            {
                if ((1) != iDevSwitching)
                {
                    // 変換表記でない場合は最終桁を切り捨てる
                    Unit = Unit.Remove(Unit.Length - 1);
                }
                // 先頭の0を削除しておく
                while (true)
                {
                    // The loop always leaves at least one character. It stops at "0" or when the
                    // first digit is not zero, so an all-zero unit ends as "0", never empty.
                    if (("0" == Unit)
                        || ("0" != Unit.Substring(0, 1))
                        )
                    {
                        break;
                    }
                    Unit = Unit.Remove(0, 1);
                }
            }

            // 入力文字列をU＊\G＊に合成する
            // バッファメモリモニタ
            Device = "U" + Unit.ToString() + "\\" + "G" + Address;

            // 監視中は切断してから適用する
            // 切断した場合は最後に接続に戻す
            bool isMonitor = false;
            // For example, unit "120" with hex address "1A" composes U12\G26. As in the
            // device-name path, monitoring is stopped here and isMonitor remembers whether to
            // resume it.
            if (m_controller.IsMonitor)
            {
                isMonitor = true;
                m_controller.StopMonitor();
            }

            // 管理領域設定と基本セットパターンチェック
            bool bCheckResult = false;
            uint uiResult = 0;
            int IntUnit = 0;

            // The I/O number for the base check comes from the original text, not from the trimmed
            // Unit. "120" parses as hex 0x120 = 288, and dividing by 16 gives 18 (0x12). If the
            // text is not valid hex, TryParse leaves 0 and the check runs for I/O number 0.
            int.TryParse(tmpDevice, NumberStyles.HexNumber, null, out IntUnit);
            IntUnit /= 16;

            // A nonzero service result or a failed check abandons the entry.
            // CheckCnctSysAndMountBasePattern has already shown any message and focused the unit
            // box.
            uiResult = CheckCnctSysAndMountBasePattern(IntUnit, false, ref bCheckResult);
            if ((0 != uiResult) || (false == bCheckResult))
            {
                return;
            }

            // 入力されたバッファメモリを適用する
            // 不正な場合は、その旨を提示するダイアログを表示し、入力欄に改めて入力するのを待つ
            if (!ApplyBufferMemName(ref Device))
            {
                // ApplyBufferMemName has already shown its own message and moved focus to the box
                // it blames, so the handler just stops here.
                return;
            }

            //////////////////////////////
            // 監視中だった場合は監視を再開する
            m_controller.StartMonitor(isMonitor);
            // 入力履歴更新
            System.Collections.Generic.List<string> StrList = (System.Collections.Generic.List<string>)UnitComboBox.DataSource;
            System.Collections.Generic.List<string> StrList2 = (System.Collections.Generic.List<string>)AddressComboBox.DataSource;
            // The history keeps the inputs as typed and uppercased, not the composed string: unit
            // "0120" is stored as "0120" rather than "12", and a hex address keeps its hex text.
            // Each list is capped on its own at MaxDeviceNameComboItems, with the same
            // move-to-front rule as the device history.
            StrList.Remove(tmpDevice);
            StrList2.Remove(tmpAddress);
            StrList.Insert(0, tmpDevice);
            StrList2.Insert(0, tmpAddress);
            if (MaxDeviceNameComboItems < StrList.Count)
            {
                StrList.RemoveAt(MaxDeviceNameComboItems);
            }
            if (MaxDeviceNameComboItems < StrList2.Count)
            {
                StrList2.RemoveAt(MaxDeviceNameComboItems);
            }
            // Both combos are bound again inside update brackets and their texts restored. Both
            // lists are then written back to the adapter under the pane number, and focus finally
            // goes to the grid.
            UnitComboBox.BeginUpdate();
            AddressComboBox.BeginUpdate();
            UnitComboBox.DataSource = null;
            UnitComboBox.DataSource = StrList;
            UnitComboBox.Text = tmpDevice;
            AddressComboBox.DataSource = null;
            AddressComboBox.DataSource = StrList2;
            AddressComboBox.Text = tmpAddress;
            UnitComboBox.EndUpdate();
            AddressComboBox.EndUpdate();
            m_controller.OnlineDataAdapter.SetUnitIOHistory(this.PaneNo, (System.Collections.Generic.List<string>)(UnitComboBox.DataSource));
            m_controller.OnlineDataAdapter.SetAddressHistory(this.PaneNo, (System.Collections.Generic.List<string>)(AddressComboBox.DataSource));
            // グリッド部分にフォーカスを移す
            grid.Focus();
        }

        /// <summary>
        /// バッファメモリ入力Address側イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void AddressComboBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode)
            {
                AddressComboBox_KeyDown_Enter(sender, e);
            }
        }

        /// <summary>
        /// バッファメモリ入力Address側イベントハンドラ
        /// [Enter]で呼び出す
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void AddressComboBox_KeyDown_Enter(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Return in either buffer box applies the unit and address pair the same way.
            UnitComboBox_KeyDown_Enter(sender, e);
        }
        #endregion

        #region デバイスコメント参照先コンボボックス
        /// <summary>
        /// デバイスコメント参照先コンボボックスイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void filterDeviceCommentCombo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Returns early while InitializeEditor or OnUpdateDeviceFilter is binding the combo,
            // so only user selections reach the grid and the controller.
            if (!m_IsInitialized)
            {
                return;
            }

            // SelectedItem is the bound DeviceFilterItem. Its Id goes to the grid, and the whole
            // item goes to SetDeviceComment for this pane.
            DeviceFilterItem DeviceItem = (DeviceFilterItem)filterDeviceCommentCombo.SelectedItem;
            grid.DeviceCommentId = DeviceItem.Id;
            m_controller.SetDeviceComment(this.PaneNo, DeviceItem);
        }
        #endregion

        #region フィルタ条件更新イベントハンドラ
        /// <summary>
        /// フィルタ条件更新イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void OnUpdateDeviceFilter(object sender, System.EventArgs e)
        {
            // m_IsInitialized is cleared for the rebuild, so binding does not trigger the
            // selection handler's side effects, and it is set again at the end. Only the comment
            // source combo, the program reference button and the program reference are refreshed;
            // the input boxes are left alone.
            m_IsInitialized = false;
            // デバイスコメント参照先コンボボックスのみ有効状態を変更する
            System.Collections.Generic.List<DeviceFilterItem> HistoryList;
            System.Collections.Generic.List<DeviceFilterItem> POUList;
            // Both branches rebuild the list, then give the grid the Id of whichever item the
            // stored id selected, or 0 when nothing is selected. The combo is enabled only for two
            // or more entries.
            int IsGlobalDevSupport = m_controller.DataAdapter.GetSupportInfo(1, (uint)SupportInfo.DEVICECOMMENTGLOBAL);
            if ((1) == IsGlobalDevSupport)
            {
                System.Collections.Generic.List<DeviceFilterItem> globalDeviceList;
                CreateGlobalDeviceCombo(out globalDeviceList);

                // 表示切替時に、選択表示を維持する
                DeviceFilterItem tempFileName = filterDeviceCommentCombo.SelectedItem as DeviceFilterItem;
                if (tempFileName != null)
                {
                    grid.DeviceCommentId = tempFileName.Id;
                }
                else
                {
                    grid.DeviceCommentId = 0;
                }

                if (1 < globalDeviceList.Count)
                {
                    filterDeviceCommentCombo.Enabled = true;
                }
                else
                {
                    filterDeviceCommentCombo.Enabled = false;
                }
            }
            else
            {
                // デバイスコメント参照先ファイルリスト
                m_controller.OnlineDataAdapter.GetProgramFileList(out HistoryList);
                // デバイスコメント参照先コンボボックス 表じ名設定
                this.filterDeviceCommentCombo.ValueMember = "Id";
                this.filterDeviceCommentCombo.DisplayMember = "View";
                this.filterDeviceCommentCombo.DataSource = HistoryList;
                ulong SelectId = m_controller.OnlineDataAdapter.GetProgramFileId(this.PaneNo);
                this.filterDeviceCommentCombo.SelectedValue = SelectId;

                // 表示切替時に、選択表示を維持する
                DeviceFilterItem tempFileName = filterDeviceCommentCombo.SelectedItem as DeviceFilterItem;
                if (tempFileName != null)
                {
                    grid.DeviceCommentId = tempFileName.Id;
                }
                else
                {
                    grid.DeviceCommentId = 0;
                }
                if (1 < HistoryList.Count)
                {
                    filterDeviceCommentCombo.Enabled = true;
                }
                else
                {
                    filterDeviceCommentCombo.Enabled = false;
                }
            }

            //////////////////////////////////////////////////////////////////////
            // プログラム参照先(更新)
            POUList = m_controller.OnlineDataAdapter.GetPOUList();
            // Only the button is toggled here. The two program reference labels keep the enabled
            // state InitializeEditor gave them.
            if (0 < POUList.Count)
            {
                ProgramRefButton.Enabled = true;
            }
            else
            {
                ProgramRefButton.Enabled = false;
            }
            // A non-zero ProgramRefIFId is looked up among the current POU ids, and the match is
            // made by id rather than by name.
            if (0 != m_controller.ProgramRefIFId)
            {
                // プログラム参照先入力欄にあったプログラムが存在するか
                bool blExist = false;
                foreach    (DeviceFilterItem pou in POUList)
                {
                    if (pou.Id == m_controller.ProgramRefIFId)
                    {
                        blExist = true;
                        break;
                    }
                }
                if (!blExist)
                {
                    // ない場合は(差し替えたプログラムと同じ名前のプログラムにもっていかれない為)プログラムIDを初期化して
                    // 新規読み込みを行う
                    m_controller.ProgramRefIFId = 0;
                    ProgramRefLabel.Text = "";
                    // プログラム参照先が無効になった場合の対応を考慮
                    // プログラム参照先が変更された際に、ローカルデバイスとして登録されているデバイスが、グローバル登録されているデバイスの場合の
                    // 対応を考慮
                    m_controller.CheckMonitorTCDevice();
                    m_controller.CheckMonitorLocalDevice(ProgramRefLabel.Text);
                }
            }
            m_IsInitialized = true;
        }
        #endregion

        #region デバイス名入力リストボックス
        /// <summary>
        /// デバイス名入力リストボックス
        /// </summary>
        /// <param name="deviceName">デバイス名入力欄の情報</param>
        /// <param name="bIsFocus">フォーカスを移すかどうか。</param>
        /// <returns></returns>
        public bool ApplyDeviceName(ref string deviceName, bool bIsFocus = false)
        {
            bool ret = false;

            // Null and empty names are both rejected with the _3 message and the device box is
            // focused; nothing is sent to the adapter.
            if (string.IsNullOrEmpty(deviceName))
            {
                System.Windows.Forms.MessageBox.Show(
                        m_controller.OnlineDataAdapter.GetString(Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_3),
                        m_controller.OnlineDataAdapter.GetString(Resource.Common.StringID.IDS_COMMON_APPNAME),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information);
                deviceNameCombo.Focus();
                return ret;
            }

            // コントローラは既に表示状態とRunStateを管理してるので、ここでは表示状態とRunStateの確認は行わない。
            ret = false;
            DeviceInfo deviceInfo = null;
            try
            {
                // デバイス情報を取得
                ret = m_controller.OnlineDataAdapter.GetDeviceInfo(deviceName, m_controller.ProgramRefIFId, out deviceInfo);

                // デバイス情報を取得に成功したら、オンラインデータから登録追加されたデバイスか判定する
                if (ret)
                {
                    // デバイス名パースした内容で、プロジェクトにあるか検索する。
                    int status = m_controller.OnlineDataAdapter.GetOnlineDeviceInfo(ref deviceInfo);
                    if (0 != status)
                    {
                        // エラーが発生した。メッセージを表示して終了する。
                        m_controller.OnlineDataAdapter.ShowNaviErrorMessage(status);
                        return (false);
                    }
                }
            }
            catch (Mileria.GXW3.Exception.Managed.Gxw3ApplicationException ex)
            {
                // デバイス名が間違っている場合エラー通知
                System.Windows.Forms.MessageBox.Show(ex.Message,
                    m_controller.OnlineDataAdapter.GetString(Resource.Common.StringID.IDS_COMMON_APPNAME), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                deviceNameCombo.SelectAll();
                deviceNameCombo.Focus();
                return false;
            }
            if (!ret)
            {
                System.Windows.Forms.MessageBox.Show(
                        m_controller.OnlineDataAdapter.GetString(Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_1),
                        m_controller.OnlineDataAdapter.GetString(Resource.Common.StringID.IDS_COMMON_APPNAME),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information);
                deviceNameCombo.SelectAll();
                deviceNameCombo.Focus();
                return ret;
            }
            // 入力デバイスが既にグリッドにあるかどうか
            deviceName = deviceInfo.DeviceString;
            // The canonical DeviceString replaces both the caller's variable, through ref, and the
            // combo text.
            deviceNameCombo.Text = deviceName;
            
            // 既存レコードへの移動
            grid.ApplyDeviceInfo(deviceInfo, true);

            grid.Selections.Clear();
            // The grid cell takes focus when bIsFocus is true, as it is from the monitor button,
            // or when CanEditClear reports that the device box has focus, as when Enter was
            // pressed in it.
            grid.MoveToDeviceNameCell(deviceInfo, (bIsFocus || CanEditClear()) ? true : false);

            // 同時監視デバイス登録確認及び同時監視登録/配置エリア警告処理
            if (!m_controller.CanDispTypeSingleBit(true))
            {
                return false;
            }
            // 表示の判定順番が同時監視先よりローカルデバイス確認が先、ローカルデバイスを無効にすると同時監視に影響有りのため
            if (!m_controller.CheckMonitorLocalDevice(ProgramRefLabel.Text))
            {
                // A failed local device check also drops the program reference, clearing both the
                // label and ProgramRefIFId.
                ProgramRefLabel.Text = "";
                m_controller.ProgramRefIFId = 0;
                return false;
            }

            // CheckMonitorTCDevice runs only after both earlier checks pass.
            m_controller.CheckMonitorTCDevice();
            return true;
        }

        /// <summary>
        /// バッファメモリ入力欄
        /// </summary>
        /// <param name="deviceName">バッファメモリ入力欄の情報</param>
        /// <returns></returns>
        public bool ApplyBufferMemName(ref string deviceName)
        {
            // Same flow as ApplyDeviceName, except that the device string is not rewritten and
            // errors send focus to the unit or address box.
            bool ret = false;

            if (string.IsNullOrEmpty(deviceName))
            {
                System.Windows.Forms.MessageBox.Show(
                        m_controller.OnlineDataAdapter.GetString(Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_3),
                        m_controller.OnlineDataAdapter.GetString(Resource.Common.StringID.IDS_COMMON_APPNAME),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information);
                UnitComboBox.Focus();
                return ret;
            }

            // コントローラは既に表示状態とRunStateを管理してるので、ここでは表示状態とRunStateの確認は行わない。
            DeviceInfo deviceInfo = new DeviceInfo();
            // Count starts at 0. If the catch block is reached, the address is compared against
            // deviceInfo.Count to choose which box gets focus.
            deviceInfo.Count = 0;
            ret = false;
            try
            {
                /////デバイス情報を取得
                ret = m_controller.OnlineDataAdapter.GetDeviceInfo(deviceName, m_controller.ProgramRefIFId, out deviceInfo);

                // デバイス情報を取得に成功したら、オンラインデータから登録追加されたデバイスか判定する
                if (ret)
                {
                    // デバイス名パースした内容で、プロジェクトにあるか検索する。
                    int status = m_controller.OnlineDataAdapter.GetOnlineDeviceInfo(ref deviceInfo);
                    if (0 != status)
                    {
                        // エラーが発生した。メッセージを表示して終了する。
                        m_controller.OnlineDataAdapter.ShowNaviErrorMessage(status);
                        return (false);
                    }
                }
            }
            catch (Mileria.GXW3.Exception.Managed.Gxw3ApplicationException ex)
            {
                // バッファメモリ名が間違っている場合エラー通知
                System.Windows.Forms.MessageBox.Show(ex.Message,
                    m_controller.OnlineDataAdapter.GetString(Resource.Common.StringID.IDS_COMMON_APPNAME), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                // 10進数表記でAddress側に16進数文字がある場合はAddress側にFocus
                if (0 == HexComboBox.SelectedIndex)
                {
                    // In decimal mode, a hex letter in the address is blamed on the address box.
                    // Typed keys are filtered, but text from the history list or from EditPaste
                    // does not pass through AddressComboBox_KeyPress.
                    if ((-1 != AddressComboBox.Text.IndexOf("A")) || (-1 != AddressComboBox.Text.IndexOf("a")) ||
                        (-1 != AddressComboBox.Text.IndexOf("B")) || (-1 != AddressComboBox.Text.IndexOf("b")) ||
                        (-1 != AddressComboBox.Text.IndexOf("C")) || (-1 != AddressComboBox.Text.IndexOf("c")) ||
                        (-1 != AddressComboBox.Text.IndexOf("D")) || (-1 != AddressComboBox.Text.IndexOf("d")) ||
                        (-1 != AddressComboBox.Text.IndexOf("E")) || (-1 != AddressComboBox.Text.IndexOf("e")) ||
                        (-1 != AddressComboBox.Text.IndexOf("F")) || (-1 != AddressComboBox.Text.IndexOf("f")))
                    {
                        AddressComboBox.SelectAll();
                        AddressComboBox.Focus();
                        return false;
                    }
                }
                int intAddress = 0;

                // The address is parsed in the selected radix. When it is at or beyond Count, for
                // example 100 against a Count of 100, the address box is blamed; otherwise the
                // unit box is.
                if ((1) == HexComboBox.SelectedIndex)
                {
                    intAddress = System.Convert.ToInt32(this.Address, 16);
                }
                else
                {
                    intAddress = System.Convert.ToInt32(this.Address);
                }
                // Address値が大きい場合はAddress側にFocus
                if (deviceInfo.Count <= intAddress)
                {
                    AddressComboBox.SelectAll();
                    AddressComboBox.Focus();
                    return false;
                }
                UnitComboBox.SelectAll();
                UnitComboBox.Focus();
                return false;
            }

            if (!ret)
            {
                // A false parse without an exception shows the _1 message and blames the unit box.
                System.Windows.Forms.MessageBox.Show(
                        m_controller.OnlineDataAdapter.GetString(Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_1),
                        m_controller.OnlineDataAdapter.GetString(Resource.Common.StringID.IDS_COMMON_APPNAME),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Information);
                UnitComboBox.SelectAll();
                UnitComboBox.Focus();
                return ret;
            }

            // 入力デバイスが既にグリッドにあるかどうか
            grid.ApplyDeviceInfo(deviceInfo, true);

            grid.Selections.Clear();
            // Unlike ApplyDeviceName, this path always gives the grid cell focus.
            grid.MoveToDeviceNameCell(deviceInfo, true);

            // 同時監視デバイス登録確認及び同時監視登録/配置エリア警告処理
            if (!m_controller.CanDispTypeSingleBit(true))
            {
                return false;
            }
            // 表示の判定順番が同時監視先よりローカルデバイス確認が先、ローカルデバイスを無効にすると同時監視に影響有りのため
            if (!m_controller.CheckMonitorLocalDevice(ProgramRefLabel.Text))
            {
                ProgramRefLabel.Text = "";
                m_controller.ProgramRefIFId = 0;
                return false;
            }

            m_controller.CheckMonitorTCDevice();

            return true;
        }

        /// <summary>
        /// グリッド初期化 
        /// </summary>
        /// <returns>初期化に成功したらtrue</returns>
        private bool InitializeGrid()
        {
            // グリッド初期化
            DeviceInfo deviceInfo = new DeviceInfo();
            // A placeholder DeviceInfo with empty set objects and a Count of 8 gives the grid its
            // initial shape before any device is entered. The method always returns true.
            deviceInfo.Device = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet();
            deviceInfo.Device.CodeSet = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceCodeSet();
            deviceInfo.Device.NoSet = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet();
            deviceInfo.Count = 8;
            // グリッドの仮設定
            grid.ApplyDeviceInfo(deviceInfo, true);
            return true;
        }
        #endregion
        #region IFrameworkCommandTarget
        /// <summary>
        /// クリア可能かどうか
        /// </summary>
        /// <returns></returns>
        public bool CanEditClear()
        {
            bool enable = false;

            // Clear is possible only when the current mode's input box has focus: the device box
            // in device mode, or the unit or address box in buffer mode.
            if (true == deviceNameLabel.Checked)
            {
                enable = this.deviceNameCombo.Focused;
            }
            else
            {
                if (UnitComboBox.Focused)
                {
                    enable = this.UnitComboBox.Focused;
                }

                if (AddressComboBox.Focused)
                {
                    enable = this.AddressComboBox.Focused;
                }
            }

            return enable;
        }

        /// <summary>
        /// クリアコマンドハンドラー
        /// </summary>
        /// <returns></returns>
        public bool EditClear()
        {
            if (CanEditClear() != true)
            {
                return false;
            }

            // EditClear repeats the CanEditClear test first, so nothing is cleared when focus is
            // elsewhere.
            if (true == deviceNameLabel.Checked)
            {
                deviceNameCombo.Clear();
            }
            else
            {
                if (UnitComboBox.Focused)
                {
                    this.UnitComboBox.Clear();
                }

                if (AddressComboBox.Focused)
                {
                    this.AddressComboBox.Clear();
                }
            }

            return true;
        }

        /// <summary>
        /// 全選択可能かどうか
        /// </summary>
        /// <returns></returns>
        public bool EditSelectAll()
        {
            // Select-all returns true only when it acted on a focused box of the current mode.
            if (true == deviceNameLabel.Checked)
            {
                if (this.deviceNameCombo.Focused)
                {
                    this.deviceNameCombo.SelectAll();
                    return true;
                }
            }
            else
            {
                if (UnitComboBox.Focused)
                {
                    this.UnitComboBox.SelectAll();
                    return true;
                }

                if (AddressComboBox.Focused)
                {
                    this.AddressComboBox.SelectAll();
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Undo可能か
        /// </summary>
        /// <returns></returns>
        public bool CanEditUndo()
        {
            // Undo and redo are never offered, and EditUndo and EditRedo return these same false
            // values.
            return false;
        }

        /// <summary>
        /// Undoコマンドハンドラー
        /// </summary>
        /// <returns></returns>
        public bool EditUndo()
        {
            return CanEditUndo();
        }

        /// <summary>
        /// Redo可能か
        /// </summary>
        /// <returns></returns>
        public bool CanEditRedo()
        {
            return false;
        }

        /// <summary>
        /// Redoコマンドハンドラー
        /// </summary>
        /// <returns></returns>
        public bool EditRedo()
        {
            return CanEditRedo();
        }

        /// <summary>
        /// 切り取り可能か
        /// </summary>
        /// <returns></returns>
        public bool CanEditCut()
        {
            // Cut needs a focused box of the current mode with a non-empty selection; CanEditCopy
            // applies the same rule.
            if (true == deviceNameLabel.Checked)
            {
                if (this.deviceNameCombo.Focused)
                {
                    if (0 < this.deviceNameCombo.SelectionLength)
                    {
                        return true;
                    }
                }
            }
            else
            {
                if (UnitComboBox.Focused)
                {
                    if (0 < this.UnitComboBox.SelectionLength)
                    {
                        return true;
                    }
                }

                if (AddressComboBox.Focused)
                {
                    if (0 < this.AddressComboBox.SelectionLength)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// カットコマンドハンドラー
        /// </summary>
        /// <returns></returns>
        public bool EditCut()
        {
            bool ret = false;

            // In device mode the device box is cut without a focus test. In buffer mode, only a
            // focused unit or address box is affected.
            if (true == deviceNameLabel.Checked)
            {
                ret = this.deviceNameCombo.Cut();
            }
            else
            {
                if (UnitComboBox.Focused)
                {
                    ret = this.UnitComboBox.Cut();
                }

                if (AddressComboBox.Focused)
                {
                    ret = this.AddressComboBox.Cut();
                }
            }

            return ret;
        }

        /// <summary>
        /// コピー可能かどうか
        /// </summary>
        /// <returns></returns>
        public bool CanEditCopy()
        {
            if (true == deviceNameLabel.Checked)
            {
                if (this.deviceNameCombo.Focused)
                {
                    if (0 < this.deviceNameCombo.SelectionLength)
                    {
                        return true;
                    }
                }
            }
            else
            {
                if (UnitComboBox.Focused)
                {
                    if (0 < this.UnitComboBox.SelectionLength)
                    {
                        return true;
                    }
                }

                if (AddressComboBox.Focused)
                {
                    if (0 < this.AddressComboBox.SelectionLength)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// コピーコマンドハンドラー
        /// </summary>
        /// <returns></returns>
        public bool EditCopy()
        {
            bool ret = false;

            // Routed the same way as EditCut: the device box in device mode, the focused unit or
            // address box otherwise.
            if (true == deviceNameLabel.Checked)
            {
                ret = this.deviceNameCombo.Copy();
            }
            else
            {
                if (UnitComboBox.Focused)
                {
                    ret = this.UnitComboBox.Copy();
                }

                if (AddressComboBox.Focused)
                {
                    ret = this.AddressComboBox.Copy();
                }
            }
            return ret;
        }

        /// <summary>
        /// 貼り付け可能か
        /// </summary>
        /// <returns></returns>
        public bool CanEditPaste()
        {
            if (true == deviceNameLabel.Checked)
            {
                if (this.deviceNameCombo.Focused)
                {
                    // Whether paste is possible is left to the CanPaste of the focused box.
                    return this.deviceNameCombo.CanPaste();
                }
            }
            else
            {
                if (UnitComboBox.Focused)
                {
                    return this.UnitComboBox.CanPaste();
                }
                else if (AddressComboBox.Focused)
                {
                    return this.AddressComboBox.CanPaste();
                }
            }

            return false;
        }

        /// <summary>
        /// 貼り付けコマンドハンドラー
        /// </summary>
        /// <returns></returns>
        public bool EditPaste()
        {
            bool ret = false;

            if (true == deviceNameLabel.Checked)
            {
                // Same routing as EditCut and EditCopy.
                ret = this.deviceNameCombo.Paste();
            }
            else
            {
                if (UnitComboBox.Focused)
                {
                    ret = this.UnitComboBox.Paste();
                }

                if (AddressComboBox.Focused)
                {
                    ret = this.AddressComboBox.Paste();
                }
            }
            return ret;
        }
        #endregion
        #region デバイスラジオボタン

        /// <summary>
        /// デバイスラジオボタンイベント
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void deviceNameLabel_CheckedChanged(object sender, System.EventArgs e)
        {
            // CheckedChanged also fires when the button is unchecked, and this handler does not
            // read Checked. It always switches the inputs to device mode and saves
            // DEF_SELECT_DEVICE.
            deviceNameCombo.Enabled = true;
            UnitToplabel.Enabled = false;
            UnitComboBox.Enabled = false;
            Hexlabel.Enabled = false;
            Addresslabel.Enabled = false;
            AddressComboBox.Enabled = false;
            HexComboBox.Enabled = false;
            // 選択確定裁断(デバイス名)
            uint checksel = DEF_SELECT_DEVICE;
            // 選択状態を保持
            m_controller.OnlineDataAdapter.SetDevBufMonSelectDeviceOrBuffer(this.PaneNo, checksel);
        }
        #endregion
        #region バッファメモリラジオボタン
        /// <summary>
        /// バッファメモリラジオボタンイベント
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void BufferNameLabel_CheckedChanged(object sender, System.EventArgs e)
        {
            // This also reapplies the address length limit for the current radix: 8 characters in
            // hex and 9 in decimal. Eight hex digits fill 32 bits, and nine decimal digits stay
            // below int.MaxValue, 2,147,483,647.
            deviceNameCombo.Enabled = false;
            UnitToplabel.Enabled = true;
            UnitComboBox.Enabled = true;
            Hexlabel.Enabled = true;
            Addresslabel.Enabled = true;
            AddressComboBox.Enabled = true;
            HexComboBox.Enabled = true;
            if ((1) == HexComboBox.SelectedIndex)
            {
                AddressComboBox.MaxLength = 8;
            }
            else
            {
                AddressComboBox.MaxLength = 9;
            }
            // 選択確定裁断(バッファメモリ)
            uint checksel = DEF_SELECT_BUFFER;
            // 選択状態を保持
            m_controller.OnlineDataAdapter.SetDevBufMonSelectDeviceOrBuffer(this.PaneNo, checksel);
        }
        #endregion
        #region プログラム参照先仕様 ボタン

        /// <summary>
        /// プログラム参照先仕様 ボタン イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void ProgramRefButton_Click(object sender, System.EventArgs e)
        {
            using (ProgramRefDialog dialog = new ProgramRefDialog())
            {
                // An entry for no designation, with a null element, is appended to the POU list.
                // The dialog's choice is recognized as that entry by comparing its View text with
                // the same resource string.
                System.Collections.Generic.List<DeviceFilterItem> POUList = m_controller.OnlineDataAdapter.GetPOUList();
                // プロジェクトの一覧に、指定なしを登録しておく
                string non = m_controller.OnlineDataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_Toolbar_NoDesignate);
                POUList.Add(new DeviceFilterItem((Mileria.GXW3.Entity.Managed.Framework.IElement)null, non));
                dialog.InitializeSetting(m_controller.OnlineDataAdapter, POUList);
                dialog.ShowDialog();
                // Cancelling leaves the reference and monitoring untouched. Either kind of
                // confirmed choice is saved through SetDevBufMonReferPrg with the label text,
                // which is empty for no designation.
                if (System.Windows.Forms.DialogResult.OK != dialog.DialogResult)
                {
                    return;
                }
                // プログラム参照先から「指定なし」が選択された場合
                if (non == dialog.SelectPOU.View)
                {
                    ProgramRefLabel.Text = "";
                    m_controller.ProgramRefIFId = 0;
                }
                else
                {
                    // プログラム参照先の入力欄に設定
                    ProgramRefLabel.Text = dialog.SelectPOU.View;
                    // プログラム参照先IDを保存
                    m_controller.ProgramRefIFId = dialog.SelectPOU.Id;
                    m_controller.CheckProgramRef();
                }
                // プログラム参照先を保持
                m_controller.OnlineDataAdapter.SetDevBufMonReferPrg(this.PaneNo, ProgramRefLabel.Text);
                
                // 監視中だったら、監視停止 再開を行う
                if (m_controller.IsMonitor)
                {
                    // In buffer memory mode the unit and address boxes are applied again. That
                    // handler stops, applies and restarts monitoring by itself.
                    if (BufferNameLabel.Checked)
                    {
                        // e is passed as null; the handler does not read its event arguments.
                        // ReadTCSetting then reloads settings for the top device with the new
                        // program id.
                        UnitComboBox_KeyDown_Enter(sender, null);
                        m_controller.OnlineDataAdapter.ReadTCSetting(m_controller.GetTopDeviceName(), m_controller.ProgramRefIFId);
                        return;
                    }
                    // In device mode the entry is applied again with the new program reference,
                    // because name parsing depends on ProgramRefIFId. If that fails, monitoring
                    // stays stopped.
                    m_controller.StopMonitor();
                    string texDev = deviceNameCombo.Text.ToUpper(GXW3CultureInfo.CurrentCulture);
                    bool ret = ApplyDeviceName(ref texDev);
                    if (!ret)
                    {
                        return;
                    }
                    m_controller.StartMonitor(true);
                    m_controller.OnlineDataAdapter.ReadTCSetting(m_controller.GetTopDeviceName(), m_controller.ProgramRefIFId);
                }
            }
        }
        #endregion
        #region モニタ ボタン
        /// <summary>
        /// モニタ開始ボタン イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void MonitorButton_Click(object sender, System.EventArgs e)
        {
            // The button toggles. While monitoring it only stops; otherwise it applies the current
            // entry through the matching Enter path. The device path gets bIsFocus true, so the
            // grid cell receives focus.
            if (m_controller.IsMonitor)
            {
                m_controller.StopMonitor();
                return;
            }

            if (this.deviceNameLabel.Checked)
            {
                deviceNameCombo_KeyDown_Enter(sender, null, true);
            }
            else
            {
                UnitComboBox_KeyDown_Enter(sender, null);
            }
        }

        //////////////////////////////////////////////////////////////////////
        /// <summary>
        /// モニタ状態更新関数
        /// </summary>
        /// 特定プログラム監視も対応する為、監視状況表示を更新する
        public void ApplyMonitorButton()
        {
            // 再開問い合わせ中
            if (m_controller.IsRestartMonitor)
            {
                // While a restart is pending, the label and button look as they do during
                // monitoring, but the button is disabled. m_bSpecified_ProgramMonitor picks the
                // specified-program variant of the running text.
                if (!m_controller.m_bSpecified_ProgramMonitor)
                {
                    MonitorStatusLabel.Text = m_controller.OnlineDataAdapter.GetString(
                            Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_MonitorStatusStart);
                }
                else
                {
                    MonitorStatusLabel.Text = m_controller.OnlineDataAdapter.GetString(
                            Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_MonitorStatusStart_Specified);
                }

                MonitorStatusLabel.BackColor = System.Drawing.Color.LawnGreen;
                MonitorButton.Text = m_controller.OnlineDataAdapter.GetString(
                        Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_MonitorStop);

                MonitorButton.Enabled = false;
                return;
            }

            //////////////////////////////////////////////////////////
            // モニタ中
            if (m_controller.IsMonitor)
            {
                // Same status text choice as above, but the button stays enabled so monitoring can
                // be stopped.
                if (!m_controller.m_bSpecified_ProgramMonitor)
                {
                    MonitorStatusLabel.Text = m_controller.OnlineDataAdapter.GetString(
                            Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_MonitorStatusStart);
                }
                else
                {
                    MonitorStatusLabel.Text = m_controller.OnlineDataAdapter.GetString(
                            Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_MonitorStatusStart_Specified);
                }

                MonitorStatusLabel.BackColor = System.Drawing.Color.LawnGreen;
                MonitorButton.Text = m_controller.OnlineDataAdapter.GetString(
                        Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_MonitorStop);

                MonitorButton.Enabled = true;
            }
            else
            {
                // Stopped state: transparent background, the stopped text and the start caption,
                // with the button enabled.
                MonitorStatusLabel.Text = m_controller.OnlineDataAdapter.GetString(
                            Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_MonitorStatusStop);

                MonitorStatusLabel.BackColor = System.Drawing.Color.Transparent;
                MonitorButton.Text = m_controller.OnlineDataAdapter.GetString(
                        Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_MonitorStart);

                MonitorButton.Enabled = true;
            }
        }
        //////////////////////////////////////////////////////////////////////

        /// <summary>
        /// 表示形式ボタン
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void FormatButton_Click(object sender, System.EventArgs e)
        {
            // 設定ダイアログを表示する
            m_controller.ShowDisplayTypeDialog();
        }
        #endregion

        #region モニタ開始
        /// <summary>
        /// モニタ開始 
        /// 他の画面が開始/停止を行った時に、(現在動作中かの判定はコントローラ側で)モニタ開始処理を行う
        /// </summary>
        public void StartMonitor()
        {
            // 既に監視開始中
            if (m_controller.IsStartMonitor)
            {
                // Nothing is applied again when the controller already reports a started monitor.
                // Otherwise the current mode's entry is applied with a null sender and null
                // arguments.
                return;
            }

            if (this.deviceNameLabel.Checked)
            {
                deviceNameCombo_KeyDown_Enter(null, null);
            }
            else
            {
                UnitComboBox_KeyDown_Enter(null, null);
            }
        }
        #endregion

        #region モニタ停止
        /// <summary>
        /// モニタ停止 
        /// 他の画面が開始/停止を行った時に、(現在動作中かの判定はコントローラ側で)モニタ停止処理を行う
        /// </summary>
        public void StopMonitor()
        {
            // 監視中でない、または監視開始要求中は何もしない
            if ((!m_controller.IsMonitor) || (m_controller.IsMonitorStatusStartRequest))
            {
                // A stop is skipped when nothing is being monitored or a start request is still
                // pending.
                return;
            }

            m_controller.StopMonitor();
        }
        #endregion

        #region Address入力時対処
        /// <summary>
        /// キー入力時対処
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void AddressComboBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Setting Handled drops the character. With index 0 (decimal), only digits and
            // backspace (char 8) pass; with any other index, digits, A-F, a-f and backspace pass.
            if (0 == HexComboBox.SelectedIndex)
            {
                //10進数時 入力値制御
                if ((('0' > e.KeyChar) || ('9' < e.KeyChar)) && (8 != e.KeyChar))
                {
                    e.Handled = true;
                }
            }
            else
            {
                //16進数時 入力値制御
                if (('0' > e.KeyChar) || ('9' < e.KeyChar))
                {
                    if ((8 == e.KeyChar) || ('A' == e.KeyChar) || ('B' == e.KeyChar) || ('C' == e.KeyChar) || ('D' == e.KeyChar) || ('E' == e.KeyChar) || ('F' == e.KeyChar) || ('a' == e.KeyChar) || ('b' == e.KeyChar) || ('c' == e.KeyChar) || ('d' == e.KeyChar) || ('e' == e.KeyChar) || ('f' == e.KeyChar))
                    {
                        //ａからｆ,ＡからＦ,バックスペースが入力できるように設定
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
        }
        #endregion

        #region UNIT入力時対処
        /// <summary>
        /// キー入力時対処
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void UnitComboBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //入力値制御

            if (('0' > e.KeyChar) || ('9' < e.KeyChar))
            {
                //16進数(0123456789ABCDEFabcdef)対応
                //ａからｆ,ＡからＦ,バックスペースが入力できるように設定
                if ((8 != e.KeyChar)
                     && ('A' != e.KeyChar) && ('B' != e.KeyChar) && ('C' != e.KeyChar) && ('D' != e.KeyChar)
                     && ('E' != e.KeyChar) && ('F' != e.KeyChar) && ('a' != e.KeyChar) && ('b' != e.KeyChar)
                     && ('c' != e.KeyChar) && ('d' != e.KeyChar) && ('e' != e.KeyChar) && ('f' != e.KeyChar))
                {
                    // Unit keys follow the hex rule whatever radix is selected, because the I/O
                    // number is parsed from the unit text as hex.
                    e.Handled = true;
                }
            }
        }
        #endregion

        #region 表記指定（10進数、16進数）
        /// <summary>
        /// 表記指定イベント
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void HexComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The address is cleared only for changes after initialization, because a number typed
            // in one radix means something else in the other: "10" is ten in decimal and sixteen
            // in hex. The new radix is saved for the pane.
            if (m_IsInitialized)
            {
                // 表記変更時は入力欄クリア
                AddressComboBox.Text = "";
            }

            if ((1) == HexComboBox.SelectedIndex)
            {
                //１６進数表示時はＭＡＸ8桁にする(オーバーフロー対策)
                AddressComboBox.MaxLength = 8;
                // 進数
                m_controller.OnlineDataAdapter.SetDevBufMonRadix(this.PaneNo, DEF_RADIX_HEX);
            }
            else
            {
                //１０進数表示時はＭＡＸ９桁にする(オーバーフロー対策)
                AddressComboBox.MaxLength = 9;
                // 進数
                m_controller.OnlineDataAdapter.SetDevBufMonRadix(this.PaneNo, DEF_RADIX_DEC);
            }
        }
        #endregion
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// グローバルデバイスコメントのプルダウンを構築する処理
        /// </summary>
        /// <param name="globalDeviceList">コンボボックスのリスト</param>
        private void CreateGlobalDeviceCombo(out System.Collections.Generic.List<DeviceFilterItem> globalDeviceList)
        {
            // Binds the global comment list with the same Id and View members as the program file
            // list, and preselects the stored global comment id. The caller decides whether the
            // combo is enabled.
            m_controller.OnlineDataAdapter.GetGlobalDeviceCommentList(out globalDeviceList);
            // デバイスコメント参照先コンボボックス 表じ名設定
            this.filterDeviceCommentCombo.ValueMember = "Id";
            this.filterDeviceCommentCombo.DisplayMember = "View";
            this.filterDeviceCommentCombo.DataSource = globalDeviceList;
            this.filterDeviceCommentCombo.SelectedValue = m_controller.OnlineDataAdapter.GetGlobalDeviceCommentId(this.PaneNo);
        }
        /// <summary>
        /// 管理領域設定と基本セットパターンチェック
        /// </summary>
        /// <param name="iIoNo">I/O番号</param>
        /// <param name="bDeviceMonitor">デバイスモニタ判定(TRUE:デバイスモニタ)</param> 
        /// <param name="bCheckResult">判定結果(TRUE:正常、FALSE:異常)</param> 
        private uint CheckCnctSysAndMountBasePattern(int iIoNo, bool bDeviceMonitor, ref bool bCheckResult)
        {
            uint uiResult = 0;
            // 判定結果
            bool bCheck = true;

            int iCnctSys = 0;
            int iBasePattern = 0;
            int iCpuType = 0;
            // 管理領域設定
            uiResult = m_controller.OnlineDataAdapter.GetDuplexCpuInfo(ref iCnctSys, ref iBasePattern, ref iCpuType);
            // A nonzero result from the CPU info query fails the check and is returned as it is.
            // Only a base pattern value of 2 leads to the per-slot query; any other value passes.
            if (0 != uiResult)
            {
                bCheck = false;
            }
            else if (2 == iBasePattern)
            {
                // 基本セットパターンが対象の場合は、チェックを行う。
                System.Collections.Generic.List<int> lstSlotNo = new System.Collections.Generic.List<int>();
                System.Collections.Generic.List<ushort> lstMountBaseKind = new System.Collections.Generic.List<ushort>();

                // スロットNoリスト作成
                lstSlotNo.Add(iIoNo);

                // 基本セット形態取得
                uiResult = m_controller.OnlineDataAdapter.GetMountBaseKind(false, lstSlotNo, ref lstMountBaseKind);
                if (0 != uiResult)
                {
                    bCheck = false;
                }
                else
                {
                    // 指定I/O番号の搭載基本セット形態が、増設基板の場合はエラー
                    if ((0 < lstMountBaseKind.Count)
                        && (2 == lstMountBaseKind[0]))
                    {
                        // Only the first returned kind is examined. A value of 2 fails the check
                        // with a message whose first part depends on whether the device monitor or
                        // the buffer monitor is asking.
                        if (bDeviceMonitor)
                        {
                            // デバイスモニタの場合は、制御系CPUに対してメッセージを表示
                            System.Windows.Forms.MessageBox.Show(
                                    m_controller.OnlineDataAdapter.GetString(Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_8) +
                                    m_controller.OnlineDataAdapter.GetString(Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_Form_Message),
                                    m_controller.OnlineDataAdapter.GetString(Resource.Common.StringID.IDS_COMMON_APPNAME),
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Information);
                        }
                        else
                        {
                            // バッファモニタの場合は、注目モジュールに対してメッセージを表示
                            System.Windows.Forms.MessageBox.Show(
                                    m_controller.OnlineDataAdapter.GetString(Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_4) +
                                    m_controller.OnlineDataAdapter.GetString(Resource.StringTable.Managed.GXW3StringID.WrkWin_Monitor_DeviceBufferMemory_Form_Message),
                                    m_controller.OnlineDataAdapter.GetString(Resource.Common.StringID.IDS_COMMON_APPNAME),
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Information);
                        }

                        bCheck = false;
                    }
                }
            }

            // On any failure, the unit box text is selected and the box gets focus.
            if (!bCheck)
            {
                // 管理領域設定と基本セットパターンチェックに失敗したら入力値を選択してフォーカスを移す
                UnitComboBox.SelectAll();
                UnitComboBox.Focus();
            }

            // 判定結果を設定
            bCheckResult = bCheck;

            // Callers abandon the entry when the returned value is nonzero or bCheckResult is
            // false.
            return (uiResult);
        }

        /// <summary>
        /// I/O番号取得
        /// </summary>
        /// <param name="szDeviceName"></param>
        /// <param name="iIoNo"></param>
        /// <returns></returns>
        private bool GetIONumberForDeviceName(string szDeviceName, ref int iIoNo)
        {
            // 入力されたデバイス名で処理分岐 (ex.U01\G10) 
            bool retStatus = false;
            string szCutStr = "";
            int iStartPos = 0;
            int iEndPos = 0;
            int intDeviceNumberCheck = 0;

            // 先頭1桁取得
            try
            {
                // An empty name makes Substring throw, and the catch turns that into false. Worked
                // case "U1F\G10": "\G" is found at index 3, so Substring(1, 2) yields "1F", which
                // parses as hex 31.
                szCutStr = szDeviceName.Substring(0, 1);

                // "U" で始まるかどうか判定
                if (("U") == szCutStr)
                {
                    // "\G" が存在するかを判定
                    iStartPos = szDeviceName.IndexOf("\\G");
                    if (-1 != iStartPos)
                    {
                        // "U" の後から "\G" までの文字数
                        iEndPos = iStartPos - 1;
                        // For "U\G10" the length is 0 and the empty string gives false. A name
                        // such as "UX\G0" fails TryParse and also gives false.
                        szCutStr = szDeviceName.Substring(1, iEndPos);
                        // 数値が入っていれば
                        if ("" != szCutStr)
                        {
                            // 数値が正常に入っていれば
                            retStatus = int.TryParse(szCutStr, NumberStyles.HexNumber, null, out intDeviceNumberCheck);
                            if (retStatus)
                            {
                                // IO番号設定
                                iIoNo = intDeviceNumberCheck;
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                retStatus = false;
            }

            return (retStatus);
        }
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
			// The designer components, the image list and the tooltip, are released only when
			// disposing is true.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineFilterControl));
            this.viewFilterImageList = new System.Windows.Forms.ImageList(this.components);
            this.viewItemPanel = new System.Windows.Forms.Panel();
            this.viewItemDevicePanel = new System.Windows.Forms.Panel();
            this.FormatButton = new System.Windows.Forms.Button();
            this.HexComboBox = new BaseComboBox();
            this.Hexlabel = new System.Windows.Forms.Label();
            this.AddressComboBox = new BaseComboBox();
            this.Addresslabel = new System.Windows.Forms.Label();
            this.UnitComboBox = new BaseComboBox();
            this.UnitToplabel = new System.Windows.Forms.Label();
            this.BufferNameLabel = new System.Windows.Forms.RadioButton();
            this.deviceNameLabel = new System.Windows.Forms.RadioButton();
            this.MonitorStatusLabel = new System.Windows.Forms.Label();
            this.MonitorButton = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.conditions = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.deviceNameCombo = new BaseComboBox();
            this.viewItemBottomPanel = new System.Windows.Forms.Panel();
            this.viewItemRightPanel = new System.Windows.Forms.Panel();
            this.viewItemLeftPanel = new System.Windows.Forms.Panel();
            this.filterPanel = new System.Windows.Forms.Panel();
            this.memoryFilterGroup = new System.Windows.Forms.GroupBox();
            this.ProgramRefButton = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.ProgramRefLabel = new System.Windows.Forms.Label();
            this.filterProgramRefLabel = new System.Windows.Forms.Label();
            this.filterDeviceCommentCombo = new BaseComboBox();
            this.filterDeviceCommentLabel = new System.Windows.Forms.Label();
            this.filterRightPanel = new System.Windows.Forms.Panel();
            this.filterLeftPanel = new System.Windows.Forms.Panel();
            this.filterBottomPanel = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.viewItemPanel.SuspendLayout();
            this.viewItemDevicePanel.SuspendLayout();
            this.filterPanel.SuspendLayout();
            this.memoryFilterGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // viewFilterImageList
            // 
            this.viewFilterImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("viewFilterImageList.ImageStream")));
            this.viewFilterImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.viewFilterImageList.Images.SetKeyName(0, "Expand_large.bmp");
            this.viewFilterImageList.Images.SetKeyName(1, "Collapse_large.bmp");
            // 
            // viewItemPanel
            // 
            this.viewItemPanel.BackColor = System.Drawing.Color.Transparent;
            this.viewItemPanel.Controls.Add(this.viewItemDevicePanel);
            this.viewItemPanel.Controls.Add(this.viewItemBottomPanel);
            this.viewItemPanel.Controls.Add(this.viewItemRightPanel);
            this.viewItemPanel.Controls.Add(this.viewItemLeftPanel);
            this.viewItemPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.viewItemPanel.Location = new System.Drawing.Point(0, 0);
            this.viewItemPanel.Name = "viewItemPanel";
            this.viewItemPanel.Size = new System.Drawing.Size(834, 83);
            this.viewItemPanel.TabIndex = 0;
            // 
            // viewItemDevicePanel
            // 
            this.viewItemDevicePanel.Controls.Add(this.FormatButton);
            this.viewItemDevicePanel.Controls.Add(this.HexComboBox);
            this.viewItemDevicePanel.Controls.Add(this.Hexlabel);
            this.viewItemDevicePanel.Controls.Add(this.AddressComboBox);
            this.viewItemDevicePanel.Controls.Add(this.Addresslabel);
            this.viewItemDevicePanel.Controls.Add(this.UnitComboBox);
            this.viewItemDevicePanel.Controls.Add(this.UnitToplabel);
            this.viewItemDevicePanel.Controls.Add(this.BufferNameLabel);
            this.viewItemDevicePanel.Controls.Add(this.deviceNameLabel);
            this.viewItemDevicePanel.Controls.Add(this.MonitorStatusLabel);
            this.viewItemDevicePanel.Controls.Add(this.MonitorButton);
            this.viewItemDevicePanel.Controls.Add(this.conditions);
            this.viewItemDevicePanel.Controls.Add(this.deviceNameCombo);
            this.viewItemDevicePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.viewItemDevicePanel.Location = new System.Drawing.Point(4, 0);
            this.viewItemDevicePanel.Name = "viewItemDevicePanel";
            this.viewItemDevicePanel.Size = new System.Drawing.Size(789, 81);
            this.viewItemDevicePanel.TabIndex = 0;
            // 
            // FormatButton
            // 
            this.FormatButton.Location = new System.Drawing.Point(326, 8);
            this.FormatButton.Name = "FormatButton";
            this.FormatButton.Size = new System.Drawing.Size(161, 25);
            this.FormatButton.TabIndex = 3;
            this.FormatButton.Click += new System.EventHandler(this.FormatButton_Click);
            // 
            // HexComboBox
            // 
            this.HexComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HexComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.HexComboBox.FormattingEnabled = true;
            this.HexComboBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.HexComboBox.IntegralHeight = false;
            this.HexComboBox.Location = new System.Drawing.Point(579, 45);
            this.HexComboBox.MaxDropDownItems = 5;
            this.HexComboBox.Name = "HexComboBox";
            this.HexComboBox.Size = new System.Drawing.Size(62, 20);
            this.HexComboBox.TabIndex = 10;
            this.HexComboBox.SelectedIndexChanged += new System.EventHandler(this.HexComboBox_SelectedIndexChanged);
            // 
            // Hexlabel
            // 
            this.Hexlabel.AutoSize = true;
            this.Hexlabel.Location = new System.Drawing.Point(324, 49);
            this.Hexlabel.Name = "Hexlabel";
            this.Hexlabel.Size = new System.Drawing.Size(35, 12);
            this.Hexlabel.TabIndex = 7;
            this.Hexlabel.Text = "label3";
            // 
            // AddressComboBox
            // 
            this.AddressComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.AddressComboBox.FormattingEnabled = true;
            this.AddressComboBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.AddressComboBox.IntegralHeight = false;
            this.AddressComboBox.Location = new System.Drawing.Point(462, 46);
            this.AddressComboBox.MaxDropDownItems = 5;
            this.AddressComboBox.MaxLength = 9;
            this.AddressComboBox.Name = "AddressComboBox";
            this.AddressComboBox.Size = new System.Drawing.Size(111, 20);
            this.AddressComboBox.TabIndex = 9;
            this.AddressComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddressComboBox_KeyDown);
            this.AddressComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AddressComboBox_KeyPress);
            // 
            // Addresslabel
            // 
            this.Addresslabel.AutoSize = true;
            this.Addresslabel.Location = new System.Drawing.Point(391, 49);
            this.Addresslabel.Name = "Addresslabel";
            this.Addresslabel.Size = new System.Drawing.Size(35, 12);
            this.Addresslabel.TabIndex = 8;
            this.Addresslabel.Text = "label2";
            // 
            // UnitComboBox
            // 
            this.UnitComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.UnitComboBox.FormattingEnabled = true;
            this.UnitComboBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.UnitComboBox.IntegralHeight = false;
            this.UnitComboBox.Location = new System.Drawing.Point(207, 46);
            this.UnitComboBox.MaxDropDownItems = 5;
            this.UnitComboBox.MaxLength = 4;
            this.UnitComboBox.Name = "UnitComboBox";
            this.UnitComboBox.Size = new System.Drawing.Size(111, 20);
            this.UnitComboBox.TabIndex = 6;
            this.UnitComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UnitComboBox_KeyDown);
            this.UnitComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UnitComboBox_KeyPress);
            // 
            // UnitToplabel
            // 
            this.UnitToplabel.AutoSize = true;
            this.UnitToplabel.Location = new System.Drawing.Point(126, 49);
            this.UnitToplabel.Name = "UnitToplabel";
            this.UnitToplabel.Size = new System.Drawing.Size(35, 12);
            this.UnitToplabel.TabIndex = 5;
            this.UnitToplabel.Text = "label1";
            // 
            // BufferNameLabel
            // 
            this.BufferNameLabel.AutoSize = true;
            this.BufferNameLabel.Location = new System.Drawing.Point(9, 47);
            this.BufferNameLabel.Name = "BufferNameLabel";
            this.BufferNameLabel.Size = new System.Drawing.Size(88, 16);
            this.BufferNameLabel.TabIndex = 1;
            this.BufferNameLabel.TabStop = true;
            this.BufferNameLabel.Text = "radioButton2";
            this.BufferNameLabel.UseVisualStyleBackColor = true;
            this.BufferNameLabel.CheckedChanged += new System.EventHandler(this.BufferNameLabel_CheckedChanged);
            // 
            // deviceNameLabel
            // 
            this.deviceNameLabel.AutoSize = true;
            this.deviceNameLabel.Location = new System.Drawing.Point(9, 12);
            this.deviceNameLabel.Name = "deviceNameLabel";
            this.deviceNameLabel.Size = new System.Drawing.Size(88, 16);
            this.deviceNameLabel.TabIndex = 0;
            this.deviceNameLabel.TabStop = true;
            this.deviceNameLabel.Text = "radioButton1";
            this.deviceNameLabel.UseVisualStyleBackColor = true;
            this.deviceNameLabel.CheckedChanged += new System.EventHandler(this.deviceNameLabel_CheckedChanged);
            // 
            // MonitorStatusLabel
            // 
            this.MonitorStatusLabel.BackColor = System.Drawing.Color.Transparent;
            this.MonitorStatusLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MonitorStatusLabel.Location = new System.Drawing.Point(653, 8);
            this.MonitorStatusLabel.Name = "MonitorStatusLabel";
            this.MonitorStatusLabel.Size = new System.Drawing.Size(110, 32);
            this.MonitorStatusLabel.TabIndex = 11;
            this.MonitorStatusLabel.Text = "label";
            this.MonitorStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MonitorButton
            // 
            this.MonitorButton.Location = new System.Drawing.Point(653, 41);
            this.MonitorButton.Name = "MonitorButton";
            this.MonitorButton.Size = new System.Drawing.Size(110, 32);
            this.MonitorButton.TabIndex = 12;
            this.MonitorButton.Text = "button";
            this.MonitorButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.MonitorButton.UseVisualStyleBackColor = true;
            this.MonitorButton.Click += new System.EventHandler(this.MonitorButton_Click);
            // 
            // conditions
            // 
            this.conditions.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.conditions.ImageIndex = 0;
            this.conditions.ImageList = this.viewFilterImageList;
            this.conditions.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.conditions.Location = new System.Drawing.Point(495, 8);
            this.conditions.Name = "conditions";
            this.conditions.Size = new System.Drawing.Size(146, 25);
            this.conditions.TabIndex = 4;
            this.conditions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.conditions.UseVisualStyleBackColor = true;
            this.conditions.Click += new System.EventHandler(this.conditions_Click);
            // 
            // deviceNameCombo
            // 
            this.deviceNameCombo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.deviceNameCombo.FormattingEnabled = true;
            this.deviceNameCombo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.deviceNameCombo.IntegralHeight = false;
            this.deviceNameCombo.Location = new System.Drawing.Point(128, 11);
            this.deviceNameCombo.MaxDropDownItems = 5;
            this.deviceNameCombo.Name = "deviceNameCombo";
            this.deviceNameCombo.Size = new System.Drawing.Size(190, 20);
            this.deviceNameCombo.TabIndex = 2;
            this.deviceNameCombo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.deviceNameCombo_KeyDown);
            // 
            // viewItemBottomPanel
            // 
            this.viewItemBottomPanel.BackColor = System.Drawing.Color.Transparent;
            this.viewItemBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.viewItemBottomPanel.Location = new System.Drawing.Point(4, 81);
            this.viewItemBottomPanel.Name = "viewItemBottomPanel";
            this.viewItemBottomPanel.Size = new System.Drawing.Size(826, 2);
            this.viewItemBottomPanel.TabIndex = 1;
            // 
            // viewItemRightPanel
            // 
            this.viewItemRightPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.viewItemRightPanel.Location = new System.Drawing.Point(830, 0);
            this.viewItemRightPanel.Name = "viewItemRightPanel";
            this.viewItemRightPanel.Size = new System.Drawing.Size(4, 83);
            this.viewItemRightPanel.TabIndex = 2;
            // 
            // viewItemLeftPanel
            // 
            this.viewItemLeftPanel.BackColor = System.Drawing.Color.Transparent;
            this.viewItemLeftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.viewItemLeftPanel.Location = new System.Drawing.Point(0, 0);
            this.viewItemLeftPanel.Name = "viewItemLeftPanel";
            this.viewItemLeftPanel.Size = new System.Drawing.Size(4, 83);
            this.viewItemLeftPanel.TabIndex = 0;
            // 
            // filterPanel
            // 
            this.filterPanel.BackColor = System.Drawing.Color.Transparent;
            this.filterPanel.Controls.Add(this.memoryFilterGroup);
            this.filterPanel.Controls.Add(this.filterRightPanel);
            this.filterPanel.Controls.Add(this.filterLeftPanel);
            this.filterPanel.Controls.Add(this.filterBottomPanel);
            this.filterPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.filterPanel.Location = new System.Drawing.Point(0, 83);
            this.filterPanel.Name = "filterPanel";
            this.filterPanel.Size = new System.Drawing.Size(834, 85);
            this.filterPanel.TabIndex = 1;
            this.filterPanel.Visible = false;
            // 
            // memoryFilterGroup
            // 
            this.memoryFilterGroup.Controls.Add(this.ProgramRefButton);
            this.memoryFilterGroup.Controls.Add(this.ProgramRefLabel);
            this.memoryFilterGroup.Controls.Add(this.filterProgramRefLabel);
            this.memoryFilterGroup.Controls.Add(this.filterDeviceCommentCombo);
            this.memoryFilterGroup.Controls.Add(this.filterDeviceCommentLabel);
            this.memoryFilterGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoryFilterGroup.Location = new System.Drawing.Point(4, 0);
            this.memoryFilterGroup.Name = "memoryFilterGroup";
            this.memoryFilterGroup.Size = new System.Drawing.Size(826, 81);
            this.memoryFilterGroup.TabIndex = 0;
            this.memoryFilterGroup.TabStop = false;
            // 
            // ProgramRefButton
            // 
            this.ProgramRefButton.Location = new System.Drawing.Point(355, 20);
            this.ProgramRefButton.Name = "ProgramRefButton";
            this.ProgramRefButton.Size = new System.Drawing.Size(31, 20);
            this.ProgramRefButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ProgramRefButton.TabIndex = 2;
            this.ProgramRefButton.Text = "...   (&P)";
            this.ProgramRefButton.UseVisualStyleBackColor = true;
            this.ProgramRefButton.Click += new System.EventHandler(this.ProgramRefButton_Click);
            // 
            // ProgramRefLabel
            // 
            this.ProgramRefLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ProgramRefLabel.Location = new System.Drawing.Point(183, 20);
            this.ProgramRefLabel.Name = "ProgramRefLabel";
            this.ProgramRefLabel.Size = new System.Drawing.Size(170, 20);
            this.ProgramRefLabel.TabIndex = 1;
            // 
            // filterProgramRefLabel
            // 
            this.filterProgramRefLabel.AutoSize = true;
            this.filterProgramRefLabel.Location = new System.Drawing.Point(7, 22);
            this.filterProgramRefLabel.Name = "filterProgramRefLabel";
            this.filterProgramRefLabel.Size = new System.Drawing.Size(105, 12);
            this.filterProgramRefLabel.TabIndex = 0;
            this.filterProgramRefLabel.Text = "プログラム参照先((&P)";
            // 
            // filterDeviceCommentCombo
            // 
            this.filterDeviceCommentCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filterDeviceCommentCombo.FormattingEnabled = true;
            this.filterDeviceCommentCombo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.filterDeviceCommentCombo.IntegralHeight = false;
            this.filterDeviceCommentCombo.Location = new System.Drawing.Point(183, 46);
            this.filterDeviceCommentCombo.MaxDropDownItems = 5;
            this.filterDeviceCommentCombo.Name = "filterDeviceCommentCombo";
            this.filterDeviceCommentCombo.Size = new System.Drawing.Size(202, 20);
            this.filterDeviceCommentCombo.TabIndex = 4;
            this.filterDeviceCommentCombo.SelectedIndexChanged += new System.EventHandler(this.filterDeviceCommentCombo_SelectedIndexChanged);
            // 
            // filterDeviceCommentLabel
            // 
            this.filterDeviceCommentLabel.AutoSize = true;
            this.filterDeviceCommentLabel.Location = new System.Drawing.Point(7, 48);
            this.filterDeviceCommentLabel.Name = "filterDeviceCommentLabel";
            this.filterDeviceCommentLabel.Size = new System.Drawing.Size(126, 12);
            this.filterDeviceCommentLabel.TabIndex = 3;
            this.filterDeviceCommentLabel.Text = "デバイスコメント参照先(&L)";
            // 
            // filterRightPanel
            // 
            this.filterRightPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.filterRightPanel.Location = new System.Drawing.Point(830, 0);
            this.filterRightPanel.Name = "filterRightPanel";
            this.filterRightPanel.Size = new System.Drawing.Size(4, 81);
            this.filterRightPanel.TabIndex = 2;
            // 
            // filterLeftPanel
            // 
            this.filterLeftPanel.BackColor = System.Drawing.Color.Transparent;
            this.filterLeftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.filterLeftPanel.Location = new System.Drawing.Point(0, 0);
            this.filterLeftPanel.Name = "filterLeftPanel";
            this.filterLeftPanel.Size = new System.Drawing.Size(4, 81);
            this.filterLeftPanel.TabIndex = 1;
            // 
            // filterBottomPanel
            // 
            this.filterBottomPanel.BackColor = System.Drawing.Color.Transparent;
            this.filterBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.filterBottomPanel.Location = new System.Drawing.Point(0, 81);
            this.filterBottomPanel.Name = "filterBottomPanel";
            this.filterBottomPanel.Size = new System.Drawing.Size(834, 4);
            this.filterBottomPanel.TabIndex = 1;
            // 
            // OnlineFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.filterPanel);
            this.Controls.Add(this.viewItemPanel);
            this.MinimumSize = new System.Drawing.Size(392, 0);
            this.Name = "OnlineFilterControl";
            this.Size = new System.Drawing.Size(834, 212);
            this.viewItemPanel.ResumeLayout(false);
            this.viewItemDevicePanel.ResumeLayout(false);
            this.viewItemDevicePanel.PerformLayout();
            this.filterPanel.ResumeLayout(false);
            this.memoryFilterGroup.ResumeLayout(false);
            this.memoryFilterGroup.PerformLayout();
            this.ResumeLayout(false);

        }
		
        #endregion
        #endregion
    }
}
