/*
 * Builds the rows of a tree grid that lists PLC data files for read, delete and verify tabs. Each
 * builder filters a list of file entries, creates one bold, light-blue group node under a base
 * node, and adds a child row per entry with a checkbox in a column picked by the entry's drive
 * number and, when asked, a detail button. Column 8 of a row holds a size string plus a UInt64
 * pair in its Tag. SetProgramMemorySize fills the program memory figure, SetCellValue formats and
 * stores both values, and GetCellValue reads them back. The rest covers UI-thread delegate calls,
 * cell factories, overridable hooks, a memory card precheck and a CPU error filter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using AdvancedDataGridView;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Help.Managed.EManualController;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Online.GXTrace;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// DataTabPageのタブページクラス
    /// </summary>
    public partial class RWTabPage : UserControl
    {
        /// <summary>
        /// PLC⇒パソコン,PLC⇒メモリーカードのフォルダ、プログラムリストを作る--
        /// </summary>
        /// <param name="GroupKind">項目の種類</param>
        /// <param name="szFileKind">項目名</param>
        /// <param name="TreeBaseitem">大項目</param>
        /// <param name="list">個々のデータ</param>
        /// <param name="DetailButton">詳細ボタン表示有無</param>
        public  void CreateReadChildTreeFbFun (
            TreeItemKind GroupKind, string szFileKind, TreeGridNode TreeBaseitem, List<FileTreeItemData> list,
            int DetailButton )
        {
            // bGroupFirstTime delays creating the group node until the first entry that passes the
            // filters, so an empty list or one with no FB/FUN entries adds nothing under
            // TreeBaseitem.
            bool bGroupFirstTime = true;
            TreeGridNode TreeGroupitem = null;
            // iCount counts the SlibFbFile children that are added but hidden; it is compared with
            // the group's child count after the loop to decide whether the whole group is hidden.
            int iCount = 0;
            string szProgrammemoryReferenceButton = "";
            string szUserLibraryReferenceButton = "";

            // DetailButton 1 puts the detail text on the group row only, 2 puts it on every child
            // row, and any other value leaves both strings empty, so no button cell is created
            // anywhere.
            switch (DetailButton)
            {
            case 1:
                szProgrammemoryReferenceButton
                     = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_0002_000005);    // "詳細"
                break;
            case 2:
                szUserLibraryReferenceButton
                     = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_0002_000005);    // "詳細"
                break;
            default:
                break;
            }

            foreach (FileTreeItemData item in list)
            {
                // Only these four kinds produce rows; every other entry in the list is passed over
                // without effect.
                if (TreeItemKind.Fb == item.Kind
                 || TreeItemKind.Fun == item.Kind
                 || TreeItemKind.SafetyFbFile == item.Kind
                 || TreeItemKind.SafetyFunFile == item.Kind)
                {
                    // An Fb entry named "SlibFbFile" gets no row at all when the tab is reading
                    // with NewReadFlag set, or verifying, and CheckWriteDataVersion returns less
                    // than 115. In that case only the controller's m_bSetSlibConvert flag is
                    // raised. In all other cases the entry is added below and then hidden.
                    if ( ( TreeItemKind.Fb == item.Kind) &&
                        ( "SlibFbFile" == item.FileName )) {
                        if ( (( tabMode.Read == TabMode && ParentDialog.NewReadFlag ) ||
                            ( tabMode.Verify == TabMode )) && ( 115 > CheckWriteDataVersion() ) ) {
                            m_pcReadWriteCtrl.m_bSetSlibConvert = true;
                            continue;
                        }
                    }
                    // This runs before the child is added, so a group node always has at least one
                    // child once the loop moves on.
                    if (true == bGroupFirstTime)        // 最初だけ
                    {
                        // Nodes.Add fills the columns in order from index 0: column 1 gets the
                        // group caption, column 5 the detail text (empty when unused), and the
                        // rest stay null.
                        TreeGroupitem = TreeBaseitem.Nodes.Add(
                                                null,
                                                szFileKind,
                                                null,
                                                null,
                                                null,
                                                szProgrammemoryReferenceButton,
                                                null,
                                                null,
                                                null);
                        ((DataGridViewBand)TreeGroupitem).DefaultCellStyle.BackColor = Color.FromArgb( 214, 232, 255 );
                        // Column 1 holds the name, which is styled dark blue and bold on a
                        // light-blue row so group rows stand apart from their children.
                        TreeGroupitem.Cells[1].Style.ForeColor = Color.FromArgb( 21, 66, 139 );
                        TreeGroupitem.Cells[1].Style.Font      = new Font( DefaultFont, FontStyle.Bold );

                        // The image index is the numeric value of the TreeItemKind, so the grid's
                        // image list must be ordered to match that enum.
                        TreeGroupitem.ImageIndex = (int)GroupKind;

                        // Assigning into Cells[n] replaces the row's default cell with a checkbox
                        // cell. Column 2 always gets one on the group row, and column 3 gets one
                        // only when both m_bArea and m_bReady are true.
                        TreeGroupitem.Cells[2] = CreateItemCheckBox(false);
                        if ( m_bArea && m_bReady ) {
                            TreeGroupitem.Cells[3] = CreateItemCheckBox(false);
                        }

                        // The button cell exists only when the group carries detail text;
                        // otherwise column 5 keeps a plain empty text cell.
                        if (!string.IsNullOrEmpty(szProgrammemoryReferenceButton))
                        {
                            TreeGroupitem.Cells[5] = CreateItemButton();
                        }

                        bGroupFirstTime = false;         // もう最初じゃないよ
                    }

                    if (null != TreeGroupitem)
                    {
                        // Child values land as: name in column 1, detail text in 5, Sentence in 6,
                        // time in 7 and size in 8. SetCellValue then rewrites column 8's value and
                        // sets its Tag.
                        TreeGridNode TreeChilditem = TreeGroupitem.Nodes.Add(
                                                        null, item.FileName, null, null, null,     //現在位置
                                                        szUserLibraryReferenceButton, item.Sentence, item.time.ToString(), item.size.ToString());
                        // Run step is 0 and bDisp keeps its default false, so column 8 shows a
                        // bare number unless both sizes are non-zero and the support value is
                        // outside 1, 4 and 5.
                        SetCellValue ( TreeChilditem, item.size,
                                       (UInt64)item.programMemorySize, 0);
                        TreeChilditem.ImageIndex = (int) item.Kind;

                        // Checkbox column by drive: 4 goes to column 2. Drive 0 also goes to
                        // column 2 when m_iRWPattern is 4 or 5. Drive 2 goes to column 3. Anything
                        // else goes to column 4; for example, drive 0 with m_iRWPattern 1 lands in
                        // column 4.
                        if (4 == item.DriveNo)              // ドライブが内蔵RAMの場合
                        {
                            TreeChilditem.Cells[2] = CreateItemCheckBox(false);
                        }
                        else if ( ( (4 == m_iRWPattern) || (5 == m_iRWPattern) ) && (0 == item.DriveNo) ) {
                            TreeChilditem.Cells[2] = CreateItemCheckBox(false);
                        }
                        else if (2 == item.DriveNo)         // ドライブがメモリカードの場合
                        {
                            TreeChilditem.Cells[3] = CreateItemCheckBox(false);
                        }
                        else                                // ドライブが内蔵flashの場合
                        {
                            TreeChilditem.Cells[4] = CreateItemCheckBox(false);
                        }

                        if (!string.IsNullOrEmpty(szUserLibraryReferenceButton))
                        {
                            TreeChilditem.Cells[5] = CreateItemButton();
                        }

                        // Only the name cell is greyed; the row stays selectable like any other.
                        if (false == item.CompiledFlag)                 // 未コンパイルの場合
                        {
                            TreeChilditem.Cells[1].Style.ForeColor = Color.DarkGray;   // アイコンはグレー表示
                        }
                        // Because of the continue above, an SlibFbFile that reaches this point is
                        // one the version test let through; it is kept in the tree but hidden from
                        // the user.
                        if ( ( TreeItemKind.Fb == item.Kind ) &&
                             ( "SlibFbFile" == item.FileName ) ) {
                            ((DataGridViewBand)TreeChilditem).Visible = false;
                            iCount++;
                        }
                    }
                }

            }
            // If every child is a hidden SlibFbFile, the group is hidden too and the detail pass
            // is skipped. For example, with one child that is SlibFbFile, iCount 1 equals
            // Nodes.Count 1. The 0 < iCount test keeps a group with no hidden children visible.
            if ( TreeGroupitem != null ) {
                if ( ( 0 < iCount ) &&
                     (TreeGroupitem.Nodes.Count == iCount) ) {
                    ((DataGridViewBand)TreeGroupitem).Visible = false;
                    return;
                }
                // Pattern is 1 for ordinary tabs and 10 on the memory card read tab. Unlike
                // CreateReadChildTree, the last argument here is fixed at 16 rather than taken
                // from a Kind. The object is used for its Initialize call on the group and
                // disposed at once.
                ProgramDetailSetting obj = new ProgramDetailSetting();
                int pattern = 1;
                if ( tabMode.MemCardRead == TabMode ) {
                    pattern = 10;
                }
                // マルチCPU用PLCデータ操作画面で１Ｗ→互換対象外Drとすると、プログラムメモリ領域を加算してしまうので対応
                obj.Initialize(TreeGroupitem, m_pcReadWriteCtrl, pattern, 16);
                obj.Dispose();
            }
        }

        /// <summary>
        /// PLC⇒パソコン,PLC⇒メモリーカードのフォルダ、プログラムリストを作る--
        /// </summary>
        /// <param name="GroupKind">項目の種類</param>
        /// <param name="szFileKind">項目名</param>
        /// <param name="TreeBaseitem">大項目</param>
        /// <param name="list">個々のデータ</param>
        /// <param name="DetailButton">詳細ボタン表示有無</param>
        public void CreateDeleteChildTreeFbFun(
            TreeItemKind GroupKind, string szFileKind, TreeGridNode TreeBaseitem, List<FileTreeItemData> list,
            int DetailButton)
        {
            // This builds the same group and child rows as CreateReadChildTreeFbFun, but no
            // SlibFbFile entry is skipped or hidden, and no ProgramDetailSetting pass follows. As
            // a result, every FB/FUN entry in the list shows as a visible row.
            bool bGroupFirstTime = true;
            TreeGridNode TreeGroupitem = null;
            string szProgrammemoryReferenceButton = "";
            string szUserLibraryReferenceButton = "";

            // Same mapping as the read builder: 1 labels the group, 2 labels each child, and other
            // values give no buttons.
            switch (DetailButton)
            {
                case 1:
                    szProgrammemoryReferenceButton
                         = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_0002_000005);    // "詳細"
                    break;
                case 2:
                    szUserLibraryReferenceButton
                         = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_0002_000005);    // "詳細"
                    break;
                default:
                    break;
            }

            foreach (FileTreeItemData item in list)
            {
                if (TreeItemKind.Fb == item.Kind
                    || TreeItemKind.Fun == item.Kind
                    || TreeItemKind.SafetyFbFile == item.Kind
                    || TreeItemKind.SafetyFunFile == item.Kind)
                {
                    // The group node is created at the first matching entry only, so a list
                    // without FB/FUN entries leaves TreeBaseitem untouched.
                    if (true == bGroupFirstTime)        // 最初だけ
                    {
                        TreeGroupitem = TreeBaseitem.Nodes.Add(
                                                null,
                                                szFileKind,
                                                null,
                                                null,
                                                null,
                                                szProgrammemoryReferenceButton,
                                                null,
                                                null,
                                                null);
                        ((DataGridViewBand)TreeGroupitem).DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
                        TreeGroupitem.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139);
                        TreeGroupitem.Cells[1].Style.Font = new Font(DefaultFont, FontStyle.Bold);

                        TreeGroupitem.ImageIndex = (int)GroupKind;

                        TreeGroupitem.Cells[2] = CreateItemCheckBox(false);
                        if ( m_bArea && m_bReady ) {
                            TreeGroupitem.Cells[3] = CreateItemCheckBox(false);
                        }

                        if (!string.IsNullOrEmpty(szProgrammemoryReferenceButton))
                        {
                            TreeGroupitem.Cells[5] = CreateItemButton();
                        }

                        bGroupFirstTime = false;         // もう最初じゃないよ
                    }

                    if (null != TreeGroupitem)
                    {
                        TreeGridNode TreeChilditem = TreeGroupitem.Nodes.Add(
                                                        null, item.FileName, null, null, null,     //現在位置
                                                        szUserLibraryReferenceButton, item.Sentence, item.time.ToString(), item.size.ToString());
                        SetCellValue(TreeChilditem, item.size,
                                       (UInt64)item.programMemorySize, 0 );
                        TreeChilditem.ImageIndex = (int)item.Kind;

                        // Drive to column mapping is identical to the read builder, including the
                        // m_iRWPattern 4/5 case that moves drive 0 into column 2.
                        if (4 == item.DriveNo)              // ドライブが内蔵RAMの場合
                        {
                            TreeChilditem.Cells[2] = CreateItemCheckBox(false);
                        }
                        else if ( ( (4 == m_iRWPattern) || (5 == m_iRWPattern) ) && (0 == item.DriveNo) ) {
                            TreeChilditem.Cells[2] = CreateItemCheckBox(false);
                        }
                        else if (2 == item.DriveNo)         // ドライブがメモリカードの場合
                        {
                            TreeChilditem.Cells[3] = CreateItemCheckBox(false);
                        }
                        else                                // ドライブが内蔵flashの場合
                        {
                            TreeChilditem.Cells[4] = CreateItemCheckBox(false);
                        }

                        if (!string.IsNullOrEmpty(szUserLibraryReferenceButton))
                        {
                            TreeChilditem.Cells[5] = CreateItemButton();
                        }

                        if (false == item.CompiledFlag)                 // 未コンパイルの場合
                        {
                            TreeChilditem.Cells[1].Style.ForeColor = Color.DarkGray;   // アイコンはグレー表示
                        }
                    }
                }
            }
        }
        /// <summary>
        /// PLC⇒パソコン,PLC⇒メモリーカードのフォルダ、デバイスメモリリストを作る--
        /// </summary>
        /// <param name="GroupKind">項目の種類</param>
        /// <param name="Kind">ファイルの種類</param>
        /// <param name="szFileKind">項目名</param>
        /// <param name="TreeBaseitem">大項目</param>
        /// <param name="list">個々のデータ</param>
        /// <param name="DetailButton">詳細ボタン表示有無</param>
        public void CreateReadChildTreeDeviceMemory(
            TreeItemKind GroupKind, TreeItemKind Kind, string szFileKind, TreeGridNode TreeBaseitem, List<FileTreeItemData> list,
            int DetailButton)
        {
            TreeGridNode TreeGroupitem = null;
            // CheckKind starts at MaxSize so the first matching entry always opens a group. Since
            // only entries equal to Kind pass the filter, CheckKind then equals every later
            // entry's kind, and at most one group is created per call.
            TreeItemKind CheckKind = TreeItemKind.MaxSize;
            string szDeviceMemoryReferenceButton = "";  // []デバイスメモリフォルダにだけ詳細を付ける
            string szReferenceButton = "";

            // 1 gives the group row the detail text, 2 gives it to each device memory child, and
            // other values give no buttons.
            switch (DetailButton)
            {
                case 1:
                    szDeviceMemoryReferenceButton
                         = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_0002_000005);    // "詳細"
                    break;
                case 2:
                    szReferenceButton = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_0002_000005);    // "詳細"
                    break;
                default:
                    break;
            }

            foreach (FileTreeItemData item in list)
            {
                if (Kind == item.Kind)
                {
                    if (item.Kind != CheckKind)        // 前回と種別が違う場合グループを作る
                    {
                        CheckKind = item.Kind;

                        TreeGroupitem = TreeBaseitem.Nodes.Add(
                                                null,
                                                szFileKind,
                                                null,
                                                null,
                                                null,
                                                szDeviceMemoryReferenceButton,
                                                null,
                                                null,
                                                null);
                        ((DataGridViewBand)TreeGroupitem).DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
                        TreeGroupitem.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139);
                        TreeGroupitem.Cells[1].Style.Font      = new Font( DefaultFont, FontStyle.Bold );

                        TreeGroupitem.ImageIndex = (int)GroupKind;

                        // The group row only ever gets a checkbox in column 2 here; m_bArea and
                        // m_bReady are not consulted.
                        TreeGroupitem.Cells[2] = CreateItemCheckBox(false);

                        if (!string.IsNullOrEmpty(szDeviceMemoryReferenceButton))
                        {
                            TreeGroupitem.Cells[5] = CreateItemButton();
                        }
                    }

                    if (null != TreeGroupitem)
                    {
                        // 新規に読込んだデバイスメモリで下位カードに詳細のボタンが押下できるようにする
                        string tempFileName = item.FileName;
                        // When the entry's name equals the localized string for
                        // STRID_GXW3_0002_000119, the name handed to DevMemDetailSetting becomes
                        // the controller's read device memory name. The row itself still shows
                        // item.FileName.
                        if (m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_0002_000119) == tempFileName)
                        {
                            tempFileName = m_pcReadWriteCtrl.GetReadDevMenName();
                        }

                        DevMemDetailSetting obj = new DevMemDetailSetting();

                        // The second Initialize argument is 1 unless NewReadFlag is set, in which
                        // case it is 8. The object runs one Initialize per entry, before that
                        // entry's row exists, and is disposed immediately.
                        if (!ParentDialog.NewReadFlag)
                        {
                            obj.Initialize(m_pcReadWriteCtrl, 1, tempFileName, item.LocalDeviceMemory);
                        }
                        else
                        {
                            obj.Initialize(m_pcReadWriteCtrl, 8, tempFileName, item.LocalDeviceMemory);
                        }
                        obj.Dispose();

                        obj = null;

                        // Column 8 gets the literal "-" and a tenth value, LocalDeviceMemory, goes
                        // into column 9. SetCellValue is not called, so column 8 has no Tag and
                        // GetCellValue on this row falls back to parsing "-", which fails and
                        // yields 0 and 0.
                        TreeGridNode TreeChilditem = TreeGroupitem.Nodes.Add(
                                                        null, item.FileName, null, null, null,     //現在位置
                                                        szReferenceButton, item.Sentence, item.time.ToString(), "-", item.LocalDeviceMemory);
                        TreeChilditem.ImageIndex = (int)Kind;

                        // There is no m_iRWPattern case here, so drive 0 always goes to column 4.
                        if (4 == item.DriveNo)              // ドライブが内蔵RAMの場合
                        {
                            TreeChilditem.Cells[2] = CreateItemCheckBox(false);
                        }
                        else if (2 == item.DriveNo)         // ドライブがメモリカードの場合
                        {
                            TreeChilditem.Cells[3] = CreateItemCheckBox(false);
                        }
                        else                                // ドライブが内蔵flashの場合
                        {
                            TreeChilditem.Cells[4] = CreateItemCheckBox(false);
                        }

                        if (!string.IsNullOrEmpty(szReferenceButton))
                        {
                            TreeChilditem.Cells[5] = CreateItemButton();
                        }

                        if (false == item.CompiledFlag)                 // 未コンパイルの場合
                        {
                            TreeChilditem.Cells[1].Style.ForeColor = Color.DarkGray;   // アイコンはグレー表示
                        }
                    }
                }
            }
        }
        /// <summary>
        /// PLC⇒パソコン,PLC⇒メモリーカードのフォルダ、ファイルレジスタリストを作る--
        /// </summary>
        /// <param name="GroupKind">項目の種類</param>
        /// <param name="Kind">ファイルの種類</param>
        /// <param name="szFileKind">項目名</param>
        /// <param name="TreeBaseitem">大項目</param>
        /// <param name="list">個々のデータ</param>
        /// <param name="DetailButton">詳細ボタン表示有無</param>
        public void CreateReadChildTreeFileRegstor(
            TreeItemKind GroupKind, TreeItemKind Kind, string szFileKind, TreeGridNode TreeBaseitem, List<FileTreeItemData> list,
            int DetailButton )
        {
            // The hardware info provider is fetched once per call, and its support value for (1UL,
            // 26300UL) is read once. That value decides how the group row's checkboxes are laid
            // out.
            IHWInfoProvider hwinfo;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<IHWInfoProvider>(out hwinfo);
            int supinfo_fileregDRAM = hwinfo.GetSupportInfo(1UL, 26300UL);
            TreeGridNode TreeGroupitem = null;
            // As in the device memory builder, the filter on Kind means at most one group node is
            // made per call.
            TreeItemKind CheckKind = TreeItemKind.MaxSize;
            string szVolumeReferenceButton = "";        // [ファイルレジスタ]フォルダにだけ詳細を付ける
            string szReferenceButton = "";

            switch (DetailButton)
            {
                case 1:
                    szVolumeReferenceButton
                     = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_0002_000005);
                    break;
                case 2:
                    szReferenceButton = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_0002_000005);    // "詳細"
                    break;
                default:
                    break;
            }

            foreach (FileTreeItemData item in list)
            {
                if (Kind == item.Kind)
                {
                    if (item.Kind != CheckKind)        // 前回と種別が違う場合グループを作る
                    {
                        CheckKind = item.Kind;

                        TreeGroupitem = TreeBaseitem.Nodes.Add(
                                                null,
                                                szFileKind,
                                                null,
                                                null,
                                                null,
                                                szVolumeReferenceButton,
                                                null,
                                                null,
                                                null);
                        ((DataGridViewBand)TreeGroupitem).DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
                        TreeGroupitem.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139);
                        TreeGroupitem.Cells[1].Style.Font      = new Font( DefaultFont, FontStyle.Bold );

                        TreeGroupitem.ImageIndex = (int)GroupKind;

                        // With support value 1, column 2 of the group is cleared instead of
                        // getting a checkbox, and column 3 gets one only when m_bArea and m_bReady
                        // are both true. Any other value gives column 2 a checkbox and leaves
                        // column 3 alone.
                        if ( 1 == supinfo_fileregDRAM ) {
                            if ( m_bArea && m_bReady ) {
                                TreeGroupitem.Cells[3] = CreateItemCheckBox(false);
                            }
                            // ファイルレジスタのフォルダにはチェックボックスを表示しない
                            TreeGroupitem.Cells[2].Value = null;
                        }
                        else {
                            TreeGroupitem.Cells[2] = CreateItemCheckBox(false);
                        }
                        if (!string.IsNullOrEmpty(szVolumeReferenceButton))
                        {
                            TreeGroupitem.Cells[5] = CreateItemButton();
                        }
                    }

                    if (null != TreeGroupitem)
                    {
                        // A FileRegDetailSetting is initialized per entry with pattern 1, the file
                        // name and its size, then disposed before the entry's row is added.
                        FileRegDetailSetting obj = new FileRegDetailSetting();
                        obj.Initialize(m_pcReadWriteCtrl, 1, item.FileName, item.size);
                        obj.Dispose();

                        // Column 8 first gets the size string and column 9 gets LocalDeviceMemory.
                        // SetCellValue then overwrites column 8's value and sets its Tag.
                        TreeGridNode TreeChilditem = TreeGroupitem.Nodes.Add(
                                                        null, item.FileName, null, null, null,     //現在位置
                                                        szReferenceButton, item.Sentence, item.time.ToString(), item.size.ToString(), item.LocalDeviceMemory);
                        SetCellValue(TreeChilditem, item.size,
                                       (UInt64)item.programMemorySize, 0 );
                        TreeChilditem.ImageIndex = (int) item.Kind;

                        // Drive mapping here has no m_iRWPattern case: 4 goes to column 2, 2 to
                        // column 3, and all others to column 4.
                        if (4 == item.DriveNo)              // ドライブが内蔵RAMの場合
                        {
                            TreeChilditem.Cells[2] = CreateItemCheckBox(false);
                        }
                        else if (2 == item.DriveNo)         // ドライブがメモリカードの場合
                        {
                            TreeChilditem.Cells[3] = CreateItemCheckBox(false);
                        }
                        else                                // ドライブが内蔵flashの場合
                        {
                            TreeChilditem.Cells[4] = CreateItemCheckBox(false);
                        }

                        if (!string.IsNullOrEmpty(szReferenceButton))
                        {
                            TreeChilditem.Cells[5] = CreateItemButton();
                        }

                        if (false == item.CompiledFlag)                 // 未コンパイルの場合
                        {
                            TreeChilditem.Cells[1].Style.ForeColor = Color.DarkGray;   // アイコンはグレー表示
                        }
                    }
                }
            }
        }
        /// <summary>
        /// PLC⇒パソコン,PLC⇒メモリーカードのフォルダ、プログラムリストを作る--
        /// </summary>
        /// <param name="GroupKind">項目の種類</param>
        /// <param name="szFileKind">項目名</param>
        /// <param name="TreeBaseitem">大項目</param>
        /// <param name="list">個々のデータ</param>
        /// <param name="DetailButton">詳細ボタン表示有無</param>
        public void CreateReadChildTree (
            TreeItemKind GroupKind, TreeItemKind Kind, string szFileKind, TreeGridNode TreeBaseitem, List<FileTreeItemData> list,
            int DetailButton )
        {
            TreeGridNode TreeGroupitem = null;
            TreeItemKind CheckKind = TreeItemKind.MaxSize;
            string szProgrammemoryReferenceButton = "";
            string szUserLibraryReferenceButton   = "";

            // Detail text is set in every mode except Delete. In Delete mode it is kept only for
            // SlaveUnitParameter, so other kinds in a delete tab get no detail buttons whatever
            // DetailButton is.
            if (tabMode.Delete != TabMode ||
                ( ( tabMode.Delete == TabMode ) &&
                 (TreeItemKind.SlaveUnitParameter == Kind) ) ) {
                switch ( DetailButton ) {
                    case 1:
                        szProgrammemoryReferenceButton
                             = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_0002_000005);    // "詳細"
                        break;
                    case 2:
                        szUserLibraryReferenceButton
                             = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_0002_000005);    // "詳細"
                        break;
                    default:
                        break;
                }
            }

            foreach (FileTreeItemData item in list)
            {
                if (Kind == item.Kind)
                {
                    // Only entries equal to Kind reach here, so this opens a single group on the
                    // first match and reuses it afterwards.
                    if (item.Kind != CheckKind)        // 前回と種別が違う場合グループを作る
                    {
                        CheckKind = item.Kind;

                        TreeGroupitem = TreeBaseitem.Nodes.Add(
                                                null,
                                                szFileKind,
                                                null,
                                                null,
                                                null,
                                                szProgrammemoryReferenceButton,
                                                null,
                                                null,
                                                null);
                        ((DataGridViewBand)TreeGroupitem).DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
                        TreeGroupitem.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139);
                        TreeGroupitem.Cells[1].Style.Font      = new Font( DefaultFont, FontStyle.Bold );

                        TreeGroupitem.ImageIndex = (int) GroupKind;

                        TreeGroupitem.Cells[2] = CreateItemCheckBox(false);
                        // The column 3 group checkbox is withheld for FileRegstor groups even when
                        // m_bArea and m_bReady are both set.
                        if ( ( TreeItemKind.FileRegstor != item.Kind ) &&
                             m_bArea && m_bReady ) {
                            TreeGroupitem.Cells[3] = CreateItemCheckBox(false);
                        }

                        if (!string.IsNullOrEmpty(szProgrammemoryReferenceButton))
                        {
                            TreeGroupitem.Cells[5] = CreateItemButton();
                        }
                    }

                    if (null != TreeGroupitem)
                    {
                        // SlaveUnitParameter rows show "-" in the time column; every other kind
                        // shows the entry's time.
                        string szTimeStamp = "-";
                        if ( TreeItemKind.SlaveUnitParameter != Kind ) {
                            szTimeStamp = item.time.ToString();
                        }
                        TreeGridNode TreeChilditem = TreeGroupitem.Nodes.Add(
                                                        null, item.FileName, null, null, null,     //現在位置
                                                        szUserLibraryReferenceButton, item.Sentence, szTimeStamp, item.size.ToString());
                        SetCellValue ( TreeChilditem, item.size,
                                       (UInt64)item.programMemorySize, 0);
                        TreeChilditem.ImageIndex = (int) Kind;

                        // The drive rule matches the FB/FUN builders, including drive 0 moving to
                        // column 2 when m_iRWPattern is 4 or 5.
                        if (4 == item.DriveNo)              // ドライブが内蔵RAMの場合
                        {
                            TreeChilditem.Cells[2] = CreateItemCheckBox(false);
                        }
                        else if ( ( (4 == m_iRWPattern) || (5 == m_iRWPattern) ) && (0 == item.DriveNo) ) {
                            TreeChilditem.Cells[2] = CreateItemCheckBox(false);
                        }
                        else if (2 == item.DriveNo)         // ドライブがメモリカードの場合
                        {
                            TreeChilditem.Cells[3] = CreateItemCheckBox(false);
                        }
                        else                                // ドライブが内蔵flashの場合
                        {
                            TreeChilditem.Cells[4] = CreateItemCheckBox(false);
                        }

                        if (!string.IsNullOrEmpty(szUserLibraryReferenceButton))
                        {
                            TreeChilditem.Cells[5] = CreateItemButton();
                        }

                        if (false == item.CompiledFlag)                 // 未コンパイルの場合
                        {
                            TreeChilditem.Cells[1].Style.ForeColor = Color.DarkGray;   // アイコンはグレー表示
                        }
                    }
                }
            }
            // The detail pass runs only for ProgramFolder groups that got at least one child. It
            // passes (int)Kind as the last argument, and pattern 10 on the memory card read tab.
            if (null != TreeGroupitem && TreeItemKind.ProgramFolder == GroupKind)
            {
                ProgramDetailSetting obj = new ProgramDetailSetting();
                int pattern = 1;
                if ( tabMode.MemCardRead == TabMode ) {
                    pattern = 10;
                }
                // マルチCPU用PLCデータ操作画面で１Ｗ→互換対象外Drとすると、プログラムメモリ領域を加算してしまうので対応
                obj.Initialize(TreeGroupitem, m_pcReadWriteCtrl, pattern, (int)Kind);
                obj.Dispose();
            }
        }

        /// <summary>
        /// Reads the two sizes back from column 8. A Tag stored by SetCellValue's last branch holds
        /// {file − program, program + run step}, so in that case lFileSize receives the difference
        /// and lProgramMemorySize the sum.
        /// </summary>
        internal static void GetCellValue ( TreeGridNode node, out UInt64 lFileSize, out UInt64 lProgramMemorySize )
        {
            UInt64[] pvalue;

            lFileSize = 0;    // ファイルサイズ 
            lProgramMemorySize = 0;     // プログラムメモリサイズ

            // The Tag is read as a two-element UInt64 array, which is what SetCellValue stores.
            if ( null != node.Cells[8].Tag ) {
                pvalue = ( UInt64[] )node.Cells[8].Tag;
                lFileSize = pvalue[0];    // ファイルサイズ 
                lProgramMemorySize = pvalue[1];     // プログラムメモリサイズ
                return;
            }

            Int64 tmpValue = 0;
            // Without a Tag, the displayed text is parsed as Int64 and used as the file size, with
            // program memory left at 0. Text that fails to parse, such as "-", leaves both outputs
            // at 0.
            if ( Int64.TryParse ( ( string )node.Cells[8].Value, out tmpValue ) ) {
                lFileSize = ( UInt64 )tmpValue;  // ファイルサイズ 
                lProgramMemorySize = 0; // プログラムメモリサイズ
            }
        }

        /// <summary>
        /// Stores {lFileSize, lProgramMemorySize} in column 8's Tag first, then picks the display
        /// text. The hardware support value is only queried when both sizes are non-zero.
        /// </summary>
        internal static void SetCellValue ( TreeGridNode node, UInt64 lFileSize,
                                            UInt64 lProgramMemorySize, UInt64 lRunStep, bool bDisp = false )
        {
            UInt64[] tagvalue = {lFileSize, lProgramMemorySize};
            node.Cells[8].Tag = tagvalue;

            // When at least one size is zero, the non-zero one is shown, or "0" if both are. For
            // example, (1024, 0) shows "1024" and (0, 512) shows "512".
            if ( ( 0 == lProgramMemorySize ) &&
                 ( 0 == lFileSize ) ) {
                node.Cells[8].Value = lFileSize.ToString ();          // ファイルサイズ 
                return;
            }
            else if ( ( 0 == lProgramMemorySize ) &&
                 ( 0 < lFileSize ) ) {
                node.Cells[8].Value = lFileSize.ToString ();          // ファイルサイズ 
                return;
            }
            else if ( ( 0 < lProgramMemorySize ) &&
                      ( 0 == lFileSize ) ) {
                node.Cells[8].Value = lProgramMemorySize.ToString ();         // プログラムメモリサイズ
                return;
            }
            IHWInfoProvider hwinfo;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<IHWInfoProvider>(out hwinfo);

            // The support value for (1UL, 26300UL) selects the format when both sizes are
            // non-zero.
            int type = hwinfo.GetSupportInfo(1UL, 26300UL);
            if ( 1 == type ) {
                // With support value 1 and bDisp true, the text is the file size followed by
                // (program − 18) / 2 and a localized suffix. For example, file 2000 and program
                // 118 give "2000 (50…)".
                if ( false == bDisp ) {
                    node.Cells[8].Value = lFileSize.ToString ();          // ファイルサイズ 
                }
                else {
                    node.Cells[8].Value = string.Format ( "{0} ({1}{2})", lFileSize, ( lProgramMemorySize - 18 ) / 2, PLCDataOperationMessage.Instance.GetString ( GXW3StringID.STRID_GXW3_0002_000505 ) );
                }
            }
            else if ( ( 4 == type ) || ( 5 == type ) ) {
                    node.Cells[8].Value = lFileSize.ToString ();          // ファイルサイズ 
            }
            else {
                // Other support values show "(program + run)/(file − program)" with a suffix and
                // replace the Tag to match. For example, file 1000, program 300 and run 0 give
                // "300/700…" and a Tag of {700, 300}.
                node.Cells[8].Value = string.Format ( "{0}/{1}{2}", ( lProgramMemorySize + lRunStep ), ( lFileSize - lProgramMemorySize ), PLCDataOperationMessage.Instance.GetString ( GXW3StringID.STRID_GXW3_0002_000511 ) );
                UInt64[] tagvalue2 = { lFileSize - lProgramMemorySize, lProgramMemorySize + lRunStep };
                node.Cells[8].Tag = tagvalue2;
            }
            return;
        }

        /// <summary>
        /// Updates FileData.programMemorySize through the ref parameter, only for the six file
        /// types listed below; entries of other types are left unchanged.
        /// </summary>
        internal static void SetProgramMemorySize ( ReadPLCFileData FileTreeData,
                                                    List<ReadPLCFileData> PLCDataOnProgramMemory,
                                                    ref FileTreeItemData FileData )
        {
            IHWInfoProvider hwinfo;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<IHWInfoProvider>(out hwinfo);
            int type = hwinfo.GetSupportInfo(1UL, 26300UL);

            if ((FileTreeData.usFileType == 0x5) || (FileTreeData.usFileType == 0x10) ||
                (FileTreeData.usFileType == 0x24) || (FileTreeData.usFileType == 0x30) ||
                (FileTreeData.usFileType == 0x31) || (FileTreeData.usFileType == 0x32)) {
                // With support value 1, the step size of the file itself is used and the program
                // memory list is not consulted.
                if (1 == type) {
                    FileData.programMemorySize = FileTreeData.lStepSize;
                    return;
                }

                // Otherwise the program memory list is searched for entries with the same name and
                // file type. With no match, FileData keeps whatever values it already had.
                foreach (ReadPLCFileData PLCFileData in PLCDataOnProgramMemory) {
                    if (FileTreeData.szFileName.Equals(PLCFileData.szFileName) &&
                        FileTreeData.usFileType.Equals(PLCFileData.usFileType)) {
                        // Support values 4 and 5 take the last matching entry's size and zero
                        // FileData.size. Other values add every match to the existing total; for
                        // example, matches of 100 and 200 on a starting value of 0 give 300.
                        if ( ( 4 == type ) || ( 5 == type ) ) {
                            FileData.programMemorySize = PLCFileData.lFileSize;
                            FileData.size = 0;
                        }
                        else {
                            FileData.programMemorySize += PLCFileData.lFileSize;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs func with args on the control's UI thread and returns the delegate's return value,
        /// which is null for a void delegate. The call is wrapped in a trace scope labelled with
        /// the method name.
        /// </summary>
        internal Object CallMethodInvoke(Delegate func, params Object[] args) {
            using (GXTraceIO trace = GXTrace<TracePLCDialong>.TraceIO(
                    ()=>{
                        return string.Format("CallMethodInvoke({0},...)", func.Method.Name);
                    },
                    null)) {
                Object ret = null;
                // The lambda captures ret itself rather than its current value, so the trace sees
                // the result assigned further down.
                GXTraceIO.SetResult(trace, ()=>ret);
                // From another thread, Invoke blocks until the UI thread has run the delegate. On
                // the UI thread, DynamicInvoke calls it directly with the same argument array.
                if (this.InvokeRequired) {
                    ret = this.Invoke(func, args);
                } else {
                    ret = func.DynamicInvoke(args);
                }
                return ret;    
            }
        }

        public DataGridViewCheckBoxCell CreateItemCheckBox(bool bChk = false)
        {
            // The checkbox starts with the bool bChk as its value and is left editable so the user
            // can toggle it.
            DataGridViewCheckBoxCell cell = new DataGridViewCheckBoxCell();

            cell.Value = bChk;
            cell.ReadOnly = false;
            cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Mono's check box cell takes no Popup style (it throws); there it keeps Flat.
            cell.FlatStyle = Type.GetType("Mono.Runtime") == null ? FlatStyle.Popup : FlatStyle.Flat;

            return cell;
        }

        public DataGridViewDisableButtonCell CreateItemButton()
        {
            // The cell type is DataGridViewDisableButtonCell, and this factory always returns one
            // with Enabled set to true.
            DataGridViewDisableButtonCell cell = new DataGridViewDisableButtonCell();

            // With UseColumnTextForButtonValue set, the grid shows the column's text rather than
            // this Value (set first: Mono's cell reads its column's text on the set, and a new
            // cell has no column yet).
            cell.Value = m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_0002_000005);    // "詳細"
            cell.UseColumnTextForButtonValue = true;
            cell.ReadOnly = false ;
            cell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The grey background marks the detail button apart from the light-blue group rows it
            // often sits on.
            cell.Style.BackColor = Color.LightGray;
            cell.Enabled = true;
            return cell;
        }

        /// <summary>
        /// チェックボックスへ、引数で指定されたパラメータの書込みフラグを設定する
        /// </summary>
        /// <param name="selectTreeList">書込み対象にするパラメータ情報</param>
        public virtual void SetSelectedList(List<PLCDataOpeCheckData> selectTreeList)
        {
            // The base class ignores the list and returns; a derived tab page can override this to
            // apply the flags.
            return;
        }

        /// <summary>
        /// チェックボックス選択済みの情報を取得し、セルに反映させる
        /// </summary>
        public virtual void SetSelectedList()
        {
            // The base class does nothing here; a derived tab page can override it.
            return;
        }

        /// <summary>
        /// 書込み時に使用するのコレクションデータをセットする
        /// </summary>
        public virtual void SetPLCWriteCollapseList()
        {
            // The base class does nothing here; a derived tab page can override it.
            return;
        }

        /// <summary>
        /// シンボリック情報ファイル書込みモードか取得する
        /// </summary>
        /// <returns>true:ファイル書込みモード　false:ファイル書込みモードでない</returns>
        public virtual bool IsSymbolicInfoWriteMode()
        {
            // The base class always reports false; a derived tab page can override this.
            return false;
        }

        /// <summary>
        /// キーロックスイッチの状態をチェックし、SDメモリカードの取付有無及び
        /// リードオンリ設定の可否をチェックする
        /// </summary>
        /// <param name="stPcReadWriteItemDataList">対象のPCReadWriteItemDataList</param>
        /// <param name="eMode">Mode</param>
        /// <returns></returns>
        public virtual uint CheckSDMemoryCard(PcReadWriteItemDataList stPcReadWriteItemDataList, Mode eMode)
        {
            // The result stays NORMAL_COMPLETION unless a checked item is on drive 2, so an empty
            // list or one with nothing checked on that drive skips the card query entirely.
            uint iResult = (uint)Result.NORMAL_COMPLETION;
            bool bCheckMemoryCard = false;
            bool bLockSwitch = false;
            bool bReadOnly = false;

            bool bInstalled_Read = false;
            bool bInstalled_Write = false;

            // The loop stops at the first checked drive 2 item, since one such item is enough to
            // require the card check.
            for (int iIndex = 0; iIndex < stPcReadWriteItemDataList.ItemDataList.Count; iIndex++)
            {
                if ((true == stPcReadWriteItemDataList.ItemDataList[iIndex].Cheked)
                   && (2 == stPcReadWriteItemDataList.ItemDataList[iIndex].DriveNo))
                {
                    bCheckMemoryCard = true;
                    break;
                }
            }

            if (true == bCheckMemoryCard)
            {
                // SDメモリカードの取付、リードオンリ状態の取得
                m_pcReadWriteCtrl.CheckMemCardInstall(out bInstalled_Read, out bInstalled_Write ,out bLockSwitch, out bReadOnly);

                // A lock error is reported when the lock switch state is false or the card is not
                // installed for reading. This check runs in every mode.
                if (false == bLockSwitch || false == bInstalled_Read)
                {
                    iResult = (uint)Result.ERR_GX_MEMCARD_CHECK_LOCK;
                }

                // Only once the lock check passes, the Read, Delete, UserDataWrite and
                // UserDataDelete modes fail with ERR_GX_MEMCARD_CHECK_INS when the card reports
                // installed for writing. Other modes pass at this point.
                if (iResult == (uint)Result.NORMAL_COMPLETION)
                {
                    if (Mode.Read == eMode
                        || Mode.Delete == eMode
                        || Mode.UserDataWrite == eMode
                        || Mode.UserDataDelete == eMode)
                    {
                        if (true == bInstalled_Write)
                        {
                            iResult = (uint)Result.ERR_GX_MEMCARD_CHECK_INS;
                        }
                    }
                }
            }
            return iResult;
        }

        /// <summary>
        /// ツリーを再描画する（プログラム追加書込み）
        /// 
        /// PLCの状態となるエラーコードは修正モード系とPSWエラー系を除いて、
        /// ツリーを再描画するのでここでは対象以外となるエラーコードだけを判定する。
        /// 
        /// </summary>
        /// <param name="ErrorCode">エラーコード</param>
        /// <returns>true:ツリーを再描画する false:ツリーを再描画しない</returns>
        protected bool IsNeedTreeRefForCPUError(uint ErrorCode)
        {
            // Codes from 0x010A4300 up to but not including 0x010A4330, plus the single code
            // 0x010A4202, return false. Every other code returns true. For example, 0x010A432F
            // gives false and 0x010A4330 gives true.
            bool result = true;
            // 以下のエラーの場合はツリーの再描画しない
            if ( ( 0x010A4300u     			<= ErrorCode  ) &&
                 ( 0x010A4330u				> ErrorCode  ))
            {
                result = false;
            }
            else if ( 0x010A4202u			== ErrorCode )
            {
                result = false;
            }
            return result;
        }

        public void CreateWriteProgramTree(bool bSafety, TreeGridNode ProjectNode,List<FileTreeItemData> list, int iDetailButton )
        {
            // With bSafety set, CreateWriteSafetyChildTree is given both the safety and standard
            // program kinds. Otherwise CreateWriteChildTree gets the standard kind with a trailing
            // true. Both use the program caption string.
            if(true == bSafety)
            {
                CreateWriteSafetyChildTree(
                    TreeItemKind.ProgramFolder,
                    TreeItemKind.SafetyProgram,
                    TreeItemKind.Program,
                    m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_0002_000047),
                    ProjectNode,
                    list,
                    iDetailButton);
            }
            else
            {
                CreateWriteChildTree(
                    TreeItemKind.ProgramFolder,
                    TreeItemKind.Program,
                    m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_0002_000047),
                    ProjectNode,
                    list,
                    iDetailButton,
                    true);
            }
        }

        public void CreateReadProgramTree(bool bSafety, TreeGridNode ProjectNode,List<FileTreeItemData> list, int iDetailButton)
        {
            // The safety path passes SafetyProgram twice along with Program. The standard path
            // goes through CreateReadChildTree with a ProgramFolder group, so its
            // ProgramDetailSetting pass runs on the resulting group.
            if (true == bSafety)
            {
                CreateReadSafetyChildTree(
                    TreeItemKind.ProgramFolder,
                    TreeItemKind.SafetyProgram,
                    TreeItemKind.SafetyProgram,
                    TreeItemKind.Program,
                    m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_0002_000047),
                    ProjectNode,
                    list,
                    iDetailButton);
            }
            else
            {
                CreateReadChildTree(
                    TreeItemKind.ProgramFolder,
                    TreeItemKind.Program,
                    m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_0002_000047),
                    ProjectNode,
                    list,
                    iDetailButton);
            }
        }

        /// <summary>
        /// PLC⇒パソコン,PLC⇒メモリーカードのフォルダ、グローバルラベルリストを作る--
        /// </summary>
        /// <param name="bSafety">セーフティツリーを作成するか</param>
        /// <param name="ProjectNode">ノード</param>
        /// <param name="list">作成する元になるリスト</param>
        /// <param name="iDetailButton">詳細ボタンの押下</param>
        public void CreateReadGlobalTree(bool bSafety, TreeGridNode ProjectNode, List<FileTreeItemData> list, int iDetailButton)
        {
            // The safety path passes the safety and safety common global label kinds plus the
            // standard kind. The standard path uses CreateReadChildTree, where a GlobalLabelFolder
            // group gets no ProgramDetailSetting pass.
            if (true == bSafety)
            {
                CreateReadSafetyChildTree(
                    TreeItemKind.GlobalLabelFolder,
                    TreeItemKind.SafetyGlobalLabel,
                    TreeItemKind.SafetyCommonGlobalLabel,
                    TreeItemKind.GlobalLabel,
                    m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_0002_000046),
                    ProjectNode,
                    list,
                    iDetailButton);
            }
            else
            {
                CreateReadChildTree(
                    TreeItemKind.GlobalLabelFolder,
                    TreeItemKind.GlobalLabel,
                    m_pcReadWriteCtrl.GetString(GXW3StringID.STRID_GXW3_0002_000046),
                    ProjectNode,
                    list,
                    iDetailButton);
            }
        }
    }
}
