extern alias CppRuntimeAll;
// The C runtime and C++ library functions that 097's Module1 helpers call and the decompiler left
// out: memory moves, the parameter and length errors, errno, and the relation flow vector's and
// wide string's element copy, destroy and storage calls (198-byte records, 32-bit layout).
using System;
using RelationFlowData = Mileria.GXW3.Entity.Native.Base.ProjectInfo.DockingWindow.DF.RelationFlowData;

internal static unsafe partial class Module1
{
    /// <summary>The module's two global objects, set once by their initializers.</summary>
    private static bool avv;
    private static bool avt;

    internal static void* memmove(void* destination, void* source, uint count)
    {
        return CppRuntimeAll::CppRuntime.Crt.MemMove(destination, source, count);
    }

    internal static int* _errno()
    {
        return CppRuntimeAll::CppRuntime.Crt.Errno();
    }

    internal static void _invalid_parameter_noinfo()
    {
    }

    internal static void _invalid_parameter_noinfo_noreturn()
    {
        throw new ArgumentException("invalid parameter");
    }

    /// <summary>std::_Xlength_error: a string or vector would grow past its largest size.</summary>
    internal static void bsy()
    {
        throw new OutOfMemoryException("length error");
    }

    private static bool cbp()
    {
        return true;
    }

    private static bool cbq()
    {
        return true;
    }

    /// <summary>Destroys one relation flow record: it is left empty.</summary>
    internal static void cco(RelationFlowData* p)
    {
        for (int i = 0; i < 198; i++)
        {
            ((byte*)p)[i] = 0;
        }
    }

    /// <summary>Copy-assigns one relation flow record.</summary>
    internal static void cao(RelationFlowData* destination, RelationFlowData* source)
    {
        Buffer.MemoryCopy(source, destination, 198, 198);
    }

    /// <summary>Copies [first, last) into raw storage at destination; the end of the copy.</summary>
    internal static RelationFlowData* cde(RelationFlowData* first, RelationFlowData* last, RelationFlowData* destination, std.ml* allocator)
    {
        for (; first != last; first = (RelationFlowData*)((byte*)first + 198), destination = (RelationFlowData*)((byte*)destination + 198))
        {
            cao(destination, first);
        }
        return destination;
    }

    /// <summary>Frees the vector's storage (its records destroyed) and leaves it empty.</summary>
    internal static void cbe(std.md* self)
    {
        RelationFlowData* first = *(RelationFlowData**)self;
        if (first != null)
        {
            DestroyRelationFlowRange(self, first, *(RelationFlowData**)((byte*)self + 4));
            delete(first, RelationFlowCapacity(self) * 198u);
        }
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
    }

    /// <summary>Empties the vector and gives it new storage for capacity records.</summary>
    internal static void ccp(std.md* self, uint capacity)
    {
        cbe(self);
        BuyRelationFlowStorage(self, capacity);
    }

    /// <summary>Assigns size characters at source to the wide string: inline up to 7, else on the heap.</summary>
    internal static void bvo(std.dv* self, char* source, uint size)
    {
        if (*(uint*)((byte*)self + 20) >= 8u)
        {
            delete(*(char**)self, (*(uint*)((byte*)self + 20) + 1u) * 2u);
        }
        char* text = (char*)self;
        uint capacity = 7u;
        if (size > 7u)
        {
            capacity = size;
            text = AllocateWideChars((std.fx*)self, size + 1u);
            *(char**)self = text;
        }
        Buffer.MemoryCopy(source, text, size * 2u, size * 2u);
        text[size] = '\0';
        *(uint*)((byte*)self + 16) = size;
        *(uint*)((byte*)self + 20) = capacity;
    }
}
