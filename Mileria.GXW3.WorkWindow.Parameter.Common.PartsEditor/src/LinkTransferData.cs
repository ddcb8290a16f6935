/*
 * Holds and validates one link transfer row: a source and a destination unit, each with a start
 * device number, an end device number, a shared transfer point count, and recorded errors. Each
 * setter parses text input, checks it against per-device limits from DevInfo, and rounds it up to
 * the device's input unit. It shows message boxes for range errors and rounding notices, then
 * recomputes dependent fields through the *Changed methods. InputTypePointStart selects the mode:
 * either the point count drives the source end number, or the source end number drives the count.
 * A device number of 0xFFFFFFFF means unset, and a TransferPoint of 0 means no count. DevInfo's
 * limits come from a static table that GetItemInfo loads once and shares across all instances.
 */
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    using StringID = Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID;

    /// <summary>
    /// Adds UnitkindName and LinkPointExtend to the parameter device; together with ucDevCode they
    /// form the DevInfo lookup key.
    /// </summary>
    public class ST_VIEW_EDEVICE : Utility.Managed.Parameter.ST_PARAM_EDEVICE
    {
        public String UnitkindName;

        public Boolean LinkPointExtend;

        public ST_VIEW_EDEVICE()
        {
            ucDevCode = 0;
            ucExtCode = 0;
            // 0xFFFFFFFF is the unset device number checked throughout LinkTransferData.
            dwDevNo = 0xFFFFFFFF;
            dwExtNo = 0;
            UnitkindName = "";
            LinkPointExtend = false;
        }

        public ST_VIEW_EDEVICE Clone()
        {
            // MemberwiseClone makes a shallow copy, which is enough here because
            // LinkTransferData.Clone needs only a separate device object per row.
            return MemberwiseClone() as ST_VIEW_EDEVICE;
        }

        /// <summary>
        /// Copies only the four parameter fields; UnitkindName and LinkPointExtend keep their
        /// current values.
        /// </summary>
        public void CopyFromParamData(Utility.Managed.Parameter.ST_PARAM_EDEVICE src)
        {
            ucDevCode = src.ucDevCode;
            ucExtCode = src.ucExtCode;
            dwDevNo = src.dwDevNo;
            dwExtNo = src.dwExtNo;
        }

        /// <summary>
        /// Converts back to the parameter type, dropping the view-only fields.
        /// </summary>
        public Utility.Managed.Parameter.ST_PARAM_EDEVICE CopyToParamData()
        {
            return new Utility.Managed.Parameter.ST_PARAM_EDEVICE
            {
                ucDevCode = ucDevCode,
                ucExtCode = ucExtCode,
                dwDevNo = dwDevNo,
                dwExtNo = dwExtNo,
            };
        }
    }

    public class LinkTransferData
    {
        public UInt16 SrcUnitSeries { get; set; }
        public UInt32 SrcUnitNo { get; set; }

        public ST_VIEW_EDEVICE SrcDevice { get; set; }

        public UInt32 SrcEndDeviceNo { get; set; }

        public String SrcUnitKindName { get; set; }

        public UInt16 DstUnitSeries { get; set; }
        public UInt32 DstUnitNo { get; set; }

        public ST_VIEW_EDEVICE DstDevice { get; set; }

        public UInt32 DstEndDeviceNo { get; set; }

        public String DstUnitKindName { get; set; }

        public UInt32 TransferPoint { get; set; }

        public Dictionary<int, Tuple<int, string>> ErrorInfos { get; set; }

        /// <summary>
        /// True as soon as ErrorInfos holds any entry, whatever the entry is.
        /// </summary>
        public bool IsError { get { return (0 < ErrorInfos.Count); } }

        /// <summary>
        /// Both end numbers start unset and both series start at 1. TransferPoint and the unit
        /// numbers keep their default of 0.
        /// </summary>
        public LinkTransferData()
        {
            SrcDevice     = new ST_VIEW_EDEVICE();
            DstDevice     = new ST_VIEW_EDEVICE();
            SrcEndDeviceNo = 0xFFFFFFFF;
            DstEndDeviceNo = 0xFFFFFFFF;
            SrcUnitSeries = 1;
            DstUnitSeries = 1;
            SrcUnitKindName = "";
            DstUnitKindName = "";
            ErrorInfos    = new Dictionary<int, Tuple<int, string>>();
        }

        public LinkTransferData Clone()
        {
            // Creates new device objects and a new dictionary so that edits to the copy do not
            // reach this row; the Tuple values inside are immutable and are shared.
            return new LinkTransferData
            {
                SrcDevice      = this.SrcDevice.Clone(),
                DstDevice      = this.DstDevice.Clone(),
                SrcEndDeviceNo  = this.SrcEndDeviceNo,
                DstEndDeviceNo  = this.DstEndDeviceNo,
                TransferPoint = this.TransferPoint,
                SrcUnitNo = this.SrcUnitNo,
                DstUnitNo = this.DstUnitNo,
                SrcUnitSeries = this.SrcUnitSeries,
                DstUnitSeries = this.DstUnitSeries,
                SrcUnitKindName = this.SrcUnitKindName,
                DstUnitKindName = this.DstUnitKindName,
                ErrorInfos = new Dictionary<int, Tuple<int, string>>(this.ErrorInfos),
            };
        }

        internal bool SetTransferPoint(String Value, bool InputTypePointStart, out bool Modify, bool SrcLinkPointExtend=false, bool DstLinkPointExtend=false)
        {
            Modify = false;

            // Empty input clears the count. It reports Modify only if a count was set, and in that
            // case recomputes the dependent ends.
            if (string.IsNullOrEmpty(Value))
            {
                if (0 == TransferPoint) { return true; }
                TransferPoint = 0;
                Modify        = true;

                TransferPointChanged(InputTypePointStart);
                return true;
            }

            UInt32 temp;
            // Decimal parse; malformed text returns false with no message box.
            if (!UInt32.TryParse(Value, out temp))
            {
                return false;
            }

            // The extension flags are part of the DevInfo key, so they must be set before any
            // limit lookup.
            SrcDevice.LinkPointExtend = SrcLinkPointExtend;
            DstDevice.LinkPointExtend = DstLinkPointExtend;

            UInt32 Min = DevInfo.GetMinPoint(SrcDevice);
            // Max is the smaller of the source room left after its start and the destination table
            // maximum. For example, a source max of 16384 with start 256 leaves 16128; with a
            // destination max of 8192, Max becomes 8192.
            UInt32 Max = 0;
            {
                UInt32 maxDevNo = DevInfo.GetMaxPoint(SrcDevice);
                if (0xFFFFFFFF != SrcDevice.dwDevNo)
                {
                    maxDevNo -= SrcDevice.dwDevNo;
                }

                UInt32 maxPoint = DevInfo.GetMaxPoint(DstDevice);
                Max = Math.Min(maxDevNo, maxPoint);
            }

            if (!NormalizeValue(ref temp, Min, Max, DevInfo.GetInputUnit(SrcDevice), StringID.IDS_TRANSFER_POINT_CHK, StringID.IDS_TRANSFER_POINT_UNIT, "D"))
            {
                return false;
            }

            // An unchanged value returns true with Modify false and skips the recalculation.
            if (TransferPoint == temp)
            {
                return true;
            }

            TransferPoint = temp;
            Modify = true;

            TransferPointChanged(InputTypePointStart);

            return true;
        }

        internal bool SetSrcStartDevNo(String Value, bool InputTypePointStart, out bool Modify, bool SrcLinkPointExtend = false, bool DstLinkPointExtend = false)
        {
            Modify = false;

            if (string.IsNullOrEmpty(Value))
            {
                if (0xFFFFFFFF == SrcDevice.dwDevNo) { return true; }

                SrcDevice.dwDevNo = 0xFFFFFFFF;
                Modify            = true;

                SrcStartDevNoChanged(InputTypePointStart);
                return true;
            }

            UInt32 temp;
            // Device numbers are entered as hexadecimal, parsed with the invariant culture.
            if (!UInt32.TryParse( Value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out temp))
            {
                return false;
            }

            SrcDevice.LinkPointExtend = SrcLinkPointExtend;
            DstDevice.LinkPointExtend = DstLinkPointExtend;

            UInt32 Min  = DevInfo.GetMinDevNo();
            // In end-driven mode with an end set, the start may go no lower than end+1 minus the
            // combined max point count. For example, end 511 with a max of 256 gives 256, clamped
            // at the table minimum.
            if (!InputTypePointStart && 0xFFFFFFFF != SrcEndDeviceNo)
            {
                Min = (UInt32) Math.Max((int) SrcEndDeviceNo + 1 - (int) GetMaxPoint(SrcDevice, DstDevice), (int) Min);
            }

            UInt32 Max  = DevInfo.GetMaxStartDevNo(SrcDevice);
            // Point-driven mode: Max becomes maxPoint - count, because GetMaxStartDevNo plus the
            // unit equals maxPoint. For example, maxPoint 8192, unit 16 and count 32 give 8160,
            // which keeps start+count within 8192.
            if (InputTypePointStart && 0 != TransferPoint)
            {
                Max += DevInfo.GetInputUnit(SrcDevice);
                Max -= TransferPoint;
            }
            else if (!InputTypePointStart && 0xFFFFFFFF != SrcEndDeviceNo)
            {
                // End-driven mode: the start must leave at least one input unit before the end, so
                // end 0x1FF with unit 16 gives Max 0x1F0.
                Max = SrcEndDeviceNo + 1 - DevInfo.GetInputUnit(SrcDevice);
            }
            

            if (!NormalizeValue(ref temp, Min, Max, DevInfo.GetInputUnit(SrcDevice), StringID.IDS_TRANSFER_DEV_CHK, StringID.IDS_TRANSFER_DEV_UNIT, 
                DevInfo.GetDevNoFormat(SrcDevice)))
            {
                return false;
            }

            if (SrcDevice.dwDevNo == temp)
            {
                return true;
            }

            SrcDevice.dwDevNo = temp;
            Modify = true;

            SrcStartDevNoChanged(InputTypePointStart);

            return true;
        }

        internal bool SetSrcEndDevNo(String Value, bool InputTypePointStart, out bool Modify, bool SrcLinkPointExtend = false, bool DstLinkPointExtend = false)
        {
            Modify = false;

            if (string.IsNullOrEmpty(Value))
            {
                if (0xFFFFFFFF == SrcEndDeviceNo)
                {
                    return true;
                }

                SrcEndDeviceNo = 0xFFFFFFFF;
                Modify         = true;

                SrcEndDevNoChanged(InputTypePointStart);
                return true;
            }

            UInt32 temp;
            if (!UInt32.TryParse(Value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out temp))
            {
                return false;
            }

            SrcDevice.LinkPointExtend = SrcLinkPointExtend;
            DstDevice.LinkPointExtend = DstLinkPointExtend;

            // The end must cover at least one input unit from the start, or from the table minimum
            // if no start is set; start 0x100 with unit 16 gives Min 0x10F.
            UInt32 Min = DevInfo.GetMinDevNo() + DevInfo.GetInputUnit(SrcDevice) - 1;
            if (0xFFFFFFFF != SrcDevice.dwDevNo)
            {
                Min = SrcDevice.dwDevNo + DevInfo.GetInputUnit(SrcDevice) - 1;
            }
            
            UInt32 Max = DevInfo.GetMaxEndDevNo(SrcDevice);
            if (0xFFFFFFFF != SrcDevice.dwDevNo && 0xFFFFFFFF != DstDevice.dwDevNo)
            {
                //Maxがヘッダ点数に巻き戻らないように
                Max = Math.Min(SrcDevice.dwDevNo + GetMaxPoint(SrcDevice, DstDevice) - 1, Max);
            }

            // ShiftVal 1 rounds ends up to the form k*unit-1. With unit 16, 0x105 becomes 0x10F.
            if (!NormalizeValue(ref temp, Min, Max, DevInfo.GetInputUnit(SrcDevice), StringID.IDS_TRANSFER_DEV_CHK, StringID.IDS_TRANSFER_DEV_UNIT, 
                DevInfo.GetDevNoFormat(SrcDevice), 1))
            {
                return false;
            }

            if (SrcEndDeviceNo == temp)
            {
                return true;
            }

            SrcEndDeviceNo = temp;
            Modify         = true;

            SrcEndDevNoChanged(InputTypePointStart);

            return true;
        }

        /// <summary>
        /// Takes only the destination extension flag; the source flag is left unchanged.
        /// </summary>
        internal bool SetDstStartDevNo(String Value, bool InputTypePointStart, out bool Modify, bool LinkPointExtend = false)
        {
            Modify = false;

            if (string.IsNullOrEmpty(Value))
            {
                if (0xFFFFFFFF == DstDevice.dwDevNo) { return true; }

                DstDevice.dwDevNo = 0xFFFFFFFF;
                Modify = true;

                DstStartDevNoChanged(InputTypePointStart);
                return true;
            }

            UInt32 temp;
            if (!UInt32.TryParse(Value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out temp))
            {
                return false;
            }

            DstDevice.LinkPointExtend = LinkPointExtend;

            UInt32 Min = DevInfo.GetMinDevNo();
            UInt32 Max = DevInfo.GetMaxStartDevNo(DstDevice);
            // With a count set, Max becomes the destination maxPoint minus the count rounded up to
            // the destination unit. For example, 8192 with count 20 and unit 16 rounds the count
            // to 32 and gives 8160. If the rounded count exceeds maxPoint, the method shows a
            // message and fails instead.
            if (0 != TransferPoint)
            {
                Max         += DevInfo.GetInputUnit(DstDevice);
                UInt32 Temp  = TransferPoint;
                Ceiling(ref Temp, DevInfo.GetInputUnit(DstDevice));

                if (Max < Temp)
                {
                    MessageBox.Show(StringResource.Instance.GetString(StringID.IDS_TRANSFER_DEV_NO_CHK), StringResource.Instance.GetString(StringID.IDS_APPLICATION_NAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                Max          -= Temp;
            }

            if (!NormalizeValue(ref temp, Min, Max, DevInfo.GetInputUnit(DstDevice), StringID.IDS_TRANSFER_DEV_CHK, StringID.IDS_TRANSFER_DEV_UNIT,
                DevInfo.GetDevNoFormat(DstDevice)))
            {
                return false;
            }

            if (DstDevice.dwDevNo == temp)
            {
                return true;
            }

            DstDevice.dwDevNo = temp;
            Modify            = true;

            DstStartDevNoChanged(InputTypePointStart);

            return true;
        }

        #region インスタンスメソッド

        /// <summary>
        /// Recomputes both ends as start+count-1, leaving an end unset when its start or the count
        /// is missing; for example, start 0x100 with count 32 gives 0x11F.
        /// </summary>
        internal void UpdateEndDevNo()
        {
            if (0 != TransferPoint && 0xFFFFFFFF != SrcDevice.dwDevNo)
            {
                SrcEndDeviceNo = SrcDevice.dwDevNo + TransferPoint - 1;
            }
            else
            {
                SrcEndDeviceNo = 0xFFFFFFFF;
            }

            if (0 != TransferPoint && 0xFFFFFFFF != DstDevice.dwDevNo)
            {
                DstEndDeviceNo = DstDevice.dwDevNo + TransferPoint - 1;
            }
            else
            {
                DstEndDeviceNo = 0xFFFFFFFF;
            }            
        }

        private bool NormalizeValue(ref UInt32 Value, UInt32 Min, UInt32 Max, UInt32 Unit, StringID RangeErrMsgID, StringID NormalizeMsgID, 
                                    String NumberFormat, UInt32 ShiftVal=0)
        {
            // Inclusive range check; on failure the message shows Min and Max in the field's
            // number format and the value is rejected.
            if (Min > Value || Max < Value)
            {
                MessageBox.Show(String.Format(StringResource.Instance.GetString(RangeErrMsgID), Min.ToString(NumberFormat), Max.ToString(NumberFormat)), StringResource.Instance.GetString(StringID.IDS_APPLICATION_NAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // Rounding is only a notice: the message shows the unit and the new value, and the
            // method still returns true.
            if (Ceiling(ref Value, Unit, ShiftVal))
            {
                MessageBox.Show(String.Format(StringResource.Instance.GetString(NormalizeMsgID), Unit, Value.ToString(NumberFormat)), StringResource.Instance.GetString(StringID.IDS_APPLICATION_NAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return true;
        }
        private bool Ceiling(ref UInt32 Value, UInt32 Unit, UInt32 ShiftVal=0)
        {
            // Rounds Value up so that Value+ShiftVal is a multiple of Unit and returns whether it
            // moved. With unit 16 and no shift, 0x105 becomes 0x110 and the result is true.
            UInt32 Temp = (Value + ShiftVal) % Unit;
            if (0 != Temp)
            {
                Value = Value - Temp + Unit;
                return true;
            }
            return false;
        }
        private UInt32 GetMaxPoint(ST_VIEW_EDEVICE SrcDevice, ST_VIEW_EDEVICE DstDevice)
        {
            // A transfer can be no longer than the smaller of the two devices' maximum point
            // counts.
            return Math.Min(DevInfo.GetMaxPoint(SrcDevice), DevInfo.GetMaxPoint(DstDevice));
        }
        #endregion

        #region 振替点追加・削除の計算結果を反映

        private void TransferPointChanged(bool InputTypePointStart)
        {
            // Only in point-driven mode does the count set the source end; in end-driven mode the
            // entered source end is kept.
            if (InputTypePointStart)
            {
                //自局側終了デバイス番号計算(始点入力時)
                if (0 != TransferPoint && 0xFFFFFFFF != SrcDevice.dwDevNo)
                {
                    SrcEndDeviceNo = SrcDevice.dwDevNo + TransferPoint - 1;
                }
                else
                {
                    SrcEndDeviceNo = 0xFFFFFFFF;
                }
            }

            //相手局側始点、終了デバイス番号計算
            if (0 != TransferPoint && 0xFFFFFFFF != DstDevice.dwDevNo)
            {
                UInt32 endDev = DstDevice.dwDevNo + TransferPoint - 1;
                // If the destination end would pass the device's last number, both destination
                // start and end are cleared. For example, last 8191, start 8160 and count 64 give
                // an end of 8223, so both are cleared.
                if (DevInfo.GetMaxEndDevNo(DstDevice) < endDev)
                {
                    DstEndDeviceNo = 0xFFFFFFFF;
                    DstDevice.dwDevNo = 0xFFFFFFFF;
                }
                else
                {
                    DstEndDeviceNo = endDev;
                }
            }
            else
            {
                DstEndDeviceNo = 0xFFFFFFFF;
            }
        }

        private void SrcStartDevNoChanged(bool InputTypePointStart)
        {
            // End-driven mode derives the count as end-start+1 (start 0x100 and end 0x1FF give
            // 256), or 0 if either is unset, then propagates the count to the destination.
            if (!InputTypePointStart)
            {
                //自局側終了デバイス番号→振替点数
                if (0xFFFFFFFF != SrcDevice.dwDevNo && 0xFFFFFFFF != SrcEndDeviceNo)
                {
                    TransferPoint = SrcEndDeviceNo - SrcDevice.dwDevNo + 1;
                }
                else
                {
                    TransferPoint = 0;
                }

                //振替点数変更時の計算
                TransferPointChanged(InputTypePointStart);
            }

            //自局側終了デバイス番号計算(始点入力時)
            if (InputTypePointStart)
            {
                //自局側終了デバイス番号計算(始点入力時)
                if (0xFFFFFFFF != SrcDevice.dwDevNo && 0 != TransferPoint)
                {
                    SrcEndDeviceNo = SrcDevice.dwDevNo + TransferPoint - 1;
                }
                else
                {
                    SrcEndDeviceNo = 0xFFFFFFFF;
                }
            }
        }

        private void SrcEndDevNoChanged(bool InputTypePointStart)
        {
            // In point-driven mode a new source end changes nothing else; only end-driven mode
            // recomputes the count from it.
            if (!InputTypePointStart)
            {
                //自局側終了デバイス番号→振替点数
                if (0xFFFFFFFF != SrcDevice.dwDevNo && 0xFFFFFFFF != SrcEndDeviceNo)
                {
                    TransferPoint = SrcEndDeviceNo - SrcDevice.dwDevNo + 1;
                }
                else
                {
                    TransferPoint = 0;
                }

                //振替点数変更時の計算
                TransferPointChanged(InputTypePointStart);
            }
        }

        private void DstStartDevNoChanged(bool InputTypePointStart)
        {
            //相手局側終了デバイス番号計算
            if (0xFFFFFFFF != DstDevice.dwDevNo && 0 != TransferPoint)
            {
                DstEndDeviceNo = DstDevice.dwDevNo + TransferPoint - 1;
            }
            else
            {
                DstEndDeviceNo = 0xFFFFFFFF;
            }
        }

        #endregion

        #region ユニット毎のデバイス情報
        /// <summary>
        /// Derives each limit from the cached table: the minimum device number is fixed at 0, the
        /// last valid start is maxPoint minus the input unit, and the last valid end is maxPoint-1.
        /// </summary>
        private static class DevInfo
        {
            /// <summary>
            /// Maps (device code, unit kind name, extension flag as 0/1) to (min points, max
            /// points, input unit, hex width). The key for lookups is built in GetDevInfo.
            /// </summary>
            private static Dictionary<Tuple<uint, string, uint>, Tuple<uint, uint, uint, uint>> m_dicDeviceInfo = null;
            public static uint GetMinPoint(ST_VIEW_EDEVICE Device)
            {
                return GetDevInfo(Device).Item1;
            }

            public static uint GetMaxPoint(ST_VIEW_EDEVICE Device)
            {
                return GetDevInfo(Device).Item2;
            }

            public static uint GetMinDevNo()
            {
                return 0;
            }

            public static uint GetMaxStartDevNo(ST_VIEW_EDEVICE Device)
            {
                return GetMinDevNo() + GetMaxPoint(Device) - GetInputUnit(Device);
            }

            public static uint GetMaxEndDevNo(ST_VIEW_EDEVICE Device)
            {
                return GetMinDevNo() + GetMaxPoint(Device) - 1;
            }

            public static uint GetInputUnit(ST_VIEW_EDEVICE Device)
            {
                return GetDevInfo(Device).Item3;
            }

            public static String GetDevNoFormat(ST_VIEW_EDEVICE Device)
            {
                // Yields a hexadecimal format such as "X4", which pads numbers to the table's
                // width.
                return String.Format("X{0}", GetDevInfo(Device).Item4);
            }

            private static Tuple<uint, uint, uint, uint> GetDevInfo(ST_VIEW_EDEVICE Device)
            {
                // Built on first use from GetItemInfo; when keys repeat, the first entry is kept.
                if (null == m_dicDeviceInfo)
                {
                    m_dicDeviceInfo = new Dictionary<Tuple<uint, string, uint>, Tuple<uint, uint, uint, uint>>();
                    foreach (ST_PARAM_WNDINFO_LINKTRANSFER_ITEM info in GetItemInfo())
                    {
                        Tuple<uint, string, uint> Key = Tuple.Create<uint, string, uint>(info.dwDevCode, info.szItemKey1, info.dwExtendKey);
                        if (false == m_dicDeviceInfo.ContainsKey(Key))
                            m_dicDeviceInfo[Key] = new Tuple<uint, uint, uint, uint>(info.dwPointMin, info.dwPointMax, info.dwInputUnit, info.dwStartEndLength);
                    }
                }
                // Convert.ToUInt32 turns the flag into 1 or 0. A device whose key is missing from
                // the table makes the indexer throw KeyNotFoundException.
                return m_dicDeviceInfo[Tuple.Create<uint, string, uint>(Device.ucDevCode, Device.UnitkindName, Convert.ToUInt32(Device.LinkPointExtend))];
            }
        }
        #endregion

        /// <summary>
        /// Static cache shared by every LinkTransferData and by DevInfo; it is filled only when the
        /// load succeeds.
        /// </summary>
        private static List<ST_PARAM_WNDINFO_LINKTRANSFER_ITEM> m_listItemInfo;

        internal static List<ST_PARAM_WNDINFO_LINKTRANSFER_ITEM> GetItemInfo()
        {
            if (null == m_listItemInfo)
            {
                ST_PARAM_WNDINFO_LINKTRANSFER_SETTING Info = new ST_PARAM_WNDINFO_LINKTRANSFER_SETTING();
                Info.Clear();
                ParameterDataAccessor accessor = new ParameterDataAccessor();

                ulong parameterElementId = 0;
                // The element ID lookup, the connection and the read run in order, and any failure
                // returns null. Because the cache stays null, the next call tries the load again.
                if (false == EntityAccessor.GetParameterLinkTransferElementID(ref parameterElementId) ||
                    false == accessor.ConnectParameterData(parameterElementId) ||
                    false == accessor.GetWndInfo_LinkTransferSetting(out Info))
                {
                    return null;
                }
                m_listItemInfo = Info.stItemInfo;
            }
            return m_listItemInfo;
        }
    }
}
