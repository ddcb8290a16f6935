using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory
{
    public partial class OnlineController
    {
        /// <summary>
        /// The program number the CPU parameter's program setting gives the named program (the
        /// referenced program, ProgramRefIFId, when the name is empty); false when either is missing.
        /// </summary>
        private bool GetProgramNo(out uint prgNo, string programName)
        {
            prgNo = 0;
            using (EntityProvider provider = new EntityProvider())
            {
                if (string.IsNullOrEmpty(programName))
                {
                    IElement program = provider.FindElement(ProgramRefIFId);
                    if (null == program)
                    {
                        return false;
                    }
                    programName = program.Name;
                }
                IParameterCpuProgramSetting cpuPara = provider.FindFirstElement(Types.ParameterCpuProgramSetting, "Project") as IParameterCpuProgramSetting;
                return null != cpuPara && cpuPara.GetProgramNo(programName, out prgNo);
            }
        }
    }
}
