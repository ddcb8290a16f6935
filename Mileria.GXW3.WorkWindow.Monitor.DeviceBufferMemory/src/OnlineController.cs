//---------------------------------------------------------------------------
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl;
//---------------------------------------------------------------------------
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory
{
    //---------------------------------------------------------------------------
    public partial class OnlineController : MemoryController, IDisposable
    {
        /// <summary>State変化のイベント</summary>
        public event EventHandler Changed = delegate { };
        //---------------------------------------------------------------------------
        private bool m_bDisposed = false;
        /// <summary>
        /// Stays true for the whole of Dispose, so the IsMonitor setter does not raise Changed
        /// while StopMonitor runs during teardown.
        /// </summary>
        private bool m_bDisposing = false;
        /// <summary>
        /// The ID property reads its Id. Dispose(true) disconnects m_slotId from it, but only when
        /// this field is non-null and the slot id is nonzero.
        /// </summary>
        private IDevBuffMonitor m_deviceMemoryIF;
        /// <summary>
        /// The grid column that InputString and CanInputString treat specially under the BitWord
        /// display. The Japanese comments call it the eighth digit from the left of the word.
        /// </summary>
        static readonly int BitWordMonitorValueColumn = 18;

        /// <summary>
        /// Reads straight through m_deviceMemoryIF, with no null check here.
        /// </summary>
        public ulong ID { get { return m_deviceMemoryIF.Id; } }
        /// <summary>
        /// The program id used for specified-program monitoring. StartSpecifiedProgramMonitor sets
        /// it from the monitor status and resets it to 0 when no program can be monitored or when
        /// block registration fails; 0 is the value the code tests for "no program".
        /// </summary>
        public int iProgramID = 0;

        //---------------------------------------------------------------------------
        public OnlineController()
        {
           
        }

        /// <summary>
        /// The finalizer passes false, so Dispose stops monitoring and calls the base class, but
        /// leaves the interface slot and the four element slots connected. It also leaves
        /// m_bDisposed unset.
        /// </summary>
        ~OnlineController()
        {
            this.Dispose(false);
        }
        /// <summary>
        /// The order of steps matters. StopMonitor returns early once m_bDisposed is true, so it
        /// must run before the flag is set. The flag is set only on the disposing path, so a later
        /// Dispose(true) after a finalizer-style call still disconnects the slots.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            m_bDisposing = true;
            //二重に破棄しないようにしてみた
            if (!m_bDisposed)
            {
                // This runs while m_bDisposed is still false, so StopMonitor can reach the
                // adapter. If monitoring is already off, it returns at its first guard.
                StopMonitor();
                if (disposing)
                {
                    // m_slotId is unsigned, so 0 < m_slotId simply means a slot id has been
                    // assigned (nonzero).
                    if (this.m_deviceMemoryIF != null && 0 < this.m_slotId)
                    {
                        this.m_deviceMemoryIF.Disconnect(this.m_slotId);
                    }

                    // Dispose(true) disconnects each of the four ElementSlotItem fields here.
                    m_deviceMemoryEditorSlot.Disconnect();
                    m_programFileUpdatedSlot.Disconnect();
                    m_optionUpdatedSlot.Disconnect();
                    m_monitorUpdatedSlot.Disconnect();
                    // Set only after every disconnect has run, so a second Dispose(true) skips
                    // StopMonitor and the disconnects.
                    m_bDisposed = true;
                }
            }
            // Reached on every call, including repeat calls where m_bDisposed is already true, so
            // base.Dispose can run more than once.
            base.Dispose(disposing);
            // Cleared last, after base.Dispose, so any IsMonitor change made during the whole
            // teardown stays silent.
            m_bDisposing = false;
        }

        /// <summary>
        /// Ends any edit in progress on the active pane before the base class saves, so a
        /// half-typed cell is not left out of the saved editor info. With no active pane it goes
        /// straight to the base save.
        /// </summary>
        public override bool SaveMemoryEditorInfo()
        {
            MemoryPaneControl c = ActivePaneControl;
            if (c != null)
            {
                c.EndEdit();
            }
            return base.SaveMemoryEditorInfo();
        }

        /// <summary>
        /// Builds one watch registration per row from eventRowStart to eventRowEnd, inclusive, in
        /// column iEventCol, and hands the whole list to ModifyValue in one call. A rejected row
        /// shows a message and returns, so nothing in the batch is registered. If eventRowEnd is
        /// less than eventRowStart, ModifyValue receives an empty list.
        /// </summary>
        public void InputString(int eventRowStart, int eventRowEnd,
            int iEventCol, int iTopRow, bool isDirectChange)
        {
            // Passes only eventRowStart, so only the first row of the range is checked for
            // editability. The check also returns false whenever monitoring is off.
            if (!CanInputString(eventRowStart, iEventCol, iTopRow))
            {
                return;
            }

            // The device info of the active pane applies to every row in the loop and to the TC
            // source kind chosen after it.
            OnlinePaneControl c = ActiveOnlinePaneControl;
            DeviceInfo info = c.GetDeviceInfo();
            // For a safety device, TryToTestMode(0) must succeed; otherwise the input is dropped
            // without a message.
            if (info.IsSafetyDevice && !this.OnlineDataAdapter.TryToTestMode(0))
            {
                return;
            }

            List<ST_AUTO_REGIST_INFO> stRegistList = new List<ST_AUTO_REGIST_INFO>();

            for (int row = eventRowStart; row <= eventRowEnd; row++)
            {
                DeviceMemoryData data = c.CreateMemoryData(row, iEventCol);
                // When the cell's device is wider than one bit, it is rebuilt with CreateDevie for
                // the same cell before its number is checked.
                if (1 < data.Device.BitWidth)
                {
                    data.Device = c.CreateDevie(row, iEventCol);
                }
                // dispCount is the number of points shown. For a bit device, info.Count is divided
                // by 16 with integer division, so a Count of 64 gives 4 and a Count of 20 gives 1.
                int dispCount = info.Count;
                if (1 == info.Device.BitWidth)
                {//BIT系
                    // Integer division drops any remainder, so a partly shown last group of 16
                    // does not count.
                    dispCount = dispCount / 16; // 表示個数 / 16
                }

                //表示範囲外のデバイスは選択不可
                if ((ulong)(dispCount + info.StartNo) <= data.Device.NoSet.DevNo)
                {
                    // Rejects device numbers at or past StartNo + dispCount. With StartNo 100 and
                    // dispCount 4, numbers 100 to 103 pass and 104 or above are rejected. The
                    // whole batch is abandoned at the first such row.
                    MessageBox.Show(OnlineDataAdapter.GetString(GXW3StringID.IDS_POINT_GT_HEADER_DEVICE_RANGE),
                        OnlineDataAdapter.GetString(StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // ビットデバイスは1点2列表示のポイント選択不可
                if (!info.IsTCDevice && !info.IsBitIndex && 1 < info.Device.BitWidth && 0 != data.Device.NoSet.BitNo)
                {                   
                    // Applies to multi-bit devices that are neither TC nor bit-indexed: a cell
                    // pointing at a nonzero bit number cannot be registered, and the whole batch
                    // is abandoned.
                    MessageBox.Show(OnlineDataAdapter.GetString(GXW3StringID.IDS_POINT_GT_HEADER_DEVICE_RANGE),
                        OnlineDataAdapter.GetString(StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
 
                ST_AUTO_REGIST_INFO stRegist = new ST_AUTO_REGIST_INFO();
                stRegist.DataKind = WatchDataKind.DEVICE;
                // Each registration is tied to ProgramRefIFId, the program reference held by this
                // controller.
                stRegist.ElementID = ProgramRefIFId;
                stRegist.DataName = OnlineDataAdapter.GetDeviceString(data.Device);
                // pos becomes the index just after the first backslash in the device string, or 0
                // when there is none. Any K prefix below is inserted there. For a backslash at
                // index 3, pos is 4.
                stRegist.BodyElementID = 0;

                Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData dispType;
                // The display type is read once per row for the pane, even though it does not
                // change between rows.
                OnlineDataAdapter.GetDisplayType(c.PaneNo, out dispType);
                int pos = stRegist.DataName.IndexOf("\\");
                pos = (pos < 0) ? 0 : pos + 1;

                //DisplayTypeDataのDataTypeによって登録DataTypeを指定
                if (Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DataType16Bit == dispType.DataType)
                {
                    stRegist.iDispDataType = 4;
                }
                else if (Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DataType32Bit == dispType.DataType)
                {
                    stRegist.iDispDataType = 5;
                }
                else if (Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DataType32Real == dispType.DataType)
                {
                    stRegist.iDispDataType = 6;
                }
                else if (Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DataTypeU16Bit == dispType.DataType)
                {
                    stRegist.iDispDataType = 2;
                }
                else if (Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DataTypeU32Bit == dispType.DataType)
                {
                    stRegist.iDispDataType = 3;
                }
                else if (Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DataType64Real == dispType.DataType)
                {
                    stRegist.iDispDataType = 7;
                }

                //DisplayTypeのDispTypeによってWatchInfoのデバイス名を調整
                if (Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DispTypeBitWord == dispType.DispType)
                {
                    //ワード左8桁目はBitWord切り替えで使われる
                    if ((BitWordMonitorValueColumn == iEventCol) && (Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindBit == info.DeviceKind))
                    {
                        if (Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DataType16Bit == dispType.DataType
                            || Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DataTypeU16Bit == dispType.DataType)
                        {
                            stRegist.DataName = stRegist.DataName.Insert(pos, "K4");
                        }
                        else if (Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DataType32Bit == dispType.DataType
                            || Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DataTypeU32Bit == dispType.DataType
                            || Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DataType32Real == dispType.DataType)
                        {
                            stRegist.DataName = stRegist.DataName.Insert(pos, "K8");
                        }
                    }
                }
                else if (Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DispTypeBits == dispType.DispType)
                {
                    //ビット表示はK1接頭語をつけて通知する
                    if (Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindBit == info.DeviceKind)
                    {
                        stRegist.DataName = stRegist.DataName.Insert(pos, "K1");
                    }
                    //ワード表示でビット表示に変わっている場合は、小数点以下があればトリミングする
                    else if (Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindWord == info.DeviceKind)
                    {
                        int pos_discard = stRegist.DataName.IndexOf("."); //小数点以下を捨てるための、小数点の位置
                        if (0 <= pos_discard)
                        {
                            stRegist.DataName = stRegist.DataName.Remove(pos_discard); //小数点以下をトリミング
                        }
                    }
                }
                else if (Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DispTypeWord == dispType.DispType)
                {
                    //ワード左8桁目はビット表示に切り替えることがあるため、Word切り替え時でも4ワード指定する
                    if (Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindBit == info.DeviceKind)
                    {
                        stRegist.DataName = stRegist.DataName.Insert(pos, "K4");
                    }
                }

                //登録リストに追加
                stRegistList.Add(stRegist);
            }

            // TCデバイスの場合は列に応じたデータ種別で登録する
            int nSrcKind = 0;
            if (info.IsTCDevice)
            {
                if (1 == iEventCol)
                {
                    nSrcKind = 1;
                }
                else
                {
                    nSrcKind = 3;
                }
            }
   
            // 値監視への登録
            OnlineDataAdapter.ModifyValue(stRegistList, nSrcKind);
        }
 
        /// <summary>
        /// Starts from a base rule and lets later rules override it, so the order decides the
        /// result. First, a memory column outside the header is editable. Next, Bits display blocks
        /// some columns, and TC devices block columns 2 and 3. Last, the BitWord value column may
        /// re-enable editing, overriding those earlier falses. iTopRow of -1 or less means plain
        /// input; a value of 0 or more means a point-selection change.
        /// </summary>
        public bool CanInputString(int iEventRow, int iEventCol, int iTopRow)
        {
            // With monitoring off, nothing is editable; InputString relies on this check for its
            // early return.
            if (!IsMonitor)
            {
                return false;
            }

            bool result = false;

            OnlinePaneControl c = ActiveOnlinePaneControl;
            //常に編集不可は送信時エラーになることがあるので、ここに機能を移動する
            if (c.IsMemoryCol2(iEventCol) && !c.IsHeaderRow(iEventRow))
            {
                result = true;
            }

            Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData dispType;
            OnlineDataAdapter.GetDisplayType(c.PaneNo, out dispType);
            // The columns blocked under Bits display are those where (iEventCol - 1) % 5 == 0,
            // i.e. columns 1, 6, 11, 16 and so on. BitWordMonitorValueColumn (18) gives 17 % 5 =
            // 2, so it is not blocked.
            if (Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DispTypeBits == dispType.DispType)
            {
                //ビット表示は2列目以外は編集不可
                if ((iEventCol - 1) % 5 == 0)
                {
                    result = false;
                }
            }

            //8ビット、32ビットは編集不可
            if (c.GetDeviceInfo().IsTCDevice)
            {
                // For TC devices, columns 2 and 3 are turned off after the base rule. Only the
                // BitWord rule below can turn them back on, and it looks at column 18 only.
                if (2 == iEventCol || 3 == iEventCol)
                {
                    result = false;
                }
            }
            //ワード左8桁目は16/32bit表示の時だけ編集可
            if (Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DispTypeBitWord == dispType.DispType
                && (BitWordMonitorValueColumn == iEventCol) && !c.IsHeaderRow(iEventRow))
            {
                if (Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DataType16Bit == dispType.DataType
                    || Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DataTypeU16Bit == dispType.DataType)
                {
                    result = true;
                }
                else if (Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DataType32Bit == dispType.DataType
                    || Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DataTypeU32Bit == dispType.DataType
                    || Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DataType32Real == dispType.DataType)
                {
                    // On a selection change, a 32-bit value spans two rows. Starting at iTopRow
                    // 10, rows 10, 12 and 14 are enabled, and row 11 keeps whatever earlier rules
                    // decided, because nothing here sets it to false.
                    if (-1 < iTopRow) //ポイント選択変更のとき
                    {
                        //2行おきダブルクリックで編集OK
                        if (0 == (iEventRow - iTopRow) % 2)
                        {
                            result = true;
                        }
                    }
                    else //入力時のとき
                    {
                        result = true;
                    }
                }
                else if (Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DataType64Bit == dispType.DataType
                    || Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DataTypeU64Bit == dispType.DataType
                    || Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DataType64Real == dispType.DataType)
                {
                    // 64-bit values span four rows: with iTopRow 10, rows 10, 14 and 18 are
                    // enabled. Other rows keep the earlier result.
                    if (-1 < iTopRow) //ポイント選択変更のとき
                    {
                        //4行おきダブルクリックで編集OK
                        if (0 == (iEventRow - iTopRow) % 4)
                        {
                            result = true;
                        }
                    }
                    else //入力時のとき
                    {
                        result = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// When a program file element is renamed, the device comment name is renamed in every
        /// memory pane from args["oldName"] to the element's new name. The base filter then runs,
        /// and its result is returned. Other signals go straight to the base filter.
        /// </summary>
        protected bool OnUpdateDeviceFilter(IElement e, SignalArgs args)
        {
            if (null != args && args.ContainsKey("RenameElement")
                && Entity.Managed.Base.ProjectInfo.Project.Types.ProgramFile == e.Type)
            {
                foreach (MemoryPaneControl paneControl in MemoryPaneControlList)
                {
                    OnlineDataAdapter.RenameDeviceCommentName(paneControl.PaneNo,
                        args["oldName"], e.Name);
                }
            }

            return base.OnUpdateDeviceFilter(e, args);
        }

        #region 内部処理向け
        /// <summary>
        /// A direct cast: a null active pane gives null, and an active pane of any other
        /// MemoryPaneControl type throws InvalidCastException.
        /// </summary>
        protected OnlinePaneControl ActiveOnlinePaneControl
        {
            get
            {
                return (OnlinePaneControl)ActivePaneControl;
            }
        }

        #endregion

        /// <summary>
        /// The base class applies the 16-bit data type first, and the check runs afterwards.
        /// IsStartMonitor is passed as isMessage, so the warning appears only while monitoring or
        /// restarting. ReStartMonitor does nothing when monitoring is off.
        /// </summary>
        public override void DataType16Bit()
        {
            base.DataType16Bit();
            // CanDataType16Bit looks only at the device, not at the data type just chosen, so a
            // double-word device that is not bit-indexed stops monitoring here.
            if (!CanDataType16Bit(IsStartMonitor))
            {
                //デバイス初期値データ/ビッグ32ビットに切り換えられた場合は、監視を停止する
                StopMonitor();
            }
            else
            {
                //常時監視中の項目表示変更があった場合は、監視に登録する
                ReStartMonitor();
            }
        }

        /// <summary>
        /// Same flow as DataType16Bit, for the unsigned 16-bit data type.
        /// </summary>
        public override void DataTypeU16Bit()
        {
            base.DataTypeU16Bit();
            if (!CanDataType16Bit(IsStartMonitor))
            {
                //デバイス初期値データ/ビッグ32ビットに切り換えられた場合は、監視を停止する
                StopMonitor();
            }
            else
            {
                //常時監視中の項目表示変更があった場合は、監視に登録する
                ReStartMonitor();
            }
        }

        /// <summary>
        /// デバイス初期値デバイス/ビッグ32ビットデバイスの場合は、16bit表示ができないようにする
        /// </summary>
        /// <param name="isMessage">メッセージを表示するかどうか</param>
        /// <returns>変更可かどうか</returns>
        public bool CanDataType16Bit(bool isMessage = true)
        {
            // ret stays false and is returned only from the blocking branch; every other path
            // returns true.
            bool ret = false;

            MemoryPaneControl c = ActivePaneControl;
            // With no active pane there is nothing to restrict, so the change is allowed.
            if (null == c)
                return true;

            Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData dispType;
            OnlineDataAdapter.GetDisplayType(c.PaneNo, out dispType);

            //デバイス初期値データ/ビッグ32ビットの場合
            DeviceInfo info = c.GetDeviceInfo();
            // Blocked case: a double-word device that is not bit-indexed, is wider than one bit
            // and is not a TC device. Any other device may use 16-bit display.
            if ((Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindDoubleWord == info.DeviceKind)
                        && (!info.IsBitIndex && 1 < info.Device.BitWidth)
                        && (!info.IsTCDevice))
            {
                if (isMessage)
                {
                    // メッセージ
                    MessageBox.Show(OnlineDataAdapter.GetString(GXW3StringID.IDS_MONITOR_NOT_DEVICE_DEFAULT_16BIT),
                            OnlineDataAdapter.GetString(StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return ret;
            }

            return true;
        }

        /// <summary>
        /// The base class switches the display first; the check then decides between stopping
        /// monitoring and restarting it.
        /// </summary>
        public override void DispTypeSingleBit()
        {
            base.DispTypeSingleBit();
            if (!CanDispTypeSingleBit(IsStartMonitor))
            {
                //デバイス初期値データ/ビッグ32ビット/BIT指定に切り換えられた場合は、監視を停止する
                StopMonitor();
            }
            else
            {
                //DataTypeの変更はOnlyMemoryControllerで行ってる
                ReStartMonitor();
            }
        }

        /// <summary>
        /// Same flow as DispTypeSingleBit, guarded by CanDispTypeBitWord instead.
        /// </summary>
        public override void DispTypeBitWord()
        {
            base.DispTypeBitWord();
            if (!CanDispTypeBitWord(IsStartMonitor))
            {
                //ビッグ32ビットに切り換えられた場合は、監視を停止する
                StopMonitor();
            }
            else
            {
                //DataTypeの変更はOnlyMemoryControllerで行ってる
                ReStartMonitor();
            }
        }

        /// <summary>
        /// No check is made for Bits display. Monitoring is restarted only if it is already
        /// running.
        /// </summary>
        public override void DispTypeBits()
        {
            base.DispTypeBits();
            //常時監視中の項目表示変更があった場合は、監視に登録する
            ReStartMonitor();
        }

        /// <summary>
        /// Same as DispTypeBits, for Word display.
        /// </summary>
        public override void DispTypeWord()
        {
            base.DispTypeWord();
            //常時監視中の項目表示変更があった場合は、監視に登録する
            ReStartMonitor();
        }

        /// <summary>
        /// デバイス初期値データ/ビッグ32ビットの場合は、一点表示ができないようにする
        /// </summary>
        /// <param name="isMessage">メッセージを表示するかどうか</param>
        /// <returns>変更可かどうか</returns>
        public bool CanDispTypeSingleBit(bool isMessage = true)
        {
            // ret stays false and is returned only when one of the three blocking checks matches.
            bool ret = false;

            MemoryPaneControl c = ActivePaneControl;
            if (null == c)
                return true;

            Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData dispType;
            OnlineDataAdapter.GetDisplayType(c.PaneNo, out dispType);

            DeviceInfo info = c.GetDeviceInfo();

            //現在のDispTypeが１点表示の場合
            if ((Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DispTypeSingleBit == dispType.DispType)
                        && (!info.IsBitIndex && 1 < info.Device.BitWidth) //デバイス初期値データなど
                        && !info.IsTCDevice)
            {
                if (isMessage)
                {
                    // メッセージ
                    MessageBox.Show(OnlineDataAdapter.GetString(GXW3StringID.IDS_MONITOR_1POINT_NOT_AVAILABLE),
                            OnlineDataAdapter.GetString(StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return ret;
            }
                
            //現在のDispTypeがBIT/WORDの場合
            if ((Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindDoubleWord == info.DeviceKind)
                        && (Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DispTypeBitWord == dispType.DispType)
                        && (!info.IsBitIndex && 1 < info.Device.BitWidth) //デバイス初期値データなど
                        && (!info.IsTCDevice))
            {
                if (isMessage)
                {
                    // メッセージ
                    MessageBox.Show(OnlineDataAdapter.GetString(GXW3StringID.IDS_BITWORDMON_NOT_DEVICE_DEFAULT_16BIT),
                            OnlineDataAdapter.GetString(StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return ret;
            }

            // Third check: a double-word device with a 16- or unsigned 16-bit data type, which
            // reports the same message as CanDataType16Bit.
            if (Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindDoubleWord == info.DeviceKind)
            {
                //現在のDataTypeが16ビットの場合
                if ((Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DataType16Bit == dispType.DataType)
                    || (Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData.DataTypeU16Bit == dispType.DataType))
                {
                    if ((!info.IsBitIndex && 1 < info.Device.BitWidth) //デバイス初期値データなど
                        && (!info.IsTCDevice))
                    {
                        if (isMessage)
                        {
                            // メッセージ
                            MessageBox.Show(OnlineDataAdapter.GetString(GXW3StringID.IDS_MONITOR_NOT_DEVICE_DEFAULT_16BIT),
                                    OnlineDataAdapter.GetString(StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        return ret;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// ビッグ32ビットの場合は、BIT/WORDに切り換えできないようにする
        /// </summary>
        /// <param name="isMessage">メッセージを表示するかどうか</param>
        /// <returns>変更可かどうか</returns>
        public bool CanDispTypeBitWord(bool isMessage = true)
        {
            bool ret = false;

            MemoryPaneControl c = ActivePaneControl;
            if (null == c)
                return true;

            Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData dispType;
            OnlineDataAdapter.GetDisplayType(c.PaneNo, out dispType);

            DeviceInfo info = c.GetDeviceInfo();

            //現在のDataTypeがビッグ32ビットの場合
            if ((Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind.DeviceKindDoubleWord == info.DeviceKind)
                        && (!info.IsBitIndex && 1 < info.Device.BitWidth) //デバイス初期値データなど
                        && (!info.IsTCDevice))
            {
                if (isMessage)
                {
                    // メッセージ
                    MessageBox.Show(OnlineDataAdapter.GetString(GXW3StringID.IDS_BITWORDMON_NOT_DEVICE_DEFAULT_16BIT),
                            OnlineDataAdapter.GetString(StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return ret;
            }
            return true;
        }

        /// <summary>
        /// Records the monitor size before the dialog. A dialog change the single-bit check rejects
        /// stops monitoring. Otherwise monitoring restarts only when the size grows: 32 to 64
        /// restarts, while 64 to 32 keeps the larger registration.
        /// </summary>
        public override void ShowDisplayTypeDialog()
        {
            //既に登録されているレコード数
            int oldReccnt = ActiveOnlinePaneControl.GetMonitorSize();

            ActivePaneControl.ShowDisplayTypeDialog();

            if (!CanDispTypeSingleBit(IsStartMonitor))
            {
                //デバイス初期値デバイス/ビッグ32ビット/BIT指定に切り換えられた場合は、監視を停止する
                StopMonitor();
            }
            else
            {
                //監視点数が変わったときは、監視登録を変更する
                if (oldReccnt < ActiveOnlinePaneControl.GetMonitorSize())
                    ReStartMonitor();
            }
        }

        #region Event Handlers

        /// <summary>
        /// Handles two kinds of monitor status signal and always returns true. A start/stop change
        /// applies only when the args carry this adapter's Id as a key; the value "1" means start,
        /// and any other value means stop.
        /// </summary>
        protected bool OnUpdateMonitorStatus(IElement e, SignalArgs args)
        {
            //監視開始/停止
            if (args.ContainsKey(IMonitorStatusEventKeyValues.CHANGE_MONITOR_STATUS))
            {
                if (args.ContainsKey(OnlineDataAdapter.Id.ToString()))
                {
                    bool monitorFlg = ("1" == args[OnlineDataAdapter.Id.ToString()]);

                    // This check runs after the args have been read, so a signal for this adapter
                    // is simply ignored when no pane is active.
                    if (null == ActiveOnlinePaneControl) //アクティブでなければ実行しない
                        return true;
                    if (monitorFlg)
                    {
                        ActiveOnlinePaneControl.StartMonitor();
                        // Starting clears the pending start request that StartMonitor raised.
                        IsMonitorStatusStartRequest = false;
                        OnlineDataAdapter.SetShowSpecifiedPrgMontiorMsg(true); //ここでのTrueはモニター開始時
                    }
                    else
                    {
                        ActiveOnlinePaneControl.StopMonitor();
                        // After stopping, the pane's memory data is refreshed so the grid no
                        // longer shows the monitored values.
                        ActiveOnlinePaneControl.RefreshMemoryData();
                        // The stop message setting is changed only while a restart is in progress.
                        if (IsRestartMonitor)
                        {
                            OnlineDataAdapter.SetShowSpecifiedPrgMontiorMsg(false); //ここでのfalseはモニター停止
                        }
                    }
                } 
            }
            //監視値表示
            else if (args.ContainsKey(IMonitorStatusEventKeyValues.UPDATE_MONITOR_VALUE))
            {
                // A value update runs UpdateWindow, which also re-checks the specified-program
                // state, and then clears the pending start request.
                UpdateWindow();
                IsMonitorStatusStartRequest = false;
            }

            return true;
        }
        #endregion

        #region State
        /// <summary>
        /// Backing field for IsMonitor. Only the property setter should write it, so that Changed
        /// is raised.
        /// </summary>
        private bool _isMonitor;
        public bool IsMonitor
        {
            get
            {
                return _isMonitor;
            }
            set
            {
                // Changed is raised on every set, even when the value does not change. Any
                // exception thrown by a handler is swallowed, so the new value always stays in
                // effect.
                _isMonitor = value;
                try
                {
                    if (!m_bDisposing)
                    {   // Disposing中は実行しない
                        Changed(this, new EventArgs());
                    }
                }
                catch (System.Exception)
                {

                }
            }
        }

        /// <summary>
        /// モニタ再起動中
        /// 
        /// 再起動処理実行中に通知された場合の抑止用
        /// </summary>
        public bool IsRestartMonitor { get; set; }
        /// <summary>
        /// 監視停止からの監視開始制御依頼を行っている状態
        /// </summary>
        public bool IsMonitorStatusStartRequest { get; set; }

        /// <summary>
        /// True while monitoring or while a restart is in progress. The display switch methods pass
        /// it as isMessage, so warnings appear only in those states.
        /// </summary>
        public bool IsStartMonitor
        {
            get
            {
                return (IsMonitor || IsRestartMonitor);                
            }
        }
        /// <summary>
        /// 現在監視中なら、新しく表示される点数が1以上増えているかどうか。
        /// 監視登録点数を直した場合の監視開始に使う。
        /// </summary>
        public bool IsResizeMonitor
        {
            // With monitoring off this is false. Otherwise it is true whenever the pane's current
            // monitor size differs from the size recorded at start, whether it has grown or
            // shrunk.
            get
            {
                if (!IsMonitor)
                    return false;

                return (ActiveOnlinePaneControl.GetMonitorSize() != m_MonitorSize);
            }
        }
        /// <summary>
        /// The point count passed to the adapter at the last StartMonitor; IsResizeMonitor compares
        /// against it.
        /// </summary>
        protected int m_MonitorSize;

        /// <summary>対応するPrograFileのID</summary>
        public ulong ProgramRefIFId { get; set; }
        /// <summary>
        /// Connection id for m_deviceMemoryIF. Dispose disconnects it only when it is nonzero.
        /// </summary>
        private ulong m_slotId;
        #endregion

        #region スロット
        /// <summary>
        /// Dispose(true) disconnects each of these four slots. Dispose(false) leaves them
        /// connected.
        /// </summary>
        ElementSlotItem m_deviceMemoryEditorSlot = new ElementSlotItem();
        ElementSlotItem m_programFileUpdatedSlot = new ElementSlotItem();
        ElementSlotItem m_optionUpdatedSlot = new ElementSlotItem();
        ElementSlotItem m_monitorUpdatedSlot = new ElementSlotItem();
        #endregion

        /// <summary>メモリーデータアダプタの取得</summary>
        public OnlineDataAdapter OnlineDataAdapter { get { return (OnlineDataAdapter)DataAdapter; } }

        /// <summary>
        ///  指定プログラム監視中
        /// </summary>
        public bool m_bSpecified_ProgramMonitor { get; set; }
        /// <summary>
        /// 現在、監視設定できるプログラム名(PrgMon画面に表示するプログラム名、接頭語付き)
        ///     固定デバイスエリア設定中のプログラムの指定有無状態には依存しない。
        /// </summary>
        public string szSpecified_ProgramName = "";
		/// <summary>
		/// Set to true on every successful StartMonitor; no code here sets it back to false.
		/// </summary>
		private bool _isFirstMonitorFlag;

        public bool IsFirstMonitorFlag
        {
            get
            {
                return _isFirstMonitorFlag;
            }
            set
            {
                _isFirstMonitorFlag = value;
            }
        }

		protected enum DwordOption
		{
			/// <summary>確認メッセージON</summary>
			MESSAGE_ON = 0,
			/// <summary>確認メッセージOFF</summary>
			MESSAGE_OFF = 1,
		}

        /// <summary>
        /// 監視開始
        /// </summary>
        /// <param name="bSetAlreadyForcedOnOffChecked">強制ON/OFFデバイス設定済みリストに追加するかを制御するフラグ</param>
        public void StartMonitor(bool bSetAlreadyForcedOnOffChecked = false)
        {
            if (IsMonitor)
                return;

            if (m_bDisposed)
            {
                return;
            }

            if (null == ActiveOnlinePaneControl)
            {
                return;
            }

            // The device name starts at the pane's top device. For a local device it gets a
            // program number prefix from GetLocalDeviceMonitorName.
            string szDeviceName = ActiveOnlinePaneControl.CreateTopDeviceName();
            GetLocalDeviceMonitorName(ActiveOnlinePaneControl.GetDeviceInfo().IsLocal, ref szDeviceName);

            // Recorded here so that IsResizeMonitor and ShowDisplayTypeDialog can later compare
            // against it.
            m_MonitorSize = ActiveOnlinePaneControl.GetMonitorSize();
            bool bTCDevice = ActiveOnlinePaneControl.IsTCDevice;

            // This null check comes after the name and size are built, so only the adapter calls
            // below are protected by it.
            if (OnlineDataAdapter == null)
                return;

            //RUN書込み時の監視中断フラグを抑止する
            OnlineDataAdapter.EraseStopMonitorAtRunWrite();
            //強制ON/OFF設定済みデバイスリストに登録する処理を監視点数を増やすために上書きする時は登録しない
            if (bSetAlreadyForcedOnOffChecked)
                OnlineDataAdapter.SetAlreadyForcedOnOffChecked();

            // On success the monitor flags are raised before the specified-program setup. If that
            // setup fails, the adapter is stopped and the flags are lowered again, leaving the
            // same state as a failed start.
            if (OnlineDataAdapter.StartMonitor(szDeviceName, m_MonitorSize, bTCDevice))
            {
                IsMonitor = true;

                OnlineDataAdapter.MonitorStatusStart();
                IsMonitorStatusStartRequest = true;
                IsFirstMonitorFlag = true;

                // 指定プログラム監視
                if (!StartSpecifiedProgramMonitor())
                {
                    // プログラム指定の設定が失敗した場合

                    OnlineDataAdapter.StopMonitor();
                    IsMonitor = false;
                    OnlineDataAdapter.MonitorStatusStop();
                    ActiveOnlinePaneControl.ApplyMonitorButtion();
                    return;
                }
            }
            else
            {
                IsMonitor = false;
                OnlineDataAdapter.MonitorStatusStop();
            }
            // Reached on both the success path and the adapter failure path, so the pane's monitor
            // button always reflects the final IsMonitor value.
            ActiveOnlinePaneControl.ApplyMonitorButtion();
        }

        /// <summary>
        /// 指定プログラムの監視開始。
        /// </summary>
        /// <returns>指定したプログラム登録処理に成功した場合はTrue</returns>
        private bool StartSpecifiedProgramMonitor()
        {
            // Filled by the monitor status with the program file name for specified-program
            // monitoring. An empty string means no program can be monitored.
            string strPrgFileN2 = "";
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IMonitorStatus monitorStatus = (IMonitorStatus)
                    entityProvider.FindRoot("SystemInfo").FindFirstDescendant(Entity.Managed.Base.SystemInfo.Types.MonitorStatus);

                //プログラム監視用のファイル名を設定
                monitorStatus.GetPrgFileForSpecifiedPrgMon(ref strPrgFileN2);
                // Returns true when no program is available, after clearing any specified-program
                // state left from an earlier run. Monitoring then continues without a specified
                // program.
                if ("" != strPrgFileN2)
                {
                    iProgramID = monitorStatus.GetProgramIdForPrgMonitor();
                }
                else
                {
                    // 監視設定できなかったら、JUMP 1 や Prg関数(cc)ブロック切替方式を使用しない状態に戻る
                    if ("" != szSpecified_ProgramName)
                    {
                        OnlineDataAdapter.SetProgramIDBlock(0, 0);
                        m_bSpecified_ProgramMonitor = false;
                        iProgramID = 0;
                        szSpecified_ProgramName = "";
                        ActiveOnlinePaneControl.ApplyMonitorButtion();
                    }
                    return true;
                }
            }

            // If the id is 0, block registration is skipped and the method returns true.
            if (0 != iProgramID)
            {
                int iBlockNo = 0;
                // The returned block number must be nonzero and equal iProgramID before the
                // program is bound.
                bool ret = OnlineDataAdapter.ProgramMonitorRegistBlock(4097, "", ref iBlockNo);

                if (ret)
                {
                    if ((0 != iBlockNo) && (iBlockNo == iProgramID))
                    {
                        uint unPrgNo;
                        // If GetProgramNo fails, or the block number does not match, the method
                        // still returns true and leaves the specified-program state as it was.
                        if (GetProgramNo(out unPrgNo, strPrgFileN2)) // プログラム番号を取得
                        {
                            if (!OnlineDataAdapter.SetProgramIDBlock(iProgramID, (int)unPrgNo))
                            {
                                // On this failure path iProgramID and the specified-program fields
                                // are not reset, unlike the registration failure branch below.
                                return false;
                            }
                            szSpecified_ProgramName = strPrgFileN2;
                            m_bSpecified_ProgramMonitor = true;
                            ActiveOnlinePaneControl.ApplyMonitorButtion();
                        }
                    }
                }
                else
                {//失敗 
                    // A failed block registration clears the specified-program state and returns
                    // false. StartMonitor and UpdateWindow then stop monitoring.
                    iProgramID = 0;
                    szSpecified_ProgramName = "";
                    m_bSpecified_ProgramMonitor = false;
                    ActiveOnlinePaneControl.ApplyMonitorButtion();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Does nothing when not monitoring, after disposal, or with no active pane. Otherwise it
        /// stops the adapter first and then lowers IsMonitor, which raises Changed.
        /// </summary>
        public void StopMonitor()
        {
            if (!IsMonitor)
                return;
            if (m_bDisposed)
            {
                return;
            }
            if (null == ActiveOnlinePaneControl)
            {
                return;
            }

            OnlineDataAdapter.StopMonitor();
            IsMonitor = false;
            OnlineDataAdapter.MonitorStatusStop();
            ActiveOnlinePaneControl.ApplyMonitorButtion();
        }

        /// <summary>
        /// Same guards and order as StopMonitor, but it calls MonitorStatusAllStop instead of
        /// MonitorStatusStop and also stops offline monitor logging.
        /// </summary>
        public void StopAllMonitor()
        {
            if (!IsMonitor)
                return;
            if (m_bDisposed)
            {
                return;
            }
            if (null == ActiveOnlinePaneControl)
            {
                return;
            }

            OnlineDataAdapter.StopMonitor();
            IsMonitor = false;
            OnlineDataAdapter.MonitorStatusAllStop();
            // オフ監視履歴記録中ならば、停止する。
            OnlineDataAdapter.StopOffMonLogging();
            ActiveOnlinePaneControl.ApplyMonitorButtion();
        }

        /// <summary>
        /// Does nothing when monitoring is off. Otherwise it stops and starts again, so
        /// StartMonitor records the current size and device name.
        /// </summary>
        public void ReStartMonitor()
        {
            if (!IsMonitor)
            {
                return;
            }

            //モニター再起動
            StopMonitor();
            StartMonitor(false);
        }

        /// <summary>
        /// Each value update re-runs StartSpecifiedProgramMonitor. If that fails, monitoring is
        /// stopped, but the pane is still updated after it.
        /// </summary>
        public void UpdateWindow()
        {
            if (null != this.ActiveOnlinePaneControl)
            {
                if (!StartSpecifiedProgramMonitor())
                {
                    // プログラム指定の設定が失敗した場合

                    OnlineDataAdapter.StopMonitor();
                    IsMonitor = false;
                    OnlineDataAdapter.MonitorStatusStop();
                    ActiveOnlinePaneControl.ApplyMonitorButtion();
                }
                this.ActiveOnlinePaneControl.UpdateWindow();
            }
        }

        /// <summary>
        /// プログラム作成チェック
        /// </summary>
        /// <returns>プログラム作成済みならtrue</returns>
        public bool CheckProgramRef()
        {
            // Returns true, meaning no problem, when there is no pane, no device info or a non-TC
            // device, and also when the program element cannot be found.
            OnlinePaneControl c = ActiveOnlinePaneControl;
            if (null == c)
                return true;

            DeviceInfo deviceInfo = ActivePaneControl.GetDeviceInfo();
            if (null == deviceInfo)
                return true;

            // TCデバイスでない場合はチェックを行わない
            if (!deviceInfo.IsTCDevice)
                return true;

            IPou programFile = null; // プログラム参照
            using (EntityProvider provider = new EntityProvider())
            {
                programFile = (IPou)provider.FindElement(ProgramRefIFId);
            }

           // Fails only when the referenced program is found and not compiled. The message is
           // shown unless the adapter reports that monitoring was stopped by a RUN write.
           if (null != programFile && !((ICompilableData)programFile).CompiledFlag)
            {
                if (OnlineDataAdapter.IsStopMonitorAtRunWrite())
                {
                    return false;
                }
                else
                {

                    MessageBox.Show(OnlineDataAdapter.GetString(GXW3StringID.IDS_MONITOR_COMPITE_ERROR),
                        OnlineDataAdapter.GetString(StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Every path returns true. The only effect is a message for a TC device when
        /// ProgramRefIFId is 0 and monitoring was not stopped by a RUN write.
        /// </summary>
        public bool CheckMonitorTCDevice()
        {
            OnlinePaneControl c = ActiveOnlinePaneControl;
            if (null == c)
                return true;

            DeviceInfo deviceInfo = ActivePaneControl.GetDeviceInfo();
            if (null == deviceInfo)
                return true;

            // TCデバイスでない場合はチェックを行わない
            if (!deviceInfo.IsTCDevice)
                return true;

            // RUN書込み時モニター終了中は表示しない
            if (OnlineDataAdapter.IsStopMonitorAtRunWrite())
                return true;

            if (0 == ProgramRefIFId)
            {
                MessageBox.Show(OnlineDataAdapter.GetString(GXW3StringID.IDS_MONITOR_INVALID_VCD_AREA_SETTINGS_ERROR),
                              OnlineDataAdapter.GetString(StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return true;
        }

        /// <summary>
        /// For a local device, returns false if no program is referenced, the element cannot be
        /// found, it has no parent, or its name differs from szProgramName. The error message is
        /// shown once for any of these cases.
        /// </summary>
        public bool CheckMonitorLocalDevice(string szProgramName)
        {
            OnlinePaneControl c = ActiveOnlinePaneControl;
            if (null == c)
                return true;

            DeviceInfo deviceInfo = ActivePaneControl.GetDeviceInfo();
            if (null == deviceInfo)
                return true;

            // V&Pプロジェクトのプログラム指定されたローカル共通デバイスでない場合はチェックを行わない
            if (!deviceInfo.IsLocal)
                return true;

            bool bRet = true;
            if (0 == ProgramRefIFId)
            {
                bRet = false;
            }
            else
            {
                // プログラムファイルを取得
                using (EntityProvider provider = new EntityProvider())
                {
                    IElement IF = provider.FindElement(ProgramRefIFId);
                    if (IF != null)
                    {
                        if (IF.Parent == null)
                        {
                            // 親なしなので削除されている
                            bRet = false;
                        }
                        else
                        {
                            if (szProgramName != IF.Name)
                            {
                                // ローカルデバイスに対応するプログラムでなくなっている
                                bRet = false;
                            }
                        }
                    }
                    else
                    {
                        // 対象プログラムファイルがないので削除されている
                        bRet = false;
                    }
                }
            }
            if (!bRet)
            {
                MessageBox.Show(OnlineDataAdapter.GetString(GXW3StringID.IDS_ERROR_INVALID_PROGRAM),
                              OnlineDataAdapter.GetString(StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return bRet;
        }

        /// <summary>
        /// プログラム指定のローカルデバイスの場合は、プログラムNo*アドレスで監視登録する
        /// </summary>
        /// <param name="isLocal">ローカル共通デバイスかどうか</param>
        /// <param name="deviceName">デバイス名</param>
        public void GetLocalDeviceMonitorName(bool isLocal, ref string deviceName)
        {
            // The name is left unchanged for non-local devices, for an unset ProgramRefIFId, and
            // when GetProgramNo fails. Otherwise the program number and a tab go in front: program
            // number 3 and name N give "3\tN".
            if ((!isLocal) || (0 == ProgramRefIFId))
                return;

            uint unPrgNo = 0;
            if (GetProgramNo(out unPrgNo, "")) // プログラム番号を取得
            {
                string strPrgNo = unPrgNo.ToString() + "\t";
                deviceName = (strPrgNo + deviceName);
            }
        }

        public string GetTopDeviceName()
        {
            // Dereferences the active pane directly, so there must be an active online pane.
            return ActiveOnlinePaneControl.CreateTopDeviceName();
        }
        
        /// <summary>
        /// Returns null when there is no active pane; otherwise it returns the adapter's display
        /// type for that pane.
        /// </summary>
        public DisplayTypeData GetActiveDisplayTypeData()
        {
            MemoryPaneControl c = ActivePaneControl;
            if (null == c)
                return null;
            DisplayTypeData dispData;
            OnlineDataAdapter.GetDisplayType(c.PaneNo, out dispData);
            return dispData;
        }

        /// <summary>
        /// オフラインデバイス監視中かを返す
        /// </summary>
        /// <returns>オフラインデバイス監視中：true</returns>
        public bool IsOfflineMonitoring()
        {
            // The offline monitor controller comes from the service provider. If none is provided,
            // offline monitoring is reported as off.
            IOffMonController offMonController;
            new ServiceProvider().ProvideService(out offMonController);
            if(null == offMonController)
                return false;

            return offMonController.IsOfflineMonitoring();
        }
    }
}
