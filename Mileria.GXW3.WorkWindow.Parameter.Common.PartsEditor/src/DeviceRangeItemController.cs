/*
 * Holds the rows of a device range settings screen and manages loading, checking, writing back and
 * usage totals for one parameter element. After GetDeviceInfoData and Initialize,
 * BuildItemInfoArray reads the row list, creates the row objects and loads capacity, file
 * register, local device, write-protect and latch values into fields and rows. Latch ranges are
 * kept apart from the rows, with their own modified flag, undo data and dialogs. The single-value
 * checks and CheckAllEditValue write edits under a save point that is restored afterwards, while
 * RegistNodeEdittingValue writes them for real. PatternType.Pattern 1 and item IDs 6109 and 6111
 * change which rows, latch codes and limits apply.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common.SimpleSetting.DeviceLabel;
using System.Drawing.Printing;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// デバイスレンジのコントローラ
    /// </summary>
    public class DeviceRangeItemController : List<DevRangeItemInfo>
    {
        //--------------------------------
        // メンバ変数
        //--------------------------------
        private UInt64 m_llElementID = 0;
        /// <summary>
        /// The element ID and this block name together address the rows' nodes. Every row, entity
        /// connection and save point in this class uses this pair, except the file register ones,
        /// which use m_szFileRegElementName. Both are set only by Initialize, so Initialize must
        /// run before BuildItemInfoArray or any check.
        /// </summary>
        private string m_szChildElementName = "";
        /// <summary>
        /// One checker serves the whole controller. It is connected in Initialize.
        /// CheckInputString, CheckPasteString, CheckEditValue and CheckAllEditValue clear its
        /// results first, so errors from one of these calls are not carried into the next.
        /// CheckOnlyAllEditValue and the public RegistNodeEdittingValue work on the checker passed
        /// to them instead.
        /// </summary>
        private CheckerAccessor m_CheckerAccessor;
        /// <summary>
        /// Value returned by the InputType getter. Each range row keeps its own copy, set when the
        /// property is assigned.
        /// </summary>
        private bool m_bInputType = false;
        /// <summary>
        /// SRAM capacity as stored in its node, in the node's own unit. GetCapacity(1) turns it
        /// into bytes. It is set to 0 when the SRAM node is unassigned, and RegistSRAMCapacityNode
        /// writes it back only when a node exists.
        /// </summary>
        private UInt32 m_dwSRAMCapacity = 0;
        /// <summary>
        /// Current file register mode. The value 2 is the one the latch code tests for: only in
        /// mode 2 does the file register row in CollectEdittingDeviceRange get points, and only
        /// then does a capacity change lead to a code 40 latch range.
        /// </summary>
        private UInt32 m_dwFileRegisterMode = 0;
        /// <summary>
        /// The three *Reg fields are snapshots of mode, validity and capacity, taken in
        /// LoadFileRegisterData and after each latch update in UpdateLatchRangeFromFregFile. That
        /// method compares the live values against them to decide whether anything changed since
        /// the last latch adjustment.
        /// </summary>
        private UInt32 m_dwFileRegisterModeReg = 0;
        /// <summary>
        /// When this flag becomes false, UpdateFileRegCapacityValidity forces the held capacity to
        /// 0, and a validity change in mode 2 turns into a request to remove the code 40 latch
        /// range.
        /// </summary>
        private Boolean m_bFileRegisterCapacityValidity = false;
        private Boolean m_bFileRegisterCapacityValidityReg = false;
        /// <summary>
        /// File register capacity. It is the point count of the file register row in
        /// CollectEdittingDeviceRange and of any code 40 latch range added by
        /// UpdateLatchRangeFromFregFileCapacity.
        /// </summary>
        private UInt32 m_dwFileRegisterCapacity = 0;
        private UInt32 m_dwFileRegisterCapacityReg = 0;
        /// <summary>
        /// Device area capacity. Outside pattern 1 the combined device total in row 10 is flagged
        /// in column 2 when it is larger than this value, read through GetCapacity(2).
        /// </summary>
        private UInt32 m_dwDeviceCapacity = 0;
        /// <summary>
        /// The label, latch label and file store capacities are carried only: LoadMemoryCapaData
        /// reads them, their event handlers change them and RegistMemoryCapacityNode writes them
        /// back. No total or check in this class reads them.
        /// </summary>
        private UInt32 m_dwLabelCapacity = 0;
        private UInt32 m_dwLatchLabelCapacity = 0;
        private UInt32 m_dwFileStoreCapacity = 0;
        /// <summary>
        /// Pattern 1 area values. LoadDeviceAreaCapaData reads them from fixed nodes, their event
        /// handlers change them only in pattern 1, RegistDeviceAreaCapacityNode writes them back
        /// and UpdateDeviceAreaItem copies several into type 7 rows. A battery option of 1 lets
        /// codes 39 and 48 stay in the saved latch ranges.
        /// </summary>
        private UInt32 m_dwItemOptionBattery = 0;
        /// <summary>
        /// GetAreaCapacity(7) and GetAreaCapacity(8) return these two. Item 6109 compares its
        /// device and latch totals against the HI value, and item 6111 against the LO value.
        /// </summary>
        private UInt32 m_dwDeviceCapacityHI = 0;
        private UInt32 m_dwDeviceCapacityLO = 0;
        /// <summary>
        /// Index register values. They are loaded, changed by events and written back as held;
        /// nothing in this class computes with them.
        /// </summary>
        private UInt32 m_dwDeviceIndexRegZ = 0;
        private UInt32 m_dwDeviceIndexRegLZ = 0;
        /// <summary>
        /// Latch label area. For item 6109 it is added to the latch device total before the 12K
        /// test when the battery option is 0 or the latch label area flag is false.
        /// </summary>
        private UInt32 m_dwLatchLabelArea = 0;
        /// <summary>
        /// The three safety capacities are read and written only when some range row has the safety
        /// display type. m_dwSafetyDeviceCapacity is the limit for the safety total in row 13, read
        /// through GetCapacity(13).
        /// </summary>
        private UInt32 m_dwSafetyDevLblCapacity = 0;
        private UInt32 m_dwSafetyDeviceCapacity = 0;
        private UInt32 m_dwSafetyLabelCapacity = 0;
        /// <summary>
        /// A Boolean despite its prefix: the latch label area flag read from its node.
        /// UpdateLatchLaArea changes it only in pattern 1, and UpdateDeviceAreaItem copies it into
        /// type 7 rows.
        /// </summary>
        private Boolean m_dwItemLatchLaArea = false;
        /// <summary>
        /// High and low speed memory capacities in bytes, filled by GetMemoryCapacity and read only
        /// through HiSpeedCap, LoSpeedCap and TotalCapacity.
        /// </summary>
        private UInt32 m_dwHiSpeedCapacity = 0;
        private UInt32 m_dwLoSpeedCapacity = 0;
        /// <summary>
        /// Largest number of latch ranges. The latch dialogs receive it, and adding a code 40 range
        /// is refused when the list without code 40 already holds this many entries.
        /// </summary>
        private UInt32 m_dwLatchMaxSetCnt = 0;
        /// <summary>
        /// These node IDs come from GetMemoryCapacity in BuildItemInfoArray. The SRAM node may be
        /// NID.NoAssign, which skips both reading and writing the SRAM capacity.
        /// </summary>
        private UInt32 m_dwSRAMCapaNodeID = 0;
        /// <summary>
        /// Mode, validity and capacity node IDs of the file register. They are read and written in
        /// the element named by m_szFileRegElementName, not in the block element.
        /// </summary>
        private UInt32 m_dwFileRegModeNodeID = 0;
        /// <summary>
        /// Filled by GetMemoryCapacity together with the other memory values.
        /// </summary>
        private UInt32 m_dwSafetySmSdDeviceCapa = 0;
        private UInt32 m_dwFileRegCapaValidityNodeID = 0;
        private UInt32 m_dwFileRegCapaNodeID = 0;
        /// <summary>
        /// Name of the child element that holds the file register nodes. CheckAllEditValue opens a
        /// second save point on it, because RegistNodeEdittingValue writes those nodes during the
        /// check.
        /// </summary>
        private string m_szFileRegElementName = "";
        /// <summary>
        /// Event channel passed to every row created in BuildItemInfoArray. This class itself fires
        /// the latch total event for item 6109 and the ErrorOccurred event after a full check.
        /// </summary>
        protected EventTransfer m_EventTransferInstance;
        /// <summary>
        /// Screen item ID set by GetDeviceInfoData. In pattern 1 it picks the row list (6111 uses
        /// the LO list), filters range rows by device code, chooses the latch load and save logic
        /// and the area limit, so it has to be set before BuildItemInfoArray.
        /// </summary>
        private UInt32 m_DeviceItemID = 0;
        /// <summary>
        /// Item ID of the row whose device points are added to the latch totals of item 6109.
        /// </summary>
        private const int m_dwLDeviceItemID = 136;
        /// <summary>
        /// Write-protect node ID taken from the rows. It is collected only outside pattern 1, so in
        /// pattern 1 it stays 0 and every write-protect load, check and write returns at once.
        /// </summary>
        private UInt32 m_DevWriteProhibitionNodeID = 0;
        /// <summary>
        /// Accessor connected in LoadDeviceWriteProhibitionItemData. The write and check methods
        /// reuse it, including its ConnectElementID and ConnectChildElementName, so that load must
        /// have run first.
        /// </summary>
        private EntityAccessor m_DevWriteProhibitionEntityAccessor;
        /// <summary>
        /// Latch range node ID, taken from the last row with a non-zero latch 1 node. When it is 0
        /// no latch range is loaded, checked or written.
        /// </summary>
        private UInt32 m_dwLatchRangeNodeID = 0;
        /// <summary>
        /// Accessor connected by LoadLatchRangeData or LoadLatchRangeDataHI and reused by
        /// RegistLatchRangeNode and CheckLatchRangeData.
        /// </summary>
        private EntityAccessor m_LatchRangeEntityAccessor;
        /// <summary>
        /// Latch ranges being edited, held apart from the rows. The list object is handed to
        /// dialogs and returned by GetLatchEdittingData, so callers that change it change this
        /// state. Dialog results and the file register update replace it with a new list instead of
        /// changing it in place.
        /// </summary>
        private List<LatchRangeData> m_LatchEdittingData;
        /// <summary>
        /// Set when the latch list is changed through a dialog, CopyLatchData,
        /// SetValueLatchDeviceRange or RestoreDefaultValueLatch. IsModified reports it and a fully
        /// successful ApplyEditValue clears it.
        /// </summary>
        private bool m_bModifiedLatch = false;
        /// <summary>
        /// Device codes. The nine codes other than R and W form the filter of LoadLatchRangeDataHI,
        /// and D is also returned by GetDeviceCodeD.
        /// </summary>
        private const int m_dwDeviceCodeM = 1;
        private const int m_dwDeviceCodeS = 8;
        private const int m_dwDeviceCodeST = 74;
        private const int m_dwDeviceCodeC = 70;
        private const int m_dwDeviceCodeLC = 86;
        private const int m_dwDeviceCodeD = 32;
        private const int m_dwDeviceCodeR = 39;
        private const int m_dwDeviceCodeW = 48;
        private const int m_dwDeviceCodeF = 4;
        private const int m_dwDeviceCodeB = 20;
        private const int m_dwDeviceCodeT = 66;
        /// <summary>
        /// Distinct local device node IDs of the rows. It is filled while building and is never
        /// emptied, and when it is empty the local device load, check and write all return true at
        /// once.
        /// </summary>
        private HashSet<UInt32> m_LocalDevNodeID;
        /// <summary>
        /// Connected in LoadLocalDeviceData; RegistLocalDeviceNode and CheckLocakDeviceData use it
        /// afterwards, so the load must come first.
        /// </summary>
        private EntityAccessor m_LocalDevEntityAccessor;

        /// <summary>
        /// Starts with every value at 0 or empty and the checker created but not connected. The
        /// *Reg snapshots equal these zeros until LoadFileRegisterData sets both sides. The node ID
        /// set is created only here and no later call empties it.
        /// </summary>
        public DeviceRangeItemController(EventTransfer EventTransferInstance)
        {
            m_EventTransferInstance = EventTransferInstance;
            m_llElementID = 0;
            m_szChildElementName = "";
            m_CheckerAccessor = new CheckerAccessor();
            m_bInputType = false;

            m_dwSRAMCapacity = 0;
            m_dwFileRegisterMode = 0;
            m_dwFileRegisterModeReg = m_dwFileRegisterMode;
            m_bFileRegisterCapacityValidity = false;
            m_bFileRegisterCapacityValidityReg = m_bFileRegisterCapacityValidity;
            m_dwFileRegisterCapacity = 0;
            m_dwFileRegisterCapacityReg = m_dwFileRegisterCapacity;
            m_dwHiSpeedCapacity = 0;
            m_dwLoSpeedCapacity = 0;
            m_dwLatchMaxSetCnt = 0;
            m_dwSRAMCapaNodeID = 0;
            m_dwFileRegModeNodeID = 0;
            m_dwFileRegCapaNodeID = 0;
            m_szFileRegElementName = "";
            m_LocalDevNodeID = new HashSet<UInt32>();
            m_dwLatchRangeNodeID = 0;
            m_LatchEdittingData = new List<LatchRangeData>();
            m_DevWriteProhibitionNodeID = 0;
            m_dwDeviceCapacity = 0;
            m_dwLabelCapacity = 0;
            m_dwLatchLabelCapacity = 0;
            m_dwFileStoreCapacity = 0;
            m_dwItemOptionBattery = 0;
            m_dwDeviceCapacityHI = 0;
            m_dwDeviceCapacityLO = 0;
            m_dwDeviceIndexRegZ = 0;
            m_dwDeviceIndexRegLZ = 0;
            m_dwLatchLabelArea = 0;
            m_DeviceItemID = 0;
            m_dwSafetyDevLblCapacity = 0;
            m_dwSafetyDeviceCapacity = 0;
            m_dwSafetyLabelCapacity = 0;
            m_dwSafetySmSdDeviceCapa = 0;
            m_dwItemLatchLaArea = false;

        }

        /// <summary>
        /// Stores the screen item ID and nothing more. It must come before BuildItemInfoArray,
        /// since the build, latch loading, totals and latch saving all branch on this ID.
        /// </summary>
        public void GetDeviceInfoData(UInt32 itemID)
        {
            m_DeviceItemID = itemID;
        }

        /// <summary>
        /// Does nothing in this class; a derived class can override it.
        /// </summary>
        public virtual void DeleteLatchSettingDialog(){ }

        /// <summary>
        /// 高速メモリ容量(Byte)
        /// </summary>
        public UInt32 HiSpeedCap
        {
            get { return m_dwHiSpeedCapacity; }
        }
        /// <summary>
        /// 低速メモリ容量(Byte)
        /// </summary>
        public UInt32 LoSpeedCap
        {
            get { return m_dwLoSpeedCapacity; }
        }
        /// <summary>
        /// メモリ総容量(Byte)
        /// </summary>
        public UInt32 TotalCapacity
        {
            // The sum can wrap around if the two capacities add up to more than 32 bits.
            get { return (UInt32)(m_dwHiSpeedCapacity + m_dwLoSpeedCapacity); }
        }
        /// <summary>
        /// 入力種別を表すプロパティ
        /// </summary>
        public bool InputType
        {
            get { return m_bInputType; }
            set
            {
                m_bInputType = value;
                // The input type is pushed to range rows only. Items added later do not get it.
                foreach (DevRangeItemInfo ItemInfo in this)
                {
                    DevRangeItemInfoRange RangeItemInfo = ItemInfo as DevRangeItemInfoRange;
                    if (RangeItemInfo != null)
                    {
                        RangeItemInfo.InputType = value;
                    }
                }
            }
        }
        /// <summary>
        /// デバイスレンジ設定「SRAM容量ノードID」
        /// </summary>
        public UInt32 SRAMCapaNodeID
        {
            get { return m_dwSRAMCapaNodeID; }
        }
        /// <summary>
        /// デバイスレンジ設定「ファイルレジスタ モードノードID」
        /// </summary>
        public UInt32 FileRegModeNodeID
        {
            get { return m_dwFileRegModeNodeID; }
        }
        /// <summary>
        /// デバイスレンジ設定「ファイルレジスタ 容量有効/無効ノードID」
        /// </summary>
        public UInt32 FileRegCapaValidityNodeID
        {
            get { return m_dwFileRegCapaValidityNodeID; }
        }
        /// <summary>
        /// デバイスレンジ設定「ファイルレジスタ 容量ノードID」
        /// </summary>
        public UInt32 FileRegCapaNodeID
        {
            get { return m_dwFileRegCapaNodeID; }
        }

        /// <summary>
        /// デバイスレンジ情報を構築する
        /// </summary>
        /// <param name="llElementID">パラメータ</param>
        /// <param name="szChildElementName">ブロック名</param>
        /// <returns>true=成功</returns>
        public bool Initialize(UInt64 llElementID, string szChildElementName)
        {
            // The element and block name are stored before connecting, so they are set even when
            // this returns false. No row data is read here; BuildItemInfoArray does that.
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;

            if (!m_CheckerAccessor.ConnectChecker())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// デバイスレンジ情報を構築する
        /// </summary>
        /// <returns>true=成功</returns>
        public bool BuildItemInfoArray()
        {
            // A fresh parameter data accessor is connected for this element on each build. If the
            // connection, the memory capacity read or the row list read fails, the method returns
            // false before the row list is cleared, so the previous rows stay.
            ParameterDataAccessor paramAccessor = new ParameterDataAccessor();

            if (!paramAccessor.ConnectParameterData(m_llElementID))
            {
                return false;
            }

            #region メモリ容量情報
            // One call fills the speed capacities, the latch maximum, every capacity node ID and
            // the file register element name. The load steps at the end of this method depend on
            // these values.
            if (!paramAccessor.GetMemoryCapacity(ref m_dwHiSpeedCapacity, ref m_dwLoSpeedCapacity,
                    ref m_dwSRAMCapaNodeID, ref m_dwLatchMaxSetCnt, ref m_dwFileRegModeNodeID,
                    ref m_dwFileRegCapaValidityNodeID, ref m_dwFileRegCapaNodeID, ref m_szFileRegElementName, ref m_dwSafetySmSdDeviceCapa))
            {
                return false;
            }
            #endregion

            #region デバイスレンジ情報
            List<ST_PARAM_WNDINFO_DEVRANGE_ITEM> DevRangeItemList = new List<ST_PARAM_WNDINFO_DEVRANGE_ITEM>();
            // In pattern 1, 6111 reads the LO item list and every other item reads the normal
            // list.
            if (PatternType.Pattern == 1 && m_DeviceItemID == 6111)
            {
                // #C5611 FXの製品機能表.xlsよりデバイスアタッチメントの場合に表示する項目をparameter.xmlに反映する
                if (!paramAccessor.GetWndInfo_LODeviceSetting(ref DevRangeItemList))
                {
                    return false;
                }
            }
            else
            {
                if (!paramAccessor.GetWndInfo_DeviceSetting(ref DevRangeItemList))
                {
                    return false;
                }
            }

            // Only the rows are dropped here. The local device node set and the latch and
            // write-protect node IDs keep earlier values across a rebuild, and a later failure in
            // this method leaves the list partly built.
            Clear();
            if (PatternType.Pattern == 1)
            {
                // #C5611 FXVの項目はDeviceItemInfoで生成する。
                foreach (ST_PARAM_WNDINFO_DEVRANGE_ITEM stInfo in DevRangeItemList)
                {
                    // The factory chooses the row class from the entry and may return null, in
                    // which case the entry is skipped.
                    DevRangeItemInfo ItemInfo = DevRangeItemInfo.CreateItemInfo(stInfo, m_llElementID, m_szChildElementName, m_EventTransferInstance);
                    if (ItemInfo != null)
                    {
                        DevRangeItemInfoRange RangeItem = ItemInfo as DevRangeItemInfoRange;
                        if (RangeItem != null)
                        {
                            // 6109 drops codes 39, 48 and 49, and 6111 keeps only those codes, so
                            // the two screens never show the same device.
                            if (m_DeviceItemID == 6109)
                            {
                                if (RangeItem.DevCode == 39 || RangeItem.DevCode == 48)
                                {
                                    continue;
                                }
                                else if (RangeItem.DevCode == 49)
                                {
                                    continue;
                                }
                            }
                            else if (m_DeviceItemID == 6111)
                            {
                                if (RangeItem.DevCode != 39 && RangeItem.DevCode != 48 && RangeItem.DevCode != 49)
                                {
                                    continue;
                                }
                            }
                        }
                        // Rows that are not range rows are added without filtering. This branch
                        // does not collect the write-protect node and does not look up lot point
                        // and radix; after the loop, LoadDeviceAreaCapaData reads the area values
                        // that the pattern 1 totals use.
                        Add(ItemInfo);
                        if (ItemInfo.LocalDevNodeID != 0)
                        {
                            m_LocalDevNodeID.Add(ItemInfo.LocalDevNodeID);
                        }
                        if (ItemInfo.Latch1NodeID != 0)
                        {
                            // Only one latch node is kept; the last item with a non-zero latch
                            // node wins.
                            m_dwLatchRangeNodeID = ItemInfo.Latch1NodeID;
                        }
                    }
                }
                if (!LoadDeviceAreaCapaData())
                {
                    return false;
                }
            }
            else
            {
                foreach (ST_PARAM_WNDINFO_DEVRANGE_ITEM stInfo in DevRangeItemList)
                {
                    DevRangeItemInfo ItemInfo = DevRangeItemInfo.CreateItemInfo(stInfo, m_llElementID, m_szChildElementName, m_EventTransferInstance);
                    if (ItemInfo != null)
                    {
                        Add(ItemInfo);
                        if (ItemInfo.LocalDevNodeID != 0)
                        {
                            m_LocalDevNodeID.Add(ItemInfo.LocalDevNodeID);
                        }
                        if (ItemInfo.Latch1NodeID != 0)
                        {
                            m_dwLatchRangeNodeID = ItemInfo.Latch1NodeID;
                        }
                        if (ItemInfo.DevWriteProhibitionNodeID != 0)
                        {
                            // As with the latch node, the last row with a non-zero write-protect
                            // node wins.
                            m_DevWriteProhibitionNodeID = ItemInfo.DevWriteProhibitionNodeID;
                        }

                        DevRangeItemInfoRange RangeItem = ItemInfo as DevRangeItemInfoRange;
                        if (RangeItem != null)
                        {
                            // Type 9 rows skip the lot point and radix lookup.
                            if (9 != ItemInfo.ItemType)
                            {
                                // デバイスの点数単位と基数を取得する
                                UInt32 dwLotPoint = 0;
                                UInt32 dwRadix = 0;
                                // The lot point decides in the totals whether a device counts in
                                // bytes, in words or both. A failed lookup for any row fails the
                                // whole build and leaves the rows added so far.
                                if (!paramAccessor.GetNodeAttribute_DeviceInfo(RangeItem.DevCode, out dwLotPoint, out dwRadix))
                                {
                                    return false;
                                }
                                // Lot point and radix are cut down to 16 bits.
                                RangeItem.LotPoint = (UInt16)dwLotPoint;
                                RangeItem.Radix = (UInt16)dwRadix;
                            }

                        }
                    }
                }
            }

            // Loading must come after the item list is built: IsExistenceItem and the node ID sets
            // used here are filled above.
            if (!LoadSRAMCapaData()) { return false; }
            if (!LoadMemoryCapaData()) { return false; }
            if (!LoadFileRegisterData()) { return false; }
            // Fills columns 4 to 6 of matching range rows from the stored local device ranges.
            if (!LoadLocalDeviceData()) { return false; }
            // Fills columns 9 to 11 of matching range rows from the stored write-protect ranges.
            if (!LoadDeviceWriteProhibitionItemData()) { return false; }
            // 6109 in pattern 1 loads a filtered latch list. Everything else loads the full list.
            if (PatternType.Pattern == 1 && m_DeviceItemID == 6109)
            {
                if (!LoadLatchRangeDataHI()) { return false; }   // #C5611 FXVの項目はDeviceItemInfoで生成する。
            }
            else
            {
                // Loads every stored latch range, except that item 6111 in pattern 1 keeps only
                // codes 39 and 48.
                if (!LoadLatchRangeData()) { return false; }
            }
            #endregion

            return true;
        }

        /// <summary>
        /// デフォルト値に戻す
        /// </summary>
        /// <param name="operation">Undo・Redo情報</param>
        public void RestoreDefaultValue(ref OperationData operation)
        {
            // Builds one undo record per changed cell and adds it to operation; restores that
            // change nothing are dropped. Rows that are not range rows are restored through column
            // -1, the same column used for their whole-row value calls elsewhere in this class.
            foreach (DevRangeItemInfo ItemInfo in this)
            {
                DevRangeItemInfoRange RangeItem = ItemInfo as DevRangeItemInfoRange;

                if (RangeItem == null)
                {
                    EdittingData edittingData = ItemInfo.RestoreDefaultValue(-1);
                    if (edittingData.IsEditting())
                    {
                        operation.AddData(edittingData);
                    }
                }
                else
                {
                    // Range rows restore columns 2 to 6 and 9 to 11. Columns 7 and 8 are the latch
                    // columns and are reset by RestoreDefaultValueLatch.
                    for (int i = 2; i <= 6; i++)
                    {
                        EdittingData edittingData = ItemInfo.RestoreDefaultValue(i);
                        if (edittingData.IsEditting())
                        {
                            operation.AddData(edittingData);
                        }
                    }
                    for (int i = 9; i <= 11; i++)
                    {
                        EdittingData edittingData = ItemInfo.RestoreDefaultValue(i);
                        if (edittingData.IsEditting())
                        {
                            operation.AddData(edittingData);
                        }
                    }
                }
            }

            // Latch ranges are reset last, so their undo record follows the row records in
            // operation.
            RestoreDefaultValueLatch(ref operation);
        }

        /// <summary>
        /// 編集値を確定値として受け入れる。
        /// </summary>
        public bool ApplyEditValue()
        {
            // Stops at the first row that cannot apply. Rows before it have already applied, and
            // the latch modified flag stays set because the return comes first.
            foreach (DevRangeItemInfo ItemInfo in this)
            {
                if (!ItemInfo.ApplyEditValue())
                {
                    return false;
                }
            }
            // The latch flag is cleared only if every item applies its value.
            m_bModifiedLatch = false;
            return true;
        }

        /// <summary>
        /// 確定値が初期値と同じか
        /// </summary>
        /// <param name="bSubWnd">サブ画面反映かどうか</param>
        public bool IsDefaultValue(bool bSubWnd)
        {
            bool bDefault = true;

            // For the sub screen only latch data decides the default state.
            if (!bSubWnd)
            {
                foreach (DevRangeItemInfo ItemInfo in this)
                {
                    if (!ItemInfo.IsDefaultValue(-1))
                    {
                        bDefault = false;
                        break;
                    }
                }
            }

            // The latch test runs only while bDefault is still true, so a row that is not at its
            // default ends the result without reading latch defaults.
            if (bDefault)
            {
                bDefault = IsDefaultLatchData();
            }

            return bDefault;
        }

        /// <summary>
        /// 編集値が確定値と違う場合にtrue
        /// </summary>
        public bool IsModified()
        {
            // A modified row is found first; otherwise the latch flag decides. The latch list is
            // not compared with anything here.
            foreach (DevRangeItemInfo ItemInfo in this)
            {
                if (ItemInfo.IsModified())
                {
                    return true;
                }
            }

            if (m_bModifiedLatch)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// dwItemIDのDeviceRangeItemInfoを取得する
        /// </summary>
        /// <param name="dwItemID">取得したいアイテムID</param>
        /// <returns></returns>
        public DevRangeItemInfo GetItemInfo(UInt32 dwItemID)
        {
            // Returns the first row with this item ID, or null. CheckInputString,
            // CheckPasteString, GetCapacity, GetAreaCapacity and the total updates use the result
            // without a null test, so they need the ID to exist.
            return Find(
                delegate(DevRangeItemInfo ItemInfo)
                {
                    return dwItemID == ItemInfo.ItemID;
                }
                );
        }

        /// <summary>
        /// dwNodeIDのDeviceRangeItemInfoを取得する
        /// </summary>
        /// <param name="dwNodeID">取得したいアイテムID</param>
        /// <param name="dwRegistIndex">複数表示行のときのGetValue/SetValueで指定した行インデックス</param>
        /// <param name="dispCol">表示カラムを呼び出し側で使いたい場合に非ゼロが返る</param>
        /// <returns></returns>
        public DevRangeItemInfo GetItemInfo(UInt32 dwNodeID, UInt32 dwRegistIndex, out int dispCol)
        {
            // Rows are tried in order and the first match wins. A range row matches on its own
            // node; on its local device node when the row at dwRegistIndex of that node has this
            // row's code; on its write-protect node when dwRegistIndex equals its code; or on its
            // latch 1 node when the latch entry at dwRegistIndex has its code. Example: latch
            // codes 5 then 9 with index 1 pick the range row with code 9.
            DevRangeItemInfo ret = Find(
                delegate(DevRangeItemInfo ItemInfo)
                {
                    DevRangeItemInfoRange DevItemInfo = ItemInfo as DevRangeItemInfoRange;
                    if (DevItemInfo != null)
                    {
                        if (dwNodeID == DevItemInfo.NodeID)
                        {
                            return true;
                        }
                        else if (dwNodeID == DevItemInfo.LocalDevNodeID && GetDevCode_LocalDev(DevItemInfo.LocalDevNodeID, dwRegistIndex) == DevItemInfo.DevCode)
                        {
                            return true;
                        }
                        else if (dwNodeID == DevItemInfo.DevWriteProhibitionNodeID && dwRegistIndex == DevItemInfo.DevCode)
                        {
                            return true;
                        }
                        else if (dwNodeID == DevItemInfo.Latch1NodeID && GetDevCode_LatchRange(dwRegistIndex) == DevItemInfo.DevCode)
                        {
                            return true;
                        }
                    }
                    else if (dwNodeID == ItemInfo.NodeID)
                    {
                        return true;
                    }
                    return false;
                }
                );

            // -1 means no column; a found row reports its own display column.
            dispCol = -1;
            if (ret != null)
            {
                dispCol = ret.DispCol;
            }
            // Node 2045 can be a latch 2 node. If nothing else matches, the search falls back to
            // it and uses column 8.
            if (ret == null && 2045 == dwNodeID)
            {
                // 該当項目が無かった場合、ラッチ2のノードIDで検索する
                foreach (DevRangeItemInfo ItemInfo in this)
                {
                    DevRangeItemInfoRange DevItemInfo = ItemInfo as DevRangeItemInfoRange;
                    if (DevItemInfo != null)
                    {
                        if (2045 == DevItemInfo.Latch2NodeID)
                        {
                            ret = DevItemInfo;
                            dispCol = 8;
                            break;
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// dwNodeIDのDeviceRangeItemInfoを取得する(FXVの場合、取得対象がラッチの場合のDeviceCodeを指定する)
        /// </summary>
        /// <param name="dwNodeID">取得したいアイテムID</param>
        /// <param name="dwDevCode">ラッチ範囲の該当デバイスコード</param>
        /// <param name="dispCol">表示カラムを呼び出し側で使いたい場合に非ゼロが返る</param>
        /// <returns></returns>
        public DevRangeItemInfo GetItemInfoFXV(UInt32 dwNodeID, UInt32 dwDevCode, out int dispCol)
        {
            //FXVでラッチの場合はデバイスコードの該当により取得する
            int iDispCol = -1;
            // The delegate writes iDispCol while Find runs, so the column found for a latch match
            // reaches the caller after the search. Rows whose latch 1 node differs from dwNodeID
            // are skipped.
            DevRangeItemInfo ret = Find(

                delegate(DevRangeItemInfo ItemInfo)
                {
                    DevRangeItemInfoRange DevItemInfo = ItemInfo as DevRangeItemInfoRange;
                    if (DevItemInfo != null)
                    {
                        if (dwNodeID == DevItemInfo.Latch1NodeID)
                        {
                            // MaxValue means no device code was given. Latch attribute false is
                            // tried first (column 7), then true (column 8).
                            if (UInt32.MaxValue == dwDevCode) {
                                // When neither attribute is set for this row's code, the row does
                                // not match and the search moves on to the next row.
                                bool bSetting = false;
                                bool bError = false;
                                GetLatchDataStatus(DevItemInfo.DevCode, false, ref bSetting, ref bError);
                                if (bSetting)
                                {
                                    iDispCol = 7;
                                    return true;
                                }
                                GetLatchDataStatus(DevItemInfo.DevCode, true, ref bSetting, ref bError);
                                if (bSetting)
                                {
                                    iDispCol = 8;
                                    return true;
                                }
                            }
                            else if (dwDevCode == DevItemInfo.DevCode)
                            {
                                return true;
                            }
                        }
                    }
                    return false;
                }
            );

            dispCol = -1;
            // A column found in the search is used before the item's own display column.
            if (-1 != iDispCol)
            {
                dispCol = iDispCol;
            }
            else if (ret != null)
            {
                dispCol = ret.DispCol;
            }
            return ret;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <param name="dwCheckItemID">チェック対象アイテムID</param>
        /// <param name="iCol">列インデックス</param>
        /// <param name="szInputString">入力文字列</param>
        /// <returns>true=OK</returns>
        public Boolean CheckInputString(UInt32 dwCheckItemID, int iCol, ref string szInputString)
        {
            //--------------------------------
            // .hppの仕様をそのまま移行
            //--------------------------------
            m_CheckerAccessor.ClearResults();

            // Flow: parse, reject on a parse error, skip node checks for some columns, then write
            // the normalized value inside a save point, run the single-value check, roll back and
            // show any error. Results from an earlier call are cleared first so only this input's
            // errors are shown.
            DevRangeItemInfo ItemInfo = GetItemInfo(dwCheckItemID);
            string szDefinedValueString = "";
            // Error 11 means the input was revised. It still goes through, and the revise message
            // is shown after checks pass.
            UInt32 dwInputErr = ItemInfo.TryParse(szInputString, iCol, true, ref szDefinedValueString);

            // Any other parse error is shown at once through the checker, and nothing is written
            // to the element.
            if (0 != dwInputErr && 11 != dwInputErr)
            {
                m_CheckerAccessor.MakeUIError(dwInputErr, 0, 0, 0);
                m_CheckerAccessor.ShowErrorMessage();
                return false;
            }
            if (5 == ItemInfo.ItemType)
            {
                // Local device columns 4 to 6 and write protect columns 9 to 11 are not checked
                // against the node here; they are checked when all values are checked.
                if (4 == iCol || 5 == iCol || 6 == iCol)
                {
                    return true;
                }
            }
            if ((5 == ItemInfo.ItemType) || (9 == ItemInfo.ItemType))
            {
                if ((9 == iCol) || (10 == iCol) || (11 == iCol))
                {
                    return true;
                }
            }

            // The value is written inside a begin/abort pair, so the check sees it but it is
            // always rolled back.
            if (!EntityAccessor.OperateElement((UInt32)(EntityAccessor.ElementAccessType.SAVE_POINT), m_llElementID, m_szChildElementName, false))
            {
                // The restore is issued even though the save point could not be opened.
                EntityAccessor.OperateElement((UInt32)(EntityAccessor.ElementAccessType.SAVE_RESTORE), m_llElementID, m_szChildElementName, false);

                return false;
            }

            // The parsed value, not the typed text, is written, so the checker sees the normalized
            // form.
            if (!ItemInfo.RegistEditValue(szDefinedValueString))
            {
                EntityAccessor.OperateElement((UInt32)(EntityAccessor.ElementAccessType.SAVE_RESTORE), m_llElementID, m_szChildElementName, false);
                return false;
            }

            // Only the single-value check runs here; checks across several values wait for the
            // full check.
            bool bRet = m_CheckerAccessor.CheckSimpleParameter(ItemInfo.NodeID, m_llElementID, m_szChildElementName);

            // The rollback comes before the error test, so the element is back to its earlier
            // value whether or not the check failed.
            EntityAccessor.OperateElement((UInt32)(EntityAccessor.ElementAccessType.SAVE_RESTORE), m_llElementID, m_szChildElementName, false);

            if (m_CheckerAccessor.IsError())
            {
                m_CheckerAccessor.ShowErrorMessage();
                return false;
            }

            if (11 == dwInputErr)
            {
                ItemInfo.ShowReviseMessage(szInputString);
            }

            // The caller gets the normalized string even if the checker result is false.
            szInputString = szDefinedValueString;

            return bRet;
        }



        /// <summary>
        /// すべての編集値の入力チェック
        /// </summary>
        /// <returns>true=OK</returns>
        public Boolean CheckEditValue()
        {
            //--------------------------------
            // .hppの仕様をそのまま移行
            //--------------------------------
            m_CheckerAccessor.ClearResults();

            // With isRegistSubData false, the local device, write-protect and latch nodes are
            // checked as they are stored, without writing the edited values first.
            return CheckOnlyAllEditValue(m_CheckerAccessor, false);
        }

        /// <summary>
        /// すべての編集値の入力チェック
        /// </summary>
        /// <returns>true=OK</returns>
        public Boolean CheckOnlyAllEditValue(CheckerAccessor Checker, bool isRegistSubData = true)
        {
            //--------------------------------
            // .hppの仕様をそのまま移行
            //--------------------------------

            List<DevRangeItemInfo> RegistItemInfoList = new List<DevRangeItemInfo>();

            // Results in the checker are not cleared here, so errors from earlier calls stay and
            // are applied to the rows at the end. No save point is opened: with isRegistSubData
            // true, the local device, write-protect and latch values written during the checks
            // stay in the element. Row values are not written; their nodes are checked as stored.
            CollectNodeItemInfo(ref RegistItemInfoList);


            Boolean bRet = true;

            // Every row with a node runs both checks, and a failure does not stop the loop, so all
            // errors are collected before the marks are set.
            foreach (DevRangeItemInfo ItemInfo in RegistItemInfoList)
            {
                if (!Checker.CheckSimpleParameter(ItemInfo.NodeID, m_llElementID, m_szChildElementName))
                {
                    bRet = false;
                }
                if (!Checker.CheckMultipleParameter(ItemInfo.NodeID, m_llElementID, m_szChildElementName))
                {
                    bRet = false;
                }
            }
            if (!CheckLocakDeviceData(Checker, isRegistSubData))
            {
                bRet = false;
            }
            if (!CheckDeviceWriteProhibitionData(Checker, isRegistSubData))
            {
                bRet = false;
            }
            if (!CheckLatchRangeData(Checker, isRegistSubData))
            {
                bRet = false;
            }

            List<ST_PARAM_CHECKRESULT> CheckResultList;
            CheckResultList = new List<ST_PARAM_CHECKRESULT>(); 
            Checker.GetErrorInfoList(ref CheckResultList);
            // All results, including any from before this call, redraw the row error marks.
            ChangeErrorStatus(CheckResultList);


            return bRet;
        }

        /// <summary>
        /// すべての編集値の入力チェック
        /// </summary>
        /// <returns>true=OK</returns>
        public Boolean CheckAllEditValue()
        {
            //--------------------------------
            // .hppの仕様をそのまま移行
            //--------------------------------
            m_CheckerAccessor.ClearResults();

            // Writes every edit into both elements under save points, runs all checks, then
            // restores both elements and marks the rows. Unlike CheckOnlyAllEditValue, nothing
            // written here is kept.
            List<DevRangeItemInfo> RegistItemInfoList = new List<DevRangeItemInfo>();

            CollectNodeItemInfo(ref RegistItemInfoList);

            // Blockの接続
            if (!EntityAccessor.OperateElement((UInt32)(EntityAccessor.ElementAccessType.SAVE_POINT), m_llElementID, m_szChildElementName, false))
            {
                // If the block save point fails nothing is open yet, so no restore is issued.
                return false;
            }


            // The file register element is opened too, because RegistNodeEdittingValue writes the
            // file register nodes.
            if (!EntityAccessor.OperateElement((UInt32)(EntityAccessor.ElementAccessType.SAVE_POINT), m_llElementID, m_szFileRegElementName, false))
            {
                EntityAccessor.OperateElement((UInt32)(EntityAccessor.ElementAccessType.SAVE_RESTORE), m_llElementID, m_szChildElementName, false);

                return false;
            }

            // On failure the file register element is restored first and the block element second,
            // the reverse of opening.
            if (!RegistNodeEdittingValue(RegistItemInfoList))
            {
                EntityAccessor.OperateElement((UInt32)(EntityAccessor.ElementAccessType.SAVE_RESTORE), m_llElementID, m_szFileRegElementName, false);
                EntityAccessor.OperateElement((UInt32)(EntityAccessor.ElementAccessType.SAVE_RESTORE), m_llElementID, m_szChildElementName, false);
                return false;
            }

            // bRet is seeded from writing the local device nodes before the row checks.
            // CheckLocakDeviceData below runs with isRegist true and writes those nodes again
            // before checking them.
            Boolean bRet = true;

            //レジスタへの登録を行う
            bRet = RegistLocalDeviceNode(m_CheckerAccessor);

            foreach (DevRangeItemInfo ItemInfo in RegistItemInfoList)
            {
                if (!m_CheckerAccessor.CheckSimpleParameter(ItemInfo.NodeID, m_llElementID, m_szChildElementName))
                {
                    bRet = false;
                }
                if (!m_CheckerAccessor.CheckMultipleParameter(ItemInfo.NodeID, m_llElementID, m_szChildElementName))
                {
                    bRet = false;
                }
                
            }
            if (!CheckLocakDeviceData(m_CheckerAccessor, true))
            {
                bRet = false;
            }
            if (!CheckDeviceWriteProhibitionData(m_CheckerAccessor, true))
            {
                bRet = false;
            }
            if (!CheckLatchRangeData(m_CheckerAccessor, true))
            {
                bRet = false;
            }
            // Both elements are always rolled back: this pass only checks values and leaves the
            // committed values unchanged.
            EntityAccessor.OperateElement((UInt32)(EntityAccessor.ElementAccessType.SAVE_RESTORE), m_llElementID, m_szFileRegElementName, false);
            EntityAccessor.OperateElement((UInt32)(EntityAccessor.ElementAccessType.SAVE_RESTORE), m_llElementID, m_szChildElementName, false);
            // Marks are applied after the restore, from the results the checker has gathered.
            ChangeErrorItems(RegistItemInfoList);

            return bRet;
        }



        /// <summary>
        /// すべての編集値をiCacheに登録する
        /// </summary>
        /// <param name="Checker">入力チェック</param>
        /// <returns>true = 成功</returns>
        public Boolean RegistNodeEdittingValue(CheckerAccessor Checker)
        {
            //--------------------------------
            // .hppの仕様をそのまま移行
            //--------------------------------

            List<DevRangeItemInfo> RegistItemInfoList = new List<DevRangeItemInfo>();

            // Writes for real, with no save point. The order is rows and capacity nodes, then
            // local device, write-protect and latch, and the first failure returns false with the
            // earlier writes kept. The checker only receives conversion errors; no parameter check
            // runs here.
            CollectNodeItemInfo(ref RegistItemInfoList);

            #region 編集値を登録
            if (!RegistNodeEdittingValue(RegistItemInfoList))
            {
                return false;
            }
            if (!RegistLocalDeviceNode(Checker))
            {
                return false;
            }
            if (!RegistDeviceWriteProhibitionNode(Checker))
            {
                return false;
            }
            if (!RegistLatchRangeNode(Checker))
            {
                return false;
            }
            #endregion

            return true;
        }

        /// <summary>
        /// エラー状態を反映する
        /// </summary>
        /// <param name="CheckResultList">CheckerErrorList</param>
        public void ChangeErrorStatus(List<ST_PARAM_CHECKRESULT> CheckResultList)
        {
            //--------------------------------
            // .hppの仕様をそのまま移行
            //--------------------------------

            // エラー情報を初期化
            foreach (DevRangeItemInfo ItemInfo in this)
            {
                // Every mark is cleared first, so only the results in this list remain marked.
                ItemInfo.SetError(false, -1);
            }

            foreach (ST_PARAM_CHECKRESULT ChkResult in CheckResultList)
            {
                // エラーが検出された位置を取出す
                int iItemIndex = FindIndex(
                    delegate(DevRangeItemInfo ItemInfo)
                    {
                        return ChkResult.dwChkNodeID == ItemInfo.NodeID;
                    }
                );

                // A row whose own node matches is marked in column 2 only when it is a range row;
                // a matching row of another class gets no mark, and the fallback searches are not
                // tried for it.
                if (-1 != iItemIndex)
                {
                    DevRangeItemInfoRange RangeInfo = this[iItemIndex] as DevRangeItemInfoRange;
                    if (RangeInfo != null)
                    {
                        RangeInfo.SetError(true, 2);
                    }
                }
                else
                {
                    // If no item owns the node, the error is matched to a local device row, and
                    // then to a write protected row by device code.
                    iItemIndex = FindIndex(
                        delegate(DevRangeItemInfo ItemInfo)
                        {
                            DevRangeItemInfoRange DevItemInfo = ItemInfo as DevRangeItemInfoRange;
                            return DevItemInfo != null && (ChkResult.dwChkNodeID == DevItemInfo.LocalDevNodeID && GetDevCode_LocalDev(DevItemInfo.LocalDevNodeID, ChkResult.dwSubInfo) == DevItemInfo.DevCode);
                        }
                    );

                    if (-1 != iItemIndex)
                    {
                        // The column comes from dwSubInfo2 through DeviceRangeErrorConvert.
                        this[iItemIndex].SetError(true, DeviceRangeErrorConvert.GetLDevErrorCol(ChkResult.dwSubInfo2));
                    }
                    else
                    {
                        iItemIndex = FindIndex(
                            delegate(DevRangeItemInfo ItemInfo)
                            {
                                DevRangeItemInfoRange DevItemInfo = ItemInfo as DevRangeItemInfoRange;
                                return DevItemInfo != null && (ChkResult.dwChkNodeID == DevItemInfo.DevWriteProhibitionNodeID && ChkResult.dwSubInfo == DevItemInfo.DevCode);
                            }
                        );

                        if (-1 != iItemIndex)
                        {
                            this[iItemIndex].SetError(true, DeviceRangeErrorConvert.GetDevWriteProhibitionErrorCol(ChkResult.dwSubInfo2));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 値のステータスチェックを行う
        /// </summary>
        /// <param name="bSubWnd">サブ画面反映かどうか</param>
        /// <returns>0	設定値が初期値かつ異常なし 1	設定値が初期値 2	設定値が初期値ではない ※異常がある場合は、原状設定値かどうかは無関係に2を返却する</returns>
        public UInt16 CheckDataStatus(bool bSubWnd)
        {
            // For the sub screen the latch status is the answer. Otherwise row and latch status
            // are merged: any 2 gives 2, else any 1 gives 1, else 0. Example: every counted row 0
            // and latch status 1 give 1.
            if (bSubWnd)
            {
                return CheckLatchDataStatus();
            }

            bool bSetting = false;
            bool bError = false;

            //--------------------------------
            // .hppの仕様をそのまま移行
            //--------------------------------
            foreach (DevRangeItemInfo ItemInfo in this)
            {
                // Item types 1, 2, 6 and 7 are skipped when deciding setting or error status.
                if (2 != ItemInfo.ItemType && 1 != ItemInfo.ItemType
                    && 6 != ItemInfo.ItemType && 7 != ItemInfo.ItemType)
                {
                    UInt16 uiState = ItemInfo.CheckDataStatus();
                    if (1 == uiState)
                    {
                        bSetting = true;
                    }
                    if (2 == uiState)
                    {
                        bError = true;
                        // The first error ends the loop, but the latch status below is still
                        // checked.
                        break;
                    }
                }
            }
            UInt16 uiLatchDataStatus = CheckLatchDataStatus();
            if (2 == uiLatchDataStatus)
            {
                bError = true;
            }
            else if ( 1 == uiLatchDataStatus)
            {
                bSetting = true;
            }

            if (bError)
            {
                return 2;
            }
            else if (bSetting)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// ノードをリストに含んでいるかどうか
        /// </summary>
        /// <param name="dwNodeID"></param>
        /// <returns>true=含んでいる</returns>
        public bool IsIncludeNodeID(UInt32 dwNodeID)
        {
            // Matches a row's own node, any collected local device node, the latch node or the
            // write-protect node. A query for 0 returns true whenever the latch or write-protect
            // node ID is unset, since both start at 0.
            foreach (DevRangeItemInfo ItemInfo in this)
            {
                if (dwNodeID == ItemInfo.NodeID)
                {
                    return true;
                }
            }

            if (m_LocalDevNodeID.Contains(dwNodeID))
            {
                return true;
            }

            if (dwNodeID == m_dwLatchRangeNodeID)
            {
                return true;
            }

            if (dwNodeID == m_DevWriteProhibitionNodeID)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// コピー＆ペースト用の入力チェック
        /// </summary>
        /// <param name="dwCheckItemID">チェック対象アイテムID</param>
        /// <param name="iCol">列インデックス</param>
        /// <param name="szPasteString">入力文字列</param>
        /// <returns>true=OK</returns>
        public Boolean CheckPasteString(UInt32 dwCheckItemID, int iCol, string szPasteString)
        {
            // Follows CheckInputString but shows no messages: parse errors and check errors only
            // return false, and any checker results stay until the next ClearResults.
            m_CheckerAccessor.ClearResults();

            DevRangeItemInfo ItemInfo = GetItemInfo(dwCheckItemID);

            // Paste passes the same string as input and output, so a parse that succeeds replaces
            // it with the normalized value.
            UInt32 dwInputErr = ItemInfo.TryParse(szPasteString, iCol, false, ref szPasteString);

            // Paste rejects revised input (11) too, unlike typed input, and shows no message.
            if (0 != dwInputErr)
            {
                return false;
            }
            if (5 == ItemInfo.ItemType)
            {
                if (4 == iCol || 5 == iCol || 6 == iCol)
                {
                    return true;
                }
            }
            if ((5 == ItemInfo.ItemType) || (9 == ItemInfo.ItemType))
            {
                if ((9 == iCol) || (10 == iCol) || (11 == iCol))
                {
                    return true;
                }
            }

            // The restore is issued even when the save point could not be opened, as in
            // CheckInputString.
            if (false == EntityAccessor.OperateElement((UInt32)(EntityAccessor.ElementAccessType.SAVE_POINT), m_llElementID, m_szChildElementName, false))
            {
                EntityAccessor.OperateElement((UInt32)(EntityAccessor.ElementAccessType.SAVE_RESTORE), m_llElementID, m_szChildElementName, false);

                return false;
            }

            if (false == ItemInfo.RegistEditValue(szPasteString))
            {
                EntityAccessor.OperateElement((UInt32)(EntityAccessor.ElementAccessType.SAVE_RESTORE), m_llElementID, m_szChildElementName, false);
                return false;
            }

            bool bRet = m_CheckerAccessor.CheckSimpleParameter(ItemInfo.NodeID, m_llElementID, m_szChildElementName);

            EntityAccessor.OperateElement((UInt32)(EntityAccessor.ElementAccessType.SAVE_RESTORE), m_llElementID, m_szChildElementName, false);

            return bRet;
        }

        /// <summary>
        /// メモリ容量を取得する
        /// </summary>
        /// <param name="dwItemID">設定項目のID</param>
        /// <returns>メモリ容量(Byte)</returns>
        public UInt32 GetCapacity(UInt32 dwItemID)
        {
            // Items 1, 2 and 13 come from held capacities; every other ID reads the row's value.
            // SRAM example: a held 2 gives 2 * 1024 * 1024 / 2 = 2097152 bytes. The product is
            // 32-bit unsigned, so it is exact only while the held value is below 4096.
            UInt32 dwCapacity = 0;

            if (1 == dwItemID)
            {
                // SRAM容量をByte換算する
                dwCapacity = m_dwSRAMCapacity * 1024 * 1024 / 2;
            }
            else if (2 == dwItemID)
            {
                dwCapacity = m_dwDeviceCapacity;
            }
            else if (13 == dwItemID)
            {
                dwCapacity = m_dwSafetyDeviceCapacity;
            }
            else
            {
                // For any other ID the item must exist, because a missing item here throws on
                // null.
                dwCapacity = GetItemInfo(dwItemID).GetValue(-1);
            }

            return dwCapacity;

        }

        /// <summary>
        /// 有効エリア容量を取得する
        /// </summary>
        /// <param name="dwItemID">設定項目のID</param>
        /// <returns>エリア容量(Byte)</returns>
        public UInt32 GetAreaCapacity(UInt32 dwItemID)
        {
            // Items 7 and 8 return the HI and LO area values held by this class; other IDs read
            // the row's own value.
            UInt32 dwCapacity = 0;

            if (7 == dwItemID)
            {
                dwCapacity = m_dwDeviceCapacityHI;
            }
            else if (8 == dwItemID)
            {
                dwCapacity = m_dwDeviceCapacityLO;
            }
            else
            {
                // For any other ID the item must exist, because a missing item here throws on
                // null.
                dwCapacity = GetItemInfo(dwItemID).GetValue(-1);
            }

            return dwCapacity;

        }
        /// <summary>
        /// ラッチデバイスの使用点数表の更新を行う
        /// </summary>
        public void UpdateLatchDeviceTotalItem()
        {
            // Sums the edited latch ranges per device. Each latch entry finds the first range row
            // with its code; entries with no such row add nothing. u32ResultLocalByte collects
            // bytes and u32Result collects words, and the results go to rows 12, 11 and 10.
            UInt32 u32ResultLocalByte = 0;
            UInt32 u32Result = 0;
            foreach (LatchRangeData data in m_LatchEdittingData)
            {
                ushort usLotPoint = 0;
                DevRangeItemInfo foundItemInfo = Find(
                    delegate(DevRangeItemInfo ItemInfo)
                    {
                        DevRangeItemInfoRange DevItemInfo = ItemInfo as DevRangeItemInfoRange;
                        return DevItemInfo != null && data.DeviceCode == DevItemInfo.DevCode ;
                    }
                );
                // The lot point comes from the row, not from the latch entry, so the same device
                // counts the same way in the device totals and the latch totals.
                if (foundItemInfo != null)
                {
                    DevRangeItemInfoRange DevItemInfo = foundItemInfo as DevRangeItemInfoRange;
                    if (data.DeviceCode == DevItemInfo.DevCode)
                    {
                        usLotPoint = DevItemInfo.LotPoint;
                    }
                    // A lot point of 16 gives remainder 0 and one word per point. A lot point of 1
                    // gives remainder 1, so 100 points become ceil(100 / 8) bytes.
                    UInt32 result = (UInt32)(usLotPoint % 16);
                    if (0 != result)
                    {
                        // Bit-unit devices whose lot point is not a multiple of 16 are summed in
                        // bytes, rounding each range up. Example: 100 points with remainder 1
                        // gives ceil(100*1/8) = 13 bytes.
                        u32ResultLocalByte += (UInt32)CommonFunction.Ceiling(((Double)(data.DevPoint * result) / 8), 0);
                    }
                    else
                    {
                        // When the lot point is a whole multiple of 16, the range is counted in
                        // words: points times (lot point / 16).
                        UInt32 result2 = (UInt32)(usLotPoint / 16);
                        u32Result+= data.DevPoint * result2;
                    }
                }
            }
            if (m_DeviceItemID == 6109)
            {
                // Item 136 is looked up by ID; when no row has it, nothing is added.
                DevRangeItemInfo startupItemInfo = GetItemInfo(m_dwLDeviceItemID);
                if (startupItemInfo != null)
                {
                    DevRangeItemInfoRange DevItemInfo = startupItemInfo as DevRangeItemInfoRange;
                    // Item 136 is counted the same way as latch ranges, using its device point
                    // column (2) as the point count.
                    UInt32 result = (UInt32)(startupItemInfo.LotPoint % 16);
                    if (0 != result)
                    {
                        u32ResultLocalByte += (UInt32)CommonFunction.Ceiling(((Double)(DevItemInfo.GetValue(2) * result) / 8), 0);
                    }
                    else
                    {
                        UInt32 result2 = (UInt32)(startupItemInfo.LotPoint / 16);
                        u32Result += DevItemInfo.GetValue(2) * result2;
                    }
                }
            }

            // Rows 10, 11 and 12 must exist and be total rows; the casts throw otherwise.
            DevRangeItemInfoTotal itemInfoLatch1 = (DevRangeItemInfoTotal)GetItemInfo(12);
            // The byte total is stored back as bits (bytes * 8) for the byte row of the table.
            itemInfoLatch1.LatchDeviceTotal = (UInt32)u32ResultLocalByte * 8;
            DevRangeItemInfoTotal itemInfoLatch2 = (DevRangeItemInfoTotal)GetItemInfo(11);
            itemInfoLatch2.LatchDeviceTotal = u32Result;
            DevRangeItemInfoTotal itemInfo = (DevRangeItemInfoTotal)GetItemInfo(10);
            // The combined total is words plus bytes halved and rounded up. Example: 40 words plus
            // 13 bytes gives 40 + ceil(6.5) = 47.
            itemInfo.LatchDeviceTotal = u32Result + (UInt32)CommonFunction.Ceiling(((Double)u32ResultLocalByte / 2), 0);

            // Columns 7 and 8 of the combined row first get the HI test alone. The two calls after
            // the 12K calculation repeat that test with the 12K test added, so their result is
            // what remains.
            if (m_DeviceItemID == 6109)
            {
                // デバイスレンジ設定の総合計 ＞ 有効エリア容量(HI)
                itemInfo.SetError(itemInfo.LatchDeviceTotal > GetAreaCapacity(7), 7);
                itemInfo.SetError(itemInfo.LatchDeviceTotal > GetAreaCapacity(7), 8);
                // A copy of the combined total is used so the label area does not change the value
                // shown in row 10.
                UInt32 iLatchSummaryealLabel = itemInfo.LatchDeviceTotal;
                // 条件によりラベルのラッチ容量を加算する
                if (0 == m_dwItemOptionBattery || !m_dwItemLatchLaArea)
                {
                    iLatchSummaryealLabel += m_dwLatchLabelArea;
                }
                // The sum is converted to K by dividing by 1024 so it can be compared with 12.
                // Example: 13312 / 1024 = 13, which is over the limit.
                Double fLatch = (Double)(iLatchSummaryealLabel / (Double)1024);
                // デバイスレンジ・ラベルレンジ設定のラッチ容量合計＞12k
                itemInfo.SetError(fLatch > 12 || itemInfo.LatchDeviceTotal > GetAreaCapacity(7), 7);
                itemInfo.SetError(fLatch > 12 || itemInfo.LatchDeviceTotal > GetAreaCapacity(7), 8);
            }
            else if (m_DeviceItemID == 6111)
            {
                // デバイスレンジ設定の総合計 ＞ 有効エリア容量
                itemInfo.SetError(itemInfo.LatchDeviceTotal > GetAreaCapacity(8), 7);
                itemInfo.SetError(itemInfo.LatchDeviceTotal > GetAreaCapacity(8), 8);
            }

            //-------------------------------
            if (6109 == m_DeviceItemID)
            {
                // Only item 6109 reports the latch total through an event. Item 6111 only marks
                // errors.
                UInt32 u32Result2 = itemInfo.LatchDeviceTotal;
                // ラッチデバイスの総合計点数を通知する
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.EVENT_LATCH_CONFIG_GRAPH_CHANGE_VALUE_LATCHDEV_HITOTAL, u32Result2);
            }
        }
        /// <summary>
        /// デバイスレンジの使用点数表の更新を行う
        /// </summary>
        public void UpdateDeviceTotalItem()
        {
            // Recomputes a total only when its total row is present: row 10 triggers the common
            // total and row 13 the safety total.
            foreach (DevRangeItemInfo ItemInfo in this)
            {
                DevRangeItemInfoTotal TotalInfo = ItemInfo as DevRangeItemInfoTotal;
                if (TotalInfo != null)
                {

                    if (10 == TotalInfo.ItemID)
                    {
                        UpdateCommonDeviceTotalItem();
                    }
                    if (13 == TotalInfo.ItemID)
                    {
                        UpdateSafetyDeviceTotalItem();
                    }
                }
            }

        }

        /// <summary>
        /// デバイスレンジ設定の使用点数表を計算する
        /// </summary>
        public void UpdateCommonDeviceTotalItem()
        {
            // Sums range rows into byte and word totals, plus local device totals outside pattern
            // 1, and writes them to rows 12 (bytes), 11 (words) and 10 (combined).
            UInt32 u32ResultByte = 0;
            UInt32 u32ResultLocalByte = 0;
            UInt32 u32Result = 0;
            UInt32 u32ResultLocal = 0;

            foreach (DevRangeItemInfo ItemInfo in this)
            {
                DevRangeItemInfoRange range = ItemInfo as DevRangeItemInfoRange;
                // In pattern 1 every range row counts except codes 16, 17 and 8; in other patterns
                // only range rows of display type 0 count.
                if (1 == PatternType.Pattern)
                {
                    if (range == null)
                    {
                        continue;
                    }
                    if (range.DevCode == 16 || range.DevCode == 17)
                    {
                        continue;
                    }
                    else if(range.DevCode == 8)
                    {
                        continue;
                    }
                }
                else
                {
                    if (range == null || range.DisplayType != 0)
                    {
                        continue;
                    }
                }
                // Pattern 1 example: lot point 16 with 100 points adds 100 words; lot point 1 with
                // 100 points adds 100 bytes. No local device totals are summed in pattern 1, so
                // the local fields of the total rows become 0.
                if (1 == PatternType.Pattern)
                {
                    // DevCodeに応じてバイト単位/ビット単位を判定する
                    UInt32 result = (UInt32)(range.LotPoint % 16);
                    if (0 != result)
                    {
                        u32ResultByte += range.GetValue(2) * result;
                    }
                    else
                    {
                        UInt32 result2 = (UInt32)(range.LotPoint / 16);
                        u32Result += range.GetValue(2) * result2;
                    }
                }
                else
                {
                    //バイト単位の場合
                    if (1 == range.LotPoint)
                    {
                        // Other patterns, lot point 1: the points count as bytes. Example for the
                        // branch below: lot point 20 with 10 points adds 10 * 1 words and 10 * 4
                        // bytes.
                        u32ResultByte += range.GetValue(2);
                        u32ResultLocalByte += range.GetValueLocalDevRange(true);
                    }
                    //ビット単位の場合
                    else
                    {
                        // The word part of a bit device is counted first. Any remainder over a
                        // multiple of 16 is also added to the byte total, so one device can add to
                        // both.
                        u32Result += range.GetValue(2) * (UInt32)(range.LotPoint / 16);
                        u32ResultLocal += range.GetValueLocalDevRange(false);
                        if (0 != range.LotPoint % 16)
                        {
                            u32ResultByte += range.GetValue(2) * (UInt32)(range.LotPoint % 16);
                            u32ResultLocalByte += range.GetValueLocalDevRange(true);
                        }
                    }
                }
            }
            DevRangeItemInfoTotal info1 = (DevRangeItemInfoTotal)GetItemInfo(12);
            info1.DeviceTotal = u32ResultByte;
            // Local byte totals are shown times 16 in the byte row.
            info1.LocalDevTotal = u32ResultLocalByte * 16;

            DevRangeItemInfoTotal info2 = (DevRangeItemInfoTotal)GetItemInfo(11);
            info2.DeviceTotal = u32Result;
            info2.LocalDevTotal = u32ResultLocal;

            // Row 10's local device total is a plain sum of the word and byte local totals, with
            // no unit change.
            DevRangeItemInfoTotal info3 = (DevRangeItemInfoTotal)GetItemInfo(10);
            // Bytes are converted to words by dividing by 16 and rounding up. Example: 33 bytes
            // and 10 words give 10 + ceil(2.0625) = 13.
            info3.DeviceTotal = u32Result + (UInt32)CommonFunction.Ceiling(((Double)u32ResultByte / 16), 0);
            info3.LocalDevTotal = u32ResultLocal + u32ResultLocalByte;

            // Pattern 1 compares against the HI area for item 6109 and the LO area for item 6111;
            // other patterns compare against the device capacity. The flag goes on column 2 of row
            // 10.
            if (1 == PatternType.Pattern)
            {
                if (m_DeviceItemID == 6109)
                {
                    // デバイスレンジ設定
                    info3.SetError(info3.DeviceTotal > GetAreaCapacity(7), 2);
                } else if (m_DeviceItemID == 6111) {
                    info3.SetError(info3.DeviceTotal > GetAreaCapacity(8), 2);
                }
            }
            else
            {
                // SRAM デバイス割当エリア容量
                info3.SetError(info3.DeviceTotal > GetCapacity(2), 2);
            }
        }

        /// <summary>
        /// デバイスレンジ設定の使用点数表を計算する
        /// </summary>
        public void UpdateSafetyDeviceTotalItem()
        {
            // Same arithmetic as the common total, but only for display type 1 rows, written to
            // items 13 to 15, and checked against the safety device capacity.
            UInt32 u32ResultByte = 0;
            UInt32 u32ResultLocalByte = 0;
            UInt32 u32Result = 0;
            UInt32 u32ResultLocal = 0;
            foreach (DevRangeItemInfo ItemInfo in this)
            {
                DevRangeItemInfoRange range = ItemInfo as DevRangeItemInfoRange;
                // Only range rows of display type 1 count here, so rows counted in the common
                // total are not counted again.
                if (range != null && 1 == range.DisplayType)
                {
                    //バイト単位の場合
                    if (1 == range.LotPoint)
                    {
                        u32ResultByte += range.GetValue(2);
                        u32ResultLocalByte += range.GetValueLocalDevRange(true);
                    }
                    //ビット単位の場合
                    else
                    {
                        u32Result += range.GetValue(2) * (UInt32)(range.LotPoint / 16);
                        u32ResultLocal += range.GetValueLocalDevRange(false);
                        if (0 != range.LotPoint % 16)
                        {
                            u32ResultByte += range.GetValue(2) * (UInt32)(range.LotPoint % 16);
                            u32ResultLocalByte += range.GetValueLocalDevRange(true);
                        }
                    }
                }
            }
            // Rows 13, 14 and 15 must exist as total rows; the casts throw otherwise.
            DevRangeItemInfoTotal info1 = (DevRangeItemInfoTotal)GetItemInfo(15);
            info1.DeviceTotal = u32ResultByte;
            info1.LocalDevTotal = u32ResultLocalByte * 16;

            DevRangeItemInfoTotal info2 = (DevRangeItemInfoTotal)GetItemInfo(14);
            info2.DeviceTotal = u32Result;
            info2.LocalDevTotal = u32ResultLocal;

            DevRangeItemInfoTotal info3 = (DevRangeItemInfoTotal)GetItemInfo(13);
            info3.DeviceTotal = u32Result + (UInt32)CommonFunction.Ceiling(((Double)u32ResultByte / 16), 0);
            info3.LocalDevTotal = u32ResultLocal + u32ResultLocalByte;

            // SRAM デバイス割当エリア容量
            info3.SetError(info3.DeviceTotal > GetCapacity(13), 2);
        }


        /// <summary>
        /// 有効エリア容量の使用点数表の更新を行う
        /// </summary>
        public void UpdateDeviceAreaItem()
        {
            // In pattern 1 each type 7 row is looked up again by its ID and given the current
            // battery option, HI and LO areas, latch label area and flag, and item ID. The lookup
            // returns the first row with that ID, which must be an area capacity row or the cast
            // throws. Other patterns change nothing.
            foreach (DevRangeItemInfo ItemInfo in this)
            {
                if (1 == PatternType.Pattern)
                {
                    if (ItemInfo != null && ItemInfo.ItemType == 7)
                    {
                        DevRangeItemInfoAreaCapacity AreaCapacity = (DevRangeItemInfoAreaCapacity)GetItemInfo(ItemInfo.ItemID);
                        AreaCapacity.DevOptionBattery = m_dwItemOptionBattery;
                        AreaCapacity.DevCapacityLO = m_dwDeviceCapacityLO;
                        AreaCapacity.DevCapacityHI = m_dwDeviceCapacityHI;
                        AreaCapacity.DevLatchLabelArea = m_dwLatchLabelArea;
                        AreaCapacity.DevLatchLabelField = m_dwItemLatchLaArea;
                        AreaCapacity.DeviceItemID = m_DeviceItemID;
                    }
                }
            }
        }

        // 各メモリ容量が更新された際のイベントハンドラ
        public void UpdateSRAMCapacity(ParamEventArgs args)
        {
            // The event handlers below copy a value from the event into this class only. Nothing
            // reaches a node until the capacity nodes are written by RegistNodeEdittingValue.
            CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
            // If the event carries a different parameter type the value is left as it is.
            if(param != null)
            {
                param.GetUInteger(ref m_dwSRAMCapacity);
            }
        }
        public void UpdateDeviceCapacity(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (param != null)
            {
                param.GetUInteger(ref m_dwDeviceCapacity);
            }
        }
        public void UpdateSafetyDeviceCapacity(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (param != null)
            {
                param.GetUInteger(ref m_dwSafetyDeviceCapacity);
            }
        }
        public void UpdateSafetyLabelCapacity(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (param != null)
            {
                param.GetUInteger(ref m_dwSafetyLabelCapacity);
            }
        }
        public void UpdateSafetyDevLblCapacity(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (param != null)
            {
                param.GetUInteger(ref m_dwSafetyDevLblCapacity);
            }

        }

        public void UpdateLabelCapacity(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (param != null)
            {
                param.GetUInteger(ref m_dwLabelCapacity);
            }
        }

        public void UpdateLatchLabelCapacity(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (param != null)
            {
                param.GetUInteger(ref m_dwLatchLabelCapacity);
            }
        }

        public void UpdateFileStoreCapacity(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (param != null)
            {
                param.GetUInteger(ref m_dwFileStoreCapacity);
            }
        }

        public void UpdateFileRegMode(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (param != null)
            {
                param.GetUInteger(ref m_dwFileRegisterMode);
            }
        }

        public void UpdateFileRegCapacityValidity(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_Bool param = args.IntParam as CGCParam_IntermediateParam_Bool;
            if (param != null)
            {
                param.GetCondition(ref m_bFileRegisterCapacityValidity);
            }
            // 容量無効なのにデバイス容量がとれてしまうのを修正
            if (!m_bFileRegisterCapacityValidity)
            {
                // This runs even when the event carries no bool, using the flag already held.
                m_dwFileRegisterCapacity = 0;
            }
        }

        public void UpdateFileRegCapacity(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (param != null)
            {
                param.GetUInteger(ref m_dwFileRegisterCapacity);
            }
        }

        // 各メモリ容量が更新された際のイベントハンドラ
        public void UpdateLatchLaArea(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_Bool param = args.IntParam as CGCParam_IntermediateParam_Bool;
            // Pattern 1 only; in other patterns these values keep their loaded values.
            if (param != null && 1 == PatternType.Pattern)
            {
                param.GetCondition(ref m_dwItemLatchLaArea);
            }
        }

        // 各メモリ容量が更新された際のイベントハンドラ
        public void UpdateOptionBattery(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (param != null && 1 == PatternType.Pattern)
            {
                // For item 6111 a battery option of 0 empties the edited latch list. This does not
                // set the latch modified flag or record undo data.
                param.GetUInteger(ref m_dwItemOptionBattery);
                // バッテリorキャパシタが無くなったらラッチはクリアする
                if (6111 == m_DeviceItemID && m_dwItemOptionBattery == 0)
                {
                    m_LatchEdittingData.Clear();
                }
            }
        }

        public void UpdateDeviceHIArea(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (param != null && 1 == PatternType.Pattern)
            {
                // A new value changes the limit used by the next total update.
                param.GetUInteger(ref m_dwDeviceCapacityHI);
            }
        }

        public void UpdateDeviceLOArea(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (param != null && 1 == PatternType.Pattern)
            {
                param.GetUInteger(ref m_dwDeviceCapacityLO);
            }
        }

        public void UpdateLatchLabelArea(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (param != null && 1 == PatternType.Pattern)
            {
                param.GetUInteger(ref m_dwLatchLabelArea);
            }
        }

        public void UpdateDeviceIndexRegZ(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (param != null && 1 == PatternType.Pattern)
            {
                param.GetUInteger(ref m_dwDeviceIndexRegZ);
            }
        }

        public void UpdateDeviceIndexRegLZ(ParamEventArgs args)
        {
            CGCParam_IntermediateParam_UInteger param = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (param != null && 1 == PatternType.Pattern)
            {
                param.GetUInteger(ref m_dwDeviceIndexRegLZ);
            }
        }


        /// <summary>
        /// ファイルレジスタ採用の有無・ファイルレジスタ・バッファレジスタ容量 の変更をうけて
        /// ラッチ範囲からファイルレジスタ使用を削除/追加する
        /// </summary>
        /// <param name="registNodeList">修正前のノード情報リスト</param>
        /// <returns>編集値</returns>
        public EdittingData UpdateLatchRangeFromFregFile(HashSet<UInt32> registNodeList)
        {
            // Called with the nodes changed by an edit. Example: the snapshot mode is 0, the mode
            // is now 2 and the switch node is in the list, so the current capacity, say 8000, is
            // offered as a code 40 latch range. If instead the snapshot is 2 and the mode is now
            // 0, capacity 0 asks to remove it. Returns the undo data, or null when nothing is
            // requested or the change is declined.
            EdittingData edittingData = null;
            UInt32 dwCapacity = m_dwFileRegisterCapacity;
            // Starts from the current capacity. Each branch below may set it to 0 to request
            // removal.
            bool isUpdate = false;

            // ファイルレジスタ採用の有無
            if (registNodeList.Contains(NID.PCF_FregFile_Switch))
            {
                // The mode changed into 2, meaning file registers are now used, so a latch range
                // for code 40 may need to be added.
                if (2 == m_dwFileRegisterMode && m_dwFileRegisterModeReg != m_dwFileRegisterMode)
                {
                    // 変更が有り(0/1->2)採用有りに変わる
                    isUpdate = true;
                }
                else if (2 == m_dwFileRegisterModeReg && m_dwFileRegisterModeReg != m_dwFileRegisterMode)
                {
                    // 変更が有り(2->0/1)採用無しに変わる
                    dwCapacity = 0;
                    isUpdate = true;
                }
            }
            // ファイルレジスタ・バッファレジスタ容量
            // FregFile_Capaの変更が所属モードが採用の場合のみ対象となる
            if (registNodeList.Contains(NID.PCF_FregFile_Capa) && 2 == m_dwFileRegisterMode)
            {
                // 変更が有り(CheckBoxに依存はさせられないので)
                if (m_bFileRegisterCapacityValidityReg != m_bFileRegisterCapacityValidity || m_dwFileRegisterCapacityReg != m_dwFileRegisterCapacity)
                {
                    // ファイルレジスタ・バッファレジスタ容量無効時にファイルレジスタ容量採用するをDelete
                    if (!m_bFileRegisterCapacityValidity)
                    {
                        dwCapacity = 0;
                    }
                    isUpdate = true;
                }
            }
            if (isUpdate)
            {
                // The snapshots are updated even when the user declines or the list does not
                // change, so the same node change is not offered again.
                edittingData = UpdateLatchRangeFromFregFileCapacity(dwCapacity);
                // 変更が有ったので次回差分判定用に退避
                m_dwFileRegisterModeReg = m_dwFileRegisterMode;
                m_bFileRegisterCapacityValidityReg = m_bFileRegisterCapacityValidity;
                m_dwFileRegisterCapacityReg = m_dwFileRegisterCapacity;
            }
            return edittingData;
        }

        public List<IDevRangeItemInfoRange> CollectEdittingDeviceRangeValue()
        {
            // Returns the range row objects themselves through their interface, so changes made
            // through the list reach the rows.
            List<IDevRangeItemInfoRange> result = new List<IDevRangeItemInfoRange>();
            foreach (DevRangeItemInfo ItemInfo in this)
            {
                DevRangeItemInfoRange RangeItemInfo = ItemInfo as DevRangeItemInfoRange;
                if (RangeItemInfo != null)
                {
                    result.Add(RangeItemInfo);
                }
            }
            return result;
        }

        /// <summary>
        /// Sets column 2 of the first range row with this code from the number's text; with no
        /// matching row nothing happens. No undo data is made here.
        /// </summary>
        public void SetValueDevicePoint(UInt32 dwDeviceCode, UInt32 dwDevicePoint)
        {
            //--------------------------------
            // .hppの仕様をそのまま移行
            //--------------------------------
            foreach (DevRangeItemInfo ItemInfo in this)
            {
                DevRangeItemInfoRange RangeInfo = ItemInfo as DevRangeItemInfoRange;
                if (RangeInfo != null)
                {
                    string szInputString = "";

                    if (dwDeviceCode == RangeInfo.DevCode)
                    {
                        szInputString = dwDevicePoint.ToString();
                        // Only the first row with this device code is set.
                        ItemInfo.SetValueString(szInputString, 2);
                        return;
                    }

                }
            }
        }

        public UInt32 GetDefaultDevicePoint(UInt32 dwDeviceCode)
        {
            // Returns 0 when no range row has this code.
            UInt32 result = 0;
            //--------------------------------
            // .hppの仕様をそのまま移行
            //--------------------------------
            foreach (DevRangeItemInfo ItemInfo in this)
            {
                DevRangeItemInfoRange RangeInfo = ItemInfo as DevRangeItemInfoRange;
                if (RangeInfo != null && dwDeviceCode == RangeInfo.DevCode)
                {
                    // Throws if the default value is not a plain unsigned number.
                    result = UInt32.Parse(ItemInfo.DefaultValue);
                    break;
                }
            }
            return result;
        }

        private bool LoadSRAMCapaData()
        {
            // A new accessor on the block element. A failed connection returns false with the held
            // value unchanged.
            EntityAccessor entityAccessor = new EntityAccessor();

            if (!entityAccessor.ConnectEntity(m_llElementID, m_szChildElementName))
            {
                return false;
            }

            // An unassigned node means no SRAM, so the capacity is 0 and nothing is read.
            if(NID.NoAssign == m_dwSRAMCapaNodeID)
            {
                m_dwSRAMCapacity = 0;
            }
            else if(entityAccessor.GetEditingValue_UInteger(m_dwSRAMCapaNodeID, ref m_dwSRAMCapacity) != ParamErr.Success)
            {
                return false;
            }

            return true;
        }

        private bool LoadMemoryCapaData()
        {
            EntityAccessor entityAccessor = new EntityAccessor();

            if (!entityAccessor.ConnectEntity(m_llElementID, m_szChildElementName))
            {
                return false;
            }

            // Read through named node IDs. The safety values are read only when a safety row
            // exists and otherwise keep their earlier values. A failed read returns false with the
            // earlier fields already updated.
            if (entityAccessor.GetEditingValue_UInteger(NID.PCDev_Device_Capa, ref m_dwDeviceCapacity) != ParamErr.Success)
            {
                return false;
            }
            if (entityAccessor.GetEditingValue_UInteger(NID.PCDev_Label_Capa, ref m_dwLabelCapacity) != ParamErr.Success)
            {
                return false;
            }
            if (entityAccessor.GetEditingValue_UInteger(NID.PCDev_LatchLabel_Capa, ref m_dwLatchLabelCapacity) != ParamErr.Success)
            {
                return false;
            }
            if (entityAccessor.GetEditingValue_UInteger(NID.PCDev_FileStore_Capa, ref m_dwFileStoreCapacity) != ParamErr.Success)
            {
                return false;
            }

            if (IsExistenceItem(DisplayType.DT_SAFETYDEVICE))
            {
                if (entityAccessor.GetEditingValue_UInteger(NID.PCDev_SafetyDeviceLabel_Capa, ref m_dwSafetyDevLblCapacity) != ParamErr.Success)
                {
                    return false;
                }
                if (entityAccessor.GetEditingValue_UInteger(NID.PCDev_SafetyDevice_Capa, ref m_dwSafetyDeviceCapacity) != ParamErr.Success)
                {
                    return false;
                }
                if (entityAccessor.GetEditingValue_UInteger(NID.PCDev_SafetyLabel_Capa, ref m_dwSafetyLabelCapacity) != ParamErr.Success)
                {
                    return false;
                }
            }

            return true;
        }

        private bool LoadDeviceAreaCapaData()
        {
            EntityAccessor entityAccessor = new EntityAccessor();

            if (!entityAccessor.ConnectEntity(m_llElementID, m_szChildElementName))
            {
                return false;
            }

            // Reads the pattern 1 area values from fixed node numbers in the block element. The
            // first failed read returns false, leaving the earlier fields updated and the later
            // ones unchanged.
            if (entityAccessor.GetEditingValue_UInteger(2205, ref m_dwItemOptionBattery) != ParamErr.Success)
            {
                return false;
            }
            if (entityAccessor.GetEditingValue_UInteger(2209, ref m_dwDeviceCapacityHI) != ParamErr.Success)
            {
                return false;
            }
            if (entityAccessor.GetEditingValue_UInteger(2210, ref m_dwDeviceCapacityLO) != ParamErr.Success)
            {
                return false;
            }
            if (entityAccessor.GetEditingValue_UInteger(1004, ref m_dwLatchLabelArea) != ParamErr.Success)
            {
                return false;
            }
            if (entityAccessor.GetEditingValue_UInteger(2101, ref m_dwDeviceIndexRegZ) != ParamErr.Success)
            {
                return false;
            }
            if (entityAccessor.GetEditingValue_UInteger(2104, ref m_dwDeviceIndexRegLZ) != ParamErr.Success)
            {
                return false;
            }
            if (entityAccessor.GetEditingValue_Boolean(2208, ref m_dwItemLatchLaArea) != ParamErr.Success)
            {
                return false;
            }

            return true;
        }
        private bool LoadFileRegisterData()
        {
            // ファイルレジスタ領域
            EntityAccessor entityAccessor = new EntityAccessor();

            if (!entityAccessor.ConnectEntity(m_llElementID, m_szFileRegElementName))
            {
                return false;
            }

            // All three come from the file register element. The snapshots are taken only after
            // every read succeeds.
            if (entityAccessor.GetEditingValue_UInteger(m_dwFileRegModeNodeID, ref m_dwFileRegisterMode) != ParamErr.Success)
            {
                return false;
            }
            if (entityAccessor.GetEditingValue_Boolean(m_dwFileRegCapaValidityNodeID, ref m_bFileRegisterCapacityValidity) != ParamErr.Success)
            {
                return false;
            }
            if (entityAccessor.GetEditingValue_UInteger(m_dwFileRegCapaNodeID, ref m_dwFileRegisterCapacity) != ParamErr.Success)
            {
                return false;
            }
            // 次回差分判定用に現在値を退避する
            m_dwFileRegisterModeReg = m_dwFileRegisterMode;
            m_bFileRegisterCapacityValidityReg = m_bFileRegisterCapacityValidity;
            m_dwFileRegisterCapacityReg = m_dwFileRegisterCapacity;
            return true;
        }
        private bool RegistFileRegisterData()
        {
            // ファイルレジスタ領域
            EntityAccessor entityAccessor = new EntityAccessor();

            // Writes the three held values back to the file register element. It runs on every row
            // write, whether or not they changed.
            if (!entityAccessor.ConnectEntity(m_llElementID, m_szFileRegElementName))
            {
                return false;
            }

            if (entityAccessor.SetEditingValue_UInteger(m_dwFileRegModeNodeID, ref m_dwFileRegisterMode) != ParamErr.Success)
            {
                return false;
            }
            if (entityAccessor.SetEditingValue_Boolean(m_dwFileRegCapaValidityNodeID, ref m_bFileRegisterCapacityValidity) != ParamErr.Success)
            {
                return false;
            }
            if (entityAccessor.SetEditingValue_UInteger(m_dwFileRegCapaNodeID, ref m_dwFileRegisterCapacity) != ParamErr.Success)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// アイテムIDが有効なアイテムの一覧を返す
        /// </summary>
        /// <param name="ItemInfoList">アイテム情報</param>
        private void CollectNodeItemInfo(ref List<DevRangeItemInfo> ItemInfoList)
        {
            // The list is cleared first. Rows without a node are left out, so they are neither
            // written nor checked by node.
            ItemInfoList.Clear();

            //--------------------------------
            // .hppの仕様をそのまま移行
            //--------------------------------
            foreach (DevRangeItemInfo ItemInfo in this)
            {
                if (ItemInfo.NodeID != 0)
                {
                    ItemInfoList.Add(ItemInfo);
                }
            }
        }

        /// <summary>
        /// RegistItemInfoListに含まれるアイテムの編集値をiCache上に登録する
        /// </summary>
        /// <param name="RegistItemInfoList">アイテム情報</param>
        /// <returns>true = 成功</returns>
        private Boolean RegistNodeEdittingValue(List<DevRangeItemInfo> RegistItemInfoList)
        {
            //--------------------------------
            // .hppの仕様をそのまま移行
            //--------------------------------

            Boolean bRet = true;

            // 編集値を登録
            foreach (DevRangeItemInfo ItemInfo in RegistItemInfoList)
            {
                // Only modified items are written, and the first failure stops the loop. The
                // capacity nodes are still written after it, and their results are ignored.
                if (ItemInfo.IsModified() && !ItemInfo.RegistEditValue())
                {
                    bRet = false;
                    break;
                }
            }

            RegistSRAMCapacityNode();
            RegistMemoryCapacityNode();
            RegistFileRegisterData();
            // The area nodes are written only in pattern 1, where they were loaded.
            if (1 == PatternType.Pattern)
            {
                RegistDeviceAreaCapacityNode();
            }

            return bRet;
        }

        private void ChangeErrorItems(List<DevRangeItemInfo> CheckItemInfoList)
        {
            //--------------------------------
            // .hppの仕様をそのまま移行
            //--------------------------------

            List<ST_PARAM_CHECKRESULT> CheckResultList = new List<ST_PARAM_CHECKRESULT>();
            // Reads every result gathered so far by this class's checker.
            m_CheckerAccessor.GetErrorInfoList(ref CheckResultList);

            ChangeErrorStatus(CheckResultList);

            if (m_CheckerAccessor.IsError())
            {
                ParamEventArgs paramEventArgs = new ParamEventArgs();
                // Only the first result is sent in the event. This needs at least one result
                // whenever IsError is true.
                paramEventArgs.dwParam1 = CheckResultList[0].dwChkNodeID;
                paramEventArgs.dwParam2 = CheckResultList[0].dwSubInfo;
                paramEventArgs.dwParam3 = CheckResultList[0].dwSubInfo2;
                paramEventArgs.dwParam4 = CheckResultList[0].dwSubInfo3;
                paramEventArgs.bParam1 = true;
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.ErrorOccurred, paramEventArgs);
                m_CheckerAccessor.ShowErrorMessage();
            }
        }

        /// <summary>
        /// SRAM容量ノードに編集値を登録する
        /// </summary>
        private void RegistSRAMCapacityNode()
        {
            EntityAccessor entityAccessor = new EntityAccessor();

            if (!entityAccessor.ConnectEntity(m_llElementID, m_szChildElementName))
            {
                return;
            }

            // Writes only when an SRAM node exists; the write result is not reported.
            if (NID.NoAssign != m_dwSRAMCapaNodeID)
            {
                entityAccessor.SetEditingValue_UInteger(m_dwSRAMCapaNodeID, ref m_dwSRAMCapacity);
            }
        }

        /// <summary>
        /// メモリ容量ノードに編集値を登録する
        /// </summary>
        private bool RegistMemoryCapacityNode()
        {
            EntityAccessor entityAccessor = new EntityAccessor();

            if (!entityAccessor.ConnectEntity(m_llElementID, m_szChildElementName))
            {
                return false;
            }

            // The four capacities are written to numbered nodes. In pattern 1
            // RegistDeviceAreaCapacityNode runs after this and writes node 1004 again with
            // m_dwLatchLabelArea, so that value is the one left in the node.
            if (entityAccessor.SetEditingValue_UInteger(1002, ref m_dwDeviceCapacity) != ParamErr.Success)
            {
                return false;
            }
            if (entityAccessor.SetEditingValue_UInteger(1003, ref m_dwLabelCapacity) != ParamErr.Success)
            {
                return false;
            }
            if (entityAccessor.SetEditingValue_UInteger(1004, ref m_dwLatchLabelCapacity) != ParamErr.Success)
            {
                return false;
            }
            if (entityAccessor.SetEditingValue_UInteger(1006, ref m_dwFileStoreCapacity) != ParamErr.Success)
            {
                return false;
            }

            if (IsExistenceItem(DisplayType.DT_SAFETYDEVICE))
            {
                if (entityAccessor.SetEditingValue_UInteger(NID.PCDev_SafetyDeviceLabel_Capa, ref m_dwSafetyDevLblCapacity) != ParamErr.Success)
                {
                    return false;
                }
                if (entityAccessor.SetEditingValue_UInteger(NID.PCDev_SafetyDevice_Capa, ref m_dwSafetyDeviceCapacity) != ParamErr.Success)
                {
                    return false;
                }
                if (entityAccessor.SetEditingValue_UInteger(NID.PCDev_SafetyLabel_Capa, ref m_dwSafetyLabelCapacity) != ParamErr.Success)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 有効エリア容量ノードに編集値を登録する
        /// </summary>
        private bool RegistDeviceAreaCapacityNode()
        {
            EntityAccessor entityAccessor = new EntityAccessor();

            if (!entityAccessor.ConnectEntity(m_llElementID, m_szChildElementName))
            {
                return false;
            }

            // Writes back the same nodes LoadDeviceAreaCapaData reads, in the same order; the
            // first failure stops and returns false.
            if (entityAccessor.SetEditingValue_UInteger(2205, ref m_dwItemOptionBattery) != ParamErr.Success)
            {
                return false;
            }
            if (entityAccessor.SetEditingValue_UInteger(2209, ref m_dwDeviceCapacityHI) != ParamErr.Success)
            {
                return false;
            }
            if (entityAccessor.SetEditingValue_UInteger(2210, ref m_dwDeviceCapacityLO) != ParamErr.Success)
            {
                return false;
            }
            if (entityAccessor.SetEditingValue_UInteger(1004, ref m_dwLatchLabelArea) != ParamErr.Success)
            {
                return false;
            }
            if (entityAccessor.SetEditingValue_UInteger(2101, ref m_dwDeviceIndexRegZ) != ParamErr.Success)
            {
                return false;
            }
            if (entityAccessor.SetEditingValue_UInteger(2104, ref m_dwDeviceIndexRegLZ) != ParamErr.Success)
            {
                return false;
            }
            if (entityAccessor.SetEditingValue_Boolean(2208, ref m_dwItemLatchLaArea) != ParamErr.Success)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 指定した表示種別のアイテムが存在するかどうか
        /// </summary>
        /// <param name="type">表示種別</param>
        /// <returns>true=存在する</returns>
        private bool IsExistenceItem(DisplayType type)
        {
            // True when any range row has the given display type.
            int iItemIndex = FindIndex(
                delegate(DevRangeItemInfo ItemInfo)
                {
                    DevRangeItemInfoRange RangeInfo = ItemInfo as DevRangeItemInfoRange;
                    return RangeInfo != null && (int)type == RangeInfo.DisplayType;
                }
            );
            return -1 != iItemIndex;
        }

        /// <summary>
        /// デバイス書込み禁止範囲をロードする
        /// </summary>
        private bool LoadDeviceWriteProhibitionItemData()
        {
            // Skips when no write-protect node was collected. Otherwise each stored range fills
            // columns 9, 10 and 11 of the first range row with the same code: top number, last
            // number and point count. Example: top 100 and 50 points give 100, 149 and 50. Ranges
            // whose code has no row are ignored.
            if (m_DevWriteProhibitionNodeID == 0)
            {
                return true;
            }

            m_DevWriteProhibitionEntityAccessor = new EntityAccessor();
            if (!m_DevWriteProhibitionEntityAccessor.ConnectEntity(m_llElementID, m_szChildElementName))
            {
                return false;
            }

            List<ST_PARAM_DEVWRITEPROHIBITION> DevWriteProhibitionList = new List<ST_PARAM_DEVWRITEPROHIBITION>();
            if (m_DevWriteProhibitionEntityAccessor.GetEditingValue_DevWriteProhibitionList(m_DevWriteProhibitionNodeID, ref DevWriteProhibitionList) != ParamErr.Success)
            {
                return false;
            }

            foreach (ST_PARAM_DEVWRITEPROHIBITION stDevWriteProhibition in DevWriteProhibitionList)
            {
                DevRangeItemInfo ItemInfo = Find(
                    delegate(DevRangeItemInfo item)
                    {
                        DevRangeItemInfoRange RangeInfo = item as DevRangeItemInfoRange;
                        return RangeInfo != null && stDevWriteProhibition.dwDevCode == RangeInfo.DevCode;
                    }
                );
                if (ItemInfo != null)
                {
                    (ItemInfo as DevRangeItemInfoRange).SetValue(stDevWriteProhibition.dwDevRangeTopDevNo, 9);
                    (ItemInfo as DevRangeItemInfoRange).SetValue(stDevWriteProhibition.dwDevRangeTopDevNo + stDevWriteProhibition.dwDevRangePoint - 1, 10);
                    (ItemInfo as DevRangeItemInfoRange).SetValue(stDevWriteProhibition.dwDevRangePoint, 11);
                }
            }
            return true;
        }

        private Boolean CheckDeviceWriteProhibitionData(CheckerAccessor Checker, bool isRegist = true)
        {
            if (m_DevWriteProhibitionNodeID == 0)
            {
                return true;
            }

            // The error count is taken before writing, so the comparison below sees only errors
            // added by the write.
            List<ST_PARAM_CHECKRESULT> CheckResultList = new List<ST_PARAM_CHECKRESULT>();
            Checker.GetErrorInfoList(ref CheckResultList);
            int iCount = CheckResultList.Count;
            CheckResultList.Clear();

            // With isRegist false the stored node is checked as it is.
            if (isRegist && !RegistDeviceWriteProhibitionNode(Checker))
            {
                return false;
            }

            Checker.GetErrorInfoList(ref CheckResultList);
            // Any error added by RegistDeviceWriteProhibitionNode makes this check fail without
            // running the checker.
            Boolean bRet = (iCount == CheckResultList.Count);
            if (bRet)
            {
                if (!Checker.CheckSimpleParameter(m_DevWriteProhibitionNodeID, m_DevWriteProhibitionEntityAccessor.ConnectElementID, m_DevWriteProhibitionEntityAccessor.ConnectChildElementName))
                {
                    bRet = false;
                }
                if (!Checker.CheckMultipleParameter(m_DevWriteProhibitionNodeID, m_DevWriteProhibitionEntityAccessor.ConnectElementID, m_DevWriteProhibitionEntityAccessor.ConnectChildElementName))
                {
                    // Checks only run when registering added no new errors, because the error
                    // count before and after is compared.
                    bRet = false;
                }
            }
            return bRet;
        }

        private Boolean RegistDeviceWriteProhibitionNode(CheckerAccessor Checker)
        {
            if (m_DevWriteProhibitionNodeID == 0)
            {
                return true;
            }

            // Builds the full list from range rows that have a write-protect node. bRegist reports
            // whether a row has a range to store.
            Boolean bCheckResult = false;
            List<ST_PARAM_DEVWRITEPROHIBITION> DevWriteProhibitionList = new List<ST_PARAM_DEVWRITEPROHIBITION>();

            foreach (DevRangeItemInfo ItemInfo in this)
            {
                DevRangeItemInfoRange RangeInfo = ItemInfo as DevRangeItemInfoRange;
                if (RangeInfo != null && RangeInfo.DevWriteProhibitionNodeID != 0)
                {
                    Boolean bRegist = false;
                    ST_PARAM_DEVWRITEPROHIBITION stDevWriteProhibition = new ST_PARAM_DEVWRITEPROHIBITION();

                    if (!RangeInfo.ConvertWriteProhibitionStruct(ref stDevWriteProhibition, ref bRegist))
                    {
                        // Only the first bad row raises a UI error. When any row fails, nothing is
                        // written and the error marks are refreshed instead.
                        if (!bCheckResult)
                        {
                            // The device code goes in as the sub value, which is how
                            // ChangeErrorStatus and GetItemInfo find write-protect rows.
                            Checker.MakeUIError(24, RangeInfo.DevWriteProhibitionNodeID, RangeInfo.DevCode, 0);
                            bCheckResult = true;
                        }
                    }
                    else if (bRegist)
                    {
                        DevWriteProhibitionList.Add(stDevWriteProhibition);
                    }
                }
            }

            Boolean bRet = true;
            if (!bCheckResult)
            {
                // The whole list replaces the node value. Rows with bRegist false are left out,
                // which removes them.
                if (m_DevWriteProhibitionEntityAccessor.SetEditingValue_DevWriteProhibitionList(m_DevWriteProhibitionNodeID, ref DevWriteProhibitionList) != ParamErr.Success)
                {
                    bRet = false;
                }
            }
            else
            {
                List<ST_PARAM_CHECKRESULT> CheckResultList = new List<ST_PARAM_CHECKRESULT>();
                Checker.GetErrorInfoList(ref CheckResultList);
                ChangeErrorStatus(CheckResultList);

                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Returns the live list, not a copy.
        /// </summary>
        public List<LatchRangeData> GetLatchEdittingData()
        {
            return m_LatchEdittingData;
        }

        public int GetDeviceCodeD()
        {
            return m_dwDeviceCodeD;
        }

        /// <summary>
        /// 現在の編集値を設定したラッチ範囲設定ダイアログを作成する
        /// </summary>
        public LatchSettingDialog CreateLatchDialog()
        {
            // The dialog gets the current row points and the live latch list, starting at column
            // 7. Its result is not read back here.
            List<DeviceRangeData> DevRangeDataList = new List<DeviceRangeData>();
            CollectEdittingDeviceRange(ref DevRangeDataList);
            LatchSettingDialog LatchDialog = CreateLatchSettingDialog();
            LatchDialog.SetData(m_dwLatchMaxSetCnt, DevRangeDataList, m_LatchEdittingData, 7);
            // Column 7 is passed as the start column.
            return LatchDialog;
        }

        public void RestoreDefaultValueLatch(ref OperationData operation)
        {
            // Undo data records the current list as before and an empty list as after.
            EdittingData edittingData = new EdittingData();
            List<LatchRangeData> LatchListData = new List<LatchRangeData>();
           
            // An empty after-list is recorded, so undo restores the current latch ranges. For 6109
            // the refilled defaults are not part of this undo data.
            CreateLatchUndoRedoData(ref edittingData, LatchListData);
            // 変更が無ければOperationに追加しない
            if (edittingData.IsEditting())
            {
                operation.AddData(edittingData);
            }

            // Outside item 6109 an empty list is left alone and not flagged.
            if (0 < m_LatchEdittingData.Count)
            {
                m_LatchEdittingData.Clear();
                m_bModifiedLatch = true;
            }
            // For 6109 the default latch ranges are built here, and the item is marked modified
            // even if the list was already empty.
            if (PatternType.Pattern == 1 && m_DeviceItemID == 6109)
            {
                // ラッチ範囲の初期値をここで構築する
                m_bModifiedLatch = true;
                // A new accessor reads the default latch table. The list was emptied above, so a
                // failed read leaves it empty with the modified flag set.
                ParameterDataAccessor ParamData = new ParameterDataAccessor();
                if (!ParamData.ConnectParameterData(m_llElementID))
                {
                    // If reading the defaults fails, the list is left empty.
                    return;
                }
                List<ST_PARAM_WNDINFO_DEFAULT_LATCHRANGE_ITEM> stDefaultDeviceRange = new List<ST_PARAM_WNDINFO_DEFAULT_LATCHRANGE_ITEM>();
                if (!ParamData.GetWndInfo_DefaultLatchRangeValue(ref stDefaultDeviceRange))
                {
                    return;
                }
                foreach (ST_PARAM_WNDINFO_DEFAULT_LATCHRANGE_ITEM stDeviceRange in stDefaultDeviceRange)
                {
                    LatchRangeData Latch = new LatchRangeData();
                    // Default entries carry int fields, which are cast to the unsigned latch
                    // fields.
                    Latch.DeviceCode = (uint)stDeviceRange.iDeviceCode;
                    Latch.DevBeginNo = (uint)stDeviceRange.iDeviceBeginNo;
                    Latch.DevPoint = (uint)stDeviceRange.iDevicePoint;
                    Latch.LatchAttr = stDeviceRange.bLatchAttr;
                    m_LatchEdittingData.Add(Latch);
                }
            }

        }

        /// <summary>
        /// Keeps only the items that are LatchRangeData, storing those same objects. The modified
        /// flag is set even when nothing was copied.
        /// </summary>
        public void CopyLatchData(List<Object> LatchListData)
        {
            //--------------------------------
            // .hppの仕様をそのまま移行
            //--------------------------------

            m_LatchEdittingData.Clear();
            foreach (object data in LatchListData)
            {
                LatchRangeData Latchdata = data as LatchRangeData;
                if (Latchdata != null)
                {
                    m_LatchEdittingData.Add(Latchdata);
                }
            }
            m_bModifiedLatch = true;
            
        }

        public void CollectEdittingDeviceRange(ref List<DeviceRangeData> DevRangeDataList)
        {
            //--------------------------------
            // .hppの仕様をそのまま移行
            //--------------------------------
            DevRangeDataList.Clear();

            // One entry per range row with its code, column 2 points, latch 1 and 2 use and radix.
            // The lot point is not filled here, unlike the FXV version.
            foreach (DevRangeItemInfo ItemInfo in this)
            {
                DevRangeItemInfoRange RangeInfo = ItemInfo as DevRangeItemInfoRange;
                if (RangeInfo != null)
                {
                    DeviceRangeData DevRangeData = new DeviceRangeData();
                    DevRangeData.DeviceCode = RangeInfo.DevCode;
                    DevRangeData.DevicePoint = RangeInfo.GetValue(2);
                    DevRangeData.UseLatch1 = (RangeInfo.Latch1NodeID != 0);
                    DevRangeData.UseLatch2 = (RangeInfo.Latch2NodeID != 0);
                    DevRangeData.Radix = RangeInfo.Radix;
                    DevRangeDataList.Add(DevRangeData);
                }
            }

            // ファイルレジスタ
            DeviceRangeData fileRegDevRange = new DeviceRangeData();
            // The file register entry always comes last, after every range row.
            fileRegDevRange.DeviceCode = 40;
            // The file register row is always added with code 40 and latch 2 only. Its points
            // count only while the mode is 2.
            fileRegDevRange.DevicePoint = 2 == m_dwFileRegisterMode ? m_dwFileRegisterCapacity : 0;
            fileRegDevRange.UseLatch1 = false;
            fileRegDevRange.UseLatch2 = true;
            fileRegDevRange.Radix = (ushort)10;
            DevRangeDataList.Add(fileRegDevRange);
        }

        public void CollectEdittingDeviceRangeFXV(ref List<DeviceRangeData> DevRangeDataList, DeviceInfoData DeviceItemInfo)
        {
            //--------------------------------
            // .hppの仕様をそのまま移行
            //--------------------------------
            DevRangeDataList.Clear();

            // Uses the caller's battery option rather than the one held here. No file register
            // entry is added, unlike CollectEdittingDeviceRange.
            foreach (DevRangeItemInfo ItemInfo in this)
            {
                DevRangeItemInfoRange RangeInfo = ItemInfo as DevRangeItemInfoRange;
                if (RangeInfo != null)
                {
                    // Codes 39 and 48 are offered only when OptionBattery is 1.
                    if (RangeInfo.DevCode == 39 || RangeInfo.DevCode == 48)
                    {
                        if (DeviceItemInfo.OptionBattery == 1)
                        {
                            DeviceRangeData DevRangeData = new DeviceRangeData();
                            DevRangeData.DeviceCode = RangeInfo.DevCode;
                            DevRangeData.DevicePoint = RangeInfo.GetValue(2);
                            DevRangeData.UseLatch1 = (RangeInfo.Latch1NodeID != 0);
                            DevRangeData.UseLatch2 = (RangeInfo.Latch2NodeID != 0);
                            DevRangeData.Radix = RangeInfo.Radix;
                            DevRangeData.LotPoint = RangeInfo.LotPoint;
                            DevRangeDataList.Add(DevRangeData);
                        }
                    }
                    else
                    {
                        DeviceRangeData DevRangeData = new DeviceRangeData();
                        DevRangeData.DeviceCode = RangeInfo.DevCode;
                        DevRangeData.DevicePoint = RangeInfo.GetValue(2);
                        DevRangeData.UseLatch1 = (RangeInfo.Latch1NodeID != 0);
                        DevRangeData.UseLatch2 = (RangeInfo.Latch2NodeID != 0);
                        DevRangeData.Radix = RangeInfo.Radix;
                        DevRangeData.LotPoint = RangeInfo.LotPoint;
                        DevRangeDataList.Add(DevRangeData);
                    }
                }
            }
        }

        /// <summary>
        /// Walks up to position dwRegistIndex and reads that entry's code.
        /// </summary>
        public UInt32 GetDevCode_LatchRange(UInt32 dwRegistIndex)
        {
            //--------------------------------
            // .hppの仕様をそのまま移行
            //--------------------------------
            UInt32 dwDeviceCode = 0;

            for (UInt32 i = 0; i < m_LatchEdittingData.Count; i++)
            {
                // An index past the end gives device code 0, so it matches no row.
                if (i==dwRegistIndex)
                {
                    dwDeviceCode = m_LatchEdittingData[(int)i].DeviceCode;
                    break;
                }
            }


            return dwDeviceCode;
        }

        /// <summary>
        /// ラッチ範囲設定WindowInfoを取得する
        /// </summary>
        /// <param name="stWndInfo">WindowInfo</param>
        /// <returns>true=成功</returns>
        public bool GetWndInfo(out ST_PARAM_WNDINFO_LATCHRANGE_ITEM stWndInfo)
        {
            // The out value starts as default, so on a failed connection callers get a null
            // description. In pattern 1 the list getter's result is not checked and true is
            // returned.
            stWndInfo = default(ST_PARAM_WNDINFO_LATCHRANGE_ITEM);
            ParameterDataAccessor ParamData = new ParameterDataAccessor();
            if (!ParamData.ConnectParameterData(m_llElementID))
            {
                return false;
            }

            if (1 == PatternType.Pattern)
            {
                List<ST_PARAM_WNDINFO_LATCHRANGE_ITEM> WndInfoList = new List<ST_PARAM_WNDINFO_LATCHRANGE_ITEM>();
                ParamData.GetWndInfo_LatchRangeSettingList(ref WndInfoList);
                if (6111 == m_DeviceItemID)
                {
                    // Pattern 1 picks the description by item: index 1 for 6111 and index 0
                    // otherwise. The list needs at least two entries.
                    stWndInfo.szDescription = WndInfoList[1].szDescription;
                }
                else
                {
                    stWndInfo.szDescription = WndInfoList[0].szDescription;
                }
                return true;
            }

            return ParamData.GetWndInfo_LatchRangeSetting(ref stWndInfo);
        }

        /// <summary>
        /// ラッチ範囲設定ダイアログを作成する
        /// </summary>
        /// <returns>ラッチ範囲設定ダイアログ</returns>
        protected virtual LatchSettingDialog CreateLatchSettingDialog()
        {
            // ラッチ範囲設定WindowInfoの取得
            ST_PARAM_WNDINFO_LATCHRANGE_ITEM stPARAM_WNDINFO_LATCHRANGE_ITEM;
            // The result of GetWndInfo is ignored; on failure the dialog gets the default
            // description.
            GetWndInfo(out stPARAM_WNDINFO_LATCHRANGE_ITEM);
            return new LatchSettingDialog(stPARAM_WNDINFO_LATCHRANGE_ITEM.szDescription);
        }

        public virtual PrintDocument GetLatchSettingDialogPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            // No print document in this class; a derived class can supply one.
            return null;            
        }

        /// <summary>
        /// ラッチ範囲をロードする
        /// </summary>
        /// <returns>true=成功</returns>
        private bool LoadLatchRangeData()
        {
            // Replaces the edit list with the stored ranges. If the node is 0 the current list is
            // kept, and if the read fails the list is kept too, because the clear comes after the
            // read.
            if (m_dwLatchRangeNodeID == 0)
            {
                return true;
            }

            m_LatchRangeEntityAccessor = new EntityAccessor();

            if (!m_LatchRangeEntityAccessor.ConnectEntity(m_llElementID, m_szChildElementName))
            {
                return false;
            }

            List<ST_PARAM_DEVRANGE> LatchRangeList = new List<ST_PARAM_DEVRANGE>();
            if (m_LatchRangeEntityAccessor.GetEditingValue_DevRangeList(m_dwLatchRangeNodeID, ref LatchRangeList) != ParamErr.Success)
            {
                return false;
            }

            m_LatchEdittingData.Clear();

            foreach (ST_PARAM_DEVRANGE stLatchRange in LatchRangeList)
            {                
                // For 6111 in pattern 1 only codes 39 and 48 are kept in the edit list. Other
                // codes remain in storage and are merged back when saving.
                if (6111 == m_DeviceItemID && 1 == PatternType.Pattern)
                {
                    // #C5611 FXの製品機能表.xlsよりデバイスアタッチメントの場合に表示する項目をparameter.xmlに反映する
                    if (stLatchRange.dwDevCode == 39 || stLatchRange.dwDevCode == 48)
                    {
                        LatchRangeData Latch = new LatchRangeData();
                        Latch.DeviceCode = stLatchRange.dwDevCode;
                        Latch.DevBeginNo = stLatchRange.dwDevRangeTopDevNo;
                        Latch.DevPoint = stLatchRange.dwDevRangePoint;
                        Latch.LatchAttr = stLatchRange.bLatchAttribute;
                        m_LatchEdittingData.Add(Latch);
                    }
                }
                else
                {
                    LatchRangeData Latch = new LatchRangeData();
                    Latch.DeviceCode = stLatchRange.dwDevCode;
                    Latch.DevBeginNo = stLatchRange.dwDevRangeTopDevNo;
                    Latch.DevPoint = stLatchRange.dwDevRangePoint;
                    Latch.LatchAttr = stLatchRange.bLatchAttribute;
                    m_LatchEdittingData.Add(Latch);
                }
            }
            return true;
        }

        public EdittingData UpdateLatchRangeFromFregFileCapacity(UInt32 fregFileCapacity)
        {
            // 元のラッチ範囲設定からファイルレジスタの設定を除外
            List<LatchRangeData> edittingData = new List<LatchRangeData>();
            // Any existing code 40 entry is always dropped first, so code 40 is either removed or
            // re-added with the new capacity and never doubled.
            foreach (LatchRangeData data in m_LatchEdittingData)
            {
                if (40 != data.DeviceCode)
                {
                    edittingData.Add(data);
                }
            }

            // With capacity 0 the code 40 range is removed. If there was none, the counts match
            // and nothing is asked; otherwise the user must confirm.
            if (0==fregFileCapacity)
            {
                // ファイルレジスタなしのラッチ範囲設定と同じ場合は何もしない
                if(m_LatchEdittingData.Count == edittingData.Count)
                {
                    return null;
                }
                string szCaptionMessage = StringResource.Instance.GetString(GXW3StringID.ID_SIMPLE_SET_QUESTION_TITLE);
                string szConfirmMessage = StringResource.Instance.GetString(GXW3StringID.ID_SIMPLE_SET_FILE_REGIST_LATCH_DELETE);
                if (DialogResult.Yes != MessageBox.Show(szConfirmMessage, szCaptionMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1))
                {
                    return null;
                }
            }
            else
            {
                // ラッチ範囲設定がMAXの場合は通知して何もしない
                if (m_dwLatchMaxSetCnt == edittingData.Count)
                {
                    string szInfoCaptionMessage = StringResource.Instance.GetString(GXW3StringID.ID_SIMPLE_SET_QUESTION_TITLE);
                    MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.ID_SIMPLE_SET_FILE_REGIST_LATCH_INFORM), szInfoCaptionMessage, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return null;
                }

                string szCaptionMessage = StringResource.Instance.GetString(GXW3StringID.ID_SIMPLE_SET_QUESTION_TITLE);
                string szConfirmMessage = StringResource.Instance.GetString(GXW3StringID.ID_SIMPLE_SET_FILE_REGIST_LATCH_ADD);
                if (DialogResult.Yes != MessageBox.Show(szConfirmMessage, szCaptionMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1))
                {
                    return null;
                }
                // The new range starts at 0, covers the whole capacity and has latch attribute
                // true. Example: capacity 8000 adds code 40 from 0 for 8000 points.
                LatchRangeData latchData = new LatchRangeData();
                latchData.DeviceCode = 40;
                latchData.DevBeginNo = 0;
                latchData.DevPoint = fregFileCapacity;
                latchData.LatchAttr = true;
                edittingData.Add(latchData);
            }

            // EdittingDataの作成
            EdittingData undoData = new EdittingData();
            // The undo data is built before the list is replaced, because it reads the old
            // contents from m_LatchEdittingData.
            CreateLatchUndoRedoData(ref undoData, edittingData);
            // The list is replaced only after the user confirms. Returning null means nothing
            // changed.
            m_LatchEdittingData = edittingData;

            return undoData;
        }
        private bool LoadLatchRangeDataHI()
        {
            // #C5611 FXの製品機能表.xlsよりデバイスアタッチメントの場合に表示する項目をparameter.xmlに反映する
            List<int> wfilterDevCode = new List<int> { m_dwDeviceCodeS, m_dwDeviceCodeF, m_dwDeviceCodeM, m_dwDeviceCodeB, m_dwDeviceCodeD, m_dwDeviceCodeT, m_dwDeviceCodeC, m_dwDeviceCodeST, m_dwDeviceCodeLC };

            // The filter lists nine distinct codes, so each stored range is added at most once.
            // The clear comes after a successful read, as in LoadLatchRangeData.
            if (m_dwLatchRangeNodeID == 0)
            {
                return true;
            }

            m_LatchRangeEntityAccessor = new EntityAccessor();

            if (!m_LatchRangeEntityAccessor.ConnectEntity(m_llElementID, m_szChildElementName))
            {
                return false;
            }

            List<ST_PARAM_DEVRANGE> LatchRangeList = new List<ST_PARAM_DEVRANGE>();
            if (m_LatchRangeEntityAccessor.GetEditingValue_DevRangeList(m_dwLatchRangeNodeID, ref LatchRangeList) != ParamErr.Success)
            {
                return false;
            }

            m_LatchEdittingData.Clear();

            foreach (ST_PARAM_DEVRANGE stLatchRange in LatchRangeList)
            {
                // Only latch ranges whose code is in the filter list are loaded for 6109. The rest
                // stay in storage.
                foreach (int col in wfilterDevCode)
                {
                    if (col == stLatchRange.dwDevCode)
                    {
                        LatchRangeData Latch = new LatchRangeData();
                        Latch.DeviceCode = stLatchRange.dwDevCode;
                        Latch.DevBeginNo = stLatchRange.dwDevRangeTopDevNo;
                        Latch.DevPoint = stLatchRange.dwDevRangePoint;
                        Latch.LatchAttr = stLatchRange.bLatchAttribute;
                        m_LatchEdittingData.Add(Latch);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 確定値がデフォルト値かどうかを返す
        /// </summary>
        /// <returns></returns>
        public bool IsDefaultLatchData()
        {

            // Pattern 1 compares against the default table, which is read only for item 6109; a
            // failed read leaves the table empty. Each entry then calls GetLatchDataStatusFXV,
            // which reads the table again.
            if (PatternType.Pattern == 1)
            {
                List<ST_PARAM_WNDINFO_DEFAULT_LATCHRANGE_ITEM> stDefaultDeviceRange = new List<ST_PARAM_WNDINFO_DEFAULT_LATCHRANGE_ITEM>();
                // #C5611 FXVのラッチ範囲の初期値を取得する
                if (6109 == m_DeviceItemID)
                {
                    ParameterDataAccessor ParamData = new ParameterDataAccessor();
                    if (ParamData.ConnectParameterData(m_llElementID))
                    {
                        ParamData.GetWndInfo_DefaultLatchRangeValue(ref stDefaultDeviceRange);
                    }
                }
                else
                {
                    stDefaultDeviceRange.Clear();
                }
                bool bret = true;
                // Pattern 1 counts as default only when the list length matches the default table
                // and no entry differs from its default. For items other than 6109 the table is
                // empty, so only an empty list counts as default.
                if (stDefaultDeviceRange.Count != m_LatchEdittingData.Count)
                {
                    bret = false;
                }
                else
                {
                    foreach (LatchRangeData Latch in m_LatchEdittingData)
                    {
                        bool bSetting = false;
                        bool bEditting = false;
                        bool bError = false;
                        GetLatchDataStatusFXV(Latch.DeviceCode, Latch.LatchAttr, ref bSetting, ref bEditting, ref bError);

                        if (bEditting)
                        {
                            bret = false;
                            break;
                        }
                    }
                }

                return bret;               
            }
            else
            {
                // Other patterns count as default only when there are no latch ranges.
                return (0 == m_LatchEdittingData.Count);
            }
        }


        /// <summary>
        /// ラッチの設定/エラー状況を返す
        /// </summary>
        /// <returns>0	設定値が初期値かつ異常なし 1	設定値が初期値 2	設定値が初期値ではない ※異常がある場合は、原状設定値かどうかは無関係に2を返却する</returns>
        public UInt16 CheckLatchDataStatus()
        {
            // Any latch row with an error gives 2 before the default check runs.
            foreach (LatchRangeData Latch in m_LatchEdittingData)
            {
                if (Latch.Error)
                {
                    return 2;
                }
            }

            // Pattern 1 gives 1 when the list differs from the defaults; other patterns give 1
            // when it has any entry.
            if (PatternType.Pattern == 1)
            {
                if (!IsDefaultLatchData())
                {
                    return 1;
                }
            }
            else
            {
                if (0 < m_LatchEdittingData.Count)
                {
                    return 1;
                }
            }

            return 0;


        }

        /// <summary>
        /// デバイスコードとアトリビュートが一致するの設定値/エラー状況を返す
        /// </summary>
        /// <param name="dwDevCode">デバイスコード</param>
        /// <param name="bLatchAttr">アトリビュート</param>
        /// <param name="bSetting">設定あり</param>
        /// <param name="bError">エラーあり</param>
        public void GetLatchDataStatus(UInt32 dwDevCode, Boolean bLatchAttr, ref Boolean bSetting, ref Boolean bError)
        {
            // Reports the first entry with this code and attribute; later matches are not looked
            // at.
            bSetting = false;
            bError = false;

            foreach (LatchRangeData Latch in m_LatchEdittingData)
            {
                if (dwDevCode == Latch.DeviceCode && bLatchAttr == Latch.LatchAttr)
                {
                    bSetting = true;
                    bError = Latch.Error;
                    break;
                }
            }
        }
        /// <summary>
        /// FXVラッチ：デバイスコードとアトリビュートが一致するの設定値/エラー状況を返す
        /// </summary>
        /// <param name="dwDevCode">デバイスコード</param>
        /// <param name="bLatchAttr">アトリビュート</param>
        /// <param name="bSetting">設定あり</param>
        /// <param name="bEditting">編集あり(ユーザーが操作した結果初期状態と異なる状態になっている)</param>
        /// <param name="bError">エラーあり</param>
        public void GetLatchDataStatusFXV(UInt32 dwDevCode, Boolean bLatchAttr, ref Boolean bSetting, ref Boolean bEditting, ref Boolean bError)
        {
            List<LatchRangeData> edittingLatchList = new List<LatchRangeData>();
            // A throwaway list receives the matching entries.
            GetLatchDataStatusFXV(dwDevCode, bLatchAttr, ref bSetting, ref bEditting, ref bError, ref edittingLatchList);
        }
        /// <summary>
        /// FXVラッチ：デバイスコードとアトリビュートが一致するの設定値/エラー状況を返す
        /// </summary>
        /// <param name="dwDevCode">デバイスコード</param>
        /// <param name="bLatchAttr">アトリビュート</param>
        /// <param name="bSetting">設定あり</param>
        /// <param name="bEditting">編集あり(ユーザーが操作した結果初期状態と異なる状態になっている)</param>
        /// <param name="bError">エラーあり</param>
        /// <param name="edittingLatchList">条件に一致した編集データを追加する一覧</param>
        public void GetLatchDataStatusFXV(UInt32 dwDevCode, Boolean bLatchAttr, ref Boolean bSetting, ref Boolean bEditting, ref Boolean bError, ref List<LatchRangeData> edittingLatchList)
        {
            // All three flags start false. If the defaults cannot be read they stay false, even
            // when a matching entry exists.
            bSetting = false;
            bEditting = false;
            bError = false;

            // #C5611 FXではラッチ範囲がデフォルトと違うか判定するので初期値を取得する                
            ParameterDataAccessor ParamData = new ParameterDataAccessor();
            if (!ParamData.ConnectParameterData(m_llElementID))
            {
                return;
            }
            List<ST_PARAM_WNDINFO_DEFAULT_LATCHRANGE_ITEM> stDefaultDeviceRange = new List<ST_PARAM_WNDINFO_DEFAULT_LATCHRANGE_ITEM>();
            if (!ParamData.GetWndInfo_DefaultLatchRangeValue(ref stDefaultDeviceRange))
            {
                return;
            }
            foreach (LatchRangeData Latch in m_LatchEdittingData)
            {
                if (dwDevCode == Latch.DeviceCode && bLatchAttr == Latch.LatchAttr)
                {
                    edittingLatchList.Add(Latch);
                    bSetting = true;
                    // Errors are OR-ed across every matching row.
                    bError |= Latch.Error;
                }
            }
            // ラッチ範囲一覧から条件に一致するデバイス情報を取得
            LatchRangeData stDefaultDevice = new LatchRangeData();
            // Example: default code 5, attribute true, begin 0, 100 points. One edited entry
            // 5/true/0/100 is not edited; begin 10 or a second 5/true entry is edited; no entry at
            // all is also edited, since the default is non-zero.
            foreach (ST_PARAM_WNDINFO_DEFAULT_LATCHRANGE_ITEM stDeviceRange in stDefaultDeviceRange)
            {
                // If several defaults match, the last one wins.
                if ((int)dwDevCode == stDeviceRange.iDeviceCode && (bLatchAttr == stDeviceRange.bLatchAttr))
                {
                    stDefaultDevice.DevBeginNo = (uint)stDeviceRange.iDeviceBeginNo;
                    stDefaultDevice.DevPoint = (uint)stDeviceRange.iDevicePoint;
                }
            }
            if (bSetting)
            {
                // An entry differs from the default when its start, its point count or the number
                // of matching rows differs. More than one matching row always counts as edited.
                if (stDefaultDevice.DevBeginNo != edittingLatchList[0].DevBeginNo||
                    stDefaultDevice.DevPoint != edittingLatchList[0].DevPoint ||
                    1 < edittingLatchList.Count)
                {
                    bEditting = true;
                }
            }
            else if(stDefaultDevice.DevBeginNo != 0 || stDefaultDevice.DevPoint != 0)
            {
                bEditting = true;
            }

            return;
        }
        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <param name="Checker">入力チェック</param>
        /// <param name="isRegist">登録を行うかどうか</param>
        /// <returns>true=OK</returns>
        private Boolean CheckLatchRangeData(CheckerAccessor Checker, bool isRegist = true)
        {
            // Uses the latch accessor, so a latch load must have run. Results in the checker are
            // read after the checks, including earlier ones, and each latch entry's error flag is
            // set from them.
            if (m_dwLatchRangeNodeID == 0)
            {
                return true;
            }

            if (isRegist && !RegistLatchRangeNode(Checker))
            {
                return false;
            }

            Boolean bRet = true;

            if (!Checker.CheckSimpleParameter(m_dwLatchRangeNodeID, m_LatchRangeEntityAccessor.ConnectElementID, m_LatchRangeEntityAccessor.ConnectChildElementName))
            {
                bRet = false;
            }
            if (!Checker.CheckMultipleParameter(m_dwLatchRangeNodeID, m_LatchRangeEntityAccessor.ConnectElementID, m_LatchRangeEntityAccessor.ConnectChildElementName))
            {
                bRet = false;
            }

            List<ST_PARAM_CHECKRESULT> CheckResultList;
            CheckResultList = new List<ST_PARAM_CHECKRESULT>();
            Checker.GetErrorInfoList(ref CheckResultList);

            // Pattern 1 matches by device code and other patterns by index, so in pattern 1 every
            // entry with the same code gets the same flag.
            for (int iIndex = 0; iIndex < m_LatchEdittingData.Count; ++iIndex)
            {
                LatchRangeData LatchData = m_LatchEdittingData[iIndex];
                if (PatternType.Pattern == 1)
                {
                    // エラーが発生したかどうかを検索する
                    int iErrorIndex = CheckResultList.FindIndex(
                        delegate(ST_PARAM_CHECKRESULT Result)
                        {
                            // In pattern 1 an error matches by device code in dwSubInfo3. A value
                            // of 0xFFFFFFFF marks every latch row.
                            return (Result.dwChkNodeID == m_dwLatchRangeNodeID && (Result.dwSubInfo3 == LatchData.DeviceCode || 0xFFFFFFFF == Result.dwSubInfo3));
                        }
                    );
                    LatchData.Error = (iErrorIndex != -1);
                }
                else
                {   
                    // エラーが発生したかどうかを検索する
                    int iErrorIndex = CheckResultList.FindIndex(
                        delegate(ST_PARAM_CHECKRESULT Result)
                        {
                            // Outside pattern 1 an error matches by row position in dwSubInfo.
                            return (Result.dwChkNodeID == m_dwLatchRangeNodeID && ((int)Result.dwSubInfo == iIndex));
                        }
                    );
                    LatchData.Error = (iErrorIndex != -1);
                }
            }

            return bRet;
        }

        /// <summary>
        /// ラッチ範囲ノードに対し編集値をレジスタ空間へ設定する
        /// </summary>
        /// <returns>true = 成功</returns>
        private Boolean RegistLatchRangeNode(CheckerAccessor Checker)
        {
            if (m_dwLatchRangeNodeID == 0)
            {
                return true;
            }

            // Each edited entry becomes a stored range, in list order.
            List<ST_PARAM_DEVRANGE> DevRangeList = new List<ST_PARAM_DEVRANGE>();

            foreach (LatchRangeData Latch in m_LatchEdittingData)
            {
                ST_PARAM_DEVRANGE DevRange = new ST_PARAM_DEVRANGE();
                DevRange.dwDevCode = Latch.DeviceCode;
                DevRange.dwDevRangeTopDevNo = Latch.DevBeginNo;
                DevRange.dwDevRangePoint = Latch.DevPoint;
                // The point unit is always 1 when saving.
                DevRange.dwDevRangePointUnit = 1;
                DevRange.bLatchAttribute = Latch.LatchAttr;

                DevRangeList.Add(DevRange);
            }

            Boolean bRet = true;
            if (PatternType.Pattern == 1)
            {
                // #C5611 FXVの項目はDeviceItemInfoで生成する。
                List<ST_PARAM_DEVRANGE> DevRangeListTemp = new List<ST_PARAM_DEVRANGE>();
                // Pattern 1 reads the stored list first, so codes 39 and 48 that this editor does
                // not hold are kept or dropped correctly.
                if (m_LatchRangeEntityAccessor.GetEditingValue_DevRangeList(m_dwLatchRangeNodeID, ref DevRangeListTemp) != ParamErr.Success)
                {
                    return false;
                }

                if (6109 == m_DeviceItemID)
                {
                    // #7095 デバイス範囲設定のラッチバッテリ・キャパシタ無効選択時のラッチリレー・バッファリレー容量の連動処理が動いていない
                    List<ST_PARAM_DEVRANGE> wTemp = new List<ST_PARAM_DEVRANGE>();
                    // Example for 6109: stored 39, 48 and 1; edited 1 and 8. With battery 1 the
                    // result is 1, 8, 39, 48; otherwise 1 and 8.
                    foreach (ST_PARAM_DEVRANGE st in DevRangeListTemp)
                    {
                        // For 6109 the stored codes 39 and 48 are put back only when the battery
                        // option is 1. Otherwise they are removed.
                        if (39 == st.dwDevCode || 48 == st.dwDevCode)
                        {
                            wTemp.Add(st);
                        }
                    }
                    if (1 == m_dwItemOptionBattery)
                    {
                        DevRangeList.AddRange(wTemp);
                    }
                }
                else if (6111 == m_DeviceItemID)
                {
                    // #7095 デバイス範囲設定のラッチバッテリ・キャパシタ無効選択時のラッチリレー・バッファリレー容量の連動処理が動いていない
                    List<ST_PARAM_DEVRANGE> wTemp = new List<ST_PARAM_DEVRANGE>();
                    // Example for 6111: stored 39, 1 and 8; edited one new 39 range. With battery
                    // 1 the result is 1, 8 and the new 39; otherwise 1 and 8.
                    foreach (ST_PARAM_DEVRANGE st in DevRangeListTemp)
                    {
                        // For 6111 other codes are kept from storage, and the edited 39/48 ranges
                        // are added only with a battery. With no battery they are removed.
                        if (39 != st.dwDevCode && 48 != st.dwDevCode)
                        {
                            wTemp.Add(st);
                        }
                    }
                    if (1 == m_dwItemOptionBattery)
                    {
                        wTemp.AddRange(DevRangeList);
                    }
                    DevRangeList.Clear();
                    DevRangeList.AddRange(wTemp);
                }
                else
                {
                    // Pattern 1 with any other item ID writes nothing and fails.
                    return false;
                }
                if (m_LatchRangeEntityAccessor.SetEditingValue_DevRangeList(m_dwLatchRangeNodeID, ref DevRangeList) != ParamErr.Success)
                {
                    bRet = false;
                }
            }
            else if (m_LatchRangeEntityAccessor.SetEditingValue_DevRangeList(m_dwLatchRangeNodeID, ref DevRangeList) != ParamErr.Success)
            {
                bRet = false;
            }

            return bRet;
        }


        /// <summary>
        /// サブ画面表示処理
        /// </summary>
        public void ShowSubWindow(int iColType, ref EdittingData EditData)
        {
            // Only columns 7 and 8 open the dialog; other columns leave the list and EditData
            // unchanged. Cancel also changes nothing. The dialog is disposed when the using block
            // ends.
            if (7 == iColType || 8 == iColType)
            {
                //--------------------------------
                // .hppの仕様をそのまま移行
                //--------------------------------

                // ラッチ範囲設定以外から上げられる恐れがあるのでDevRang情報の取得はここで行う
                List<DeviceRangeData> DevRangeDataList = new List<DeviceRangeData>();
                CollectEdittingDeviceRange(ref DevRangeDataList);

                // ウィンドウを作成して表示して、List上のLatch範囲を更新する
                // ラッチ範囲設定WindowInfoの取得
                ST_PARAM_WNDINFO_LATCHRANGE_ITEM stPARAM_WNDINFO_DEVICERANGE_ITEM;
                GetWndInfo(out stPARAM_WNDINFO_DEVICERANGE_ITEM);
                using (LatchSettingDialog LatchDialog = new LatchSettingDialog(stPARAM_WNDINFO_DEVICERANGE_ITEM.szDescription))
                {
                    LatchDialog.SetData(m_dwLatchMaxSetCnt, DevRangeDataList, m_LatchEdittingData, iColType);

                    if (DialogResult.OK == LatchDialog.ShowDialog())
                    {
                        List<LatchRangeData> listLatchRange = new List<LatchRangeData>();
                        LatchDialog.GetData(ref listLatchRange);
                        CreateLatchUndoRedoData(ref EditData, listLatchRange);
                        // Undo data is made from the old list before the new one replaces it.
                        m_LatchEdittingData = listLatchRange;
                        m_bModifiedLatch = true;
                    }
                }
            }
        }

        /// <summary>
        /// FXVラッチ：サブ画面表示処理
        /// </summary>
        public void ShowSubWindowFXV(int iColType, ref EdittingData EditData, DeviceInfoData DeviceItemInfo)
        {
            // Item 6111 opens the dialog with multiple placement off; other items have it on.
            bool isMultiplePlace = true;
            if(6111 == m_DeviceItemID){
                isMultiplePlace = false;
            }

            if (7 == iColType || 8 == iColType)
            {

                // ラッチ範囲設定以外から上げられる恐れがあるのでDevRang情報の取得はここで行う
                List<DeviceRangeData> DevRangeDataList = new List<DeviceRangeData>();
                CollectEdittingDeviceRangeFXV(ref DevRangeDataList, DeviceItemInfo);

                // ウィンドウを作成して表示して、List上のLatch範囲を更新する
                // ラッチ範囲設定WindowInfoの取得
                ST_PARAM_WNDINFO_LATCHRANGE_ITEM stPARAM_WNDINFO_DEVICERANGE_ITEM;
                GetWndInfo(out stPARAM_WNDINFO_DEVICERANGE_ITEM);
                using (LatchSettingDialog LatchDialog = new LatchSettingDialog(stPARAM_WNDINFO_DEVICERANGE_ITEM.szDescription))
                {
                    // For 6111 with no battery the live list is emptied before the dialog opens,
                    // so it stays empty even if the dialog is cancelled.
                    if (6111 == m_DeviceItemID && 0 == DeviceItemInfo.OptionBattery)
                    {
                        // バッテリ無しの場合はラッチ範囲の内容をクリアする
                        List<LatchRangeData> latchedit = m_LatchEdittingData;
                        latchedit.Clear();
                        LatchDialog.SetDataFXV(m_dwLatchMaxSetCnt, DevRangeDataList, latchedit, DeviceItemInfo, iColType, false);
                    }
                    else
                    {
                        LatchDialog.SetDataFXV(m_dwLatchMaxSetCnt, DevRangeDataList, m_LatchEdittingData, DeviceItemInfo, iColType, isMultiplePlace);
                    }
                    if (DialogResult.OK == LatchDialog.ShowDialog())
                    {
                        List<LatchRangeData> listLatchRange = new List<LatchRangeData>();
                        LatchDialog.GetData(ref listLatchRange);
                        CreateLatchUndoRedoData(ref EditData, listLatchRange);
                        m_LatchEdittingData = listLatchRange;
                        m_bModifiedLatch = true;
                    }
                }
            }
        }

        /// <summary>
        /// ラッチのUndoRedo情報を作成する
        /// </summary>
        public void CreateLatchUndoRedoData(ref EdittingData EditData, List<LatchRangeData> LatchEdittingData)
        {
            //--------------------------------
            // .hppの仕様をそのまま移行
            //--------------------------------

            List<object> BeforeListData = new List<object>();
            // Both lists hold the entry objects themselves, not copies.
            foreach (LatchRangeData LatchData in m_LatchEdittingData)
            {
                BeforeListData.Add(LatchData);
            }
            EditData.BeforeListData = BeforeListData;

            List<object> AfterListData = new List<object>();
            foreach (LatchRangeData LatchData in LatchEdittingData)
            {
                AfterListData.Add(LatchData);
            }
            EditData.AfterListData = AfterListData;
        }
        public List<ILatchRangeData> CollectEdittingLatchDeviceRange(UInt32 dwDeviceCode)
        {
            //--------------------------------
            // .hppの仕様をそのまま移行
            //--------------------------------
            List<ILatchRangeData> result = new List<ILatchRangeData>();
            // Returns the live entries with this code; changing them changes the edit list.
            foreach (LatchRangeData data in GetLatchEdittingData())
            {
                if (dwDeviceCode == data.DeviceCode)
                {
                    result.Add(data);
                }
            }
            return result;
        }

        public void SetValueLatchDeviceRange(List<ILatchRangeData> LatchRangeDataList)
        {

            if (0 < m_LatchEdittingData.Count)
            {
                // Copies are stored, so later changes to the passed items do not affect the edit
                // list.
                m_LatchEdittingData.Clear();
            }
            // Each item is cast to LatchRangeData as the loop runs, so an item of another class
            // throws. Error flags are not copied.
            foreach (LatchRangeData data in LatchRangeDataList)
            {
                LatchRangeData Latch = new LatchRangeData();
                Latch.DeviceCode = data.DeviceCode;
                Latch.DevBeginNo = data.DevBeginNo;
                Latch.DevPoint = data.DevPoint;
                Latch.LatchAttr = data.LatchAttr;
                m_LatchEdittingData.Add(Latch);
            }
            m_bModifiedLatch = true;
        }
        public List<ILatchRangeData> GetDefaultLatchDeviceRange(UInt32 dwDeviceCode)
        {
            List<ILatchRangeData> result = new List<ILatchRangeData>();
            // Only item 6109 in pattern 1 has defaults; otherwise the list is empty.
            if (PatternType.Pattern == 1 && 6109 == m_DeviceItemID)
            {
                ParameterDataAccessor ParamData = new ParameterDataAccessor();
                if (!ParamData.ConnectParameterData(m_llElementID))
                {
                    // Returns null only if reading fails. If the item does not apply, the list is
                    // empty.
                    return null;
                }
                List<ST_PARAM_WNDINFO_DEFAULT_LATCHRANGE_ITEM> stDefaultDeviceRange = new List<ST_PARAM_WNDINFO_DEFAULT_LATCHRANGE_ITEM>();
                if (!ParamData.GetWndInfo_DefaultLatchRangeValue(ref stDefaultDeviceRange))
                {
                    return null;
                }
                foreach (ST_PARAM_WNDINFO_DEFAULT_LATCHRANGE_ITEM stDeviceRange in stDefaultDeviceRange)
                {
                    if ((int)dwDeviceCode == stDeviceRange.iDeviceCode)
                    {
                        LatchRangeData Latch = new LatchRangeData();
                        Latch.DevBeginNo = (uint)stDeviceRange.iDeviceBeginNo;
                        // The device code is left unset in the default ranges returned here.
                        Latch.DevPoint = (uint)stDeviceRange.iDevicePoint;
                        Latch.LatchAttr = stDeviceRange.bLatchAttr;
                        result.Add(Latch);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// ローカルデバイス範囲をロードする
        /// </summary>
        private bool LoadLocalDeviceData()
        {
            //--------------------------------
            // .hppの仕様をそのまま移行
            //--------------------------------

            if (m_LocalDevNodeID.Count == 0)
            {
                return true;
            }

            // All local device nodes are read into one list. Each range then fills columns 4, 5
            // and 6 of the first range row with its code: top, last and points. Example: top 0 and
            // 16 points give 0, 15 and 16.
            m_LocalDevEntityAccessor = new EntityAccessor();
            if (!m_LocalDevEntityAccessor.ConnectEntity(m_llElementID, m_szChildElementName))
            {
                return false;
            }

            List<ST_PARAM_DEVRANGE> LocalDevRangeList = new List<ST_PARAM_DEVRANGE>();
            foreach (UInt32 dwNodeID in m_LocalDevNodeID)
            {
                List<ST_PARAM_DEVRANGE> resultList = new List<ST_PARAM_DEVRANGE>();
                if (m_LocalDevEntityAccessor.GetEditingValue_DevRangeList(dwNodeID, ref resultList) != ParamErr.Success)
                {
                    return false;
                }
                LocalDevRangeList.AddRange(resultList);
            }

            foreach (ST_PARAM_DEVRANGE stDevRange in LocalDevRangeList)
            {
                DevRangeItemInfo ItemInfo = Find(
                    delegate(DevRangeItemInfo item)
                    {
                        DevRangeItemInfoRange RangeInfo = item as DevRangeItemInfoRange;
                        return RangeInfo != null && stDevRange.dwDevCode == RangeInfo.DevCode;
                    }
                );
                if (ItemInfo != null)
                {
                    (ItemInfo as DevRangeItemInfoRange).SetValue(stDevRange.dwDevRangeTopDevNo, 4);
                    (ItemInfo as DevRangeItemInfoRange).SetValue(stDevRange.dwDevRangeTopDevNo + stDevRange.dwDevRangePoint - 1, 5);
                    (ItemInfo as DevRangeItemInfoRange).SetValue(stDevRange.dwDevRangePoint, 6);
                }
            }
            return true;
        }

        private Boolean CheckLocakDeviceData(CheckerAccessor Checker, bool isRegist = true)
        {
            //--------------------------------
            // .hppの仕様をそのまま移行
            //--------------------------------
            if (m_LocalDevNodeID.Count == 0)
            {
                return true;
            }

            // Same pattern as the write-protect check: count the errors, write if asked, and run
            // the node checks only when no new error appeared.
            List<ST_PARAM_CHECKRESULT> CheckResultList = new List<ST_PARAM_CHECKRESULT>();
            Checker.GetErrorInfoList(ref CheckResultList);
            int iCount = CheckResultList.Count;
            CheckResultList.Clear();

            // エラーが発生したかどうかを検索する
            if (isRegist && !RegistLocalDeviceNode(Checker))
            {
                return false;
            }

            Checker.GetErrorInfoList(ref CheckResultList);
            // A new error after registering skips the node checks and returns false.
            Boolean bRet = (iCount == CheckResultList.Count);
            if (bRet)
            {
                foreach (UInt32 dwNodeID in m_LocalDevNodeID)
                {
                    if (!Checker.CheckSimpleParameter(dwNodeID, m_LocalDevEntityAccessor.ConnectElementID, m_LocalDevEntityAccessor.ConnectChildElementName))
                    {
                        bRet = false;
                    }
                    if (!Checker.CheckMultipleParameter(dwNodeID, m_LocalDevEntityAccessor.ConnectElementID, m_LocalDevEntityAccessor.ConnectChildElementName))
                    {
                        bRet = false;
                    }
                }
            }
            return bRet;
        }

        private Boolean RegistLocalDeviceNode(CheckerAccessor Checker)
        {
            //--------------------------------
            // .hppの仕様をそのまま移行
            //--------------------------------

            if (m_LocalDevNodeID.Count == 0)
            {
                return true;
            }

            Boolean bCheckResult = false;
            // Every collected node starts with an empty list, so a node whose rows register
            // nothing is written as empty.
            Dictionary<UInt32, List<ST_PARAM_DEVRANGE>> LocalDevRangeList = new Dictionary<uint, List<ST_PARAM_DEVRANGE>>();
            foreach (UInt32 dwNodeID in m_LocalDevNodeID)
            {
                LocalDevRangeList[dwNodeID] = new List<ST_PARAM_DEVRANGE>();
            }

            foreach (DevRangeItemInfo ItemInfo in this)
            {
                DevRangeItemInfoRange RangeInfo = ItemInfo as DevRangeItemInfoRange;
                if (RangeInfo != null && RangeInfo.LocalDevNodeID != 0)
                {
                    Boolean bRegist = false;
                    ST_PARAM_DEVRANGE stDevRange = new ST_PARAM_DEVRANGE();

                    // Unlike the write-protect write, every failing row raises its own UI error.
                    if (!RangeInfo.ConvertLocalDevStruct(ref stDevRange, ref bRegist))
                    {
                        if (!LocalDevRangeList.ContainsKey(RangeInfo.LocalDevNodeID))
                        {
                            LocalDevRangeList[RangeInfo.LocalDevNodeID] = new List<ST_PARAM_DEVRANGE>();
                        }

                        // The sub index is the count of ranges already queued for this node, so
                        // the error points to the row where it would have been written.
                        Checker.MakeUIError(5, RangeInfo.LocalDevNodeID, (UInt32)(LocalDevRangeList[RangeInfo.LocalDevNodeID].Count), 0);
                        bCheckResult = true;
                    }
                    else if (bRegist)
                    {
                        if (!LocalDevRangeList.ContainsKey(RangeInfo.LocalDevNodeID))
                        {
                            LocalDevRangeList[RangeInfo.LocalDevNodeID] = new List<ST_PARAM_DEVRANGE>();
                        }
                        LocalDevRangeList[RangeInfo.LocalDevNodeID].Add(stDevRange);
                    }
                }
            }

            Boolean bRet = true;
            if (!bCheckResult)
            {
                foreach (UInt32 dwNodeID in LocalDevRangeList.Keys)
                {
                    // A copy is passed because the setter takes the list by ref.
                    List<ST_PARAM_DEVRANGE> DevRangeList = new List<ST_PARAM_DEVRANGE>(LocalDevRangeList[dwNodeID]);
                    if (m_LocalDevEntityAccessor.SetEditingValue_DevRangeList(dwNodeID, ref DevRangeList) != ParamErr.Success)
                    {
                        bRet = false;
                        break;
                    }
                }
            }
            else
            {
                // On any conversion failure no node is written and the error marks are refreshed
                // from the checker.
                List<ST_PARAM_CHECKRESULT> CheckResultList = new List<ST_PARAM_CHECKRESULT>();
                Checker.GetErrorInfoList(ref CheckResultList);
                ChangeErrorStatus(CheckResultList);

                bRet = false;
            }

            return bRet;
        }

        public UInt32 GetDevCode_LocalDev(UInt32 dwNodeID, UInt32 dwRegistIndex)
        {
            // Counts the rows of this node that either fail conversion or have a range to store,
            // and returns the code of the row at dwRegistIndex, or 0 when there is none.
            UInt32 result = 0;
            UInt32 dwIndex = 0;
            foreach (DevRangeItemInfo ItemInfo in this)
            {
                DevRangeItemInfoRange RangeInfo = ItemInfo as DevRangeItemInfoRange;
                if (RangeInfo != null && (RangeInfo.LocalDevNodeID != 0 && dwNodeID == RangeInfo.LocalDevNodeID))
                {
                    Boolean bRegist = false;
                    ST_PARAM_DEVRANGE stDevRange = new ST_PARAM_DEVRANGE();

                    // Failed rows and registered rows both use up an index, so this numbering
                    // matches the sub index used when errors are made.
                    if (!RangeInfo.ConvertLocalDevStruct(ref stDevRange, ref bRegist))
                    {
                        if(dwIndex == dwRegistIndex)
                        {
                            result = RangeInfo.DevCode;
                            break;
                        }
                        ++dwIndex;
                    }
                    else if (bRegist)
                    {
                        if(dwIndex == dwRegistIndex)
                        {
                            result = RangeInfo.DevCode;
                            break;
                        }
                        ++dwIndex;
                    }
                }
            }

            return result;
        }


    }
}
