internal partial class Module1
{
    /// <summary>
    /// Calls bhpn on each 152-byte _STDATA record from the pointer in the first 32-bit word of a up
    /// to, but not including, the pointer in the second word. If begin is 1000 and end is 1304,
    /// bhpn runs at 1000 and 1152 and then stops. Nothing is freed and neither word is changed.
    /// </summary>
    internal static unsafe void bhru(std.eqp* a)
    {
        Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA* c;
        Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA* d;
        // The end pointer is read before the loop and kept, so the loop bound does not change
        // while bhpn runs.
        d = ((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA*)(*(((int*)(a)) + 1)));
        c = ((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA*)(*((int*)(a))));
        // The do-while would run its body once even when begin equals end, so this guard is what
        // makes an empty range do nothing.
        if ((c != d))
        {
            do
            {
                bhpn(c);
                // The step of 152 must match the record size that bhss, bhtl, bhsh and bhsp use
                // for the same type, or later records would be visited at the wrong offsets.
                c = ((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA*)((((System.IntPtr)(c)) + 152)));
            }
            while ((c != d));
        }
    }
    
    /// <summary>
    /// Sets up a three-word header with both the first and second words at _Dest and the third
    /// holding _Al_, so the range starts empty. Later calls to bhss or bhtl on the same header move
    /// the second word forward by 152 per record. a is returned so the call can be chained.
    /// </summary>
    internal static unsafe std.eqp* bhrv(std.eqp* a, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA* _Dest, std.eqf* _Al_)
    {
        *((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA**)(a)) = _Dest;
        *((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA**)((((System.IntPtr)(a)) + 4))) = _Dest;
        *((std.eqf**)((((System.IntPtr)(a)) + 8))) = _Al_;
        return a;
    }
    
    /// <summary>
    /// Copies the second word into the first, so begin equals end and bhrx then treats the range as
    /// empty. It returns that shared pointer.
    /// </summary>
    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* bhrw(std.eqq* a)
    {
        Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* b;
        b = ((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA*)(*(((int*)(a)) + 1)));
        *((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA**)(a)) = b;
        return b;
    }
    
    /// <summary>
    /// Does the same walk as bhru but over 80-byte _STRANGEDATA records, calling bhro on each one.
    /// Neither header word is updated.
    /// </summary>
    internal static unsafe void bhrx(std.eqq* a)
    {
        Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* c;
        Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* d;
        d = ((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA*)(*(((int*)(a)) + 1)));
        c = ((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA*)(*((int*)(a))));
        if ((c != d))
        {
            do
            {
                // The second argument is always 0u for every record.
                bhro(c, 0u);
                c = ((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA*)((((System.IntPtr)(c)) + 80)));
            }
            while ((c != d));
        }
    }
    
    /// <summary>
    /// Does the same setup as bhrv for the _STRANGEDATA header: an empty range at _Dest, with the
    /// std.eqd pointer stored in the third word.
    /// </summary>
    internal static unsafe std.eqq* bhry(std.eqq* a, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* _Dest, std.eqd* _Al_)
    {
        *((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA**)(a)) = _Dest;
        *((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA**)((((System.IntPtr)(a)) + 4))) = _Dest;
        *((std.eqd**)((((System.IntPtr)(a)) + 8))) = _Al_;
        return a;
    }
    
    /// <summary>
    /// Picks a new element count for a buffer of 80-byte elements. It grows the old capacity by
    /// half, uses _Newsize if that is larger, and never goes above 53687091. For example, an old
    /// capacity of 10 gives 15: a _Newsize of 12 returns 15 and a _Newsize of 20 returns 20.
    /// </summary>
    internal static unsafe uint bhsb(std.epp* a, uint _Newsize)
    {
        uint _Newcapacity;
        // The capacity is the number of bytes from the first word to the third word, divided by
        // the 80-byte element size.
        uint _Ocap = ((uint)((*(((int*)(a)) + 2) - *((int*)(a))) / 80));
        uint _Ocapacity = _Ocap >> 1;
        uint _Ocapacity10;
        // Testing against the limit minus the half keeps _Ocap + _Ocapacity from being computed
        // past the limit. 53687091 elements of 80 bytes come to 4294967280 bytes, just under 2^32.
        // Once the limit would be passed, the limit itself is returned without looking at
        // _Newsize.
        if ((_Ocap > (53687091u - _Ocapacity)))
        {
            return 53687091u;
        }
        _Ocapacity10 = (_Ocapacity + _Ocap);
        // When _Newsize is no larger than the grown size, the grown size wins, so small growth
        // requests still add half the old capacity.
        if (_Ocapacity10 >= _Newsize) {
            _Newcapacity = _Ocapacity10;
        }
        else
        {
            _Newcapacity = _Newsize;
        }
        return _Newcapacity;
    }
    
    /// <summary>
    /// Forwards to bhqs, passing a itself as the std.eqd* argument. bhry stores that same pointer
    /// type in the third word of its header.
    /// </summary>
    internal static unsafe void bhsc(std.epp* a, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* _First, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* _Last, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* _Dest)
    {
        bhqs(_First, _Last, _Dest, ((std.eqd*)(a)));
    }
    
    /// <summary>
    /// Forwards to bhsy with the same arguments as bhsc and returns whatever pointer bhsy produces.
    /// </summary>
    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* bhsd(std.epp* a, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* _First, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* _Last, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* _Dest)
    {
        return bhsy(_First, _Last, _Dest, ((std.eqd*)(a)));
    }
    
    /// <summary>
    /// Returns the same ceiling that bhsb uses for 80-byte elements.
    /// </summary>
    internal static unsafe uint bhse(std.epp* a)
    {
        return 53687091u;
    }
    
    /// <summary>
    /// Works like bhsb but for 152-byte elements, with a ceiling of 28256363. 28256363 × 152 =
    /// 4294967176 bytes, which is less than one element short of 2^32. An old capacity of 4 grows
    /// to 6, unless _Newsize is larger.
    /// </summary>
    internal static unsafe uint bhsh(std.epo* a, uint _Newsize)
    {
        uint _Newcapacity;
        uint _Ocap = ((uint)((*(((int*)(a)) + 2) - *((int*)(a))) / 152));
        uint _Ocapacity = _Ocap >> 1;
        uint _Ocapacity11;
        // As in bhsb, comparing against the ceiling minus the half avoids adding past the ceiling.
        // Hitting the ceiling returns it no matter what _Newsize asked for.
        if ((_Ocap > (28256363u - _Ocapacity)))
        {
            return 28256363u;
        }
        _Ocapacity11 = (_Ocapacity + _Ocap);
        if (_Ocapacity11 >= _Newsize) {
            _Newcapacity = _Ocapacity11;
        }
        else
        {
            _Newcapacity = _Newsize;
        }
        return _Newcapacity;
    }
    
    /// <summary>
    /// Forwards to bhqw, with a passed as the std.eqf* argument, which is the type bhrv stores as
    /// its third word.
    /// </summary>
    internal static unsafe void bhsi(std.epo* a, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA* _First, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA* _Last, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA* _Dest)
    {
        bhqw(_First, _Last, _Dest, ((std.eqf*)(a)));
    }
    
    /// <summary>
    /// Forwards to bhsz and returns its result.
    /// </summary>
    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA* bhsj(std.epo* a, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA* _First, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA* _Last, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA* _Dest)
    {
        return bhsz(_First, _Last, _Dest, ((std.eqf*)(a)));
    }
    
    /// <summary>
    /// Returns the same 152-byte element ceiling that bhsh uses.
    /// </summary>
    internal static unsafe uint bhsk(std.epo* a)
    {
        return 28256363u;
    }
    
    /// <summary>
    /// Does the same as bhsc. The trailing std.td argument is not read.
    /// </summary>
    internal static unsafe void bhsl(std.epp* a, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* _First, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* _Last, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* _Dest, std.td __unnamed003)
    {
        bhqs(_First, _Last, _Dest, ((std.eqd*)(a)));
    }
    
    /// <summary>
    /// Gives the capacity in 80-byte elements: the bytes from the first word to the third word,
    /// divided by 80. This is the same value bhsb starts from.
    /// </summary>
    internal static unsafe uint bhsm(std.epp* a)
    {
        return ((uint)((*(((int*)(a)) + 2) - *((int*)(a))) / 80));
    }
    
    /// <summary>
    /// Returns the 80-byte element ceiling. The argument is not read.
    /// </summary>
    internal static unsafe uint bhsn(std.eqd* A_0)
    {
        return 53687091u;
    }
    
    /// <summary>
    /// Does the same as bhsi. The trailing std.td argument is not read.
    /// </summary>
    internal static unsafe void bhso(std.epo* a, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA* _First, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA* _Last, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA* _Dest, std.td __unnamed003)
    {
        bhqw(_First, _Last, _Dest, ((std.eqf*)(a)));
    }
    
    /// <summary>
    /// Gives the capacity in 152-byte elements, the same way bhsm does for 80-byte ones.
    /// </summary>
    internal static unsafe uint bhsp(std.epo* a)
    {
        return ((uint)((*(((int*)(a)) + 2) - *((int*)(a))) / 152));
    }
    
    /// <summary>
    /// Returns the 152-byte element ceiling. The argument is not read.
    /// </summary>
    internal static unsafe uint bhsq(std.eqf* A_0)
    {
        return 28256363u;
    }
    
    /// <summary>
    /// Appends a copy of b at the end pointer held in the second word of a. The first 16 bytes are
    /// copied as two longs, and the _STDATAKEY at offset 16 is handed to aynl. Only after that is
    /// the end moved forward by 80. Nothing here checks the third word, so the caller must already
    /// have room for one more element.
    /// </summary>
    internal static unsafe void bhsr(std.eqq* a, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* b)
    {
        Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* c;
        c = ((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA*)(*(((int*)(a)) + 1)));
        *((long*)(c)) = *((long*)(b));
        *(((long*)(c)) + 1) = *(((long*)(b)) + 1);
        // Going through aynl for the key, rather than a raw byte copy, means everything past
        // offset 16 is filled the way aynl fills a _STDATAKEY.
        aynl(((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATAKEY*)((((System.IntPtr)(c)) + 16))), ((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATAKEY*)((((System.IntPtr)(b)) + 16))));
        *(((int*)(a)) + 1) = *(((int*)(a)) + 1) + 80;
    }
    
    /// <summary>
    /// Has bhml build a copy of b at the current end, then moves the end forward by 152. If bhml
    /// fails, the end stays where it was, so the half-built slot is never counted as a record.
    /// </summary>
    internal static unsafe void bhss(std.eqp* a, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA* b)
    {
        bhml(((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA*)(*(((int*)(a)) + 1))), b);
        *(((int*)(a)) + 1) = *(((int*)(a)) + 1) + 152;
    }
    
    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe Mileria.GXW3.Utility.Native.ProfileAnalyzer._STINTELLIUNITCOMMIFDATA* bhst(Mileria.GXW3.Utility.Native.ProfileAnalyzer._STINTELLIUNITCOMMIFDATA* _Arg)
    {
        return _Arg;
    }
    
    /// <summary>
    /// Appends through avbz at the end pointer, then moves the end forward by 417, which is the
    /// record stride for this type. As with bhsr, free room is not checked here.
    /// </summary>
    internal static unsafe void bhsu(std.eqo* a, Mileria.GXW3.Utility.Native.ProfileAnalyzer._STINTELLIUNITCOMMIFDATA* b)
    {
        avbz(((Mileria.GXW3.Utility.Native.ProfileAnalyzer._STINTELLIUNITCOMMIFDATA*)(*(((int*)(a)) + 1))), b);
        *(((int*)(a)) + 1) = *(((int*)(a)) + 1) + 417;
    }
    
    /// <summary>
    /// Returns the element pointer as an untyped pointer, with no offset applied.
    /// </summary>
    internal static unsafe void* bhsv(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* _It)
    {
        return _It;
    }
    
    /// <summary>
    /// Returns the element pointer as an untyped pointer, with no offset applied.
    /// </summary>
    internal static unsafe void* bhsw(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA* _It)
    {
        return _It;
    }
    
    /// <summary>
    /// Does exactly what bhsu does: avbz at the end pointer, then a 417-byte advance.
    /// </summary>
    internal static unsafe void bhsx(std.eqo* a, Mileria.GXW3.Utility.Native.ProfileAnalyzer._STINTELLIUNITCOMMIFDATA* b)
    {
        avbz(((Mileria.GXW3.Utility.Native.ProfileAnalyzer._STINTELLIUNITCOMMIFDATA*)(*(((int*)(a)) + 1))), b);
        *(((int*)(a)) + 1) = *(((int*)(a)) + 1) + 417;
    }
    
    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* bhta(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* _Arg)
    {
        return _Arg;
    }
    
    /// <summary>
    /// Builds a copy of a at _Ptr in the same way as bhsr, but leaves every header alone. The first
    /// parameter is not read.
    /// </summary>
    internal static unsafe void bhtb(std.eqd* __unnamed000, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* _Ptr, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* a)
    {
        Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* b;
        b = _Ptr;
        *((long*)(_Ptr)) = *((long*)(a));
        *(((long*)(_Ptr)) + 1) = *(((long*)(a)) + 1);
        // The key at offset 16 goes through aynl. The 16 bytes before it were copied directly
        // above.
        aynl(((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATAKEY*)((((System.IntPtr)(_Ptr)) + 16))), ((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATAKEY*)((((System.IntPtr)(a)) + 16))));
    }
    
    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA* bhtc(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA* _Arg)
    {
        return _Arg;
    }
    
    /// <summary>
    /// Builds a copy of a at _Ptr through bhml. The first parameter is not read.
    /// </summary>
    internal static unsafe void bhtd(std.eqf* __unnamed000, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA* _Ptr, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA* a)
    {
        bhml(_Ptr, a);
    }
    
    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe Mileria.GXW3.Utility.Native.ProfileAnalyzer._STINTELLIUNITCOMMIFDATA* bhte(Mileria.GXW3.Utility.Native.ProfileAnalyzer._STINTELLIUNITCOMMIFDATA* _Arg)
    {
        return _Arg;
    }
    
    /// <summary>
    /// Builds a copy at _Ptr through avbz. The first parameter is not read.
    /// </summary>
    internal static unsafe void bhtf(std.eqc* __unnamed000, Mileria.GXW3.Utility.Native.ProfileAnalyzer._STINTELLIUNITCOMMIFDATA* _Ptr, Mileria.GXW3.Utility.Native.ProfileAnalyzer._STINTELLIUNITCOMMIFDATA* a)
    {
        avbz(_Ptr, a);
    }
    
    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe Mileria.GXW3.Utility.Native.ProfileAnalyzer._STINTELLIUNITCOMMIFDATA* bhtg(Mileria.GXW3.Utility.Native.ProfileAnalyzer._STINTELLIUNITCOMMIFDATA* _Arg)
    {
        return _Arg;
    }
    
    /// <summary>
    /// Does the same as bhtf.
    /// </summary>
    internal static unsafe void bhth(std.eqc* __unnamed000, Mileria.GXW3.Utility.Native.ProfileAnalyzer._STINTELLIUNITCOMMIFDATA* _Ptr, Mileria.GXW3.Utility.Native.ProfileAnalyzer._STINTELLIUNITCOMMIFDATA* a)
    {
        avbz(_Ptr, a);
    }
    
    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* bhti(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* _Arg)
    {
        return _Arg;
    }
    
    /// <summary>
    /// Does the same as bhsr: two longs are copied, aynl handles the key at offset 16, and the end
    /// moves forward by 80.
    /// </summary>
    internal static unsafe void bhtj(std.eqq* a, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* b)
    {
        Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* c;
        c = ((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA*)(*(((int*)(a)) + 1)));
        *((long*)(c)) = *((long*)(b));
        *(((long*)(c)) + 1) = *(((long*)(b)) + 1);
        aynl(((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATAKEY*)((((System.IntPtr)(c)) + 16))), ((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATAKEY*)((((System.IntPtr)(b)) + 16))));
        *(((int*)(a)) + 1) = *(((int*)(a)) + 1) + 80;
    }
    
    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA* bhtk(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA* _Arg)
    {
        return _Arg;
    }
    
    /// <summary>
    /// Does the same as bhss: bhml builds at the end, and the end then moves forward by 152.
    /// </summary>
    internal static unsafe void bhtl(std.eqp* a, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA* b)
    {
        bhml(((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA*)(*(((int*)(a)) + 1))), b);
        *(((int*)(a)) + 1) = *(((int*)(a)) + 1) + 152;
    }
    
    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* bhtm(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* _Arg)
    {
        return _Arg;
    }
    
    /// <summary>
    /// Does the same as bhtb.
    /// </summary>
    internal static unsafe void bhtn(std.eqd* __unnamed000, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* _Ptr, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* a)
    {
        Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STRANGEDATA* b;
        b = _Ptr;
        *((long*)(_Ptr)) = *((long*)(a));
        *(((long*)(_Ptr)) + 1) = *(((long*)(a)) + 1);
        aynl(((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATAKEY*)((((System.IntPtr)(_Ptr)) + 16))), ((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATAKEY*)((((System.IntPtr)(a)) + 16))));
    }
    
    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA* bhto(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA* _Arg)
    {
        return _Arg;
    }
    
    /// <summary>
    /// Does the same as bhtd.
    /// </summary>
    internal static unsafe void bhtp(std.eqf* __unnamed000, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA* _Ptr, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDATA* a)
    {
        bhml(_Ptr, a);
    }
    
    /// <summary>
    /// Returns _Where unchanged and allocates nothing. The size argument is ignored, so the caller
    /// must supply storage that is already large enough.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, mh.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    
    /// <summary>
    /// Checks its arguments, then copies _SourceSize bytes. A size of 0 returns 0 before any
    /// pointer is checked, so null pointers are accepted for an empty copy. A null pointer gives 22
    /// (EINVAL in the C runtime). A destination smaller than the source gives 34 (ERANGE). In each
    /// error case errno is set and _invalid_parameter_noinfo is called first.
    /// </summary>
    internal static unsafe int bhtq(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if ((_SourceSize == 0u))
        {
            return 0;
        }
        if ((_Destination == null))
        {
            *(_errno()) = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if ((_Source == null))
        {
            *(_errno()) = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        // Sizes are compared exactly, so copying 10 bytes into a 10-byte destination passes, and
        // into a 9-byte one returns 34.
        if ((_DestinationSize < _SourceSize))
        {
            *(_errno()) = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        // memmove copies correctly even when the two ranges overlap.
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    internal static void bhtr()
    {
        // Stores the result of arcp in the static field xgg. Each call replaces whatever value was
        // there before.
        xgg = arcp();
    }
    
    internal static void bhts()
    {
        // Stores the result of assu in the static field xge.
        xge = assu();
    }
    
    internal static void bhtt()
    {
        // Stores the result of assv in the static field xgc.
        xgc = assv();
    }
    
    internal static void bhtu()
    {
        // Stores the result of assw in the static field xga.
        xga = assw();
    }
    
    internal static void bhue()
    {
        // Stores the result of assx in the static field xfq.
        xfq = assx();
    }
    
    internal static void bhxx()
    {
        // Stores the result of assy in the static field xbu.
        xbu = assy();
    }
    
    /// <summary>
    /// Always runs bikk on a. Only when bit 0 of A_0 is set is the 8-byte block at a also freed.
    /// A_0 of 1 destroys and frees, while 0 or 2 only destroys. When the block was freed, the
    /// returned pointer no longer refers to live memory.
    /// </summary>
    internal static unsafe void* bhxy(std.err* a, uint A_0)
    {
        bikk(a);
        if (((A_0 & 1u) != 0u))
        {
            delete(a, 8u);
        }
        return a;
    }
    
    /// <summary>
    /// Follows the same pattern as bhxy: bgrj runs, then an 8-byte free happens only when bit 0 of
    /// A_0 is set.
    /// </summary>
    internal static unsafe void* bhxz(std.eng* a, uint A_0)
    {
        bgrj(a);
        if (((A_0 & 1u) != 0u))
        {
            delete(a, 8u);
        }
        return a;
    }
    
    /// <summary>
    /// Follows the same pattern with bijy as the cleanup call.
    /// </summary>
    internal static unsafe void* bhya(std.ers* a, uint A_0)
    {
        bijy(a);
        if (((A_0 & 1u) != 0u))
        {
            delete(a, 8u);
        }
        return a;
    }
    
    /// <summary>
    /// Follows the same pattern with bijt as the cleanup call.
    /// </summary>
    internal static unsafe void* bhyb(std.ert* a, uint A_0)
    {
        bijt(a);
        if (((A_0 & 1u) != 0u))
        {
            delete(a, 8u);
        }
        return a;
    }
    
    /// <summary>
    /// Follows the same pattern with bijo as the cleanup call.
    /// </summary>
    internal static unsafe void* bhyc(std.eru* a, uint A_0)
    {
        bijo(a);
        if (((A_0 & 1u) != 0u))
        {
            delete(a, 8u);
        }
        return a;
    }
    
    /// <summary>
    /// Follows the same pattern with bijj as the cleanup call.
    /// </summary>
    internal static unsafe void* bhyd(std.erv* a, uint A_0)
    {
        bijj(a);
        if (((A_0 & 1u) != 0u))
        {
            delete(a, 8u);
        }
        return a;
    }

    /// <summary>
    /// Hands the same address to biqh twice, typed as two different views. The 8-byte free is then
    /// done only when bit 0 of A_0 is set.
    /// </summary>
    internal static unsafe void* bhyf(std.erx* a, uint A_0)
    {
        biqh(((std.eur*)(a)), ((std.evs*)(a)));
        if (((A_0 & 1u) != 0u))
        {
            delete(a, 8u);
        }
        return a;
    }
    
    /// <summary>
    /// Does the cleanup part of bhyf without ever freeing.
    /// </summary>
    internal static unsafe void bhyg(std.erx* a)
    {
        biqh(((std.eur*)(a)), ((std.evs*)(a)));
    }
    
    /// <summary>
    /// Calls biqe with a passed under two pointer types.
    /// </summary>
    internal static unsafe void bhyi(std.erz* a)
    {
        biqe(((std.evo*)(a)), ((std.evp*)(a)));
    }
    
    /// <summary>
    /// Runs the same biqh cleanup as bhyg, but on the std.erx that sits 4 bytes into a.
    /// </summary>
    internal static unsafe void bhyj(std.esa* a)
    {
        std.erx* b;
        b = ((std.erx*)((((System.IntPtr)(a)) + 4)));
        biqh(((std.eur*)(b)), ((std.evs*)(b)));
    }
    
    /// <summary>
    /// Calls bipq with a passed under two pointer types.
    /// </summary>
    internal static unsafe void bhyl(std.esd* a)
    {
        bipq(((std.eup*)(a)), ((std.evi*)(a)));
    }
    
    /// <summary>
    /// Calls bipp with a passed under two pointer types.
    /// </summary>
    internal static unsafe void bhyp(std.esg* a)
    {
        bipp(((std.eun*)(a)), ((std.evf*)(a)));
    }
    
    /// <summary>
    /// Clears the first two 32-bit words and returns a.
    /// </summary>
    internal static unsafe std.esh* bhyq(std.esh* a)
    {
        *((uint*)(a)) = 0u;
        *(((uint*)(a)) + 1) = 0u;
        return a;
    }
    
    /// <summary>
    /// Clears the first two 32-bit words and returns a.
    /// </summary>
    internal static unsafe std.esi* bhyr(std.esi* a)
    {
        *((uint*)(a)) = 0u;
        *(((uint*)(a)) + 1) = 0u;
        return a;
    }
    
    /// <summary>
    /// Follows the bhxy pattern with bigy as the cleanup call.
    /// </summary>
    internal static unsafe void* bhys(std.esj* a, uint A_0)
    {
        bigy(a);
        if (((A_0 & 1u) != 0u))
        {
            delete(a, 8u);
        }
        return a;
    }
    
    /// <summary>
    /// Calls bipj with a passed under two pointer types.
    /// </summary>
    internal static unsafe void bhyt(std.esk* a)
    {
        bipj(((std.euj*)(a)), ((std.euz*)(a)));
    }
    
    /// <summary>
    /// Calls bipg with a passed under two pointer types.
    /// </summary>
    internal static unsafe void bhyu(std.esl* a)
    {
        bipg(((std.euh*)(a)), ((std.eux*)(a)));
    }
    
    /// <summary>
    /// Calls bipc with a passed under two pointer types.
    /// </summary>
    internal static unsafe void bhyv(std.bcs* a)
    {
        bipc(((std.bcy*)(a)), ((std.bde*)(a)));
    }
    
    /// <summary>
    /// Treats the first word as an address and returns the location 8 bytes past it.
    /// </summary>
    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IElementwiseComment** bhyy(std.esn* a)
    {
        return ((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IElementwiseComment**)(*((int*)(a)) + 8));
    }
    
    /// <summary>
    /// Returns true when the first 32-bit words of the two operands differ.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool bhyz(std.eso* a, std.eso* _Right)
    {
        return ((*((int*)(a)) == *((int*)(_Right))) == false);
    }
    
    /// <summary>
    /// Passes a and the pointer in its first word on to bioz, along with _Val.
    /// </summary>
    internal static unsafe void bhzb(std.esp* a, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IElementwiseComment** _Val)
    {
        bioz(a, *((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IElementwiseComment***)(a)), _Val);
    }
    
    /// <summary>
    /// Returns the second 32-bit word as an unsigned count.
    /// </summary>
    internal static unsafe uint bhze(std.esp* a)
    {
        return ((uint)(*(((int*)(a)) + 1)));
    }
    
    /// <summary>
    /// Copies a's first word into b and returns b.
    /// </summary>
    internal static unsafe std.esn* bhzf(std.esp* a, std.esn* b)
    {
        *((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IElementwiseComment***)(b)) = *((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IElementwiseComment***)(a));
        return b;
    }
    
    /// <summary>
    /// Forwards to bifo.
    /// </summary>
    internal static unsafe void bhzh(std.esp* a)
    {
        bifo(a);
    }
    
    /// <summary>
    /// Clears both words before bifn runs, so bifn never sees stale contents.
    /// </summary>
    internal static unsafe std.esp* bhzi(std.esp* a)
    {
        *((uint*)(a)) = 0u;
        *(((uint*)(a)) + 1) = 0u;
        bifn(a);
        return a;
    }
    
    /// <summary>
    /// Clears both words first, then puts bitp's result in the first word. The second word stays 0.
    /// </summary>
    internal static unsafe std.bcs* bhzj(std.bcs* a)
    {
        *((uint*)(a)) = 0u;
        *(((uint*)(a)) + 1) = 0u;
        *((uint*)(a)) = bitp(((std.bde*)(a)));
        return a;
    }
    
    /// <summary>
    /// Does the same call as bhyv.
    /// </summary>
    internal static unsafe void bhzk(std.bcq* a)
    {
        bipc(((std.bcy*)(a)), ((std.bde*)(a)));
    }
    
    /// <summary>
    /// Moves the stored byte pointer forward by 16 and returns a, so the call can be chained.
    /// </summary>
    internal static unsafe std.esq* bhzl(std.esq* a)
    {
        *((byte**)(a)) = (*((byte**)(a)) + 16);
        return a;
    }
    
    /// <summary>
    /// Returns the stored pointer as it is, with no offset.
    /// </summary>
    internal static unsafe std.esr* bhzm(std.esq* a)
    {
        return ((std.esr*)(*((byte**)(a))));
    }
    
    /// <summary>
    /// Returns true when the first 32-bit words differ.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool bhzn(std.ess* a, std.ess* _Right)
    {
        return ((*((int*)(a)) == *((int*)(_Right))) == false);
    }
    
    /// <summary>
    /// Writes a's second word into b.
    /// </summary>
    internal static unsafe std.esq* bhzo(std.est* a, std.esq* b)
    {
        *((int*)(b)) = *(((int*)(a)) + 1);
        return b;
    }
    
    /// <summary>
    /// Writes a's first word into b.
    /// </summary>
    internal static unsafe std.esq* bhzp(std.est* a, std.esq* b)
    {
        *((int*)(b)) = *((int*)(a));
        return b;
    }
    
    /// <summary>
    /// Forwards to bifx.
    /// </summary>
    internal static unsafe void bhzq(std.est* a)
    {
        bifx(a);
    }
    
    /// <summary>
    /// Clears all three 32-bit words.
    /// </summary>
    internal static unsafe std.est* bhzr(std.est* a)
    {
        *((uint*)(a)) = 0u;
        *(((uint*)(a)) + 1) = 0u;
        *(((uint*)(a)) + 2) = 0u;
        return a;
    }
    
    /// <summary>
    /// Moves the stored pointer forward by 24 and returns a.
    /// </summary>
    internal static unsafe std.esu* bhzs(std.esu* a)
    {
        *((byte**)(a)) = (*((byte**)(a)) + 24);
        return a;
    }
    
    /// <summary>
    /// Returns the stored pointer as it is.
    /// </summary>
    internal static unsafe std.esv* bhzt(std.esu* a)
    {
        return ((std.esv*)(*((byte**)(a))));
    }
    
    /// <summary>
    /// Returns true when the first 32-bit words differ.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool bhzu(std.esw* a, std.esw* _Right)
    {
        return ((*((int*)(a)) == *((int*)(_Right))) == false);
    }
    
    /// <summary>
    /// Writes a's second word into b.
    /// </summary>
    internal static unsafe std.esu* bhzv(std.esx* a, std.esu* b)
    {
        *((int*)(b)) = *(((int*)(a)) + 1);
        return b;
    }
    
    /// <summary>
    /// Writes a's first word into b.
    /// </summary>
    internal static unsafe std.esu* bhzw(std.esx* a, std.esu* b)
    {
        *((int*)(b)) = *((int*)(a));
        return b;
    }
    
    /// <summary>
    /// Passes a to bilb and returns a, so the call can be chained.
    /// </summary>
    internal static unsafe std.esy* bhzx(std.esy* a)
    {
        bilb(((std.euw*)(a)));
        return a;
    }
    
    /// <summary>
    /// Returns the address 16 bytes past the pointer stored in the first word.
    /// </summary>
    internal static unsafe std.esz* bhzy(std.esy* a)
    {
        return ((std.esz*)(*((byte**)(a)) + 16));
    }
    
    /// <summary>
    /// Returns true when the first 32-bit words differ.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool bhzz(std.eta* a, std.eta* _Right)
    {
        return ((*((int*)(a)) == *((int*)(_Right))) == false);
    }
    
    /// <summary>
    /// Clears both words, then puts bitr's result in the first word.
    /// </summary>
    internal static unsafe std.esl* biaa(std.esl* a)
    {
        *((uint*)(a)) = 0u;
        *(((uint*)(a)) + 1) = 0u;
        *((uint*)(a)) = bitr(((std.eux*)(a)));
        return a;
    }
    
    /// <summary>
    /// Writes a's first word into b.
    /// </summary>
    internal static unsafe std.esy* biab(std.etb* a, std.esy* b)
    {
        *((int*)(b)) = *((int*)(a));
        return b;
    }
    
    /// <summary>
    /// Does the same call as bhyu.
    /// </summary>
    internal static unsafe void biad(std.etb* a)
    {
        bipg(((std.euh*)(a)), ((std.eux*)(a)));
    }
    
    /// <summary>
    /// Moves the stored pointer forward by 36 and returns a.
    /// </summary>
    internal static unsafe std.etc* biae(std.etc* a)
    {
        *((byte**)(a)) = (*((byte**)(a)) + 36);
        return a;
    }
    
    /// <summary>
    /// Returns the stored pointer as it is.
    /// </summary>
    internal static unsafe std.etd* biaf(std.etc* a)
    {
        return ((std.etd*)(*((byte**)(a))));
    }
    
    /// <summary>
    /// Returns true when the first 32-bit words differ.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool biag(std.ete* a, std.ete* _Right)
    {
        return ((*((int*)(a)) == *((int*)(_Right))) == false);
    }
    
    /// <summary>
    /// Writes a's second word into b.
    /// </summary>
    internal static unsafe std.etc* biah(std.etf* a, std.etc* b)
    {
        *((int*)(b)) = *(((int*)(a)) + 1);
        return b;
    }
    
    /// <summary>
    /// Writes a's first word into b.
    /// </summary>
    internal static unsafe std.etc* biai(std.etf* a, std.etc* b)
    {
        *((int*)(b)) = *((int*)(a));
        return b;
    }
    
    /// <summary>
    /// Forwards to bign.
    /// </summary>
    internal static unsafe void biaj(std.etf* a)
    {
        bign(a);
    }
    
    /// <summary>
    /// Clears all three 32-bit words.
    /// </summary>
    internal static unsafe std.etf* biak(std.etf* a)
    {
        *((uint*)(a)) = 0u;
        *(((uint*)(a)) + 1) = 0u;
        *(((uint*)(a)) + 2) = 0u;
        return a;
    }
    
    /// <summary>
    /// Passes a to bilj and returns a.
    /// </summary>
    internal static unsafe std.etg* bial(std.etg* a)
    {
        bilj(((std.euy*)(a)));
        return a;
    }
    
    /// <summary>
    /// Returns the address 16 bytes past the pointer in the first word.
    /// </summary>
    internal static unsafe std.eth* biam(std.etg* a)
    {
        return ((std.eth*)(*((byte**)(a)) + 16));
    }
    
    /// <summary>
    /// Returns true when the first 32-bit words differ.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool bian(std.eti* a, std.eti* _Right)
    {
        return ((*((int*)(a)) == *((int*)(_Right))) == false);
    }
    
    /// <summary>
    /// Clears both words, then puts bitt's result in the first word.
    /// </summary>
    internal static unsafe std.esk* biao(std.esk* a)
    {
        *((uint*)(a)) = 0u;
        *(((uint*)(a)) + 1) = 0u;
        *((uint*)(a)) = bitt(((std.euz*)(a)));
        return a;
    }
    
    /// <summary>
    /// Writes a's first word into b.
    /// </summary>
    internal static unsafe std.etg* biap(std.etj* a, std.etg* b)
    {
        *((int*)(b)) = *((int*)(a));
        return b;
    }
    
    /// <summary>
    /// Does the same call as bhyt.
    /// </summary>
    internal static unsafe void biar(std.etj* a)
    {
        bipj(((std.euj*)(a)), ((std.euz*)(a)));
    }
    
    /// <summary>
    /// Returns the second 32-bit word.
    /// </summary>
    internal static unsafe uint biav(std.esj* a)
    {
        return ((uint)(*(((int*)(a)) + 1)));
    }
    
    /// <summary>
    /// Runs bigy only, without the conditional free that bhys adds.
    /// </summary>
    internal static unsafe void biaw(std.esj* a)
    {
        bigy(a);
    }
    
    /// <summary>
    /// Clears both words before bigx runs.
    /// </summary>
    internal static unsafe std.esj* biax(std.esj* a)
    {
        *((uint*)(a)) = 0u;
        *(((uint*)(a)) + 1) = 0u;
        bigx(a);
        return a;
    }
    
    /// <summary>
    /// Reads the second word and passes it to asiy only when it is nonzero. A zero value skips the
    /// call entirely.
    /// </summary>
    internal static unsafe void biay(std.esh* a)
    {
        uint b;
        b = ((uint)(*(((int*)(a)) + 1)));
        if ((b != 0u))
        {
            asiy(b);
        }
    }
    
    /// <summary>
    /// Reinterprets the first word as an IRowData pointer.
    /// </summary>
    internal static unsafe Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IRowData* biaz(std.esi* a)
    {
        return ((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.IRowData*)(*((int*)(a))));
    }
    
    /// <summary>
    /// Returns the address 8 bytes past the pointer in the first word.
    /// </summary>
    internal static unsafe std.esh* bibb(std.etl* a)
    {
        return ((std.esh*)(*((int*)(a)) + 8));
    }
    
    /// <summary>
    /// Returns true when the first 32-bit words differ.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool bibc(std.etm* a, std.etm* _Right)
    {
        return ((*((int*)(a)) == *((int*)(_Right))) == false);
    }
    
    /// <summary>
    /// Writes a's first word into b.
    /// </summary>
    internal static unsafe std.etl* bibd(std.etn* a, std.etl* b)
    {
        *((int*)(b)) = *((int*)(a));
        return b;
    }
    
    /// <summary>
    /// Forwards to bihg.
    /// </summary>
    internal static unsafe void bibf(std.etn* a)
    {
        bihg(a);
    }
    
    /// <summary>
    /// Clears both words before bihf runs.
    /// </summary>
    internal static unsafe std.etn* bibg(std.etn* a)
    {
        *((uint*)(a)) = 0u;
        *(((uint*)(a)) + 1) = 0u;
        bihf(a);
        return a;
    }
    
    /// <summary>
    /// Returns true when the first 32-bit words differ.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool bibh(std.eto* a, std.eto* _Right)
    {
        return ((*((int*)(a)) == *((int*)(_Right))) == false);
    }
    
    /// <summary>
    /// Passes a to bihi and returns a.
    /// </summary>
    internal static unsafe std.eto* bibi(std.eto* a)
    {
        bihi(((std.eve*)(a)));
        return a;
    }
    
    /// <summary>
    /// Returns the address 16 bytes past the pointer in the first word.
    /// </summary>
    internal static unsafe std.etp* bibj(std.eto* a)
    {
        return ((std.etp*)(*((byte**)(a)) + 16));
    }
    
    /// <summary>
    /// Writes a's first word into b.
    /// </summary>
    internal static unsafe std.eto* bibl(std.eri* a, std.eto* b)
    {
        *((int*)(b)) = *((int*)(a));
        return b;
    }
    
    /// <summary>
    /// Does the same call as bhyp.
    /// </summary>
    internal static unsafe void bibn(std.eri* a)
    {
        bipp(((std.eun*)(a)), ((std.evf*)(a)));
    }
    
    /// <summary>
    /// Returns true when the first 32-bit words differ.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool bibo(std.etq* a, std.etq* _Right)
    {
        return ((*((int*)(a)) == *((int*)(_Right))) == false);
    }
    
    /// <summary>
    /// Passes a to biho and returns a.
    /// </summary>
    internal static unsafe std.etq* bibp(std.etq* a)
    {
        biho(((std.evh*)(a)));
        return a;
    }
    
    /// <summary>
    /// Returns the address 16 bytes past the pointer in the first word.
    /// </summary>
    internal static unsafe std.ese* bibq(std.etq* a)
    {
        return ((std.ese*)(*((byte**)(a)) + 16));
    }
    
    /// <summary>
    /// Returns true when the first 32-bit words differ.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool bibr(std.etr* a, std.etr* _Right)
    {
        return ((*((int*)(a)) == *((int*)(_Right))) == false);
    }
    
    /// <summary>
    /// Returns the address 8 bytes past the pointer in the first word.
    /// </summary>
    internal static unsafe std.uc* bibt(std.etr* a)
    {
        return ((std.uc*)(*((int*)(a)) + 8));
    }
    
    /// <summary>
    /// Clears both words, then puts bitu's result in the first word.
    /// </summary>
    internal static unsafe std.esd* bibu(std.esd* a)
    {
        *((uint*)(a)) = 0u;
        *(((uint*)(a)) + 1) = 0u;
        *((uint*)(a)) = bitu(((std.evi*)(a)));
        return a;
    }
    
    /// <summary>
    /// Writes a's first word into b.
    /// </summary>
    internal static unsafe std.ett* bibv(std.ets* a, std.ett* b)
    {
        *((int*)(b)) = *((int*)(a));
        return b;
    }
    
    /// <summary>
    /// Does the same call as bhyl.
    /// </summary>
    internal static unsafe void bibx(std.ets* a)
    {
        bipq(((std.eup*)(a)), ((std.evi*)(a)));
    }
    
    /// <summary>
    /// Passes both operands to bihw as std.esf pointers and returns a, so assignments can be
    /// chained.
    /// </summary>
    internal static unsafe std.esc* chvq(std.esc* a, std.esc* _Right)
    {
        bihw(((std.esf*)(a)), ((std.esf*)(_Right)));
        return a;
    }
    
    /// <summary>
    /// Forwards to bihu.
    /// </summary>
    internal static unsafe void bibz(std.etu* a)
    {
        bihu(a);
    }
    
    /// <summary>
    /// bipt fills b using _Val, and b is then returned to the caller.
    /// </summary>
    internal static unsafe std.etv* bica(std.esf* a, std.etv* b, std.uc* _Val)
    {
        bipt(a, b, _Val);
        return b;
    }
    
    /// <summary>
    /// Forwards to bihx.
    /// </summary>
    internal static unsafe void bicd(std.efd* a)
    {
        bihx(a);
    }
    
    /// <summary>
    /// Moves the stored pointer forward by 40 and returns a.
    /// </summary>
    internal static unsafe std.etw* bice(std.etw* a)
    {
        *((byte**)(a)) = (*((byte**)(a)) + 40);
        return a;
    }
    
    /// <summary>
    /// Returns the stored pointer as it is.
    /// </summary>
    internal static unsafe std.etx* bicf(std.etw* a)
    {
        return ((std.etx*)(*((byte**)(a))));
    }
    
    /// <summary>
    /// Returns true when the first 32-bit words differ.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool bicg(std.ety* a, std.ety* _Right)
    {
        return ((*((int*)(a)) == *((int*)(_Right))) == false);
    }
    
    /// <summary>
    /// Copies the pointer in a's second word into b.
    /// </summary>
    internal static unsafe std.etw* bich(std.etz* a, std.etw* b)
    {
        *((byte***)(b)) = *(((byte***)(a)) + 1);
        return b;
    }
    
    /// <summary>
    /// Copies the pointer in a's first word into b.
    /// </summary>
    internal static unsafe std.etw* bici(std.etz* a, std.etw* b)
    {
        *((byte***)(b)) = *((byte***)(a));
        return b;
    }
    
    /// <summary>
    /// Forwards to biif.
    /// </summary>
    internal static unsafe void bicj(std.etz* a)
    {
        biif(a);
    }
    
    /// <summary>
    /// Clears all three 32-bit words.
    /// </summary>
    internal static unsafe std.etz* bick(std.etz* a)
    {
        *((uint*)(a)) = 0u;
        *(((uint*)(a)) + 1) = 0u;
        *(((uint*)(a)) + 2) = 0u;
        return a;
    }
    
    /// <summary>
    /// Grows the buffer only when _Newcapacity is more than the current capacity, which is the
    /// bytes from the first word to the third word divided by 8. With 64 bytes reserved, a request
    /// for 8 does nothing and a request for 9 calls biig(a, 9). A request above 536870911 calls
    /// ashy first; 536870911 × 8 = 4294967288 bytes.
    /// </summary>
    internal static unsafe void bicl(std.ajr* a, uint _Newcapacity)
    {
        if ((_Newcapacity > ((uint)((*(((int*)(a)) + 2) - *((int*)(a))) >> 3))))
        {
            if ((_Newcapacity > 536870911u))
            {
                ashy();
            }
            biig(a, _Newcapacity);
        }
    }
    
    /// <summary>
    /// Forwards to biij.
    /// </summary>
    internal static unsafe void bicm(std.esb* a)
    {
        biij(a);
    }
    
    /// <summary>
    /// Calls bipx with a, the pointer in a's first word, and _Val.
    /// </summary>
    internal static unsafe void bicn(std.esb* a, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.ROW_STATE* _Val)
    {
        bipx(a, *((Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project.ROW_STATE**)(a)), _Val);
    }
    
    /// <summary>
    /// Clears both words and prepares the object with biii. Only after that does biim copy from
    /// _Right into it.
    /// </summary>
    internal static unsafe std.esb* chvr(std.esb* a, std.esb* _Right)
    {
        *((uint*)(a)) = 0u;
        *(((uint*)(a)) + 1) = 0u;
        biii(a);
        biim(a, _Right);
        return a;
    }
    
    /// <summary>
    /// Clears both words, then prepares the object with biii.
    /// </summary>
    internal static unsafe std.esb* bico(std.esb* a)
    {
        *((uint*)(a)) = 0u;
        *(((uint*)(a)) + 1) = 0u;
        biii(a);
        return a;
    }
}
