/*
 * Supports native arrays of 20-byte device records and 40-byte device-memory records, and connects
 * a native diagram storage adapter to a managed IDiagramStorage object. The growth helpers check a
 * maximum count, allocate a buffer and fill it through guard structures. Each guard holds begin,
 * end and allocator words, builds one element at a time and, unless committed by bbfm or bbfp,
 * lets a later release pass walk the built range. The adapter entry points move self by a fixed
 * offset to reach a GCHandle slot, recover the managed storage, convert native strings and forward
 * Save, Close, SetProgramSource and similar calls. Delegate proxies live behind GCHandle slots
 * that bblx allocates, bblu and bblv read or set, and bblw frees.
 */
using INT_PTR = System.IntPtr;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using msclr;
using DiagramStorageAdapter = Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.DiagramStorageAdapter;
unsafe internal partial class Module1
{
/// <summary>
/// Fixed maximum element count for 40-byte records: 107374182 × 40 = 4,294,967,280, the largest
/// multiple of 40 that still fits in a uint.
/// </summary>
internal static  uint bbew( std.drb* self)
{
  return 107374182;
}

internal static  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData* bbex( std.drh* self,  uint _Count)
{
  // The count is rejected through aqyo before the multiplication below, so 40 × _Count cannot
  // wrap; 107374183 × 40 would exceed 2^32.
  if ( _Count > (  uint)( 107374182))
    aqyo();
            
        const uint SIZE_OF_DEVICEMEMORYDATA = 40U;
        const uint _MAX_ALLOCA_COLLECTION_SIZE = 4096U;

        void* _Ptr;
        // Example: 3 records give 120 bytes, below 4096, so @new is used; 103 records give 4120
        // bytes and go to arec; 0 records leave _Ptr null and call neither.
        uint _Size = SIZE_OF_DEVICEMEMORYDATA * _Count;
        if(_Size >= _MAX_ALLOCA_COLLECTION_SIZE)
        {
            _Ptr = arec(_Size);
        }
        else if(_Size != 0)
        {
            _Ptr = @new(_Size);
        }
        else
        {
            _Ptr = null;
        }
        return(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData*)_Ptr;
}

/// <summary>
/// The container pointer is reinterpreted as its allocator with no offset, so the allocator sits at
/// offset 0 of the container.
/// </summary>
internal static  std.dlv* chty( std.dkv* self)
{
  return(std.dlv*)self;
}

/// <summary>
/// Copies the records in [_First, _Last) into _Dest by forwarding to bbfk with the container's
/// allocator; the tag argument is not used.
/// </summary>
internal static  void bbey( std.dkv* self,  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE* _First,  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE* _Last,  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE* _Dest,  std.td __unnamed003)
{
  bbfk(_First, _Last, _Dest, chty(self));
}

internal static  uint bbez( std.dkv* self)
{
  // Element count is the byte distance from the word at offset 0 to the word at offset 8, divided
  // by the 20-byte record size; e.g. a 60-byte distance gives 3.
  return(  uint)( ( *( int*)((byte*)self + 8) -  *( int*)self) / 20);
}

internal static  uint bbfa( std.dlv* _Alloc)
{
  // 214748364 × 20 = 4,294,967,280, the largest count of 20-byte records whose byte size fits in a
  // uint.
  return 214748364;
}

internal static  std.drh* chue( std.drb* self)
{
  return(std.drh*)self;
}

/// <summary>
/// Same forwarding as bbey, but for 40-byte records through bbfl.
/// </summary>
internal static  void bbfb( std.drb* self,  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData* _First,  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData* _Last,  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData* _Dest,  std.td __unnamed003)
{
  bbfl(_First, _Last, _Dest, chue(self));
}

internal static  uint bbfc( std.drb* self)
{
  // Same count rule for 40-byte records; a 200-byte distance gives 5.
  return(  uint)( ( *( int*)((byte*)self + 8) -  *( int*)self) / 40);
}

internal static  uint bbfd( std.drh* _Alloc)
{
  return 107374182;
}

internal static  std.dlv* chub( std.dml* self)
{
  return(std.dlv*)self;
}

internal static  std.drh* chug( std.drj* self)
{
  return(std.drh*)self;
}

internal static  void* bbfe( Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE* _It)
{
  return(void*)_It;
}

internal static  void* bbff( Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData* _It)
{
  return(void*)_It;
}

internal static  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE* bbfh( Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE** _It)
{
  return *( Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE**)_It;
}

internal static  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData* bbfj( Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData** _It)
{
  return *( Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData**)_It;
}

/// <summary>
/// Commits the guard: begin is set equal to end, so the range [begin, end) becomes empty and a
/// later bbfn releases nothing. Returns the end pointer, one past the last built record.
/// </summary>
internal static  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData* bbfm( std.drp* self)
{
    Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData* _temp = *( Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData**)((byte*)self + 4);
    *( Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData**)self = _temp;
    return _temp;
}

/// <summary>
/// Release pass for a guard over 40-byte records: it walks from the word at offset 0 to the word at
/// offset 4 in 40-byte steps and calls atop on the member at offset 28 of each record.
/// </summary>
internal static  void bbfn( std.drp* self)
{
  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData* _Ptr;
    void* _Last = *( Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData**)((byte*)self + 4);
    _Ptr = *( Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData**)self;
    // Equal pointers mean no record was built; without this test the do-while body would run once
    // on an empty range.
    if(_Ptr != _Last)
    {
        do
        {
            atop((std.adl*)((byte*)_Ptr + 28));
            _Ptr = (Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData*)((byte*)_Ptr + 40);
        }while(_Ptr != _Last);
    }
}

/// <summary>
/// Starts an empty guard over an uninitialized buffer: begin and end both point at _Dest, and the
/// allocator pointer is stored at offset 8.
/// </summary>
internal static  std.drp* bbfo( std.drp* self,  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData* _Dest,  std.drh* _Al_)
{
    *( Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData**)self = _Dest;
    *( Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData**)((byte*)self + 4) = _Dest;
    *( std.drh**)((byte*)self + 8) = _Al_;
    return self;
}

/// <summary>
/// Commit for the 20-byte guard, the same as bbfm: begin takes the end value, which is returned.
/// </summary>
internal static  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE* bbfp( std.drq* self)
{
    Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE* _temp = *( Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE**)((byte*)self + 4);
    *( Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE**)self = _temp;
    return _temp;
}

/// <summary>
/// The release step for 20-byte records is empty, unlike bbfn, which releases the member at offset
/// 28 of each 40-byte record.
/// </summary>
internal static  void bbfq(std.drq* self){}
/// <summary>
/// Same layout as bbfo: begin, end and allocator at offsets 0, 4 and 8.
/// </summary>
internal static  std.drq* bbfr( std.drq* self,  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE* _Dest,  std.dlv* _Al_)
{
    *( Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE**)self = _Dest;
    *( Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE**)((byte*)self + 4) = _Dest;
    *( std.dlv**)((byte*)self + 8) = _Al_;
    return self;
}

internal static  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE* bbfs( Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE* _Arg)
{
  return _Arg;
}

/// <summary>
/// Copies _Val into the slot at the end pointer through arje, then moves the end pointer on by 20.
/// Because it moves only after arje returns, [begin, end) covers only completed records.
/// </summary>
internal static  void bbft( std.drq* self,  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE* _Val)
{
arje( (*(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE**)((byte*)self + 4)), _Val);
    (  *(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE**)((byte*)self + 4)) = (Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE*)((byte*)(  *(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE**)((byte*)self + 4)) + 20);
}

internal static  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData* bbfu( Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData* _Arg)
{
  return _Arg;
}

/// <summary>
/// Same pattern for 40-byte records through chuh, which takes the member at offset 28 from _Val.
/// bbfx below uses bbbi instead; both advance by 40.
/// </summary>
internal static  void bbfv( std.drp* self,  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData* _Val)
{
chuh( (*(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData**)((byte*)self + 4)), _Val);
    (  *(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData**)((byte*)self + 4)) = (Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData*)((byte*)(  *(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData**)((byte*)self + 4)) + 40);
}

internal static  void bbfw( std.drq* self,  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE* _Val)
{
arje( (*(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE**)((byte*)self + 4)), _Val);
    (  *(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE**)((byte*)self + 4)) = (Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE*)((byte*)(  *(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE**)((byte*)self + 4)) + 20);
}

internal static  void bbfx( std.drp* self,  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData* _Val)
{
bbbi( (*(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData**)((byte*)self + 4)), _Val);
    (  *(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData**)((byte*)self + 4)) = (Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData*)((byte*)(  *(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData**)((byte*)self + 4)) + 40);
}

internal static  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE* bbfy( Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE* _Arg)
{
  return _Arg;
}

internal static  void bbfz( std.dlv* __unnamed000,  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE* _Ptr,  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE* _Src)
{
  arje(_Ptr, _Src);
}

internal static  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData* bbga( Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData* _Arg)
{
  return _Arg;
}

internal static  void bbgb( std.drh* __unnamed000,  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData* _Ptr,  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData* _Src)
{
  chuh(_Ptr, _Src);
}

internal static  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE* bbgc( Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE* _Arg)
{
  return _Arg;
}

internal static  void bbgd( std.dlv* __unnamed000,  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE* _Ptr,  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE* _Src)
{
  arje(_Ptr, _Src);
}

internal static  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData* bbge( Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData* _Arg)
{
  return _Arg;
}

internal static  void bbgf( std.drh* __unnamed000,  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData* _Ptr,  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData* _Src)
{
  bbbi(_Ptr, _Src);
}

/// <summary>
/// Builds a 40-byte record from _Right in four steps. The first 20 bytes are copied as a device
/// record through arje, and the uint at offset 20 and the int at offset 24 are copied. The
/// three-word member at offset 28 is handed over by chsq, which leaves _Right's member zeroed, so
/// its buffer is then held only by self.
/// </summary>
internal static  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData* chuh( Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData* self,  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._DeviceMemoryData* _Right)
{
arje(((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE*)self), ((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICE*)_Right));
    *( uint*)((byte*)self + 20) = *( uint*)((byte*)_Right + 20);
    *( int*)((byte*)self + 24) = *( int*)((byte*)_Right + 24);
chsq((std.adl*)((byte*)self + 28), (std.adl*)((byte*)_Right + 28));
    return self;
}

/// <summary>
/// Reads _Right's three words at offsets 8, 4 and 0, zeroing each one as it is read, and writes
/// them to self at the same offsets. Self's earlier words are overwritten without being released,
/// so self is expected to be unbuilt storage.
/// </summary>
internal static  std.adl* chsq( std.adl* self,  std.adl* _Right)
{
    ushort* _Mylast_temp = *( ushort**)((byte*)_Right + 8);
    *( int*)((byte*)_Right + 8) = 0;
    ushort* _Myend_temp = *( ushort**)((byte*)_Right + 4);
    *( int*)((byte*)_Right + 4) = 0;
    ushort* _Myfirst_temp = *( ushort**)_Right;
    *( int*)_Right = 0;
    *( ushort**)self = _Myfirst_temp;
    *( ushort**)((byte*)self + 4) = _Myend_temp;
    *( ushort**)((byte*)self + 8) = _Mylast_temp;
    return self;
}

internal static  std.adq* bbgg( std.adq* _Arg)
{
  return _Arg;
}

/// <summary>
/// Exchange: if *_Val holds p and *_New_val holds q, afterwards *_Val holds q and p is returned;
/// *_New_val is left unchanged.
/// </summary>
internal static  ushort* bbgh( ushort** _Val,  void** _New_val)
{
    void* _Old_value = *( void**)_Val;
    *( void**)_Val = *( void**)_New_val;
    return (ushort*)_Old_value;
}

/// <summary>
/// Copies the pointers that _First, _Last and _End point to into offsets 0, 4 and 8; _Val1 is not
/// stored.
/// </summary>
internal static  std.adr* bbgi( std.adr* self,  std._One_then_variadic_args_t __unnamed000,  std.adq* _Val1,  ushort** _First,  ushort** _Last,  ushort** _End)
{
    *( ushort**)self = *( ushort**)_First;
    *( ushort**)((byte*)self + 4) = *( ushort**)_Last;
    *( ushort**)((byte*)self + 8) = *( ushort**)_End;
    return self;
}

internal static  std.adv* atpy( std.adv* self,  ushort* _First,  ushort* _Last,  ushort* _End)
{
    *( ushort**)self = _First;
    *( ushort**)((byte*)self + 4) = _Last;
    *( ushort**)((byte*)self + 8) = _End;
    return self;
}

internal static  ushort** bbgj( ushort** _Arg)
{
  return _Arg;
}

/// <summary>
/// Placement form: nothing is allocated and _Where comes back unchanged, so construction happens in
/// storage the caller already owns.
/// </summary>
internal static  void* @new( uint __unnamed000,  void* _Where,  dw.__clr_placement_new_t __unnamed002)
{
  return _Where;
}

/// <summary>
/// Checked copy. A zero _SourceSize returns 0 before any pointer is tested, so null pointers with a
/// zero size are accepted. Otherwise the checks run in order: null destination, null source, then a
/// destination smaller than the source.
/// </summary>
internal static  int bbgk( void* _Destination,  uint _DestinationSize,  void* _Source,  uint _SourceSize)
{
  int _Err = 0;

            if(0 == _SourceSize)
            {
                return(_Err);
            }
            else if(_Destination == null)
            {
                _Err = 22;
            }
            else if(_Source == null)
            {
                _Err = 22;
            }
            else if(_DestinationSize < _SourceSize)
            {
                _Err = 34;
            }

            // On error, errno is set, _invalid_parameter_noinfo is called and the code is returned
            // without copying; e.g. destination size 8 and source size 12 write nothing.
            if(_Err != 0)
            {
                *_errno()=_Err;
                _invalid_parameter_noinfo();
                return(_Err);
            }

            // memmove copies overlapping source and destination ranges correctly.
            memmove(_Destination, _Source, _SourceSize);
            return(_Err);
}

/// <summary>
/// This and the following parameterless helpers each store one function result in a module field.
/// ryz to ryn and sap to sah are both filled from arcp, assu, assv, assw and axtd.
/// </summary>
internal static  void bbgn()
{
  ryz =arcp();
}

internal static  void bbgo()
{
  ryx =assu();
}

internal static  void bbgp()
{
  ryv =assv();
}

internal static  void bbgq()
{
  ryt =assw();
}

internal static  void bbgr()
{
  ryr =axtd();
}

internal static  void bbgs( std.dsc* self)
{
  bbhc((std.dsi*)self);
}

internal static  void bbgt()
{
  ryp =bbhm();
}

internal static  void bbgu()
{
  ryn =axte();
}

internal static  void bbha( std.dsi* self)
{
  bbhc((std.dsi*)self);
}

/// <summary>
/// The count is read from offset 4, and asiy runs only when it is nonzero, so an object left zeroed
/// by chqa or bbhr triggers nothing.
/// </summary>
internal static  void bbhb( std.uq* self)
{
    uint _Count = (uint)(*(int*)((byte*)self + 4));
    if(_Count != 0)
    {
        asiy(_Count);
    }
}

/// <summary>
/// Moves both words from _Right into self and zeroes _Right's words, so only self keeps the value
/// and count.
/// </summary>
internal static  std.uq* chqa( std.uq* self,  std.uq* _Right)
{
    *( int*)self = *( int*)_Right;
    *( uint*)((byte*)self + 4) = *( uint*)((byte*)_Right + 4);
    *( int*)_Right = 0;
    *( uint*)((byte*)_Right + 4) = 0;
    return self;
}

/// <summary>
/// Clears the pointer slot at offset 36 that bbhg and bbhh set and read.
/// </summary>
internal static  std.dsi* bbhe( std.dsi* self)
{
  *( int*)((byte*)self + 36) = 0;
    return self;
}

internal static  void bbhf( std.vv* self)
{
    uint _Count = (uint)(*(int*)((byte*)self + 4));
    if(_Count != 0)
    {
        asiy(_Count);
    }
}

internal static  void bbhg( std.dsi* self,  std.dsm* _Ptr)
{
  *( std.dsm**)((byte*)self + 36) = _Ptr;
}

internal static  std.dsm* bbhh( std.dsi* self)
{
  return*( std.dsm**)((byte*)self + 36);
}

/// <summary>
/// True when the slot at offset 36 holds self's own address, compared as a 32-bit int. With bbhk
/// (zero), this separates three states: empty, pointing at self, or pointing elsewhere.
/// </summary>
internal static   bool bbhi( std.dsi* self)
{
  return  *( int*)((byte*)self + 36) == (int)self;
}

internal static   bool bbhk( std.dsi* self)
{
  return  *( int*)((byte*)self + 36) == 0;
}

internal static  Mileria.GXW3.Entity.Native.Framework.IElementMutex* bbhl( std.uq* self)
{
  return *( Mileria.GXW3.Entity.Native.Framework.IElementMutex**)self;
}

internal static  std.dsc* bbhp( std.dsc* _Arg)
{
  return _Arg;
}

internal static  std.uq* bbhq( std.uq* _Arg)
{
  return _Arg;
}

/// <summary>
/// Same two-word move as chqa, without returning self.
/// </summary>
internal static  void bbhr( std.vv* self,  std.vv* _Right)
{
    *( int*)self = *( int*)_Right;
    *( uint*)((byte*)self + 4) = *( uint*)((byte*)_Right + 4);
    *( int*)_Right = 0;
    *( uint*)((byte*)_Right + 4) = 0;
}

internal static  Mileria.GXW3.Entity.Native.Framework.IElementMutex* bbhs( std.vv* self)
{
  return *( Mileria.GXW3.Entity.Native.Framework.IElementMutex**)self;
}

internal static  c.dsn* bbht( c.dsn* _Arg)
{
  return _Arg;
}

internal static  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IDiagramData** bbhu( Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IDiagramData** _Arg)
{
  return _Arg;
}

internal static  std.dso* bbhv( std.dso* _Arg)
{
  return _Arg;
}

internal static  std.dsd* bbhw( std.dsd* _Arg)
{
  return _Arg;
}

/// <summary>
/// Deletes the 32-byte object only when _Dealloc is set; otherwise the memory stays with the
/// caller.
/// </summary>
internal static  void bbhz( std.dsp* self,  bool _Dealloc)
{
  if(_Dealloc)
    {
delete(self, 32);

    }
}

/// <summary>
/// The stored callable begins at offset 8; bbic calls it through bbir with _Arg.
/// </summary>
internal static  void* bbia( std.dsp* self)
{
  return(void*)((byte*)self + 8);
}

internal static  void bbic( std.dsp* self,  std.azf* _Arg)
{
bbir((std.dsd*)((byte*)self + 8), _Arg);
}

internal static  std.azf* bbif( std.azf* _Arg)
{
  return _Arg;
}

/// <summary>
/// Stores the IDiagramData pointer at offset 4, where bbiy reads it. _Func is not copied, and bbjb
/// treats offset 0 as the callable part.
/// </summary>
internal static  std.dsf* bbig( std.dsf* self,  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IDiagramData** _This_arg,  std.dso* _Func)
{
  *( Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IDiagramData**)((byte*)self + 4) = *_This_arg;
    return self;
}

/// <summary>
/// Always returns true regardless of _Arg.
/// </summary>
internal static   bool bbih( std.dsd* _Arg)
{
  return 1 != 0;
}

internal static  std.dsd* bbii( std.dsd* _Arg)
{
  return _Arg;
}

internal static  std.dsd* bbik( std.dsd* _Val)
{
  return _Val;
}

internal static  void bbil( std.dsd* _Func,  std.azf* _Arg)
{
bbir(_Func, _Arg);
}

internal static  std.dsm* bbin( std.dsm* _Arg)
{
  return _Arg;
}

internal static  std.dsf* bbio( std.dsf* self,  std._Exact_args_t __unnamed000,  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IDiagramData** _This_arg,  std.dso* _Func)
{
  *( Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IDiagramData**)((byte*)self + 4) = *_This_arg;
    return self;
}

internal static  void bbip( std.dsd* _Obj,  std.azf* _Arg1)
{
bbir(_Obj, _Arg1);
}

internal static  std.dsd* bbiq( std.dsd* _Arg)
{
  return _Arg;
}

internal static  std.dsg* bbis( std.dsg* self,  std._Exact_args_t __unnamed000,  std.dso* _This_arg)
{
  return self;
}

/// <summary>
/// Unlike bbig and bbio, this stores the pointer at offset 0.
/// </summary>
internal static  std.dsr* bbit( std.dsr* self,  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IDiagramData** _Arg)
{
  *( Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IDiagramData**)self = *_Arg;
    return self;
}

internal static  c.dsn* bbiu( std.dse* self)
{
  return(c.dsn*)self;
}

internal static  std.dss* bbiv( std.dss* self,  std.azf* _Val)
{
  *( std.azf**)self = _Val;
    return self;
}

internal static  std.dst* bbix( std.dst* self,  std.dso* _Arg)
{
  return self;
}

internal static  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IDiagramData** bbiy( std.dsf* _Tuple)
{
  return(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IDiagramData**)((byte*)_Tuple + 4);
}

internal static  std.dss* bbiz( std.dss* _Arg)
{
  return _Arg;
}

internal static  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IDiagramData** bbja( Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IDiagramData** _Tid,  std.dss* _Ut)
{
  return _Tid;
}

internal static  std.dso* bbjb( std.dsf* _Tuple)
{
  return(std.dso*)_Tuple;
}

/// <summary>
/// Returns the azf pointer that bbiv, bbje or bbji stored at offset 0 of _Ut; _Tid is ignored.
/// </summary>
internal static  std.azf* bbjc( std.dso* _Tid,  std.dss* _Ut)
{
  return*( std.azf**)_Ut;
}

internal static  std.dss* bbje( std.dss* self,  std.azf* _This_arg)
{
  *( std.azf**)self = _This_arg;
    return self;
}

internal static  Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IDiagramData** bbjf( Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IDiagramData** _Tid,  std.dss* __unnamed001)
{
  return _Tid;
}

internal static  std.azf* bbjg( std.dso* __unnamed000,  std.dss* _Ut)
{
  return*( std.azf**)_Ut;
}

internal static  std.dss* bbji( std.dss* self,  std._Exact_args_t __unnamed000,  std.azf* _This_arg)
{
  *( std.azf**)self = _This_arg;
    return self;
}

internal static  std.azf* bbjj( std.dss* _Tuple)
{
  return*( std.azf**)_Tuple;
}

internal static  std.dsw* bbjk( std.dsw* self,  std.azf* _Arg)
{
  *( std.azf**)self = _Arg;
    return self;
}

internal static  void* @new( uint __unnamed000,  void* _Where,  qh.__clr_placement_new_t __unnamed002)
{
  return _Where;
}

internal static  int bbjl( void* _Destination,  uint _DestinationSize,  void* _Source,  uint _SourceSize)
{
  int _Err = 0;

            if(0 == _SourceSize)
            {
                return(_Err);
            }
            else if(_Destination == null)
            {
                _Err = 22;
            }
            else if(_Source == null)
            {
                _Err = 22;
            }
            else if(_DestinationSize < _SourceSize)
            {
                _Err = 34;
            }

            if(_Err != 0)
            {
                *_errno()=_Err;
                _invalid_parameter_noinfo();
                return(_Err);
            }

            memmove(_Destination, _Source, _SourceSize);
            return(_Err);
}

internal static  void bbjm()
{
  sap =arcp();
}

internal static  void bbjn()
{
  san =assu();
}

internal static  void bbjo()
{
  sal =assv();
}

internal static  void bbjp()
{
  saj =assw();
}

internal static  void bbjq()
{
  sah =axtd();
}

/// <summary>
/// Both checks always return true.
/// </summary>
internal static   bool bbjr( Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.DiagramStorageAdapter* self)
{
  return 1 != 0;
}

internal static   bool bbjs( Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.DiagramStorageAdapter* self)
{
  return 1 != 0;
}

/// <summary>
/// Self is moved back by 136 to reach the GCHandle slot of the storage. The entry points below use
/// -144 or +8 instead, because each receives self at a different distance from that slot.
/// </summary>
internal static   bool bbjv( Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.DiagramStorageAdapter* self)
{
  return bblz((dsl*)((byte*)self - 136)).ReleaseExportedFile();
}

internal static  void bbkc( Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IDiagramStorageAdapter* self)
{
}

internal static  Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IDiagramStorage bbkg( Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.DiagramStorageAdapter* self)
{
  return bblz((dsl*)((byte*)self + 8));
}

/// <summary>
/// The native string is converted by aram before SetProgramSource receives it.
/// </summary>
internal static  void bbki( Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.DiagramStorageAdapter* self,  std.uc* source)
{
    var storage = bblz((dsl*)((byte*)self - 144));
    string programSource = aram(source);
    storage.SetProgramSource(programSource);
}

internal static   bool bbkj( Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.DiagramStorageAdapter* self)
{
  return bblz((dsl*)((byte*)self - 144)).Save();
}

internal static  void bbkl( Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.DiagramStorageAdapter* self)
{
  bblz((dsl*)((byte*)self - 136)).Close();
}

/// <summary>
/// Unlike the other entry points, this one checks the recovered storage and does nothing when it is
/// null.
/// </summary>
internal static  void bbkm( Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.DiagramStorageAdapter* self)
{
    Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.DiagramStorageAdapter* adapter = (DiagramStorageAdapter*)((byte*)self - 144);
    if(null != bblz((dsl*)adapter))
    {
bblz((dsl*)adapter).RenumberBlockId();

    }
}

/// <summary>
/// The five native strings are converted in parameter order, and ChangeStorageType's result is
/// passed straight back.
/// </summary>
internal static   bool bbkt( Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.DiagramStorageAdapter* self,  std.uc*  changeFileName,  bool  changeArchive,  std.uc*  decryptPassword,  std.uc*  decryptSalt,  std.uc*  encryptPassword,  std.uc*  encryptSalt)
{
  var storage = bblz((dsl*)((byte*)self - 144));
    string fileName =aram(changeFileName);
    string decryptPasswordText =aram(decryptPassword);
    string decryptSaltText =aram(decryptSalt);
    string encryptPasswordText =aram(encryptPassword);
    string encryptSaltText =aram(encryptSalt);
    return storage.ChangeStorageType(fileName, changeArchive, decryptPasswordText, decryptSaltText, encryptPasswordText, encryptSaltText);
}

internal static   bool bbku( Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.DiagramStorageAdapter* self)
{
  return bblz((dsl*)((byte*)self - 144)).AnyFbFunWithHiddenParameters();
}

/// <summary>
/// Converts the path, password and salt, and returns DecryptFileData's result.
/// </summary>
internal static   bool bbkw( Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.DiagramStorageAdapter* self,  std.uc*  filePathName,  bool  fileArchive,  std.uc*  password,  std.uc*  salt)
{
  var storage = bblz((dsl*)((byte*)self - 144));
    string fileName =aram(filePathName);
    string passwordText =aram(password);
    string saltText =aram(salt);
    return storage.DecryptFileData(fileName, fileArchive, passwordText, saltText);
}

internal static  std.azf* chun( std.azf* self,  std.azf* _Right)
{
  bblo((std.azh*)(std.azf*)self, (std.azh*)(std.azf*)_Right);
    return self;
}

internal static  void bbkz( std.azj* self)
{
  bblm(self);
}

internal static  void bbla( std.azk* self)
{
  bblp(self);
}

/// <summary>
/// Lazily creates the proxy through the handle slot at self+4. The first call finds a null target,
/// builds a proxy bound to pNativeTarget and stores it. Later calls return that same proxy and
/// ignore pNativeTarget. The slot must already have been allocated by bblx.
/// </summary>
internal static  Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.DiagramStorageAdapter.delegate_proxy_type bblb( msclr.delegate_map.@internal.dsh* self,  Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.DiagramStorageAdapter* pNativeTarget)
{
    msclr.delegate_map.@internal.dsh* proxyHandle = (msclr.delegate_map.@internal.dsh*)((byte*)self + 4);
    if (bblu((dsk*)proxyHandle) == null)
    {
        bblv((dsk*)proxyHandle, new DiagramStorageAdapter.delegate_proxy_type(pNativeTarget));
    }
    return bblu((dsk*)proxyHandle);
}

internal static   bool bble( std.dsc* self)
{
  return *( int*)((byte*)self + 36) != 0;
}

internal static  std.dsc* bbgz( std.dsc* self)
{
  *( int*)((byte*)self + 36) = 0;
    return self;
}

/// <summary>
/// bbli and bblj both recover the managed storage from the handle slot at offset 0.
/// </summary>
internal static  Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IDiagramStorage bbli( msclr.dsj* self)
{
  return bblz((dsl*)self);
}

internal static  Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IDiagramStorage bblj( msclr.dsj* self)
{
  return bblz((dsl*)self);
}

/// <summary>
/// GCHandle.Alloc with the default type keeps _ptr reachable until the handle is freed; the handle
/// value is stored as a 32-bit int at offset 0.
/// </summary>
internal static  msclr.dsj* bblk( msclr.dsj* self,  Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IDiagramStorage _ptr)
{
    System.IntPtr handlePtr = (System.IntPtr)GCHandle.Alloc(_ptr);
    *( int*)self = (int)handlePtr.ToPointer();
    return self;
}

internal static  std.azo* bbln( std.azh* self)
{
  return(std.azo*)((byte*)self + 4);
}

internal static  std.azo* bblq( std.azo* self,  std.azo* _Al)
{
  return self;
}

internal static  std.azl* bblr( std.azl* self)
{
  return self;
}

/// <summary>
/// Sets the float at offset 0 to zero.
/// </summary>
internal static  std.auo* bbls( std.auo* self)
{
  *( float*)self = 0;
    return self;
}

[SecuritySafeCritical]
internal static  Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.DiagramStorageAdapter.delegate_proxy_type bblt(dsk* self)
{
    INT_PTR handlePtr = new System.IntPtr(*(int*)((byte*)self));
    GCHandle gch = (GCHandle)handlePtr;
    return (DiagramStorageAdapter.delegate_proxy_type)gch.Target;
}

[SecuritySafeCritical]
internal static  Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.DiagramStorageAdapter.delegate_proxy_type bblu(dsk* self)
{
    INT_PTR handlePtr = new System.IntPtr(*(int*)((byte*)self));
    GCHandle gch = (GCHandle)handlePtr;
    return (DiagramStorageAdapter.delegate_proxy_type)gch.Target;
}

[DebuggerStepThrough] [SecurityCritical]
internal static  dsk* bblv(dsk* self,  Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.DiagramStorageAdapter.delegate_proxy_type t)
{
    INT_PTR handlePtr = new System.IntPtr(*(int*)((byte*)self));
    GCHandle gch = (GCHandle)handlePtr;
    gch.Target = t;
    return self;
}

[DebuggerStepThrough] [SecurityCritical]
internal static  void bblw(dsk* self)
{
    INT_PTR handlePtr = new System.IntPtr(*(int*)((byte*)self));
    GCHandle gch = (GCHandle)handlePtr;
    gch.Free();
    *(int*)((byte*)self) = 0;
}

[SecuritySafeCritical] [DebuggerStepThrough]
internal static  dsk* bblx(dsk* self)
{
    System.IntPtr handlePtr = (System.IntPtr)GCHandle.Alloc(null);
    *(int*)((byte*)self) = (int)handlePtr.ToPointer();
    return self;
}

/// <summary>
/// Forwards both objects to bbmp viewed through the dsi layout.
/// </summary>
internal static  void bbly( std.dsc* self,  std.dsc* _Right)
{
bbmp((std.dsi*)self, (std.dsi*)_Right);
}

}
