/*
 * Models an 8-byte native exception_ptr whose copying and destruction are done by
 * Module1.__ExceptionPtrCopy and Module1.__ExceptionPtrDestroy. CopyFrom does nothing when the
 * destination is null, while Destroy passes its pointer on without a null test.
 */
namespace std
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [
        StructLayout(
            LayoutKind.Sequential,
            Size = 8
        ),
        NativeCppClass
    ]
    internal struct exception_ptr
    {
        [SpecialName]
        public static unsafe void CopyFrom(exception_ptr* _this, exception_ptr* other)
        {
            if (_this != null)
            {
                global::Module1.__ExceptionPtrCopy((_this), (other));
            }
        }

        [SpecialName]
        public static unsafe void Destroy(exception_ptr* _this)
        {
            global::Module1.__ExceptionPtrDestroy(_this);
        }
    }
}
