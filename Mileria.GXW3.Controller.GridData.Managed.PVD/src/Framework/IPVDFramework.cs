using System;

namespace Mileria.GXW3.Controller.GridData.Managed.PVD.Framework
{
	/// <summary>
	/// The PVD grid-data framework a PVD work window drives: every call takes a function id and
	/// a CArguments set that carries the inputs in and the outputs back.
	/// </summary>
	public interface IPVDFramework : IDisposable
	{
		Result Check(FunctionId_Check id, CArguments args);
		Result Clear(FunctionId_Clear id, CArguments args);
		Result Create(FunctionId_Create id, CArguments args);
		Result Edit(FunctionId_Edit id, CArguments args);
		Result Get(FunctionId_Get id, CArguments args);
		Result Order(FunctionId_Order id, CArguments args);
		Result Register(FunctionId_Register id, CArguments args);
		Result Terminate(FunctionId_Terminate id, CArguments args);
		Result Update(FunctionId_Update id, CArguments args);
	}
}
