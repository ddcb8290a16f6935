/*
 * Translates between device symbols and their display prefixes, and classifies symbols for display
 * format and access. SymbolToString is the fixed forward table, and the static constructor derives
 * StringToSymbol from it. That derivation leaves out null prefixes and every symbol in
 * AmbiguousSymbols, so a prefix that only ambiguous variants share has no reverse entry. The hex
 * and dec lists back the display-format checks. The switch-based methods decide read-only,
 * write-only and coil status from the symbol alone, except for SM, where the address also counts.
 */
namespace Mileria.GXW3.Domain.Managed.Lang
{
    using System.Collections.Generic;

    /// <summary>
    /// Every member is static, so the tables are shared by all callers. Edits to AmbiguousSymbols
    /// after the static constructor has run do not change StringToSymbol.
    /// </summary>
    public class UserString
    {
        /// <summary>
        /// The map from device type to string
        /// </summary>
        public static Dictionary<DeviceSymbol, string> SymbolToString = new Dictionary<DeviceSymbol, string>
        {
            // 【M*PLC】CPU 
            {DeviceSymbol.M, "M"},
            {DeviceSymbol.SM, "SM"},
            {DeviceSymbol.L, "L"},
            {DeviceSymbol.F, "F"},
            {DeviceSymbol.V, "V"},
            {DeviceSymbol.SfcS, "S"},
            {DeviceSymbol.SfcTR, "TR"},
            {DeviceSymbol.X, "X"},
            {DeviceSymbol.Y, "Y"},
            {DeviceSymbol.FX, "FX"},
            {DeviceSymbol.FY, "FY"},
            {DeviceSymbol.B, "B"},
            {DeviceSymbol.SB, "SB"},
            {DeviceSymbol.DX, "DX"},
            {DeviceSymbol.DY, "DY"},
            {DeviceSymbol.RX, "RX"},
            {DeviceSymbol.RY, "RY"},
            {DeviceSymbol.D, "D"},
            {DeviceSymbol.SD, "SD"},
            {DeviceSymbol.FD, "FD"},
            {DeviceSymbol.G, "G"},
            {DeviceSymbol.VD, "VD"},
            {DeviceSymbol.R, "R"},
            {DeviceSymbol.ZR, "ZR"},
            {DeviceSymbol.W, "W"},
            {DeviceSymbol.SW, "SW"},
            {DeviceSymbol.RWr, "RWr"},
            {DeviceSymbol.RWw, "RWw"},
            {DeviceSymbol.TC, "TC"},
            {DeviceSymbol.TS, "TS"},
            {DeviceSymbol.TN, "TN"},
            {DeviceSymbol.CC, "CC"},
            {DeviceSymbol.CS, "CS"},
            {DeviceSymbol.CN, "CN"},
            {DeviceSymbol.STC, "STC"},
            {DeviceSymbol.STS, "STS"},
            {DeviceSymbol.STN, "STN"},
            {DeviceSymbol.LTC, "LTC"},
            {DeviceSymbol.LTS, "LTS"},
            {DeviceSymbol.LTN, "LTN"},
            {DeviceSymbol.LCC, "LCC"},
            {DeviceSymbol.LCS, "LCS"},
            {DeviceSymbol.LCN, "LCN"},
            {DeviceSymbol.LSTC, "LSTC"},
            {DeviceSymbol.LSTS, "LSTS"},
            {DeviceSymbol.LSTN, "LSTN"},
            {DeviceSymbol.Z, "Z"},
            {DeviceSymbol.Vi, "V"},
            {DeviceSymbol.P, "P"},
            {DeviceSymbol.I, "I"},
            {DeviceSymbol.N, "N"},
            {DeviceSymbol.U, "U"},
            {DeviceSymbol.J, "J"},
            {DeviceSymbol.SfcBL, "BL"},
            {DeviceSymbol.DummyDevice, "?"},
            {DeviceSymbol.K_1, "K"},
            {DeviceSymbol.K_2, "K"},
            {DeviceSymbol.K_4, "K"},
            {DeviceSymbol.H_1, "H"},
            {DeviceSymbol.H_2, "H"},
            {DeviceSymbol.H_4, "H"},
            {DeviceSymbol.E_2n, "E"},
            {DeviceSymbol.E_2e, "E"},
            {DeviceSymbol.E_4n, "E"},
            {DeviceSymbol.E_4e, "E"},
            {DeviceSymbol.String, null},
            // 【S*PLC】CPU
            {DeviceSymbol.Zs, "Z"},
            {DeviceSymbol.Vis, "V"},
            {DeviceSymbol.ZZs, "ZZ"},
            {DeviceSymbol.Ks, "K"},
            {DeviceSymbol.Dots, "."},
            {DeviceSymbol.Ats, "@"},
            {DeviceSymbol.Us, "U"},
            {DeviceSymbol.Js, "J"},
            {DeviceSymbol.SfcBLs, "BL"},
            // 【AS】 CPU
            {DeviceSymbol.T,"T"},
            {DeviceSymbol.ST, "ST"},
            {DeviceSymbol.C, "C"},
            {DeviceSymbol.LT, "LT"},
            {DeviceSymbol.LST, "LST"},
            {DeviceSymbol.LC, "LC"},
            {DeviceSymbol.ZZ, "ZZ"},
            {DeviceSymbol.RD, "RD"},
            {DeviceSymbol.HG, "HG"},
            {DeviceSymbol.LZ, "LZ"},
            {DeviceSymbol.LZs, "LZ"},
            // the ST translator's device dictionary (233)
            {DeviceSymbol.SC, "SC"},
            {DeviceSymbol.SCS, "SCS"},
            {DeviceSymbol.SCC, "SCC"},
            {DeviceSymbol.SCN, "SCN"},
            {DeviceSymbol.V2, "V2"},
            {DeviceSymbol.K4, "K4"},
            {DeviceSymbol.K8, "K8"},
            {DeviceSymbol.LK, "LK"},
            {DeviceSymbol.Dollar, "$"},
            {DeviceSymbol.RefIn, "RefIn"},
            {DeviceSymbol.RefOut, "RefOut"},
            {DeviceSymbol.VM, "VM"},
            {DeviceSymbol.SN, "SN"},
            {DeviceSymbol.M_N, "M_N"},
            {DeviceSymbol.SM_N, "SM_N"},
            {DeviceSymbol.LX, "LX"},
            {DeviceSymbol.LY, "LY"},
            {DeviceSymbol.LM, "LM"},
            {DeviceSymbol.LB, "LB"},
            {DeviceSymbol.LW, "LW"},
            {DeviceSymbol.LD, "LD"},
            {DeviceSymbol.LIndex, "LIndex"},
        };

        /// <summary>
        /// The map from string to device type.
        /// </summary>
        public static Dictionary<string, DeviceSymbol> StringToSymbol = new Dictionary<string, DeviceSymbol>();

        /// <summary>
        /// contain the ambiguous symbol such as
        ///  K_1 "K", K_2 "K",K_4 "K",
        ///  H_1 "H", H_2 "H", H_4 "H",
        ///  E_2n "E", E_2e "E", E_4n "E",  E_4e "E",
        ///  Zs "Z", ZZs "ZZ"
        /// </summary>
        public static List<DeviceSymbol> AmbiguousSymbols = new List<DeviceSymbol>
        {
            DeviceSymbol.K_1, DeviceSymbol.K_2, DeviceSymbol.K_4,
            DeviceSymbol.H_1, DeviceSymbol.H_2, DeviceSymbol.H_4,
            DeviceSymbol.E_2n, DeviceSymbol.E_2e, DeviceSymbol.E_4n, DeviceSymbol.E_4e,
            DeviceSymbol.Zs, DeviceSymbol.ZZs,
            DeviceSymbol.Ks,DeviceSymbol.Us,DeviceSymbol.Js, DeviceSymbol.LZs
        };

        /// <summary>
        /// The hex format display device.
        /// </summary>
        private static List<DeviceSymbol> HexDevices = new List<DeviceSymbol>
        {
            DeviceSymbol.X, DeviceSymbol.Y, DeviceSymbol.FX, DeviceSymbol.FY, DeviceSymbol.DX,  DeviceSymbol.DY,
            DeviceSymbol.B, DeviceSymbol.SB, DeviceSymbol.W, DeviceSymbol.SW,
            DeviceSymbol.H_1, DeviceSymbol.H_2, DeviceSymbol.H_4,
            DeviceSymbol.Ks, DeviceSymbol.U, DeviceSymbol.Us,
            DeviceSymbol.RX, DeviceSymbol.RY, DeviceSymbol.RWr, DeviceSymbol.RWw
        };

        /// <summary>
        /// The dec format display devices.
        /// </summary>
        private static List<DeviceSymbol> DecDevices = new List<DeviceSymbol>
        {
            DeviceSymbol.M, DeviceSymbol.SM, DeviceSymbol.L, DeviceSymbol.F, DeviceSymbol.V, DeviceSymbol.SfcS, DeviceSymbol.SfcTR,
            DeviceSymbol.D, DeviceSymbol.SD, DeviceSymbol.FD, DeviceSymbol.G, DeviceSymbol.VD, DeviceSymbol.R, DeviceSymbol.ZR,
            DeviceSymbol.TS, DeviceSymbol.TC, DeviceSymbol.TN, DeviceSymbol.STS, DeviceSymbol.STC, DeviceSymbol.STN,
            DeviceSymbol.CS, DeviceSymbol.CC, DeviceSymbol.CN,  DeviceSymbol.LTS, DeviceSymbol.LTC, DeviceSymbol.LTN, DeviceSymbol.LSTS,
            DeviceSymbol.LSTC, DeviceSymbol.LSTN,  DeviceSymbol.LCS, DeviceSymbol.LCC, DeviceSymbol.LCN,
            DeviceSymbol.Z, DeviceSymbol.Vi, DeviceSymbol.P, DeviceSymbol.I, DeviceSymbol.N, DeviceSymbol.J, DeviceSymbol.SfcBL, DeviceSymbol.DummyDevice,
            DeviceSymbol.K_1, DeviceSymbol.K_2, DeviceSymbol.K_4, DeviceSymbol.Zs, DeviceSymbol.ZZs,
            DeviceSymbol.Js, DeviceSymbol.SfcBLs,
            DeviceSymbol.T, DeviceSymbol.ST, DeviceSymbol.C, DeviceSymbol.LT, DeviceSymbol.LST, DeviceSymbol.LC,
            DeviceSymbol.ZZ, DeviceSymbol.RD, DeviceSymbol.HG, DeviceSymbol.LZ, DeviceSymbol.LZs, DeviceSymbol.Vis
        };
        
        /// <summary>
        /// Runs once, after all static field initialisers have run in textual order, so
        /// SymbolToString and AmbiguousSymbols are already filled when the loop reads them.
        /// </summary>
        static UserString()
        {

            foreach (KeyValuePair<DeviceSymbol, string> pair in SymbolToString)
            {
                // Skipping null values keeps String out, since it maps to null and could not be a
                // key. Skipping ambiguous symbols leaves "K", "H" and "E" with no reverse entry at
                // all, because every variant of each is in AmbiguousSymbols.
                if ((pair.Value != null) && (!AmbiguousSymbols.Contains(pair.Key)))
                {
                    try
                    {
                        // Indexer assignment overwrites a repeated prefix instead of throwing, so
                        // the last symbol enumerated wins. V, Vi and Vis all map to "V" and none
                        // is ambiguous, so "V" ends with one of them; "BL" likewise ends with
                        // SfcBL or SfcBLs. Where only one sharer is unambiguous, as Z beside Zs or
                        // LZ beside LZs, that one is kept.
                        UserString.StringToSymbol[pair.Value] = pair.Key;
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// To judge whether the device symbol is dec format display.
        /// </summary>
        /// <param name="symbol">The device symbol</param>
        /// <returns></returns>
        public static bool IsDecDisplayDevice(DeviceSymbol symbol)
        {
            // Linear search of DecDevices. A symbol in neither list, such as E_2n, String or SC,
            // is neither dec nor hex. K_1, K_2 and K_4 count as dec, while Ks counts as hex.
            return DecDevices.Contains(symbol);
        }

        /// <summary>
        /// To judge whether the device is hex format display.
        /// </summary>
        /// <param name="device">device to judge</param>
        /// <returns>the result</returns>
        public static bool IsHexDisplayDevice(Device device)
        {
            // Decides from the symbol only, ignoring address and Local; device must not be null.
            return IsHexDisplayDevice(device.Symbol);
        }

        /// <summary>
        /// To judge whether the device symbol is hex format display.
        /// </summary>
        /// <param name="symbol">The device symbol to judge.</param>
        /// <returns>The result</returns>
        public static bool IsHexDisplayDevice(DeviceSymbol symbol)
        {
            // Linear search of HexDevices, which holds H_1, H_2 and H_4, no E or String symbol,
            // and of the K symbols only Ks.
            return HexDevices.Contains(symbol);
        }

        /// <summary>
        /// To judge whether the device is hex format display.
        /// </summary>
        /// <param name="type">The device string to judge.</param>
        /// <returns>The result</returns>
        public static bool IsHexDisplayDevice(string type)
        {
            // The lookup is case-sensitive under the default string comparer, and a null type
            // makes ContainsKey throw ArgumentNullException.
            if (UserString.StringToSymbol.ContainsKey(type))
            {
                return IsHexDisplayDevice(UserString.StringToSymbol[type]);
            }
            else
            {
                // "H" has no reverse entry because all its variants are ambiguous, so it is
                // handled here. "K" and "E" get no such case and return false, as do "h" and any
                // unknown prefix.
                if ("H".Equals(type))
                {
                    return true;
                }
                else
                {
                       return false;
                }
            }
        }

        /// <summary>
        /// To judge whether the device is read only or not.
        /// </summary>
        /// <param name="device">The device to judge.</param>
        /// <returns>The result</returns>
        public static bool IsReadOnlyDevice(Device device)
        {
            // The outcome depends on the symbol alone, except for SM, where the address decides.
            switch (device.Symbol)
            {
                case DeviceSymbol.SM:
                    // Only SM addresses 400 and 401 are read-only; SM 402 or any other address
                    // returns false.
                    return ((device.Address == 400) || (device.Address == 401));
                // DX, the timer and counter symbols ending in C or S, every K, H and E symbol
                // except Ks, and String all reach true. TN, CN and the other N symbols are not
                // listed and return false.
                case DeviceSymbol.DX:
                case DeviceSymbol.TC:
                case DeviceSymbol.TS:
                case DeviceSymbol.CC:
                case DeviceSymbol.CS:
                case DeviceSymbol.STC:
                case DeviceSymbol.STS:
                case DeviceSymbol.LTC:
                case DeviceSymbol.LTS:
                case DeviceSymbol.LCC:
                case DeviceSymbol.LCS:
                case DeviceSymbol.LSTC:
                case DeviceSymbol.LSTS:
                case DeviceSymbol.K_1:
                case DeviceSymbol.K_2:
                case DeviceSymbol.K_4:
                case DeviceSymbol.H_1:
                case DeviceSymbol.H_2:
                case DeviceSymbol.H_4:
                case DeviceSymbol.E_2n:
                case DeviceSymbol.E_2e:
                case DeviceSymbol.E_4n:
                case DeviceSymbol.E_4e:
                case DeviceSymbol.String:
                    return true;
                // Any unlisted symbol, including DY and word devices such as D, is reported as not
                // read-only.
                default:
                    return false;
            }
        }

        /// <summary>
        /// To judge whether the device is write only or not.
        /// </summary>
        /// <param name="device">The device to judge.</param>
        /// <returns>The result</returns>
        public static bool IsWriteOnlyDevice(Device device)
        {
            // Only DY is write-only, and the address is not consulted.
            if (device.Symbol == DeviceSymbol.DY)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Judge wheter a device is a ST/C coil.
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public static bool IsTimerCounterDeviceCoil(Device device)
        {
            // These six coil symbols are a subset of the read-only cases above, so any device
            // reported as a coil here is also read-only by IsReadOnlyDevice. The matching S
            // symbols, such as TS, return false.
            switch (device.Symbol)
            {
                case DeviceSymbol.TC:
                case DeviceSymbol.CC:
                case DeviceSymbol.STC:
                case DeviceSymbol.LTC:
                case DeviceSymbol.LCC:
                case DeviceSymbol.LSTC:
                    return true;
                default:
                    return false;
            }
        }
    }
}
