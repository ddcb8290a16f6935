/*
 * Holds the device and label memory area settings as a tree of value holders and compares two such
 * trees to flag what grew or shrank. CDeviceLabelMemoryAreaData owns three uint settings, a label
 * size collection and two device collections. The memory area, collection, device and latch
 * classes each have SetData, which copies values from another instance of the same type, and
 * UpdateChangedType, which compares against a before-copy, records an AdjustChangedType on each
 * CAdjustItemData and returns true when anything differs. CProjectReferenceInfo gathers project
 * usage (compiled flag, label and latch label sizes, used-device lists) through an entity provider
 * and the device/label controller, keeping each result in a nullable field until it is refreshed.
 * CUsedDeviceInfo tests whether a range overlaps the recorded addresses and counts how many of 100
 * percent slots are used.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.SimpleSetting.DeviceLabel
{
    /// <summary>
    /// デバイス／ラベルメモリエリアのデータクラス
    /// </summary>
    public class CDeviceLabelMemoryAreaData : Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IDeviceLabelMemoryAreaData
    {
        /// <summary>
        /// バッテリバックアップ指定
        /// </summary>
        public Parameter.Common.SimpleSetting.DeviceLabel.CAdjustItemData<uint> OptionBattery
        {
            get { return m_optionBattery; }
        }

        /// <summary>
        /// ラッチ指定エリア
        /// </summary>
        public Parameter.Common.SimpleSetting.DeviceLabel.CAdjustItemData<uint> LatchLabelAreaType
        {
            get { return m_latchLabelAreaType; }
        }

        /// <summary>
        /// ラベルで使用するデバイスのグループ
        /// </summary>
        public Parameter.Common.SimpleSetting.DeviceLabel.CAdjustItemData<uint> LabelUseDeviceAreaType
        {
            get { return m_labelUseDeviceAreaType; }
        }

        /// <summary>
        /// ラベルデータ合計(総計)
        /// </summary>
        public CLabelDataCollection LabelDataCollection
        {
            get { return m_labelDataCollection; }
        }

        /// <summary>
        /// ﾃﾞﾊﾞｲｽﾃﾞｰﾀ合計(ﾗﾍﾞﾙ使用ﾃﾞﾊﾞｲｽ群)
        /// </summary>
        public CDeviceDataCollection HighDeviceDataCollection
        {
            // The high and low collections are separate objects of the same type, each copied and
            // compared on its own.
            get { return m_highDeviceDataCollection; }
        }

        /// <summary>
        /// ﾃﾞﾊﾞｲｽﾃﾞｰﾀ合計(ﾗﾍﾞﾙ未使用だが使用量ｶｳﾝﾄするﾃﾞﾊﾞｲｽ群)
        /// </summary>
        public CDeviceDataCollection LowDeviceDataCollection
        {
            get { return m_lowDeviceDataCollection; }
        }
        #region I/Fプロパティ

        /// <summary>
        /// バッテリバックアップ指定
        /// </summary>
        public Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IAdjustItemData<uint> OptionBatteryItem
        {
            // The interface properties hand out the very fields used by the concrete properties
            // above, so the controller and this assembly edit one shared object.
            get { return m_optionBattery; }
        }

        /// <summary>
        /// ラッチ指定エリア
        /// </summary>
        public Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IAdjustItemData<uint> LatchLabelAreaTypeItem
        {
            get { return m_latchLabelAreaType; }
        }

        /// <summary>
        /// ラベルで使用するデバイスのグループ
        /// </summary>
        public Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IAdjustItemData<uint> LabelUseDeviceAreaTypeItem
        {
            get { return m_labelUseDeviceAreaType; }
        }

        /// <summary>
        /// ラベルデータ合計(総計)
        /// </summary>
        public Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.ILabelDataCollection LabelDataItemCollection
        {
            get { return m_labelDataCollection; }
        }

        /// <summary>
        /// ﾃﾞﾊﾞｲｽﾃﾞｰﾀ合計(ﾗﾍﾞﾙ使用ﾃﾞﾊﾞｲｽ群)
        /// </summary>
        public Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IDeviceDataCollection HighDeviceDataItemCollection
        {
            get { return m_highDeviceDataCollection; }
        }

        /// <summary>
        /// ﾃﾞﾊﾞｲｽﾃﾞｰﾀ合計(ﾗﾍﾞﾙ未使用だが使用量ｶｳﾝﾄするﾃﾞﾊﾞｲｽ群)
        /// </summary>
        public Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IDeviceDataCollection LowDeviceDataItemCollection
        {
            get { return m_lowDeviceDataCollection; }
        }

        #endregion

        /// <summary>
        /// PLCデータの設定
        /// </summary>
        /// <param name="data"></param>
        public void SetData(CDeviceLabelMemoryAreaData data)
        {
            // Copies only the values of the three settings into this object's existing holders,
            // leaving their Changed flags as they were, then hands each collection to its own
            // SetData for a deep copy. A null data throws NullReferenceException at this line.
            OptionBattery.Value = data.OptionBattery.Value;
            LatchLabelAreaType.Value = data.LatchLabelAreaType.Value;
            LabelUseDeviceAreaType.Value = data.LabelUseDeviceAreaType.Value;
            LabelDataCollection.SetData(data.LabelDataCollection);
            HighDeviceDataCollection.SetData(data.HighDeviceDataCollection);
            LowDeviceDataCollection.SetData(data.LowDeviceDataCollection);
        }

        /// <summary>
        /// 変更パラメータと変更種別の更新処理
        /// </summary>
        /// <param name="sourceComparisonData">変更前データ</param>
        /// <returns>変更ありの場合true</returns>
        public bool UpdateChangedType(CDeviceLabelMemoryAreaData sourceComparisonData)
        {
            // Starts false and is OR-ed with each part, so one change anywhere makes the whole
            // result true while every part is still compared and flagged.
            bool bResult = false;

            // A null before-copy leaves every Changed flag as it was and reports no change.
            if (sourceComparisonData != null)
            {
                // Compare reports the direction from the before value to this value: before 2 and
                // now 3 gives InCrease.
                m_optionBattery.Changed = m_optionBattery.Compare<uint>(sourceComparisonData.OptionBattery.Value);
                bResult |= (m_optionBattery.Changed != AdjustChangedType.NoChange);

                m_latchLabelAreaType.Changed = m_latchLabelAreaType.Compare<uint>(sourceComparisonData.LatchLabelAreaType.Value);
                bResult |= (m_latchLabelAreaType.Changed != AdjustChangedType.NoChange);

                m_labelUseDeviceAreaType.Changed = m_labelUseDeviceAreaType.Compare<uint>(sourceComparisonData.LabelUseDeviceAreaType.Value);
                bResult |= (m_labelUseDeviceAreaType.Changed != AdjustChangedType.NoChange);

                bool bRet = false;
                // Each collection sets the flags on its own items and returns whether any of them
                // changed.
                bRet = m_labelDataCollection.UpdateChangedType(sourceComparisonData.LabelDataCollection);
                bResult |= bRet;

                bRet = m_highDeviceDataCollection.UpdateChangedType(sourceComparisonData.HighDeviceDataCollection);
                bResult |= bRet;

                bRet = m_lowDeviceDataCollection.UpdateChangedType(sourceComparisonData.LowDeviceDataCollection);
                bResult |= bRet;
            }
            return bResult;
        }

        /// <summary>
        /// Created with the object and never replaced, so the properties above never return null
        /// and SetData can write into them directly.
        /// </summary>
        private CAdjustItemData<uint> m_optionBattery = new CAdjustItemData<uint>();
        private CAdjustItemData<uint> m_latchLabelAreaType = new CAdjustItemData<uint>();
        private CAdjustItemData<uint> m_labelUseDeviceAreaType = new CAdjustItemData<uint>();
        private CLabelDataCollection m_labelDataCollection = new CLabelDataCollection();
        private CDeviceDataCollection m_highDeviceDataCollection = new CDeviceDataCollection();
        private CDeviceDataCollection m_lowDeviceDataCollection = new CDeviceDataCollection();
	}

    /// <summary>
    /// ﾗﾍﾞﾙﾃﾞｰﾀ合計(総計) データ保持
    /// </summary>
    public class CLabelDataCollection : Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.ILabelDataCollection
    {
        /// <summary>
        /// ラベルで使用できるメモリエリアの合計
        /// </summary>
        public CAdjustItemData<UInt64> TotalLabelAreaSize
        {
            // The total is not stored on its own: every read overwrites it with the sum of the two
            // parts, so label 1000 and latch 200 always read back as 1200, whatever was assigned
            // before.
            get
            {
                m_totalLabelAreaSize.Value = m_labelAreaSize.Value + m_latchLabelAreaSize.Value;
                return m_totalLabelAreaSize;
            }
        }

        /// <summary>
        /// ラベルで使用できるメモリエリア
        /// </summary>
        public CAdjustItemData<UInt64> LabelAreaSize
        {
            get { return m_labelAreaSize; }
        }

        /// <summary>
        /// ラッチラベルで使用できるメモリエリア
        /// </summary>
        public CAdjustItemData<UInt64> LatchLabelAreaSize
        {
            get { return m_latchLabelAreaSize; }
        }
        #region I/Fプロパティ

        /// <summary>
        /// ラベルで使用できるメモリエリア
        /// </summary>
        public Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IAdjustItemData<ulong> LabelAreaSizeItem
        {
            get { return m_labelAreaSize; }
        }

        /// <summary>
        /// ラッチラベルで使用できるメモリエリア
        /// </summary>
        public Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IAdjustItemData<ulong> LatchLabelAreaSizeItem
        {
            get { return m_latchLabelAreaSize; }
        }

        #endregion

        /// <summary>
        /// PLCデータの設定
        /// </summary>
        /// <param name="data"></param>
        public void SetData(CLabelDataCollection data)
        {
            // The parts are copied first so that the total, recomputed on read, reflects them; the
            // total assignment then writes the same sum, which the next read recomputes anyway.
            LabelAreaSize.Value = data.LabelAreaSize.Value;
            LatchLabelAreaSize.Value = data.LatchLabelAreaSize.Value;
            TotalLabelAreaSize.Value = data.TotalLabelAreaSize.Value;
        }

        /// <summary>
        /// 変更パラメータと変更種別の更新処理
        /// </summary>
        /// <param name="sourceComparisonData">変更前データ</param>
        /// <returns>変更ありの場合true</returns>
        public bool UpdateChangedType(CLabelDataCollection sourceComparisonData)
        {
            bool bResult = false;

            if (sourceComparisonData != null)
            {
                // Reading through TotalLabelAreaSize refreshes the sum on both sides before
                // comparing: a before total of 1000 against a current 1200 gives InCrease.
                m_totalLabelAreaSize.Changed = TotalLabelAreaSize.Compare<UInt64>(sourceComparisonData.TotalLabelAreaSize.Value);
                bResult |= (m_totalLabelAreaSize.Changed != AdjustChangedType.NoChange);

                m_labelAreaSize.Changed = m_labelAreaSize.Compare<UInt64>(sourceComparisonData.LabelAreaSize.Value);
                bResult |= (m_labelAreaSize.Changed != AdjustChangedType.NoChange);

                m_latchLabelAreaSize.Changed = m_latchLabelAreaSize.Compare<UInt64>(sourceComparisonData.LatchLabelAreaSize.Value);
                bResult |= (m_latchLabelAreaSize.Changed != AdjustChangedType.NoChange);
            }
            return bResult;
        }

        /// <summary>
        /// Holds only the last computed sum; read it through TotalLabelAreaSize rather than
        /// directly to get a current value.
        /// </summary>
        private CAdjustItemData<UInt64> m_totalLabelAreaSize = new CAdjustItemData<UInt64>();
        private CAdjustItemData<UInt64> m_labelAreaSize = new CAdjustItemData<UInt64>();
        private CAdjustItemData<UInt64> m_latchLabelAreaSize = new CAdjustItemData<UInt64>();
    }

    /// <summary>
    /// デバイスデータ合計 データ保持
    /// </summary>
    public class CDeviceDataCollection : Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IDeviceDataCollection
    {
        /// <summary>
        /// デバイスの格納域サイズ
        /// </summary>
        public Parameter.Common.SimpleSetting.DeviceLabel.CAdjustItemData<UInt64> DeviceAreaSize
        {
            // DeviceAreaSize, TotalDevicePointSize and TotalLatchDevicePointSize are plain
            // holders; nothing here derives one from another, unlike the label total.
            get { return m_deviceAreaSize; }
        }

        /// <summary>
        /// 総デバイス/ラッチデバイス点数
        /// </summary>
        public Parameter.Common.SimpleSetting.DeviceLabel.CAdjustItemData<UInt64> TotalDevicePointSize
        {
            get { return m_totalDevicePointSize; }
        }

        /// <summary>
        /// シミュレータ用デバイス/ラッチデバイス点数
        /// </summary>
        public Parameter.Common.SimpleSetting.DeviceLabel.CAdjustItemData<UInt64> TotalLatchDevicePointSize
        {
            get { return m_totalLatchDevicePointSize; }
        }

        /// <summary>
        /// デバイスの詳細情報
        /// </summary>
        public List<CDeviceData> DeviceDetailList
        {
            // Returns the live list, so callers can add or remove devices directly.
            get { return m_detailList; }
        }
        #region I/Fプロパティ

        /// <summary>
        /// デバイスの格納域サイズ
        /// </summary>
        public Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IAdjustItemData<ulong> DeviceAreaSizeItem
        {
            get { return m_deviceAreaSize; }
        }

        /// <summary>
        /// 総デバイス/ラッチデバイス点数
        /// </summary>
        public Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IAdjustItemData<ulong> TotalDevicePointSizeItem
        {
            get { return m_totalDevicePointSize; }
        }

        /// <summary>
        /// シミュレータ用デバイス/ラッチデバイス点数
        /// </summary>
        public Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IAdjustItemData<ulong> TotalLatchDevicePointSizeItem
        {
            get { return m_totalLatchDevicePointSize; }
        }

        /// <summary>
        /// デバイスの詳細情報
        /// </summary>
        public IList<Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IDeviceData> DeviceDetailItemList
        {
            // Builds a new list on every read: the elements are shared, but adding or removing
            // entries on the result does not change this collection.
            get { return m_detailList.Select(x => (Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IDeviceData)x).ToList(); }
        }
        #endregion

        /// <summary>
        /// Replaces the device list with fresh CDeviceData copies of data's entries, so later edits
        /// to either side do not reach the other; an empty source leaves this list empty.
        /// </summary>
        public void SetData(CDeviceDataCollection data)
        {
            DeviceAreaSize.Value = data.DeviceAreaSize.Value;
            TotalDevicePointSize.Value = data.TotalDevicePointSize.Value;
            TotalLatchDevicePointSize.Value = data.TotalLatchDevicePointSize.Value;
            DeviceDetailList.Clear();
            for (int i = 0; i < data.DeviceDetailList.Count; i++)
            {
                var dev = new CDeviceData();
                dev.SetData(data.DeviceDetailList[i]);
                DeviceDetailList.Add(dev);
            }

        }
        /// <summary>
        /// 変更パラメータと変更種別の更新処理
        /// </summary>
        /// <param name="sourceComparisonData">変更前データ</param>
        /// <returns>変更ありの場合true</returns>
        public bool UpdateChangedType(CDeviceDataCollection sourceComparisonData)
        {
            bool bResult = false;

            if (sourceComparisonData != null)
            {
                m_deviceAreaSize.Changed = m_deviceAreaSize.Compare<UInt64>(sourceComparisonData.DeviceAreaSize.Value);
                bResult |= (m_deviceAreaSize.Changed != AdjustChangedType.NoChange);

                m_totalDevicePointSize.Changed = m_totalDevicePointSize.Compare<UInt64>(sourceComparisonData.TotalDevicePointSize.Value);
                bResult |= (m_totalDevicePointSize.Changed != AdjustChangedType.NoChange);

                m_totalLatchDevicePointSize.Changed = m_totalLatchDevicePointSize.Compare<UInt64>(sourceComparisonData.TotalLatchDevicePointSize.Value);
                bResult |= (m_totalLatchDevicePointSize.Changed != AdjustChangedType.NoChange);

                // When the before list is shorter, reading past its end throws
                // ArgumentOutOfRangeException, which is caught to end the loop; devices already
                // compared keep their flags and result, later ones are left unflagged, and extra
                // devices in the before list are never visited.
                try
                {
                    // Devices are matched by index, so both lists must hold the devices in the
                    // same order for the flags to line up.
                    for (int i = 0; i < m_detailList.Count; i++)
                    {
                        bool bRet = m_detailList[i].UpdateChangedType(sourceComparisonData.DeviceDetailList[i]);
                        bResult |= bRet;
                    }
                }
                catch (ArgumentOutOfRangeException)
                {
                }
            }
            return bResult;
        }

        /// <summary>
        /// Appends the given CDeviceData objects themselves, not copies, so they stay shared with
        /// the caller's list; duplicates are kept.
        /// </summary>
        public void AddDeviceDetailList(List<CDeviceData> deviceDetailList)
        {
            m_detailList.AddRange(deviceDetailList);
        }

        /// <summary>
        /// All four fields are created with the object and never reassigned.
        /// </summary>
        private CAdjustItemData<UInt64> m_deviceAreaSize = new CAdjustItemData<UInt64>();
        private CAdjustItemData<UInt64> m_totalDevicePointSize = new CAdjustItemData<UInt64>();
        private CAdjustItemData<UInt64> m_totalLatchDevicePointSize = new CAdjustItemData<UInt64>();
        private List<CDeviceData> m_detailList = new List<CDeviceData>();
    }

    /// <summary>
    /// デバイスデータ情報
    /// </summary>
    public class CDeviceData : Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IDeviceData
    {
        public CDeviceData()
        {
            // The latch holder wraps a list that must exist before LatchClear, LatchAdd, SetData
            // or UpdateChangedType dereference it.
            m_latchDetailList.Value = new List<CLatchDeviceData>();
        }

        /// <summary>
        /// デバイスコード値
        /// </summary>
        public UInt32 DeviceCode { get; set; }

        /// <summary>
        /// デバイス名
        /// </summary>
        public String DeviceName { get; set; }

        /// <summary>
        /// デバイス点数
        /// </summary>
        public Parameter.Common.SimpleSetting.DeviceLabel.CAdjustItemData<UInt32> DevicePoint
        {
            get { return m_devicePoint; }
        }

        /// <summary>
        /// 入力単位
        /// </summary>
        public Double InputUnit { get; set; }

        /// <summary>
        /// ラッチデバイス単位
        /// </summary>
        public UInt32 LotPoint { get; set; }

        /// <summary>
        /// 基数
        /// </summary>
        public UInt16 Radix { get; set; }

        /// <summary>
        /// ラッチデバイス詳細情報
        /// </summary>
        public CAdjustItemData<List<CLatchDeviceData>> LatchDetailList
        {
            get { return m_latchDetailList; }
        }

        #region I/Fプロパティ

        /// <summary>
        /// デバイス点数
        /// </summary>
        public Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IAdjustItemData<UInt32> DevicePointItem
        {
            get { return m_devicePoint; }
        }

        /// <summary>
        /// ラッチデバイス詳細情報
        /// </summary>      
        public IList<Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.ILatchDeviceData> LatchDetaiItemList
        {
            // Returns a new list on each read with the same latch elements; changes to the list
            // itself are not stored back, unlike LatchClear and LatchAdd.
            get { return m_latchDetailList.Value.Select(x => (Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.ILatchDeviceData)x).ToList(); }
        }
        #endregion

        public void LatchClear()
        {
            m_latchDetailList.Value.Clear();
        }

        public void LatchAdd(Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.ILatchDeviceData data)
        {
            // The as cast turns any element that is not a CLatchDeviceData into a null entry;
            // CreateElement gives the controller an object of the right type to fill and pass
            // here.
            m_latchDetailList.Value.Add(data as CLatchDeviceData);
        }

        public Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.ILatchDeviceData CreateElement()
        {
            return new CLatchDeviceData();
        }

        /// <summary>
        /// Copies the scalar fields and the device point value, then replaces the latch list with
        /// new CLatchDeviceData copies. The Changed flags on this object are not copied.
        /// </summary>
        public void SetData(CDeviceData data)
        {
            DeviceCode = data.DeviceCode;
            DeviceName = data.DeviceName;
            DevicePoint.Value = data.DevicePoint.Value;
            InputUnit = data.InputUnit;
            LotPoint = data.LotPoint;
            Radix = data.Radix;

            LatchDetailList.Value.Clear();
            for (int i = 0; i < data.LatchDetailList.Value.Count; i++)
            {
                var latch = new CLatchDeviceData();
                latch.SetData(data.LatchDetailList.Value[i]);
                LatchDetailList.Value.Add(latch);
            }
        }

        /// <summary>
        /// 変更パラメータと変更種別の更新処理
        /// </summary>
        /// <param name="sourceComparisonData">変更前データ</param>
        /// <returns>変更ありの場合true</returns>
        public bool UpdateChangedType(CDeviceData sourceComparisonData)
        {
            bool bResult = false;

            // A null before-copy returns before any flag is touched, with the same false result as
            // the other UpdateChangedType methods.
            if (sourceComparisonData == null)
            {
                return false;
            }

            // DeviceCode, DeviceName, InputUnit, LotPoint and Radix are not compared; only the
            // point count and the latch list feed the result.
            m_devicePoint.Changed = m_devicePoint.Compare<UInt32>(sourceComparisonData.DevicePoint.Value);
            bResult |= (m_devicePoint.Changed != AdjustChangedType.NoChange);

            // The latch list gets one flag for the whole list, chosen from the element counts.
            // With equal counts it compares element by element and marks InCrease if any element
            // differs, whatever the direction of that element's change.
            if (sourceComparisonData.LatchDetailList.Value.Count == m_latchDetailList.Value.Count)
            {
                m_latchDetailList.Changed = AdjustChangedType.NoChange;

                bool bRetResult = false;
                // Each latch element also records its own flag on its point count while being
                // compared.
                for (int i = 0; i < LatchDetailList.Value.Count; i++)
                {
                    bRetResult |= m_latchDetailList.Value[i].UpdateChangedType(sourceComparisonData.LatchDetailList.Value[i]);
                }

                if (bRetResult)
                {
                    m_latchDetailList.Changed = AdjustChangedType.InCrease;
                }
            }
            else if (sourceComparisonData.LatchDetailList.Value.Count < m_latchDetailList.Value.Count)
            {
                // More latch entries than before, for example 3 against 2, gives InCrease without
                // comparing the entries.
                m_latchDetailList.Changed = AdjustChangedType.InCrease;
            }
            else if (sourceComparisonData.LatchDetailList.Value.Count > m_latchDetailList.Value.Count)
            {
                // Fewer entries than before, for example 1 against 2, gives DeCrease.
                m_latchDetailList.Changed = AdjustChangedType.DeCrease;
            }
            // The three branches cover every count relation, so this call always rewrites the list
            // flag.
            bResult |= (m_latchDetailList.Changed != AdjustChangedType.NoChange);

            return bResult;
        }

        private CAdjustItemData<UInt32> m_devicePoint = new CAdjustItemData<UInt32>();
        private CAdjustItemData<List<CLatchDeviceData>> m_latchDetailList = new CAdjustItemData<List<CLatchDeviceData>>();
    }
    /// <summary>
    /// ラッチデバイスデータ情報
    /// </summary>
    public class CLatchDeviceData : Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.ILatchDeviceData
    {
        /// <summary>
        /// ラッチ開始デバイス番号
        /// </summary>
        public UInt32 LatchBeginDevicePoint { get; set; }

        /// <summary>
        /// ラッチデバイス点数
        /// </summary>
        public Parameter.Common.SimpleSetting.DeviceLabel.CAdjustItemData<UInt32> LatchDevicePoint
        {
            get { return m_latchDevicePoint; }
        }

        /// <summary>
        /// ユーザ指定/非指定属性 trueはユーザ指定になる
        /// </summary>
        public bool LatchAttribute { get; set; }

        #region I/Fプロパティ

        /// <summary>
        /// ラッチデバイス点数
        /// </summary>
        public Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IAdjustItemData<UInt32> LatchDevicePointItem
        {
            get { return m_latchDevicePoint; }
        }

        #endregion
        

        /// <summary>
        /// Copies the three values; the Changed flag of the point holder is left as it was.
        /// </summary>
        public void SetData(CLatchDeviceData data)
        {
            LatchBeginDevicePoint = data.LatchBeginDevicePoint;
            LatchDevicePoint.Value = data.LatchDevicePoint.Value;
            LatchAttribute = data.LatchAttribute;
        }

        /// <summary>
        /// 変更パラメータと変更種別の更新処理
        /// </summary>
        /// <param name="sourceComparisonData">変更前データ</param>
        /// <returns>変更ありの場合true</returns>
        public bool UpdateChangedType(CLatchDeviceData sourceComparisonData)
        {
            bool bResult = false;

            if (sourceComparisonData != null)
            {
                // Only the point count carries a direction flag; a different start number or
                // attribute makes the result true without any flag being set.
                m_latchDevicePoint.Changed = m_latchDevicePoint.Compare<UInt32>(sourceComparisonData.LatchDevicePoint.Value);
                bResult |= (m_latchDevicePoint.Changed != AdjustChangedType.NoChange);

                if (this.LatchBeginDevicePoint != sourceComparisonData.LatchBeginDevicePoint)
                {
                    bResult |= true;
                }

                if (this.LatchAttribute != sourceComparisonData.LatchAttribute)
                {
                    bResult |= true;
                }
            }
            return bResult;
        }
        /// <summary>
        /// Created with the object, so LatchDevicePoint is never null.
        /// </summary>
        private CAdjustItemData<UInt32> m_latchDevicePoint = new CAdjustItemData<UInt32>();
    }


    /// <summary>
    /// アジャスト項目情報
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class CAdjustItemData<T> : Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IAdjustItemData<T>
    {
        /// <summary>
        /// Value
        /// </summary>
        public T Value { get; set; }

        /// <summary>
        /// アジャスト項目種別
        /// </summary>
        public AdjustChangedType Changed { get; set; }

        public CAdjustItemData()
        {
            // Starts as NoChange, so items never compared read as unchanged. Value starts at the
            // default of T: zero for numbers, null for lists.
            Changed = AdjustChangedType.NoChange;
        }



        #region 数値比較判定メソッド
        //=============================================================================
        // 機能      ：数値比較判定メソッド
        // 返却値    ：変更種別
        // 引数1     ：変更前の値
        // 機能説明  ：数値比較の判定を行う
        //=============================================================================
        public AdjustChangedType Compare<Type>(Type beforeValue) where Type : System.IComparable
        {
            // The before value is the receiver, so the sign is read from the before side: before 5
            // against current 8 gives -1 and InCrease, before 8 against 5 gives DeCrease.
            AdjustChangedType result = AdjustChangedType.NoChange;
            // this.Value is passed as object to the non-generic CompareTo; the numeric types
            // accept only a boxed value of their own type, so Type must match T, as every caller
            // in this document does.
            switch (beforeValue.CompareTo(this.Value))
            {
                case -1:    //変更前データが小さい：増減 = 増
                    result = AdjustChangedType.InCrease;
                    break;
                case 0:    //変更前データが同値：増減 = 変更なし
                    result = AdjustChangedType.NoChange;
                    break;
                case 1:    //変更前データが大きい：増減 = 減
                    result = AdjustChangedType.DeCrease;
                    break;
            }
            return result;
        }
        #endregion
    }
    /// <summary>
    /// プロジェクト使用デバイス情報
    /// </summary>
    public class CProjectReferenceInfo : Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IProjectReferenceInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="devLabController">シンプル設定のデバイス／ラベルメモリエリア設定画面の業務アクセスオブジェクト</param>
        public CProjectReferenceInfo(Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IDeviceLabelMemoryAreaController devLabController)
        {
            // A null controller is allowed: UpdateUsedDeviceInfoList then reports failure instead
            // of calling it.
            this.m_DevLabController = devLabController;
        }

        /// <summary>
        /// ビルドステータス
        /// </summary>
        public bool CompiledStatus
        {
            // Reads the project's compiled flag once and reuses it; call UpdateCompiledStatus to
            // read it again.
            get
            {
                //ビルドステータスの取得
                if (m_compiledStatus == null)
                {
                    UpdateCompiledStatus();
                }
                return (bool)m_compiledStatus;
            }
        }

        /// <summary>
        /// ラベル
        /// </summary>
        public ulong? UsedLabel
        {
            // Returns the cached value without loading it: null means not yet computed or the last
            // computation failed.
            get { return m_usedLabelInfo; }
        }

        /// <summary>
        /// ラッチラベル
        /// </summary>
        public ulong? UsedLatchLabel
        {
            get { return m_usedLatchLabelInfo; }
        }

        /// <summary>
        /// デバイス使用情報リスト
        /// </summary>
        public CUsedDeviceInfoList UsedDeviceInfoList
        {
            // Returns the field as it is, without building it; null until UpdateUsedDeviceInfoList
            // succeeds.
            get { return m_usedDeviceInfoList; }
        }

        #region I/Fプロパティ

        /// <summary>
        /// ラベル使用量
        /// </summary>
        public ulong UsedLabelInfo
        {
            // Loads on first read through UpdateUsedLabelAndLatchLabelInfo, which fills both label
            // totals at once, so a later UsedLatchLabelInfo read reuses the same pass.
            get
            {
                if (m_usedLabelInfo == null)
                {
                    UpdateUsedLabelAndLatchLabelInfo();
                }

                return (ulong)m_usedLabelInfo;
            }
        }

        /// <summary>
        /// ラッチラベル使用量
        /// </summary>
        public ulong UsedLatchLabelInfo
        {
            get
            {
                if (m_usedLatchLabelInfo == null)
                {
                    UpdateUsedLabelAndLatchLabelInfo();
                }
                return (ulong)m_usedLatchLabelInfo;
            }
        }

        /// <summary>
        /// デバイス使用情報リスト
        /// </summary>
        public Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IUsedDeviceInfoList UsedDeviceInfoForController
        {
            // Builds the list only when it is null; a failed build leaves it null, so the next
            // read tries again.
            get
            {
                if (m_usedDeviceInfoList == null)
                {
                    UpdateUsedDeviceInfoList();
                }
                return m_usedDeviceInfoList;
            }
        }
        #endregion

        /// <summary>
        /// 使用デバイス情報更新対象
        /// </summary>
        /// <param name="deviceDataCollection">デバイスデータのコレクションクラス</param>
        public void RegistTargetDeviceDataList(CDeviceDataCollection deviceDataCollection)
        {
            // Must be called before UpdateUsedDeviceInfoList, which fails while no collection is
            // registered. The collection is kept by reference, so later edits to it are seen by
            // the next update.
            this.m_targetDetailDataList = deviceDataCollection;
        }

        /// <summary>
        /// コンパイルステータスの取得
        /// </summary>
        public bool UpdateCompiledStatus()
        {
            // Opens an entity provider just long enough to read the project root's compiled flag;
            // it returns true whenever no exception is raised.
            using (Mileria.GXW3.Entity.Managed.EntityProvider ep = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Framework.IRoot root = ep.FindRoot("Project");
                m_compiledStatus = root.RootCompiledFlag;
                return true;
            }
        }

        /// <summary>
        /// [ﾗﾍﾞﾙ使用]Ｔ,C,D,W,R,ZRﾃﾞﾊﾞｲｽ情報使用事前取得の実行
        /// </summary>
        /// <returns></returns>
        public bool UpdateUsedDeviceInfoList()
        {
            //更新対象がない
            if (this.m_targetDetailDataList == null)
            {
                // A null list here also makes UsedDeviceInfoForController try again on its next
                // read.
                this.m_usedDeviceInfoList = null;
                return false; // 失敗
            }

            // An existing list object is reused and emptied rather than replaced, so a caller
            // already holding it sees the new contents.
            if (this.m_usedDeviceInfoList == null)
            {
                this.m_usedDeviceInfoList = new CUsedDeviceInfoList();
            }
            else
            {
                this.m_usedDeviceInfoList.List.Clear();
            }

            bool bResult = false;

            // m_DevLabControllerがNullの時（リソースのキャッシュが無いなど）は処理せず、
            // m_usedDeviceInfoList をnullにして終了する
            if (this.m_DevLabController != null)
            {
                // The controller gets the devices as a fresh interface list and the result object
                // to fill; its return value decides success.
                bResult = this.m_DevLabController.GenerateUsedDeviceList(
                    this.m_targetDetailDataList.DeviceDetailItemList, this.m_usedDeviceInfoList);
            }

            // On failure, including a null controller, the partly filled list is dropped and the
            // field set to null.
            if (bResult == false)
            {
                this.m_usedDeviceInfoList = null;
                return false;// 失敗
            }

            return true; // 成功
        }

        /// <summary>
        /// ラベル使用量／ラッチラベル使用量のの取得
        /// </summary>
        /// <returns></returns>
        public bool UpdateUsedLabelAndLatchLabelInfo()
        {
            // Both totals start at zero, so a project that is not compiled reports 0 and 0 and
            // still returns true.
            this.m_usedLabelInfo = 0;
            this.m_usedLatchLabelInfo = 0;

            using (Mileria.GXW3.Entity.Managed.EntityProvider ep = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Framework.IRoot root = ep.FindRoot("Project");
                // Uses the cached compiled flag, read on first use; a later build changes nothing
                // here until UpdateCompiledStatus runs.
                if (CompiledStatus)
                {

                    // The two lists are kept in step: targets[i] is an element id and
                    // targetTypes[i] the kind passed with it to the controller, 0 for a program
                    // file and 1 for the global label.
                    List<ulong> targets = new List<ulong>();   // 対象のテーブル
                    List<Int32> targetTypes = new List<Int32>();    // 対象のテーブルのタイプ
                    // プログラムファイル
                    Mileria.GXW3.Entity.Managed.Framework.IElement[] objectElems
                        = root.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ProgramFile);
                    // Null results and null elements are skipped, so a project with no program
                    // files still checks the global label.
                    if (objectElems != null)
                    {
                        foreach (Mileria.GXW3.Entity.Managed.Framework.IElement elem in objectElems)
                        {
                            if (elem != null)
                            {
                                targets.Add(elem.Id);
                                targetTypes.Add(0);
                            }
                        }
                    }

                    // グローバルラベル
                    Mileria.GXW3.Entity.Managed.Framework.IElement globalLabelElem
                        = root.FindFirstDescendant(
                            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabel);
                    // Only the first global label element is added, after all program files.
                    if (globalLabelElem != null)
                    {
                        targets.Add(globalLabelElem.Id);
                        targetTypes.Add(1);
                    }

                    UInt64 labelSize, latchLabelSize;
                    labelSize = latchLabelSize = 0;

                    // Sums the label and latch label sizes of every target. For two program files
                    // of 100 and 40 and a global label of 60, the label total is 200.
                    for (int i = 0; i < targets.Count; i++)
                    {
                        if (this.m_DevLabController.GetFileDataLabelSize(targetTypes[i], targets[i], out labelSize,
                                     out latchLabelSize) == false)
                        {
                            // One failed target discards the partial sums; both fields go back to
                            // null, so the property readers run the whole pass again.
                            this.m_usedLabelInfo = null;
                            this.m_usedLatchLabelInfo = null;
                            return false;
                        }

                        this.m_usedLabelInfo += labelSize;
                        this.m_usedLatchLabelInfo += latchLabelSize;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Each nullable field doubles as a not-loaded marker: null means the matching property
        /// loads it on its next read.
        /// </summary>
        private bool? m_compiledStatus;
        private CUsedDeviceInfoList m_usedDeviceInfoList;
        private ulong? m_usedLabelInfo;
        private ulong? m_usedLatchLabelInfo;
        private Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IDeviceLabelMemoryAreaController m_DevLabController;
        private CDeviceDataCollection m_targetDetailDataList;
    }

    /// <summary>
    /// デバイス使用情報リストデータ型
    /// </summary>
    public class CUsedDeviceInfoList : Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IUsedDeviceInfoList
    {
        /// <summary>
        /// Live list, so additions through AddUsedDeviceInfo and the clear in
        /// UpdateUsedDeviceInfoList both act on it.
        /// </summary>
        public List<CUsedDeviceInfo> List
        {
            get { return m_list; }
        }

        #region I/Fメソッド

        /// <summary>
        /// CUsedDeviceInfo生成メソッド
        /// </summary>
        /// <returns></returns>
        public Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IUsedDeviceInfo CreateUsedDeviceInfo()
        {
            return new CUsedDeviceInfo();
        }

        /// <summary>
        /// デバイス使用情報の追加メソッド
        /// </summary>
        /// <param name="info"></param>
        public void AddUsedDeviceInfo(Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IUsedDeviceInfo info)
        {
            // An info that is not a CUsedDeviceInfo, which CreateUsedDeviceInfo always supplies,
            // is stored as null.
            CUsedDeviceInfo info2 = info as CUsedDeviceInfo;
            m_list.Add(info2);
        }


        /// <summary>
        /// デバイス使用情報リスト取得メソッド
        /// </summary>
        /// <returns></returns>
        public IList<Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IUsedDeviceInfo> GetList()
        {
            // Each call returns a new list over the same elements; GetListForAdjust does the same
            // under the interface used for adjustment checks.
            return m_list.Select(x => (Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IUsedDeviceInfo)x).ToList();
        }

        /// <summary>
        /// デバイス使用情報リストの取得(デバイスデータ更新チェック時使用)
        /// </summary>
        /// <returns></returns>
        public IList<Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IUsedDeviceInfoListForAdjust> GetListForAdjust()
        {
            return m_list.Select(x => (Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IUsedDeviceInfoListForAdjust)x).ToList();
        }
        
        #endregion
        private List<CUsedDeviceInfo> m_list = new List<CUsedDeviceInfo>();
    }

    /// <summary>
    /// デバイス使用情報データ型
    /// </summary>
    public class CUsedDeviceInfo : Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IUsedDeviceInfo
                                 , Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IUsedDeviceInfoListForAdjust
    {
        /// <summary>
        /// デバイスコード
        /// </summary>
        public UInt32 DeviceCode { get; set; }

        /// <summary>
        /// 使用デバイスの最大値
        /// </summary>
        public UInt32 UsedMaxDevicePoint { get; set; }

        /// <summary>
        /// 全使用先情報
        /// </summary>
        public IList<Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IRange> UsedAddress
        {
            // Returns the live list, so ranges added through this property are the ones both
            // methods below read.
            get { return m_usedAddress; }
        }


        #region I/Fメソッド

        /// <summary>
        /// 引数に渡されたレンジが使用先と重複するか判定する。
        /// </summary>
        /// <param name="Range"></param>
        /// <param name="bCheckResult"></param>
        public void UsedAddressCheck(Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IRange Range, out bool bCheckResult)
        {
            // Reports true when the given range shares at least one address with any stored range,
            // bounds included, and false for an empty list. With Range 10 to 20: stored 15 to 30
            // matches the first test, 5 to 12 the second, 0 to 100 the third, and 5 to 8 none.
            bool bResult = false;

            for (int iCnt = 0; iCnt <  UsedAddress.Count; iCnt++)
            {
                //判定：使用先最小値が確認レンジ内ならtrueが返る
                if ((Range.Min <=  UsedAddress[iCnt].Min) && (Range.Max >=  UsedAddress[iCnt].Min))
                {
                    bResult = true;
                    break;
                }

                //判定：使用先最大値が確認レンジ内ならtrueが返る
                if ((Range.Min <=  UsedAddress[iCnt].Max) &&
                    (Range.Max >=  UsedAddress[iCnt].Max))
                {
                    bResult = true;
                    break;
                }

                //判定：確認レンジが使用先内に完全に入り込んでいたらtrueが返る
                if ((Range.Min > UsedAddress[iCnt].Min) &&
                    (Range.Max < UsedAddress[iCnt].Max))
                {
                    bResult = true;
                    break;
                }
            }

            bCheckResult = bResult;
        }

        /// <summary>
        /// 使用先をデバイス点数に対する100分率の区画に割り当て、使用済みの区画数を取得する。
        /// </summary>
        /// <param name="DevicePoint"></param>
        /// <param name="dwUsedDeviceRatePoint"></param>
        public void GetUsedPointCount(UInt32 DevicePoint, out UInt32 dwUsedDeviceRatePoint)
        {
            // デバイス点数が100点未満の場合、1点あたりの区画数をマージンとする
            UInt32 dwMargin = 0;
            // The margin widens each range when there are fewer than 100 device points, so that
            // one point covers several slots. With DevicePoint 20 the margin is 5, and a single
            // point at address 3 marks slots 15 through 20. At 100 points or more the margin stays
            // 0, as it does for a DevicePoint of 0.
            if (DevicePoint > 0 && 100 > DevicePoint)
            {
                dwMargin = 100 / DevicePoint;
            }

            // One entry per percent slot, 0 to 99; a slot set by several ranges still counts once,
            // so the result is at most 100.
            int[] nVisitedBit = new int[100];
            dwUsedDeviceRatePoint = 0;
            // With DevicePoint 0 the skip test below always holds, since the addresses are
            // unsigned, so the division is never reached with zero and the result is 0.
            for (int i = 0; i < UsedAddress.Count; i++)
            {
                //使用先がデバイス点数以上の場合は計算しない
                if (DevicePoint <= UsedAddress[i].Min ||
                    DevicePoint <= UsedAddress[i].Max)
                {
                    // A range reaching DevicePoint or beyond is skipped whole, not clipped: with
                    // DevicePoint 100, a range of 90 to 100 adds nothing.
                    continue;
                }
                else
                {
                    // Address a maps to slot a*100/DevicePoint, rounded down. With DevicePoint 200
                    // and a range of 50 to 99, slots 25 through 49 are marked, 25 in all.
                    for (UInt32 k = UsedAddress[i].Min * 100 / DevicePoint, k_max = UsedAddress[i].Max * 100 / DevicePoint; k <= k_max + dwMargin; k++)
                    {
                        // Stops at slot 99, as the margin can push k past the last slot: with
                        // DevicePoint 20, address 19 maps to 95 and the margin would reach 100.
                        if (k >= 100)
                        {
                            break;
                        }
                        else
                        {
                            nVisitedBit[k] = 1;
                        }
                    }
                }
            }
            // The sum of the set entries is the count of used percent slots.
            dwUsedDeviceRatePoint = (UInt32)nVisitedBit.Sum();
        }
        #endregion
        /// <summary>
        /// Starts empty, so UsedAddressCheck gives false and GetUsedPointCount gives 0 until ranges
        /// are added.
        /// </summary>
        private List<Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IRange> m_usedAddress
                                                = new List<Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IRange>();
    }
}
