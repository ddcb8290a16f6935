// The members of ParameterCpuProgramSetting whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    partial class ParameterCpuProgramSetting
    {
        public virtual bool ChangeProgramType(string name, int executeType)
        {
            return SetValue("ProgramType|" + name, executeType);
        }

        public virtual bool GetExeType(out int executeType, string name)
        {
            string key = "ExeType|" + name;
            executeType = GetValue(key, default(int));
            return GetValue<object>(key, null) != null;
        }

        public virtual bool GetProgramNo(string prgname, out uint prgno)
        {
            string key = "ProgramNo|" + prgname;
            prgno = GetValue(key, default(uint));
            return GetValue<object>(key, null) != null;
        }
    }
}
