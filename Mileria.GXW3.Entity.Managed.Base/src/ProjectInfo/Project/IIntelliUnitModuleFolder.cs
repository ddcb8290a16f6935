/*
 * Declares a parameter folder contract that gives its unit name either as a return value or
 * through a ref string, plus the same one-byte synchronisation status pair as IIntelliUnitModule.
 */
using System;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    public interface IIntelliUnitModuleFolder :IParameterFolder
    {
        String GetUnitName();
        void GetUnitName(ref String szUnitName);
        [return: MarshalAs(UnmanagedType.U1)] bool GetSynchroSettingStatus();
        void SetSynchroSettingStatus([MarshalAs(UnmanagedType.U1)] Boolean bEnable);
    }
}
