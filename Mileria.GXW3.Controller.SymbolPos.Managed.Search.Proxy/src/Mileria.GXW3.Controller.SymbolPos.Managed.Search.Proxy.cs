/*
 * Static helpers let managed code read and change native objects directly, treating their memory
 * as 32-bit words at fixed offsets. Two-word holders are zeroed by the Initialize overloads and
 * moved by copying both words and then zeroing the source. They are destroyed by passing a nonzero
 * second word to cmz, and the deleting variants also free the block when flag bit 1 is set.
 * Because a move zeroes its source, destroying a moved-from holder calls nothing. Vector-like
 * objects keep a begin word at offset 0 and an end word at offset 4, and iterators are single
 * address words that are compared, advanced or dereferenced in place. Other helpers copy UTF-16
 * text out of a native string object, hash 8-byte keys into buckets, and guard memmove with
 * argument checks.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// 内部使用クラスです。
/// </summary>
internal partial class Module1 {
  /// <summary>
  /// 文字列を読み出します。
  /// </summary>
  /// <param name="basicString">文字列を取得するネイティブ basic_string オブジェクトのポインタ。</param>
  /// <returns>文字列。</returns>
  internal static unsafe string ReadUnicodeString(std.hu* basicString) {
    // Starts by assuming the characters are stored inline at offset 0 of the object itself. The
    // capacity check below replaces this with a heap pointer when the text does not fit there.
    char* pointer = (char*)basicString;
    // The length in UTF-16 units is read from the word at offset 16, the same offset that
    // GetStringSize reads.
    uint size = (uint)(*(int*)((nint)basicString + 16));
    // The capacity word at offset 20 selects where the characters are. A capacity of 7 or less
    // leaves them inline in the first 16 bytes. A capacity of 8 or more, for example 15, means the
    // word at offset 0 holds a pointer to the character buffer.
    if (8u <= (uint)(*(int*)((nint)basicString + 20)))
      pointer = *(char**)basicString;
    // The length was read as a signed int and then reinterpreted as unsigned, so a negative stored
    // value becomes a large unsigned one. Such a value is rejected here instead of reaching the
    // string constructor.
    if (size > unchecked((uint)int.MaxValue))
      throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
    // Copies exactly `size` characters. The copy does not look for a terminator, so any embedded
    // zero characters are kept in the result.
    return new string(pointer, 0, (int)size);
  }

  /// <summary>
  /// ネイティブのオブジェクトを移動コンストラクションします。
  /// </summary>
  /// <param name="dest">移動先。</param>
  /// <param name="src">移動元。</param>
  /// <returns>移動先。</returns>
  internal static unsafe std.abv* MoveConstruct(std.abv* dest, std.abv* src) {
    *(int*)dest = 0;
    // The second word of the destination starts at offset 4. Both destination words are zeroed
    // first and then overwritten with the source words.
    std.abv* second = (std.abv*)((nint)dest + 4);
    *(int*)second = 0;
    *(int*)dest = *(int*)src;
    *(int*)second = *(int*)((nint)src + 4);
    *(int*)src = 0;
    *(int*)((nint)src + 4) = 0;
    // After the move the source holds two zero words, so a later DestructMoveSource on it finds a
    // zero owner word and does nothing.
    return dest;
  }

  /// <summary>
  /// ネイティブのオブジェクトを破棄します。
  /// </summary>
  /// <param name="src">対象。</param>
  internal static unsafe void DestructMoveSource(std.abv* src) {
    // Only the word at offset 4 is examined. A holder that was zeroed or moved from has 0 there
    // and is left untouched.
    uint owner = (uint)(*(int*)((nint)src + 4));
    if (owner != 0u)
      cmz(owner);
  }

  /// <summary>
  /// ネイティブのオブジェクトを破棄します。
  /// </summary>
  /// <param name="src">対象。</param>
  internal static unsafe void DestructMoveSource(std.abw* src) {
    // Uses the same rule as the other holder types: a nonzero second word is passed to cmz, and
    // zero means nothing is released.
    uint owner = (uint)(*(int*)((nint)src + 4));
    if (owner != 0u)
      cmz(owner);
  }

  /// <summary>
  /// ネイティブのオブジェクトを移動代入します。
  /// </summary>
  /// <param name="dest">移動先。</param>
  /// <param name="src">移動元。</param>
  /// <returns>移動先。</returns>
  internal static unsafe std.abw* MoveAssign(std.abw* dest, std.abw* src) {
    *(int*)dest = *(int*)src;
    *(int*)((nint)dest + 4) = *(int*)((nint)src + 4);
    *(int*)src = 0;
    *(int*)((nint)src + 4) = 0;
    // The old contents of dest are overwritten without being passed to cmz. Dest therefore needs
    // to be empty or already destructed before this call, or its previous second word is lost.
    return dest;
  }

  /// <summary>
  /// Returns the interface pointer stored in the first word without clearing it, so the holder
  /// keeps its contents and still needs to be destroyed.
  /// </summary>
  internal static unsafe Mileria.GXW3.Controller.SymbolPos.Native.Search.IResultList* MovePointer(std.abx* ptr) {
    return *(Mileria.GXW3.Controller.SymbolPos.Native.Search.IResultList**)ptr;
  }

  /// <summary>
  /// All teardown of this vector type is delegated to dfk. No offsets are read here.
  /// </summary>
  internal static unsafe void DestructVector(std.aby* ptr) {
    dfk(ptr);
  }

  /// <summary>
  /// ネイティブの vector オブジェクトを初期化します。
  /// </summary>
  /// <param name="pThis">vector オブジェクトへのポインタ。</param>
  /// <returns>初期化済みの vector オブジェクト。</returns>
  internal static unsafe std.aby* InitializeVector(std.aby* pThis) {
    *(int*)pThis = 0;
    *(int*)((nint)pThis + 4) = 0;
    *(int*)((nint)pThis + 8) = 0;
    // All three words are zero afterward (offset 0, 4 and 8). An empty vector therefore has begin
    // equal to end, and both are null.
    return pThis;
  }

  /// <summary>
  /// Empties the vector by moving the end word back to the begin word. No element is destroyed and
  /// the storage is kept.
  /// </summary>
  internal static unsafe void Clear(std.ij* vector) {
    *(int*)((nint)vector + 4) = *(int*)vector;
  }

  /// <summary>
  /// Both arguments go straight to dep. The 64-bit value is passed by address, not copied.
  /// </summary>
  internal static unsafe void Insert(std.ij* vector, ulong* value) {
    dep(vector, value);
  }

  /// <summary>
  /// Same release rule as the other holders: nonzero word at offset 4 goes to cmz.
  /// </summary>
  internal static unsafe void Destruct(std.abz* ptr) {
    uint owner = (uint)(*(int*)((nint)ptr + 4));
    if (owner != 0u)
      cmz(owner);
  }

  /// <summary>
  /// Like the other MoveAssign overloads, this one does not release dest's existing second word
  /// before overwriting it.
  /// </summary>
  internal static unsafe std.abz* MoveAssign(std.abz* dest, std.abz* src) {
    *(int*)dest = *(int*)src;
    *(int*)((nint)dest + 4) = *(int*)((nint)src + 4);
    *(int*)src = 0;
    *(int*)((nint)src + 4) = 0;
    return dest;
  }

  /// <summary>
  /// Reads the stored record interface pointer from offset 0 and leaves the holder unchanged.
  /// </summary>
  internal static unsafe Mileria.GXW3.Controller.SymbolPos.Native.Search.IResultRecord* MovePointer(std.aca* ptr) {
    return *(Mileria.GXW3.Controller.SymbolPos.Native.Search.IResultRecord**)ptr;
  }

  /// <summary>
  /// ネイティブのオブジェクトを破棄します。
  /// </summary>
  /// <param name="src">対象。</param>
  internal static unsafe void DestructMoveSource(std.abp* src) {
    // Releases via cmz only when the second word is nonzero.
    uint owner = (uint)(*(int*)((nint)src + 4));
    if (owner != 0u)
      cmz(owner);
  }

  /// <summary>
  /// Copies two words and zeroes the source, so the source can later be destructed without
  /// releasing anything.
  /// </summary>
  internal static unsafe std.abp* MoveAssign(std.abp* dest, std.abp* src) {
    *(int*)dest = *(int*)src;
    *(int*)((nint)dest + 4) = *(int*)((nint)src + 4);
    *(int*)src = 0;
    *(int*)((nint)src + 4) = 0;
    return dest;
  }

  /// <summary>
  /// Returns the first word as the search interface pointer. The holder itself is not modified.
  /// </summary>
  internal static unsafe Mileria.GXW3.Controller.SymbolPos.Native.Search.IDeviceSearch* MovePointer(std.acb* ptr) {
    return *(Mileria.GXW3.Controller.SymbolPos.Native.Search.IDeviceSearch**)ptr;
  }

  /// <summary>
  /// dfn is the same call DestroyRange applies to the member at offset 8 of each SingleRange, so
  /// that member has this vector type.
  /// </summary>
  internal static unsafe void DestructVector(std.acc* ptr) {
    dfn(ptr);
  }

  /// <summary>
  /// ネイティブ basic_string の文字数を取得します。
  /// </summary>
  /// <param name="basicString">basic_string オブジェクトのポインタ。</param>
  /// <returns>文字数。</returns>
  internal static unsafe uint GetStringSize(std.hu* basicString) {
    // Returns only the length word at offset 16. The capacity at offset 20 and the storage choice
    // that ReadUnicodeString makes are not consulted.
    return (uint)(*(int*)((nint)basicString + 16));
  }

  /// <summary>
  /// First releases the second word if it is nonzero, as Destruct does.
  /// </summary>
  internal static unsafe void* DeletingDestruct(Mileria.GXW3.Standard.Detail.abq* ptr, uint flags) {
    uint owner = (uint)(*(int*)((nint)ptr + 4));
    if (owner != 0u)
      cmz(owner);
    // Bit 1 of flags selects whether the 8-byte block itself is also freed. For example, flags 1
    // frees it and flags 0 only releases the contents. The pointer is returned either way.
    if ((flags & 1u) != 0u)
      delete((void*)ptr, 8u);
    return (void*)ptr;
  }

  /// <summary>
  /// Both words are zeroed, which is the state that Destruct and DestructMoveSource treat as owning
  /// nothing.
  /// </summary>
  internal static unsafe std.abx* Initialize(std.abx* pThis) {
    *(int*)pThis = 0;
    *(int*)((nint)pThis + 4) = 0;
    return pThis;
  }

  /// <summary>
  /// Sets up an empty two-word holder.
  /// </summary>
  internal static unsafe std.aca* Initialize(std.aca* pThis) {
    *(int*)pThis = 0;
    *(int*)((nint)pThis + 4) = 0;
    return pThis;
  }

  /// <summary>
  /// Sets up an empty two-word holder.
  /// </summary>
  internal static unsafe std.acb* Initialize(std.acb* pThis) {
    *(int*)pThis = 0;
    *(int*)((nint)pThis + 4) = 0;
    return pThis;
  }

  /// <summary>
  /// Sets up an empty two-word holder.
  /// </summary>
  internal static unsafe std.abp* Initialize(std.abp* pThis) {
    *(int*)pThis = 0;
    *(int*)((nint)pThis + 4) = 0;
    return pThis;
  }

  /// <summary>
  /// Releases the second word if nonzero, then frees the 8-byte block only when flag bit 1 is set.
  /// </summary>
  internal static unsafe void* DeletingDestruct(Mileria.GXW3.Standard.Detail.abo* ptr, uint flags) {
    uint owner = (uint)(*(int*)((nint)ptr + 4));
    if (owner != 0u)
      cmz(owner);
    if ((flags & 1u) != 0u)
      delete((void*)ptr, 8u);
    return (void*)ptr;
  }

  /// <summary>
  /// Same as DeletingDestruct for this type with the freeing step left out.
  /// </summary>
  internal static unsafe void Destruct(Mileria.GXW3.Standard.Detail.abq* ptr) {
    uint owner = (uint)(*(int*)((nint)ptr + 4));
    if (owner != 0u)
      cmz(owner);
  }

  /// <summary>
  /// Releases the nonzero second word via cmz and never frees the object's own memory.
  /// </summary>
  internal static unsafe void Destruct(Mileria.GXW3.Standard.Detail.abo* ptr) {
    uint owner = (uint)(*(int*)((nint)ptr + 4));
    if (owner != 0u)
      cmz(owner);
  }

  /// <summary>
  /// Nonzero word at offset 4 goes to cmz; zero means nothing is done.
  /// </summary>
  internal static unsafe void Destruct(std.abr* ptr) {
    uint owner = (uint)(*(int*)((nint)ptr + 4));
    if (owner != 0u)
      cmz(owner);
  }

  /// <summary>
  /// Reads the generator interface pointer from offset 0 and leaves the holder intact.
  /// </summary>
  internal static unsafe Mileria.GXW3.Controller.SymbolPos.Native.Search.IDeviceSearchGenerator* MovePointer(std.acd* ptr) {
    return *(Mileria.GXW3.Controller.SymbolPos.Native.Search.IDeviceSearchGenerator**)ptr;
  }

  /// <summary>
  /// Releases the second word of this holder when it is nonzero.
  /// </summary>
  internal static unsafe void Destruct(std.abx* ptr) {
    uint owner = (uint)(*(int*)((nint)ptr + 4));
    if (owner != 0u)
      cmz(owner);
  }

  /// <summary>
  /// Releases the second word of this holder when it is nonzero.
  /// </summary>
  internal static unsafe void Destruct(std.aca* ptr) {
    uint owner = (uint)(*(int*)((nint)ptr + 4));
    if (owner != 0u)
      cmz(owner);
  }

  /// <summary>
  /// Releases the second word of this holder when it is nonzero.
  /// </summary>
  internal static unsafe void Destruct(std.acb* ptr) {
    uint owner = (uint)(*(int*)((nint)ptr + 4));
    if (owner != 0u)
      cmz(owner);
  }

  /// <summary>
  /// Zeroes both words so the holder starts out owning nothing.
  /// </summary>
  internal static unsafe std.abr* Initialize(std.abr* pThis) {
    *(int*)pThis = 0;
    *(int*)((nint)pThis + 4) = 0;
    return pThis;
  }

  /// <summary>
  /// Zeroes both words so the holder starts out owning nothing.
  /// </summary>
  internal static unsafe std.acd* Initialize(std.acd* pThis) {
    *(int*)pThis = 0;
    *(int*)((nint)pThis + 4) = 0;
    return pThis;
  }

  /// <summary>
  /// Moves two words and clears the source. Dest is overwritten without being released first.
  /// </summary>
  internal static unsafe std.abr* MoveAssign(std.abr* dest, std.abr* src) {
    *(int*)dest = *(int*)src;
    *(int*)((nint)dest + 4) = *(int*)((nint)src + 4);
    *(int*)src = 0;
    *(int*)((nint)src + 4) = 0;
    return dest;
  }

  /// <summary>
  /// Nonzero owner word at offset 4 is handed to cmz.
  /// </summary>
  internal static unsafe void Destruct(std.acd* ptr) {
    uint owner = (uint)(*(int*)((nint)ptr + 4));
    if (owner != 0u)
      cmz(owner);
  }

  /// <summary>
  /// Returns the vector's own address reinterpreted as the allocator type. No field is read.
  /// </summary>
  internal static unsafe std.acf* GetAllocator(std.aby* thisArg) {
    return (std.acf*)thisArg;
  }

  /// <summary>
  /// 範囲内の SingleRange を破棄します。
  /// </summary>
  /// <param name="vector">vector オブジェクト。</param>
  /// <param name="first">先頭。</param>
  /// <param name="last">終端。</param>
  internal static unsafe void DestroyRange(
    std.aby* vector,
    Mileria.GXW3.Controller.SymbolPos.Native.Search.SingleRange* first,
    Mileria.GXW3.Controller.SymbolPos.Native.Search.SingleRange* last) {
    // Elements are visited from first up to but not including last. An empty range, where first
    // equals last, does nothing.
    Mileria.GXW3.Controller.SymbolPos.Native.Search.SingleRange* current = first;
    if (current != last)
      do {
        // Each SingleRange owns a vector-like member at offset 8, and dfn tears that member down.
        // Other fields of the element are not touched.
        dfn((std.acc*)((nint)current + 8));
        // Elements are 20 bytes apart. For example, if last is 60 bytes past first, dfn runs on
        // first+8, first+28 and first+48. A distance that is not a multiple of 20 would never
        // equal last.
        current = (Mileria.GXW3.Controller.SymbolPos.Native.Search.SingleRange*)((nint)current + 20);
      } while (current != last);
  }

  /// <summary>
  /// Returns the same address as the allocator type.
  /// </summary>
  internal static unsafe std.acg* GetAllocator(std.acc* thisArg) {
    return (std.acg*)thisArg;
  }

  /// <summary>
  /// Returns the same address as the allocator type.
  /// </summary>
  internal static unsafe std.acf* GetAllocator(std.ach* thisArg) {
    return (std.acf*)thisArg;
  }

  /// <summary>
  /// Returns the same address as the allocator type.
  /// </summary>
  internal static unsafe std.acg* GetAllocator(std.aci* thisArg) {
    return (std.acg*)thisArg;
  }

  /// <summary>
  /// The second tuple element starts 24 bytes in, after the first element whose length and capacity
  /// words ReadUnicodeString reads at offsets 16 and 20.
  /// </summary>
  internal static unsafe std.abz* GetTupleElement1(std.abs* _Tuple) {
    return (std.abz*)((nint)_Tuple + 24);
  }

  /// <summary>
  /// Reads the record pointer from offset 0 without clearing it.
  /// </summary>
  internal static unsafe Mileria.GXW3.Controller.SymbolPos.Native.Search.IResultRecord* MovePointer(std.abz* ptr) {
    return *(Mileria.GXW3.Controller.SymbolPos.Native.Search.IResultRecord**)ptr;
  }

  /// <summary>
  /// The first tuple element sits at offset 0, so the tuple address is returned unchanged.
  /// </summary>
  internal static unsafe std.hu* GetTupleElement0(std.abs* _Tuple) {
    return (std.hu*)_Tuple;
  }

  /// <summary>
  /// Identity: returns the argument as is.
  /// </summary>
  internal static unsafe std.abw* Forward(std.abw* _Arg) {
    return _Arg;
  }

  /// <summary>
  /// ネイティブのオブジェクトを移動代入します。
  /// </summary>
  /// <param name="dest">移動先。</param>
  /// <param name="src">移動元。</param>
  internal static unsafe void Assign(std.abx* dest, std.abx* src) {
    *(int*)dest = *(int*)src;
    *(int*)((nint)dest + 4) = *(int*)((nint)src + 4);
    *(int*)src = 0;
    *(int*)((nint)src + 4) = 0;
  }

  /// <summary>
  /// The marker argument only selects this overload. All three words are zeroed, giving an empty
  /// vector.
  /// </summary>
  internal static unsafe std.ach* InitializeVector(std.ach* pThis, std._Zero_then_variadic_args_t zeroArgs) {
    *(int*)pThis = 0;
    *(int*)((nint)pThis + 4) = 0;
    *(int*)((nint)pThis + 8) = 0;
    return pThis;
  }

  /// <summary>
  /// Identity: returns the argument as is.
  /// </summary>
  internal static unsafe std.abz* Forward(std.abz* _Arg) {
    return _Arg;
  }

  /// <summary>
  /// Moves both words into dest and zeroes the source. Nothing in dest is released first.
  /// </summary>
  internal static unsafe void Assign(std.aca* dest, std.aca* src) {
    *(int*)dest = *(int*)src;
    *(int*)((nint)dest + 4) = *(int*)((nint)src + 4);
    *(int*)src = 0;
    *(int*)((nint)src + 4) = 0;
  }

  /// <summary>
  /// Identity: returns the argument as is.
  /// </summary>
  internal static unsafe std.abp* Forward(std.abp* _Arg) {
    return _Arg;
  }

  /// <summary>
  /// Moves both words into dest and zeroes the source. Nothing in dest is released first.
  /// </summary>
  internal static unsafe void Assign(std.acb* dest, std.acb* src) {
    *(int*)dest = *(int*)src;
    *(int*)((nint)dest + 4) = *(int*)((nint)src + 4);
    *(int*)src = 0;
    *(int*)((nint)src + 4) = 0;
  }

  /// <summary>
  /// Identity: returns the argument as is.
  /// </summary>
  internal static unsafe std.abr* Forward(std.abr* _Arg) {
    return _Arg;
  }

  /// <summary>
  /// Moves both words into dest and zeroes the source. Nothing in dest is released first.
  /// </summary>
  internal static unsafe void Assign(std.acd* dest, std.acd* src) {
    *(int*)dest = *(int*)src;
    *(int*)((nint)dest + 4) = *(int*)((nint)src + 4);
    *(int*)src = 0;
    *(int*)((nint)src + 4) = 0;
  }

  /// <summary>
  /// Performs the same 20-byte walk as the other DestroyRange, but advances first directly. The
  /// allocator argument is not read.
  /// </summary>
  internal static unsafe void DestroyRange(
    Mileria.GXW3.Controller.SymbolPos.Native.Search.SingleRange* first,
    Mileria.GXW3.Controller.SymbolPos.Native.Search.SingleRange* last,
    std.acf* allocator) {
    // An empty range, where first equals last, skips the loop entirely.
    if (first != last)
      do {
        // Tears down the member at offset 8 of each element with dfn.
        dfn((std.acc*)((nint)first + 8));
        // Steps to the next 20-byte element.
        first = (Mileria.GXW3.Controller.SymbolPos.Native.Search.SingleRange*)((nint)first + 20);
      } while (first != last);
  }

  /// <summary>
  /// Produces an empty vector with three zero words.
  /// </summary>
  internal static unsafe std.acj* InitializeVector(std.acj* pThis) {
    *(int*)pThis = 0;
    *(int*)((nint)pThis + 4) = 0;
    *(int*)((nint)pThis + 8) = 0;
    return pThis;
  }

  /// <summary>
  /// Returns the argument itself.
  /// </summary>
  internal static unsafe std.acf* GetAllocator(std.acf* thisArg) {
    return thisArg;
  }

  /// <summary>
  /// Identity forwarding of the pointer.
  /// </summary>
  internal static unsafe std.ace* Forward(std.ace* _Ptr) {
    return _Ptr;
  }

  /// <summary>
  /// Identity forwarding of the pointer.
  /// </summary>
  internal static unsafe Mileria.GXW3.Controller.SymbolPos.Native.Search.SingleRange* Forward(Mileria.GXW3.Controller.SymbolPos.Native.Search.SingleRange* _Ptr) {
    return _Ptr;
  }

  /// <summary>
  /// Destroys one SingleRange in place by tearing down its offset-8 member. The element's memory is
  /// not freed.
  /// </summary>
  internal static unsafe void Destroy(std.acf* allocator, Mileria.GXW3.Controller.SymbolPos.Native.Search.SingleRange* _Ptr) {
    dfn((std.acc*)((nint)_Ptr + 8));
  }

  /// <summary>
  /// Tears down the offset-8 member first.
  /// </summary>
  internal static unsafe void* DeletingDestruct(Mileria.GXW3.Controller.SymbolPos.Native.Search.SingleRange* ptr, uint flags) {
    dfn((std.acc*)((nint)ptr + 8));
    // When flag bit 1 is set, the 20-byte element itself is freed, matching the stride
    // DestroyRange uses.
    if ((flags & 1u) != 0u)
      delete((void*)ptr, 20u);
    return (void*)ptr;
  }

  /// <summary>
  /// Same as DeletingDestruct with flags 0: only the offset-8 member is torn down.
  /// </summary>
  internal static unsafe void Destruct(Mileria.GXW3.Controller.SymbolPos.Native.Search.SingleRange* ptr) {
    dfn((std.acc*)((nint)ptr + 8));
  }

  /// <summary>
  /// 配置 new 演算子です。
  /// </summary>
  /// <param name="size">サイズ。</param>
  /// <param name="pPlacement">配置先アドレス。</param>
  /// <param name="placement">配置 new の識別子。</param>
  /// <returns>配置先アドレス。</returns>
  internal static unsafe void* PlacementNew(
    uint size,
    void* pPlacement,
    r.__clr_placement_new_t placement) {
    // Neither the size nor the marker is used. Construction happens at the given address, which is
    // returned unchanged.
    return pPlacement;
  }

  /// <summary>
  /// 配置 new 演算子です。
  /// </summary>
  /// <param name="size">サイズ。</param>
  /// <param name="pPlacement">配置先アドレス。</param>
  /// <param name="placement">配置 new の識別子。</param>
  /// <returns>配置先アドレス。</returns>
  internal static unsafe void* PlacementNew(
    uint size,
    void* pPlacement,
    m.__clr_placement_new_t placement) {
    // Returns the placement address unchanged, as the other overload does.
    return pPlacement;
  }

  /// <summary>
  /// メモリの移動を行います。
  /// </summary>
  /// <param name="_Destination">コピー先。</param>
  /// <param name="_DestinationSize">コピー先のサイズ。</param>
  /// <param name="_Source">コピー元。</param>
  /// <param name="_SourceSize">コピー元のサイズ。</param>
  /// <returns>成功した場合は 0。失敗した場合はエラー番号。</returns>
  internal static unsafe int NativeMemmove(
    void* _Destination,
    uint _DestinationSize,
    void* _Source,
    uint _SourceSize) {
    // A zero-byte request succeeds before either pointer is checked. For example, null
    // destination, null source and size 0 together return 0.
    if (_SourceSize == 0)
      return 0;
    // A null destination with a nonzero size sets errno to 22, calls the invalid-parameter
    // handler, and returns the same code.
    if (_Destination == null) {
      *_errno() = 22;
      _invalid_parameter_noinfo();
      // The returned code equals the value just stored to errno, so callers can use either.
      return 22;
    }
    // Checked after the destination, so when both pointers are null the result comes from the
    // destination check.
    if (_Source == null) {
      *_errno() = 22;
      _invalid_parameter_noinfo();
      return 22;
    }
    // Refuses to copy when the destination is smaller. For example, a destination size of 4 with a
    // source size of 8 gives errno 34 and nothing is copied.
    if (_DestinationSize < _SourceSize) {
      *_errno() = 34;
      _invalid_parameter_noinfo();
      return 34;
    }
    // memmove allows the source and destination regions to overlap.
    memmove(_Destination, _Source, _SourceSize);
    return 0;
  }

  /// <summary>
  /// ハッシュ計算を行います。
  /// </summary>
  /// <param name="_Val">初期値。</param>
  /// <param name="_First">配置の先頭アドレス。</param>
  /// <param name="_Count">バイト数。</param>
  /// <returns>ハッシュ計算結果。</returns>
  internal static unsafe uint CalcHash(
    uint _Val,
    byte* _First,
    uint _Count) {
    // For each byte, the running value is XORed with the byte and multiplied by 16777619, wrapping
    // modulo 2^32.
    uint _Next = 0;
    for (; _Next < _Count; ++_Next)
      _Val = (_First[_Next] ^ _Val) * 16777619U;
    return _Val;
  }

  /// <summary>
  /// boost::serialization::version_type を代入します。
  /// </summary>
  /// <param name="self">this ポインタ。</param>
  /// <param name="t">代入する値。</param>
  /// <returns>this。</returns>
  [SpecialName]
  internal static unsafe boost.serialization.version_type* Call_boost_serialization__version_type_operator_Assignment(
    boost.serialization.version_type* self,
    boost.serialization.version_type* t) {
    *(int*)self = *(int*)t;
    // Copies the single 32-bit word and returns self, allowing chained assignment.
    return self;
  }

  /// <summary>
  /// boost::multi_index::detail::scope_guard_impl_base の dismiss 状態を 1 にします。
  /// </summary>
  /// <param name="m_dismised">対象のアドレス。</param>
  internal static unsafe void Set_boost_multi_index_detail_scope_guard_impl_base_m_dismised_Rel1(
    boost.multi_index.detail.scope_guard_impl_base* m_dismised) {
    *(sbyte*)m_dismised = 1;
  }

  /// <summary>
  /// boost::multi_index::detail::scope_guard_impl_base を代入します。
  /// </summary>
  /// <param name="self">this ポインタ。</param>
  /// <param name="other">他のオブジェクト。</param>
  /// <returns>this。</returns>
  [SpecialName]
  internal static unsafe boost.multi_index.detail.scope_guard_impl_base* Call_boost_multi_index_detail_scope_guard_impl_base_operator_Assignment(
    boost.multi_index.detail.scope_guard_impl_base* self,
    boost.multi_index.detail.scope_guard_impl_base* other) {
    *(byte*)self = *(byte*)other;
    *(sbyte*)other = 1;
    // After the flag byte is copied, the source's flag is set to 1. This leaves `other` dismissed
    // so that only `self` remains active.
    return self;
  }

  /// <summary>
  /// boost::serialization::collection_size_type を代入します。
  /// </summary>
  /// <param name="self">this ポインタ。</param>
  /// <param name="t">コレクションのサイズ。</param>
  /// <returns>this。</returns>
  [SpecialName]
  internal static unsafe boost.serialization.collection_size_type* Call_boost_serialization__collection_size_type_operator_Assignment(
    boost.serialization.collection_size_type* self,
    boost.serialization.collection_size_type* t) {
    *(int*)self = *(int*)t;
    // Copies the single 32-bit size word and returns self.
    return self;
  }

  /// <summary>
  /// boost::multi_index::detail::unbounded_helper を代入します。
  /// </summary>
  /// <param name="self">this ポインタ。</param>
  /// <param name="other">他のオブジェクト。</param>
  /// <returns>this。</returns>
  [SpecialName]
  internal static unsafe boost.multi_index.detail.unbounded_helper* Call_boost_multi_index_detail_unbounded_helper_operator_Assignment(
    boost.multi_index.detail.unbounded_helper* self,
    boost.multi_index.detail.unbounded_helper* other) {
    // Nothing is copied: the object has no state read here, so assignment only returns self.
    return self;
  }

  /// <summary>
  /// Stores the result of czm in the static field cdz.
  /// </summary>
  internal static void InitializeStaticField1() {
    cdz = czm();
  }

  /// <summary>
  /// Stores the result of czn in the static field cdx.
  /// </summary>
  internal static void InitializeStaticField2() {
    cdx = czn();
  }

  /// <summary>
  /// Stores the result of drw in the static field cds.
  /// </summary>
  internal static void InitializeStaticField3() {
    cds = drw();
  }

  /// <summary>
  /// Stores the result of drx in the static field cdq.
  /// </summary>
  internal static void InitializeStaticField4() {
    cdq = drx();
  }

  internal static unsafe ATL.CAtlException* SetHResult(
    ATL.CAtlException* thisArg,
    int hr) {
    *(int*)thisArg = hr;
    // The HRESULT occupies the first word of the exception object.
    return thisArg;
  }

  internal static unsafe void RegisterExitHandler() {
    // Registers dkg to run at process exit through _atexit_m, passing it as an unmanaged function
    // pointer.
    _atexit_m((delegate*<void>)(&dkg));
  }

  internal static void RunInitializers() {
    // All the work is delegated to ckm.
    ckm();
  }

  /// <summary>
  /// Two iterators differ exactly when their single address words differ. The result is marshaled
  /// as a one-byte bool.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsNotEqual(
    std.afv* thisArg,
    std.afv* _Right) {
    return (*(uint*)thisArg != *(uint*)_Right ? (byte)1 : (byte)0) != 0;
  }

  /// <summary>
  /// イテレータを次の要素へ進めます。
  /// </summary>
  /// <param name="thisArg">this ポインタ。</param>
  /// <returns>this。</returns>
  internal static unsafe std.afv* Increment(
    std.afv* thisArg) {
    *(uint*)thisArg = *(uint*)thisArg + 80U;
    // Adds 80 bytes, the element size that Clear and DestroyRange also use for this element type.
    return thisArg;
  }

  /// <summary>
  /// The iterator word is the element address itself, so it is returned as the element pointer.
  /// </summary>
  internal static unsafe Mileria.GXW3.Controller.ReferenceData.Native.Label.DtvBodyItem* GetValue(std.afv* thisArg) {
    return *(Mileria.GXW3.Controller.ReferenceData.Native.Label.DtvBodyItem**)thisArg;
  }

  /// <summary>
  /// Compares the node address words.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsNotEqual(
    std.afw* thisArg,
    std.afw* _Right) {
    return (*(uint*)thisArg != *(uint*)_Right ? (byte)1 : (byte)0) != 0;
  }

  /// <summary>
  /// Here the iterator word holds a node address, and the value lies 8 bytes past that node's
  /// start.
  /// </summary>
  internal static unsafe std.afx* GetValue(std.afw* thisArg) {
    return (std.afx*)(*(int*)thisArg + 8);
  }

  /// <summary>
  /// The end iterator takes the word at offset 4 of the container.
  /// </summary>
  internal static unsafe std.afw* GetEnd(std.afy* thisArg, std.afw* result) {
    *(int*)result = *(int*)((nint)thisArg + 4);
    return result;
  }

  /// <summary>
  /// Compares the node address words.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsNotEqual(
    std.afz* thisArg,
    std.afz* _Right) {
    return (*(uint*)thisArg != *(uint*)_Right ? (byte)1 : (byte)0) != 0;
  }

  /// <summary>
  /// The value lies 8 bytes past the node address held in the iterator.
  /// </summary>
  internal static unsafe std.aga* GetValue(std.afz* thisArg) {
    return (std.aga*)(*(int*)thisArg + 8);
  }

  /// <summary>
  /// Compares the node address words.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsNotEqual(
    std.agb* thisArg,
    std.agb* _Right) {
    return (*(uint*)thisArg != *(uint*)_Right ? (byte)1 : (byte)0) != 0;
  }

  /// <summary>
  /// The value lies 8 bytes past the node address held in the iterator.
  /// </summary>
  internal static unsafe std.agc* GetValue(std.agb* thisArg) {
    return (std.agc*)(*(int*)thisArg + 8);
  }

  /// <summary>
  /// Copies the word at offset 4 into result and returns result.
  /// </summary>
  internal static unsafe std.agb* GetEnd(std.agd* thisArg, std.agb* result) {
    *(int*)result = *(int*)((nint)thisArg + 4);
    return result;
  }

  /// <summary>
  /// Compares the node address words.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsNotEqual(
    std.age* thisArg,
    std.age* _Right) {
    return (*(uint*)thisArg != *(uint*)_Right ? (byte)1 : (byte)0) != 0;
  }

  /// <summary>
  /// The value lies 8 bytes past the node address held in the iterator.
  /// </summary>
  internal static unsafe std.agf* GetValue(std.age* thisArg) {
    return (std.agf*)(*(int*)thisArg + 8);
  }

  /// <summary>
  /// Passes the second word to cmz when it is nonzero.
  /// </summary>
  internal static unsafe void Destruct(std.aej* ptr) {
    uint owner = (uint)(*(int*)((nint)ptr + 4));
    if (owner != 0u)
      cmz(owner);
  }

  /// <summary>
  /// Moves both words and clears the source. Dest is not released first.
  /// </summary>
  internal static unsafe std.aej* MoveAssign(std.aej* dest, std.aej* src) {
    *(int*)dest = *(int*)src;
    *(int*)((nint)dest + 4) = *(int*)((nint)src + 4);
    *(int*)src = 0;
    *(int*)((nint)src + 4) = 0;
    return dest;
  }

  /// <summary>
  /// Returns the stored search interface pointer from offset 0 without clearing it.
  /// </summary>
  internal static unsafe Mileria.GXW3.Controller.SymbolPos.Native.Search.IDtvSearch* MovePointer(std.agg* ptr) {
    return *(Mileria.GXW3.Controller.SymbolPos.Native.Search.IDtvSearch**)ptr;
  }

  /// <summary>
  /// End is the word at offset 4.
  /// </summary>
  internal static unsafe std.afv* GetEnd(std.aem* thisArg, std.afv* result) {
    *(int*)result = *(int*)((nint)thisArg + 4);
    return result;
  }

  /// <summary>
  /// Begin is the word at offset 0. Stepping from here with Increment until the result IsEqual to
  /// GetEnd visits each element.
  /// </summary>
  internal static unsafe std.afv* GetBegin(std.aem* thisArg, std.afv* result) {
    *(int*)result = *(int*)thisArg;
    return result;
  }

  /// <summary>
  /// vector の全要素を破棄して空にします。
  /// </summary>
  /// <param name="vector">vector オブジェクト。</param>
  internal static unsafe void Clear(std.aem* vector) {
    // Reads the end pointer before the loop. The loop then runs from begin up to this end.
    Mileria.GXW3.Controller.ReferenceData.Native.Label.DtvBodyItem* last = *(Mileria.GXW3.Controller.ReferenceData.Native.Label.DtvBodyItem**)((nint)vector + 4);
    // Begin pointer at offset 0. An empty vector has begin equal to end and skips the loop.
    Mileria.GXW3.Controller.ReferenceData.Native.Label.DtvBodyItem* current = *(Mileria.GXW3.Controller.ReferenceData.Native.Label.DtvBodyItem**)vector;
    if (current != last)
      do {
        // Each 80-byte element is handed to dwm with 0 as the second argument.
        dwm(current, 0u);
        // Advances one element. The stride must match the element size for the loop to land
        // exactly on last.
        current = (Mileria.GXW3.Controller.ReferenceData.Native.Label.DtvBodyItem*)((nint)current + 80);
      } while (current != last);
    *(int*)((nint)vector + 4) = *(int*)vector;
  }

  /// <summary>
  /// Teardown of this vector is delegated to dnl.
  /// </summary>
  internal static unsafe void DestructVector(std.aem* ptr) {
    dnl(ptr);
  }

  /// <summary>
  /// Zeroes begin, end and the third word, giving an empty vector.
  /// </summary>
  internal static unsafe std.aem* InitializeVector(std.aem* pThis) {
    *(int*)pThis = 0;
    *(int*)((nint)pThis + 4) = 0;
    *(int*)((nint)pThis + 8) = 0;
    return pThis;
  }

  /// <summary>
  /// Teardown is delegated to dnp.
  /// </summary>
  internal static unsafe void DestructVector(std.agn* ptr) {
    dnp(ptr);
  }

  /// <summary>
  /// Copies the word at offset 4 as the end iterator.
  /// </summary>
  internal static unsafe std.afz* GetEnd(std.afu* thisArg, std.afz* result) {
    *(int*)result = *(int*)((nint)thisArg + 4);
    return result;
  }

  /// <summary>
  /// Teardown is delegated to dnw.
  /// </summary>
  internal static unsafe void DestructContainer(std.ago* ptr) {
    dnw(ptr);
  }

  /// <summary>
  /// Teardown is delegated to dnz.
  /// </summary>
  internal static unsafe void DestructContainer(std.agp* ptr) {
    dnz(ptr);
  }

  /// <summary>
  /// Copies the word at offset 4 as the end iterator.
  /// </summary>
  internal static unsafe std.age* GetEnd(std.aft* thisArg, std.age* result) {
    *(int*)result = *(int*)((nint)thisArg + 4);
    return result;
  }

  /// <summary>
  /// Teardown is delegated to dog.
  /// </summary>
  internal static unsafe void DestructContainer(std.agq* ptr) {
    dog(ptr);
  }

  /// <summary>
  /// 外部に確保されたバッファを解放します。
  /// </summary>
  /// <param name="buffer">バッファ オブジェクト。</param>
  internal static unsafe void ReleaseBuffer(boost.algorithm.detail.afh* buffer) {
    // Uses the same threshold as IsSmallBuffer. A value of 8 or less at offset 16 means no
    // separate buffer is released. For example, 9 causes the pointer at offset 0 to be handed to
    // eku.
    if ((uint)(*(int*)((nint)buffer + 16)) > 8u) {
      // The buffer address is read from offset 0. A zero address is skipped even when the size is
      // large.
      uint pointer = (uint)(*(int*)buffer);
      if (pointer != 0u)
        eku(pointer);
    }
  }

  /// <summary>
  /// Teardown is delegated to dol.
  /// </summary>
  internal static unsafe void DestructContainer(std.agt* ptr) {
    dol(ptr);
  }

  /// <summary>
  /// Teardown is delegated to dom.
  /// </summary>
  internal static unsafe void DestructContainer(std.agu* ptr) {
    dom(ptr);
  }

  /// <summary>
  /// Teardown is delegated to don.
  /// </summary>
  internal static unsafe void DestructContainer(std.afg* ptr) {
    don(ptr);
  }

  /// <summary>
  /// The first word is returned as the container pointer.
  /// </summary>
  internal static unsafe boost.exception_detail.error_info_container* GetErrorInfoContainer(boost.exception_detail.ahp* thisArg) {
    return *(boost.exception_detail.error_info_container**)thisArg;
  }

  /// <summary>
  /// Passes this object and x's first word to dop, so x itself is not read further here.
  /// </summary>
  internal static unsafe boost.exception_detail.ahp* Assign(
    boost.exception_detail.ahp* thisArg,
    boost.exception_detail.ahp* x) {
    dop(thisArg, *(int*)x);
    return thisArg;
  }

  /// <summary>
  /// Only one word is zeroed, since this object is a single pointer.
  /// </summary>
  internal static unsafe boost.exception_detail.ahp* Initialize(boost.exception_detail.ahp* thisArg) {
    *(int*)thisArg = 0;
    return thisArg;
  }

  /// <summary>
  /// Teardown is delegated to doq.
  /// </summary>
  internal static unsafe void DestructContainer(std.hx* ptr) {
    doq(ptr);
  }

  /// <summary>
  /// Releases the nonzero second word, then frees the 8-byte block when flag bit 1 is set.
  /// </summary>
  internal static unsafe void* DeletingDestruct(Mileria.GXW3.Standard.Detail.aen* ptr, uint flags) {
    uint owner = (uint)(*(int*)((nint)ptr + 4));
    if (owner != 0u)
      cmz(owner);
    if ((flags & 1u) != 0u)
      delete((void*)ptr, 8u);
    return (void*)ptr;
  }

  /// <summary>
  /// Zeroes both words.
  /// </summary>
  internal static unsafe std.agg* Initialize(std.agg* pThis) {
    *(int*)pThis = 0;
    *(int*)((nint)pThis + 4) = 0;
    return pThis;
  }

  /// <summary>
  /// Zeroes both words.
  /// </summary>
  internal static unsafe std.aej* Initialize(std.aej* pThis) {
    *(int*)pThis = 0;
    *(int*)((nint)pThis + 4) = 0;
    return pThis;
  }

  /// <summary>
  /// Releases the nonzero second word, then frees the 8-byte block when flag bit 1 is set.
  /// </summary>
  internal static unsafe void* DeletingDestruct(Mileria.GXW3.Standard.Detail.aei* ptr, uint flags) {
    uint owner = (uint)(*(int*)((nint)ptr + 4));
    if (owner != 0u)
      cmz(owner);
    if ((flags & 1u) != 0u)
      delete((void*)ptr, 8u);
    return (void*)ptr;
  }

  /// <summary>
  /// Releases the second word only. The block is not freed.
  /// </summary>
  internal static unsafe void Destruct(Mileria.GXW3.Standard.Detail.aen* ptr) {
    uint owner = (uint)(*(int*)((nint)ptr + 4));
    if (owner != 0u)
      cmz(owner);
  }

  /// <summary>
  /// Releases the second word only. The block is not freed.
  /// </summary>
  internal static unsafe void Destruct(Mileria.GXW3.Standard.Detail.aei* ptr) {
    uint owner = (uint)(*(int*)((nint)ptr + 4));
    if (owner != 0u)
      cmz(owner);
  }

  /// <summary>
  /// Identity forwarding.
  /// </summary>
  internal static unsafe std.agf* Forward(std.agf* _Val) {
    return _Val;
  }

  /// <summary>
  /// Identity forwarding.
  /// </summary>
  internal static unsafe std.agc* Forward(std.agc* _Val) {
    return _Val;
  }

  /// <summary>
  /// Identity forwarding.
  /// </summary>
  internal static unsafe std.aga* Forward(std.aga* _Val) {
    return _Val;
  }

  /// <summary>
  /// Identity forwarding.
  /// </summary>
  internal static unsafe std.afx* Forward(std.afx* _Val) {
    return _Val;
  }

  /// <summary>
  /// Releases the nonzero second word via cmz.
  /// </summary>
  internal static unsafe void Destruct(std.aeo* ptr) {
    uint owner = (uint)(*(int*)((nint)ptr + 4));
    if (owner != 0u)
      cmz(owner);
  }

  /// <summary>
  /// Reads the generator pointer from the first word without clearing it.
  /// </summary>
  internal static unsafe Mileria.GXW3.Controller.SymbolPos.Native.Search.IDtvSearchGenerator* MovePointer(std.ahv* thisArg) {
    return *(Mileria.GXW3.Controller.SymbolPos.Native.Search.IDtvSearchGenerator**)thisArg;
  }

  /// <summary>
  /// Equality is the negation of IsNotEqual: the same address word means the same position.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsEqual(
    std.afv* thisArg,
    std.afv* _Right) {
    return (*(uint*)thisArg == *(uint*)_Right ? (byte)1 : (byte)0) != 0;
  }

  /// <summary>
  /// Compares the node address words.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsEqual(
    std.afw* thisArg,
    std.afw* _Right) {
    return (*(uint*)thisArg == *(uint*)_Right ? (byte)1 : (byte)0) != 0;
  }

  /// <summary>
  /// Same computation as GetValue: node address plus 8.
  /// </summary>
  internal static unsafe std.afx* GetValuePointer(std.afw* thisArg) {
    return (std.afx*)(*(int*)thisArg + 8);
  }

  /// <summary>
  /// Same result as GetEnd for this container: the word at offset 4.
  /// </summary>
  internal static unsafe std.afw* GetUncheckedEnd(std.afy* thisArg, std.afw* result) {
    *(int*)result = *(int*)((nint)thisArg + 4);
    return result;
  }

  /// <summary>
  /// Compares the node address words.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsEqual(
    std.afz* thisArg,
    std.afz* _Right) {
    return (*(uint*)thisArg == *(uint*)_Right ? (byte)1 : (byte)0) != 0;
  }

  /// <summary>
  /// Node address plus 8.
  /// </summary>
  internal static unsafe std.aga* GetValuePointer(std.afz* thisArg) {
    return (std.aga*)(*(int*)thisArg + 8);
  }

  /// <summary>
  /// Compares the node address words.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsEqual(
    std.agb* thisArg,
    std.agb* _Right) {
    return (*(uint*)thisArg == *(uint*)_Right ? (byte)1 : (byte)0) != 0;
  }

  /// <summary>
  /// Node address plus 8.
  /// </summary>
  internal static unsafe std.agc* GetValuePointer(std.agb* thisArg) {
    return (std.agc*)(*(int*)thisArg + 8);
  }

  /// <summary>
  /// Word at offset 4, as GetEnd returns.
  /// </summary>
  internal static unsafe std.agb* GetUncheckedEnd(std.agd* thisArg, std.agb* result) {
    *(int*)result = *(int*)((nint)thisArg + 4);
    return result;
  }

  /// <summary>
  /// Compares the node address words.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsEqual(
    std.age* thisArg,
    std.age* _Right) {
    return (*(uint*)thisArg == *(uint*)_Right ? (byte)1 : (byte)0) != 0;
  }

  /// <summary>
  /// Node address plus 8.
  /// </summary>
  internal static unsafe std.agf* GetValuePointer(std.age* thisArg) {
    return (std.agf*)(*(int*)thisArg + 8);
  }

  /// <summary>
  /// Releases the nonzero second word.
  /// </summary>
  internal static unsafe void Destruct(std.agg* ptr) {
    uint owner = (uint)(*(int*)((nint)ptr + 4));
    if (owner != 0u)
      cmz(owner);
  }

  internal static unsafe void DestroyRange(
    std.aem* vector,
    Mileria.GXW3.Controller.ReferenceData.Native.Label.DtvBodyItem* first,
    Mileria.GXW3.Controller.ReferenceData.Native.Label.DtvBodyItem* last) {
    // Same walk as Clear without resetting the end word. The vector argument is not read.
    Mileria.GXW3.Controller.ReferenceData.Native.Label.DtvBodyItem* current = first;
    if (current != last)
      do {
        // Passes each 80-byte element and 0 to dwm.
        dwm(current, 0u);
        // Steps 80 bytes to the next element.
        current = (Mileria.GXW3.Controller.ReferenceData.Native.Label.DtvBodyItem*)((nint)current + 80);
      } while (current != last);
  }

  /// <summary>
  /// The word at offset 4, unchecked like the other end accessors.
  /// </summary>
  internal static unsafe std.afv* GetUncheckedEnd(std.aem* thisArg, std.afv* result) {
    *(int*)result = *(int*)((nint)thisArg + 4);
    return result;
  }

  /// <summary>
  /// The word at offset 0.
  /// </summary>
  internal static unsafe std.afv* GetUncheckedBegin(std.aem* thisArg, std.afv* result) {
    *(int*)result = *(int*)thisArg;
    return result;
  }

  /// <summary>
  /// Reads the bucket count word at offset 28.
  /// </summary>
  internal static unsafe uint GetBucketCount(std.afu* thisArg) {
    return (uint)(*(int*)((nint)thisArg + 28));
  }

  /// <summary>
  /// End position is the word at offset 4.
  /// </summary>
  internal static unsafe std.aep* GetEnd(std.afu* thisArg, std.aep* result) {
    *(int*)result = *(int*)((nint)thisArg + 4);
    return result;
  }

  /// <summary>
  /// The word at offset 4.
  /// </summary>
  internal static unsafe std.afz* GetUncheckedEnd(std.afu* thisArg, std.afz* result) {
    *(int*)result = *(int*)((nint)thisArg + 4);
    return result;
  }

  /// <summary>
  /// Identity forwarding.
  /// </summary>
  internal static unsafe std.aim* Forward(std.aim* _Ptr) {
    return _Ptr;
  }

  /// <summary>
  /// Reads the word at offset 28.
  /// </summary>
  internal static unsafe uint GetBucketCount(std.aft* thisArg) {
    return (uint)(*(int*)((nint)thisArg + 28));
  }

  /// <summary>
  /// The word at offset 4.
  /// </summary>
  internal static unsafe std.aeq* GetEnd(std.aft* thisArg, std.aeq* result) {
    *(int*)result = *(int*)((nint)thisArg + 4);
    return result;
  }

  /// <summary>
  /// The word at offset 4.
  /// </summary>
  internal static unsafe std.age* GetUncheckedEnd(std.aft* thisArg, std.age* result) {
    *(int*)result = *(int*)((nint)thisArg + 4);
    return result;
  }

  /// <summary>
  /// Identity forwarding.
  /// </summary>
  internal static unsafe std.aio* Forward(std.aio* _Ptr) {
    return _Ptr;
  }

  /// <summary>
  /// This object is a single float, which starts at 0.
  /// </summary>
  internal static unsafe std.ail* Initialize(std.ail* pThis) {
    *(float*)pThis = 0f;
    return pThis;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsSmallBuffer(uint size) {
    return (byte)(size <= 8U ? 1 : 0) != 0;
  }

  /// <summary>
  /// Zeroes both words.
  /// </summary>
  internal static unsafe std.aeo* Initialize(std.aeo* pThis) {
    *(int*)pThis = 0;
    *(int*)((nint)pThis + 4) = 0;
    return pThis;
  }

  /// <summary>
  /// Zeroes both words.
  /// </summary>
  internal static unsafe std.ahv* Initialize(std.ahv* pThis) {
    *(int*)pThis = 0;
    *(int*)((nint)pThis + 4) = 0;
    return pThis;
  }

  /// <summary>
  /// Records the list pointer, the word at offset 4 of _First_, and _First_ itself in three
  /// consecutive words.
  /// </summary>
  internal static unsafe std.aft._Range_eraser* ConstructRangeEraser(
    std.aft._Range_eraser* thisArg,
    std.agq* _List_,
    std.ain* _First_) {
    *(int*)thisArg = (int)_List_;
    *(int*)((nint)thisArg + 4) = *(int*)((nint)_First_ + 4);
    *(int*)((nint)thisArg + 8) = (int)_First_;
    return thisArg;
  }

  /// <summary>
  /// Same three-word layout as the other ConstructRangeEraser: list, the word at offset 4 of
  /// _First_, then _First_.
  /// </summary>
  internal static unsafe std.afu._Range_eraser* ConstructRangeEraser(
    std.afu._Range_eraser* thisArg,
    std.ago* _List_,
    std.aik* _First_) {
    *(int*)thisArg = (int)_List_;
    *(int*)((nint)thisArg + 4) = *(int*)((nint)_First_ + 4);
    *(int*)((nint)thisArg + 8) = (int)_First_;
    return thisArg;
  }

  /// <summary>
  /// Moves both words and clears _Right. _Left is not released first.
  /// </summary>
  internal static unsafe std.aeo* MoveAssign(std.aeo* _Left, std.aeo* _Right) {
    *(int*)_Left = *(int*)_Right;
    *(int*)((nint)_Left + 4) = *(int*)((nint)_Right + 4);
    *(int*)_Right = 0;
    *(int*)((nint)_Right + 4) = 0;
    return _Left;
  }

  /// <summary>
  /// Releases the nonzero second word.
  /// </summary>
  internal static unsafe void Destruct(std.ahv* ptr) {
    uint owner = (uint)(*(int*)((nint)ptr + 4));
    if (owner != 0u)
      cmz(owner);
  }

  /// <summary>
  /// The body is empty, so any two iterators are accepted without a check.
  /// </summary>
  internal static unsafe void CheckCompatible(std.afv* thisArg, std.afv* _Right) {
  }

  /// <summary>
  /// Only the element address is stored. The container argument is not recorded.
  /// </summary>
  internal static unsafe std.afv* ConstructIterator(
    std.afv* pThis,
    Mileria.GXW3.Controller.ReferenceData.Native.Label.DtvBodyItem* _Parg,
    std._Container_base0* _Pvector) {
    *(int*)pThis = (int)_Parg;
    return pThis;
  }

  /// <summary>
  /// The word at offset 0.
  /// </summary>
  internal static unsafe std.afw* GetBegin(std.aix* thisArg, std.afw* result) {
    *(int*)result = *(int*)thisArg;
    return result;
  }

  /// <summary>
  /// The word at offset 0.
  /// </summary>
  internal static unsafe std.agb* GetBegin(std.aiy* thisArg, std.agb* result) {
    *(int*)result = *(int*)thisArg;
    return result;
  }

  /// <summary>
  /// Returns the same address as the allocator type.
  /// </summary>
  internal static unsafe std.ajg* GetAllocator(std.aem* thisArg) {
    return (std.ajg*)thisArg;
  }

  /// <summary>
  /// Returns the same address as the allocator type.
  /// </summary>
  internal static unsafe std.aji* GetAllocator(std.ajh* thisArg) {
    return (std.aji*)thisArg;
  }

  /// <summary>
  /// Divides the byte distance between end and begin by 4. For example, begin 0x1000 and end 0x100C
  /// give 3.
  /// </summary>
  internal static unsafe uint GetSize(std.agn* thisArg) {
    return (uint)((*(int*)((nint)thisArg + 4) - *(int*)thisArg) >> 2);
  }

  /// <summary>
  /// The maximum load factor is the float at offset 0, the field that Initialize zeroes for the
  /// float holder type.
  /// </summary>
  internal static unsafe float* GetMaxLoadFactor(std.afu* thisArg) {
    return (float*)thisArg;
  }

  /// <summary>
  /// キーのハッシュ値からバケット番号を求めます。
  /// </summary>
  /// <param name="thisArg">this ポインタ。</param>
  /// <param name="keyValue">キー。</param>
  /// <returns>バケット番号。</returns>
  internal static unsafe uint HashKey(std.afu* thisArg, ulong* keyValue) {
    // All 8 bytes of the key are hashed in memory order.
    byte* bytes = (byte*)keyValue;
    // Starts from 2166136261, then for each byte XORs and multiplies by 16777619 with 32-bit
    // wraparound, as CalcHash does.
    uint hash = 2166136261u;
    for (int index = 0; index < 8; ++index)
      hash = (hash ^ bytes[index]) * 16777619u;
    // The bucket is chosen by ANDing with the mask at offset 24, not by modulo. For example, a
    // mask of 7 keeps the low 3 bits, so a hash ending in binary 101 gives bucket 5.
    return (uint)(*(int*)((nint)thisArg + 24)) & hash;
  }

  /// <summary>
  /// The body is empty, so nothing is released.
  /// </summary>
  internal static unsafe void Destruct(std.ajj* ptr) {
  }

  /// <summary>
  /// Returns the same address as the allocator type.
  /// </summary>
  internal static unsafe std.ajk* GetAllocator(std.ago* thisArg) {
    return (std.ajk*)thisArg;
  }

  /// <summary>
  /// Unlike the other GetEnd overloads, this container's end position is taken from offset 0.
  /// </summary>
  internal static unsafe std.aep* GetEnd(std.ago* thisArg, std.aep* result) {
    *(int*)result = *(int*)thisArg;
    return result;
  }

  /// <summary>
  /// Also reads offset 0 for the end position.
  /// </summary>
  internal static unsafe std.afz* GetEnd(std.ago* thisArg, std.afz* result) {
    *(int*)result = *(int*)thisArg;
    return result;
  }
}
