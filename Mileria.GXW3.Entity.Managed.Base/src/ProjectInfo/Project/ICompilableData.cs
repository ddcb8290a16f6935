using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Symbols;
using System.Runtime.InteropServices;


namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{

//--- ICompilableData
    /// <summary>
    /// Data interface to be compiled.
    /// </summary>
    public interface ICompilableData : IIndexable
    {
        /// <summary>
        /// Compiled flag.
        /// </summary>
        bool CompiledFlag { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        /// <summary>
        /// Check the usage of FB and FUN.
        /// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsUsedFbFunPou();

        /// <summary>
        /// Check the usage of FB and FUN (TRUE only when supported by the model).
        /// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsUsedFbFunPou_SupportedSafety();

        /// <summary>
        /// Check the usage of FB and FUN (only FBs and FUNs that match the specification).
        /// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsUsedFbFunPouByTarget(List<ulong> listTarget);

        /// <summary>
        /// Compiled flag.
        /// Only FBD supports that.
        /// </summary>
        /// <remarks>
        /// bUnusedByOtherFlg is a flag to determine the lack of signatures in 
        /// case of FB/FUN("LD/ST only") was needed to be deleted at II/PL 
        /// but user turnd V9/V10 back into II/PL.
        /// </remarks>
        bool UnusedByOtherFlag { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
    }
}
