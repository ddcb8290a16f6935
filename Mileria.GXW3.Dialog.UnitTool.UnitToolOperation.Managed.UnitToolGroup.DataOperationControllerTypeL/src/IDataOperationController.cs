namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.DataOperationControllerTypeL
{
	/// <summary>
	/// Contract of the unit tools' project data operation: the device memory data the wave-form,
	/// free operation and translation table tools create in the open project.
	/// </summary>
	public interface IDataOperationController
	{
		/// <summary>Creates a device memory data item of that name in the project.</summary>
		/// <returns>true:成功 false:失敗</returns>
		bool CreateDeviceMemory(string szDevMemName);

		/// <summary>The most device memory data items a project may hold.</summary>
		int GetMaxDevMemCount();
	}
}
