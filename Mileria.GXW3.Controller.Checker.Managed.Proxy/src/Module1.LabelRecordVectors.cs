/*
 * Low-level helpers for native containers whose fields sit in 32-bit slots and are read by pointer
 * casts. They move or copy small handles, build iterators and ranges, and keep a hashed, doubly
 * linked node list with a bucket array. They also sort and partition byte ranges. A node holder is
 * filled by AllocateNode and keeps the node until Release hands it out; InsertNode links the node
 * into the list and bucket, and Destroy frees it only if Release was never called. Load factor,
 * bucket count and bucket mask are read from fixed slots of the same table object, so every
 * hashing helper here depends on that shared layout.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Moves a two-slot handle: both slots are copied into self and then zeroed in _Right, so
    /// afterwards only self refers to what _Right held. Returning self allows chained assignment.
    /// </summary>
    internal static unsafe std.aqj* MoveAssign(std.aqj* self, std.aqj* _Right)
    {
        ((int*)self)[0] = ((int*)_Right)[0];
        ((int*)self)[1] = ((int*)_Right)[1];
        ((int*)_Right)[0] = 0;
        ((int*)_Right)[1] = 0;
        return self;
    }

    internal static unsafe std.aqi* MoveAssign(std.aqi* self, std.aqi* _Right)
    {
        ((int*)self)[0] = ((int*)_Right)[0];
        ((int*)self)[1] = ((int*)_Right)[1];
        ((int*)_Right)[0] = 0;
        ((int*)_Right)[1] = 0;
        return self;
    }

    internal static unsafe std.aqf* MoveAssign(std.aqf* self, std.aqf* _Right)
    {
        ((int*)self)[0] = ((int*)_Right)[0];
        ((int*)self)[1] = ((int*)_Right)[1];
        ((int*)_Right)[0] = 0;
        ((int*)_Right)[1] = 0;
        return self;
    }

    internal static unsafe std.aqe* MoveAssign(std.aqe* self, std.aqe* _Right)
    {
        ((int*)self)[0] = ((int*)_Right)[0];
        ((int*)self)[1] = ((int*)_Right)[1];
        ((int*)_Right)[0] = 0;
        ((int*)_Right)[1] = 0;
        return self;
    }

    /// <summary>
    /// Slot 1 is cleared before the allocation call so that, if the call does not return normally,
    /// the holder does not keep an old pointer that Destroy-style cleanup could later free. Slot 0
    /// holds the allocator set by ConstructNodeHolder, so that constructor must run first.
    /// </summary>
    internal static unsafe void AllocateNode(std.bsj* self)
    {
        ((int*)self)[1] = 0;
        int allocator = ((int*)self)[0];
        ((int*)self)[1] = (int)ifp(allocator, 1u);
    }

    internal static unsafe std.bsj* ConstructNodeHolder(std.bsj* self, std.azd* _Al_)
    {
        ((int*)self)[0] = (int)_Al_;
        ((int*)self)[1] = 0;
        return self;
    }

    /// <summary>
    /// The list's slot 0 is copied into the iterator as its position; comparing it with Equal or
    /// NotEqual tells whether a walk has reached the end.
    /// </summary>
    internal static unsafe std.apb* GetEnd(std.avj* list, std.apb* result)
    {
        ((int*)result)[0] = ((int*)list)[0];
        return result;
    }

    /// <summary>
    /// Copies 16 bytes as two 64-bit words, the same element stride that Advance uses for this
    /// type.
    /// </summary>
    internal static unsafe std.bgg* CopyAssign(std.bgg* self, std.bgg* _Right)
    {
        ((long*)self)[0] = ((long*)_Right)[0];
        ((long*)self)[1] = ((long*)_Right)[1];
        return self;
    }

    internal static unsafe void SwapPointers(std.ji** _Left, std.ji** _Right)
    {
        std.ji* temporary = *_Left;
        *_Left = *_Right;
        *_Right = temporary;
    }

    internal static unsafe std.ji* KeyOf(std.avg* _Val)
    {
        return (std.ji*)_Val;
    }

    internal static std.aow ForwardPredicate(std.aow _Val)
    {
        return _Val;
    }

    internal static unsafe boost.bqg* ConstructRange(boost.bqg* self, sbyte* first, sbyte* last)
    {
        ((int*)self)[0] = (int)first;
        ((int*)self)[1] = (int)last;
        return self;
    }

    internal static unsafe int Distance(sbyte* first, sbyte* last)
    {
        return (int)(last - first);
    }

    internal static unsafe sbyte* RangeBegin(boost.bqg* c)
    {
        return (sbyte*)((int*)c)[0];
    }

    internal static unsafe sbyte* RangeEnd(boost.bqg* c)
    {
        return (sbyte*)((int*)c)[1];
    }

    /// <summary>
    /// Byte count is last minus first, so an empty range moves nothing and returns _Dest unchanged.
    /// memmove is used, so source and destination may overlap. Example: first at 100, last at 104,
    /// dest at 200 copies 4 bytes and returns 204.
    /// </summary>
    internal static unsafe sbyte* CopyMemmovable(sbyte* _First, sbyte* _Last, sbyte* _Dest)
    {
        uint count = (uint)(int)(_Last - _First);
        memmove((void*)_Dest, (void*)_First, count);
        return _Dest + count;
    }

    internal static unsafe void SeekIterator(sbyte** _It, sbyte** _UIt)
    {
        *_It = *_UIt;
    }

    /// <summary>
    /// The element count passed along is the byte distance, because each element is one sbyte.
    /// </summary>
    internal static unsafe void Sort(sbyte* _First, sbyte* _Last, std.aow _Pred)
    {
        iye(_First, _Last, (int)(_Last - _First), _Pred);
    }

    internal static unsafe sbyte* UnwrapIterator(sbyte** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Zeroes all three slots, so the vector starts with no storage; the tag and _Val1 are not
    /// read.
    /// </summary>
    internal static unsafe std.bge* ConstructEmpty(std.bge* self, std._One_then_variadic_args_t tag, std.bbv* _Val1)
    {
        ((int*)self)[0] = 0;
        ((int*)self)[1] = 0;
        ((int*)self)[2] = 0;
        return self;
    }

    internal static unsafe void DestroyRange(boost.iterators.bsa* _First, boost.iterators.bsa* _Last)
    {
    }

    internal static unsafe void* ToVoidPointer(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.COLUMNID_LIST* _It)
    {
        return (void*)_It;
    }

    internal static unsafe void* ToVoidPointer(int* _It)
    {
        return (void*)_It;
    }

    internal static unsafe int* Forward(int* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.ST_INITIALVALUE_INFO* Forward(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.ST_INITIALVALUE_INFO* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void Construct(std.baz* allocator, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.ST_INITIALVALUE_INFO* _Ptr, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.ST_INITIALVALUE_INFO* value)
    {
        gyq(_Ptr, value);
    }

    internal static unsafe Mileria.GXW3.Labels.Native.InstanceIndex* Forward(Mileria.GXW3.Labels.Native.InstanceIndex* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Mileria.GXW3.Labels.Native.ST_REP_DEFINEID* Unfancy(Mileria.GXW3.Labels.Native.ST_REP_DEFINEID* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe Mileria.GXW3.Labels.Native.ST_REP_DEFINEID* Forward(Mileria.GXW3.Labels.Native.ST_REP_DEFINEID* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void AssignPointer(std.axv** _Obj, std.axv** source)
    {
        *_Obj = *source;
    }

    /// <summary>
    /// Moves the stored pointer by _Off elements of 16 bytes each; _Off of 3 adds 48 bytes and a
    /// negative _Off moves backward.
    /// </summary>
    internal static unsafe void Advance(std.bgg** _Where, int _Off)
    {
        *(int*)_Where = *(int*)_Where + _Off * 16;
    }

    internal static unsafe std.bgg* Dereference(std.bgg** _It)
    {
        return *_It;
    }

    internal static unsafe std.anz* Forward(std.anz* _Val)
    {
        return _Val;
    }

    internal static unsafe void* ToVoidPointer(std.anz* _It)
    {
        return (void*)_It;
    }

    /// <summary>
    /// Returns the character pointer kept in the iterator's first slot.
    /// </summary>
    internal static unsafe char* IteratorPointer(std.gd* _It)
    {
        return (char*)((int*)_It)[0];
    }

    internal static unsafe std.bbb* ConstructWithAllocator(std.bbb* self, std.bfj* allocator)
    {
        return self;
    }

    /// <summary>
    /// All three slots start at zero, giving an empty vector with no storage; the allocator
    /// argument is ignored.
    /// </summary>
    internal static unsafe std.avi* ConstructEmpty(std.avi* self, std.bfj* _Al)
    {
        ((int*)self)[0] = 0;
        ((int*)self)[1] = 0;
        ((int*)self)[2] = 0;
        return self;
    }

    internal static unsafe std.apb* Forward(std.apb* _It)
    {
        return _It;
    }

    /// <summary>
    /// Constructs value at the address in slot 1 and then moves slot 1 forward by 72 bytes, one
    /// element. Nothing here checks capacity, so the caller must already have made room. Example:
    /// end at 1000 becomes 1072.
    /// </summary>
    internal static unsafe void EmplaceBack(std.bvt* self, std.apk* value)
    {
        jnw(((int*)self)[1], value);
        ((int*)self)[1] = ((int*)self)[1] + 72;
    }

    internal static unsafe Mileria.GXW3.Controller.ReferenceData.Native.Label.ILabelReferenceDataController** Forward(Mileria.GXW3.Controller.ReferenceData.Native.Label.ILabelReferenceDataController** _Arg)
    {
        return _Arg;
    }

    internal static unsafe Mileria.GXW3.Controller.Project.Native.DataOperation.IDataOperation** Forward(Mileria.GXW3.Controller.Project.Native.DataOperation.IDataOperation** _Arg)
    {
        return _Arg;
    }

    internal static unsafe Mileria.GXW3.Controller.Online.Native.OnlineOperation.CommonOperation.IOffMonController** Forward(Mileria.GXW3.Controller.Online.Native.OnlineOperation.CommonOperation.IOffMonController** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.aqr* Forward(std.aqr* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same move pattern as MoveAssign, applied during construction: self receives both slots and
    /// _Right is left zeroed, so it no longer refers to them.
    /// </summary>
    internal static unsafe void MoveConstruct(std.avw* self, std.avw* _Right)
    {
        ((int*)self)[0] = ((int*)_Right)[0];
        ((int*)self)[1] = ((int*)_Right)[1];
        ((int*)_Right)[0] = 0;
        ((int*)_Right)[1] = 0;
    }

    internal static unsafe std.aqp* Forward(std.aqp* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void MoveConstruct(std.aqt* self, std.aqt* _Right)
    {
        ((int*)self)[0] = ((int*)_Right)[0];
        ((int*)self)[1] = ((int*)_Right)[1];
        ((int*)_Right)[0] = 0;
        ((int*)_Right)[1] = 0;
    }

    internal static unsafe std.aqo* Forward(std.aqo* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void MoveConstruct(std.avz* self, std.avz* _Right)
    {
        ((int*)self)[0] = ((int*)_Right)[0];
        ((int*)self)[1] = ((int*)_Right)[1];
        ((int*)_Right)[0] = 0;
        ((int*)_Right)[1] = 0;
    }

    internal static unsafe std.aqk* Forward(std.aqk* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void MoveConstruct(std.awj* self, std.awj* _Right)
    {
        ((int*)self)[0] = ((int*)_Right)[0];
        ((int*)self)[1] = ((int*)_Right)[1];
        ((int*)_Right)[0] = 0;
        ((int*)_Right)[1] = 0;
    }

    internal static unsafe std.aqj* Forward(std.aqj* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void MoveConstruct(std.awm* self, std.awm* _Right)
    {
        ((int*)self)[0] = ((int*)_Right)[0];
        ((int*)self)[1] = ((int*)_Right)[1];
        ((int*)_Right)[0] = 0;
        ((int*)_Right)[1] = 0;
    }

    internal static unsafe std.aqi* Forward(std.aqi* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void MoveConstruct(std.awn* self, std.awn* _Right)
    {
        ((int*)self)[0] = ((int*)_Right)[0];
        ((int*)self)[1] = ((int*)_Right)[1];
        ((int*)_Right)[0] = 0;
        ((int*)_Right)[1] = 0;
    }

    internal static unsafe std.aqf* Forward(std.aqf* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void MoveConstruct(std.awt* self, std.awt* _Right)
    {
        ((int*)self)[0] = ((int*)_Right)[0];
        ((int*)self)[1] = ((int*)_Right)[1];
        ((int*)_Right)[0] = 0;
        ((int*)_Right)[1] = 0;
    }

    internal static unsafe std.aqe* Forward(std.aqe* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void MoveConstruct(std.aqw* self, std.aqw* _Right)
    {
        ((int*)self)[0] = ((int*)_Right)[0];
        ((int*)self)[1] = ((int*)_Right)[1];
        ((int*)_Right)[0] = 0;
        ((int*)_Right)[1] = 0;
    }

    /// <summary>
    /// Sets slot 0 equal to slot 1, so the range from the first constructed element to the current
    /// end becomes empty, and returns that end. DestroyGuard does nothing, so calling Release first
    /// changes only what these slots report.
    /// </summary>
    internal static unsafe std.bgg* Release(std.bwf* self)
    {
        int last = ((int*)self)[1];
        ((int*)self)[0] = last;
        return (std.bgg*)last;
    }

    internal static unsafe void DestroyGuard(std.bwf* self)
    {
    }

    /// <summary>
    /// Slots 0 and 1 both start at _Dest, so the range of constructed elements is empty. Slot 2
    /// keeps the allocator.
    /// </summary>
    internal static unsafe std.bwf* ConstructBackout(std.bwf* self, std.bgg* _Dest, std.bgf* _Al_)
    {
        ((int*)self)[0] = (int)_Dest;
        ((int*)self)[1] = (int)_Dest;
        ((int*)self)[2] = (int)_Al_;
        return self;
    }

    /// <summary>
    /// Calls hsy only when slot 0 holds a non-zero pointer, so a zeroed or empty object is skipped.
    /// </summary>
    internal static unsafe void Destroy(std.bwi* self)
    {
        uint pointer = (uint)((int*)self)[0];
        if (pointer != 0u)
        {
            hsy(pointer);
        }
    }

    /// <summary>
    /// Runs itu on the wrapped functor, then returns the same address viewed as the iterator base
    /// type.
    /// </summary>
    internal static unsafe boost.iterators.bsa* DestroyFunctor(boost.iterators.detail.bwk* self)
    {
        itu((boost.algorithm.brz*)self);
        return (boost.iterators.bsa*)self;
    }

    internal static unsafe sbyte* RangeEnd(boost.iterator_range_detail.bwl* self)
    {
        return (sbyte*)((int*)self)[1];
    }

    internal static unsafe sbyte* RangeBegin(boost.iterator_range_detail.bwl* self)
    {
        return (sbyte*)((int*)self)[0];
    }

    /// <summary>
    /// Iterators are equal exactly when their stored node pointers match; no node contents are
    /// compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NotEqual(std.apb* self, std.apb* _Right)
    {
        return ((int*)self)[0] != ((int*)_Right)[0];
    }

    /// <summary>
    /// The stored value starts 8 bytes into the node, after the two 4-byte link slots. For a node
    /// at 5000 the value is at 5008.
    /// </summary>
    internal static unsafe std.avg* ValuePointer(std.apb* self)
    {
        return (std.avg*)(((int*)self)[0] + 8);
    }

    internal static unsafe void DestroyTag(boost.bwe* self, void* unused)
    {
    }

    internal static unsafe boost.iterators.bsa* AsBase(boost.iterators.detail.bwk* self)
    {
        return (boost.iterators.bsa*)self;
    }

    internal static unsafe boost.iterators.bsa* ToBase(boost.iterators.detail.bwk* self)
    {
        return (boost.iterators.bsa*)self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Equal(std.apb* self, std.apb* _Right)
    {
        return ((int*)self)[0] == ((int*)_Right)[0];
    }

    internal static unsafe std.ji** Forward(std.ji** _Arg)
    {
        return _Arg;
    }

    internal static unsafe boost.iterator_range_detail.bwn* ConstructRange(boost.iterator_range_detail.bwn* self, sbyte* first, sbyte* last)
    {
        ((int*)self)[0] = (int)first;
        ((int*)self)[1] = (int)last;
        return self;
    }

    /// <summary>
    /// Random-access distance is a plain pointer difference in bytes, which equals the element
    /// count for sbyte elements.
    /// </summary>
    internal static unsafe int Distance(sbyte* first, sbyte* last, boost.iterators.random_access_traversal_tag tag)
    {
        return (int)(last - first);
    }

    internal static unsafe sbyte* CopyTrivial(sbyte* _First, sbyte* _Last, sbyte* _Dest)
    {
        uint count = (uint)(int)(_Last - _First);
        memmove((void*)_Dest, (void*)_First, count);
        return _Dest + count;
    }

    internal static unsafe sbyte* Dereference(sbyte** _Val)
    {
        return *_Val;
    }

    internal static unsafe sbyte** Forward(sbyte** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bbv* Forward(std.bbv* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Defined as the negation of jdo, which Equal also calls, so NotEqual and Equal always give
    /// opposite answers for the same pair.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NotEqual(boost.iterators.bwo* lhs, boost.iterators.bwo* rhs)
    {
        return !jdo((boost.algorithm.brz*)lhs, (boost.algorithm.brz*)rhs);
    }

    internal static unsafe void* ToVoidPointer(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.ST_INITIALVALUE_INFO* _It)
    {
        return (void*)_It;
    }

    internal static unsafe void* ToVoidPointer(Mileria.GXW3.Labels.Native.InstanceIndex* _It)
    {
        return (void*)_It;
    }

    internal static unsafe void* ToVoidPointer(Mileria.GXW3.Labels.Native.ST_REP_DEFINEID* _It)
    {
        return (void*)_It;
    }

    internal static unsafe void* ToVoidPointer(std.asj* _It)
    {
        return (void*)_It;
    }

    internal static unsafe std.axv** Forward(std.axv** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.bfj* Forward(std.bfj* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Zeroes the three slots so the container starts with no storage; the tag and _Val1 are not
    /// read.
    /// </summary>
    internal static unsafe std.bfh* ConstructEmpty(std.bfh* self, std._One_then_variadic_args_t tag, std.bfj* _Val1)
    {
        ((int*)self)[0] = 0;
        ((int*)self)[1] = 0;
        ((int*)self)[2] = 0;
        return self;
    }

    internal static unsafe void DestroyRange(std.apb* _First, std.apb* _Last)
    {
    }

    internal static unsafe void DestroyFunctor(boost.iterators.bsa* f)
    {
        itu((boost.algorithm.brz*)f);
    }

    /// <summary>
    /// Hands the node out of slot 1 and zeroes that slot, so a later Destroy on this holder sees 0
    /// and does not free a node that now belongs to the list. Release must therefore come after a
    /// successful InsertNode and before Destroy.
    /// </summary>
    internal static unsafe std.bcb* Release(std.bwu* self)
    {
        int node = ((int*)self)[1];
        ((int*)self)[1] = 0;
        return (std.bcb*)node;
    }

    internal static unsafe std.ji* ExtractKey(std.avg* _Val)
    {
        return (std.ji*)_Val;
    }

    internal static unsafe void DestroyFunctor(boost.iterators.bsb* self)
    {
        itu((boost.algorithm.brz*)self);
    }

    /// <summary>
    /// Target sizing uses the element count in slot 2 plus one, so room is made for the element
    /// about to be inserted. izl turns that count into a value passed to izk.
    /// </summary>
    internal static unsafe void GrowForInsert(std.aqz* self)
    {
        uint newSize = (uint)(((int*)self)[2] + 1);
        izk(self, izl(self, newSize));
    }

    /// <summary>
    /// Compares the load factor after one more insertion with the maximum in slot 0, using the
    /// bucket count in slot 7. Example: maximum 1.0, 8 elements and 8 buckets give 9 / 8 = 1.125,
    /// so the result is true; with 16 buckets it is 0.5625 and false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CheckRehashRequired(std.aqz* self)
    {
        float maxLoadFactor = *(float*)self;
        float newSize = (uint)(((int*)self)[2] + 1);
        float bucketCount = (uint)((int*)self)[7];
        return maxLoadFactor < (double)newSize / bucketCount;
    }

    /// <summary>
    /// Nodes hold the next pointer in slot 0 and the previous pointer in slot 1. The table keeps
    /// the element count in slot 2, the bucket array in slot 3, the bucket mask in slot 6 and the
    /// list end node in slot 1.
    /// </summary>
    internal static unsafe std.bcb* InsertNode(std.aqz* self, uint _Hashval, std.bcb* _Insert_before, std.bcb* _Newnode)
    {
        int* fields = (int*)self;
        int previous = ((int*)_Insert_before)[1];
        // The count rises before the links change, and the four link writes then place _Newnode
        // between previous and _Insert_before.
        fields[2] = fields[2] + 1;
        ((int*)_Newnode)[0] = (int)_Insert_before;
        ((int*)_Newnode)[1] = previous;
        *(int*)previous = (int)_Newnode;
        ((int*)_Insert_before)[1] = (int)_Newnode;
        // Bucket index is hash AND mask, and each bucket is 8 bytes holding its first and last
        // node. Example: hash 0x2B with mask 7 gives index 3, at byte 24 of the array.
        int* bucket = (int*)(fields[3] + (fields[6] & (int)_Hashval) * 8);
        // A bucket whose first entry is the list end node is empty, so the new node becomes both
        // its first and its last.
        if (bucket[0] == fields[1])
        {
            bucket[0] = (int)_Newnode;
            bucket[1] = (int)_Newnode;
        }
        else if (bucket[0] == (int)_Insert_before)
        {
            // Inserting just before the bucket's first node makes the new node the bucket's new
            // first node.
            bucket[0] = (int)_Newnode;
        }
        else if (bucket[1] == previous)
        {
            // Inserting right after the bucket's last node, in front of its successor, makes the
            // new node the bucket's new last node.
            bucket[1] = (int)_Newnode;
        }

        return _Newnode;
    }

    /// <summary>
    /// Frees a 40-byte node only when slot 1 still holds one, meaning Release did not take it.
    /// </summary>
    internal static unsafe void Destroy(std.bwu* self)
    {
        uint node = (uint)((int*)self)[1];
        if (node != 0u)
        {
            delete((void*)node, 40u);
        }
    }

    internal static unsafe boost.algorithm.brz* AsBase(boost.iterators.bsb* self)
    {
        return (boost.algorithm.brz*)self;
    }

    internal static unsafe boost.algorithm.brz* DestroyFunctor(boost.iterators.detail.bxa* self)
    {
        itu((boost.algorithm.brz*)self);
        return (boost.algorithm.brz*)self;
    }

    /// <summary>
    /// The wrapped function object starts 24 bytes into the finder, the same offset that
    /// GetFunction and FunctionStorage use for the base type.
    /// </summary>
    internal static unsafe boost.yy* GetFunction(boost.iterators.detail.bxa* self)
    {
        return (boost.yy*)((byte*)self + 24);
    }

    internal static unsafe float MaxLoadFactor(std.aqz* self)
    {
        return *(float*)self;
    }

    internal static unsafe uint BucketCount(std.aqz* self)
    {
        return (uint)((int*)self)[7];
    }

    /// <summary>
    /// A fixed constant is returned; the list itself is not read.
    /// </summary>
    internal static unsafe uint MaxSize(std.avj* self)
    {
        return 107374182u;
    }

    /// <summary>
    /// While slot 0 still points at a table, destruction calls jad on it. If slot 0 is zeroed
    /// before destruction, that call is skipped.
    /// </summary>
    internal static unsafe void Destroy(std.aqz._Clear_guard* self)
    {
        uint target = (uint)((int*)self)[0];
        if (target != 0u)
        {
            jad(target);
        }
    }

    internal static unsafe std.aqz._Clear_guard* ConstructClearGuard(std.aqz._Clear_guard* self, std.aqz* _Target_)
    {
        ((int*)self)[0] = (int)_Target_;
        return self;
    }

    internal static unsafe boost.algorithm.brz* AsBase(boost.iterators.detail.bxa* self)
    {
        return (boost.algorithm.brz*)self;
    }

    internal static unsafe boost.algorithm.brz* ToBase(boost.iterators.detail.bxa* self)
    {
        return (boost.algorithm.brz*)self;
    }

    internal static unsafe std.avg* ValuePointer(std.anz* self)
    {
        return (std.avg*)(((int*)self)[0] + 8);
    }

    internal static unsafe uint MaxSize(std.avi* self)
    {
        return 1073741823u;
    }

    internal static unsafe float* MaxLoadFactorPointer(std.aqz* self)
    {
        return (float*)self;
    }

    /// <summary>
    /// Bucket count needed is size divided by the maximum load factor, rounded up. Example: 9
    /// elements at 1.0 need 9 buckets; at 0.75, 9 / 0.75 = 12.
    /// </summary>
    internal static unsafe uint MinBucketsFor(std.aqz* self, uint _For_size)
    {
        float maxLoadFactor = *(float*)self;
        return (uint)(float)Math.Ceiling((double)((float)_For_size / maxLoadFactor));
    }

    /// <summary>
    /// Hashes the key with hol and masks the result with slot 6, so the index always lies in
    /// 0..mask. This matches the masking in InsertNode only when both use the same hash.
    /// </summary>
    internal static unsafe uint BucketIndex(std.aqz* self, std.ji* _Keyval)
    {
        uint hash = hol((std.lo*)self, _Keyval);
        return (uint)((int*)self)[6] & hash;
    }

    /// <summary>
    /// The end iterator holds the table's list end node from slot 1, the same value InsertNode
    /// compares against to detect an empty bucket.
    /// </summary>
    internal static unsafe std.anz* GetEnd(std.aqz* self, std.anz* result)
    {
        ((int*)result)[0] = ((int*)self)[1];
        return result;
    }

    /// <summary>
    /// Moves the nodes from _First up to but not including _Last so they sit in front of _Before.
    /// Each predecessor is read before its link is overwritten, because every later write depends
    /// on the old value. First the three next links are rerouted, then the three previous links are
    /// fixed. The result is _Last, the node now following the moved range.
    /// </summary>
    internal static unsafe std.bcb* Splice(std.bcb* _Before, std.bcb* _First, std.bcb* _Last)
    {
        int firstPrevious = ((int*)_First)[1];
        *(int*)firstPrevious = (int)_Last;
        int lastPrevious = ((int*)_Last)[1];
        *(int*)lastPrevious = (int)_Before;
        int beforePrevious = ((int*)_Before)[1];
        *(int*)beforePrevious = (int)_First;
        ((int*)_Before)[1] = lastPrevious;
        ((int*)_Last)[1] = firstPrevious;
        ((int*)_First)[1] = beforePrevious;
        return _Last;
    }

    internal static unsafe uint MaxSize(std.bfj* allocator)
    {
        return 107374182u;
    }

    internal static unsafe std.bfi* AsBase(std.bfh* self)
    {
        return (std.bfi*)self;
    }

    internal static unsafe uint MaxSize(std.bfi* allocator)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Slot 1 takes the node before _First and slot 2 takes _First itself, so the eraser knows both
    /// the first node to remove and where the survivors rejoin.
    /// </summary>
    internal static unsafe std.aqz._Range_eraser* ConstructRangeEraser(std.aqz._Range_eraser* self, std.avj* _List_, std.bcb* _First_)
    {
        ((int*)self)[0] = (int)_List_;
        ((int*)self)[1] = ((int*)_First_)[1];
        ((int*)self)[2] = (int)_First_;
        return self;
    }

    internal static unsafe void DestroyNode(std.bcc* self)
    {
    }

    internal static unsafe std.bfi* ConstructWithAllocator(std.bfi* self, std.bfj* allocator)
    {
        return self;
    }

    /// <summary>
    /// When the value at offset 20 is 8 or more, the characters live behind the pointer in slot 0.
    /// Otherwise they are stored in place starting at r itself, so r is used directly.
    /// </summary>
    internal static unsafe std.gd* MakeBeginIterator(std.gd* self, std.ji* r)
    {
        char* text = (char*)r;
        if ((uint)((int*)r)[5] >= 8u)
        {
            text = (char*)((int*)r)[0];
        }

        ((int*)self)[0] = (int)text;
        return self;
    }

    /// <summary>
    /// hpk fills self from r; self is returned so the call can be used as an expression.
    /// </summary>
    internal static unsafe std.gd* MakeIterator(std.gd* self, std.ji* r)
    {
        hpk(r, self);
        return self;
    }

    internal static unsafe boost.iterator_range_detail.bxc* ConstructRange(boost.iterator_range_detail.bxc* self, sbyte* first, sbyte* last)
    {
        ((int*)self)[0] = (int)first;
        ((int*)self)[1] = (int)last;
        return self;
    }

    /// <summary>
    /// Compares with the built-in &lt; on sbyte values. When the new value is smaller than the
    /// first element, jbx is called and the value is written at the front. Otherwise the value is
    /// shifted left through larger neighbours. The inner loop has no bound check because *_First is
    /// not greater than value, so the walk stops there. Example: [1,3,2] with next at 2 copies 3
    /// rightward and stops at 1, giving [1,2,3].
    /// </summary>
    internal static unsafe sbyte* InsertionSort(sbyte* _First, sbyte* _Last, std.aow _Pred)
    {
        if (_First != _Last)
        {
            for (sbyte* next = _First + 1; next != _Last; next++)
            {
                sbyte value = *next;
                if (value < *_First)
                {
                    jbx(_First, next, next + 1);
                    *_First = value;
                }
                else
                {
                    sbyte* hole = next;
                    for (sbyte* previous = next - 1; value < *previous; previous--)
                    {
                        *hole = *previous;
                        hole = previous;
                    }

                    *hole = value;
                }
            }
        }

        return _Last;
    }

    /// <summary>
    /// jbz is called on a range that shrinks by one element each time, until fewer than two remain.
    /// Example: 4 elements give calls on lengths 4, 3 and 2.
    /// </summary>
    internal static unsafe void SortHeap(sbyte* _First, sbyte* _Last, std.aow _Pred)
    {
        int count = (int)(_Last - _First);
        if (count >= 2)
        {
            do
            {
                jbz(_First, _Last, _Pred);
                _Last = _Last - 1;
                count = count - 1;
            }
            while (count >= 2);
        }
    }

    /// <summary>
    /// Three-way partition around the middle element, after jcb is run on the first, middle and
    /// last elements. The two pointers returned in self bound the block of elements equal to the
    /// pivot: smaller ones end up before pivotFirst and larger ones from pivotLast onward. Example:
    /// 7 elements put middle at first + 3.
    /// </summary>
    internal static unsafe std.bxd* PartitionByMedianGuess(std.bxd* self, sbyte* _First, sbyte* _Last, std.aow _Pred)
    {
        sbyte* middle = _First + ((_Last - _First) >> 1);
        jcb(_First, middle, _Last - 1, _Pred);
        sbyte* pivotFirst = middle;
        sbyte* pivotLast = middle + 1;
        sbyte temporary;

        // Equality is tested as neither element being less than the other. The block first widens
        // over neighbours that already equal the pivot.
        while (_First < pivotFirst && !(pivotFirst[-1] < *pivotFirst) && !(*pivotFirst < pivotFirst[-1]))
        {
            pivotFirst--;
        }

        while (pivotLast < _Last && !(*pivotLast < *pivotFirst) && !(*pivotFirst < *pivotLast))
        {
            pivotLast++;
        }

        sbyte* greaterTop = pivotLast;
        sbyte* lessBottom = pivotFirst;
        while (true)
        {
            // Moves right past larger elements and swaps equal ones onto the block's right edge.
            // It stops at a smaller element, which belongs on the left.
            for (; greaterTop < _Last; greaterTop++)
            {
                if (*pivotFirst < *greaterTop)
                {
                    continue;
                }

                if (*greaterTop < *pivotFirst)
                {
                    break;
                }

                if (pivotLast != greaterTop)
                {
                    temporary = *pivotLast;
                    *pivotLast = *greaterTop;
                    *greaterTop = temporary;
                }

                pivotLast++;
            }

            // Mirror scan leftward: smaller elements are skipped, equal ones join the block's left
            // edge, and a larger one stops the scan.
            for (; _First < lessBottom; lessBottom--)
            {
                sbyte* candidate = lessBottom - 1;
                if (*candidate < *pivotFirst)
                {
                    continue;
                }

                if (*pivotFirst < *candidate)
                {
                    break;
                }

                pivotFirst--;
                if (pivotFirst != candidate)
                {
                    temporary = *pivotFirst;
                    *pivotFirst = *candidate;
                    *candidate = temporary;
                }
            }

            // The left side is exhausted, so the smaller element at greaterTop is rotated into the
            // front of the block and the whole block shifts one place right.
            if (lessBottom == _First)
            {
                if (greaterTop == _Last)
                {
                    break;
                }

                if (pivotLast != greaterTop)
                {
                    temporary = *pivotFirst;
                    *pivotFirst = *pivotLast;
                    *pivotLast = temporary;
                }

                pivotLast++;
                temporary = *pivotFirst;
                *pivotFirst = *greaterTop;
                *greaterTop = temporary;
                pivotFirst++;
                greaterTop++;
            }
            else if (greaterTop == _Last)
            {
                // The right side is exhausted, so the larger element below lessBottom is rotated
                // to the block's end and the block shifts one place left.
                lessBottom--;
                pivotFirst--;
                if (lessBottom != pivotFirst)
                {
                    temporary = *lessBottom;
                    *lessBottom = *pivotFirst;
                    *pivotFirst = temporary;
                }

                pivotLast--;
                temporary = *pivotFirst;
                *pivotFirst = *pivotLast;
                *pivotLast = temporary;
            }
            else
            {
                // Both scans stopped on misplaced elements, so one swap puts each on its correct
                // side.
                lessBottom--;
                temporary = *greaterTop;
                *greaterTop = *lessBottom;
                *lessBottom = temporary;
                greaterTop++;
            }
        }

        ((int*)self)[0] = (int)pivotFirst;
        ((int*)self)[1] = (int)pivotLast;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Equal(boost.iterators.bsa* f1, boost.iterators.bsa* f2, boost.mpl.aou tag)
    {
        return jdo((boost.algorithm.brz*)f1, (boost.algorithm.brz*)f2);
    }

    internal static unsafe std.bgg* Unfancy(std.bgg* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe std.bgg* Forward(std.bgg* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// jcj's result counts as a match when it lies before _Last and the element there is not
    /// greater than the 16-bit unsigned value read from _Val.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BinarySearch(sbyte* _First, sbyte* _Last, char* _Val, std.aow _Pred)
    {
        sbyte* found = jcj(_First, _Last, _Val, _Pred);
        return found != _Last && !(*(ushort*)_Val < *found);
    }

    internal static unsafe std.avg* Forward(std.avg* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Writes the new pointer and returns the one it replaced, so the caller keeps the old node.
    /// </summary>
    internal static unsafe std.bcb* Exchange(std.bcb** _Val, void** _New_val)
    {
        int old = *(int*)_Val;
        *(int*)_Val = *(int*)_New_val;
        return (std.bcb*)old;
    }

    internal static unsafe void AssignPointer(std.bcb** _Obj, std.bcb** source)
    {
        *_Obj = *source;
    }

    internal static unsafe void DestroyFunctor(boost.algorithm.brz* f)
    {
        itu(f);
    }

    internal static unsafe boost.yy* GetFunction(boost.algorithm.brz* f)
    {
        return (boost.yy*)((byte*)f + 24);
    }

    /// <summary>
    /// isx writes its result into self, which is returned. a0 and a1 are iterators passed by value.
    /// </summary>
    internal static unsafe boost.yy* Invoke(boost.yy* self, boost.detail.function.function_buffer* function_obj_ptr, std.gd a0, std.gd a1)
    {
        isx((boost.algorithm.detail.bkp*)function_obj_ptr, self, a0, a1);
        return self;
    }

    /// <summary>
    /// Same pattern as the other AllocateNode: slot 1 is cleared before the hwv call, so a failed
    /// allocation leaves no stale node for Destroy to free.
    /// </summary>
    internal static unsafe void AllocateNode(std.bwu* self)
    {
        ((int*)self)[1] = 0;
        int allocator = ((int*)self)[0];
        ((int*)self)[1] = (int)hwv(allocator, 1u);
    }

    /// <summary>
    /// Slot 0 keeps the allocator used later by AllocateNode, and slot 1 starts empty, so Destroy
    /// frees nothing until a node is allocated.
    /// </summary>
    internal static unsafe std.bwu* ConstructNodeHolder(std.bwu* self, std.bfj* _Al_)
    {
        ((int*)self)[0] = (int)_Al_;
        ((int*)self)[1] = 0;
        return self;
    }

    internal static unsafe boost.yy* FunctionStorage(boost.algorithm.brz* self)
    {
        return (boost.yy*)((byte*)self + 24);
    }

    /// <summary>
    /// Passes the copy, move, destroy or query request straight to jbq; the tag only selects this
    /// overload.
    /// </summary>
    internal static unsafe void Manage(boost.detail.function.function_buffer* in_buffer, boost.detail.function.function_buffer* out_buffer, boost.detail.function.functor_manager_operation_type op, boost.detail.function.function_obj_tag tag)
    {
        jbq(in_buffer, out_buffer, op);
    }

    internal static unsafe void Manage(boost.detail.function.function_buffer* in_buffer, boost.detail.function.function_buffer* out_buffer, boost.detail.function.functor_manager_operation_type op, boost.apc tag)
    {
        jbq(in_buffer, out_buffer, op);
    }

    /// <summary>
    /// When slot 2 is greater than 8, the buffer in slot 0 is freed if it is non-zero. Bit 1 of
    /// flags decides whether the 16-byte object itself is deleted: flags 1 deletes it, and flags 0
    /// only runs the cleanup.
    /// </summary>
    internal static unsafe void* DeletingDestructor(boost.algorithm.detail.bkp* self, uint flags)
    {
        if ((uint)((int*)self)[2] > 8u)
        {
            uint buffer = (uint)((int*)self)[0];
            if (buffer != 0u)
            {
                jip((void*)buffer);
            }
        }

        if ((flags & 1u) != 0u)
        {
            delete((void*)self, 16u);
        }

        return (void*)self;
    }
}
