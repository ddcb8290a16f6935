/*
 * Enumerations naming the operations of the PVD grid-data framework, grouped by kind of call such
 * as check, edit, get or update. Members take their values from declaration order starting at
 * zero, so inserting or reordering one renumbers those after it.
 */
namespace Mileria.GXW3.Controller.GridData.Managed.PVD
{
	/// <summary>Function families of the PVD grid-data framework (IPVDFramework): one enum per call.</summary>
	public enum FunctionId_Check { VersionCheck, String }

	public enum FunctionId_Clear { ClearDisplay, History }

	public enum FunctionId_Create { Root, TreeInfo }

	public enum FunctionId_Edit
	{
		/// <summary>
		/// History also appears in FunctionId_Clear; the two are separate enums, so each has its
		/// own value.
		/// </summary>
		EditString, EditSave, Copy, Cut, Paste, Delete, InitialValueSet, History,
		UndoEditOperation, RedoEditOperation, SetPluginParameter,
	}

	public enum FunctionId_Get
	{
		RootInfo, TreeInfo, ColInfo, ItemInfoList, CellInfoList, CellValueList, CellDisplay, CellFormat,
		GetCellData, Dialog, SearchString, ModifyNo, PasteableOrNot, StateEdit, StateOpt,
		CanUndoEditOperation, CanRedoEditOperation, UndoCellInfo, RedoCellInfo,
	}

	public enum FunctionId_Order { Move, OrderCol }

	public enum FunctionId_Register { RegisterEvent }

	public enum FunctionId_Terminate { TermClass }

	public enum FunctionId_Update { CreateColData, DeleteColData, ChangeColData, ChangeColFolder, BaseFolder_Change }
}
