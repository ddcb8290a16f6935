/*
 * Runs the memory-operation dialog, in which a tree switches between a CPU memory view and an SD
 * card view, each with capacity gauges, and buttons start the controller's clear, initialize,
 * detail and backup/restore actions. All data and actions go through the MemoryOperationControl
 * passed to InitializeSetControll, which must be called before the form loads because the Load
 * handler calls Initialize at once. Initialize builds the layout once and picks between the plain
 * gauges and the per-category detail controls from the hardware GOT_MEMORY support flag, which
 * most handlers query again. Each gauge's SelectColor holds the selection: click and key handlers
 * change it, BtnMaskChange turns it into button states, and DisplayUpdate redraws the values after
 * the controller's GetNewStatus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Runtime.InteropServices;

using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed
{
    // The string IDs by name, as the string table numbers them (Resource.Common's StringID holds them as ints).
    using StringID = Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID;
    using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;

    /// <summary>
    /// Dialog class for Memory Operation
    /// </summary>
    public partial class MemoryOperationDlg : Form
    {
        /// <summary>
        /// The controller behind every action and string lookup. It stays null until
        /// InitializeSetControll runs, so any handler or Initialize call before that throws
        /// NullReferenceException.
        /// </summary>
        private MemoryOperationControl m_MemoryOperationCtl;

        // Active MemoryCapacity
        private MemoryCapacity[] selectMemoryCapacityArray = new MemoryCapacity[5];

        // Active MemoryCapacityDtl
        private MemoryCapacityDtl[] selectMemoryCapacityDtlArray = new MemoryCapacityDtl[8];

        /// <summary>
        /// TreeView SelectNode index
        /// </summary>
        private int m_SelectTreeView = 0;  // CPU Memory

        /// <summary>
        /// 選択表示Cntrol方法を保持するフラグに使用します
        /// </summary>
        private bool m_bCtrlOn = false;
        /// <summary>
        /// Set by the PreviewKeyDown handler and cleared by KeyUp, together with m_bCtrlOn.
        /// SelectMemoryCapacity_Click reads both to choose between a plain click, a Ctrl toggle and
        /// a Shift range selection.
        /// </summary>
        private bool m_bShiftOn = false;

        /// <summary>
        /// Memory Index
        /// </summary>
        public enum MemoryIndex
        {
            /// <summary>
            /// Values index selectMemoryCapacityArray and are stored in each gauge's Tag. Indexes
            /// below CPUMemoryCount (0 to 2) belong to the CPU view, and 3 and 4 belong to the SD
            /// card view.
            /// </summary>
            ProgramMemory = 0,
            DataMemory,
            DeviceMemory,
            RootDirectory,
            /// <summary>
            /// Slot 4 is the gauge inside MemoryCapacityDetailSD. It gets a Tag in the constructor
            /// but no click handlers of its own.
            /// </summary>
            RootDirectory_FXV,  // V12
            /// <summary>
            /// MaxCount, 5, equals the length of selectMemoryCapacityArray and bounds every loop
            /// over it.
            /// </summary>
            MaxCount
        }

        /// <summary>
        /// Memory Index
        /// </summary>
        public enum MemoryIndexDtl
        {
            /// <summary>
            /// Indexes selectMemoryCapacityDtlArray. Entries 0 to 3 are the tiles of
            /// MemoryCapacityDetailCPU and 4 to 7 those of MemoryCapacityDetailSD, with the same
            /// category order in both halves.
            /// </summary>
            Program_DATA = 0,
            Source_DATA,
            Parameter_DATA,
            Comment_DATA,
            Program_SD,
            Source_SD,
            Parameter_SD,
            Comment_SD,
            /// <summary>
            /// MaxCount, 8, equals the length of selectMemoryCapacityDtlArray.
            /// </summary>
            MaxCount
        }

        /// <summary>
        /// Split point of the slot array. BtnMaskChange, SelectMemoryClear, DetailBtn_Click and
        /// InitializeBtn_Click treat slots below it as the CPU view and the rest as the SD view.
        /// </summary>
        public const int CPUMemoryCount = 3;
        public const int SDCardMemoryCount = 1;
        public const int IndexDeviceMemory = (int)MemoryIndex.DeviceMemory;

        /// <summary>
        /// Target file name handed to MemoryClear when Clear is used on the SD view in GOT_MEMORY
        /// mode. Only this file is marked for removal there.
        /// </summary>
        private const string ExFileRegisteFileName = "EXFILER";

        /// <summary>
        /// Index of the single root node in treeView.Nodes. The CPU and SD entries are its
        /// children.
        /// </summary>
        private const int TreeViewMemoryManager = 0;
        /// <summary>
        /// Child-node indexes. They equal e.Node.Index in treeView_AfterSelect and are stored in
        /// m_SelectTreeView, so Initialize must add the CPU child before the SD child.
        /// </summary>
        private const int TreeViewCPUMemory = 0;
        private const int TreeViewSDCard = 1;

        // Y6.00 コピーカード_Start
        /// <summary>
        /// 画像格納パス(R4.00 ディレクトリ見直し)
        /// </summary>
        public readonly string m_imagePathBase = string.Join(System.IO.Path.DirectorySeparatorChar.ToString(), new[] { "", "Recipe", "Online", "MemoryOperation", "" }); // \Recipe\Online\MemoryOperation\ in the platform's separators (the picture loader maps no paths)
        // Y6.00 コピーカード_End

        [DllImport("user32.dll", EntryPoint = "PostMessage")]
        public static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, int lParam);

        /// <summary>
        /// Constructor.
        /// </summary>
        public MemoryOperationDlg()
        {
            // Qi.00
            DialogResult = DialogResult.Cancel;

            // Windows Form Designer generated code.
            InitializeComponent();

            // Set selectMemoryCapacity
            selectMemoryCapacityArray[0] = MemoryUsedCapacity1;     // ProgramMemory
            // The array maps MemoryIndex to a gauge control. Slot 4 is not a top-level gauge but
            // the one inside the SD detail control.
            selectMemoryCapacityArray[1] = MemoryUsedCapacity2;     // DataMemory
            selectMemoryCapacityArray[2] = MemoryUsedCapacity3;     // DeviceMemory
            selectMemoryCapacityArray[3] = MemoryUsedCapacity4;     // RootDirectory
            selectMemoryCapacityArray[4] = MemoryCapacityDetailSD.memoryCapacity1; //V12対応
            // Every slot gets its index as Tag, which the click handlers cast back to int to find
            // the slot. Only slots 0 to 3 get Click and DoubleClick handlers.
            for (int i = 0; i < (int)MemoryIndex.MaxCount; i++)
            {
                // MemoryCapacity5は必要ないため除外する
                if ((int)MemoryIndex.RootDirectory_FXV != i)
                {
                    selectMemoryCapacityArray[i].Tag = i;
                    selectMemoryCapacityArray[i].Click += new EventHandler(SelectMemoryCapacity_Click);
                    selectMemoryCapacityArray[i].DoubleClick += new EventHandler(SelectMemoryCapacity_DoubleClick);
                }
                else
                {
                    // Slot 4 keeps a Tag so that code reading Tag over the whole array, such as
                    // the selection list in InitializeBtn_Click, can still cast it.
                    selectMemoryCapacityArray[i].Tag = i;
                }
            }
            // Slot 0 starts disabled. Initialize enables it again only on the M2GSeries, where
            // program memory is shown as a gauge.
            selectMemoryCapacityArray[0].Enabled = false;

            // Set selectMemoryCapacity
            selectMemoryCapacityDtlArray[0] = MemoryCapacityDetailCPU.memoryCapacityDtl1;
            // The fill order must match MemoryIndexDtl, because DisplayUpdate pairs entry i with
            // GetLocalMemoryDataDtl(i) and Initialize pairs it with GetSelectMemoryStringDtl(i).
            selectMemoryCapacityDtlArray[1] = MemoryCapacityDetailCPU.memoryCapacityDtl2;
            selectMemoryCapacityDtlArray[2] = MemoryCapacityDetailCPU.memoryCapacityDtl3;
            selectMemoryCapacityDtlArray[3] = MemoryCapacityDetailCPU.memoryCapacityDtl4;
            selectMemoryCapacityDtlArray[4] = MemoryCapacityDetailSD.memoryCapacityDtl1;
            selectMemoryCapacityDtlArray[5] = MemoryCapacityDetailSD.memoryCapacityDtl2;
            selectMemoryCapacityDtlArray[6] = MemoryCapacityDetailSD.memoryCapacityDtl3;
            selectMemoryCapacityDtlArray[7] = MemoryCapacityDetailSD.memoryCapacityDtl4;

            // The detail controls share the gauges' handlers. They are visible only in GOT_MEMORY
            // mode, and in that mode the handlers work from the detail controls' SelectColor and
            // never cast sender to MemoryCapacity.
            MemoryCapacityDetailCPU.Click += new EventHandler(SelectMemoryCapacity_Click);
            MemoryCapacityDetailSD.Click += new EventHandler(SelectMemoryCapacity_Click);
            MemoryCapacityDetailCPU.DoubleClick += new EventHandler(SelectMemoryCapacity_DoubleClick);
            MemoryCapacityDetailSD.DoubleClick += new EventHandler(SelectMemoryCapacity_DoubleClick);

            // イベントハンドラ
            SetEventHandle(this);
        }

        /// <summary>
        /// イベントハンドラ設定
        /// </summary>
        /// <param name="Ctl">コントロール</param>
        private void SetEventHandle(Control Ctl)
        {
            // Hooks the key handlers on every child so that Escape, Ctrl and Shift are seen
            // whichever control has focus. It descends only into Panel children, so controls
            // nested in other container types get no handlers.
            foreach (Control Childctrl in Ctl.Controls)
            {
                Childctrl.PreviewKeyDown += new PreviewKeyDownEventHandler(MemoryOperationDlg_PreviewKeyDown);
                Childctrl.KeyUp += new KeyEventHandler(MemoryOperationDlg_KeyUp);
                if (Childctrl is Panel)
                {
                    // The recursion reaches BtnPanel, CPUPanel and SDCardPanel and hooks every
                    // control placed directly in them.
                    SetEventHandle(Childctrl);
                }
            }
        }

        /// <summary>
        /// Initialize.
        /// control set.
        /// </summary>
        /// <param name="">void</param>
        /// <returns>void</returns>
        public void InitializeSetControll(MemoryOperationControl memoryOperationCtl)
        {
            // Must be called before the form is shown, because the Load handler runs Initialize,
            // which uses this controller right away.
            m_MemoryOperationCtl = memoryOperationCtl;
        }

        /// <summary>
        /// Initialize. (同一処理が複数存在するので、関数化)
        /// </summary>
        /// <param name="">void</param>
        /// <returns>void</returns>
        public void Initialize()
        {
            // Title Replacement.
            this.Text = m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_TITLE); // "Memory Operation";

            // Captions come from the string table through the controller, so any text applied from
            // the designer resources is replaced on every load.
            ClearBtn.Text = m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_ClearBtn);           // "Clear"
            DetailBtn.Text = m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_DetailBtn);        // "Detail"
            InitializeBtn.Text = m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_InitializeBtn);    // "Initialize"
            StatusUpdateBtn.Text = m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_StatusUpdateBtn); // "Status Update"
            CloseBtn.Text = m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_CloseBtn);          // "Close"
            TitleChangeBtn.Text = m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_TitleChangeBtn);  // "Title Change"
            BackupRestoreBtn.Text = m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_BackupRestoreBtn);      // "[Back% Restore]"

            // Memory name set.
            for (int i = 0; i < (int)MemoryIndex.MaxCount; i++)
            {
                // [Open]
                selectMemoryCapacityArray[i].OpenCapacity =
                    m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_OpenCapacity);

                // Memory name.
                selectMemoryCapacityArray[i].MemoryName = m_MemoryOperationCtl.GetSelectMemoryString(i);
            }

            // The GOT_MEMORY support flag decides the whole layout below. It is read from a
            // freshly created ServiceProvider here and again in most other methods rather than
            // kept in a field.
            IHWInfoProvider hwInfoProvider;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService(out hwInfoProvider);
            // GOT使用可否情報取得
            int nSupportGotMemoryInfo = hwInfoProvider.GetSupportInfo((uint)HardwareInfoConstant.CATEGORY.CPU, (uint)HardwareInfoConstant.KIND.GOT_MEMORY);
            // Detail tile names are set only in GOT_MEMORY mode, since the detail controls are
            // hidden otherwise.
            if ((int)HardwareInfoConstant.SUPPORTINFO.ENABLE == nSupportGotMemoryInfo)
            {
                for (int i = 0; i < (int)MemoryIndexDtl.MaxCount; i++)
                {
                     // Memory name.
                    selectMemoryCapacityDtlArray[i].MemoryName = m_MemoryOperationCtl.GetSelectMemoryStringDtl(i);
                }
            }

            // Label set.
            CPUTitleBarLabel.Text = m_MemoryOperationCtl.GetString(
                StringID.IDS_MemoryOperation_CPUTitle);     // "CPU Memory"
            SDCardTitleBarLabel.Text = m_MemoryOperationCtl.GetString(
                StringID.IDS_MemoryOperation_SDCardTitle);  // "SD Card"
            SDCardTitleLabel.Text = m_MemoryOperationCtl.GetString(
                StringID.IDS_MemoryOperation_CardTitle);    // "Title"

            // グラデーションバーの作成
            GradientLabel(CPUTitleBarLabel);
            // The gradient bitmap takes the label's current size, so these calls must follow
            // InitializeComponent, which sizes the labels from resources.
            GradientLabel(SDCardTitleBarLabel);

            // < M3042 >
            if ((int)HardwareInfoConstant.SUPPORTINFO.ENABLE == nSupportGotMemoryInfo)
            {
                // V12 > FXV
                // UsedCapacity2、UsedCapacity3、UsedCapacity4を非表示にする。
                selectMemoryCapacityArray[1].Visible = false;
                // In GOT_MEMORY mode slots 1 to 3 are hidden and disabled, and the CPU view shows
                // MemoryCapacityDetailCPU instead. A disabled control receives no clicks, so the
                // selection comes only from the detail controls.
                selectMemoryCapacityArray[2].Visible = false;
                selectMemoryCapacityArray[3].Visible = false;

                selectMemoryCapacityArray[1].Enabled = false;
                selectMemoryCapacityArray[2].Enabled = false;
                selectMemoryCapacityArray[3].Enabled = false;


                // A new resource manager applies the entries named MemoryCapacityDetailCPU and
                // MemoryCapacityDetailSD, which InitializeComponent never applies.
                ComponentResourceManager resources = new ComponentResourceManager(typeof(MemoryOperationDlg));

                // Panelにコントロールを追加
                CPUPanel.Controls.Add(MemoryCapacityDetailCPU);

                #region MemoryCapacityDetailCPUコントロール初期設定
                
                MemoryCapacityDetailCPU.BackColor = System.Drawing.Color.White;
                MemoryCapacityDetailCPU.Error = false;
                // ApplyResources can set location and size. The Location and Size assignments that
                // follow run afterwards and therefore take precedence.
                resources.ApplyResources(MemoryCapacityDetailCPU, "MemoryCapacityDetailCPU");
                MemoryCapacityDetailCPU.MaxCapacity = ((ulong)(100));
                // The detail control's own gauge gets the CPU capacity title. The loop above named
                // only the array entries, and slot 4 of the array is the SD detail's gauge, not
                // this one.
                MemoryCapacityDetailCPU.memoryCapacity1.MemoryName = m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_MemoryCapacityCPU);
                MemoryCapacityDetailCPU.Name = "MemoryCapacityDetailCPU";
                MemoryCapacityDetailCPU.SelectColor = false;
                MemoryCapacityDetailCPU.UsedCapacity = ((ulong)(30));                
                MemoryCapacityDetailCPU.Location = new System.Drawing.Point(0, 50);
                // The control ends up selected and focused, which makes it the CPU view's default
                // selection in GOT_MEMORY mode. DetailBtn_Click, SelectMemoryCapacity_DoubleClick
                // and InitializeBtn_Click read this SelectColor to pick index 1.
                MemoryCapacityDetailCPU.SelectColor = true;
                MemoryCapacityDetailCPU.Select();
                
                // CPUPanelのサイズに合わせてサイズ変更
                MemoryCapacityDetailCPU.Size = new System.Drawing.Size(CPUPanel.Size.Width, (CPUPanel.Size.Height * 70) / 330);

                // SetAutoScrollMinSizeでスクロールのサイズが不適切に指定されているため計算した
                int detailBaseWidth;

                // For any positive width this expression equals 120, so each of the four tiles
                // below is (width - 120) / 4 wide. For example, a width of 520 gives tiles 100
                // pixels wide.
                detailBaseWidth = (MemoryCapacityDetailCPU.Size.Width * 120) / MemoryCapacityDetailCPU.Size.Width;

                int detailMemoryWidth;
                int detailMemoryHeight;

                // MemoryCaapcityDetailコントロールの幅と高さを算出
                detailMemoryWidth = (MemoryCapacityDetailCPU.Size.Width - detailBaseWidth) / 4;
                // Heights scale with the panel, with truncating integer division: the detail
                // control gets 70/330 of the panel height and each tile 55/330. A 330-pixel panel
                // gives 70 and 55, and a 660-pixel panel gives 140 and 110.
                detailMemoryHeight = (CPUPanel.Size.Height * 55) / 330;

                // MemoryCapacityDetailの子コントロールの位置と大きさを指定
                MemoryCapacityDetailCPU.memoryCapacityDtl1.Location = new System.Drawing.Point(MemoryCapacityDetailCPU.Location.X + 9, 17);
                // Tiles sit in one row at y = 17. The first starts 9 pixels right of the control's
                // X, which is 0 here, and each later one starts detailMemoryWidth further right.
                // With 100-pixel tiles they start at 9, 109, 209 and 309.
                MemoryCapacityDetailCPU.memoryCapacityDtl1.Size = new System.Drawing.Size(detailMemoryWidth, detailMemoryHeight);
                MemoryCapacityDetailCPU.memoryCapacityDtl2.Location = new System.Drawing.Point(MemoryCapacityDetailCPU.memoryCapacityDtl1.Location.X + detailMemoryWidth, 17);
                MemoryCapacityDetailCPU.memoryCapacityDtl2.Size = new System.Drawing.Size(detailMemoryWidth, detailMemoryHeight);
                MemoryCapacityDetailCPU.memoryCapacityDtl3.Location = new System.Drawing.Point(MemoryCapacityDetailCPU.memoryCapacityDtl2.Location.X + detailMemoryWidth, 17);
                MemoryCapacityDetailCPU.memoryCapacityDtl3.Size = new System.Drawing.Size(detailMemoryWidth, detailMemoryHeight);
                MemoryCapacityDetailCPU.memoryCapacityDtl4.Location = new System.Drawing.Point(MemoryCapacityDetailCPU.memoryCapacityDtl3.Location.X + detailMemoryWidth, 17);
                MemoryCapacityDetailCPU.memoryCapacityDtl4.Size = new System.Drawing.Size(detailMemoryWidth, detailMemoryHeight); // XZ.00a

                // Slot 0 is hidden as well, so in GOT_MEMORY mode the CPU view shows only the
                // detail control.
                selectMemoryCapacityArray[0].Visible = false;

                #endregion MemoryCapacityDetailCPUコントロール初期設定
                
                // The open-capacity caption for the CPU detail's own gauge, which the loop over
                // the array did not reach.
                MemoryCapacityDetailCPU.memoryCapacity1.OpenCapacity = m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_OpenCapacity);

                // Panelにコントロールを追加
                SDCardPanel.Controls.Add(MemoryCapacityDetailSD);

                #region MemoryCapacityDetailSDコントロール初期設定
                
                // Panelの大きさを調整
                SDCardPanel.Size = new System.Drawing.Size(CPUPanel.Size.Width, (CPUPanel.Size.Height * 250) / 330);

                MemoryCapacityDetailSD.BackColor = System.Drawing.Color.White;
                MemoryCapacityDetailSD.Error = false;
                // Applied before the explicit values below, for the same reason as the CPU detail
                // control above.
                resources.ApplyResources(MemoryCapacityDetailSD, "MemoryCapacityDetailSD");
                MemoryCapacityDetailSD.MaxCapacity = ((ulong)(100));
                // The SD detail's gauge, which is slot 4 of the array, gets the SD card title
                // here, in place of the name the loop gave it.
                MemoryCapacityDetailSD.memoryCapacity1.MemoryName = m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_SDCardTitle);
                MemoryCapacityDetailSD.Name = "MemoryCapacityDetailSD";
                MemoryCapacityDetailSD.SelectColor = false;
                MemoryCapacityDetailSD.UsedCapacity = ((ulong)(30));                
                MemoryCapacityDetailSD.Location = new System.Drawing.Point(0, 65);
                // 文字列割り当て
                MemoryCapacityDetailSD.MemoryNameLabel.Text = m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_MemoryCapacityTitle);

                #endregion MemoryCapacityDetailSDコントロール設定

            }
            else
            { 
                // MemoryCaooacityDetailは必要ないため、非表示にする。

                // < M3042 END >
                MemoryCapacityDetailCPU.Visible = false;
                // Outside GOT_MEMORY mode both detail controls are hidden, so their click handlers
                // cannot fire and every selection goes through the MemoryCapacity gauges.
                MemoryCapacityDetailSD.Visible = false;

                // On the M2GSeries slot 0 (program memory) is shown, enabled and preselected. On
                // any other series it stays hidden and slot 1 is preselected instead.
                if (ProjectInfo.Project.PcSeries.M2GSeries == m_MemoryOperationCtl.GetCpuSeries())
                {
                    selectMemoryCapacityArray[0].Visible = true; // XZ.00a
                    selectMemoryCapacityArray[0].Enabled = true; // XZ.00a
                    selectMemoryCapacityArray[0].SelectColor = true;
                    selectMemoryCapacityArray[0].Select();
                }
                else
                {
                    selectMemoryCapacityArray[0].Visible = false; 

                    // V12 > FXV
                    selectMemoryCapacityArray[1].Location = new System.Drawing.Point(selectMemoryCapacityArray[1].Location.X, selectMemoryCapacityArray[1].Location.Y - 28);
                    // Slots 1 and 2 move up 28 pixels into the space left by the hidden slot 0.
                    selectMemoryCapacityArray[2].Location = new System.Drawing.Point(selectMemoryCapacityArray[2].Location.X, selectMemoryCapacityArray[2].Location.Y - 28);

                    // Preselecting one slot before BtnMaskChange runs means the dialog opens with
                    // a single CPU slot selected, so Initialize and Detail start enabled.
                    selectMemoryCapacityArray[1].SelectColor = true;
                    selectMemoryCapacityArray[1].Select();
                }

                // UsedCapacity5の調整
                // ・CPUPanelの左上を基準に配置
                selectMemoryCapacityArray[2].Size
                    = new System.Drawing.Size(selectMemoryCapacityArray[2].Size.Width, selectMemoryCapacityArray[2].Size.Height + 20);
                // Slot 2 grows 20 pixels taller to hold an extra title row. The Dev labels are
                // shown, the plain bar label is hidden, and each remaining inner element moves
                // down by the same 20 pixels.
                selectMemoryCapacityArray[2].BarLabelDev.Visible = true;
                selectMemoryCapacityArray[2].MemoryNameLabelDev.Visible = true;
                selectMemoryCapacityArray[2].MemoryNameLabelDev.Text = m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_DeviceMemoryTitle);  //"Device Comment Memory";
                selectMemoryCapacityArray[2].BarLabel.Visible = false;
                selectMemoryCapacityArray[2].UsedOpenCapacityLabel.Location
                    = new System.Drawing.Point(selectMemoryCapacityArray[2].UsedOpenCapacityLabel.Location.X,
                        selectMemoryCapacityArray[2].UsedOpenCapacityLabel.Location.Y + 20);
                selectMemoryCapacityArray[2].OpenCapacityLabel.Location
                    = new System.Drawing.Point(selectMemoryCapacityArray[2].OpenCapacityLabel.Location.X,
                        selectMemoryCapacityArray[2].OpenCapacityLabel.Location.Y + 20);
                selectMemoryCapacityArray[2].MemoryNameLabel.Location
                    = new System.Drawing.Point(selectMemoryCapacityArray[2].MemoryNameLabel.Location.X,
                        selectMemoryCapacityArray[2].MemoryNameLabel.Location.Y + 20);
                // The lower name label of slot 2 gets its own title, separate from the device
                // title set on MemoryNameLabelDev just above.
                selectMemoryCapacityArray[2].MemoryNameLabel.Text = m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_ValueSaveDataMemoryTitle);  //"Value Save Data Memory";
                selectMemoryCapacityArray[2].MaxCapacityPanel.Location
                    = new System.Drawing.Point(selectMemoryCapacityArray[2].MaxCapacityPanel.Location.X,
                        selectMemoryCapacityArray[2].MaxCapacityPanel.Location.Y + 20);
                selectMemoryCapacityArray[2].UseCapacityBarLabel.Location
                    = new System.Drawing.Point(selectMemoryCapacityArray[2].UseCapacityBarLabel.Location.X,
                        selectMemoryCapacityArray[2].UseCapacityBarLabel.Location.Y + 20);

            }

            // V12 > FXV
            if ((int)HardwareInfoConstant.SUPPORTINFO.ENABLE == nSupportGotMemoryInfo)
            {
                // バックアップ・復元ボタンを非表示にする。
                BackupRestoreBtn.Visible = false;
            }

            // ButtonMask.
            BtnMaskChange();

            /* ---------- MemoryMap.bmp ----------*/
            string basePath = m_MemoryOperationCtl.GetInstallPath() + m_imagePathBase;
            // Image paths are the install path plus m_imagePathBase, which starts and ends with a
            // directory separator, with the file name appended directly. A missing image makes the
            // Bitmap constructor throw, and because Initialize has no try block the exception
            // leaves the Load handler.
            string bmpFile = basePath + "CPU.bmp";

            // 画像読込
            using (Bitmap bmp = new Bitmap(bmpFile))
            {
                // The PictureBox keeps the Image.FromFile result. The Bitmap of the using block is
                // disposed when the block ends, so it must never be the object assigned to the
                // PictureBox.
                CPUPictureBox.Image = Image.FromFile(bmpFile);
            }

            bmpFile = basePath + "SD.bmp";

            // 画像読込
            using (Bitmap bmp = new Bitmap(bmpFile))
            {
                SDCardPictureBox.Image = Image.FromFile(bmpFile);
            }

            // The dialog opens on the CPU view. The SD panel is hidden and m_SelectTreeView is set
            // to match, and treeView_AfterSelect compares against it to ignore reselection of the
            // view already shown.
            SDCardPanel.Visible = false;

            // Default TreeVeiw Index.
            m_SelectTreeView = TreeViewCPUMemory;

            // Outside GOT_MEMORY mode fresh status is fetched here so that the DisplayUpdate at
            // the end shows current values. In GOT_MEMORY mode this method does not fetch it.
            if ((int)HardwareInfoConstant.SUPPORTINFO.ENABLE != nSupportGotMemoryInfo)
            {
                m_MemoryOperationCtl.GetNewStatus();
            }
            // One root node with CPU and SD children. The children's indexes serve as
            // TreeViewCPUMemory and TreeViewSDCard, so the order of the Add calls below matters.
            treeView.Nodes.Add(m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_Tree_FileManager));  // "File Manager";
            TreeNode mainNode = treeView.Nodes[TreeViewMemoryManager];
            if (null != mainNode)
            {
                // When the CPU reports FXV support only the CPU child is added, so the SD view
                // cannot be reached from the tree.
                int nSupportMemoryFXVInfo = m_MemoryOperationCtl.GetSupportInfo(
                    (uint)HardwareInfoConstant.CATEGORY.CPU, (uint)HardwareInfoConstant.KIND.CPU_FXV_SUPPORT_INFO);
                if ((int)HardwareInfoConstant.SUPPORTINFO.ENABLE == nSupportMemoryFXVInfo)
                {
                    // CPUメモリのみ表示
                    mainNode.Nodes.Add(new TreeNode(m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_CPUTitle)));      // "CPU Memory"
                }
                else
                {
                    mainNode.Nodes.Add(new TreeNode(m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_CPUTitle)));      // "CPU Memory"
                    mainNode.Nodes.Add(new TreeNode(m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_SDCardTitle)));      // "SD Card"
                }
                mainNode.Expand();
            }

            // Flag set.
            m_bCtrlOn = false;
            m_bShiftOn = false;

            //本バージョンでは 機能削除の為非表示」
            TitleChangeBtn.Visible = false;
            // The SD card title row is hidden on every load.
            SDTitleTextBox.Visible = false;
            SDCardTitleLabel.Visible = false;

            // SetFont is applied to the whole form once the layout is finished. DisplayUpdate must
            // come after the array setup and, outside GOT_MEMORY mode, after GetNewStatus.
            m_MemoryOperationCtl.SetFont(this);
            DisplayUpdate();
        }

        /// <summary>
        /// Paints a horizontal blue-to-sky-blue gradient into a bitmap the size of the label and
        /// makes it the label's Image. The bitmap is not disposed here because the label keeps
        /// drawing it. A label with zero width or height makes the Bitmap constructor throw
        /// ArgumentException.
        /// </summary>
        public void GradientLabel(Label label)
        {
            //ラベルと同サイズのBitmapを作成
            System.Drawing.Bitmap bitmap = new Bitmap(label.Width, label.Height);

            //グラデーションを作成するGraphicsを取得
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap);

            //グラデーションを作成
            System.Drawing.Drawing2D.LinearGradientBrush gb =
            new System.Drawing.Drawing2D.LinearGradientBrush(g.VisibleClipBounds, System.Drawing.Color.Blue, System.Drawing.Color.SkyBlue, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);

            // VisibleClipBounds of a Graphics created from a bitmap covers the whole bitmap, so
            // the gradient and the fill span the full label.
            g.FillRectangle(gb, g.VisibleClipBounds);

            // The brush and the Graphics are released once drawing is done. Only the bitmap lives
            // on, as the label's Image.
            gb.Dispose();
            g.Dispose();

            // 左に揃える
            label.Image = bitmap;
        }

        /// <summary>
        /// Display Update.
        /// </summary>
        /// <param name="">void</param>
        /// <returns>void</returns>
        public void DisplayUpdate()
        {
            // Redraws every gauge from the controller's stored values and does not fetch new ones.
            // Callers run GetNewStatus first when they want current data. Units depend on the
            // GOT_MEMORY flag and the slot.
            IHWInfoProvider hwInfoProvider;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService(out hwInfoProvider);
            // GOT使用可否情報取得
            int nSupportGotMemoryInfo = hwInfoProvider.GetSupportInfo((uint)HardwareInfoConstant.CATEGORY.CPU, (uint)HardwareInfoConstant.KIND.GOT_MEMORY);

            string usedBuf = "";
            string maxBuf = "";

            // Programメモリ
            for (int i = 0; i < (int)MemoryIndex.MaxCount; i++)
            {
                // Memory data get.
                StMemoryCapacity memData = m_MemoryOperationCtl.GetLocalMemoryData(i);

                // < M3042 >
                if ((int)HardwareInfoConstant.SUPPORTINFO.ENABLE == nSupportGotMemoryInfo && MemoryIndex.ProgramMemory == (MemoryIndex)i)
                {
                    // MemoryCapacity5のみ表示（GOTはプログラム歩数の保存領域が大きいため1/2の容量を表示させる）
                    selectMemoryCapacityArray[i].MaxCapacity = memData.MaxCapacity / 2;
                    // In GOT_MEMORY mode the program slot shows half of the raw values. For
                    // example, a raw maximum of 128000 and used 30000 give 64000 and 15000.
                    selectMemoryCapacityArray[i].UsedCapacity = memData.UsedCapacity / 2;
                }
                else
                {
                    // In every other case bytes are converted to whole KB by truncating integer
                    // division: 65536 becomes 64, 1500 becomes 1, and any used value under 1024
                    // shows as 0.
                    selectMemoryCapacityArray[i].MaxCapacity = memData.MaxCapacity / 1024;
                    selectMemoryCapacityArray[i].UsedCapacity = memData.UsedCapacity / 1024;
                }

                // Only the maximum carries a unit suffix, so the final text reads like "15/64"
                // followed by the KByte string.
                usedBuf = selectMemoryCapacityArray[i].UsedCapacity.ToString();

                // < M3042 >
                if ((int)HardwareInfoConstant.SUPPORTINFO.ENABLE == nSupportGotMemoryInfo && MemoryIndex.ProgramMemory == (MemoryIndex)i)
                {
                    // プログラムメモリに関してはステップ数(M3042)
                    maxBuf = selectMemoryCapacityArray[i].MaxCapacity.ToString()
                            + m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_BussyKStep);
                }
                else if ((int)HardwareInfoConstant.SUPPORTINFO.ENABLE == nSupportGotMemoryInfo && MemoryIndex.ProgramMemory != (MemoryIndex)i
                || (int)HardwareInfoConstant.SUPPORTINFO.DISABLE == nSupportGotMemoryInfo)
                {
                    // GOT limit申請対応 BT/GOT2000シリーズの容量の最小単位はKbyte、それ以外はbyte
                    maxBuf = selectMemoryCapacityArray[i].MaxCapacity.ToString()
                            + m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_BussyKByte);
                }
                else
                {
                    // Reached only when the flag is neither ENABLE nor DISABLE. It builds the same
                    // KByte text as the branch above.
                    maxBuf = selectMemoryCapacityArray[i].MaxCapacity.ToString()
                            + m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_BussyKByte);
                }

                // UpdateView runs after all three values are set, so the gauge redraws once with a
                // consistent set.
                selectMemoryCapacityArray[i].UseOpenCapacity = usedBuf + "/" + maxBuf;
                selectMemoryCapacityArray[i].UpdateView();
            }
            // GOT使用可否情報取得
            if ((int)HardwareInfoConstant.SUPPORTINFO.ENABLE == nSupportGotMemoryInfo)
            {

                // The eight detail tiles are refreshed only in GOT_MEMORY mode. Each uses the same
                // bytes-to-KB truncation as the ordinary slots.
                string usedBufDtl = "";
                string maxBufDtl = "";
                // Programメモリ
                for (int i = 0; i < (int)MemoryIndexDtl.MaxCount; i++)
                {
                    // Memory data get.
                    StMemoryCapacityDtl memData = m_MemoryOperationCtl.GetLocalMemoryDataDtl(i);

                    selectMemoryCapacityDtlArray[i].MaxCapacity = memData.MaxCapacityDtl / 1024;

                    selectMemoryCapacityDtlArray[i].UsedCapacity = memData.UsedCapacityDtl / 1024;

                    usedBufDtl = selectMemoryCapacityDtlArray[i].UsedCapacity.ToString();

                    maxBufDtl = selectMemoryCapacityDtlArray[i].MaxCapacity.ToString()
                            + m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_BussyKByte);

                    selectMemoryCapacityDtlArray[i].UseOpenCapacity = usedBufDtl + "/" + maxBufDtl;
                    selectMemoryCapacityDtlArray[i].UpdateView();
                }
            }

            // The SD title text is refreshed on every update, even though Initialize keeps the
            // text box hidden.
            SDTitleTextBox.Text = m_MemoryOperationCtl.GetLocalSDCardTitle();
        }
        /// <summary>
        /// ControlButton mask change.
        /// </summary>
        /// <param name="">void</param>
        /// <returns>void</returns>
        /// <remarks>GT.4 開発力向上_選択表示Cntrol方法を見直し 選択方法を変更</remarks>
        /// <remarks>【bug】メモリ操作Dlgのメモリサイズを表示が正しく動作していない。</remarks>
        /// <comment> 選択方法を変更 </comment>
        /// <comment> 格納方法を変更 </comment>
        private void BtnMaskChange()
        {
            // Counts the selected slots of the current view only (0 to 2 on the CPU view, 3 and 4
            // on the SD view). From that count, whether slot 2 is among them, the GOT_MEMORY mode
            // and LINUX_CPU_MEMORY support, it sets the enabled state of the action buttons. It
            // must run after any change to SelectColor or m_SelectTreeView.
            IHWInfoProvider hwInfoProvider;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService(out hwInfoProvider);

            // V12 > FXV
            // GOT使用可否情報取得
            int nSupportGotMemoryInfo = hwInfoProvider.GetSupportInfo((uint)HardwareInfoConstant.CATEGORY.CPU, (uint)HardwareInfoConstant.KIND.GOT_MEMORY);

            // < FXV_Linux版_LCPU機能追加_件No.R4_開発確認項目_No.26_メモリ操作>
            int nSupportMemoryLinuxInfo = hwInfoProvider.GetSupportInfo(
                (uint)HardwareInfoConstant.CATEGORY.CPU, (uint)HardwareInfoConstant.KIND.LINUX_CPU_MEMORY);

            int selectCount = 0;
            bool isBlockMemorySelected = false;
            int i = 0;
            int iMax = CPUMemoryCount;
            // On the SD view the loop covers slots 3 and 4, so a selection left on the CPU view
            // never counts there.
            if (TreeViewSDCard == m_SelectTreeView)
            {
                i = CPUMemoryCount;
                iMax = (int)MemoryIndex.MaxCount;
            }
            for (; i < iMax; i++)
            {
                if (true == selectMemoryCapacityArray[i].SelectColor)
                {
                    // Slot 2 is the device memory slot. On the SD view the loop starts at 3, so
                    // this flag always stays false there.
                    if (i == (int)MemoryIndex.DeviceMemory)
                    {
                        isBlockMemorySelected = true;
                    }
                    selectCount++;
                }
            }
            // No slot of the current view is selected.
            if (0 >= selectCount)
            {
                // V12>FXV
                if ((int)HardwareInfoConstant.SUPPORTINFO.ENABLE == nSupportGotMemoryInfo)
                {
                    // In GOT_MEMORY mode the visible selection lives in the detail controls, whose
                    // SelectColor is not counted above. The buttons therefore stay enabled even
                    // with a count of 0.
                    DetailBtn.Enabled = true;
                    ClearBtn.Enabled = true;
                    InitializeBtn.Enabled = true;

                }
                else
                {
                    DetailBtn.Enabled = false;

                    ClearBtn.Enabled = false;
                    InitializeBtn.Enabled = false;
                }
                // Backup/Restore needs exactly one selected slot, and that slot must be 2.
                BackupRestoreBtn.Enabled = false;
            }
            else if (1 == selectCount)
            {
                InitializeBtn.Enabled = true;
                DetailBtn.Enabled = true;

                // V12>FXV
                if ((int)HardwareInfoConstant.SUPPORTINFO.ENABLE == nSupportGotMemoryInfo)
                {
                    // With a single selection, Clear is enabled in GOT_MEMORY mode or when the
                    // selection is slot 2. For example, outside GOT_MEMORY mode, slot 1 alone on
                    // the CPU view leaves Clear disabled.
                    ClearBtn.Enabled = true;
                }
                else if (isBlockMemorySelected)
                {
                    ClearBtn.Enabled = true;
                }
                else
                {
                    ClearBtn.Enabled = false;
                }

                // < FXV_Linux版_LCPU機能追加_件No.R4_開発確認項目_No.26_メモリ操作>
                if ((int)HardwareInfoConstant.SUPPORTINFO.ENABLE == nSupportMemoryLinuxInfo || !isBlockMemorySelected)
                {
                    // Backup/Restore is enabled only when slot 2 alone is selected on a CPU
                    // without LINUX_CPU_MEMORY support.
                    BackupRestoreBtn.Enabled = false;       // [Back% Restore]
                }
                else
                {
                    BackupRestoreBtn.Enabled = true;        // [Back% Restore]
                }
                // []内側のボタンが非表示になっているため。
                if (ProjectInfo.Project.PcSeries.M2GSeries == m_MemoryOperationCtl.GetCpuSeries())
                {
                    // On the M2GSeries the button is hidden whatever its enabled state.
                    BackupRestoreBtn.Visible = false;
                }
            }
            else
            {
                // With two or more slots selected only Initialize stays enabled. For example,
                // slots 1 and 2 together on the CPU view disable Detail, Clear and Backup/Restore.
                InitializeBtn.Enabled = true;
                DetailBtn.Enabled = false;
                ClearBtn.Enabled = false;
                BackupRestoreBtn.Enabled = false;   // [Back% Restore]
            }
        }

        /// <summary>
        /// Select memory clear.
        /// </summary>
        /// <param name="">void</param>
        /// <returns>void</returns>
        public void SelectMemoryClear()
        {
            // iMax
            int iMax = (int)selectMemoryCapacityArray.Length;

            // Clears SelectColor only on the current view's slots (0 to 2 for the CPU view, 3 and
            // 4 for the SD view), so a selection made on the other view survives a switch. It does
            // not update the buttons, and the callers here run BtnMaskChange afterwards.
            for (int i = 0; i < iMax; i++)
            {
                if (m_SelectTreeView == TreeViewCPUMemory)
                {
                    if (CPUMemoryCount <= i)
                    {
                        continue;
                    }
                }
                else
                {
                    if (CPUMemoryCount > i)
                    {
                        continue;
                    }
                }

                selectMemoryCapacityArray[i].SelectColor = false;
            }
        }

        /// <summary>
        /// TreeView.change.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        /// <returns>void</returns>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Switches between the CPU and SD panels when a child node is chosen. It refreshes
            // status and values first, then sets the per-view button visibility, the detail
            // selection in GOT_MEMORY mode, and the button states.
            IHWInfoProvider hwInfoProvider;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService(out hwInfoProvider);
            int nSupportMemoryM3042Info = hwInfoProvider.GetSupportInfo(
                (uint)HardwareInfoConstant.CATEGORY.CPU, (uint)HardwareInfoConstant.KIND.GOT_MEMORY);

            try
            {
                // The root node also has Index 0, the same value as TreeViewCPUMemory, so the
                // level test keeps a root click from being taken as the CPU view. Choosing the
                // view already shown does nothing.
                if ((0 == e.Node.Level) || (m_SelectTreeView == e.Node.Index))
                {
                    return;
                }

                // Status is fetched and all gauges redrawn before the panels switch, so the panel
                // that becomes visible already shows current values.
                m_MemoryOperationCtl.GetNewStatus();

                DisplayUpdate();

                switch (e.Node.Index)
                {
                    // CPU view: Clear is always shown, and Backup/Restore is shown only outside
                    // GOT_MEMORY mode.
                    case TreeViewCPUMemory:             // CPU Memory
                        ClearBtn.Visible = true;        // Clear

                        // V12>FXV
                        if ((int)HardwareInfoConstant.SUPPORTINFO.ENABLE == nSupportMemoryM3042Info)
                        {
                            // バックアップ復元を非表示にする
                            BackupRestoreBtn.Visible = false;
                        }
                        else
                        {
                            BackupRestoreBtn.Visible = true;    // [Back% Restore]
                        }
                        CPUPanel.Visible = true;
                        SDCardPanel.Visible = false;

                        // V12>FXV
                        if ((int)HardwareInfoConstant.SUPPORTINFO.ENABLE == nSupportMemoryM3042Info)
                        {
                            // In GOT_MEMORY mode the detail control of the shown view becomes the
                            // selection and the other is cleared. Later handlers read this to
                            // choose index 1 for the CPU or 3 for the SD card.
                            MemoryCapacityDetailSD.SelectColor = false;

                            MemoryCapacityDetailCPU.SelectColor = true;
                        }

                        // m_SelectTreeView must change before BtnMaskChange runs, because that
                        // method counts selections in the range this index picks.
                        m_SelectTreeView = TreeViewCPUMemory;
                        BtnMaskChange();    // ButtonMask
                        break;

                    case TreeViewSDCard:                // SD Card
                        // V12>FXV
                        if ((int)HardwareInfoConstant.SUPPORTINFO.ENABLE == nSupportMemoryM3042Info)
                        {
                            // FXVの場合は、
                            ClearBtn.Visible = true;    // Clear
                        }
                        else
                        {
                            // Outside GOT_MEMORY mode Clear is hidden on the SD view.
                            // Backup/Restore is hidden on the SD view in every mode.
                            ClearBtn.Visible = false;   // Clear SD_FXV_Check
                        }

                        BackupRestoreBtn.Visible = false;
                        CPUPanel.Visible = false;
                        SDCardPanel.Visible = true;

                        // V12>FXV
                        if ((int)HardwareInfoConstant.SUPPORTINFO.ENABLE == nSupportMemoryM3042Info)
                        {
                            MemoryCapacityDetailCPU.SelectColor = false;

                            MemoryCapacityDetailSD.SelectColor = true;
                        }

                        m_SelectTreeView = TreeViewSDCard;
                        BtnMaskChange();    // ButtonMask
                        break;
                }
            }
            catch (System.Exception err)
            {
                // Any exception, including one from GetNewStatus, is shown through
                // MemoryOperationMessage. If it happens before the switch, m_SelectTreeView and
                // the panels keep their previous state.
                MemoryOperationMessage.Instance.ShowMessage(err);
            } // Qj.00
        }

        /// <summary>
        /// Memory Operation Close button processing.
        /// End processing(Dlg close).
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        /// <returns>void</returns>
        private void CloseBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Close raises FormClosed, whose handler tells the controller the dialog has
                // ended. Escape in PreviewKeyDown goes down the same path.
                Close();
            }
            catch (System.Exception err)
            {
                MemoryOperationMessage.Instance.ShowMessage(err);
            } // Qj.00
        }

        /// <summary>
        /// MemoryOperationDlg.FormClosed event.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        /// <returns>void</returns>
        private void MemoryOperationDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Runs on every close path, whether the Close button, Escape or the window's own
                // close, because all of them raise FormClosed once.
                m_MemoryOperationCtl.MemoryOperationClose();
            }
            catch (System.Exception err)
            {
                MemoryOperationMessage.Instance.ShowMessage(err);
            } // Qj.00
        }

        /// <summary>
        /// Memory Operation Status Update button processing.
        /// Memory data update.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        /// <returns>void</returns>
        private void StatusUpdateBtn_Click(object sender, EventArgs e)
        {
            // The order matters: DisplayUpdate draws from the controller's GetLocalMemoryData, so
            // it must follow GetNewStatus to show new values.
            try
            {
                // 最新情報取得
                m_MemoryOperationCtl.GetNewStatus();

                // 表示更新
                DisplayUpdate();
            }
            catch (System.Exception err)
            {
                MemoryOperationMessage.Instance.ShowMessage(err);
            } // Qj.00
        }

        /// <summary>
        /// Memory Operation clear button processing.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        /// <returns>void</returns>
        private void ClearBtn_Click(object sender, EventArgs e)
        {
            // Picks a clear path from the GOT_MEMORY mode, the current view and the CPU series.
            // The display is refreshed only when the chosen path ends with DialogResult.OK.
            IHWInfoProvider hwInfoProvider;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService(out hwInfoProvider);
            int nSupportMemoryM3042Info = hwInfoProvider.GetSupportInfo(
                (uint)HardwareInfoConstant.CATEGORY.CPU, (uint)HardwareInfoConstant.KIND.GOT_MEMORY);
            try
            {
                DialogResult ret = DialogResult.OK;
                //V12>FXV
                if ((int)HardwareInfoConstant.SUPPORTINFO.ENABLE == nSupportMemoryM3042Info)
                {
                    // GOT/FXV対応

                    // MemoryCapacity1はProgramMemory、MemoryCapacity5はSDCardのためSDCard選択時のみ1に入る
                    if (TreeViewCPUMemory == m_SelectTreeView)
                    {
                        // ダイアログ表示
                        ret = m_MemoryOperationCtl.ClearDlgView();
                    }
                    else
                    {
                        // ファイルの削除
                        string messageText = m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_Message_16);
                        // On the SD view in GOT_MEMORY mode a Yes/No confirmation takes the place
                        // of the controller's clear dialog. Answering No leaves ret as No, so
                        // nothing is cleared or refreshed.
                        ret = MemoryOperationMessage.Instance.ShowSelectDialog(messageText, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1);

                        if (DialogResult.Yes == ret)
                        {
                            // SDの場合はここ

                            ClearSetting csSetting = new ClearSetting();

                            // The setting requests a file clear of the single target file
                            // ExFileRegisteFileName, with device clear and every latch option
                            // turned off.
                            csSetting.bDeviceClearFlg = false;
                            csSetting.bLatchFlg = false;
                            csSetting.bFileClearFlg = true;
                            csSetting.bTagetFileFlg = true;
                            csSetting.szTagetFileName = ExFileRegisteFileName;
                            //拡張機能設定追加時No41 外付機能クリア処理追加
                            csSetting.bAllLatchFlg = false;
                            csSetting.bNotLatch2Flg = false;

                            bool bRetCleanBootArea;
                            // MemoryClear's bool result is mapped to OK or No, so the shared
                            // refresh step below runs only after a successful clear.
                            if (m_MemoryOperationCtl.MemoryClear(csSetting, this, out bRetCleanBootArea))
                            {
                                ret = DialogResult.OK;
                            }
                            else
                            {
                                ret = DialogResult.No;
                            }
                        }
                    }
                }
                else if (ProjectInfo.Project.PcSeries.M2GSeries == m_MemoryOperationCtl.GetCpuSeries())
                {
                    // M2G/ProgramとBlockが対象となるのでMemoryCapacity2を除外する
                    ret = m_MemoryOperationCtl.ClearDlgViewM2G();
                }
                else
                {
                    // ダイアログ表示
                    ret = m_MemoryOperationCtl.ClearDlgView();
                }
                // Any result other than OK, such as Cancel or No from a dialog, skips the status
                // fetch and the redraw.
                if (DialogResult.OK == ret)
                {
                    // 最新情報取得
                    m_MemoryOperationCtl.GetNewStatus();

                    // 表示更新
                    DisplayUpdate();
                }
            }
            catch (System.Exception err)
            {
                MemoryOperationMessage.Instance.ShowMessage(err);
            } // Qj.00
        }

        /// <summary>
        /// Memory Operation Title Change button processing.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        /// <returns>void</returns>
        private void TitleChangeBtn_Click(object sender, EventArgs e)
        {
            // Refreshes status and display only when the controller's title dialog returns OK.
            try
            {
                // ダイアログ表示
                DialogResult ret = m_MemoryOperationCtl.TitleChangeDlgView();

                if (DialogResult.OK == ret)
                {
                    // 最新情報取得
                    m_MemoryOperationCtl.GetNewStatus();

                    // 表示更新
                    DisplayUpdate();
                }
            }
            catch (System.Exception err)
            {
                MemoryOperationMessage.Instance.ShowMessage(err);
            } // Qj.00
        }

        /// <summary>
        /// Memory Operation Initialize button processing.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        /// <returns>void</returns>
        /// <remarks>【bug】メモリ操作Dlgのメモリ初期化が正しく動作していない。</remarks>
        /// <comment> さらなるshift+clickのバグ修正</comment>
        /// <comment> ベースの選択中のメモリが優先的に初期化されるように変更 </comment>
        /// <comment> 初期化成功かに関わらず「以下のメモリを初期化しました。」のＭＳＧが表示される </comment>
        /// <comment> 選択エリアの初期化時、初期化するエリアのメモリ使用状況によって処理を画一化 </comment>
        /// <comment> 選択エリアの初期化時、エラーの場合はMSGを表示せず異常終了する </comment>
        /// <comment> 選択エリアの初期化成功時、対象となった全ての選択エリアを表示するように修正  </comment>
        /// <comment> 選択エリアの初期化失敗時、エリアの種類別、エラーの種類別でMSGを表示する  </comment>
        /// <comment> エラー発生時もエリアのOpenを更新する </comment>
        private void InitializeBtn_Click(object sender, EventArgs e)
        {
            // Has two paths chosen by the GOT_MEMORY flag. Outside that mode the selection list
            // comes from the current view's slots, passes an authentication check and the
            // duplex-mode checks, and a warning is built from it. In GOT_MEMORY mode a fixed list
            // picks the program or SD entry. Both paths end in the controller's MemoryInitialize,
            // with bDeviceBlock true on the SD view.
            IHWInfoProvider hwInfoProvider;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService(out hwInfoProvider);
            int nSupportMemoryM3042Info = hwInfoProvider.GetSupportInfo(
                (uint)HardwareInfoConstant.CATEGORY.CPU, (uint)HardwareInfoConstant.KIND.GOT_MEMORY);

            try
            {

                #region 通常処理
                if (nSupportMemoryM3042Info == (int)HardwareInfoConstant.SUPPORTINFO.DISABLE)
                {
                    // One entry per slot, five in all, in MemoryIndex order. Slots outside the
                    // current view are forced to false by their Tag. For example, on the CPU view
                    // with slots 2 and 3 marked, only entry 2 stays true.
                    List<bool> selectList = new List<bool>();
                    foreach (MemoryCapacity mc in selectMemoryCapacityArray)
                    {
                        bool selectcolor = mc.SelectColor;
                        if (m_SelectTreeView == TreeViewCPUMemory)
                        {
                            if (CPUMemoryCount <= (int)mc.Tag)
                            {
                                selectcolor = false;
                            }
                        }
                        else
                        {
                            if (CPUMemoryCount > (int)mc.Tag)
                            {
                                selectcolor = false;
                            }
                        }
                        selectList.Add(selectcolor);
                    }

                    bool memSelected = false;
                    DialogResult dlgret = DialogResult.Yes;

                    //チェック対象のデバイスメモリを保持するかチェック
                    ulong ulRet = m_MemoryOperationCtl.CheckAlreadyUserAuthenticatedDuplex();
                    // A nonzero result from this check ends the click without any message from
                    // this method.
                    if (0 != ulRet)
                    {
                        return;
                    }

                    //二重化動作
                    int duplexMode = (int)eDuplexMode.Limit;
                    string returnMsg = "";
                    string returnMsg2 = "";

                    // GetDuplexModeMsg fills duplexMode and the two messages. On a nonzero result
                    // they keep the defaults (Limit and empty strings) and the click ends.
                    ulong ulResult =
                        GetDuplexModeMsg(
                            selectList,
                            ref duplexMode,
                            ref returnMsg,
                            ref returnMsg2);
                    if (0 != ulResult)
                    {
                        return;
                    }

                    // メッセージ内容の検査
                    for (int i = 0; i < selectList.Count; i++)
                    {
                        if (true == selectList[i])
                        {
                            memSelected = true;
                        }
                    }
                    if (true == memSelected)
                    {
                        string warningMessage = "";
                        // The lead text is the controller's duplex message if there is one,
                        // otherwise Message_1. One text per selected slot is appended after it.
                        if (string.IsNullOrEmpty(returnMsg))
                        {
                            warningMessage = m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_Message_1);
                        }
                        else
                        {
                            warningMessage = returnMsg;
                        }

                        for (int i = 0; i < selectList.Count; i++)
                        {
                            if (true == selectList[i])
                            {
                                if (0 == i)
                                {
                                    // Slot 0 appends Message_2. Any slot i of 1 or more appends
                                    // the string whose ID lies i places after Message_1. A slot
                                    // text already found in the message after its first character
                                    // is not appended a second time.
                                    warningMessage += m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_Message_2);
                                }
                                else
                                {
                                    // 未使用ファイルヘッダエリアは表示しない
                                    if (0 < warningMessage.IndexOf(m_MemoryOperationCtl.GetString((StringID)(StringID.IDS_MemoryOperation_Message_1 + i))))
                                        continue;

                                    warningMessage += m_MemoryOperationCtl.GetString((StringID)(StringID.IDS_MemoryOperation_Message_1 + i));
                                }
                            }
                        }

                        // < FXV対投入向け2_10.00_シス結No.47_DISW_CPU>
                        bool isBatteryLessCPUGroup = false;

                        // The project's PC type is read from the entity tree's Project node and
                        // passed to the parameter data to ask whether the CPU belongs to the
                        // battery-less group.
                        uint pcKind = (uint)((ProjectInfo.Project.IProject)((IElement)new EntityProvider().FindRoot("Project"))
                             .FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project)).PCType;

                        // （ポートフォリオ番号6）_番号一部変更 [FXV]
                        IParameterData parameterData;
                        serviceProvider.ProvideService(out parameterData);
                        isBatteryLessCPUGroup = parameterData.IsBatteryLessCPUGroup(pcKind);
                       

                        // < M3042 >
                        if (selectList[2])
                        {
                            // バッテリレスCPUが選択されているとき処理 
                            if (isBatteryLessCPUGroup)
                            {
                                // The battery-less note is added only when slot 2 is selected. The
                                // list always has five entries on this path, so index 2 exists.
                                warningMessage += m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_Message_5); // バッテリレスCPU用の書き込み回数   
                            }
                        }

                        dlgret = MemoryOperationMessage.Instance.ShowSelectDialog(warningMessage, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        // With nothing selected the user still gets a Yes/No prompt (Message_11).
                        // Yes then goes on to MemoryInitialize with an all-false list.
                        dlgret = MemoryOperationMessage.Instance.ShowSelectDialog(StringID.IDS_MemoryOperation_Message_11, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1);
                    }

                    // 初期化を行わない場合は終了
                    if (DialogResult.Yes != dlgret)
                    {
                        // A non-Yes answer ends the click, except in Recovery duplex mode with a
                        // non-empty second message. In that case the second message is shown with
                        // the selected slot texts appended (without the duplicate check), and Yes
                        // there calls SetDuplexMode(false) and goes on to initialize.
                        if ((int)eDuplexMode.Recovery == duplexMode)
                        {
                            if (!string.IsNullOrEmpty(returnMsg2))
                            {
                                for (int i = 0; i < selectList.Count; i++)
                                {
                                    if (true == selectList[i])
                                    {
                                        if (0 == i)
                                        {
                                            returnMsg2 += m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_Message_2);
                                        }
                                        else
                                        {
                                            returnMsg2 += m_MemoryOperationCtl.GetString((StringID)(StringID.IDS_MemoryOperation_Message_1 + i));
                                        }
                                    }

                                }

                                DialogResult retConfirm;
                                // 確認メッセージを表示
                                retConfirm = MemoryOperationMessage.Instance.ShowSelectDialog(returnMsg2, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1);
                                if (DialogResult.Yes != retConfirm)
                                {
                                    return;
                                }
                                else
                                {
                                    // 初期化処理
                                    m_MemoryOperationCtl.SetDuplexMode(false);
                                }

                            }
                            else
                            {
                                // 拒否
                                return;
                            }
                        }
                        else
                        {
                            // 拒否
                            return;
                        }
                    }

                    bool bDeviceBlock = false;
                    // The value 1 is TreeViewSDCard, so bDeviceBlock is true exactly when the SD
                    // view is shown.
                    if (1 == m_SelectTreeView)
                    {
                        bDeviceBlock = true;
                    }

                    // The controller receives this window's handle before MemoryInitialize, which
                    // is also given this form.
                    m_MemoryOperationCtl.SetHWND(Handle);
                    // メモリを初期化する
                    m_MemoryOperationCtl.MemoryInitialize(selectList, bDeviceBlock, this);
                }
                #endregion 通常処理

                #region （旧）複数選択した場合はEnableが更新されない問題への対処（原因）
                // < M3042 >
                else if (nSupportMemoryM3042Info == (int)HardwareInfoConstant.SUPPORTINFO.ENABLE)
                {
                    // In GOT_MEMORY mode the list has four entries, not five: entry 1 on the CPU
                    // view and entry 3 on the SD view, the same indexes the detail handlers use.
                    List<bool> selectList = new List<bool>();
                    if (m_SelectTreeView == TreeViewCPUMemory)
                    {
                        // CPUメモリ
                        selectList.Add(false);
                        selectList.Add(true);
                        selectList.Add(false);
                        selectList.Add(false);
                    }
                    else
                    {
                        selectList.Add(false);
                        selectList.Add(false);
                        selectList.Add(false);
                        selectList.Add(true);
                    }

                    // < M3042 >
                    DialogResult warning = DialogResult.Yes;

                    // 「クリアが完了後に[Back% Restore]が無効化されずに常に有効になる」問題に対応
                    // CPU・SDカード選択→初期化 CPU・SDカード選択→クリア
                    // ↓ SDカード選択→ [Back% Restore]が無効になる

                    if (nSupportMemoryM3042Info == (int)HardwareInfoConstant.SUPPORTINFO.ENABLE)
                    {
                        // GOT対応

                        string warningMessage;
                        // The prompt is Message_1 plus Message_2 when the CPU detail is selected,
                        // or plus Message_4 when the SD detail is. With neither selected
                        // Message_15 is shown instead, and Yes still initializes the entry chosen
                        // by the view.
                        warningMessage = m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_Message_1); // 使用中のメモリを初期化しようとしています。
                        
                        if (MemoryCapacityDetailCPU.SelectColor)
                        {
                            warningMessage += m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_Message_2); // プログラム
                            warning = MemoryOperationMessage.Instance.ShowSelectDialog(warningMessage, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1);
                        }
                        else if (MemoryCapacityDetailSD.SelectColor)
                        {
                            warningMessage +=   m_MemoryOperationCtl.GetString(StringID.IDS_MemoryOperation_Message_4);
                            warning = MemoryOperationMessage.Instance.ShowSelectDialog(warningMessage, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1);
                        }
                        else
                        {
                            warning = MemoryOperationMessage.Instance.ShowSelectDialog(StringID.IDS_MemoryOperation_Message_15, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1);
                        }
                    }
                    // 初期化を行わない場合は終了
                    // < M3042 END >

                    // < M3042 >
                    if (DialogResult.Yes != warning)
                    {
                        // Any answer other than Yes cancels before the controller is called.
                        return;
                    }
                    // < M3042 END >

                    // 初期化の結果にかかわらず、閉じるボタンを有効にできるようにする。
                    bool bDeviceBlock = false;
                    if (1 == m_SelectTreeView)
                    {
                        bDeviceBlock = true;
                    }

                    // メモリを初期化する
                    m_MemoryOperationCtl.MemoryInitialize(selectList, bDeviceBlock, this);
                }
                #endregion
            }
            catch (System.Exception err)
            {
                MemoryOperationMessage.Instance.ShowMessage(err);
            }
        }

        /// <summary>
        /// Get Duplex mode message.
        /// </summary>
        /// <param name="selectList">Memory select list</param>
        /// <param name="duplexMode">Duplex mode</param>
        /// <param name="returnMsg">Warning message</param>
        /// <param name="returnMsg2">Warning message 2</param>
        /// <returns>Error code number</returns>
        private ulong GetDuplexModeMsg(List<bool> selectList, ref int duplexMode, ref string returnMsg, ref string returnMsg2)
        {
            // Asks the controller for the duplex state, passing whether the SD slot (3) is
            // selected, then copies the mode and both messages to the caller and stores a recovery
            // flag through SetDuplexMode. A nonzero controller code is returned unchanged before
            // any output or flag is written. Success returns 0.
            bool bDeviceBlock = false;

            _stDuplexModePrmMemFormat stDuplexModePrmMemFormat = null;
            stDuplexModePrmMemFormat = new _stDuplexModePrmMemFormat();

            // 入力初期化
            stDuplexModePrmMemFormat.DuplexMode = eDuplexMode.Limit;

            ulong ulRet;
            // selectList must have at least four entries for this index. The five-entry list built
            // by InitializeBtn_Click always meets that.
            ulRet = m_MemoryOperationCtl.GetDuplexModeMsgMemOpeFormat(selectList[(int)MemoryIndex.RootDirectory], ref stDuplexModePrmMemFormat);
            if (0 != ulRet)
            {
                return ulRet;
            }

            // 出力
            duplexMode = (int)stDuplexModePrmMemFormat.DuplexMode;
            returnMsg = stDuplexModePrmMemFormat.Msg;
            returnMsg2 = stDuplexModePrmMemFormat.Msg2;

            // 復旧モードの場合
            if (eDuplexMode.Recovery == stDuplexModePrmMemFormat.DuplexMode)
            {
                // SDカードメモリを初期化して
                if (true == selectList[(int)MemoryIndex.RootDirectory])
                {
                    // The flag is true in Recovery mode when the SD slot is not selected, or when
                    // it is selected and ResultSdCard is true. In every other case, including any
                    // mode other than Recovery, false is passed to SetDuplexMode.
                    if (true == stDuplexModePrmMemFormat.ResultSdCard)
                    {
                        // 復旧フラグを立てる
                        bDeviceBlock = true;
                    }
                }
                else
                {
                    // 復旧フラグを立てる
                    bDeviceBlock = true;
                }
            }

            // 復旧メッセージ情報を保持する
            m_MemoryOperationCtl.SetDuplexMode(bDeviceBlock);

            return 0;
        }

        /// <summary>
        /// Memory Capacity Click.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        /// <returns>void</returns>
        private void SelectMemoryCapacity_Click(object sender, EventArgs e)
        {
            // Handles a gauge click. In GOT_MEMORY mode it only recomputes the buttons. Otherwise
            // it applies plain, Ctrl or Shift selection to the current view's slots and then
            // recomputes the buttons.
            IHWInfoProvider hwInfoProvider;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService(out hwInfoProvider);
            int nSupportMemoryM3042Info = hwInfoProvider.GetSupportInfo(
                (uint)HardwareInfoConstant.CATEGORY.CPU, (uint)HardwareInfoConstant.KIND.GOT_MEMORY);

            try
            {
                // < M3042 >
                if (nSupportMemoryM3042Info == (int)HardwareInfoConstant.SUPPORTINFO.DISABLE)
                {
                    // M2GSeries以外のPCは、MemoryCapacity1をクリックしても反応させない
                    if (ProjectInfo.Project.PcSeries.M2GSeries != m_MemoryOperationCtl.GetCpuSeries()
                        && 0 == (int)((MemoryCapacity)sender).Tag)
                    {
                        // Outside the M2GSeries a click on slot 0 (Tag 0) is ignored, and the
                        // buttons are not recomputed.
                        return;
                    }

                    // Shiftが押されているならば
                    if (m_bShiftOn && TreeViewCPUMemory == m_SelectTreeView)
                    {
                        // Shift-clicks on the CPU view select a range. On the SD view Shift is
                        // ignored, and the click is handled as a plain or Ctrl click.
                        SelectMemoryCapacity_Click_ForShift(sender, e);
                        return;
                    }

                    // Selected Memory Color Clear.
                    if (!m_bCtrlOn)
                    {
                        // Without Ctrl the current view's selection is cleared first, so a plain
                        // click always ends with just the clicked slot selected, even if it was
                        // already selected. With Ctrl held the slot toggles. For example, with
                        // slots 1 and 2 selected, a plain click on 2 leaves only 2, and a
                        // Ctrl-click on 2 leaves only 1.
                        SelectMemoryClear();
                    }

                    int index = (int)((MemoryCapacity)sender).Tag;
                    selectMemoryCapacityArray[index].Focus();
                    if (true == selectMemoryCapacityArray[index].SelectColor)
                    {
                        selectMemoryCapacityArray[index].SelectColor = false;
                    }
                    else
                    {
                        selectMemoryCapacityArray[index].SelectColor = true;
                    }
                }

                // Runs on both paths, so in GOT_MEMORY mode a click still brings the buttons up to
                // date.
                BtnMaskChange();    // ButtonMask
            }
            catch (System.Exception err)
            {
                MemoryOperationMessage.Instance.ShowMessage(err);
            }
        }

        /// <summary>
        /// Memory Capacity Click.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        /// <returns>void</returns>
        private void SelectMemoryCapacity_Click_ForShift(object sender, EventArgs e)
        {
            try
            {
                // The anchor is the lowest selected index among the CPU view's slots, and it is
                // the first slot shown (0 on the M2G series, else 1) when none is selected.
                // Example: with slot 1 selected, Shift-click on 2 selects 1 to 2. With nothing
                // selected, Shift-click on 2 selects 0 to 2 on the M2G series and 1 to 2 elsewhere.
                int nIndexTarget = (int)((MemoryCapacity)sender).Tag;
                int nIndexStart = (ProjectInfo.Project.PcSeries.M2GSeries == m_MemoryOperationCtl.GetCpuSeries()) ? 0 : 1;
                int nIndexEnd = 0;
                for (int i = 0; i < CPUMemoryCount; ++i)
                {
                    if (selectMemoryCapacityArray[i].SelectColor)
                    {
                        nIndexStart = i;
                        break;
                    }
                }
                // The range always runs from the lower index to the higher one. For example, with
                // anchor 2 a Shift-click on 1 selects 1 to 2, and a Shift-click on the anchor
                // itself selects only that slot.
                if (nIndexTarget > nIndexStart)
                {
                    nIndexEnd = nIndexTarget;
                }
                else
                {
                    nIndexEnd = nIndexStart;
                    nIndexStart = nIndexTarget;
                }

                // The current view is cleared before the range is filled, so earlier Ctrl
                // selections outside the range are dropped.
                SelectMemoryClear();
                for (; nIndexStart <= nIndexEnd; ++nIndexStart)
                {
                    // The range stays within 0 to 2, because Shift ranges are only taken on the
                    // CPU view, whose gauges carry Tags 0 to 2.
                    selectMemoryCapacityArray[nIndexStart].SelectColor = true;
                }

                BtnMaskChange();    // ButtonMask
            }
            catch (System.Exception err)
            {
                MemoryOperationMessage.Instance.ShowMessage(err);
            }
        }

        /// <summary>
        /// Memory Capacity Double Click.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        /// <returns>void</returns>
        private void SelectMemoryCapacity_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Opens the controller's detail dialog for the double-clicked slot. In GOT_MEMORY
                // mode it opens it for the selected detail control instead.
                IHWInfoProvider hwInfoProvider;
                ServiceProvider serviceProvider = new ServiceProvider();
                serviceProvider.ProvideService(out hwInfoProvider);
                int nSupportMemoryM3042Info = hwInfoProvider.GetSupportInfo(
                    (uint)HardwareInfoConstant.CATEGORY.CPU, (uint)HardwareInfoConstant.KIND.GOT_MEMORY);

                // < M3042 >
                if (nSupportMemoryM3042Info == (int)HardwareInfoConstant.SUPPORTINFO.DISABLE)
                {
                    // 通常
                    int index = (int)((MemoryCapacity)sender).Tag;

                    // M2GSeries以外のPCは、MemoryCapacity1をクリックしても反応させない
                    if (ProjectInfo.Project.PcSeries.M2GSeries != m_MemoryOperationCtl.GetCpuSeries()
                        && 0 == (int)((MemoryCapacity)sender).Tag)
                    {
                        // The same slot 0 rule as for single clicks applies outside the M2GSeries.
                        return;
                    }

                    // DetailDlgView receives the slot index and this window's handle.
                    selectMemoryCapacityArray[index].Focus();
                    // Memory detail display
                    m_MemoryOperationCtl.DetailDlgView(index, Handle);
                }
                // < FXV対応用 >
                else if (nSupportMemoryM3042Info == (int)HardwareInfoConstant.SUPPORTINFO.ENABLE)
                {
                    // < M3042 >
                    int targetIndex = 0;
                    // In GOT_MEMORY mode the index comes from the selected detail control: 1 for
                    // the CPU, 3 for the SD card, and 0 if neither is selected.
                    if (MemoryCapacityDetailCPU.SelectColor)
                    {
                        targetIndex = 1; // プログラムメモリ
                    }
                    else if (MemoryCapacityDetailSD.SelectColor)
                    {
                        targetIndex = 3; // SDカード
                    }
                    selectMemoryCapacityArray[targetIndex].Focus();
                    m_MemoryOperationCtl.DetailDlgView(targetIndex, Handle);
                }
                // < M3042 END >
            }
            catch (System.Exception err)
            {
                MemoryOperationMessage.Instance.ShowMessage(err);
            }
        }

        /// <summary>
        /// Memory Operation Detail button processing.
        /// Memory data display dialog open.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        /// <returns>void</returns>
        private void DetailBtn_Click(object sender, EventArgs e)
        {
            IHWInfoProvider hwInfoProvider;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService(out hwInfoProvider);
            int nSupportMemoryM3042Info = hwInfoProvider.GetSupportInfo(
                (uint)HardwareInfoConstant.CATEGORY.CPU, (uint)HardwareInfoConstant.KIND.GOT_MEMORY);  // < M3042 >
            try
            {
                // Picks the first selected slot of the current view. If none is selected, index
                // ends equal to iMax (3 on the CPU view, 5 on the SD view) and that value goes to
                // DetailDlgView. For example, on the CPU view with slots 1 and 2 selected the
                // index is 1.
                int index = 0;
                int iMax = CPUMemoryCount;
                if (TreeViewSDCard == m_SelectTreeView)
                {
                    index = CPUMemoryCount;
                    iMax = (int)MemoryIndex.MaxCount;
                }
                for (; index < iMax; index++)
                {
                    if (true == selectMemoryCapacityArray[index].SelectColor)
                    {
                        break;
                    }
                }

                // < M3042 >
                if (nSupportMemoryM3042Info == (int)HardwareInfoConstant.SUPPORTINFO.ENABLE)
                {
                    // In GOT_MEMORY mode the detail selection overrides the loop result: 1 for the
                    // CPU, 3 for the SD card, otherwise iMax.
                    if (MemoryCapacityDetailCPU.SelectColor)
                    {
                        index = 1;
                    }
                    else if (MemoryCapacityDetailSD.SelectColor)
                    {
                        index = 3;
                    }
                    else
                    {
                        index = iMax;
                    }
                }

                m_MemoryOperationCtl.DetailDlgView(index, Handle);
            }
            catch (System.Exception err)
            {
                MemoryOperationMessage.Instance.ShowMessage(err);
            }
        }

        /// <summary>
        /// MemoryOperationDlg PreviewKeyDown.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        /// <returns>void</returns>
        private void MemoryOperationDlg_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                // Escape closes the dialog from any control hooked by SetEventHandle.
                if (Keys.Escape == e.KeyCode)
                {
                    Close();
                }

                // Every key press rewrites both flags, so only the latest key counts. Pressing
                // Shift while Ctrl is held leaves m_bShiftOn true and m_bCtrlOn false.
                if (Keys.ControlKey == e.KeyCode)
                {
                    m_bCtrlOn = true;
                }
                else
                {
                    m_bCtrlOn = false;
                }
                if (Keys.ShiftKey == e.KeyCode)
                {
                    m_bShiftOn = true;
                }
                else
                {
                    m_bShiftOn = false;
                }
            }
            catch (System.Exception err)
            {
                MemoryOperationMessage.Instance.ShowMessage(err);
            }
        }

        /// <summary>
        /// MemoryOperationDlg KeyUp.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        /// <returns>void</returns>
        private void MemoryOperationDlg_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Each flag is cleared only by the release of its own key. Releasing any other key
                // leaves both flags as they are.
                if (Keys.ControlKey == e.KeyCode)
                {
                    m_bCtrlOn = false;
                }

                if (Keys.ShiftKey == e.KeyCode)
                {
                    m_bShiftOn = false;
                }
            }
            catch (System.Exception err)
            {
                MemoryOperationMessage.Instance.ShowMessage(err);
            }
        }

        /// <summary>
        /// MemoryOperationDlg Load.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        /// <returns>void</returns>
        private void MemoryOperationDlg_Load(object sender, EventArgs e)
        {
            // Builds the dialog when it loads. InitializeSetControll must already have set the
            // controller.
            Initialize();
        }

        /// <summary>
        /// Memory Operation RestoreBackup button processing.
        /// Memory data RestoreBackup display dialog open.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        /// <returns>void</returns>
        private void BackupRestoreBtn_Click(object sender, EventArgs e)
        {
            // Opens the controller's backup/restore dialog. BtnMaskChange enables the button only
            // when slot 2 alone is selected on the CPU view.
            m_MemoryOperationCtl.BackupRestoreDlgView();
        }

        /// <summary>
        /// Processes Windows messages.
        /// </summary>
        /// <param name="m">The Windows Message to process.</param>
        /// <returns>void</returns>
        protected override void WndProc(ref Message m)
        {
            // Two message ids are handled here, and all others go to base.WndProc. For 0x0011,
            // which the code labels WM_QUERYENDSESSION, the reply is 0 (the Win32 way of not
            // agreeing to end the session), and the private id 0x1778 is posted to this window so
            // the message box appears only after the query has been answered.
            int msgId = m.Msg;

            switch (msgId)
            {
                // WM_QUERYENDSESSION
                case 0x0011:
                    PostMessage(this.Handle, 0x1778, IntPtr.Zero, 0);
                    m.Result = (IntPtr)0;
                    break;

                // ログオフ
                case 0x1778:
                    // When the posted message arrives, a box with the logoff text and the
                    // application name is shown. MessageBox.Show blocks this window until the box
                    // is dismissed.
                    string text = m_MemoryOperationCtl.GetString((GXW3StringID)StringID.IDS_COMMON_WIN_LOGOFF);
                    string caption = m_MemoryOperationCtl.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);
                    MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    break;

                default:
                    // Every other message keeps the form's default handling.
                    base.WndProc(ref m);
                    break;
            }
        }
    }
}
