/*
 * Builds, sizes, hashes, allocates and frees native container structures held in raw memory,
 * reading and writing their fields at fixed byte offsets. Addresses are stored as 32-bit ints
 * throughout, so every layout here assumes a 32-bit process. The allocation helpers check an
 * element count against the largest count whose byte size fits in 32 bits and call clo when it is
 * exceeded. They then hand nonzero sizes to dcx or @new and return null for zero, and the free
 * helpers give fixed byte counts to the native delete. Initializers zero an object's pointer
 * words, the list initializers then make a 48-byte node point at itself, and the hash helpers
 * apply 32-bit FNV-1a to the eight bytes of a 64-bit key.
 */
using System.Runtime.CompilerServices;
using System.Security;

internal partial class Module1 {

/// <summary>
/// Native delete taking only an address; SuppressUnmanagedCodeSecurity skips the runtime's security
/// stack walk on each call, and PreserveSig keeps the unmanaged signature as declared.
/// </summary>
[SuppressUnmanagedCodeSecurity()]
[MethodImpl(MethodImplOptions.PreserveSig|MethodImplOptions.Unmanaged)]
internal static extern unsafe void delete(void* p0);

/// <summary>
/// Sized overload; every caller in this file passes a constant byte count (48, 8, 68 or 184) for a
/// single block.
/// </summary>
[SuppressUnmanagedCodeSecurity()]
[MethodImpl(MethodImplOptions.PreserveSig|MethodImplOptions.Unmanaged)]
internal static extern unsafe void delete(void* p0, uint p1);

/// <summary>
/// Sets up an object whose first word ends up holding a list head node. Both words are zeroed
/// first, then drj allocates the head and overwrites word 0 while word 4 stays 0. _Al is not used.
/// </summary>
internal static unsafe std.ago* dpu(std.ago* a, std.aim* _Al) {
  var _Newvec = a;
  *(int*)(_Newvec) = 0;
  *(int*)((byte*)(_Newvec) + 4) = 0;
  drj(_Newvec);
  return _Newvec;
}

/// <summary>
/// Reinterprets a as the other type without changing the address; the other one-line casts below
/// work the same way.
/// </summary>
internal static unsafe std.ajn* dpw(std.ajm* a) {
  return (std.ajn*)(a);
}

/// <summary>
/// Element count of a range of 4-byte entries: the word at offset 4 minus the word at offset 0,
/// shifted right by 2. For 0x1000 and 0x1010 the difference is 16 bytes, giving 4. Offset 4 must
/// not hold a lower address than offset 0, or the negative result turns into a huge uint.
/// </summary>
internal static unsafe uint dpy(std.agp* a) {
  return (uint)((uint)(((*(int*)((byte*)(a) + 4) - *(int*)(a)) >> 2)));
}

/// <summary>
/// Returns the object's own address as a float pointer, so its first field is read as a float.
/// </summary>
internal static unsafe float* dqa(std.aft* a) {
  var _Myptr = a;
  return (float*)(_Myptr);
}

/// <summary>
/// Bucket index for a 64-bit key. It runs 32-bit FNV-1a over the key's eight bytes, low byte first:
/// start from 2166136261, XOR in each byte, then multiply by 16777619. The result is ANDed with the
/// mask stored at offset 24. With a mask of 7 only the low three bits survive, giving an index from
/// 0 to 7. The mask must be one less than a power of two for every bucket to be reachable.
/// </summary>
internal static unsafe uint dqb(std.aft* a, ulong* _Keyval) {
  return (uint)(*(int*)((byte*)(a) + 24)) & (((((((((*(byte*)(_Keyval) ^ 2166136261) * 16777619 ^ *((byte*)(_Keyval) + 1)) * 16777619 ^ *((byte*)(_Keyval) + 2)) * 16777619 ^ *((byte*)(_Keyval) + 3)) * 16777619 ^ *((byte*)(_Keyval) + 4)) * 16777619 ^ *((byte*)(_Keyval) + 5)) * 16777619 ^ *((byte*)(_Keyval) + 6)) * 16777619 ^ *((byte*)(_Keyval) + 7)) * 16777619);
}

/// <summary>
/// Has no body, so calling it leaves a unchanged.
/// </summary>
internal static unsafe void dqc(std.ajo* a) {
}

internal static unsafe std.ajp* dqd(std.agq* a) {
  return (std.ajp*)(a);
}

/// <summary>
/// Copies only the first 32-bit word of a into b and returns b itself; dqf does the same.
/// </summary>
internal static unsafe std.aeq* dqe(std.agq* a, std.aeq* b) {
  *(int*)(b) = *(int*)(a);
  return b;
}

internal static unsafe std.age* dqf(std.agq* a, std.age* b) {
  *(int*)(b) = *(int*)(a);
  return b;
}

/// <summary>
/// Same two-step setup as dpu, but the head node comes from drm and the 48-byte allocator drt.
/// </summary>
internal static unsafe std.agq* dqh(std.agq* a, std.aio* _Al) {
  var _Newvec = a;
  *(int*)(_Newvec) = 0;
  *(int*)((byte*)(_Newvec) + 4) = 0;
  drm(_Newvec);
  return _Newvec;
}

internal static unsafe std.ajs* dqj(std.agt* a) {
  return (std.ajs*)(a);
}

internal static unsafe std.ajs* enw(std.agt* a) {
  return (std.ajs*)(a);
}

internal static unsafe std.aju* dqm(std.agu* a) {
  return (std.aju*)(a);
}

internal static unsafe std.aju* enx(std.agu* a) {
  return (std.aju*)(a);
}

/// <summary>
/// Visits each 8-byte entry in [_First, _Last), passing the word at offset 4 to cmz when it is not
/// null; a is not used. _Pnext + 4 is the start of the next entry, so the loop stops when that
/// equals _Last. Example: entries at 0x100 and 0x108 with _Last 0x110 visit 0x104 and then 0x10C,
/// where 0x110 matches and the loop ends. The span must be a multiple of 8, or the equality never
/// holds.
/// </summary>
internal static unsafe void dqn(std.agu* a, std.ajv* _First, std.ajv* _Last) {
  // The empty range is checked here because the loop body runs once before its exit test.
  if (_First != _Last) {
    for (var _Pnext = (byte*)(_First) + 4; ; ) {
      var _Ptr = (void*)(*(int*)(_Pnext));
      if (_Ptr != null) {
        cmz((uint)(_Ptr));
      }
      if (_Pnext + 8 - 4 == (byte*)(_Last)) {
        break;
      } else {
        _Pnext += 8;
      }
    }
  }
}

internal static unsafe std.agv* dqp(std.afg* a) {
  return (std.agv*)(a);
}

internal static unsafe std.agv* eny(std.afg* a) {
  return (std.agv*)(a);
}

/// <summary>
/// No body; the range is left untouched, as in the other empty range helpers below.
/// </summary>
internal static unsafe void dqq(std.afg* a, std.ais* _First, std.ais* _Last) {
}

internal static unsafe std.ajw* dqt(std.hx* a) {
  return (std.ajw*)(a);
}

internal static unsafe std.ajw* enz(std.hx* a) {
  return (std.ajw*)(a);
}

/// <summary>
/// Stores the address A_0 in the first word of a and returns a; A_1 is not read. dqx, dqy, dqz, dra
/// and drb follow the same pattern for their own types.
/// </summary>
internal static unsafe std.afw* dqw(std.afw* a, std.ajx* A_0, std.ajy* A_1) {
  var _Val1 = a;
  *(int*)(_Val1) = (int)A_0;
  return _Val1;
}

internal static unsafe std.agb* dqx(std.agb* a, std.ajz* A_0, std.aka* A_1) {
  var _Val1 = a;
  *(int*)(_Val1) = (int)A_0;
  return _Val1;
}

internal static unsafe std.aep* dqy(std.aep* a, std.aik* A_0, std.ajj* A_1) {
  var _Val1 = a;
  *(int*)(_Val1) = (int)A_0;
  return _Val1;
}

internal static unsafe std.afz* dqz(std.afz* a, std.aik* A_0, std.ajj* A_1) {
  var _Val1 = a;
  *(int*)(_Val1) = (int)A_0;
  return _Val1;
}

internal static unsafe std.aeq* dra(std.aeq* a, std.ain* A_0, std.ajo* A_1) {
  var _Val1 = a;
  *(int*)(_Val1) = (int)A_0;
  return _Val1;
}

internal static unsafe std.age* drb(std.age* a, std.ain* A_0, std.ajo* A_1) {
  var _Val1 = a;
  *(int*)(_Val1) = (int)A_0;
  return _Val1;
}

/// <summary>
/// Stores _Pnode in the first word of a; _Plist is never read. drd, dre and drf repeat this for
/// their own types.
/// </summary>
internal static unsafe std.akb* drc(std.akb* a, std.ajx* _Pnode, std.ajy* _Plist) {
  var _Pnode1 = a;
  *(int*)(_Pnode1) = (int)_Pnode;
  return _Pnode1;
}

internal static unsafe std.akc* drd(std.akc* a, std.aik* _Pnode, std.ajj* _Plist) {
  var _Pnode1 = a;
  *(int*)(_Pnode1) = (int)_Pnode;
  return _Pnode1;
}

internal static unsafe std.akd* dre(std.akd* a, std.ajz* _Pnode, std.aka* _Plist) {
  var _Pnode1 = a;
  *(int*)(_Pnode1) = (int)_Pnode;
  return _Pnode1;
}

internal static unsafe std.ake* drf(std.ake* a, std.ain* _Pnode, std.ajo* _Plist) {
  var _Pnode1 = a;
  *(int*)(_Pnode1) = (int)_Pnode;
  return _Pnode1;
}

internal static unsafe std.ajg* drg(std.akh* a) {
  return (std.ajg*)(a);
}

internal static unsafe std.aep* drh(std.aji* a, uint _Count) {
  if (_Count > 1073741823) {
    clo();
  }
  var _Bytes = unchecked((uint)((uint)(unchecked(_Count << 2))));
  void* _Ptr;
  if (_Bytes >= 4096) {
    _Ptr = dcx((uint)(_Bytes));
  } else if (_Bytes != 0) {
    _Ptr = @new((uint)(_Bytes));
  } else {
    _Ptr = null;
  }
  return (std.aep*)(_Ptr);
}

internal static unsafe std.ajk* dri(std.aki* a) {
  return (std.ajk*)(a);
}

internal static unsafe void drj(std.ago* a) {
  var _Head = drs((std.ajk*)(a), 1);
  *(int*)(_Head) = (int)_Head;
  *(int*)((byte*)(_Head) + 4) = (int)_Head;
  *(int*)(a) = (int)_Head;
}

/// <summary>
/// Same path as drh, with the same 4-byte entry size, limit and thresholds, returning a different
/// pointer type.
/// </summary>
internal static unsafe std.aeq* drk(std.ajn* a, uint _Count) {
  if (_Count > 1073741823) {
    clo();
  }
  var _Bytes = unchecked((uint)((uint)(unchecked(_Count << 2))));
  void* _Ptr;
  if (_Bytes >= 4096) {
    _Ptr = dcx((uint)(_Bytes));
  } else if (_Bytes != 0) {
    _Ptr = @new((uint)(_Bytes));
  } else {
    _Ptr = null;
  }
  return (std.aeq*)(_Ptr);
}

internal static unsafe std.ajp* drl(std.akj* a) {
  return (std.ajp*)(a);
}

/// <summary>
/// Same head-node setup as drj, using drt for the allocation.
/// </summary>
internal static unsafe void drm(std.agq* a) {
  var _Head = drt((std.ajp*)(a), 1);
  *(int*)(_Head) = (int)_Head;
  *(int*)((byte*)(_Head) + 4) = (int)_Head;
  *(int*)(a) = (int)_Head;
}

internal static unsafe float* drn(std.ail* a) {
  var _Myptr = a;
  return (float*)(_Myptr);
}

internal static unsafe std.ajs* dro(std.akk* a) {
  return (std.ajs*)(a);
}

internal static unsafe std.ajs* eoa(std.akk* a) {
  return (std.ajs*)(a);
}

internal static unsafe std.aju* drp(std.akl* a) {
  return (std.aju*)(a);
}

internal static unsafe std.aju* eob(std.akl* a) {
  return (std.aju*)(a);
}

internal static unsafe std.agv* drq(std.akm* a) {
  return (std.agv*)(a);
}

internal static unsafe std.agv* eoc(std.akm* a) {
  return (std.agv*)(a);
}

internal static unsafe std.ajw* drr(std.akn* a) {
  return (std.ajw*)(a);
}

internal static unsafe std.ajw* eod(std.akn* a) {
  return (std.ajw*)(a);
}

internal static unsafe std.aik* drs(std.ajk* a, uint _Count) {
  if (_Count > 89478485) {
    clo();
  }
  var _Bytes = unchecked((uint)((uint)(unchecked(_Count * 48))));
  void* _Ptr;
  if (_Bytes >= 4096) {
    _Ptr = dcx((uint)(_Bytes));
  } else if (_Bytes != 0) {
    _Ptr = @new((uint)(_Bytes));
  } else {
    _Ptr = null;
  }
  return (std.aik*)(_Ptr);
}

/// <summary>
/// Same as drs for 48-byte nodes of a different type; dsy and dta release one such node.
/// </summary>
internal static unsafe std.ain* drt(std.ajp* a, uint _Count) {
  if (_Count > 89478485) {
    clo();
  }
  var _Bytes = unchecked((uint)((uint)(unchecked(_Count * 48))));
  void* _Ptr;
  if (_Bytes >= 4096) {
    _Ptr = dcx((uint)(_Bytes));
  } else if (_Bytes != 0) {
    _Ptr = @new((uint)(_Bytes));
  } else {
    _Ptr = null;
  }
  return (std.ain*)(_Ptr);
}

internal static unsafe std.aej* dsa(std.aej* _Arg) {
  return _Arg;
}

/// <summary>
/// Moves a two-word value: both words of _Right are copied into a, then _Right is zeroed, so
/// afterwards only a refers to what they point at. a and _Right must be different objects, or the
/// zeroing also wipes the copy.
/// </summary>
internal static unsafe void dsb(std.agg* a, std.agg* _Right) {
  var _Left = a;
  *(int*)(_Left) = *(int*)(_Right);
  *(int*)((byte*)(_Left) + 4) = *(int*)((byte*)(_Right) + 4);
  *(int*)(_Right) = 0;
  *(int*)((byte*)(_Right) + 4) = 0;
}

/// <summary>
/// Zeroes three consecutive words of a; A_0 only selects this overload.
/// </summary>
internal static unsafe std.akh* dsc(std.akh* a, std._Zero_then_variadic_args_t A_0) {
  var _Zero_then_variadic_args_t1 = a;
  *(int*)(_Zero_then_variadic_args_t1) = 0;
  *(int*)((byte*)(_Zero_then_variadic_args_t1) + 4) = 0;
  *(int*)((byte*)(_Zero_then_variadic_args_t1) + 8) = 0;
  return _Zero_then_variadic_args_t1;
}

/// <summary>
/// Full 32-bit FNV-1a hash of the eight key bytes with no bucket mask; a is not read. dur, dux and
/// dwk compute the same value.
/// </summary>
internal static unsafe uint dsd(std.ail* a, ulong* _Keyval) {
  return ((((((((*(byte*)(_Keyval) ^ 2166136261) * 16777619 ^ *((byte*)(_Keyval) + 1)) * 16777619 ^ *((byte*)(_Keyval) + 2)) * 16777619 ^ *((byte*)(_Keyval) + 3)) * 16777619 ^ *((byte*)(_Keyval) + 4)) * 16777619 ^ *((byte*)(_Keyval) + 5)) * 16777619 ^ *((byte*)(_Keyval) + 6)) * 16777619 ^ *((byte*)(_Keyval) + 7)) * 16777619;
}

internal static unsafe std.aep* dsf(std.aep** _It) {
  std.aep* _Ptr;
  _Ptr = *(_It);
  return _Ptr;
}

internal static unsafe std.aeq* dsh(std.aeq** _It) {
  std.aeq* _Ptr;
  _Ptr = *(_It);
  return _Ptr;
}

internal static unsafe std.agf* dsi(std.agf* _Val) {
  return _Val;
}

internal static unsafe std.agc* dsj(std.agc* _Val) {
  return _Val;
}

internal static unsafe std.aga* dsk(std.aga* _Val) {
  return _Val;
}

internal static unsafe std.afx* dsl(std.afx* _Val) {
  return _Val;
}

/// <summary>
/// Calls dwm with 0 on each 80-byte item from _First up to _Last; _Al is not used. The span must be
/// a whole multiple of 80 bytes, or _First steps past _Last. Example: two items run dwm at _First
/// and _First + 80, then stop at _First + 160.
/// </summary>
internal static unsafe void dsn(Mileria.GXW3.Controller.ReferenceData.Native.Label.DtvBodyItem* _First, Mileria.GXW3.Controller.ReferenceData.Native.Label.DtvBodyItem* _Last, std.ajg* _Al) {
  for (; _First != _Last; _First = (Mileria.GXW3.Controller.ReferenceData.Native.Label.DtvBodyItem*)((byte*)(_First) + 80)) {
    dwm(_First, 0);
  }
}

internal static unsafe std.aku* dso(std.aku* _Val) {
  return _Val;
}

internal static unsafe void dsp(std.aep* _First, std.aep* _Last) {
}

internal static unsafe ulong* dsq(std.aga* _Val) {
  return (ulong*)(_Val);
}

/// <summary>
/// Zeroes the words at offsets 0, 4 and 8; _Al is not read. dsw, dus, dut, duu, duv, dxh, dxi, dvl
/// and dvo do the same, and duk writes the same zeros through a local.
/// </summary>
internal static unsafe std.agn* dsr(std.agn* a, std.aim* _Al) {
  var _Newvec = a;
  *(int*)(_Newvec) = 0;
  *(int*)((byte*)(_Newvec) + 4) = 0;
  *(int*)((byte*)(_Newvec) + 8) = 0;
  return _Newvec;
}

/// <summary>
/// Frees one 48-byte block through the sized delete; _Al, _Vptr and _Bytes play no part. The size
/// is fixed, so pass only a block from drs with a count of 1.
/// </summary>
internal static unsafe void dst(std.ajk* _Al, std.aik* _Ptr) {
  void* _Vptr = (void*)(_Ptr);
  var _Bytes = (uint)((uint)(48));
  delete((void*)(_Ptr), 48);
}

internal static unsafe void dsu(std.aeq* _First, std.aeq* _Last) {
}

internal static unsafe ulong* dsv(std.agf* _Val) {
  return (ulong*)(_Val);
}

internal static unsafe std.agp* dsw(std.agp* a, std.aio* _Al) {
  var _Newvec = a;
  *(int*)(_Newvec) = 0;
  *(int*)((byte*)(_Newvec) + 4) = 0;
  *(int*)((byte*)(_Newvec) + 8) = 0;
  return _Newvec;
}

internal static unsafe void dsy(std.ajp* _Al, std.ain* _Ptr) {
  void* _Vptr = (void*)(_Ptr);
  var _Bytes = (uint)((uint)(48));
  delete((void*)(_Ptr), 48);
}

/// <summary>
/// Copies the float at _Rightmean into the first word of a and returns a; the value copied from
/// _Right is not used afterwards.
/// </summary>
internal static unsafe std.akv* dsz(std.akv* a, std._Zero_then_variadic_args_t __unnamed000, std._Zero_then_variadic_args_t* _Right, float* _Rightmean) {
  var _Zero_then_variadic_args_t = *_Right;
  var _Left = a;
  *(float*)(_Left) = *_Rightmean;
  return _Left;
}

/// <summary>
/// Tears down one 48-byte node from drt: dwn first runs with 0 on the payload at offset 8, then the
/// node is freed. That order matters, because the payload lives inside the node and cannot be
/// reached after delete.
/// </summary>
internal static unsafe void dta(std.ajp* _Al, std.ain* _Ptr) {
  dwn((std.agf*)((byte*)(_Ptr) + 8), 0);
  void* _Vptr = (void*)(_Ptr);
  var _Bytes = (uint)((uint)(48));
  delete((void*)(_Ptr), 48);
}

/// <summary>
/// Same two steps as dta for a node from drs, with dwo run on the payload at offset 8.
/// </summary>
internal static unsafe void dtb(std.ajk* _Al, std.aik* _Ptr) {
  dwo((std.aga*)((byte*)(_Ptr) + 8), 0);
  void* _Vptr = (void*)(_Ptr);
  var _Bytes = (uint)((uint)(48));
  delete((void*)(_Ptr), 48);
}

internal static unsafe std.aeo* dtc(std.aeo* _Arg) {
  return _Arg;
}

/// <summary>
/// Same two-word move as dsb: a takes both words and _Right is left zeroed.
/// </summary>
internal static unsafe void dtd(std.ahv* a, std.ahv* _Right) {
  var _Left = a;
  *(int*)(_Left) = *(int*)(_Right);
  *(int*)((byte*)(_Left) + 4) = *(int*)((byte*)(_Right) + 4);
  *(int*)(_Right) = 0;
  *(int*)((byte*)(_Right) + 4) = 0;
}

internal static unsafe std.ajy* dtf(std.ajy* _Val) {
  return _Val;
}

internal static unsafe std.aka* dtg(std.aka* _Val) {
  return _Val;
}

internal static unsafe std.ajj* dti(std.ajj* _Val) {
  return _Val;
}

/// <summary>
/// Zeroes the first two words of a; the tag and _Val1 are not read. dtm does the same.
/// </summary>
internal static unsafe std.aki* dtj(std.aki* a, std._One_then_variadic_args_t __unnamed000, std.aim* _Val1) {
  var _Newvec = a;
  *(int*)(_Newvec) = 0;
  *(int*)((byte*)(_Newvec) + 4) = 0;
  return _Newvec;
}

internal static unsafe std.ajo* dtl(std.ajo* _Val) {
  return _Val;
}

internal static unsafe std.akj* dtm(std.akj* a, std._One_then_variadic_args_t __unnamed000, std.aio* _Val1) {
  var _Newvec = a;
  *(int*)(_Newvec) = 0;
  *(int*)((byte*)(_Newvec) + 4) = 0;
  return _Newvec;
}

/// <summary>
/// Same walk as dqn: the second word of every 8-byte entry goes to cmz when it is not null, and the
/// allocator argument is ignored.
/// </summary>
internal static unsafe void dto(std.ajv* _First, std.ajv* _Last, std.aju* _Al) {
  if (_First != _Last) {
    for (var _Pnext = (byte*)(_First) + 4; ; ) {
      var _Ptr = (void*)(*(int*)(_Pnext));
      if (_Ptr != null) {
        cmz((uint)(_Ptr));
      }
      if (_Pnext + 8 - 4 == (byte*)(_Last)) {
        break;
      } else {
        _Pnext += 8;
      }
    }
  }
}

internal static unsafe void dtp(std.ais* _First, std.ais* _Last, std.agv* _Al) {
}

/// <summary>
/// Byte size of _Count 4-byte entries, with the same limit as drh; 10 entries give 40.
/// </summary>
internal static uint dtr(uint _Count) {
  if (_Count > 1073741823) {
    clo();
  }
  return (uint)(_Count << 2);
}

/// <summary>
/// Copies the 32-bit word stored at _Storage_for into _Obj; dtt does the same for the other node
/// type.
/// </summary>
internal static unsafe void dts(std.aik** _Obj, std.aik** _Storage_for) {
  *(int*)(_Obj) = *(int*)(_Storage_for);
}

internal static unsafe void dtt(std.ain** _Obj, std.ain** _Storage_for) {
  *(int*)(_Obj) = *(int*)(_Storage_for);
}

/// <summary>
/// Byte size for _Count 48-byte nodes, with the drs limit; 3 nodes give 144.
/// </summary>
internal static uint dtu(uint _Count) {
  if (_Count > 89478485) {
    clo();
  }
  return (uint)(_Count * 48);
}

/// <summary>
/// Copies the second word into the first and returns that address, so both words are equal
/// afterwards. dud does the same.
/// </summary>
internal static unsafe std.aeq* dua(std.akz* a) {
  std.aeq* _Temp;
  _Temp = (std.aeq*)(*(int*)((byte*)(a) + 4));
  *(int*)(a) = (int)_Temp;
  return _Temp;
}

internal static unsafe void dub(std.akz* a) {
}

/// <summary>
/// Stores _Dest in both words of a and returns a; duf does the same.
/// </summary>
internal static unsafe std.akz* duc(std.akz* a, std.aeq* _Dest) {
  var _Result = a;
  *(int*)(_Result) = (int)_Dest;
  *(int*)((byte*)(_Result) + 4) = (int)_Dest;
  return _Result;
}

internal static unsafe std.aep* dud(std.ala* a) {
  std.aep* _Temp;
  _Temp = (std.aep*)(*(int*)((byte*)(a) + 4));
  *(int*)(a) = (int)_Temp;
  return _Temp;
}

internal static unsafe void due(std.ala* a) {
}

internal static unsafe std.ala* duf(std.ala* a, std.aep* _Dest) {
  var _Result = a;
  *(int*)(_Result) = (int)_Dest;
  *(int*)((byte*)(_Result) + 4) = (int)_Dest;
  return _Result;
}

internal static unsafe std.aku* duk(std.aku* a) {
  int _Val = 0;
  *(int*)(a) = _Val;
  *(int*)((byte*)(a) + 4) = _Val;
  *(int*)((byte*)(a) + 8) = _Val;
  return a;
}

internal static unsafe std.ajg* dul(std.ajg* a) {
  return a;
}

/// <summary>
/// Writes null into both words of a; duo does the same.
/// </summary>
internal static unsafe std.ajj* dum(std.ajj* a) {
  std.aim* _Val = null;
  *(int*)(a) = (int)_Val;
  *(int*)((byte*)(a) + 4) = (int)_Val;
  return a;
}

internal static unsafe std.ajo* duo(std.ajo* a) {
  std.aio* _Val = null;
  *(int*)(a) = (int)_Val;
  *(int*)((byte*)(a) + 4) = (int)_Val;
  return a;
}

internal static unsafe std.alh* duq(std.akv* a) {
  return (std.alh*)(a);
}

/// <summary>
/// Same FNV-1a computation as dsd; a is not read.
/// </summary>
internal static unsafe uint dur(std.ali* a, ulong* _Keyval) {
  return ((((((((*(byte*)(_Keyval) ^ 2166136261) * 16777619 ^ *((byte*)(_Keyval) + 1)) * 16777619 ^ *((byte*)(_Keyval) + 2)) * 16777619 ^ *((byte*)(_Keyval) + 3)) * 16777619 ^ *((byte*)(_Keyval) + 4)) * 16777619 ^ *((byte*)(_Keyval) + 5)) * 16777619 ^ *((byte*)(_Keyval) + 6)) * 16777619 ^ *((byte*)(_Keyval) + 7)) * 16777619;
}

internal static unsafe std.alj* dus(std.alj* a) {
  var _Newvec = a;
  *(int*)(_Newvec) = 0;
  *(int*)((byte*)(_Newvec) + 4) = 0;
  *(int*)((byte*)(_Newvec) + 8) = 0;
  return _Newvec;
}

internal static unsafe std.alk* dut(std.alk* a) {
  var _Newvec = a;
  *(int*)(_Newvec) = 0;
  *(int*)((byte*)(_Newvec) + 4) = 0;
  *(int*)((byte*)(_Newvec) + 8) = 0;
  return _Newvec;
}

internal static unsafe std.akq* duu(std.akq* a) {
  var _Newvec = a;
  *(int*)(_Newvec) = 0;
  *(int*)((byte*)(_Newvec) + 4) = 0;
  *(int*)((byte*)(_Newvec) + 8) = 0;
  return _Newvec;
}

internal static unsafe std.qf* duv(std.qf* a) {
  var _Newvec = a;
  *(int*)(_Newvec) = 0;
  *(int*)((byte*)(_Newvec) + 4) = 0;
  *(int*)((byte*)(_Newvec) + 8) = 0;
  return _Newvec;
}

/// <summary>
/// Same hash as dsd without any container argument.
/// </summary>
internal static unsafe uint dux(ulong* _Keyval) {
  return ((((((((*(byte*)(_Keyval) ^ 2166136261) * 16777619 ^ *((byte*)(_Keyval) + 1)) * 16777619 ^ *((byte*)(_Keyval) + 2)) * 16777619 ^ *((byte*)(_Keyval) + 3)) * 16777619 ^ *((byte*)(_Keyval) + 4)) * 16777619 ^ *((byte*)(_Keyval) + 5)) * 16777619 ^ *((byte*)(_Keyval) + 6)) * 16777619 ^ *((byte*)(_Keyval) + 7)) * 16777619;
}

/// <summary>
/// Stores the float at _Rightmean into the first word of a; the tag argument only selects this
/// overload.
/// </summary>
internal static unsafe std.aln* duz(std.aln* a, std._Zero_then_variadic_args_t __unnamed000, float* _Rightmean) {
  var _Zero_then_variadic_args_t = _Rightmean;
  var _Result = a;
  *(float*)(_Result) = *_Zero_then_variadic_args_t;
  return _Result;
}

/// <summary>
/// Returns a unchanged and does not read A_0; dvb, dyg and dyh do the same.
/// </summary>
internal static unsafe std.ajk* dva(std.ajk* a, std.aim* A_0) {
  return a;
}

internal static unsafe std.ajp* dvb(std.ajp* a, std.aio* A_0) {
  return a;
}

internal static unsafe void dvf(std.aep** _First, std.aep** _Last) {
}

internal static unsafe void dvg(std.aeq** _First, std.aeq** _Last) {
}

internal static unsafe std._Zero_then_variadic_args_t* dvh(std._Zero_then_variadic_args_t* _Arg) {
  return _Arg;
}

internal static unsafe Mileria.GXW3.Controller.ReferenceData.Native.Label.DtvBodyItem* dvi(Mileria.GXW3.Controller.ReferenceData.Native.Label.DtvBodyItem* _Ptr) {
  return _Ptr;
}

/// <summary>
/// Runs dwm with 0 on one 80-byte item without freeing its memory; _Al is not read.
/// </summary>
internal static unsafe void dvj(std.ajg* _Al, Mileria.GXW3.Controller.ReferenceData.Native.Label.DtvBodyItem* _Ptr) {
  dwm((Mileria.GXW3.Controller.ReferenceData.Native.Label.DtvBodyItem*)(_Ptr), 0);
}

internal static unsafe std.aim* dvk(std.aim* _Arg) {
  return _Arg;
}

internal static unsafe std.ajh* dvl(std.ajh* a, std._One_then_variadic_args_t __unnamed000, std.aim* _Val1) {
  var _Newvec = a;
  *(int*)(_Newvec) = 0;
  *(int*)((byte*)(_Newvec) + 4) = 0;
  *(int*)((byte*)(_Newvec) + 8) = 0;
  return _Newvec;
}

internal static unsafe void dvm(std.aik** _Obj) {
}

internal static unsafe std.aio* dvn(std.aio* _Arg) {
  return _Arg;
}

internal static unsafe std.ajm* dvo(std.ajm* a, std._One_then_variadic_args_t __unnamed000, std.aio* _Val1) {
  var _Newvec = a;
  *(int*)(_Newvec) = 0;
  *(int*)((byte*)(_Newvec) + 4) = 0;
  *(int*)((byte*)(_Newvec) + 8) = 0;
  return _Newvec;
}

internal static unsafe void dvp(std.ain** _Obj) {
}

internal static unsafe float* dvq(float* _Arg) {
  return _Arg;
}

internal static unsafe std.agf* dvr(std.agf* _Val) {
  return _Val;
}

/// <summary>
/// Runs dwn with 0 on _Ptr and leaves the memory in place, unlike dta, which also frees the
/// enclosing node. dvu does the same with dwo.
/// </summary>
internal static unsafe void dvs(std.ajp* _Al, std.agf* _Ptr) {
  dwn((std.agf*)(_Ptr), 0);
}

internal static unsafe std.aga* dvt(std.aga* _Val) {
  return _Val;
}

internal static unsafe void dvu(std.ajk* _Al, std.aga* _Ptr) {
  dwo((std.aga*)(_Ptr), 0);
}

internal static unsafe std.ajt* dvx(std.ajt* _Ptr) {
  return _Ptr;
}

internal static unsafe std.ajv* dvz(std.ajv* _Ptr) {
  return _Ptr;
}

/// <summary>
/// Passes the word at offset 4 of one 8-byte entry to cmz when it is not null, without freeing the
/// entry. dxc and dxj do the same for the object at a.
/// </summary>
internal static unsafe void dwa(std.aju* _Al, std.ajv* _Ptr) {
  var _Ptr1 = (void*)(*(int*)((byte*)(_Ptr) + 4));
  if (_Ptr1 != null) {
    cmz((uint)(_Ptr1));
  }
}

internal static unsafe std.hu* dwb(std.hu* _Ptr) {
  return _Ptr;
}

internal static unsafe std.aik** dwd(std.aik** _Val) {
  return _Val;
}

/// <summary>
/// Returns the address of the slot itself, not the pointer stored in it, typed as void*.
/// </summary>
internal static unsafe void* dwe(std.aik** _It) {
  void* _Ret = _It;
  return _Ret;
}

internal static unsafe std.aik** dwf(std.aik** _Arg) {
  return _Arg;
}

internal static unsafe std.ain** dwg(std.ain** _Val) {
  return _Val;
}

internal static unsafe void* dwh(std.ain** _It) {
  void* _Ret = _It;
  return _Ret;
}

internal static unsafe std.ain** dwi(std.ain** _Arg) {
  return _Arg;
}

internal static unsafe std.ais* dwj(std.ais* _Ptr) {
  return _Ptr;
}

internal static unsafe uint dwk(ulong* _Keyval) {
  return ((((((((*(byte*)(_Keyval) ^ 2166136261) * 16777619 ^ *((byte*)(_Keyval) + 1)) * 16777619 ^ *((byte*)(_Keyval) + 2)) * 16777619 ^ *((byte*)(_Keyval) + 3)) * 16777619 ^ *((byte*)(_Keyval) + 4)) * 16777619 ^ *((byte*)(_Keyval) + 5)) * 16777619 ^ *((byte*)(_Keyval) + 6)) * 16777619 ^ *((byte*)(_Keyval) + 7)) * 16777619;
}

/// <summary>
/// Releases one 8-byte entry. The word at offset 4 goes to cmz when it is not null, and the entry
/// itself is freed with size 8 only when bit 0 of _Mystate is set. _Ptr is returned in both cases,
/// so once it has been deleted it must not be dereferenced.
/// </summary>
internal static unsafe void* dwq(std.ajv* _Ptr, uint _Mystate) {
  var _Ptr1 = (void*)(*(int*)((byte*)(_Ptr) + 4));
  if (_Ptr1 != null) {
    cmz((uint)(_Ptr1));
  }
  if ((_Mystate & 1) != 0) {
    delete((void*)(_Ptr), 8);
  }
  return _Ptr;
}

/// <summary>
/// Passes the first word to don when it is not null.
/// </summary>
internal static unsafe void dxb(std.alx* a) {
  var _Temp = (void*)(*(int*)(a));
  if (_Temp != null) {
    don((uint)(_Temp));
  }
}

internal static unsafe void dxc(std.ajv* a) {
  var _Temp = (void*)(*(int*)((byte*)(a) + 4));
  if (_Temp != null) {
    cmz((uint)(_Temp));
  }
}

/// <summary>
/// Forwards to dxk; dxe, dxf and dxg likewise forward to dxl, dxm and dxn.
/// </summary>
internal static unsafe void dxd(std.aly* a) {
  dxk(a);
}

internal static unsafe void dxe(std.aix* a) {
  dxl(a);
}

internal static unsafe void dxf(std.alz* a) {
  dxm(a);
}

internal static unsafe void dxg(std.aiy* a) {
  dxn(a);
}

internal static unsafe std.amd* dxh(std.amd* a) {
  var _Newvec = a;
  *(int*)(_Newvec) = 0;
  *(int*)((byte*)(_Newvec) + 4) = 0;
  *(int*)((byte*)(_Newvec) + 8) = 0;
  return _Newvec;
}

internal static unsafe std.ame* dxi(std.ame* a) {
  var _Newvec = a;
  *(int*)(_Newvec) = 0;
  *(int*)((byte*)(_Newvec) + 4) = 0;
  *(int*)((byte*)(_Newvec) + 8) = 0;
  return _Newvec;
}

internal static unsafe void dxj(std.amg* a) {
  var _Temp = (void*)(*(int*)((byte*)(a) + 4));
  if (_Temp != null) {
    cmz((uint)(_Temp));
  }
}

/// <summary>
/// Points a at a fresh buffer from dya sized for _Newcapacity 128-byte elements. The first and
/// second words both hold its start, and the word at offset 8 points just past its capacity.
/// Example: capacity 4 at 0x2000 gives 0x2000, 0x2000 and 0x2200. The old words are overwritten
/// unread, so any earlier buffer must be handled before this call.
/// </summary>
internal static unsafe void dxo(std.agt* a, uint _Newcapacity) {
  var _Fresh = dya((std.ajs*)(a), _Newcapacity);
  *(int*)(a) = (int)_Fresh;
  *(int*)((byte*)(a) + 4) = (int)_Fresh;
  *(int*)((byte*)(a) + 8) = (int)((int)_Newcapacity * 128 + (int)_Fresh);
}

/// <summary>
/// Same as dxo for 8-byte entries from dyb; capacity 4 at 0x2000 gives an end of 0x2020. dxq does
/// the same with dyc.
/// </summary>
internal static unsafe void dxp(std.agu* a, uint _Newcapacity) {
  var _Fresh = dyb((std.aju*)(a), _Newcapacity);
  *(int*)(a) = (int)_Fresh;
  *(int*)((byte*)(a) + 4) = (int)_Fresh;
  *(int*)((byte*)(a) + 8) = (int)((int)_Newcapacity * 8 + (int)_Fresh);
}

internal static unsafe void dxq(std.afg* a, uint _Newcapacity) {
  var _Fresh = dyc((std.agv*)(a), _Newcapacity);
  *(int*)(a) = (int)_Fresh;
  *(int*)((byte*)(a) + 4) = (int)_Fresh;
  *(int*)((byte*)(a) + 8) = (int)((int)_Newcapacity * 8 + (int)_Fresh);
}

/// <summary>
/// Same as dxo for 24-byte elements from dyd.
/// </summary>
internal static unsafe void dxr(std.hx* a, uint _Newcapacity) {
  var _Fresh = dyd((std.ajw*)(a), _Newcapacity);
  *(int*)(a) = (int)_Fresh;
  *(int*)((byte*)(a) + 4) = (int)_Fresh;
  *(int*)((byte*)(a) + 8) = (int)((int)_Newcapacity * 24 + (int)_Fresh);
}

internal static unsafe std.ami* dxs(std.amh* a) {
  return (std.ami*)(a);
}

/// <summary>
/// Element count from the 4-byte spacing of the words at offsets 0 and 4, as in dpy; dxx does the
/// same.
/// </summary>
internal static unsafe uint dxt(std.aly* a) {
  return (uint)((uint)(((*(int*)((byte*)(a) + 4) - *(int*)(a)) >> 2)));
}

internal static unsafe std.amk* dxv(std.aix* a) {
  return (std.amk*)(a);
}

internal static unsafe std.amm* dxw(std.aml* a) {
  return (std.amm*)(a);
}

internal static unsafe uint dxx(std.alz* a) {
  return (uint)((uint)(((*(int*)((byte*)(a) + 4) - *(int*)(a)) >> 2)));
}

internal static unsafe std.amo* dxz(std.aiy* a) {
  return (std.amo*)(a);
}

internal static unsafe std.ajt* dya(std.ajs* a, uint _Count) {
  if (_Count > 33554431) {
    clo();
  }
  var _Bytes = unchecked((uint)((uint)(unchecked(_Count << 7))));
  void* _Ptr;
  if (_Bytes >= 4096) {
    _Ptr = dcx((uint)(_Bytes));
  } else if (_Bytes != 0) {
    _Ptr = @new((uint)(_Bytes));
  } else {
    _Ptr = null;
  }
  return (std.ajt*)(_Ptr);
}

/// <summary>
/// Allocates _Count 8-byte entries; 536870911 is 2^29 - 1, the limit for a left shift by 3. dyc
/// uses the same sizes and limit.
/// </summary>
internal static unsafe std.ajv* dyb(std.aju* a, uint _Count) {
  if (_Count > 536870911) {
    clo();
  }
  var _Bytes = unchecked((uint)((uint)(unchecked(_Count << 3))));
  void* _Ptr;
  if (_Bytes >= 4096) {
    _Ptr = dcx((uint)(_Bytes));
  } else if (_Bytes != 0) {
    _Ptr = @new((uint)(_Bytes));
  } else {
    _Ptr = null;
  }
  return (std.ajv*)(_Ptr);
}

internal static unsafe std.ais* dyc(std.agv* a, uint _Count) {
  if (_Count > 536870911) {
    clo();
  }
  var _Bytes = unchecked((uint)((uint)(unchecked(_Count << 3))));
  void* _Ptr;
  if (_Bytes >= 4096) {
    _Ptr = dcx((uint)(_Bytes));
  } else if (_Bytes != 0) {
    _Ptr = @new((uint)(_Bytes));
  } else {
    _Ptr = null;
  }
  return (std.ais*)(_Ptr);
}

internal static unsafe std.hu* dyd(std.ajw* a, uint _Count) {
  if (_Count > 178956970) {
    clo();
  }
  var _Bytes = unchecked((uint)((uint)(unchecked(_Count * 24))));
  void* _Ptr;
  if (_Bytes >= 4096) {
    _Ptr = dcx((uint)(_Bytes));
  } else if (_Bytes != 0) {
    _Ptr = @new((uint)(_Bytes));
  } else {
    _Ptr = null;
  }
  return (std.hu*)(_Ptr);
}

internal static unsafe std.amk* dye(std.amq* a) {
  return (std.amk*)(a);
}

internal static unsafe std.amo* dyf(std.amr* a) {
  return (std.amo*)(a);
}

internal static unsafe std.aji* dyg(std.aji* a, std.aim* A_0) {
  return a;
}

internal static unsafe std.ajn* dyh(std.ajn* a, std.aio* A_0) {
  return a;
}

/// <summary>
/// Forwards to dzf with the container pointer moved to the last argument and retyped; dyl, dym and
/// dyn do the same with dzh, dzj and dzl.
/// </summary>
internal static unsafe std.ajt* dyk(std.agt* a, std.ajt* _First, std.ajt* _Last, std.ajt* _Dest) {
  return dzf((std.ajt*)(_First), (std.ajt*)(_Last), (std.ajt*)(_Dest), (std.ajs*)(a));
}

internal static unsafe std.ajv* dyl(std.agu* a, std.ajv* _First, std.ajv* _Last, std.ajv* _Dest) {
  return dzh((std.ajv*)(_First), (std.ajv*)(_Last), (std.ajv*)(_Dest), (std.aju*)(a));
}

internal static unsafe std.ais* dym(std.afg* a, std.ais* _First, std.ais* _Last, std.ais* _Dest) {
  return dzj((std.ais*)(_First), (std.ais*)(_Last), (std.ais*)(_Dest), (std.agv*)(a));
}

internal static unsafe std.hu* dyn(std.hx* a, std.hu* _First, std.hu* _Last, std.hu* _Dest) {
  return dzl((std.hu*)(_First), (std.hu*)(_Last), (std.hu*)(_Dest), (std.ajw*)(a));
}

internal static unsafe std.aep* dyo(std.aep* _Arg) {
  return _Arg;
}

internal static unsafe std.aeq* dyq(std.aeq* _Arg) {
  return _Arg;
}

/// <summary>
/// FNV-1a over the eight key bytes with _Val in place of the usual starting value, so an earlier
/// hash can be carried forward. With _Val equal to 2166136261 it returns the same value as dux.
/// </summary>
internal static unsafe uint dys(uint _Val, ulong* _Keyval) {
  return ((((((((*(byte*)(_Keyval) ^ _Val) * 16777619 ^ *((byte*)(_Keyval) + 1)) * 16777619 ^ *((byte*)(_Keyval) + 2)) * 16777619 ^ *((byte*)(_Keyval) + 3)) * 16777619 ^ *((byte*)(_Keyval) + 4)) * 16777619 ^ *((byte*)(_Keyval) + 5)) * 16777619 ^ *((byte*)(_Keyval) + 6)) * 16777619 ^ *((byte*)(_Keyval) + 7)) * 16777619;
}

internal static unsafe void dyt(std.amj* _First, std.amj* _Last) {
}

/// <summary>
/// Frees one 68-byte block; the allocator and locals do not affect the call. dyy does the same for
/// 184 bytes.
/// </summary>
internal static unsafe void dyv(std.amk* _Al, std.ajx* _Ptr) {
  void* _Vptr = (void*)(_Ptr);
  var _Bytes = (uint)((uint)(68));
  delete((void*)(_Ptr), 68);
}

internal static unsafe void dyw(std.amn* _First, std.amn* _Last) {
}

internal static unsafe void dyy(std.amo* _Al, std.ajz* _Ptr) {
  void* _Vptr = (void*)(_Ptr);
  var _Bytes = (uint)((uint)(184));
  delete((void*)(_Ptr), 184);
}

/// <summary>
/// Byte size for _Count 128-byte elements, with the dya limit; 5 elements give 640.
/// </summary>
internal static uint dyz(uint _Count) {
  if (_Count > 33554431) {
    clo();
  }
  return (uint)(_Count << 7);
}

/// <summary>
/// Byte size for _Count 24-byte elements, with the dyd limit; 5 elements give 120.
/// </summary>
internal static uint dza(uint _Count) {
  if (_Count > 178956970) {
    clo();
  }
  return (uint)(_Count * 24);
}

/// <summary>
/// Zeroes the first two words of a.
/// </summary>
internal static unsafe std.amg* dze(std.amg* a) {
  var _Newvec = a;
  *(int*)(_Newvec) = 0;
  *(int*)((byte*)(_Newvec) + 4) = 0;
  return _Newvec;
}

/// <summary>
/// Reads the pointer stored at _It; dzi, dzk and dzm do the same for other element types.
/// </summary>
internal static unsafe std.ajt* dzg(std.ajt** _It) {
  std.ajt* _Ptr;
  _Ptr = *(_It);
  return _Ptr;
}

internal static unsafe std.ajv* dzi(std.ajv** _It) {
  std.ajv* _Ptr;
  _Ptr = *(_It);
  return _Ptr;
}

internal static unsafe std.ais* dzk(std.ais** _It) {
  std.ais* _Ptr;
  _Ptr = *(_It);
  return _Ptr;
}

internal static unsafe std.hu* dzm(std.hu** _It) {
  std.hu* _Ptr;
  _Ptr = *(_It);
  return _Ptr;
}

internal static unsafe std.aep* dzn(std.aep* _Val) {
  return _Val;
}

/// <summary>
/// Returns the same address typed as void*; dzq does the same.
/// </summary>
internal static unsafe void* dzo(std.aep* _It) {
  void* _Ret = _It;
  return _Ret;
}

internal static unsafe std.aeq* dzp(std.aeq* _Val) {
  return _Val;
}

internal static unsafe void* dzq(std.aeq* _It) {
  void* _Ret = _It;
  return _Ret;
}
}
