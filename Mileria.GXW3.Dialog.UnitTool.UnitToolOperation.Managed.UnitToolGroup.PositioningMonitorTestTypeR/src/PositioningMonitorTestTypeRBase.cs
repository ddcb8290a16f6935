/*
 * Declares plain value types for a unit tool's positioning monitor: grid column layout, unit
 * information items, device addresses with bit masks, and buffers of monitored values grouped by
 * element width. Each constructor only copies its arguments into public fields, with no checks.
 * ST_MONITOR_COM_DATA bundles one buffer per value width.
 */
using System;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using System.Runtime.CompilerServices;


namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PositioningMonitorTestTypeR
{
    #region 表格
    /// <summary>
    /// One grid column: a localized title id, a width, the value class and offset kind, plus a free
    /// text string kept as given.
    /// </summary>
    public struct ST_GRID_TYPE
    {
        public GXW3StringID title;
        public int width;
        public CLASS_TYPE type;
        public OFFSET_TYPE offset;
        public string conStr;
        public ST_GRID_TYPE(GXW3StringID t, int w, CLASS_TYPE c, OFFSET_TYPE o, string con)
        {
            this.title = t;
            this.width = w;
            this.type = c;
            this.offset = o;
            this.conStr = con;
        }
    }

    public struct ST_UNIT_INFO
    {
        public GXW3StringID title;
        public INFO_TYPE type;
        public CLASS_TYPE dataType;
        /// <summary>
        /// Arrays are reference types, so copies of this struct share one address array; changing
        /// an element through one copy shows in all of them.
        /// </summary>
        public string[] addressArray;
        public BitStatus statusType;

        public ST_UNIT_INFO(GXW3StringID title, INFO_TYPE i, CLASS_TYPE t, string[] addArr, BitStatus b)
        {
            this.title = title;
            this.type = i;
            this.dataType = t;
            this.addressArray = addArr;
            this.statusType = b;
        }
    }

    public struct ST_DEVICE_ADDRESS
    {
        public string address;
        public CLASS_TYPE dataType;
        public uint bitMask;

        public ST_DEVICE_ADDRESS(string adr, CLASS_TYPE type, uint mask)
        {
            this.address = adr;
            this.dataType = type;
            this.bitMask = mask;
        }
    }

    /// <summary>
    /// Nothing ties length or index to dataArr, so callers must keep index below dataArr.Length. A
    /// default instance has null addressStr and dataArr.
    /// </summary>
    public struct ST_SHORT_DATA
    {
        public string addressStr;
        public UInt64 length;
        public UInt16[] dataArr;
        public UInt64 index;

        public ST_SHORT_DATA(string str, UInt64 len, UInt16[] data, UInt64 i)
        {
            this.addressStr = str;
            this.length = len;
            this.dataArr = data;
            this.index = i;
        }
    }

    /// <summary>
    /// Same shape as ST_SHORT_DATA, with 32-bit elements.
    /// </summary>
    public struct ST_INT_DATA
    {
        public string addressStr;
        public UInt64 length;
        public UInt32[] dataArr;
        public UInt64 index;

        public ST_INT_DATA(string str, UInt64 len, UInt32[] data, UInt64 i)
        {
            this.addressStr = str;
            this.length = len;
            this.dataArr = data;
            this.index = i;
        }
    }

    /// <summary>
    /// Same shape again, with 64-bit elements.
    /// </summary>
    public struct ST_LONG_DATA
    {
        public string addressStr;
        public UInt64 length;
        public UInt64[] dataArr;
        public UInt64 index;

        public ST_LONG_DATA(string str, UInt64 len, UInt64[] data, UInt64 i)
        {
            this.addressStr = str;
            this.length = len;
            this.dataArr = data;
            this.index = i;
        }
    }

    /// <summary>
    /// The int slot is typed ST_LONG_DATA, so 32-bit values arrive in UInt64 arrays, just like the
    /// long slot.
    /// </summary>
    public struct ST_MONITOR_COM_DATA
    {
        public ST_SHORT_DATA bitData;
        public ST_SHORT_DATA shortData;
        public ST_LONG_DATA intData;
        public ST_LONG_DATA longData;

        public ST_MONITOR_COM_DATA(ST_SHORT_DATA b, ST_SHORT_DATA s, ST_LONG_DATA i, ST_LONG_DATA l)
        {
            this.bitData = b;
            this.shortData = s;
            this.intData = i;
            this.longData = l;
        }
    }
    #endregion
}
