// The parameter entity of a unit that has no parameters of its own (rule Types.ParameterNoParamUnitInfo),
// with the members the comment loader (253) reads; no part declared it.
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    public interface IParameterNoParamUnitInfo : IElement
    {
        /// <summary>True when the unit is mounted in the system (main base).</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSystemMounting();

        string GetUnitName();

        /// <summary>The unit's start I/O number.</summary>
        uint GetIONo();

        /// <summary>The number of I/O points the unit occupies.</summary>
        uint GetOccupationPoint();
    }
}
