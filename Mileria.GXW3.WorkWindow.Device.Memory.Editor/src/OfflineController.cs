/*
 * Drives the offline device-memory editor's commands against the active pane, reading and writing
 * cell values through the OfflineDataAdapter. Each command first checks that there is an
 * ActivePaneControl and returns early if there is none. It then takes the current cell or
 * selection from the pane, builds a DeviceMemoryData for it, and either hands that to a dialog or
 * edits it in place and writes it back with SetValue. Element signals for renames and
 * device-initial-value range changes are routed through OnUpdateDeviceFilter before falling back
 * to the base handler. Dispose disconnects the device-memory connection and every slot field once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.WorkWindow.Device.Memory.InputText;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    public partial class OfflineController : MemoryController
    {
        /// <summary>
        /// Set only on a disposing call, so a later explicit Dispose still disconnects after a
        /// finalizer pass.
        /// </summary>
        private bool m_bDisposed = false;

        private IDeviceMemory m_deviceMemoryIF = null;

        /// <summary>
        /// Zero means no connection was made, and Dispose only calls Disconnect on the interface
        /// when this is nonzero.
        /// </summary>
        private ulong m_slotId = 0;

        /// <summary>
        /// Slot items that Dispose disconnects together, so any handler attached through them stops
        /// receiving signals after disposal.
        /// </summary>
        private ElementSlotItem m_deviceMemoryEditorSlot = new ElementSlotItem();
        private ElementSlotItem m_deviceInitialValueCreateSlot = new ElementSlotItem();
        private ElementSlotItem m_deviceInitialValueDeletedSlot = new ElementSlotItem();
        private ElementSlotItem m_deviceInitialValueUpdatedSlot = new ElementSlotItem();
        private ElementSlotItem m_programFileUpdatedSlot = new ElementSlotItem();
        private ElementSlotItem m_optionUpdatedSlot = new ElementSlotItem();
        private ElementSlotItem m_multiCommentSettingUpdatedSlot = new ElementSlotItem();

        public ulong ID
        {
            get
            {
                return m_deviceMemoryIF.Id;
            }
        }

        /// <summary>
        /// DataAdapter is always cast to OfflineDataAdapter here, so the adapter passed to the base
        /// must be that type.
        /// </summary>
        public OfflineDataAdapter OfflineDataAdapter { get { return (OfflineDataAdapter)DataAdapter; } }

        public OfflineController()
            : base()
        {
        }

        /// <summary>
        /// Builds an adapter bound to the same element id as the controller.
        /// </summary>
        public OfflineController(ulong id)
            : this(id, new OfflineDataAdapter(id))
        {
        }

        ~OfflineController()
        {
            // The finalizer passes false, so only the base disposal runs and no managed
            // disconnects are attempted.
            Dispose(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (!m_bDisposed)
            {
                if (disposing)
                {
                    if (m_deviceMemoryIF != null && 0 < m_slotId)
                    {
                        m_deviceMemoryIF.Disconnect(m_slotId);
                    }

                    m_deviceMemoryEditorSlot.Disconnect();
                    m_deviceInitialValueCreateSlot.Disconnect();
                    m_deviceInitialValueDeletedSlot.Disconnect();
                    m_deviceInitialValueUpdatedSlot.Disconnect();
                    m_programFileUpdatedSlot.Disconnect();
                    m_optionUpdatedSlot.Disconnect();
                    m_multiCommentSettingUpdatedSlot.Disconnect();

                    m_bDisposed = true;
                }
            }
            base.Dispose(disposing);
        }

        #region デバイス初期値設定ダイアログ処理

        /// <summary>
        /// デバイス初期値設定ダイアログを表示するかを判定します。
        /// </summary>
        /// <returns>デバイス初期値設定ダイアログを表示する場合は true、それ以外の場合は false。</returns>
        public bool IsShowDeviceInitialValueDialog()
        {
            // An id of zero means the active pane has no device initial value to show.
            return 0 != GetDeviceInitialValueId();
        }

        /// <summary>
        /// デバイス初期値設定ダイアログで表示するデバイス初期値IDを取得します。
        /// </summary>
        /// <returns>ID。</returns>
        public ulong GetDeviceInitialValueId()
        {
            return OfflineDataAdapter.GetDeviceInitialValueId(ActivePaneNo);
        }

        /// <summary>
        /// デバイス初期値名を設定します
        /// </summary>
        /// <param name="paneNo">ペインNo</param>
        /// <param name="filterItem">フィルタアイテム</param>
        /// <returns>成功:true 失敗:false</returns>
        public bool SetDeviceInitialValue(int paneNo, DeviceFilterItem filterItem)
        {
            // Only the filter item's Name is stored, and the adapter's result is returned as this
            // method's success flag.
            return OfflineDataAdapter.SetDeviceInitialValueName(paneNo, filterItem.Name);
        }

        #endregion

        #region エディタ情報保存処理

        /// <summary>
        /// エディタ情報を保存します。
        /// </summary>
        /// <returns>成功:true 失敗:false</returns>
        public override bool SaveMemoryEditorInfo()
        {
            MemoryPaneControl paneControl = ActivePaneControl;
            if (paneControl != null)
            {
                // Commits any cell still being edited so that the value in the grid is included in
                // what the base saves.
                paneControl.EndEdit();
            }

            return base.SaveMemoryEditorInfo();
        }


        #endregion

        /// <summary>
        /// '文字列入力'ダイアログを表示する
        /// </summary>
        public void InputString()
        {
            // Returns silently when the display type or pane forbids string input, so callers need
            // not check first.
            if (!CanInputString())
            {
                return;
            }

            MemoryPaneControl paneControl = ActivePaneControl;
            if (paneControl == null)
            {
                return;
            }

            // 入力対象のデータ情報を取得
            DeviceMemoryData memoryData = paneControl.CreateMemoryData(paneControl.GetCurrentRow(), paneControl.GetCurrentCol());

            DeviceInfo deviceInfo = paneControl.GetDeviceInfo();

            // The using block disposes the dialog after the modal ShowDialog returns.
            using (InputTextDialog dialog = new InputTextDialog())
            {
                dialog.InitializeSetting(OfflineDataAdapter, memoryData, deviceInfo, paneControl);
                dialog.ShowDialog();
            }
        }

        public string GetEditableString()
        {
            MemoryPaneControl paneControl = ActivePaneControl;
            if (paneControl == null)
            {
                return string.Empty;
            }

            // 入力対象のデータ情報を取得
            DeviceMemoryData memoryData = paneControl.CreateMemoryData(paneControl.GetCurrentRow(), paneControl.GetCurrentCol());
            // Pre-sizes only the list's capacity to MemSize words; GetValue is expected to fill
            // the contents.
            memoryData.MemData = new List<ushort>((int)memoryData.MemSize);
            OfflineDataAdapter.GetValue(memoryData);
            // The second argument asks the converter for text in its editable form rather than
            // display form.
            return ActivePaneControl.Converter.MemoryDataToText(memoryData, true);
        }

        public bool CanInputString()
        {
            MemoryPaneControl ctrl = ActivePaneControl;
            if (ctrl == null)
            {
                return false;
            }

            DisplayTypeData displayType;
            OfflineDataAdapter.GetDisplayType(ctrl.PaneNo, out displayType);

            // In the bit-style display types, a memory column holds individual bits, so text input
            // is refused there, whatever the pane reports.
            if (displayType.DispType == DisplayTypeData.DispTypeSingleBit ||
                    displayType.DispType == DisplayTypeData.DispTypeBits ||
                    displayType.DispType == DisplayTypeData.DispTypeBitWord)
            {

                if (ctrl.IsMemoryCol)
                {
                    return false;
                }
            }
            return ctrl.CanInputString();
        }

        #region Fill関連

        public bool CanFill()
        {
            if (ActivePaneControl == null)
            {
                return false;
            }
            return ActivePaneControl.CanFill();
        }

        public void Fill()
        {
            MemoryPaneControl paneControl = ActivePaneControl;
            if (paneControl == null)
            {
                return;
            }

            DeviceInfo startDevice = null;
            DeviceInfo endDevice = null;
            // Passing true asks for the start and end devices of the current selection; both are
            // handed to the dialog as the fill range.
            paneControl.GetSelectedDevice(true, out startDevice, out endDevice);

            using (FillDialog dialog = new FillDialog())
            {
                // The dialog receives this controller so that it can perform the fill through it.
                dialog.InitializeSetting(this, ActivePaneControl.Converter, startDevice, endDevice);
                dialog.ShowDialog();
            }
        }

        #endregion

        /// <summary>
        /// Handles element-changed signals. On a rename, panes holding the old name follow the new
        /// one: device-initial-value elements update the initial-value name, and elements derived
        /// from ProgramFile update the device comment name. A DevInitRangeList change returns
        /// OnUpdateMemoryData's result directly without reaching the base; a rename still falls
        /// through to the base.
        /// </summary>
        protected bool OnUpdateDeviceFilter(IElement e, SignalArgs args)
        {
            if (args != null)
            {
                if (args.ContainsKey("RenameElement"))
                {
                    using (EntityProvider provider = new EntityProvider())
                    {
                        if (ProjectInfo.Project.Types.DeviceInitialValue == e.Type)
                        {
                            foreach (MemoryPaneControl ctrl in MemoryPaneControlList)
                            {
                                OfflineDataAdapter.RenameDeviceInitialValueName(ctrl.PaneNo, args["oldName"], e.Name);
                            }
                        }
                        else if (provider.IsDerived(e.Type, ProjectInfo.Project.Types.ProgramFile))
                        {
                            foreach (MemoryPaneControl ctrl in MemoryPaneControlList)
                            {
                                OfflineDataAdapter.RenameDeviceCommentName(ctrl.PaneNo, args["oldName"], e.Name);
                            }
                        }
                    }
                }
                else if (args.ContainsKey("DevInitRangeList"))
                {
                    return OnUpdateMemoryData(e, args);
                }
            }

            return base.OnUpdateDeviceFilter(e, args);
        }

        #region 右クリックメニュー　ビット反転

        /// <summary>
        /// ビット反転 実行可能判定
        /// </summary>
        /// <returns></returns>
        public bool CanBitInverse()
        {
            if (ActivePaneControl == null)
            {
                return false;
            }
            return ActivePaneControl.CanBitInverse();
        }

        public void CellBitInverse()
        {
            MemoryPaneControl paneControl = ActivePaneControl;
            if (paneControl == null)
            {
                return;
            }

            // Get DisplayType Information
            DisplayTypeData displayType;
            OfflineDataAdapter.GetDisplayType(paneControl.PaneNo, out displayType);
            paneControl.GetDeviceInfo();

            // 入力対象のデータ情報を取得
            DeviceMemoryData memoryData = paneControl.CreateMemoryData(paneControl.GetCurrentRow(), paneControl.GetCurrentCol());

            // The single cell is wrapped in a list because SetValue writes a batch.
            List<DeviceMemoryData> cellData = null;

            cellData = new List<DeviceMemoryData>();

            // Reads the cell's current word so that only one bit changes when it is written back.
            OfflineDataAdapter.GetValue(memoryData);

            cellData.Add(memoryData);

            // pos is the 1-based bit index within the 16-bit word.
            int pos = 0;

            if (DisplayTypeData.DispTypeBitWord == displayType.DispType)
            {
                // Treats row and column as 1-based: ln counts the bits in the earlier rows, and
                // cln is the zero-based column.
                long ln = paneControl.GetColCount() * (paneControl.GetCurrentRow() - 1);
                int cln = paneControl.GetCurrentCol() - 1;

                if (DisplayTypeData.BitOrderTypeF0 == displayType.BitOrderType)
                {
                    // F0 bit order mirrors the column, e.g. with 16 columns, column 3 (cln 2)
                    // becomes cln 13.
                    cln = paneControl.GetColCount() - cln - 1;
                }

                // Example with 16 columns, row 2, column 3 and offset 0: (16 + 2) % 16 = 2, so pos
                // is 3 after the increment; with F0 order it is (16 + 13) % 16 + 1 = 14.
                pos = (int)((ln + cln + paneControl.Converter.Mapper.DisplayOffset) % 16);
                pos++;
            }
            else if (DisplayTypeData.DispTypeSingleBit == displayType.DispType)
            {
                // Each row is one bit in this display, e.g. row 18 gives (17 % 16) + 1 = 2.
                pos = paneControl.GetCurrentRow() - 1;
                pos %= 16;
                pos++;
            }


            // Flips bit pos-1 of the first word, e.g. value 5 with pos 3 toggles bit 2 (mask 4)
            // and gives 1.
            memoryData.MemData[0] = (ushort)inverse(memoryData.MemData[0], pos);


            // Writes the edited cell back as an Input-type change.
            OfflineDataAdapter.SetValue(cellData, ProjectInfo.Project.SetValueType.Input, true);
        }

        /// <summary>
        /// 下位ビットの値を反転する関数
        /// </summary>
        /// <param name="x">元の値</param>
        /// <param name="pos">下位ビットから数えた反転する範囲</param>
        /// <returns>反転後の値</returns>
        private uint inverse(uint x, int pos)
        {
            // count_bits(uint.MaxValue) is 32, so the shift is (pos % 32) - 1, which is 0..15 for
            // pos 1..16. Example: x = 0x0005, pos = 3 gives 1 << 2 = 4 and a result of 1.
            int d = 1;
            int count = count_bits(uint.MaxValue);
            return (uint)(d << ((pos % count) - 1)) ^ x;
        }

        /// <summary>
        /// ビット列中の 1 のビット数を数える
        /// </summary>
        /// <param name="x">型質が不明な任意のビット列 (1byteあるいは4byte)</param>
        /// <returns>型質中の1の数</returns>
        private int count_bits(uint x)
        {
            // Counts set bits by testing the low bit and shifting right until the value is zero,
            // so the loop runs at most 32 times, e.g. 0xB (1011) gives 3.
            int count = 0;
            while (x != 0)
            {
                if (1 == (x & 1)) ++count;
                x >>= 1;
            }
            return count;
        }


        #endregion
        public bool IsGridEditing()
        {
            MemoryPaneControl ctl = ActivePaneControl;
            // False when there is no active pane, otherwise the pane's own editing state.
            return ctl != null && ctl.IsEditing;
        }
    }
}
