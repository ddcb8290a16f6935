using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using DataType = Mileria.GXW3.Domain.Managed.Lang.DataType;
using SuffixDataType = Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DataType;

namespace Mileria.GXW3.WorkWindow.Program.ST.Model
{
    // Members of the analyzer its callers use and the first commit does not hold.
    public partial class IntellisenseAnalyzer
    {
        /// <summary>
        /// The arguments of the FB/FUN pou, from its local label list: each input, output and
        /// in-out row as (name, data type, comment, class, row ID), in row order; retType is the
        /// data type of the function's return row (none for an FB).
        /// </summary>
        public List<Tuple<string, string, string, string, int>> GetArgumentList(IPou pou, ILocalLabel localLabel, bool abbrVariableLengthArgument, out string retType)
        {
            retType = null;
            var list = new List<Tuple<string, string, string, string, int>>();
            if (localLabel == null) { return list; }
            var rows = new List<IRowData>();
            localLabel.GetRowDataAll(rows);
            foreach (IRowData row in rows)
            {
                string dataType = row.GetStringValue(COLUMNID_LIST.COLUMNID_DATATYPE);
                if (row.RowID == LabelHiddenRow.RowId_FunctionReturnType)
                {
                    retType = dataType;
                    continue;
                }
                string labelClass = row.GetStringValue(COLUMNID_LIST.COLUMNID_CLASS) ?? string.Empty;
                if (labelClass.StartsWith("VAR_INPUT") || labelClass.StartsWith("VAR_OUTPUT") || labelClass.StartsWith("VAR_IN_OUT"))
                {
                    list.Add(new Tuple<string, string, string, string, int>(
                        row.GetStringValue(COLUMNID_LIST.COLUMNID_LABELNAME), dataType,
                        row.GetStringValue(COLUMNID_LIST.COLUMNID_COMMENT1), labelClass, row.RowID));
                }
            }
            return list;
        }

        /// <summary>
        /// The FB instance path split into the program POU that holds the outermost instance (its
        /// first name, "MAIN.fb1.fb2" gives the program MAIN) and the path within it ("fb1.fb2").
        /// A path whose first name is no program stays whole, with no program (a global instance).
        /// </summary>
        public Tuple<string, IPrgPou> GetInstanceInfo(string instancePath)
        {
            if (string.IsNullOrEmpty(instancePath)) { return new Tuple<string, IPrgPou>(instancePath, null); }
            int dot = instancePath.IndexOf('.');
            if (0 < dot)
            {
                string programName = instancePath.Substring(0, dot);
                using (EntityProvider provider = new EntityProvider())
                {
                    IRoot root = provider.FindRoot(ElementFinder.RootName.ProjectInfo);
                    IPrgPou program = root == null ? null : root.FindDescendants(Types.PrgPou)
                        .OfType<IPrgPou>()
                        .FirstOrDefault(p => string.Equals(((IElement)p).Name, programName, StringComparison.OrdinalIgnoreCase));
                    if (program != null)
                    {
                        return new Tuple<string, IPrgPou>(instancePath.Substring(dot + 1), program);
                    }
                }
            }
            return new Tuple<string, IPrgPou>(instancePath, null);
        }

        /// <summary>The label data type of a device suffix (F REAL, D DINT, U UDINT, L LINT); Unknown without one.</summary>
        private static DataType ToLabelDataType(SuffixDataType suffixDataType)
        {
            switch (suffixDataType)
            {
                case SuffixDataType.Float: return DataType.VarType_Real;
                case SuffixDataType.Double: return DataType.VarType_Dint;
                case SuffixDataType.UnsignedInt: return DataType.VarType_Udint;
                case SuffixDataType.SignedLong: return DataType.VarType_Lint;
                default: return DataType.VarType_Unknown;
            }
        }
    }
}
