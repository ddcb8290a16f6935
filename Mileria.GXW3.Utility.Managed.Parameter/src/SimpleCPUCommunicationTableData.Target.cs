namespace Mileria.GXW3.Utility.Managed.Parameter
{
    using System.Runtime.InteropServices;

    public partial class ST_PARAM_SIM_CPU_COMM_TRANS_TARGET
    {
        /// <summary>Whether the given unit kind is this target's unit kind.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SameTransUnitKindJugdement(uint dwUnitKind)
        {
            return this.dwTransUnitKind == dwUnitKind;
        }
    }
}
