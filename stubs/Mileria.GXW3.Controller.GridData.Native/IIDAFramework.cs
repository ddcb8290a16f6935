// Stand-in for the maker's native IDA grid-data framework (a C++ interface that the managed
// CIDAFrameworkProxy only holds by pointer). The native engine can't be had here: an empty value
// type, so that the pointer field has a type.
namespace Mileria.GXW3.Controller.GridData.Native.IDA.IDAFramework
{
	public struct IIDAFramework
	{
	}
}
