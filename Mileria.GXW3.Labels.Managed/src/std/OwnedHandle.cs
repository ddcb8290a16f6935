/*
 * Models an 8-byte native value made of two 32-bit words at offsets 0 and 4. MoveFrom copies both
 * words from source to destination and zeroes the source; Destroy passes the word at offset 4 to
 * Module1.alo when it is nonzero.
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
    public struct OwnedHandle
    {
        [SpecialName]
        public static unsafe void MoveFrom(OwnedHandle* _this, OwnedHandle* source)
        {
            // A null destination skips the move and leaves source as it was. For example, source
            // words 5 and 7 end up in _this, and source becomes 0 and 0, so a later Destroy on
            // source skips Module1.alo.
            if (_this != null)
            {
                (*(int*) (((sbyte*) _this))) = 0;
                (*((int*) (((sbyte*) _this) + 4))) = 0;
                (*(int*) (((sbyte*) _this))) = (*(int*) (((sbyte*) source)));
                (*((int*) (((sbyte*) _this) + 4))) = (*((int*) (((sbyte*) source) + 4)));
                (*(int*) (((sbyte*) source))) = 0;
                (*((int*) (((sbyte*) source) + 4))) = 0;
            }
        }

        [SpecialName]
        public static unsafe void Destroy(OwnedHandle* _this)
        {
            uint num = (uint) (*((int*) (((sbyte*) _this) + 4)));
            if (num != 0)
            {
                global::Module1.alo(num);
            }
        }
    }
}
