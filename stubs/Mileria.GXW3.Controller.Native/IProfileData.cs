// Stand-in for the maker's native cam-profile calculator (a C++ interface that the managed
// CProfileDataProxy only holds by pointer). The native engine can't be had here: an empty value
// type, so that the pointer field has a type.
namespace Mileria.GXW3.Controller.Native.ProfileDataCalculator
{
	public struct IProfileData
	{
	}
}
