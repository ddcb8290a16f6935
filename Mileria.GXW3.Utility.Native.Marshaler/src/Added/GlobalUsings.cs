// The Win32 critical section type of the shared runtime stand-in, which 234 sees only through an
// alias (its other runtime names are its own, in CppRuntime.Utility).
extern alias CppRuntimeAll;
global using _RTL_CRITICAL_SECTION = CppRuntimeAll::_RTL_CRITICAL_SECTION;
