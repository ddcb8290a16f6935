// Stand-in for the maker's native hardware catalogue engine: the controller models, their
// devices and supported functions, read from the HardwareInfo.xml that ships beside the suite's
// assemblies, and the unit models. A native service object handed to a proxy is registered here under a handle; the
// project's model is the first one the file lists.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Mileria.GXW3.HardwareInfo.Native
{
    public class CpuModel
    {
        public int Id;
        public string Name;
        public int ProgramCapacity;
        public int PcType;
        public uint LabelMaxLength;
        public uint CommentMaxLength;
        public uint FileRegisterDefaultSize;
        public uint PCFlag;
        public byte PcSeries;
        /// <summary>The classes (R, FX, LH, MX, Process, Safe) the model belongs to.</summary>
        public readonly HashSet<string> PcClasses = new HashSet<string>();
        /// <summary>Drive capacities (bytes) by drive number.</summary>
        public readonly Dictionary<int, ulong> Drives = new Dictionary<int, ulong>();
        /// <summary>Largest array sizes by data type.</summary>
        public readonly Dictionary<int, ulong> ArrayRanges = new Dictionary<int, ulong>();
        /// <summary>The functions the model has, by name.</summary>
        public readonly HashSet<string> Flags = new HashSet<string>();
        public readonly List<DeviceModel> Devices = new List<DeviceModel>();
        internal readonly Dictionary<ulong, int> Support = new Dictionary<ulong, int>();

        /// <summary>The support value of a function; 0 (not supported) for one the file does not list.</summary>
        public int GetSupportInfo(ulong docId, ulong funcId)
        {
            int value;
            return Support.TryGetValue(HWInfoCatalogue.SupportKey(docId, funcId), out value) ? value : 0;
        }

        public DeviceModel FindDevice(byte code, byte extCode)
        {
            return Devices.Find(d => d.Code == code && d.ExtCode == extCode);
        }
    }

    public class DeviceModel
    {
        public string Name;
        public byte Code;
        public byte ExtCode;
        public uint BitWidth;
        public uint MaxPoints;
        public uint FirstNo;
        public bool Comment;
        /// <summary>The ways the device can be monitored (a mask).</summary>
        public uint Monitorable;
        /// <summary>0 unavailable, 1 read only, 2 read/write.</summary>
        public int Editable;
    }

    public class UnitModel
    {
        public ushort Code;
        public string Name;
        public ushort VendorCode;
        public uint VendorUnitNameCode;
        public ushort TechnicalVersion;
        public uint BuiltInFunctionPosition;
        /// <summary>The most units of this name one system may mount; 0 when unlimited.</summary>
        public int MaxMountCount;
        /// <summary>The properties the unit has, by name.</summary>
        public readonly HashSet<string> Flags = new HashSet<string>();
        /// <summary>The CPU units whose projects may import this unit.</summary>
        public readonly HashSet<string> ImportTargets = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
    }

    public class InstructionModel
    {
        public int Id;
        public string Name;
        public string Title;
        public int Kind;
        public int Type;
        public int PouKind;
        public int ReturnType;
        public int ProgramEnable;
        public bool Pulse;
        public bool ENENO;
        public int CircuitSign;
        public int ClassId;
        public int DetailClassId;
        public string Comment;
        /// <summary>The circuit modes it may be used in; empty for all.</summary>
        public readonly HashSet<int> Modes = new HashSet<int>();
        /// <summary>The program languages that may call it; empty for all.</summary>
        public readonly HashSet<int> Languages = new HashSet<int>();
        /// <summary>The models that have it; empty for all.</summary>
        public readonly HashSet<int> Cpus = new HashSet<int>();
        public readonly List<ArgumentModel> Args = new List<ArgumentModel>();
    }

    public class ArgumentModel
    {
        public int Number;
        public int ClassId;
        public string ClassName;
        public int DataKindId;
        public string DataKind;
        public int DataTypeId;
        public string DataType;
        public string Comment;
        /// <summary>True for the EN and ENO arguments.</summary>
        public bool ENENO;
    }

    /// <summary>An intelligent unit series and the device categories that need interrupt settings.</summary>
    public class SeriesModel
    {
        public int Id;
        public string ProfileName;
        public readonly HashSet<string> MustInterrupt = new HashSet<string>();
        public readonly HashSet<string> SequentialInterrupt = new HashSet<string>();
    }

    public static class HWInfoCatalogue
    {
        public const string FileName = "HardwareInfo.xml";

        private static readonly Dictionary<uint, IntPtr> s_services = new Dictionary<uint, IntPtr>();
        private static uint s_nextHandle;
        private static List<CpuModel> s_models;
        private static List<UnitModel> s_units;
        private static List<SeriesModel> s_series;
        private static List<InstructionModel> s_instructions;
        private static Dictionary<uint, Dictionary<int, string>> s_classTypes;
        private static Dictionary<int, string> s_detailClasses;
        private static List<KeyValuePair<ulong, string>> s_dataTypes;
        private static HashSet<ulong> s_userDataTypes;
        private static Dictionary<int, ulong> s_sdCards;
        private static Dictionary<ulong, ulong> s_ioPoints;

        /// <summary>Registers a native service object; the handle is nonzero.</summary>
        public static uint Attach(IntPtr service)
        {
            lock (s_services)
            {
                uint handle = ++s_nextHandle;
                s_services.Add(handle, service);
                return handle;
            }
        }

        public static void Release(uint handle)
        {
            lock (s_services)
            {
                s_services.Remove(handle);
            }
        }

        /// <summary>Result of a call through a handle that no service object stands under.</summary>
        public const int NotConnected = 0x03040001;

        /// <summary>Result of a lookup of a model the catalogue has not.</summary>
        public const int NotFound = 0x03040004;

        /// <summary>The project's model (the first listed).</summary>
        public static int GetProjectCpu(uint handle, out CpuModel cpu)
        {
            cpu = null;
            List<CpuModel> models = Models(handle);
            if (models == null)
            {
                return NotConnected;
            }
            if (models.Count == 0)
            {
                return NotFound;
            }
            cpu = models[0];
            return 0;
        }

        /// <summary>The model with the given ID.</summary>
        public static int GetCpu(uint handle, int id, out CpuModel cpu)
        {
            return Find(handle, m => m.Id == id, out cpu);
        }

        /// <summary>The model of the given name, in any case.</summary>
        public static int FindCpu(uint handle, string name, out CpuModel cpu)
        {
            return Find(handle, m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase), out cpu);
        }

        /// <summary>The model of the given PC type.</summary>
        public static int GetCpuByPcType(uint handle, int pcType, out CpuModel cpu)
        {
            return Find(handle, m => m.PcType == pcType, out cpu);
        }

        /// <summary>The unit model of the given name, in any case.</summary>
        public static int FindUnit(uint handle, string name, out UnitModel unit)
        {
            return FindUnit(handle, u => string.Equals(u.Name, name, StringComparison.OrdinalIgnoreCase), out unit);
        }

        /// <summary>The unit model of the given code.</summary>
        public static int GetUnit(uint handle, uint code, out UnitModel unit)
        {
            return FindUnit(handle, u => u.Code == code, out unit);
        }

        /// <summary>Every unit model.</summary>
        public static int GetUnits(uint handle, out List<UnitModel> units)
        {
            units = Models(handle) == null ? null : s_units;
            return units == null ? NotConnected : 0;
        }

        /// <summary>The built-in instructions of the model with the given ID.</summary>
        public static int GetInstructions(uint handle, int cpuId, out List<InstructionModel> instructions)
        {
            instructions = null;
            if (Models(handle) == null)
            {
                return NotConnected;
            }
            instructions = s_instructions.FindAll(i => i.Cpus.Count == 0 || i.Cpus.Contains(cpuId));
            return 0;
        }

        /// <summary>The name of an instruction detail class.</summary>
        public static int GetDetailClassName(uint handle, int detailClass, out string name)
        {
            name = string.Empty;
            if (Models(handle) == null)
            {
                return NotConnected;
            }
            return s_detailClasses.TryGetValue(detailClass, out name) ? 0 : NotFound;
        }

        /// <summary>The label classes of a label type, by class ID; empty for a type the file does not list.</summary>
        public static int GetClassTypes(uint handle, uint labelType, out Dictionary<int, string> classTypes)
        {
            classTypes = new Dictionary<int, string>();
            if (Models(handle) == null)
            {
                return NotConnected;
            }
            Dictionary<int, string> listed;
            if (s_classTypes.TryGetValue(labelType, out listed))
            {
                classTypes = new Dictionary<int, string>(listed);
            }
            return 0;
        }

        /// <summary>The simple data types, and whether each is one a user may choose.</summary>
        public static int GetDataTypes(uint handle, out List<KeyValuePair<ulong, string>> dataTypes, out HashSet<ulong> userTypes)
        {
            dataTypes = null;
            userTypes = null;
            if (Models(handle) == null)
            {
                return NotConnected;
            }
            dataTypes = s_dataTypes;
            userTypes = s_userDataTypes;
            return 0;
        }

        /// <summary>The intelligent unit series of the given ID.</summary>
        public static int GetSeries(uint handle, int id, out SeriesModel series)
        {
            return FindSeries(handle, x => x.Id == id, out series);
        }

        /// <summary>The intelligent unit series of the given profile name.</summary>
        public static int FindSeries(uint handle, string profileName, out SeriesModel series)
        {
            return FindSeries(handle, x => x.ProfileName == profileName, out series);
        }

        private static int FindSeries(uint handle, Predicate<SeriesModel> match, out SeriesModel series)
        {
            series = null;
            if (Models(handle) == null)
            {
                return NotConnected;
            }
            series = s_series.Find(match);
            return series == null ? NotFound : 0;
        }

        /// <summary>The capacity (bytes) of an SD card type.</summary>
        public static int GetSDCardCapacity(uint handle, int cardType, out ulong capacity)
        {
            capacity = 0;
            if (Models(handle) == null)
            {
                return NotConnected;
            }
            return s_sdCards.TryGetValue(cardType, out capacity) ? 0 : NotFound;
        }

        /// <summary>The number of I/O points of an I/O points code.</summary>
        public static int GetIOPoints(uint handle, ulong code, out ulong points)
        {
            points = 0;
            if (Models(handle) == null)
            {
                return NotConnected;
            }
            return s_ioPoints.TryGetValue(code, out points) ? 0 : NotFound;
        }

        /// <summary>The I/O points code of a number of points.</summary>
        public static int GetIOPointsCode(uint handle, ulong points, out ulong code)
        {
            code = 0;
            if (Models(handle) == null)
            {
                return NotConnected;
            }
            foreach (KeyValuePair<ulong, ulong> entry in s_ioPoints)
            {
                if (entry.Value == points)
                {
                    code = entry.Key;
                    return 0;
                }
            }
            return NotFound;
        }

        private static int FindUnit(uint handle, Predicate<UnitModel> match, out UnitModel unit)
        {
            unit = null;
            if (Models(handle) == null)
            {
                return NotConnected;
            }
            unit = s_units.Find(match);
            return unit == null ? NotFound : 0;
        }

        private static int Find(uint handle, Predicate<CpuModel> match, out CpuModel cpu)
        {
            cpu = null;
            List<CpuModel> models = Models(handle);
            if (models == null)
            {
                return NotConnected;
            }
            cpu = models.Find(match);
            return cpu == null ? NotFound : 0;
        }

        /// <summary>The catalogue's models, for a registered handle; null for an unknown one.</summary>
        private static List<CpuModel> Models(uint handle)
        {
            lock (s_services)
            {
                if (!s_services.ContainsKey(handle))
                {
                    return null;
                }
                if (s_models == null)
                {
                    s_units = new List<UnitModel>();
                    s_series = new List<SeriesModel>();
                    s_instructions = new List<InstructionModel>();
                    s_classTypes = new Dictionary<uint, Dictionary<int, string>>();
                    s_detailClasses = new Dictionary<int, string>();
                    s_dataTypes = new List<KeyValuePair<ulong, string>>();
                    s_userDataTypes = new HashSet<ulong>();
                    s_sdCards = new Dictionary<int, ulong>();
                    s_ioPoints = new Dictionary<ulong, ulong>();
                    s_models = Load(Path.Combine(Path.GetDirectoryName(typeof(HWInfoCatalogue).Assembly.Location), FileName));
                }
                return s_models;
            }
        }

        internal static ulong SupportKey(ulong docId, ulong funcId)
        {
            return (docId << 32) | (funcId & 0xFFFFFFFFUL);
        }

        private static List<CpuModel> Load(string path)
        {
            var models = new List<CpuModel>();
            if (!File.Exists(path))
            {
                return models;
            }
            var doc = new XmlDocument();
            doc.Load(path);
            foreach (XmlElement c in doc.SelectNodes("/HardwareInfo/Cpu"))
            {
                var cpu = new CpuModel
                {
                    Id = (int)Number(c, "ID"),
                    Name = c.GetAttribute("Name"),
                    PcType = (int)Number(c, "PcType"),
                    ProgramCapacity = (int)Number(c, "ProgramCapacity"),
                    LabelMaxLength = Number(c, "LabelMaxLength"),
                    CommentMaxLength = Number(c, "CommentMaxLength"),
                    FileRegisterDefaultSize = Number(c, "FileRegisterDefaultSize"),
                    PCFlag = Number(c, "PCFlag"),
                    PcSeries = (byte)Number(c, "PcSeries"),
                };
                cpu.PcClasses.UnionWith(Names(c, "PcClass"));
                foreach (XmlElement d in c.SelectNodes("Drive"))
                {
                    cpu.Drives[(int)Number(d, "No")] = Big(d, "Capacity");
                }
                foreach (XmlElement a in c.SelectNodes("ArrayRange"))
                {
                    cpu.ArrayRanges[(int)Number(a, "Type")] = Big(a, "Size");
                }
                cpu.Flags.UnionWith(Names(c, "Flags"));
                foreach (XmlElement d in c.SelectNodes("Device"))
                {
                    cpu.Devices.Add(new DeviceModel
                    {
                        Name = d.GetAttribute("Name"),
                        Code = (byte)Number(d, "Code"),
                        ExtCode = (byte)Number(d, "ExtCode"),
                        BitWidth = Number(d, "BitWidth"),
                        MaxPoints = Number(d, "MaxPoints"),
                        FirstNo = Number(d, "FirstNo"),
                        Comment = d.GetAttribute("Comment") == "true",
                        Monitorable = Number(d, "Monitorable"),
                        Editable = (int)Number(d, "Editable"),
                    });
                }
                foreach (XmlElement s in c.SelectNodes("Support"))
                {
                    cpu.Support[SupportKey(Number(s, "Doc"), Number(s, "Func"))] = (int)Number(s, "Value");
                }
                models.Add(cpu);
            }
            foreach (XmlElement u in doc.SelectNodes("/HardwareInfo/Unit"))
            {
                var unit = new UnitModel
                {
                    Code = (ushort)Number(u, "Code"),
                    Name = u.GetAttribute("Name"),
                    VendorCode = (ushort)Number(u, "VendorCode"),
                    VendorUnitNameCode = Number(u, "VendorUnitNameCode"),
                    TechnicalVersion = (ushort)Number(u, "TechnicalVersion"),
                    BuiltInFunctionPosition = Number(u, "BuiltInFunctionPosition"),
                    MaxMountCount = (int)Number(u, "MaxMountCount"),
                };
                unit.Flags.UnionWith(Names(u, "Flags"));
                unit.ImportTargets.UnionWith(Names(u, "ImportTargets"));
                s_units.Add(unit);
            }
            foreach (XmlElement x in doc.SelectNodes("/HardwareInfo/Instruction"))
            {
                var inst = new InstructionModel
                {
                    Id = (int)Number(x, "ID"),
                    Name = x.GetAttribute("Name"),
                    Title = x.GetAttribute("Title"),
                    Kind = (int)Number(x, "Kind"),
                    Type = (int)Number(x, "Type"),
                    PouKind = (int)Number(x, "PouKind"),
                    ReturnType = (int)Number(x, "ReturnType"),
                    ProgramEnable = (int)Number(x, "ProgramEnable"),
                    Pulse = x.GetAttribute("Pulse") == "true",
                    ENENO = x.GetAttribute("ENENO") == "true",
                    CircuitSign = x.HasAttribute("CircuitSign") ? int.Parse(x.GetAttribute("CircuitSign"), CultureInfo.InvariantCulture) : -1,
                    ClassId = (int)Number(x, "Class"),
                    DetailClassId = (int)Number(x, "DetailClass"),
                    Comment = x.GetAttribute("Comment"),
                };
                foreach (string n in Names(x, "Modes"))
                {
                    inst.Modes.Add(int.Parse(n, CultureInfo.InvariantCulture));
                }
                foreach (string n in Names(x, "Languages"))
                {
                    inst.Languages.Add(int.Parse(n, CultureInfo.InvariantCulture));
                }
                foreach (string n in Names(x, "Cpus"))
                {
                    inst.Cpus.Add(int.Parse(n, CultureInfo.InvariantCulture));
                }
                foreach (XmlElement a in x.SelectNodes("Arg"))
                {
                    inst.Args.Add(new ArgumentModel
                    {
                        Number = (int)Number(a, "No"),
                        ClassId = (int)Number(a, "ClassID"),
                        ClassName = a.GetAttribute("Class"),
                        DataKindId = (int)Number(a, "DataKindID"),
                        DataKind = a.GetAttribute("DataKind"),
                        DataTypeId = (int)Number(a, "DataTypeID"),
                        DataType = a.GetAttribute("DataType"),
                        Comment = a.GetAttribute("Comment"),
                        ENENO = a.GetAttribute("Class") == "EN" || a.GetAttribute("Class") == "ENO",
                    });
                }
                s_instructions.Add(inst);
            }
            foreach (XmlElement x in doc.SelectNodes("/HardwareInfo/DetailClass"))
            {
                s_detailClasses[(int)Number(x, "ID")] = x.GetAttribute("Name");
            }
            foreach (XmlElement x in doc.SelectNodes("/HardwareInfo/ClassTypes"))
            {
                var classes = new Dictionary<int, string>();
                foreach (XmlElement c in x.SelectNodes("Class"))
                {
                    classes[(int)Number(c, "ID")] = c.GetAttribute("Name");
                }
                s_classTypes[Number(x, "LabelType")] = classes;
            }
            foreach (XmlElement x in doc.SelectNodes("/HardwareInfo/DataType"))
            {
                s_dataTypes.Add(new KeyValuePair<ulong, string>(Big(x, "ID"), x.GetAttribute("Name")));
                if (x.GetAttribute("User") == "true")
                {
                    s_userDataTypes.Add(Big(x, "ID"));
                }
            }
            foreach (XmlElement x in doc.SelectNodes("/HardwareInfo/Series"))
            {
                var series = new SeriesModel { Id = (int)Number(x, "ID"), ProfileName = x.GetAttribute("ProfileName") };
                series.MustInterrupt.UnionWith(Names(x, "MustInterrupt"));
                series.SequentialInterrupt.UnionWith(Names(x, "SequentialInterrupt"));
                s_series.Add(series);
            }
            foreach (XmlElement x in doc.SelectNodes("/HardwareInfo/SDCard"))
            {
                s_sdCards[(int)Number(x, "Type")] = Big(x, "Capacity");
            }
            foreach (XmlElement x in doc.SelectNodes("/HardwareInfo/IOPoints"))
            {
                s_ioPoints[Number(x, "Code")] = Number(x, "Points");
            }
            return models;
        }

        /// <summary>A space-separated list attribute.</summary>
        private static string[] Names(XmlElement e, string name)
        {
            return e.GetAttribute(name).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>A decimal or 0x-prefixed hexadecimal attribute; 0 when absent.</summary>
        private static uint Number(XmlElement e, string name)
        {
            return checked((uint)Big(e, name));
        }

        private static ulong Big(XmlElement e, string name)
        {
            string text = e.GetAttribute(name);
            if (text.Length == 0)
            {
                return 0;
            }
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                return ulong.Parse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return ulong.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}
