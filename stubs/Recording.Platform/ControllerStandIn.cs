// Stand-in for the controller (CPU with its units) that the recording parts reach through the
// suite's platform callback (Recording.CallbackIF.IPlatformCallback). It keeps the controller's
// memory in the process: work devices, system information items, each unit's buffer memory
// ("U<io/16 hex>\G<address>"), device memory, the unit's SD card files and the running recording
// settings; reads answer what was written there.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Recording.CallbackIF;
using Recording.InterfaceData;
using FileInfo = Recording.InterfaceData.FileInfo;

namespace Recording.Platform
{
    public class ControllerStandIn : IPlatformCallback
    {
        private readonly Dictionary<int, ushort[]> workDevices = new Dictionary<int, ushort[]>();
        private readonly Dictionary<uint, ushort[]> systemInformation = new Dictionary<uint, ushort[]>();
        private readonly Dictionary<string, ulong> bufferMemory = new Dictionary<string, ulong>();
        private readonly Dictionary<string, ulong> devices = new Dictionary<string, ulong>();
        private readonly Dictionary<int, SortedDictionary<string, byte[]>> cards = new Dictionary<int, SortedDictionary<string, byte[]>>();
        private readonly Dictionary<int, ushort[]> slaveUnits = new Dictionary<int, ushort[]>();

        public int CpuType { get; set; }
        public string ModelName { get; set; } = "R08CPU";
        public int CpuNumber { get; set; } = 1;
        /// <summary>False makes every call fail as a lost connection does.</summary>
        public bool Connected { get; set; } = true;
        public string LastError { get; private set; } = string.Empty;
        public HashSet<int> RunningSettings { get; } = new HashSet<int>();

        public void SetWorkDevice(int no, params ushort[] value) => workDevices[no] = value;
        public void SetSystemInformation(uint item, params ushort[] value) => systemInformation[item] = value;
        public void SetSlaveUnits(ushort io, params ushort[] ioNumbers) => slaveUnits[io] = ioNumbers;

        /// <summary>Writes words into a unit's buffer memory from the given address on.</summary>
        public void WriteBuffer(ushort io, uint address, params ulong[] words)
        {
            for (int i = 0; i < words.Length; i++) bufferMemory[Key(io / 16, address + (uint)i)] = words[i];
        }

        private static string Key(int unit, uint address) => string.Format(CultureInfo.InvariantCulture, "U{0:X}\\G{1}", unit, address);

        private bool Fail(string message) { LastError = message; return false; }

        public bool NeoWhoAreYou(out int cpuNumber, out string modelName)
        {
            cpuNumber = CpuType; modelName = ModelName;
            return Connected || Fail("No connection to the controller.");
        }

        public bool GetMultiSystemInformation(out int cpuNumber) { cpuNumber = CpuNumber; return Connected || Fail("No connection to the controller."); }

        public bool ReadWorkDevice(int workDeviceNo, out ushort[] value)
        {
            value = workDevices.TryGetValue(workDeviceNo, out var v) ? (ushort[])v.Clone() : new ushort[0];
            return Connected || Fail("No connection to the controller.");
        }

        public bool ReadBufferMemory(string device, uint size, out ulong[] buffer)
        {
            buffer = null;
            if (!Connected) return Fail("No connection to the controller.");
            if (!TryParse(device, out int unit, out uint address)) return Fail("Invalid buffer memory device " + device + ".");
            buffer = new ulong[size];
            for (uint i = 0; i < size; i++) bufferMemory.TryGetValue(Key(unit, address + i), out buffer[i]);
            return true;
        }

        public bool WrtiteBufferMemory(string device, ulong[] buffer)
        {
            if (!Connected) return Fail("No connection to the controller.");
            if (!TryParse(device, out int unit, out uint address)) return Fail("Invalid buffer memory device " + device + ".");
            for (int i = 0; i < buffer.Length; i++) bufferMemory[Key(unit, address + (uint)i)] = buffer[i];
            return true;
        }

        private static bool TryParse(string device, out int unit, out uint address)
        {
            unit = 0; address = 0;
            var parts = (device ?? string.Empty).Split('\\');
            return parts.Length == 2 && parts[0].StartsWith("U", StringComparison.OrdinalIgnoreCase) && parts[1].StartsWith("G", StringComparison.OrdinalIgnoreCase)
                && int.TryParse(parts[0].Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out unit)
                && uint.TryParse(parts[1].Substring(1), NumberStyles.Integer, CultureInfo.InvariantCulture, out address);
        }

        #region SD memory card of a unit
        private SortedDictionary<string, byte[]> Card(int ioNo) => cards.TryGetValue(ioNo, out var c) ? c : cards[ioNo] = new SortedDictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);

        private static string Normalize(string path) => (path ?? string.Empty).Replace('/', '\\').Trim('\\');

        /// <summary>Puts a file on the unit's card (directories are made by the path).</summary>
        public void PutFile(int ioNo, string path, byte[] data) => Card(ioNo)[Normalize(path)] = data;

        public bool GetFileList(int ioNo, string directoryPath, out List<FileInfo> files)
        {
            files = new List<FileInfo>();
            if (!Connected) return Fail("No connection to the controller.");
            var dir = Normalize(directoryPath);
            var prefix = dir.Length == 0 ? string.Empty : dir + "\\";
            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (var entry in Card(ioNo).Where(e => e.Key.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)))
            {
                var rest = entry.Key.Substring(prefix.Length);
                int slash = rest.IndexOf('\\');
                var name = slash < 0 ? rest : rest.Substring(0, slash);
                if (!seen.Add(name)) continue;
                files.Add(new FileInfo
                {
                    FileName = name,
                    IsDirectory = slash >= 0,
                    Size = slash < 0 ? entry.Value.Length : 0,
                    FileTypeId = name.EndsWith(FileInfo.ExtensionOfRecordingManagementFile, StringComparison.OrdinalIgnoreCase) ? FileInfo.IdOfRecordingManagementFile : (short)0,
                    LastUpdate = DateTime.Now
                });
            }
            return true;
        }

        public bool ReadFile(int ioNo, string filePath, short fileTypeId, Func<byte[], bool> callback)
        {
            if (!Connected) return Fail("No connection to the controller.");
            if (!Card(ioNo).TryGetValue(Normalize(filePath), out var data)) return Fail("File not found: " + filePath);
            return callback(data);
        }

        public bool DeleteFile(int ioNo, string filePath, short fileTypeId)
            => Connected ? Card(ioNo).Remove(Normalize(filePath)) || Fail("File not found: " + filePath) : Fail("No connection to the controller.");

        public bool DeleteDirectory(int ioNo, string directoryPath)
        {
            if (!Connected) return Fail("No connection to the controller.");
            var prefix = Normalize(directoryPath) + "\\";
            foreach (var key in Card(ioNo).Keys.Where(k => k.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)).ToList()) Card(ioNo).Remove(key);
            return true;
        }

        public bool FormatSDCard(int ioNo) { if (!Connected) return Fail("No connection to the controller."); Card(ioNo).Clear(); return true; }
        #endregion

        public bool RunRecording(int settingNo) => Connected ? RunningSettings.Add(settingNo) | true : Fail("No connection to the controller.");
        public bool StopRecording(int settingNo) => Connected ? RunningSettings.Remove(settingNo) | true : Fail("No connection to the controller.");

        public void ShowLastErrorMessage()
        {
            if (!string.IsNullOrEmpty(LastError)) MessageBox.Show(LastError, "Controller", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public uint Compress(byte[] src, out byte[] dst, string fileName = "data")
        {
            using (var output = new MemoryStream())
            {
                using (var deflate = new DeflateStream(output, CompressionMode.Compress, true)) deflate.Write(src, 0, src.Length);
                dst = output.ToArray();
            }
            return 0;
        }

        public uint Decompress(byte[] src, out byte[] dst, string fileName = "data")
        {
            try
            {
                using (var input = new DeflateStream(new MemoryStream(src), CompressionMode.Decompress))
                using (var output = new MemoryStream()) { input.CopyTo(output); dst = output.ToArray(); }
                return 0;
            }
            catch (InvalidDataException) { dst = null; return 1; }
        }

        /// <summary>CRC-32 (IEEE) of the bytes.</summary>
        public bool CalcCRC(byte[] src, out ulong crc)
        {
            uint c = 0xFFFFFFFFu;
            foreach (var b in src)
            {
                c ^= b;
                for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? (c >> 1) ^ 0xEDB88320u : c >> 1;
            }
            crc = c ^ 0xFFFFFFFFu;
            return true;
        }

        public bool ShowPLCConnectSetting(IWin32Window window, out DialogResult dialogResult) { dialogResult = DialogResult.OK; return true; }

        /// <summary>File servers reachable from the unit: host name to the folder the unit writes into.</summary>
        public Dictionary<string, string> FileServers { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public bool TestWritingToFileServer(int ioNo, int settingNo, string hostName, string userName, string password, string path, out WritingTestResult testResult)
        {
            testResult = !FileServers.ContainsKey(hostName ?? string.Empty) ? WritingTestResult.ConnectionFailure
                : string.IsNullOrEmpty(userName) ? WritingTestResult.AuthenticationFailure : WritingTestResult.Success;
            return Connected || Fail("No connection to the controller.");
        }

        public bool ShowDeviceLabelListDesignationForm(IWin32Window window, uint settingNo, out DialogResult dialogResult, out DeviceLabelListDesignationSetting setting)
        {
            setting = new DeviceLabelListDesignationSetting();
            dialogResult = DialogResult.Cancel;
            return true;
        }

        public bool GetSystemInformationData(uint systemNumber, out int dataSize, out ushort[] data)
        {
            data = systemInformation.TryGetValue(systemNumber, out var v) ? (ushort[])v.Clone() : new ushort[0];
            dataSize = data.Length;
            return Connected || Fail("No connection to the controller.");
        }

        #region device memory
        public bool DeviceReadOpen() => Connected || Fail("No connection to the controller.");
        public bool DeviceReadClose() => true;
        public bool DeviceWriteOpen() => Connected || Fail("No connection to the controller.");
        public bool DeviceWriteClose() => true;

        public bool DeviceReadRun(ulong bitLength, ulong wordLength, ulong dWordLength, ulong qWordLength, string bitDevice, string wordDevice, string dWordDevice, string qWordDevice,
            out ushort[] bitValue, out ushort[] wordValue, out ulong[] dWordValue, out ulong[] qWordValue, int errorCheck)
        {
            bitValue = ReadDevices(bitDevice, bitLength).Select(v => (ushort)v).ToArray();
            wordValue = ReadDevices(wordDevice, wordLength).Select(v => (ushort)v).ToArray();
            dWordValue = ReadDevices(dWordDevice, dWordLength).ToArray();
            qWordValue = ReadDevices(qWordDevice, qWordLength).ToArray();
            return Connected || Fail("No connection to the controller.");
        }

        public bool DeviceWriteRun(ulong bitLength, ulong wordLength, ulong dWordLength, ulong qWordLength, string bitDevice, string wordDevice, string dWordDevice, string qWordDevice,
            ushort[] bitValue, ushort[] wordValue, ulong[] dWordValue, ulong[] qWordValue)
        {
            if (!Connected) return Fail("No connection to the controller.");
            WriteDevices(bitDevice, bitLength, bitValue?.Select(v => (ulong)v).ToArray());
            WriteDevices(wordDevice, wordLength, wordValue?.Select(v => (ulong)v).ToArray());
            WriteDevices(dWordDevice, dWordLength, dWordValue);
            WriteDevices(qWordDevice, qWordLength, qWordValue);
            return true;
        }

        /// <summary>Device lists are comma or newline separated names ("D100,M0").</summary>
        private static IEnumerable<string> Names(string list, ulong count)
            => (list ?? string.Empty).Split(new[] { ',', '\n', '\r', '\t', '\0' }, StringSplitOptions.RemoveEmptyEntries).Take((int)count);

        private IEnumerable<ulong> ReadDevices(string list, ulong count)
        {
            var names = Names(list, count).ToList();
            for (int i = 0; i < (int)count; i++) yield return i < names.Count && devices.TryGetValue(names[i].Trim().ToUpperInvariant(), out var v) ? v : 0;
        }

        private void WriteDevices(string list, ulong count, ulong[] values)
        {
            if (values == null) return;
            int i = 0;
            foreach (var name in Names(list, count)) { if (i >= values.Length) break; devices[name.Trim().ToUpperInvariant()] = values[i++]; }
        }
        #endregion

        public bool GetSlaveUnitInfo(ushort ioNumber, out ushort[] ioNumberList)
        {
            ioNumberList = slaveUnits.TryGetValue(ioNumber, out var v) ? (ushort[])v.Clone() : new ushort[0];
            return Connected || Fail("No connection to the controller.");
        }
    }
}
