// Written for the simple-CPU serial communication dialog (302): the partner of one setting as
// the grid edits it, shown as "<partner name> CH<n>" (plus ":<area code>" for Modbus) and
// copied as "channel;area;unit kind;option1;option2".
using System;
using System.Linq;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig
{
    /// <summary>
    /// Five plain numbers that make up one partner. Equals and GetHashCode cover all five, so two
    /// separate instances holding the same values count as equal.
    /// </summary>
    internal class CommTargetSetting
    {
        public uint ChannelNo { get; set; }
        public uint AreaCode { get; set; }
        public uint UnitKind { get; set; }
        public uint Option1 { get; set; }
        public uint Option2 { get; set; }

        public void Initialize(uint dwChannelNo, uint dwAreaCode, uint dwUnitKind, uint dwOption1, uint dwOption2)
        {
            ChannelNo = dwChannelNo;
            AreaCode = dwAreaCode;
            UnitKind = dwUnitKind;
            Option1 = dwOption1;
            Option2 = dwOption2;
        }

        /// <summary>
        /// Copies the five numbers, so later changes to either object do not affect the other.
        /// </summary>
        public void Initialize(CommTargetSetting src)
        {
            Initialize(src.ChannelNo, src.AreaCode, src.UnitKind, src.Option1, src.Option2);
        }

        /// <summary>
        /// All zeros means UnitKind is TargetUnitKind.None, so GetDisplayString shows the "none"
        /// text.
        /// </summary>
        public void Clear()
        {
            Initialize(0, 0, 0, 0, 0);
        }

        /// <summary>
        /// Checks run in order: none, then the host, then a name lookup in CommTarget. A null list
        /// is treated as empty, and a kind with no name falls back to its number. With the partners
        /// from Setup, ModbusRtu, channel 1 and area 5 give "Modbus RTU CH1:5".
        /// </summary>
        public string GetDisplayString(ST_WNDINFO wndInfo)
        {
            if (TargetUnitKind.None == UnitKind)
            {
                return StringRes.GetString(GXW3StringID.IDD_SPECIALSETTING_TARGET_NONE);
            }
            if (wndInfo.HostUnitID == UnitKind)
            {
                return StringRes.GetString(GXW3StringID.IDD_SPECIALSETTING_TARGET_HOST);
            }
            string name = (wndInfo.CommTarget ?? Enumerable.Empty<ST_WNDINFO_COMM_TARGET>())
                .Where(x => x.TargetUnitKind == UnitKind).Select(x => x.TargetName).FirstOrDefault();
            string text = (name ?? UnitKind.ToString()) + " CH" + ChannelNo;
            return TargetUnitKind.IsModbus(UnitKind) ? text + ":" + AreaCode : text;
        }

        /// <summary>
        /// Each value goes to the slot given by CommTargetCopyDataItem, and the slots are joined
        /// with the copy separator.
        /// </summary>
        public string GetCopyString()
        {
            uint[] values = new uint[CommTargetCopyDataItem.CopySize];
            values[CommTargetCopyDataItem.ChannelNo] = ChannelNo;
            values[CommTargetCopyDataItem.AreaCode] = AreaCode;
            values[CommTargetCopyDataItem.UnitKind] = UnitKind;
            values[CommTargetCopyDataItem.Option1] = Option1;
            values[CommTargetCopyDataItem.Option2] = Option2;
            return string.Join(SimpleCPUExt.CommTargetCopyInterval.ToString(), values);
        }

        public override bool Equals(object obj)
        {
            CommTargetSetting other = obj as CommTargetSetting;
            return other != null && other.ChannelNo == ChannelNo && other.AreaCode == AreaCode
                && other.UnitKind == UnitKind && other.Option1 == Option1 && other.Option2 == Option2;
        }

        public override int GetHashCode()
        {
            // Shifting the fields by different amounts mixes them. Equal objects always hash the
            // same, since the hash uses only the fields that Equals compares.
            return (int)(ChannelNo ^ (AreaCode << 4) ^ (UnitKind << 20) ^ (Option1 << 8) ^ (Option2 << 12));
        }
    }
}
