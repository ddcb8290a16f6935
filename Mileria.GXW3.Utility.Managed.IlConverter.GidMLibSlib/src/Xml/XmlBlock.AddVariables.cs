// XmlBlock.AddVariables, which CreateBlock calls and no part holds: each label of a POU's
// definition becomes one variable of the block, named and typed as the label database knows it.
namespace Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib.Xml
{
    using System.Collections.Generic;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Utility.Managed.Storage.Base;

    public partial class XmlBlock
    {
        /// <summary>
        /// Adds the labels as variables of classType; from index extendableFrom on (when it is not
        /// -1) an input is extensible. A bit-type variable can be negated.
        /// </summary>
        public void AddVariables(EntityLabelDatabase labelDatabase, IEnumerable<Variable> labels, ClassTypeID classType, int extendableFrom)
        {
            int index = 0;
            foreach (var label in labels)
            {
                var type = labelDatabase.GetLabelType(label);
                bool isAnyBit = type != null && !type.IsArray() && VariableTypeHelper.Accepts(type.Type, VariableType.ANY_BOOL);
                var variableClass = (classType == ClassTypeID.Var_Input && extendableFrom >= 0 && index >= extendableFrom)
                    ? ClassTypeID.VarInputExtensible : classType;
                this.AddVariable(labelDatabase.GetLabelName(label), variableClass, isAnyBit);
                index++;
            }
        }
    }
}
