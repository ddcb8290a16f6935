// Stand-in for the C++ runtime's std::exception_ptr functions (__ExceptionPtrCopy,
// __ExceptionPtrDestroy): an exception_ptr is 8 bytes that refer to a caught exception; a copy
// refers to the same one, a destroyed one to none.
namespace CppRuntime
{
    public static unsafe class ExceptionPtr
    {
        public static void Copy(void* destination, void* source)
        {
            *(long*)destination = *(long*)source;
        }

        public static void Destroy(void* p)
        {
            *(long*)p = 0;
        }
    }
}
