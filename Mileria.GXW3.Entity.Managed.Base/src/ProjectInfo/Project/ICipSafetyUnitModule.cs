using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// System file information and its relationships.
    /// </summary>
    public interface ICipSafetyUnitModule : IIntelliUnitModule
    {
		#region Create next
        /// <summary>
        /// Close DSF tool
        /// </summary>
		/// <returns>false: Error. true: Non-Error.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool CloseTool();

		/// <summary>
		/// The data is an out parameter, so the callee fills the structure and whatever the caller
		/// held before is not passed in.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool GetAutoRefreshDialogData(out AUTO_REFRESH_DIALOG_DATA autoRefreshData);
		/// <summary>
		/// The data is passed by ref, so the callee sees the caller's structure and any change it
		/// makes is visible to the caller.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool SetAutoRefreshDialogData(ref AUTO_REFRESH_DIALOG_DATA autoRefreshData);

		#endregion
    }
}
