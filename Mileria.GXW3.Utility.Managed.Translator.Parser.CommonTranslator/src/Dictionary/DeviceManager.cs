/*
 * Builds a fixed, case-insensitive table of device names for the translator and resolves names
 * against it. The constructor calls the Create* helpers, which fan each symbol out into several
 * name variants. Every registration adds a plain entry and a safety entry prefixed "SA\", and
 * symbols flagged local add the same pair again with a "#" prefix. All entries live in one
 * dictionary keyed by the upper-cased name, so Lookup only upper-cases its input and reads the
 * table; nothing is added after construction.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;
using Mileria.GXW3.Standard.Managed.Globalization;
using System.Collections.Generic;
using DataType = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType;
using Device = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Device;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary
{
    public class DeviceManager
    {
        /// <summary>
        /// Keys are the full upper-cased names built in RegistDevice. Dictionary.Add throws
        /// ArgumentException when two registrations produce the same name, so registering a symbol
        /// twice makes the constructor fail.
        /// </summary>
        private Dictionary<string, Device> DeviceDic = new Dictionary<string, Device>();

        /// <summary>
        /// Each symbol may appear only once in this list. With N as the upper-cased text UserString
        /// maps a symbol to, a local bit yields four entries (N, SA\N, #N and SA\#N), while a
        /// non-local one yields only N and SA\N.
        /// </summary>
        public DeviceManager()
        {
            CreateDeviceBit(DeviceSymbol.X);
            CreateDeviceBit(DeviceSymbol.Y);
            CreateDeviceBit(DeviceSymbol.M, true);
            CreateDeviceBit(DeviceSymbol.B);
            CreateDeviceBit(DeviceSymbol.SB);
            CreateDeviceBit(DeviceSymbol.L);
            CreateDeviceBit(DeviceSymbol.SM);
            CreateDeviceBit(DeviceSymbol.F, true);
            CreateDeviceBit(DeviceSymbol.V);


            // Each timer or counter family registers four symbols. The main device gets a combined
            // BOOL-and-type data type, the s and c symbols become read-only bits, and n gets the
            // given type alone; every family here also gets its "#" local entries.
            CreateDeviceTimer(DataType.TCDEVICE, DeviceSymbol.T, DeviceSymbol.TS, DeviceSymbol.TC, DeviceSymbol.TN, true);
            CreateDeviceTimer(DataType.TCDEVICE, DeviceSymbol.ST, DeviceSymbol.STS, DeviceSymbol.STC, DeviceSymbol.STN, true);
            CreateDeviceTimer(DataType.LTCDEVICE, DeviceSymbol.LT, DeviceSymbol.LTS, DeviceSymbol.LTC, DeviceSymbol.LTN, true);
            CreateDeviceTimer(DataType.LTCDEVICE, DeviceSymbol.LST, DeviceSymbol.LSTS, DeviceSymbol.LSTC, DeviceSymbol.LSTN, true);
            CreateDeviceTimer(DataType.TCDEVICE, DeviceSymbol.C, DeviceSymbol.CS, DeviceSymbol.CC, DeviceSymbol.CN, true);
            CreateDeviceTimer(DataType.LTCDEVICE, DeviceSymbol.SC, DeviceSymbol.SCS, DeviceSymbol.SCC, DeviceSymbol.SCN, true);
            CreateDeviceWord(DeviceSymbol.W, true);
            CreateDeviceWord(DeviceSymbol.SW);
            CreateDeviceWord(DeviceSymbol.V2);


            CreateDeviceBit(DeviceSymbol.SfcS);
            CreateDeviceBit(DeviceSymbol.DX);
            CreateDeviceBit(DeviceSymbol.DY);

            CreateDeviceWord(DeviceSymbol.D);
            CreateDeviceWord(DeviceSymbol.SD);
            CreateDeviceWord(DeviceSymbol.FD);
            CreateDeviceWord(DeviceSymbol.RD);

            //10進数
            CreateDeviceModifierWord(DeviceSymbol.K4, DeviceSymbol.K_1, true);
            // K8 and H_1 use DINT for the device and DWORD for the modifier, while K4 above uses
            // word types; H_1 is registered with itself as its modifier symbol.
            CreateDeviceModifierDINT(DeviceSymbol.K8, DeviceSymbol.LK, true);
            //ASCII16進数
            CreateDeviceModifierDINT(DeviceSymbol.H_1, DeviceSymbol.H_1, true);

            CreateDeviceWord(DeviceSymbol.Z);
            CreateDeviceWord(DeviceSymbol.R);
            CreateDeviceWord(DeviceSymbol.ZR);

            CreateDeviceWord(DeviceSymbol.Dollar);

            // Only RefIn gets the "#" local entries; RefOut has just its plain and safety names.
            CreateDevice(DeviceSymbol.RefIn, DataType.POINTER, local: true);
            CreateDevice(DeviceSymbol.RefOut, DataType.POINTER);

            CreateDeviceModifierBit(DeviceSymbol.U, DeviceSymbol.G);
            CreateDeviceBit(DeviceSymbol.VM);
            CreateDeviceModifierWord(DeviceSymbol.N, DeviceSymbol.SN);
            CreateDeviceModifierWord(DeviceSymbol.M_N, DeviceSymbol.SM_N);

            CreateDeviceWord(DeviceSymbol.E_2n);

            //ローカルデバイス     
            CreateDeviceBit(DeviceSymbol.LX, ReadOnly: true);
            CreateDeviceBit(DeviceSymbol.LY);
            CreateDeviceBit(DeviceSymbol.LM);
            CreateDeviceBit(DeviceSymbol.LB);
            CreateDeviceWord(DeviceSymbol.LW);
            CreateDeviceWord(DeviceSymbol.LD);
            CreateDevice(DeviceSymbol.LIndex, DataType.ANY);

        }

        /// <summary>
        /// Upper-cases the query with the same culture used to build the keys, so a lowercase query
        /// with the "sa\" and "#" prefixes matches the upper-cased stored key. Returns null when
        /// nothing matches; a null name throws NullReferenceException at ToUpper.
        /// </summary>
        public Device Lookup(string name)
        {
            Device deviceEntry;
            // 大文字小文字を区別しない
            if (!DeviceDic.TryGetValue(name.ToUpper(GXW3CultureInfo.CurrentCulture), out deviceEntry))
            {
                deviceEntry = null;
            }
            return deviceEntry;
        }

        /// <summary>
        /// All four symbols share the same local flag, so a local family gets "#" variants for each
        /// of them.
        /// </summary>
        private void CreateDeviceTimer(DataType type, DeviceSymbol dev, DeviceSymbol s, DeviceSymbol c, DeviceSymbol n, bool local)
        {
            var tsDataType = DataType.newDataTypeMulti(new DataType[] { DataType.BOOL, type });

            CreateDevice(dev, tsDataType, local);
            CreateDeviceBit(s, local, true);
            CreateDeviceBit(c, local, true);
            CreateDevice(n, type, local);
        }

        private void CreateDeviceBit(DeviceSymbol symbol, bool local = false, bool ReadOnly = false)
        {
            CreateDevice(symbol, DataType.BDEVICE, local, ReadOnly);
        }

        private void CreateDeviceWord(DeviceSymbol symbol, bool local = false, bool ReadOnly = false)
        {
            CreateDevice(symbol, DataType.WDEVICE, local, ReadOnly);
        }

        private void CreateDeviceDWord(DeviceSymbol symbol, bool local = false, bool ReadOnly = false)
        {
            CreateDevice(symbol, DataType.ANY32, local, ReadOnly);
        }

        private void CreateDeviceModifierBit(DeviceSymbol symbol, DeviceSymbol modifier, bool local = false, bool ReadOnly = false)
        {
            CreateDeviceModifier(symbol, DataType.BDEVICE, modifier, DataType.WORD, local, ReadOnly);
        }

        private void CreateDeviceModifierWord(DeviceSymbol symbol, DeviceSymbol modifier, bool local = false, bool ReadOnly = false)
        {
            CreateDeviceModifier(symbol, DataType.WDEVICE, modifier, DataType.WORD, local, ReadOnly);
        }


        private void CreateDeviceModifierDINT(DeviceSymbol symbol, DeviceSymbol modifier, bool local = false, bool ReadOnly = false)
        {
            CreateDeviceModifier(symbol, DataType.DINT, modifier, DataType.DWORD, local, ReadOnly);
        }

        /// <summary>
        /// Works like CreateDevice, but each stored entry is a ModifierDevice. The local pass
        /// repeats the registration with local set to true.
        /// </summary>
        private void CreateDeviceModifier(DeviceSymbol symbol, DataType type, DeviceSymbol modifier, DataType modifierType, bool local = false, bool ReadOnly = false)
        {
            RegistDeviceModifier(symbol, type, modifier, modifierType, false, ReadOnly);

            if (local)
            {
                RegistDeviceModifier(symbol, type, modifier, modifierType, true, ReadOnly);
            }
        }

        private void CreateDevice(DeviceSymbol symbol, DataType type, bool local = false, bool ReadOnly = false)
        {
            RegistDevice(symbol, type, false, ReadOnly);

            if (local)
            {
                RegistDevice(symbol, type, true, ReadOnly);
            }
        }

        /// <summary>
        /// The modifier Device is only attached to the entry and is never added to the table, so
        /// its own Name stays unset. The safety entry added by RegistSafetyDevice is a plain Device
        /// and therefore carries no Modifier.
        /// </summary>
        private void RegistDeviceModifier(DeviceSymbol symbol, DataType type, DeviceSymbol modifier, DataType modifierType, bool local = false, bool ReadOnly = false)
        {
            var modifierDevice = new Device()
            {
                Symbol = modifier,
                Type = modifierType,
                Local = local,
            };

            var entry = new ModifierDevice()
            {
                Modifier = modifierDevice,
            };

            RegistDevice(entry, symbol, type, local, ReadOnly);
            RegistSafetyDevice(symbol, type, local, ReadOnly);
        }

        /// <summary>
        /// Registers the plain name and then its "SA\" safety twin with the same type, local and
        /// read-only flags.
        /// </summary>
        private void RegistDevice(DeviceSymbol symbol, DataType type, bool local = false, bool ReadOnly = false)
        {
            var entry = new Device();
            RegistDevice(entry, symbol, type, local, ReadOnly);
            RegistSafetyDevice(symbol, type, local, ReadOnly);
        }

        private void RegistSafetyDevice(DeviceSymbol symbol, DataType type, bool local = false, bool ReadOnly = false)
        {
            var entry = new Device();
            RegistDevice(entry, symbol, type, local, ReadOnly, true);
        }

        /// <summary>
        /// The key is an optional "SA\", then an optional "#", then the upper-cased symbol text, so
        /// a safety local entry reads "SA\#" plus the name. The same string serves as Name and as
        /// the dictionary key, which Lookup relies on.
        /// </summary>
        private void RegistDevice(Device device, DeviceSymbol symbol, DataType type, bool local, bool ReadOnly, bool safety = false)
        {
            var name = UserString.SymbolToString[symbol];
            device.Name = (safety ? "SA\\" : "") + (local ? "#" : "") + name.ToUpper(GXW3CultureInfo.CurrentCulture);
            device.Symbol = symbol;
            device.Type = type;
            device.Local = local;
            device.Safety = safety;
            device.ReadOnly = ReadOnly;
            DeviceDic.Add(device.Name, device);
        }
        
    }
}
