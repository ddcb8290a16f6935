// Written from its caller WriteStateFunctionCellCommand (the function selector's image cache): the
// function counterpart of PlatformAdapter.GetFBDefineList.
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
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

            ServiceProvider service = new ServiceProvider();

            IHWInfoProvider ihwInfo;
            service.ProvideService<IHWInfoProvider>(out ihwInfo);
            List<DbIdTable> cpuList = new List<DbIdTable>();
            ihwInfo.GetCpuID(out cpuList);

            List<stBuildinInstructionData> instructiondatalist;
            ihwInfo.GetBuildinInstructionData(out instructiondatalist);
            foreach (stBuildinInstructionData instructiondata in instructiondatalist)
            {
                // Built-in functions are the program-enabled instructions of the function POU kind.
                if ((1 == (instructiondata.iProgramEnableFlg & 1))
                  && (PouType_Fun == instructiondata.iPouKind))
                {
                    List<DbInstructionArgList> argList = new List<DbInstructionArgList>();
                    if (0L == ihwInfo.GetInstructionArgList(cpuList[0].iID, instructiondata.iInstructionID, true, out argList))
                    {
                        List<string> argIns = new List<string>();
                        List<string> argOuts = new List<string>();
                        if (instructiondata.szInstructionName.EndsWith("_E"))
                        {
                            argIns.Add("EN");
                            argOuts.Add("ENO");
                        }
                        foreach (DbInstructionArgList arg in argList)
                        {
                            if (VAR_INPUT == arg.szClassName)
                            {
                                argIns.Add(arg.szDataKind);
                            }
                            if (VAR_OUTPUT == arg.szClassName)
                            {
                                argOuts.Add(arg.szDataKind);
                            }
                        }
                        if (!instructionnames.Contains(instructiondata.szInstructionName))
                        {
                            funDefineList.Add(new PouDefineData((ulong)instructiondata.iInstructionID, instructiondata.szInstructionName, "", argIns, argOuts));
                        }
                    }
                }
            }
        }
    }
}
