// The timer/counter set-value batch edit controller that the TC edit dialog (311) is handed by its
// caller, the ladder editor (089). No part holds it; written from the dialog's calls. The caller
// fills it with the project's programs, the OUT T/C rows found in their ladder bodies, the device
// ranges and instruction forms of the CPU, then opens TCEditDlg on it.
using System;
using System.Collections.Generic;
using System.Globalization;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Lang;

namespace Mileria.GXW3.Utility.Managed.Storage.StringTable
{
    public class TCEditController
    {
        /// <summary>One ladder body of a program (the dialog's first entry per program names it).</summary>
        public class PouNameInfo
        {
            public string pouName = "";
            public POU_LANG_TYPE pouLangType;
            public bool secKey;
            public ulong ldID;
            public ulong localLabelID;
            public ulong pouID;
            public bool bSafetyFlag;
            public int iCheckFunctionMode;
            public bool compiled;
        }

        /// <summary>The step of a hit: its ladder body and step number.</summary>
        public class Step
        {
            public ulong LdBodyId;
            public int StepNo;
            public string PouName = "";

            public string GetStepString()
            {
                return PouName + " " + StepNo.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>One OUT T/C instruction found: instruction, operands, position and element.</summary>
        public class SearchResult
        {
            public Step step;
            public string Pos;
            public string Inst;
            public string Arg1;
            public string Arg2;
            public bool DupCoilChecked;
            public ulong S4eid;
        }

        /// <summary>Rows past this many are not searched: the dialog shows 20480 and takes one more as overflow.</summary>
        public const int MAX_SEARCH_ROWS = 20481;

        private readonly Mileria.GXW3.Resource.StringTable.Managed.StringTable m_strings;
        private readonly List<List<PouNameInfo>> m_pous = new List<List<PouNameInfo>>();
        private readonly List<SearchResult> m_instructions = new List<SearchResult>();
        private readonly Dictionary<string, long> m_deviceRanges = new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, int> m_instructionOperands = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<string> m_keyWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private readonly int m_cpuType;
        private readonly string m_initialPouName;
        private VariableToUserStringTranslator m_variableToString;

        /// <summary>Raised with the position string when the user double-clicks a row.</summary>
        public event Action<string> JumpRequested;

        public TCEditController(int cpuType, string initialPouName)
        {
            m_strings = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable(this);
            m_cpuType = cpuType;
            m_initialPouName = initialPouName ?? "";
        }

        public void AddProgram(List<PouNameInfo> bodies) { m_pous.Add(bodies); }
        public void AddInstruction(SearchResult row) { m_instructions.Add(row); }
        public void SetDeviceRange(string devicePrefix, long points) { m_deviceRanges[devicePrefix] = points; }
        public void SetInstruction(string name, int operands) { m_instructionOperands[name] = operands; m_keyWords.Add(name); }

        public string GetString(GXW3StringID id) { return m_strings.GetString(id); }

        public string GetInitialSelectPouName() { return m_initialPouName; }

        public int GetCpuType() { return m_cpuType; }

        public void GetLdBodyIdList(out List<List<PouNameInfo>> list)
        {
            list = new List<List<PouNameInfo>>();
            foreach (List<PouNameInfo> bodies in m_pous)
            {
                list.Add(new List<PouNameInfo>(bodies));
            }
        }

        /// <summary>
        /// Rows of the given ladder bodies whose instruction is the pin name (OUT), in body order,
        /// with at most MAX_SEARCH_ROWS rows. A regular expression, when given, must match Arg1.
        /// </summary>
        public void SearchAll(out List<SearchResult> results, string pinName, string pinRegExp,
                              List<Tuple<ulong, ulong, ulong>> bodyIds, POU_LANG_TYPE pouType)
        {
            results = new List<SearchResult>();
            System.Text.RegularExpressions.Regex filter = string.IsNullOrEmpty(pinRegExp)
                ? null : new System.Text.RegularExpressions.Regex(pinRegExp);
            foreach (Tuple<ulong, ulong, ulong> body in bodyIds)
            {
                foreach (SearchResult row in m_instructions)
                {
                    if (row.step == null || row.step.LdBodyId != body.Item1
                        || !string.Equals(row.Inst, pinName, StringComparison.OrdinalIgnoreCase)
                        || (filter != null && !filter.IsMatch(row.Arg1 ?? "")))
                    {
                        continue;
                    }
                    results.Add(row);
                    if (results.Count == MAX_SEARCH_ROWS)
                    {
                        return;
                    }
                }
            }
        }

        public void Jump(string pos)
        {
            JumpRequested?.Invoke(pos);
        }

        /// <summary>The variable in the device notation the range check reads.</summary>
        public string VariableToDeviceCheckString(Variable v, EntityLabelDatabase db)
        {
            if (m_variableToString == null)
            {
                m_variableToString = new VariableToUserStringTranslator(db);
            }
            return m_variableToString.Translate(v);
        }

        public void VariableToStringInstanceDelete()
        {
            m_variableToString = null;
        }

        /// <summary>A device is in range when its prefix has a range and its number is below it (X/Y numbers are hexadecimal).</summary>
        public bool IsDeviceInRange(string device, int cpuType, bool safety)
        {
            if (string.IsNullOrEmpty(device))
            {
                return false;
            }
            int i = 0;
            while (i < device.Length && char.IsLetter(device[i]))
            {
                ++i;
            }
            long points;
            if (i == 0 || i == device.Length || !m_deviceRanges.TryGetValue(device.Substring(0, i), out points))
            {
                return false;
            }
            string prefix = device.Substring(0, i).ToUpperInvariant();
            NumberStyles style = (prefix == "X" || prefix == "Y") ? NumberStyles.AllowHexSpecifier : NumberStyles.None;
            long number;
            return long.TryParse(device.Substring(i), style, CultureInfo.InvariantCulture, out number) && number < points;
        }

        /// <summary>A label name may not be an instruction name (a keyword of the CPU).</summary>
        public bool CheckKeyWord(string name, int cpuType)
        {
            return !string.IsNullOrEmpty(name) && !m_keyWords.Contains(name);
        }

        /// <summary>"INST ARG ARG": the instruction is known and takes that many operands.</summary>
        public bool InstructionCheck(string code, int cpuType, bool safety, int checkFunctionMode)
        {
            string[] words = (code ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int operands;
            return words.Length > 0 && m_instructionOperands.TryGetValue(words[0], out operands)
                && operands == words.Length - 1;
        }
    }
}
