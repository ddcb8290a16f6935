// Written from its caller WriteStateFunctionCellCommand (the function selector's image cache): the
// function counterpart of PlatformAdapter.GetFBDefineList.
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Cache.PouDefineImage;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    public partial class PlatformAdapter
    {
        /// <summary>
        /// The definitions of the project's functions, then of the built-in function instructions
        /// no project function shares a name with.
        /// </summary>
        internal void GetFunDefineList(out List<PouDefineData> funDefineList)
        {
            funDefineList = new List<PouDefineData>();
            IElement[] elements = this.GetElementByRoot(this.RootName, Types.FunPou);
            List<string> instructionnames = new List<string>();

            foreach (IElement element in elements)
            {
                FunctionDef funcdef = this.GetFunctionDef(element.Name);
                PouDefineData pouDefineData = new PouDefineData(element.Id, element.Name, (element as IFunPou).Title, this.ConvertStringList(funcdef.Ins), this.ConvertStringList(funcdef.Outs));

                funDefineList.Add(pouDefineData);
                instructionnames.Add(element.Name);
            }

            AddBuildinPouDefineList(funDefineList, instructionnames, PouType_Fun);
        }
    }
}
