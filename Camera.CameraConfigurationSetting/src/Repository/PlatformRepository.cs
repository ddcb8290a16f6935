/*
 * Wraps the platform callback obtained at construction and turns its boolean outcomes into
 * SupportCheckReult or CommunicationResult values. Every operation holds one static lock shared by
 * all instances, so callback use is serialized across the whole process, and each call runs on a
 * single-threaded apartment (STA) thread. Device read and write calls are forwarded one by one as
 * open, run and close; this class keeps no session state and does not check their order. Static
 * helpers convert IP addresses and strings to and from 16-bit word arrays and build the device
 * string that addresses a unit by its IO number.
 */
namespace Camera.CameraConfigurationSetting.Repository {
    using Recording.CallbackIF;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Threading;

    /// <summary>Repository of platform access.</summary>
    internal class PlatformRepository : IPlatformRepository {

        /// <summary>Platform callback</summary>
        private IPlatformCallback m_platformCallback;

        /// <summary>
        /// Initializes a new instance of the <see cref="PlatformRepository" /> class.
        /// </summary>
        public PlatformRepository() {
            // The callback comes from the shared CallbackHolder instance, so every repository
            // built in the process talks to the same callback object.
            this.m_platformCallback = CallbackHolder.GetInstance().PlatformCallback;
            if (this.m_platformCallback == null) {
                // Failing here means every other method can use m_platformCallback without a null
                // check; a repository cannot exist without a callback.
                throw new InvalidOperationException();
            }
        }

        /// <summary>Existing support unit</summary>
        /// <param name="ioNumber">IO number</param>
        /// <returns>The result of existing support unit.</returns>
        public SupportCheckReult IsExistingSupportUnit(ushort ioNumber) {
            // The lock object is static, so this check also waits for any device read, write or
            // buffer call running on another instance, not only on this one.
            lock (PlatformRepository._lockObject) {
                // The lambda below writes this captured local, and the first failing step returns
                // early with its error; if every step passes, the initial Success is returned. The
                // checks run in a fixed order: callback failures give DNaviError, a missing unit
                // gives NoUnitError, a wrong unit kind gives UnitInvalidError, and a CPU mismatch
                // gives MultiCPUError.
                var result = SupportCheckReult.Success;
                ThreadStart threadStart = new ThreadStart(() => {
                    int response;
                    string readText;
                    // Only the boolean result of this call is used; its response output is
                    // overwritten by the next call before anything reads it.
                    if (!this.m_platformCallback.NeoWhoAreYou(out response, out readText)) {
                        result = SupportCheckReult.DNaviError;
                        return;
                    }

                    // The response from this call is the value compared with the unit's CPU bits
                    // at the end; a value of zero or less skips that comparison.
                    if (!this.m_platformCallback.GetMultiSystemInformation(out response)) {
                        result = SupportCheckReult.DNaviError;
                        return;
                    }

                    var size = -1;
                    var systemInformation = new ushort[0];
                    // Each system information list is fetched twice: the first call reports its
                    // size, and the array is sized from it before the call is repeated. A failure
                    // on either call gives DNaviError.
                    if (!this.m_platformCallback.GetSystemInformationData(563, out size, out systemInformation)) {
                        result = SupportCheckReult.DNaviError;
                        return;
                    }

                    systemInformation = new ushort[size];
                    if (!this.m_platformCallback.GetSystemInformationData(563, out size, out systemInformation)) {
                        result = SupportCheckReult.DNaviError;
                        return;
                    }

                    // An entry matches when sixteen times its value equals ioNumber. For example,
                    // ioNumber 0x30 matches an entry of 3. An ioNumber whose low four bits are not
                    // zero can never match, so it always ends in NoUnitError.
                    if (!systemInformation.Any(xy => xy * 0x10 == ioNumber)) {
                        result = SupportCheckReult.NoUnitError;
                        return;
                    }

                    // FindIndex returns the first matching position. The same position is then
                    // used to index the lists fetched with 562 and 561, so those lists are read as
                    // parallel to the 563 list.
                    var unitIndex = Array.FindIndex(systemInformation, xy => xy * 0x10 == ioNumber);
                    size = -1;
                    systemInformation = new ushort[0];
                    if (!this.m_platformCallback.GetSystemInformationData(562, out size, out systemInformation)) {
                        result = SupportCheckReult.DNaviError;
                        return;
                    }

                    systemInformation = new ushort[size];
                    if (!this.m_platformCallback.GetSystemInformationData(562, out size, out systemInformation)) {
                        result = SupportCheckReult.DNaviError;
                        return;
                    }

                    // A kind of zero at the matched position is treated the same as no matching
                    // entry at all.
                    var unitKind = systemInformation[unitIndex];
                    if (unitKind == 0) {
                        result = SupportCheckReult.NoUnitError;
                        return;
                    }

                    // Any other nonzero kind is reported separately, so callers can tell a wrong
                    // unit apart from an empty slot.
                    if (unitKind != 0x6481) {
                        result = SupportCheckReult.UnitInvalidError;
                        return;
                    }

                    // When the response from GetMultiSystemInformation is zero or negative, the
                    // unit check ends here with Success and the list for 561 is never read.
                    if (response <= 0) {
                        result = SupportCheckReult.Success;
                        return;
                    }

                    size = -1;
                    systemInformation = new ushort[0];
                    if (!this.m_platformCallback.GetSystemInformationData(561, out size, out systemInformation)) {
                        result = SupportCheckReult.DNaviError;
                        return;
                    }

                    systemInformation = new ushort[size];
                    if (!this.m_platformCallback.GetSystemInformationData(561, out size, out systemInformation)) {
                        result = SupportCheckReult.DNaviError;
                        return;
                    }

                    const int CpuPosition = 8;
                    const int CpuFlag = 3 << CpuPosition;
                    // Bits 8 and 9 of the entry are masked with 0x300 and shifted down, giving a
                    // value from 0 to 3. For example, an entry of 0x0200 yields cpuValue 2.
                    int cpuValue = (systemInformation[unitIndex] & CpuFlag) >> CpuPosition;
                    // The response must be one more than the extracted value; with cpuValue 2,
                    // only a response of 3 passes, and any other value gives MultiCPUError.
                    if (response != (cpuValue + 1)) {
                        result = SupportCheckReult.MultiCPUError;
                        return;
                    }
                });

                // If the caller is already on an STA thread, the work runs inline on that thread;
                // otherwise it runs on a new thread below. Either way the callback runs on an STA
                // thread and the method stays synchronous.
                if (System.Threading.Thread.CurrentThread.GetApartmentState() == System.Threading.ApartmentState.STA) {
                    threadStart.Invoke();
                } else {
                    // The new thread is set to STA before Start, because the apartment state
                    // cannot be changed after the thread starts.
                    var thread = new System.Threading.Thread(threadStart);
                    thread.SetApartmentState(System.Threading.ApartmentState.STA);
                    thread.Start();
                    // Join blocks until the lambda finishes, so the captured result is final when
                    // it is returned.
                    thread.Join();
                }

                return result;
            }
        }

        /// <summary>
        /// Device read open.
        /// </summary>
        /// <returns>The result of device read open.</returns>
        public CommunicationResult DeviceReadOpen() {
            // This method and the other open, run and close wrappers follow the same lock-and-STA
            // pattern as the unit check, each mapping a false return from the callback to
            // DnaviError.
            lock (PlatformRepository._lockObject) {
                var result = CommunicationResult.Success;
                ThreadStart threadStart = new ThreadStart(() => {
                    // Nothing records that the read side is open; DeviceReadRun and
                    // DeviceReadClose forward to the callback whether or not this call succeeded.
                    if (!this.m_platformCallback.DeviceReadOpen()) {
                        result = CommunicationResult.DnaviError;
                    }
                });

                if (System.Threading.Thread.CurrentThread.GetApartmentState() == System.Threading.ApartmentState.STA) {
                    threadStart.Invoke();
                } else {
                    var thread = new System.Threading.Thread(threadStart);
                    thread.SetApartmentState(System.Threading.ApartmentState.STA);
                    thread.Start();
                    thread.Join();
                }

                return result;
            }
        }

        /// <summary>
        /// Device read run.
        /// </summary>
        /// <param name="bitLength">Bit length</param>
        /// <param name="wordLength">Word length</param>
        /// <param name="dWordLength">Word length for DWord</param>
        /// <param name="qWordLength">Word length for QWord</param>
        /// <param name="bitDevice">Bit device</param>
        /// <param name="wordDevice">Word device</param>
        /// <param name="dWordDevice">DWord device</param>
        /// <param name="qWordDevice">QWord device</param>
        /// <param name="bitValue">Bit value array</param>
        /// <param name="wordValue">Word value array</param>
        /// <param name="dWordValue">DWord value array</param>
        /// <param name="qWordValue">QWord value array</param>
        /// <param name="errorCheck">Error check.</param>
        /// <returns>The result of device read run.</returns>
        public CommunicationResult DeviceReadRun(
            ulong bitLength,
            ulong wordLength,
            ulong dWordLength,
            ulong qWordLength,
            string bitDevice,
            string wordDevice,
            string dWordDevice,
            string qWordDevice,
            out ushort[] bitValue,
            out ushort[] wordValue,
            out ulong[] dWordValue,
            out ulong[] qWordValue,
            int errorCheck) {
            // These locals exist because a lambda cannot capture out parameters; the callback
            // fills them, and they are copied into the real out parameters once the lambda has
            // finished.
            ushort[] _bitValue;
            ushort[] _wordValue;
            ulong[] _dWordValue;
            ulong[] _qWordValue;

            lock (PlatformRepository._lockObject) {
                var result = CommunicationResult.Success;
                // The sizes come straight from the length arguments, so a length of zero gives an
                // empty array for that group.
                _bitValue = new ushort[bitLength];
                _wordValue = new ushort[wordLength];
                _dWordValue = new ulong[dWordLength];
                _qWordValue = new ulong[qWordLength];

                ThreadStart threadStart = new ThreadStart(() => {
                    // All four lengths, device strings and the error check value pass through
                    // unchanged; no argument is checked against another here.
                    if (!this.m_platformCallback.DeviceReadRun(
                            bitLength,
                            wordLength,
                            dWordLength,
                            qWordLength,
                            bitDevice,
                            wordDevice,
                            dWordDevice,
                            qWordDevice,
                            out _bitValue,
                            out _wordValue,
                            out _dWordValue,
                            out _qWordValue,
                            errorCheck)) {
                        result = CommunicationResult.DnaviError;
                    }
                });

                if (System.Threading.Thread.CurrentThread.GetApartmentState() == System.Threading.ApartmentState.STA) {
                    threadStart.Invoke();
                } else {
                    var thread = new System.Threading.Thread(threadStart);
                    thread.SetApartmentState(System.Threading.ApartmentState.STA);
                    thread.Start();
                    thread.Join();
                }

                // The copying happens after the STA thread has been joined, and each out parameter
                // receives a new array holding the same elements as the one the callback returned.
                bitValue = new ushort[_bitValue.Length];
                _bitValue.CopyTo(bitValue, 0);
                wordValue = new ushort[_wordValue.Length];
                _wordValue.CopyTo(wordValue, 0);
                dWordValue = new ulong[_dWordValue.Length];
                _dWordValue.CopyTo(dWordValue, 0);
                qWordValue = new ulong[_qWordValue.Length];
                _qWordValue.CopyTo(qWordValue, 0);

                return result;
            }
        }

        /// <summary>
        /// Word device read run.
        /// </summary>
        /// <param name="wordLength">Word length</param>
        /// <param name="wordDevice">Word device</param>
        /// <param name="wordValue">Word value array</param>
        /// <param name="errorCheck">Error check.</param>
        /// <returns>The result of word device read run.</returns>
        public CommunicationResult WordDeviceReadRun(
            ulong wordLength,
            string wordDevice,
            out ushort[] wordValue,
            int errorCheck) {
            ushort[] bitValue;
            ulong[] dWordValue;
            ulong[] qWordValue;
            // Only the word group is requested: the other lengths are zero and their device
            // strings are empty. The bit, DWord and QWord outputs are discarded. This method takes
            // no lock of its own; DeviceReadRun takes the lock.
            return this.DeviceReadRun(0, wordLength, 0, 0, string.Empty, wordDevice, string.Empty, string.Empty, out bitValue, out wordValue, out dWordValue, out qWordValue, errorCheck);
        }

        /// <summary>
        /// Device read close.
        /// </summary>
        /// <returns>The result of device read close.</returns>
        public CommunicationResult DeviceReadClose() {
            // A false return from the callback gives DnaviError; this class does not check that a
            // read was opened before.
            lock (PlatformRepository._lockObject) {
                var result = CommunicationResult.Success;
                ThreadStart threadStart = new ThreadStart(() => {
                    if (!this.m_platformCallback.DeviceReadClose()) {
                        result = CommunicationResult.DnaviError;
                    }
                });

                if (System.Threading.Thread.CurrentThread.GetApartmentState() == System.Threading.ApartmentState.STA) {
                    threadStart.Invoke();
                } else {
                    var thread = new System.Threading.Thread(threadStart);
                    thread.SetApartmentState(System.Threading.ApartmentState.STA);
                    thread.Start();
                    thread.Join();
                }

                return result;
            }
        }

        /// <summary>
        /// Device write open.
        /// </summary>
        /// <returns>The result of device write open.</returns>
        public CommunicationResult DeviceWriteOpen() {
            // The write side is forwarded on its own, separate from the read open, run and close
            // calls above.
            lock (PlatformRepository._lockObject) {
                var result = CommunicationResult.Success;
                ThreadStart threadStart = new ThreadStart(() => {
                    if (!this.m_platformCallback.DeviceWriteOpen()) {
                        result = CommunicationResult.DnaviError;
                    }
                });

                if (System.Threading.Thread.CurrentThread.GetApartmentState() == System.Threading.ApartmentState.STA) {
                    threadStart.Invoke();
                } else {
                    var thread = new System.Threading.Thread(threadStart);
                    thread.SetApartmentState(System.Threading.ApartmentState.STA);
                    thread.Start();
                    thread.Join();
                }

                return result;
            }
        }

        /// <summary>
        /// Word device write run.
        /// </summary>
        /// <param name="wordLength">Word length</param>
        /// <param name="wordDevice">Word device</param>
        /// <param name="wordValue">Word value array</param>
        /// <returns>The result of word device write run.</returns>
        public CommunicationResult WordDeviceWriteRun(
            ulong wordLength,
            string wordDevice,
            ushort[] wordValue) {
            // Only the word group is written: the other lengths are zero, their device strings are
            // empty, and empty arrays stand in for their values. The locking comes from
            // DeviceWriteRun.
            return this.DeviceWriteRun(0, wordLength, 0, 0, string.Empty, wordDevice, string.Empty, string.Empty, new ushort[0], wordValue, new ulong[0], new ulong[0]);
        }

        /// <summary>
        /// Device write run.
        /// </summary>
        /// <param name="bitLength">Bit length</param>
        /// <param name="wordLength">Word length</param>
        /// <param name="dWordLength">Word length for DWord</param>
        /// <param name="qWordLength">Word length for QWord</param>
        /// <param name="bitDevice">Bit device</param>
        /// <param name="wordDevice">Word device</param>
        /// <param name="dWordDevice">DWord device</param>
        /// <param name="qWordDevice">QWord device</param>
        /// <param name="bitValue">Bit value array</param>
        /// <param name="wordValue">Word value array</param>
        /// <param name="dWordValue">DWord value array</param>
        /// <param name="qWordValue">QWord value array</param>
        /// <returns>The result of device write run.</returns>
        public CommunicationResult DeviceWriteRun(
            ulong bitLength,
            ulong wordLength,
            ulong dWordLength,
            ulong qWordLength,
            string bitDevice,
            string wordDevice,
            string dWordDevice,
            string qWordDevice,
            ushort[] bitValue,
            ushort[] wordValue,
            ulong[] dWordValue,
            ulong[] qWordValue) {
            // The value arrays are passed to the callback as given. Because they are ordinary
            // parameters, the lambda can capture them directly, and their lengths are not compared
            // with the length arguments here.
            lock (PlatformRepository._lockObject) {
                var result = CommunicationResult.Success;
                ThreadStart threadStart = new ThreadStart(() => {
                    if (!this.m_platformCallback.DeviceWriteRun(
                            bitLength,
                            wordLength,
                            dWordLength,
                            qWordLength,
                            bitDevice,
                            wordDevice,
                            dWordDevice,
                            qWordDevice,
                            bitValue,
                            wordValue,
                            dWordValue,
                            qWordValue)) {
                        result = CommunicationResult.DnaviError;
                    }
                });

                if (System.Threading.Thread.CurrentThread.GetApartmentState() == System.Threading.ApartmentState.STA) {
                    threadStart.Invoke();
                } else {
                    var thread = new System.Threading.Thread(threadStart);
                    thread.SetApartmentState(System.Threading.ApartmentState.STA);
                    thread.Start();
                    thread.Join();
                }

                return result;
            }
        }

        /// <summary>
        /// Device write close.
        /// </summary>
        /// <returns>The result of device write close.</returns>
        public CommunicationResult DeviceWriteClose() {
            // As with the other wrappers, a false return from the callback gives DnaviError.
            lock (PlatformRepository._lockObject) {
                var result = CommunicationResult.Success;
                ThreadStart threadStart = new ThreadStart(() => {
                    if (!this.m_platformCallback.DeviceWriteClose()) {
                        result = CommunicationResult.DnaviError;
                    }
                });

                if (System.Threading.Thread.CurrentThread.GetApartmentState() == System.Threading.ApartmentState.STA) {
                    threadStart.Invoke();
                } else {
                    var thread = new System.Threading.Thread(threadStart);
                    thread.SetApartmentState(System.Threading.ApartmentState.STA);
                    thread.Start();
                    thread.Join();
                }

                return result;
            }
        }

        /// <summary>
        /// Read buffer memory.
        /// </summary>
        /// <param name="device">Device</param>
        /// <param name="size">Size</param>
        /// <param name="buffer">Buffer</param>
        /// <returns>The result of read buffer memory.</returns>
        public CommunicationResult ReadBufferMemory(string device, uint size, out ulong[] buffer) {
            // This local stands in for the out parameter for the same reason as in DeviceReadRun,
            // since the lambda cannot capture out parameters.
            ulong[] _buffer;
            lock (PlatformRepository._lockObject) {
                var result = CommunicationResult.Success;
                _buffer = new ulong[size];

                ThreadStart threadStart = new ThreadStart(() => {
                    // The device name and size go to the callback unchanged, and the callback
                    // supplies the buffer through its own out parameter.
                    if (!this.m_platformCallback.ReadBufferMemory(device, size, out _buffer)) {
                        result = CommunicationResult.DnaviError;
                    }
                });

                if (System.Threading.Thread.CurrentThread.GetApartmentState() == System.Threading.ApartmentState.STA) {
                    threadStart.Invoke();
                } else {
                    var thread = new System.Threading.Thread(threadStart);
                    thread.SetApartmentState(System.Threading.ApartmentState.STA);
                    thread.Start();
                    thread.Join();
                }

                // The returned buffer is a new array holding the same elements the callback
                // produced, copied only after the STA thread has finished.
                buffer = new ulong[_buffer.Length];
                _buffer.CopyTo(buffer, 0);

                return result;
            }
        }

        /// <summary>
        /// Write buffer memory.
        /// </summary>
        /// <param name="device">Word device</param>
        /// <param name="buffer">Buffer</param>
        /// <returns>The result of write buffer memory.</returns>
        public CommunicationResult WriteBufferMemory(string device, ulong[] buffer) {
            lock (PlatformRepository._lockObject) {
                var result = CommunicationResult.Success;
                ThreadStart threadStart = new ThreadStart(() => {
                    // The buffer reference is passed as given, and a false return becomes
                    // DnaviError.
                    if (!this.m_platformCallback.WrtiteBufferMemory(device, buffer)) {
                        result = CommunicationResult.DnaviError;
                    }
                });

                if (System.Threading.Thread.CurrentThread.GetApartmentState() == System.Threading.ApartmentState.STA) {
                    threadStart.Invoke();
                } else {
                    var thread = new System.Threading.Thread(threadStart);
                    thread.SetApartmentState(System.Threading.ApartmentState.STA);
                    thread.Start();
                    thread.Join();
                }

                return result;
            }
        }

        /// <summary>
        /// Show last error message
        /// </summary>
        public void ShowLastErrorMessage() {
            // This call gives nothing back; any failure inside the callback is not reported to the
            // caller.
            lock (PlatformRepository._lockObject) {
                ThreadStart threadStart = new ThreadStart(() => {
                    this.m_platformCallback.ShowLastErrorMessage();
                });

                if (System.Threading.Thread.CurrentThread.GetApartmentState() == System.Threading.ApartmentState.STA) {
                    threadStart.Invoke();
                } else {
                    var thread = new System.Threading.Thread(threadStart);
                    thread.SetApartmentState(System.Threading.ApartmentState.STA);
                    thread.Start();
                    thread.Join();
                }
            }
        }

        /// <summary>
        /// Convert IPAddressForConvert type to ushort array.
        /// </summary>
        /// <param name="ipAddress">IPAddress</param>
        /// <returns>Ushort array.</returns>
        public static ushort[] GetWordValue(IPAddressForConvert ipAddress) {
            try {
                var lowerWord1 = byte.Parse(ipAddress.IPAddress4thOctet, CultureInfo.InvariantCulture);
                var upperWord1 = byte.Parse(ipAddress.IPAddress3rdOctet, CultureInfo.InvariantCulture);
                ushort word1 = (ushort)(lowerWord1 | (upperWord1 << 8));

                var lowerWord2 = byte.Parse(ipAddress.IPAddress2ndOctet, CultureInfo.InvariantCulture);
                var upperWord2 = byte.Parse(ipAddress.IPAddress1stOctet, CultureInfo.InvariantCulture);
                ushort word2 = (ushort)(lowerWord2 | (upperWord2 << 8));

                return new ushort[] { word1, word2 };
            }
            catch (FormatException ex) {
                // Only a FormatException is rewrapped as an ArgumentException naming ipAddress. An
                // octet above 255, such as "256", makes byte.Parse raise OverflowException, which
                // passes through unchanged.
                throw new ArgumentException(ex.Message, "ipAddress");
            }
        }

        /// <summary>
        /// Convert ushort array to IPAddressForConvert type.
        /// </summary>
        /// <param name="wordValue">WordValue</param>
        /// <returns>IPAddress.</returns>
        public static IPAddressForConvert GetIPAddress(ushort[] wordValue) {
            // Exactly two words are required, which matches the layout GetWordValue produces for
            // an IP address.
            if (wordValue.Length != 2) {
                throw new ArgumentException("WordValue size is invalid.", "wordValue");
            }

            var ip = default(IPAddressForConvert);

            var temp1 = wordValue[0];
            // This reverses the packing in GetWordValue: the low byte of word 0 is the fourth
            // octet and its high byte is the third. For example, 0x010A gives "10" and "1".
            ip.IPAddress4thOctet = ((byte)(temp1 & 0x00ff)).ToString(CultureInfo.InvariantCulture);
            ip.IPAddress3rdOctet = ((byte)(temp1 >> 8)).ToString(CultureInfo.InvariantCulture);

            var temp2 = wordValue[1];
            // Word 1 holds the second octet in its low byte and the first in its high byte; 0xC0A8
            // gives "168" and "192".
            ip.IPAddress2ndOctet = ((byte)(temp2 & 0x00ff)).ToString(CultureInfo.InvariantCulture);
            ip.IPAddress1stOctet = ((byte)(temp2 >> 8)).ToString(CultureInfo.InvariantCulture);
            return ip;
        }

        /// <summary>
        /// Convert string to ushort array.
        /// </summary>
        /// <param name="value">String value</param>
        /// <param name="maxLength">Max string length.</param>
        /// <returns>Ushort array.</returns>
        public static ushort[] GetWordValue(string value, int maxLength) {
            // A string shorter than maxLength is padded with '\0' characters up to maxLength; a
            // longer string is kept whole, so the result can have more than maxLength words.
            value = value.PadRight(maxLength, '\0');
            // Encoding.Unicode is little-endian UTF-16, so each character becomes a low byte
            // followed by a high byte.
            var bytes = System.Text.Encoding.Unicode.GetBytes(value);
            var list = new List<ushort>();
            for (int i = 0; i < bytes.Length; i++) {
                // An even index always comes first and starts a new word from the low byte, which
                // is why the odd index that follows can safely OR its byte into list[i / 2] as the
                // high byte. For "AB" with maxLength 4, the result is { 0x0041, 0x0042, 0, 0 },
                // one word per UTF-16 code unit.
                if (i % 2 == 0) {
                    ushort currentWord = bytes[i];
                    list.Add(currentWord);
                } else {
                    var currentWord = (ushort)(list[i / 2] | (ushort)(bytes[i] << 8));
                    list[i / 2] = currentWord;
                }
            }

            return list.ToArray();
        }

        /// <summary>
        /// Convert ushort array to string type.
        /// </summary>
        /// <param name="wordValue">WordValue</param>
        /// <returns>String.</returns>
        public static string GetString(ushort[] wordValue) {
            var bytes = new List<byte>();
            for (int i = 0; i < wordValue.Length; i++) {
                var eachByte = BitConverter.GetBytes(wordValue[i]);
                // The bytes are put in little-endian order on any platform, so the UTF-16
                // little-endian decode below reads each word as one code unit.
                if (!BitConverter.IsLittleEndian) {
                    eachByte = eachByte.Reverse().ToArray();
                }

                bytes.AddRange(eachByte);
            }

            // Padding characters are not removed. For example, { 0x0041, 0x0042, 0, 0 } decodes to
            // "AB" followed by two '\0' characters.
            return System.Text.Encoding.Unicode.GetString(bytes.ToArray());
        }

        /// <summary>
        /// Get string which has word frame device. 
        /// </summary>
        /// <param name="address">setting device number</param>
        /// <param name="ioNumber">IO number</param>
        /// <returns>Device string </returns>
        public static string GetDeviceString(int address, ushort ioNumber) {
            const string DeviceFormat = "U{0:X}\\G{1:D}";
            // The unit part is ioNumber divided by 16 in hexadecimal, and the address part is
            // decimal, with one backslash between them. For example, address 100 with ioNumber
            // 0x120 gives "U12\G100". The low four bits of ioNumber are dropped, which fits the
            // multiple-of-16 rule used in IsExistingSupportUnit.
            return string.Format(CultureInfo.InvariantCulture, DeviceFormat, ioNumber / 0x10, address);
        }

        #region field
        /// <summary>Lock object.</summary>
        private static object _lockObject = new object();
        #endregion
    }
}
