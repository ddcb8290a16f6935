using System.Collections.Generic;
using MIL = Mileria.GXW3.Domain.Managed.Mil;
using LANG = Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd
{
    // The look-ups MilArgumentChecker calls and that were not in the first commit: names for the
    // error texts, label information, constant array indices and the usable-argument check switch.
    public partial class MilArgumentChecker
    {
        /// <summary>The name of a variable as the user writes it (for the error texts).</summary>
        private string GetTargetName(LANG.Variable variable)
        {
            return m_v2us.Translate(variable);
        }

        /// <summary>The label information of a variable from the label database (null for devices and constants).</summary>
        private LANG.LabelInfo GetLabelInfo(LANG.Variable variable)
        {
            return m_labelDB.Lookup(variable);
        }

        /// <summary>The value of an array index when it is an integer constant; false otherwise.</summary>
        private bool GetIndexNo(ref LANG.Variable index, out long indexNo)
        {
            indexNo = 0;
            if (index == null)
            {
                return false;
            }
            System.Type type = index.GetType();
            while (type != null && !(type.IsGenericType && type.GetGenericTypeDefinition() == typeof(LANG.Const<>)))
            {
                type = type.BaseType;
            }
            if (type == null)
            {
                return false;
            }
            object value = type.GetField("Value").GetValue(index);
            switch (System.Type.GetTypeCode(value.GetType()))
            {
                case System.TypeCode.SByte: case System.TypeCode.Byte:
                case System.TypeCode.Int16: case System.TypeCode.UInt16:
                case System.TypeCode.Int32: case System.TypeCode.UInt32:
                case System.TypeCode.Int64:
                    indexNo = System.Convert.ToInt64(value);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Whether the arguments can be checked at all (each one a variable argument), and in
        /// isCheckArguments whether the usable-argument check applies to the instruction (all but
        /// those in m_UsableExceptCheckArgumentsList).
        /// </summary>
        private bool LocalIsCheckArguments(List<MIL.MilCommandArg> argInputs, string opName, ref bool isCheckArguments)
        {
            foreach (MIL.MilCommandArg arg in argInputs)
            {
                if (!(arg is MIL.MilVariableArg))
                {
                    return false;
                }
            }
            isCheckArguments = !m_UsableExceptCheckArgumentsList.Contains(opName);
            return true;
        }
    }
}
