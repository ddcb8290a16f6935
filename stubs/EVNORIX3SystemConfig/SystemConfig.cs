// Stand-in for the simulator's system configuration COM server (EVNORIX3SystemConfig): the unit,
// base and system objects, the unit code database and the system state objects. The data comes
// from the systems started in the simulator host stand-in (Sim3Host) and reads back what was
// serialized into it.
//
// Serialized forms: a unit is "series,code,excode,slot,cpu,startup,name" (codes in hex); a base is
// its base unit then its slot units, joined by ';'; a base-type system is "B|series|base/base...";
// a baseless system is "L|unit;unit...".
using System;
using System.Collections.Generic;
using System.Globalization;
using Sim3Host;

namespace EVNORIX3SystemConfig
{
    /// <summary>
    /// Turns a started simulator system's configuration string into unit, base and system objects
    /// and back. UpdateLocalDB must precede LoadLocalDB, and each Deserialize throws
    /// InvalidOperationException until both ran. LoadSystemInfo takes the baseless reader when the
    /// string starts with "L|", else the base-type one, which needs three '|' parts led by "B".
    /// Empty unit entries become null slots and serialize back as empty; names may hold commas, as
    /// the split stops at seven fields. The base-type indexer walks all bases' slot units in order,
    /// skipping base units: with 3 and 2 slots, phs 4 is the second base's second slot.
    /// </summary>
    public class EVNORIX3UnitCodeDB
    {
        private bool _updated;
        private bool _loaded;

        public void UpdateLocalDB() { _updated = true; }

        public void LoadLocalDB()
        {
            if (!_updated)
            {
                throw new InvalidOperationException("The local unit code database has not been updated.");
            }
            _loaded = true;
        }

        internal void CheckLoaded()
        {
            if (!_loaded)
            {
                throw new InvalidOperationException("The unit code database is not loaded.");
            }
        }
    }

    public class EVNORIX3UnitInfo : IGXS3UnitInfo
    {
        public byte Series { get; set; }
        public ushort Code { get; set; }
        public ushort ExCode { get; set; }
        public string Name { get; set; }
        public byte Slot { get; set; }
        public byte CPU { get; set; }
        public bool IsStartup { get; set; }

        public void Deserialize(EVNORIX3UnitCodeDB codedb, byte cascadeseries, string value)
        {
            codedb.CheckLoaded();
            string[] f = value.Split(new[] { ',' }, 7);
            Series = f[0].Length == 0 ? cascadeseries : byte.Parse(f[0]);
            Code = ushort.Parse(f[1], NumberStyles.HexNumber);
            ExCode = ushort.Parse(f[2], NumberStyles.HexNumber);
            Slot = byte.Parse(f[3]);
            CPU = byte.Parse(f[4]);
            IsStartup = f[5] == "1";
            Name = f[6];
        }

        public string Serialize()
        {
            return string.Format("{0},{1:X4},{2:X4},{3},{4},{5},{6}", Series, Code, ExCode, Slot, CPU, IsStartup ? 1 : 0, Name);
        }

        internal static EVNORIX3UnitInfo Parse(EVNORIX3UnitCodeDB codedb, byte series, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }
            EVNORIX3UnitInfo u = new EVNORIX3UnitInfo();
            u.Deserialize(codedb, series, value);
            return u;
        }
    }

    public class EVNORIX3BaseInfo : IGXS3BaseInfo
    {
        internal readonly List<EVNORIX3UnitInfo> Units = new List<EVNORIX3UnitInfo>();

        public EVNORIX3UnitInfo BaseUnit { get; internal set; }

        public EVNORIX3UnitInfo this[byte n]
        {
            get { return n < Units.Count ? Units[n] : null; }
            set { while (Units.Count <= n) { Units.Add(null); } Units[n] = value; }
        }
    }

    public class EVNORIX3SystemInfoBaseType : IGXS3SystemInfoBaseType
    {
        private readonly List<EVNORIX3BaseInfo> _bases = new List<EVNORIX3BaseInfo>();

        public byte Series { get; private set; }
        public byte BaseNum { get { return (byte)_bases.Count; } }

        public byte CpuNum
        {
            get
            {
                byte n = 0;
                foreach (EVNORIX3UnitInfo u in AllUnits()) { if (u != null && u.CPU != 0) { n++; } }
                return n;
            }
        }

        public bool IsBaseLess() { return false; }

        public EVNORIX3BaseInfo get_Base(byte n) { return _bases[n]; }

        /// <summary>phs counts the slots of every base in order.</summary>
        public EVNORIX3UnitInfo this[byte phs]
        {
            get { List<EVNORIX3UnitInfo> all = AllUnits(); return phs < all.Count ? all[phs] : null; }
            set
            {
                int n = phs;
                foreach (EVNORIX3BaseInfo b in _bases)
                {
                    if (n < b.Units.Count) { b.Units[n] = value; return; }
                    n -= b.Units.Count;
                }
                throw new ArgumentOutOfRangeException("phs");
            }
        }

        private List<EVNORIX3UnitInfo> AllUnits()
        {
            List<EVNORIX3UnitInfo> all = new List<EVNORIX3UnitInfo>();
            foreach (EVNORIX3BaseInfo b in _bases) { all.AddRange(b.Units); }
            return all;
        }

        public void Deserialize(EVNORIX3UnitCodeDB codedb, string value)
        {
            codedb.CheckLoaded();
            string[] f = value.Split('|');
            if (f.Length != 3 || f[0] != "B")
            {
                throw new FormatException("Not a base-type system: " + value);
            }
            Series = byte.Parse(f[1]);
            _bases.Clear();
            foreach (string bs in f[2].Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                EVNORIX3BaseInfo b = new EVNORIX3BaseInfo();
                string[] us = bs.Split(';');
                b.BaseUnit = EVNORIX3UnitInfo.Parse(codedb, Series, us[0]);
                for (int i = 1; i < us.Length; i++) { b.Units.Add(EVNORIX3UnitInfo.Parse(codedb, Series, us[i])); }
                _bases.Add(b);
            }
        }

        public string Serialize()
        {
            List<string> bases = new List<string>();
            foreach (EVNORIX3BaseInfo b in _bases)
            {
                List<string> us = new List<string> { b.BaseUnit == null ? "" : b.BaseUnit.Serialize() };
                foreach (EVNORIX3UnitInfo u in b.Units) { us.Add(u == null ? "" : u.Serialize()); }
                bases.Add(string.Join(";", us.ToArray()));
            }
            return "B|" + Series + "|" + string.Join("/", bases.ToArray());
        }
    }

    public class EVNORIX3SystemInfoBaseLess : IGXS3SystemInfoBaseLess
    {
        private readonly List<EVNORIX3UnitInfo> _units = new List<EVNORIX3UnitInfo>();

        public bool IsBaseLess() { return true; }

        public EVNORIX3UnitInfo this[byte phs]
        {
            get { return phs < _units.Count ? _units[phs] : null; }
            set { while (_units.Count <= phs) { _units.Add(null); } _units[phs] = value; }
        }

        /// <summary>The number of units of the given series.</summary>
        public byte get_TypeUnitNum(byte Type)
        {
            byte n = 0;
            foreach (EVNORIX3UnitInfo u in _units) { if (u != null && u.Series == Type) { n++; } }
            return n;
        }

        internal void Deserialize(EVNORIX3UnitCodeDB codedb, string value)
        {
            codedb.CheckLoaded();
            if (!value.StartsWith("L|"))
            {
                throw new FormatException("Not a baseless system: " + value);
            }
            _units.Clear();
            foreach (string us in value.Substring(2).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                _units.Add(EVNORIX3UnitInfo.Parse(codedb, 0, us));
            }
        }

        public string Serialize()
        {
            List<string> us = new List<string>();
            foreach (EVNORIX3UnitInfo u in _units) { us.Add(u == null ? "" : u.Serialize()); }
            return "L|" + string.Join(";", us.ToArray());
        }
    }

    /// <summary>Reads one started system's configuration from the simulator.</summary>
    public class EVNORIX3SystemInfoHolder
    {
        private byte _sys;

        public void Initialize(byte sys) { _sys = sys; }

        public IGXS3SystemInfo LoadSystemInfo(EVNORIX3UnitCodeDB codedb)
        {
            SimSystem s = SimulatorHost.GetSystem(_sys);
            if (s == null)
            {
                throw new InvalidOperationException("System " + _sys + " is not started.");
            }
            if (s.Config.StartsWith("L|"))
            {
                EVNORIX3SystemInfoBaseLess l = new EVNORIX3SystemInfoBaseLess();
                l.Deserialize(codedb, s.Config);
                return l;
            }
            EVNORIX3SystemInfoBaseType b = new EVNORIX3SystemInfoBaseType();
            b.Deserialize(codedb, s.Config);
            return b;
        }
    }

    /// <summary>The state of one system: Mode 1 while it can be operated on its own, 0 when not started.</summary>
    public class EVNORIX3SystemState
    {
        private byte _sys;

        public void Initialize(byte sys) { _sys = sys; }

        public int Mode
        {
            get { SimSystem s = SimulatorHost.GetSystem(_sys); return s == null ? 0 : s.Mode; }
        }
    }

    public class EVNORIX3SystemStateList
    {
        public EVNORIX3SystemState this[byte sys]
        {
            get { EVNORIX3SystemState st = new EVNORIX3SystemState(); st.Initialize(sys); return st; }
        }
    }
}
