// The type check RegisterInstance's OK handler calls before the base registration, which the
// first commit does not hold: the base handler can link the new label only to a type it knows.
using System;
using System.Linq;
using Mileria.GXW3.Controller.Project.Managed.DataOperation;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using Types = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;

namespace Mileria.GXW3.Dialog.Label.UnDefineLabel
{
    public partial class RegisterInstance
    {
        /// <summary>
        /// True when the type text is an elementary type, an FB, function or structure of the
        /// project, or a built-in instruction the instruction controller provides.
        /// </summary>
        private bool DoConvertDataType()
        {
            string name = m_DataTypeTextBox.Text;
            using (IDataTypeConverter converter = new DataTypeConverter())
            {
                if (0 != converter.ConvertNameToId(name))
                {
                    return true;
                }
            }
            IElement root = m_EntityProvidor.FindRoot("Project");
            if (null != root && root.FindDescendants(Types.FbPou).Concat(root.FindDescendants(Types.FunPou)).Concat(root.FindDescendants(Types.StructureData))
                .Any(e => string.Equals(e.Name, name, StringComparison.OrdinalIgnoreCase)))
            {
                return true;
            }
            IBuildinLibInstructionController instructions = null;
            m_ServiceProvidor.ProvideService<IBuildinLibInstructionController>(out instructions);
            ulong id = 0;
            return null != instructions
                && instructions.CreateBuildinInstructionDataByName(99, name.ToUpper(GXW3CultureInfo.CurrentCulture), ref id)
                && 0 != id;
        }
    }
}
