using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.Translator.Lang;

namespace Mileria.GXW3.Utility.Managed.Storage.Ladder
{
    /// <summary>
    /// The MC/MCR ranges of a ladder body, gathered while its blocks are written back from MIL:
    /// every MC (master control, nest and name) and MCR (master control reset, nest) is recorded
    /// with its block, grid position and storage position; UpdateMCMCRRange then pairs each MC
    /// with the first MCR after it whose nest is the same or lower (an MCR Nn resets the nests n
    /// and above) and writes the ranges into the ladder storage's Mc list. An MC no MCR closes
    /// keeps an open end, an MCR that closes no MC an open start.
    /// </summary>
    public class MCMCRStorage
    {
        private class Entry
        {
            public Tuple<Id, GridPos, double> Pos;
            public string Nest;
            public string Name;
            public bool IsMc;
        }

        private readonly VariableToIdStringTranslator v2is;
        private readonly ILadderStorage m_LdStorage;
        private readonly List<Entry> m_entries = new List<Entry>();

        public MCMCRStorage(TranslatorContext context, ILadderStorage ldStorage)
        {
            v2is = new VariableToIdStringTranslator(context);
            m_LdStorage = ldStorage;
        }

        /// <summary>Forgets what was recorded and clears the storage's MC/MCR ranges.</summary>
        public void Intialize()
        {
            m_entries.Clear();
            m_LdStorage.ClearMcMcrRecords(McMcrMngKind.Mc);
            m_LdStorage.ClearMcMcrRecords(McMcrMngKind.Mcr);
            m_LdStorage.ClearMcMcrRecords(McMcrMngKind.Mci);
        }

        public void AddMc(Id blockId, GridPos pos, double storagePos, CircuitElementArg nest, CircuitElementArg name)
        {
            m_entries.Add(new Entry { Pos = Tuple.Create(blockId, pos, storagePos), Nest = ToIdString(nest), Name = ToIdString(name), IsMc = true });
        }

        public void AddMcr(Id blockId, GridPos pos, double storagePos, CircuitElementArg nest)
        {
            m_entries.Add(new Entry { Pos = Tuple.Create(blockId, pos, storagePos), Nest = ToIdString(nest), Name = string.Empty, IsMc = false });
        }

        /// <summary>Pairs the recorded MCs and MCRs in program order and stores the ranges.</summary>
        public void UpdateMCMCRRange()
        {
            List<Entry> ordered = m_entries.OrderBy(e => e.Pos.Item3).ThenBy(e => e.Pos.Item2.Row).ThenBy(e => e.Pos.Item2.Col).ToList();
            List<Entry> open = new List<Entry>();
            foreach (Entry entry in ordered)
            {
                if (entry.IsMc)
                {
                    open.Add(entry);
                    continue;
                }
                int level = NestLevel(entry.Nest);
                List<Entry> closed = open.Where(mc => NestLevel(mc.Nest) >= level).ToList();
                foreach (Entry mc in closed)
                {
                    Insert(mc.Pos, entry.Pos, mc.Nest, mc.Name);
                    open.Remove(mc);
                }
                if (closed.Count == 0)
                {
                    Insert(null, entry.Pos, entry.Nest, string.Empty);
                }
            }
            foreach (Entry mc in open)
            {
                Insert(mc.Pos, null, mc.Nest, mc.Name);
            }
        }

        private void Insert(Tuple<Id, GridPos, double> start, Tuple<Id, GridPos, double> end, string nest, string name)
        {
            McMcrRangeRecord record = new McMcrRangeRecord();
            record.StartPos = start ?? Tuple.Create(new GuidId() as Id, new GridPos(-1, -1), 0.0);
            record.EndPos = end ?? Tuple.Create(new GuidId() as Id, new GridPos(-1, -1), 0.0);
            record.Nest = nest;
            record.Name = name;
            m_LdStorage.InsertMcMcrRange(McMcrMngKind.Mc, record);
        }

        private string ToIdString(CircuitElementArg arg)
        {
            CircuitElementVariableArg variableArg = arg as CircuitElementVariableArg;
            return variableArg == null ? string.Empty : v2is.Translate(variableArg.Variable);
        }

        /// <summary>The nest number of an N device (the digits its text ends with).</summary>
        private static int NestLevel(string nest)
        {
            string digits = new string((nest ?? string.Empty).Reverse().TakeWhile(char.IsDigit).Reverse().ToArray());
            int level;
            return int.TryParse(digits, out level) ? level : 0;
        }
    }
}
