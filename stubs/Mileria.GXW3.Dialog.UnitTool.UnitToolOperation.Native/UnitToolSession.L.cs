// Stand-in for the native unit tool layer (continued): the calls only the L/R series controller
// (part 320) makes: device runs over consecutive devices, the monitor error filter, system monitor
// data, built-in unit buffer memory, the Q unit random write blocks and file transfers on a drive.
using System;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Native.UnitToolGroup
{
    public sealed partial class UnitToolSession
    {
        public bool AllReadOpen;
        public bool AllWriteOpen;
        public bool SystemMonitorOpen;
        public bool BuiltInOpen;
        public int MMLastError;
        public ushort Drive;
        public string FileName;
        public byte[] File;

        public bool OpenAll(bool write, bool open, ref int returnCode)
        {
            if (write)
            {
                AllWriteOpen = open;
            }
            else
            {
                AllReadOpen = open;
            }
            return Done(ref returnCode);
        }

        /// <summary>Reads (or writes) length consecutive devices from device on.</summary>
        public bool RunAll(bool write, ulong length, string device, ref ulong[] values, ref int returnCode)
        {
            if (!(write ? AllWriteOpen : AllReadOpen))
            {
                return Fail(UnitToolController.ErrSequence, ref returnCode);
            }
            if (write)
            {
                return Write(0, 0, length, 0, "", "", device, "", null, null, values, null, false, ref returnCode);
            }
            ushort[] none16 = null;
            ulong[] none64 = null;
            ushort[] none16b = null;
            return Read(0, 0, length, 0, "", "", device, "", ref none16, ref none16b, ref values, ref none64, false, ref returnCode);
        }

        public bool SetMMError(int code, ref int returnCode)
        {
            MMLastError = code;
            return Done(ref returnCode);
        }

        public bool OpenSystemMonitor(bool open, ref int returnCode)
        {
            if (open && !Controller.Connected)
            {
                return Fail(UnitToolController.ErrSequence, ref returnCode);
            }
            SystemMonitorOpen = open;
            return Done(ref returnCode);
        }

        /// <summary>Copies the controller's system monitor data of (infoNo, slot) into data.</summary>
        public bool SystemMonitor(int infoNo, int slot, ref int filled, ref byte[] data, ref int returnCode)
        {
            byte[] block;
            if (!SystemMonitorOpen)
            {
                return Fail(UnitToolController.ErrSequence, ref returnCode);
            }
            if (!Controller.SystemMonitorData.TryGetValue(((long)infoNo << 32) | (uint)slot, out block))
            {
                return Fail(UnitToolController.ErrNoUnit, ref returnCode);
            }
            if (data == null || data.Length < block.Length)
            {
                data = new byte[block.Length];
            }
            Array.Copy(block, data, block.Length);
            filled = block.Length;
            return Done(ref returnCode);
        }

        public bool OpenBuiltIn(bool open, ref int returnCode)
        {
            BuiltInOpen = open;
            return Done(ref returnCode);
        }

        /// <summary>Reads or writes size bytes of the buffer memory of the unit at io * 16 from the byte
        /// address on (its caller, the built-in monitor 012, doubles its word addresses).</summary>
        public bool BuiltIn(bool write, int io, int address, int size, ref byte[] data, ref int returnCode)
        {
            if (!BuiltInOpen || size < 0 || (write && (data == null || data.Length < size)))
            {
                return Fail(UnitToolController.ErrSequence, ref returnCode);
            }
            byte[] memory = Controller.Buffer(io * 16, address + size);
            if (write)
            {
                Array.Copy(data, 0, memory, address, size);
            }
            else
            {
                if (data == null || data.Length < size)
                {
                    data = new byte[size];
                }
                Array.Copy(memory, address, data, 0, size);
            }
            return Done(ref returnCode);
        }

        /// <summary>Starts (or ends) a Q unit random write: the blocks written in between go straight
        /// to the unit's buffer memory.</summary>
        public bool QArea(bool start, ref int returnCode)
        {
            if (!start && !TransferOpen)
            {
                return Fail(UnitToolController.ErrSequence, ref returnCode);
            }
            TransferOpen = start;
            return Done(ref returnCode);
        }

        /// <summary>Writes one block of a Q unit random write into the buffer memory of the unit at io.</summary>
        public bool QWrite(int address, ushort size, byte[] data, int io, ref int returnCode)
        {
            if (!TransferOpen || data == null || data.Length < size)
            {
                return Fail(UnitToolController.ErrSequence, ref returnCode);
            }
            Array.Copy(data, 0, Controller.Buffer(io, address * 2 + size), address * 2, size);
            return Done(ref returnCode);
        }

        /// <summary>A Q unit random read: the next Read returns size bytes from the word address on.</summary>
        public bool QRead(int address, ushort size, int io, ref int returnCode)
        {
            if (!TransferOpen)
            {
                return Fail(UnitToolController.ErrSequence, ref returnCode);
            }
            SetReadArea(io, address, size, 0);
            TransferPosition = 0;
            return Done(ref returnCode);
        }

        /// <summary>Opens a transfer: with a file name, that file of the current drive (openFlag 0
        /// reads it and needs it to exist, 1 writes it anew, 2 reads and writes it); without, the
        /// buffer memory areas.</summary>
        public bool OpenFile(short openFlag, string fileName, ref int fileSize)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                FileName = null;
                return OpenTransfer(ref fileSize);
            }
            string key = Drive + ":" + fileName;
            byte[] data;
            if (!Controller.Files.TryGetValue(key, out data) || openFlag == 1)
            {
                if (data == null && openFlag == 0)
                {
                    LastError = UnitToolController.ErrNoUnit;
                    return false;
                }
                data = new byte[0];
            }
            FileName = key;
            File = data;
            TransferOpen = true;
            TransferPosition = 0;
            fileSize = data.Length;
            return true;
        }

        public bool FileRead(byte[] data, int size, ref int readSize)
        {
            if (FileName == null)
            {
                return ReadTransfer(data, size, ref readSize);
            }
            if (!TransferOpen || data == null)
            {
                LastError = UnitToolController.ErrSequence;
                return false;
            }
            readSize = Math.Min(Math.Min(size, data.Length), File.Length - TransferPosition);
            Array.Copy(File, TransferPosition, data, 0, readSize);
            TransferPosition += readSize;
            return true;
        }

        public bool FileWrite(byte[] data, int size)
        {
            if (FileName == null)
            {
                return WriteTransfer(data, size);
            }
            if (!TransferOpen || data == null || size > data.Length)
            {
                LastError = UnitToolController.ErrSequence;
                return false;
            }
            byte[] file = File;
            Array.Resize(ref file, Math.Max(file.Length, TransferPosition + size));
            Array.Copy(data, 0, file, TransferPosition, size);
            TransferPosition += size;
            File = file;
            Controller.Files[FileName] = file;
            return true;
        }

        public bool FileClose()
        {
            if (FileName != null && TransferOpen)
            {
                FileName = null;
                TransferOpen = false;
                return true;
            }
            return CloseTransfer();
        }
    }
}
