// Stand-in for the maker's native IDA grid-data framework engine (the plug-in DLL that the managed
// CIDAFrameworkProxy loads and calls with a function id and an argument table). The engine and its
// grid-data plug-ins can't be had here: this keeps the cells written through Edit in memory and
// answers Get from them. Codes are the ones CArguments/FunctionArguments (part 137) number.
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.GridData.Native.IDA.IDAFramework
{
    public class IDAFrameworkEngine
    {
        public enum Kind { Initialize, Terminate, Check, Create, Get, Edit, Update }

        private const int Success = 0, NotInitialized = 7, NotSupported = 11;
        private const int ArgRow1 = 1, ArgCol1 = 6, ArgBitState = 12, ArgGridDataNum = 0x23;
        private const int ArgValue = 0xA001;
        private const int EditSet = 1, GetCell = 7, GetCellValue = 8, GetGridDataNum = 10;

        private readonly Dictionary<long, string> m_cells = new Dictionary<long, string>();
        private bool m_initialized;

        public int Call(Kind kind, int functionId, IDictionary<int, string> args)
        {
            if (kind == Kind.Initialize)
            {
                m_cells.Clear();
                m_initialized = true;
                return Success;
            }
            if (!m_initialized)
            {
                return NotInitialized;
            }
            switch (kind)
            {
                case Kind.Terminate:
                    m_cells.Clear();
                    m_initialized = false;
                    return Success;
                case Kind.Edit:
                    if (functionId != EditSet)
                    {
                        return NotSupported;
                    }
                    string old;
                    long key = CellKey(args);
                    string value = args.TryGetValue(ArgValue, out value) ? value : string.Empty;
                    bool changed = !m_cells.TryGetValue(key, out old) || old != value;
                    m_cells[key] = value;
                    args[ArgBitState] = changed ? "1" : "0";
                    return Success;
                case Kind.Get:
                    if (functionId == GetCell || functionId == GetCellValue)
                    {
                        string cell;
                        args[ArgValue] = m_cells.TryGetValue(CellKey(args), out cell) ? cell : string.Empty;
                    }
                    else if (functionId == GetGridDataNum)
                    {
                        HashSet<long> rows = new HashSet<long>();
                        foreach (long k in m_cells.Keys)
                        {
                            rows.Add(k >> 32);
                        }
                        args[ArgGridDataNum] = rows.Count.ToString();
                    }
                    return Success;
                default:
                    return Success;
            }
        }

        private static long CellKey(IDictionary<int, string> args)
        {
            string row, col;
            long r = args.TryGetValue(ArgRow1, out row) && !string.IsNullOrEmpty(row) ? long.Parse(row) : 0;
            long c = args.TryGetValue(ArgCol1, out col) && !string.IsNullOrEmpty(col) ? long.Parse(col) : 0;
            return (r << 32) | (c & 0xFFFFFFFF);
        }
    }
}
