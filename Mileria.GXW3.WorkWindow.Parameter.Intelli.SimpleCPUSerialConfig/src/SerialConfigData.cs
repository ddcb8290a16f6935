// Written for the simple-CPU serial communication dialog (302): the setting data it reads from
// and writes to the parameter dictionary (one ST_PARAMETER_ITEM per setting number, carried as
// hexadecimal text of its binary layout) and the check result the grid reports.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Intelli.SimpleCPUSerialConfig
{
    /// <summary>Serial config block: the common header and the settings that hold data.</summary>
    internal class SerialConfig
    {
        public ST_SERIAL_CONFIG_HEADER Header;
        public List<ST_PARAMETER_ITEM> Parameters = new List<ST_PARAMETER_ITEM>();
    }

    /// <summary>Partner of one setting: channel, area code (station), unit kind and options.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct ST_COMM_TARGET
    {
        public UInt16 Enable;
        public UInt16 ChannelNo;
        public UInt16 AreaCode;
        public Byte UnitKind;
        public Byte Reserve;
        public UInt16 Option1;
        public UInt16 Option2;

        public ST_COMM_TARGET(bool bEnable, uint dwChannelNo = 0)
        {
            Enable = (UInt16)(bEnable ? 1 : 0);
            ChannelNo = (UInt16)dwChannelNo;
            AreaCode = 0;
            UnitKind = 0;
            Reserve = 0;
            Option1 = 0;
            Option2 = 0;
        }
    }

    /// <summary>Device code and head number of one transfer side.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct ST_DEVICE_CODE
    {
        public UInt32 DeviceCode;
        public UInt32 DeviceNo;

        public ST_DEVICE_CODE(DeviceSetting setting)
        {
            DeviceCode = setting.DeviceCode;
            DeviceNo = setting.TopNo;
        }

        /// <summary>Device codes start at 1, so code 0 is a side with no device.</summary>
        public bool IsEmpty
        {
            get { return 0 == DeviceCode; }
        }
    }

    /// <summary>One setting number's data.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct ST_PARAMETER_ITEM
    {
        public const int CommentBytes = 64;

        public UInt16 SettingNo;
        public UInt16 ConnectPattern;
        public UInt16 CommTiming;
        public UInt16 CommInterval;
        public ST_COMM_TARGET SrcCommTarget;
        public ST_COMM_TARGET DstCommTarget;
        public UInt16 PlcNo;
        public ST_TRANS_DEVICE TransDevice;
        public UInt16 CommTimeOutTime;
        public UInt16 CommRetryCount;
        public UInt16 ErrorListenTime;
        public UInt16 CommentSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CommentBytes)]
        public byte[] Comment;

        /// <summary>Setting numbers start at 1: a default item (no setting found) is empty.</summary>
        public bool IsEmpty
        {
            get { return 0 == SettingNo; }
        }
    }

    /// <summary>Result of one input check: the failing row and column and the message to show.</summary>
    internal struct ST_CHECKRESULT
    {
        public InputErrorCode ErrorCode;
        public uint DataIndex;
        public int ColIndex;
        public GXW3StringID MessageId;
        public string ErrMessage;

        public bool IsEmpty
        {
            get { return InputErrorCode.Empty == ErrorCode; }
        }
    }

    /// <summary>Turns the setting structures into bytes and the bytes into the dictionary's text.</summary>
    internal static class SerialConfigSerializer
    {
        public static byte[] StructureToBinary<T>(T value) where T : struct
        {
            byte[] data = new byte[Marshal.SizeOf(typeof(T))];
            GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                Marshal.StructureToPtr(value, handle.AddrOfPinnedObject(), false);
            }
            finally
            {
                handle.Free();
            }
            return data;
        }

        public static T BinaryToStructure<T>(byte[] data) where T : struct
        {
            int size = Marshal.SizeOf(typeof(T));
            byte[] buffer = new byte[size];
            Array.Copy(data, buffer, Math.Min(size, data.Length));
            GCHandle handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            try
            {
                return (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
            }
            finally
            {
                handle.Free();
            }
        }

        /// <summary>Two hexadecimal digits per byte.</summary>
        public static string BinaryToString(byte[] data)
        {
            return BitConverter.ToString(data).Replace("-", string.Empty);
        }

        public static byte[] StringToBinary(string text)
        {
            string hex = text.Trim();
            byte[] data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return data;
        }
    }
}
