// Stand-in for a camera recorder unit and its network cameras, mounted on a ControllerStandIn:
// the unit presents itself in the controller's system information and keeps its cameras'
// settings and states in its buffer memory, where the recording parts read them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Recording.Platform
{
    public class CameraRecorderUnitStandIn
    {
        public const ushort UnitCode = 0x6481;
        private const uint SystemItemIoNumber = 563, SystemItemUnitCode = 562;
        private const uint UnitListAddress = 11000, CameraInfoAddress = 34000, CameraStatusAddress = 47000;
        private readonly ControllerStandIn controller;

        public CameraRecorderUnitStandIn(ControllerStandIn controller, ushort ioNumber)
        {
            this.controller = controller;
            IoNumber = ioNumber;
            // the CPU reports recording support and this unit as its first general unit
            controller.SetWorkDevice(99, 0, 0, 0, 0, 0, 0, 0, 0x0010);
            controller.SetWorkDevice(115, 0, 1, 2, 0x0001, (ushort)(ioNumber / 16));
            controller.SetSystemInformation(SystemItemIoNumber, (ushort)(ioNumber / 16));
            controller.SetSystemInformation(SystemItemUnitCode, UnitCode);
        }

        public ushort IoNumber { get; }

        /// <summary>Sets the units a recording setting (0 to 3) records with (none: the setting is unused).</summary>
        public void SetRecordingSettingUnits(int settingIndex, params ushort[] unitIoNumbers)
            => controller.WriteBuffer(IoNumber, UnitListAddress + (uint)(settingIndex * 100), new[] { (ulong)unitIoNumbers.Length }.Concat(unitIoNumbers.Select(u => (ulong)u)).ToArray());

        /// <summary>Registers network camera 0 to 3 on the unit.</summary>
        public void SetCamera(int index, string ipAddress, string maker, string model, string comment, ulong resolution, ulong frameRate, ulong codec, ulong quality)
        {
            var words = new ulong[500];
            words[0] = 1;
            Put(words, 1, 8, Encoding.ASCII.GetBytes(ipAddress));
            Put(words, 16, 32, Encoding.Unicode.GetBytes(comment));
            Put(words, 48, 32, Encoding.Unicode.GetBytes(maker));
            Put(words, 80, 32, Encoding.Unicode.GetBytes(model));
            words[226] = resolution; words[227] = frameRate; words[228] = codec; words[230] = quality;
            controller.WriteBuffer(IoNumber, CameraInfoAddress + (uint)(index * 500), words);
        }

        /// <summary>Sets a camera's state for each of the four recording settings.</summary>
        public void SetCameraStatus(int index, params ulong[] statePerSetting)
            => controller.WriteBuffer(IoNumber, CameraStatusAddress + (uint)(index * 4), statePerSetting);

        private static void Put(ulong[] words, int at, int maxWords, byte[] bytes)
        {
            for (int i = 0; i < maxWords && i * 2 < bytes.Length; i++)
                words[at + i] = (ulong)(bytes[i * 2] | (i * 2 + 1 < bytes.Length ? bytes[i * 2 + 1] << 8 : 0));
        }
    }
}
