/*
 * Manages growable arrays of fixed-size records held in raw memory: link-device records of 156
 * bytes, PDO mapping records of 20 bytes, mapping entries of 4 bytes and slave-info records of 282
 * bytes. Each array header keeps its begin, end and capacity-end addresses as 4-byte ints at
 * offsets 0, 4 and 8, so size and capacity are byte distances divided by the record size.
 * Appending goes through bknd, which builds in place when capacity remains and otherwise passes
 * the end address to bkpg. Cleanup walks a range and calls bkrj, bknx or bkrl on each record.
 * Allocation helpers cap counts so byte sizes fit in 32 bits, and a small range record tracks link
 * devices built so far.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Mileria.GXW3.Resident.Native;

internal partial class Module1
{
    /// <summary>
    /// Puts a slave-info array header into the empty state: begin, end and capacity-end all zero,
    /// so its size and capacity both compute to 0.
    /// </summary>
    internal static unsafe std.fhn* bkms(std.fhn* self)
    {
        *((int*) self) = 0;
        *((int*) ((byte*) self + 4)) = 0;
        *((int*) ((byte*) self + 8)) = 0;
        return self;
    }
    internal static unsafe ST_MUC_CCIE_PDOMAPPING* bkmt(std.fho* self, uint _Pos)
    {
        // Adds the record offset to the begin address stored at offset 0. Example: begin 1000 and
        // _Pos 3 give 1000 + 60 = 1060. No bounds check is made against the end address.
        return (ST_MUC_CCIE_PDOMAPPING*) ((int) (_Pos * 20) + *((int*) self));
    }
    internal static unsafe uint bkmu(std.fho* self)
    {
        // Element count is (end - begin) / 20. Example: begin 1000 and end 1100 give 5 records.
        return (uint) ((*((int*) ((byte*) self + 4)) - *((int*) self)) / 20);
    }
    internal static unsafe void bkmv(std.fho* self)
    {
        bknp(self);
    }
    internal static unsafe ST_MUC_CCIE_LINKDEVICE* bkmw(std.fhp* self, uint _Pos)
    {
        // Same indexing as bkmt but with the 156-byte stride. Example: begin 2000 and _Pos 2 give
        // 2312.
        return (ST_MUC_CCIE_LINKDEVICE*) ((int) (_Pos * 156) + *((int*) self));
    }
    internal static unsafe uint bkmx(std.fhp* self)
    {
        // Element count is (end - begin) / 156. Example: begin 2000 and end 2468 give 3 devices.
        return (uint) ((*((int*) ((byte*) self + 4)) - *((int*) self)) / 156);
    }
    internal static unsafe std.fhj* bkmy(std.fhp* self, std.fhj* result)
    {
        *((int*) result) = *((int*) ((byte*) self + 4));
        return result;
    }
    internal static unsafe std.fhj* bkmz(std.fhp* self, std.fhj* result)
    {
        *((int*) result) = *((int*) self);
        return result;
    }
    /// <summary>
    /// Empties a link-device array while keeping its block: every record in [begin, end) gets bkrj,
    /// and then end is reset to begin. The capacity-end at offset 8 is left untouched, so capacity
    /// stays the same.
    /// </summary>
    internal static unsafe void bkna(std.fhp* self)
    {
        ST_MUC_CCIE_LINKDEVICE* current;
        ST_MUC_CCIE_LINKDEVICE* last = (ST_MUC_CCIE_LINKDEVICE*) *((int*) ((byte*) self + 4));
        current = (ST_MUC_CCIE_LINKDEVICE*) *((int*) self);
        if (current != last)
        {
            do
            {
                bkrj(current);
                current = (ST_MUC_CCIE_LINKDEVICE*) ((byte*) current + 156);
            }
            while (current != last);
        }
        *((int*) ((byte*) self + 4)) = *((int*) self);
    }
    internal static unsafe void bknb(std.fhp* self)
    {
        ST_MUC_CCIE_LINKDEVICE* last;
        ST_MUC_CCIE_LINKDEVICE* first;
        last = (ST_MUC_CCIE_LINKDEVICE*) *((int*) ((byte*) self + 4));
        // Acts only when end differs from capacity-end, that is, when spare room exists. A full
        // array is left as it is.
        if ((int) last != *((int*) ((byte*) self + 8)))
        {
            first = (ST_MUC_CCIE_LINKDEVICE*) *((int*) self);
            // An empty array goes to bknu. Otherwise bknw receives the current count. Example:
            // begin 1000 and end 1312 pass 2.
            if (first == last)
            {
                bknu(self);
            }
            else
            {
                bknw(self, (uint) (((byte*) last - (byte*) first) / 156));
            }
        }
    }
    internal static unsafe void bknc(std.fhp* self, ST_MUC_CCIE_LINKDEVICE* _Val)
    {
        bknd(self, _Val);
    }
    /// <summary>
    /// Appends one link device built from value and returns the address of the new record.
    /// </summary>
    internal static unsafe ST_MUC_CCIE_LINKDEVICE* bknd(std.fhp* self, ST_MUC_CCIE_LINKDEVICE* value)
    {
        uint last;
        last = (uint) *((int*) ((byte*) self + 4));
        // With room left (end != capacity-end), the record is built in place at the end. When the
        // array is full, bkpg receives the end address as the position together with value.
        if ((int) last != *((int*) ((byte*) self + 8)))
        {
            return bkne(self, value);
        }
        else
        {
            int position = (int) last;
            return bkpg(self, position, value);
        }
    }
    /// <summary>
    /// Builds the record with bkps at the current end address and then advances end by one 156-byte
    /// stride. The returned address is the old end, which is the new record's slot. The caller must
    /// have checked for spare capacity, as bknd does.
    /// </summary>
    internal static unsafe ST_MUC_CCIE_LINKDEVICE* bkne(std.fhp* self, ST_MUC_CCIE_LINKDEVICE* value)
    {
        int result;
        int last;
        bkps((ST_MUC_CCIE_LINKDEVICE*) *((int*) ((byte*) self + 4)), value);
        last = *((int*) ((byte*) self + 4));
        result = last;
        *((int*) ((byte*) self + 4)) = last + 156;
        return (ST_MUC_CCIE_LINKDEVICE*) result;
    }
    internal static unsafe void bknf(std.fhp* self)
    {
        bknu(self);
    }
    /// <summary>
    /// Puts a link-device array header into the empty state with all three addresses zero.
    /// </summary>
    internal static unsafe std.fhp* bkng(std.fhp* self)
    {
        *((int*) self) = 0;
        *((int*) ((byte*) self + 4)) = 0;
        *((int*) ((byte*) self + 8)) = 0;
        return self;
    }
    internal static unsafe ST_MUC_CCIE_PDOMAPPING_ENTRY* bknh(std.fhr* self, uint _Pos)
    {
        // Entries are 4 bytes, so the offset is _Pos shifted left by 2. Example: begin 500 and
        // _Pos 3 give 512.
        return (ST_MUC_CCIE_PDOMAPPING_ENTRY*) ((int) (_Pos << 2) + *((int*) self));
    }
    internal static unsafe uint bkni(std.fhr* self)
    {
        // The byte distance from begin to end is shifted right by 2 to count 4-byte entries.
        // Example: 500 to 520 gives 5.
        return (((uint) (*((int*) ((byte*) self + 4)) - *((int*) self))) >> 2);
    }
    internal static unsafe void bknj(std.fhr* self)
    {
        bknx(self);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool bknk(std.csv* self, std.csv* _Right)
    {
        // Two position records are equal when their first ints, the stored addresses, match.
        return (byte) ((*((int*) self) == *((int*) _Right)) ? 1 : 0) != 0;
    }
    internal static unsafe std.dtj* bknl(std.azk* self, std.dtj* result)
    {
        *((int*) result) = *((int*) self);
        return result;
    }
    /// <summary>
    /// Runs bknx on the entry list that sits at offset 8 inside each 20-byte mapping record in
    /// [_First, _Last). An empty range does nothing.
    /// </summary>
    internal static unsafe void bknq(std.fho* self, ST_MUC_CCIE_PDOMAPPING* _First, ST_MUC_CCIE_PDOMAPPING* _Last)
    {
        ST_MUC_CCIE_PDOMAPPING* current;
        current = _First;
        if (_First != _Last)
        {
            do
            {
                bknx((std.fhr*) ((byte*) current + 8));
                current = (ST_MUC_CCIE_PDOMAPPING*) ((byte*) current + 20);
            }
            while (current != _Last);
        }
    }
    /// <summary>
    /// Only the address is stored in the position record. _Pvector is not read.
    /// </summary>
    internal static unsafe std.fhj* bknr(std.fhj* self, ST_MUC_CCIE_LINKDEVICE* _Parg, std._Container_base0* _Pvector)
    {
        *((int*) self) = (int) _Parg;
        return self;
    }
    internal static unsafe std.fhs* bkns(std.fhp* self)
    {
        return (std.fhs*) self;
    }
    internal static unsafe void bknt(std.fhp* self, ST_MUC_CCIE_LINKDEVICE* first, ST_MUC_CCIE_LINKDEVICE* last)
    {
    }
    /// <summary>
    /// Calls bkrj on each link device in [_First, _Last) and does nothing when the two addresses
    /// are equal. The array's own addresses are not changed.
    /// </summary>
    internal static unsafe void bknv(std.fhp* self, ST_MUC_CCIE_LINKDEVICE* _First, ST_MUC_CCIE_LINKDEVICE* _Last)
    {
        ST_MUC_CCIE_LINKDEVICE* current;
        current = _First;
        if (_First != _Last)
        {
            do
            {
                bkrj(current);
                current = (ST_MUC_CCIE_LINKDEVICE*) ((byte*) current + 156);
            }
            while (current != _Last);
        }
    }
    internal static unsafe void bkny(std.fhr* self, ST_MUC_CCIE_PDOMAPPING_ENTRY* _First, ST_MUC_CCIE_PDOMAPPING_ENTRY* _Last)
    {
    }
    internal static unsafe std.fht* bknz(std.fhm* self)
    {
        return (std.fht*) self;
    }
    internal static unsafe std.fhu* bkoc(std.fhn* self)
    {
        return (std.fhu*) self;
    }
    /// <summary>
    /// Calls bkrl on each 282-byte slave-info record in [_First, _Last).
    /// </summary>
    internal static unsafe void bkod(std.fhn* self, ST_MUC_CCIE_SLAVE_INFO* _First, ST_MUC_CCIE_SLAVE_INFO* _Last)
    {
        ST_MUC_CCIE_SLAVE_INFO* current;
        current = _First;
        if (_First != _Last)
        {
            do
            {
                bkrl(current);
                current = (ST_MUC_CCIE_SLAVE_INFO*) ((byte*) current + 282);
            }
            while (current != _Last);
        }
    }
    internal static unsafe std.fhv* bkof(std.fho* self)
    {
        return (std.fhv*) self;
    }
    internal static unsafe std.fhs* bkoh(std.fhw* self)
    {
        return (std.fhs*) self;
    }
    /// <summary>
    /// Passes the array header itself as the allocator argument to bkpp.
    /// </summary>
    internal static unsafe void bkoj(std.fhp* self, ST_MUC_CCIE_LINKDEVICE* _First, ST_MUC_CCIE_LINKDEVICE* _Last, ST_MUC_CCIE_LINKDEVICE* _Dest)
    {
        bkpp(_First, _Last, _Dest, (std.fhs*) self);
    }
    /// <summary>
    /// Reserves raw memory for _Count link devices without constructing them. Counts above 27531841
    /// go to aqyo, because 27531841 × 156 = 4294967196 is the largest multiple of 156 that fits in
    /// a uint.
    /// </summary>
    internal static unsafe ST_MUC_CCIE_LINKDEVICE* bkok(std.fhs* self, uint _Count)
    {
        uint size;
        void* memory;
        if (_Count > 27531841)
        {
            aqyo();
        }
        size = (_Count * 156);
        // Blocks of 4096 bytes or more use arec, smaller ones use @new, and a zero count yields
        // null. Example: 26 devices take 4056 bytes through @new, while 27 devices take 4212 bytes
        // through arec.
        if (size >= 4096)
        {
            memory = (void*) arec(size);
        }
        else
        {
            if (size != 0)
            {
                memory = (void*) @new(size);
            }
            else
            {
                memory = null;
            }
        }
        return (ST_MUC_CCIE_LINKDEVICE*) memory;
    }
    internal static unsafe std.fhx* bkom(std.fhr* self)
    {
        return (std.fhx*) self;
    }
    internal static unsafe ST_MUC_CCIE_PDOMAPPING_ENTRY* bkon(std.fhx* self, uint _Count)
    {
        uint size;
        void* memory;
        if (_Count > 1073741823)
        {
            aqyo();
        }
        size = (_Count << 2);
        if (size >= 4096)
        {
            memory = (void*) arec(size);
        }
        else
        {
            if (size != 0)
            {
                memory = (void*) @new(size);
            }
            else
            {
                memory = null;
            }
        }
        return (ST_MUC_CCIE_PDOMAPPING_ENTRY*) memory;
    }
    internal static unsafe std.fht* bkop(std.fhy* self)
    {
        return (std.fht*) self;
    }
    internal static unsafe std.fhu* bkoq(std.fhz* self)
    {
        return (std.fhu*) self;
    }
    internal static unsafe std.fhv* bkor(std.fia* self)
    {
        return (std.fhv*) self;
    }
    internal static unsafe void bkos(std.fhp* self, ST_MUC_CCIE_LINKDEVICE* _First, ST_MUC_CCIE_LINKDEVICE* _Last, ST_MUC_CCIE_LINKDEVICE* _Dest, std.td tag)
    {
        bkpp(_First, _Last, _Dest, (std.fhs*) self);
    }
    internal static unsafe std.fhx* bkot(std.fib* self)
    {
        return (std.fhx*) self;
    }
    /// <summary>
    /// Stores the address of a link-device array header in the first int of this record. bkro later
    /// reads it back to append.
    /// </summary>
    internal static unsafe std.fhi* bkou(std.fhi* self, std.fhp* _Cont)
    {
        *((int*) self) = (int) _Cont;
        return self;
    }
    internal static unsafe ST_MUC_CCIE_LINKDEVICE* bkow(std.fhj* _It)
    {
        return (ST_MUC_CCIE_LINKDEVICE*) *((int*) _It);
    }
    internal static unsafe int bkox(ST_MUC_CCIE_LINKDEVICE** _First, ST_MUC_CCIE_LINKDEVICE** _Last)
    {
        // Returns the distance between two device addresses in whole records. Example: 1000 and
        // 1468 give 3.
        return (*((int*) _Last) - *((int*) _First)) / 156;
    }
    internal static unsafe std.fhi* bkoy(std.fhi* _It, int _Off)
    {
        return _It;
    }
    internal static unsafe std.fhy* bkpa(std.fhy* self, std._Zero_then_variadic_args_t tag)
    {
        *((int*) self) = 0;
        *((int*) ((byte*) self + 4)) = 0;
        *((int*) ((byte*) self + 8)) = 0;
        return self;
    }
    internal static unsafe std.fhz* bkpb(std.fhz* self, std._Zero_then_variadic_args_t tag)
    {
        *((int*) self) = 0;
        *((int*) ((byte*) self + 4)) = 0;
        *((int*) ((byte*) self + 8)) = 0;
        return self;
    }
    internal static unsafe std.fid* bkpc(std.fid* _Val)
    {
        return _Val;
    }
    internal static unsafe ST_MUC_CCIE_LINKDEVICE* bkpd(ST_MUC_CCIE_LINKDEVICE* _Arg)
    {
        return _Arg;
    }
    internal static unsafe ST_MUC_CCIE_LINKDEVICE* bkpe(ST_MUC_CCIE_LINKDEVICE* _Ptr)
    {
        return _Ptr;
    }
    internal static unsafe void bkpf(std.fhs* allocator, ST_MUC_CCIE_LINKDEVICE* _Ptr, ST_MUC_CCIE_LINKDEVICE* value)
    {
        bkps(_Ptr, value);
    }
    internal static unsafe std.fhw* bkph(std.fhw* self, std._Zero_then_variadic_args_t tag)
    {
        *((int*) self) = 0;
        *((int*) ((byte*) self + 4)) = 0;
        *((int*) ((byte*) self + 8)) = 0;
        return self;
    }
    internal static unsafe std.azr* bkpi(std.azr* _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Runs bknx on the entry list at offset 8 of each mapping record, advancing by 20 bytes each
    /// time.
    /// </summary>
    internal static unsafe void bkpj(ST_MUC_CCIE_PDOMAPPING* _First, ST_MUC_CCIE_PDOMAPPING* _Last, std.fhv* _Al)
    {
        if (_First != _Last)
        {
            do
            {
                bknx((std.fhr*) ((byte*) _First + 8));
                _First = (ST_MUC_CCIE_PDOMAPPING*) ((byte*) _First + 20);
            }
            while (_First != _Last);
        }
    }
    /// <summary>
    /// Calls bkrj on each device in [_First, _Last). The allocator argument is not used.
    /// </summary>
    internal static unsafe void bkpk(ST_MUC_CCIE_LINKDEVICE* _First, ST_MUC_CCIE_LINKDEVICE* _Last, std.fhs* _Al)
    {
        if (_First != _Last)
        {
            do
            {
                bkrj(_First);
                _First = (ST_MUC_CCIE_LINKDEVICE*) ((byte*) _First + 156);
            }
            while (_First != _Last);
        }
    }
    internal static unsafe void bkpl(ST_MUC_CCIE_PDOMAPPING_ENTRY* _First, ST_MUC_CCIE_PDOMAPPING_ENTRY* _Last, std.fhx* _Al)
    {
    }
    /// <summary>
    /// Calls bkrl on each slave-info record, advancing by 282 bytes each time.
    /// </summary>
    internal static unsafe void bkpn(ST_MUC_CCIE_SLAVE_INFO* _First, ST_MUC_CCIE_SLAVE_INFO* _Last, std.fhu* _Al)
    {
        if (_First != _Last)
        {
            do
            {
                bkrl(_First);
                _First = (ST_MUC_CCIE_SLAVE_INFO*) ((byte*) _First + 282);
            }
            while (_First != _Last);
        }
    }
    /// <summary>
    /// Converts a device count to bytes after the same 27531841 limit used by bkok. Example: 10
    /// gives 1560.
    /// </summary>
    internal static uint bkpo(uint _Count)
    {
        if (_Count > 27531841)
        {
            aqyo();
        }
        return (_Count * 156);
    }
    internal static unsafe ST_MUC_CCIE_LINKDEVICE* bkpq(ST_MUC_CCIE_LINKDEVICE** _It)
    {
        return *(_It);
    }
    internal static unsafe ST_MUC_CCIE_PDOMAPPING_ENTRY* bkpr(ST_MUC_CCIE_PDOMAPPING_ENTRY** _It)
    {
        return *(_It);
    }
    /// <summary>
    /// Copies the end address into the begin field and returns it. After this, [begin, end) in the
    /// record is empty.
    /// </summary>
    internal static unsafe ST_MUC_CCIE_PDOMAPPING_ENTRY* bkpt(std.fig* self)
    {
        ST_MUC_CCIE_PDOMAPPING_ENTRY* last;
        last = (ST_MUC_CCIE_PDOMAPPING_ENTRY*) *((int*) ((byte*) self + 4));
        *((int*) self) = (int) last;
        return last;
    }
    internal static unsafe void bkpu(std.fig* self)
    {
    }
    /// <summary>
    /// Starts an entry range record with begin and end both at _Dest and the allocator address at
    /// offset 8.
    /// </summary>
    internal static unsafe std.fig* bkpv(std.fig* self, ST_MUC_CCIE_PDOMAPPING_ENTRY* _Dest, std.fhx* _Al_)
    {
        *((int*) self) = (int) _Dest;
        *((int*) ((byte*) self + 4)) = (int) _Dest;
        *((int*) ((byte*) self + 8)) = (int) _Al_;
        return self;
    }
    /// <summary>
    /// Makes begin equal to end, so a later bkpx on this record walks an empty range and leaves the
    /// built devices alone. Returns that end address.
    /// </summary>
    internal static unsafe ST_MUC_CCIE_LINKDEVICE* bkpw(std.fih* self)
    {
        ST_MUC_CCIE_LINKDEVICE* last;
        last = (ST_MUC_CCIE_LINKDEVICE*) *((int*) ((byte*) self + 4));
        *((int*) self) = (int) last;
        return last;
    }
    /// <summary>
    /// Calls bkrj on each device between the record's begin and end. After bkpw has run, this does
    /// nothing.
    /// </summary>
    internal static unsafe void bkpx(std.fih* self)
    {
        ST_MUC_CCIE_LINKDEVICE* current;
        ST_MUC_CCIE_LINKDEVICE* last;
        last = (ST_MUC_CCIE_LINKDEVICE*) *((int*) ((byte*) self + 4));
        current = (ST_MUC_CCIE_LINKDEVICE*) *((int*) self);
        if (current != last)
        {
            do
            {
                bkrj(current);
                current = (ST_MUC_CCIE_LINKDEVICE*) ((byte*) current + 156);
            }
            while (current != last);
        }
    }
    /// <summary>
    /// Starts a device range record at _Dest with an empty range (begin = end = _Dest) and keeps
    /// the allocator address at offset 8.
    /// </summary>
    internal static unsafe std.fih* bkpy(std.fih* self, ST_MUC_CCIE_LINKDEVICE* _Dest, std.fhs* _Al_)
    {
        *((int*) self) = (int) _Dest;
        *((int*) ((byte*) self + 4)) = (int) _Dest;
        *((int*) ((byte*) self + 8)) = (int) _Al_;
        return self;
    }
    internal static unsafe std.fij* bkpz(std.fij* self)
    {
        *((int*) self) = 0;
        *((int*) ((byte*) self + 4)) = 0;
        *((int*) ((byte*) self + 8)) = 0;
        return self;
    }
    internal static unsafe std.fht* bkqa(std.fht* self)
    {
        return self;
    }
    internal static unsafe std.fik* bkqb(std.fik* self)
    {
        *((int*) self) = 0;
        *((int*) ((byte*) self + 4)) = 0;
        *((int*) ((byte*) self + 8)) = 0;
        return self;
    }
    internal static unsafe std.fhu* bkqc(std.fhu* self)
    {
        return self;
    }
    internal static unsafe std.fhi* bkqd(std.fhi* self, std.fhp* _Cont)
    {
        *((int*) self) = (int) _Cont;
        return self;
    }
    internal static unsafe ST_MUC_CCIE_LINKDEVICE* bkqe(std.fhj* self)
    {
        return (ST_MUC_CCIE_LINKDEVICE*) *((int*) self);
    }
    internal static unsafe std.fid* bkqf(std.fid* self)
    {
        *((int*) self) = 0;
        *((int*) ((byte*) self + 4)) = 0;
        *((int*) ((byte*) self + 8)) = 0;
        return self;
    }
    /// <summary>
    /// Picks a new capacity in records: the current capacity grown by half, but at least _Newsize,
    /// and never more than 27531841. Example: capacity 10 grows to 15; a request for 12 gets 15,
    /// while a request for 20 gets 20. A capacity of 0 adds nothing, so _Newsize is returned.
    /// </summary>
    internal static unsafe uint bkqh(std.fhp* self, uint _Newsize)
    {
        uint capacity;
        uint growth;
        capacity = (uint) ((*((int*) ((byte*) self + 8)) - *((int*) self)) / 156);
        growth = (capacity >> 1);
        // Written as capacity > max - growth so that capacity + growth is never computed when it
        // could pass the limit.
        if (capacity > (27531841 - growth))
        {
            return 27531841;
        }
        else
        {
            growth = (growth + capacity);
            if (growth >= _Newsize)
            {
                return growth;
            }
            else
            {
                return _Newsize;
            }
        }
    }
    internal static unsafe ST_MUC_CCIE_LINKDEVICE* bkqi(std.fhp* self, ST_MUC_CCIE_LINKDEVICE* _First, ST_MUC_CCIE_LINKDEVICE* _Last, ST_MUC_CCIE_LINKDEVICE* _Dest)
    {
        return bkrc(_First, _Last, _Dest, (std.fhs*) self);
    }
    internal static unsafe uint bkqj(std.fhp* self)
    {
        return 27531841;
    }
    internal static unsafe std.fhs* bkqk(std.fhs* self)
    {
        return self;
    }
    internal static unsafe std.fif* bkql(std.fif* self)
    {
        *((int*) self) = 0;
        *((int*) ((byte*) self + 4)) = 0;
        *((int*) ((byte*) self + 8)) = 0;
        return self;
    }
    internal static unsafe std.fhs* chxn(std.fhp* self)
    {
        return (std.fhs*) self;
    }
    /// <summary>
    /// Capacity in records is (capacity-end - begin) / 156. Example: begin 2000 and capacity-end
    /// 2780 give 5.
    /// </summary>
    internal static unsafe uint bkqm(std.fhp* self)
    {
        return (uint) ((*((int*) ((byte*) self + 8)) - *((int*) self)) / 156);
    }
    internal static unsafe uint bkqn(std.fhs* allocator)
    {
        return 27531841;
    }
    internal static unsafe std.fhs* chxo(std.fhw* self)
    {
        return (std.fhs*) self;
    }
    internal static unsafe void bkqo(std.fhj* _First, std.fhj* _Last)
    {
    }
    internal static unsafe ST_MUC_CCIE_LINKDEVICE* bkqr(ST_MUC_CCIE_LINKDEVICE* _Arg)
    {
        return _Arg;
    }
    internal static unsafe void* bkqs(ST_MUC_CCIE_LINKDEVICE* _It)
    {
        return _It;
    }
    internal static unsafe ST_MUC_CCIE_PDOMAPPING* bkqt(ST_MUC_CCIE_PDOMAPPING* _Ptr)
    {
        return _Ptr;
    }
    internal static unsafe void bkqu(std.fhv* allocator, ST_MUC_CCIE_PDOMAPPING* _Ptr)
    {
        bknx((std.fhr*) ((byte*) _Ptr + 8));
    }
    internal static unsafe void bkqv(std.fhs* allocator, ST_MUC_CCIE_LINKDEVICE* _Ptr)
    {
        bkrj(_Ptr);
    }
    internal static unsafe ST_MUC_CCIE_LINKDEVICE_INFO* bkqw(ST_MUC_CCIE_LINKDEVICE_INFO* _Ptr)
    {
        return _Ptr;
    }
    internal static unsafe ST_MUC_CCIE_SLAVE_INFO* bkqy(ST_MUC_CCIE_SLAVE_INFO* _Ptr)
    {
        return _Ptr;
    }
    internal static unsafe void bkqz(std.fhu* allocator, ST_MUC_CCIE_SLAVE_INFO* _Ptr)
    {
        bkrl(_Ptr);
    }
    /// <summary>
    /// Builds a device with bkps at the record's end address and advances that end by 156. The
    /// range then covers one more built device for bkpx to clean up.
    /// </summary>
    internal static unsafe void bkra(std.fih* self, ST_MUC_CCIE_LINKDEVICE* value)
    {
        bkps((ST_MUC_CCIE_LINKDEVICE*) *((int*) ((byte*) self + 4)), value);
        *((int*) ((byte*) self + 4)) = *((int*) ((byte*) self + 4)) + 156;
    }
    internal static unsafe std.fhp* bkrb(std.fhp* _Val)
    {
        return _Val;
    }
    internal static unsafe ST_MUC_CCIE_PDOMAPPING_ENTRY* bkrd(ST_MUC_CCIE_PDOMAPPING_ENTRY* _Ptr)
    {
        return _Ptr;
    }
    /// <summary>
    /// Runs bknx on the entry list at offset 8, then frees the 20-byte record only when bit 0 of
    /// flags is set. With flags 0 the memory stays allocated and only the list cleanup happens.
    /// </summary>
    internal static unsafe void* bkre(ST_MUC_CCIE_PDOMAPPING* self, uint flags)
    {
        bknx((std.fhr*) ((byte*) self + 8));
        if ((flags & 1) != 0)
        {
            delete(self, 20);
        }
        return self;
    }
    /// <summary>
    /// Same pattern for a 156-byte link device: bkrj first, then a 156-byte delete only if bit 0 of
    /// flags is set.
    /// </summary>
    internal static unsafe void* bkrf(ST_MUC_CCIE_LINKDEVICE* self, uint flags)
    {
        bkrj(self);
        if ((flags & 1) != 0)
        {
            delete(self, 156);
        }
        return self;
    }
    /// <summary>
    /// Same pattern for a 282-byte slave-info record, cleaned up with bkrl.
    /// </summary>
    internal static unsafe void* bkrh(ST_MUC_CCIE_SLAVE_INFO* self, uint flags)
    {
        bkrl(self);
        if ((flags & 1) != 0)
        {
            delete(self, 282);
        }
        return self;
    }
    internal static unsafe void bkri(ST_MUC_CCIE_PDOMAPPING* self)
    {
        bknx((std.fhr*) ((byte*) self + 8));
    }
    internal static unsafe std.fhi* bkrm(std.fhi* self)
    {
        return self;
    }
    internal static unsafe std.fhi* bkrn(std.fhi* self)
    {
        return self;
    }
    /// <summary>
    /// Reads the header address stored by bkou or bkqd and appends _Val to that array through bknd.
    /// Returns this record for chaining.
    /// </summary>
    internal static unsafe std.fhi* bkro(std.fhi* self, ST_MUC_CCIE_LINKDEVICE* _Val)
    {
        bknd((std.fhp*) *((int*) self), _Val);
        return self;
    }
    internal static unsafe std.fhi* bkrp(std.fhi* _Arg)
    {
        return _Arg;
    }
    internal static unsafe ST_MUC_CCIE_LINKDEVICE* bkrq(ST_MUC_CCIE_LINKDEVICE* _Arg)
    {
        return _Arg;
    }
    internal static unsafe void bkrr(std.fhs* allocator, ST_MUC_CCIE_LINKDEVICE* _Ptr, ST_MUC_CCIE_LINKDEVICE* value)
    {
        bkps(_Ptr, value);
    }
    internal static unsafe void bkrs(std.fih* self, ST_MUC_CCIE_LINKDEVICE* value)
    {
        bkps((ST_MUC_CCIE_LINKDEVICE*) *((int*) ((byte*) self + 4)), value);
        *((int*) ((byte*) self + 4)) = *((int*) ((byte*) self + 4)) + 156;
    }
    /// <summary>
    /// Copies a mapping record. Bytes 0 to 7 are copied as one byte, three 2-byte values at odd
    /// offsets 1, 3 and 5, and one byte at 7, so the layout has no padding. The 12-byte entry list
    /// at offset 8 is then assigned through bkru, giving 8 + 12 = 20 bytes.
    /// </summary>
    [SpecialName]
    internal static unsafe ST_MUC_CCIE_PDOMAPPING* bkrt(ST_MUC_CCIE_PDOMAPPING* self, ST_MUC_CCIE_PDOMAPPING* source)
    {
        *((byte*) self) = *((byte*) source);
        *((ushort*) ((byte*) self + 1)) = *((ushort*) ((byte*) source + 1));
        *((ushort*) ((byte*) self + 3)) = *((ushort*) ((byte*) source + 3));
        *((ushort*) ((byte*) self + 5)) = *((ushort*) ((byte*) source + 5));
        *((byte*) self + 7) = *((byte*) source + 7);
        bkru((std.fhr*) ((byte*) self + 8), (std.fhr*) ((byte*) source + 8));
        return self;
    }
    /// <summary>
    /// The first int holds the address of an entry list. It is passed to bknx only when nonzero, so
    /// a zero field is skipped.
    /// </summary>
    internal static unsafe void bkrv(std.fip* self)
    {
        uint entries;
        entries = (uint) *((int*) self);
        if (entries != 0)
        {
            bknx((std.fhr*) entries);
        }
    }
    internal static unsafe std.fhx* chxp(std.fhr* self)
    {
        return (std.fhx*) self;
    }
    /// <summary>
    /// Allocates room for _Newcapacity entries through bkon and points begin and end at the new
    /// block, so the list is empty. Capacity-end is set to begin + 4 × _Newcapacity. Example: block
    /// 800 with capacity 5 gives capacity-end 820. The three previous addresses are overwritten
    /// without being read.
    /// </summary>
    internal static unsafe void bkrw(std.fhr* self, uint _Newcapacity)
    {
        ST_MUC_CCIE_PDOMAPPING_ENTRY* entries;
        entries = bkon((std.fhx*) self, _Newcapacity);
        *((int*) self) = (int) entries;
        *((int*) ((byte*) self + 4)) = (int) entries;
        *((int*) ((byte*) self + 8)) = (int) ((_Newcapacity << 2) + (uint) entries);
    }
    internal static unsafe std.fhx* bkrx(std.fhx* self, std.fhx* _Al)
    {
        return self;
    }
    internal static unsafe std.fhx* chxq(std.fib* self)
    {
        return (std.fhx*) self;
    }
    internal static unsafe void* bkry(ST_MUC_CCIE_PDOMAPPING_ENTRY* _It)
    {
        return _It;
    }
    internal static unsafe ST_MUC_CCIE_LINKDEVICE* bkrz(ST_MUC_CCIE_LINKDEVICE* _Arg)
    {
        return _Arg;
    }
    internal static unsafe void bksa(std.fhs* allocator, ST_MUC_CCIE_LINKDEVICE* _Ptr, ST_MUC_CCIE_LINKDEVICE* value)
    {
        bkps(_Ptr, value);
    }
    /// <summary>
    /// Zeroes the three address fields. The allocator argument _Val1 is not stored.
    /// </summary>
    internal static unsafe std.fib* bksb(std.fib* self, std._One_then_variadic_args_t tag, std.fhx* _Val1)
    {
        *((int*) self) = 0;
        *((int*) ((byte*) self + 4)) = 0;
        *((int*) ((byte*) self + 8)) = 0;
        return self;
    }
    internal static unsafe ST_MUC_CCIE_PDOMAPPING_ENTRY* bksc(std.fhr* self, ST_MUC_CCIE_PDOMAPPING_ENTRY* _First, ST_MUC_CCIE_PDOMAPPING_ENTRY* _Last, ST_MUC_CCIE_PDOMAPPING_ENTRY* _Dest)
    {
        return bkse(_First, _Last, _Dest, (std.fhx*) self);
    }
    internal static unsafe std.fhx* bksd(std.fhx* _Arg)
    {
        return _Arg;
    }
    internal static unsafe ST_MUC_CCIE_PDOMAPPING_ENTRY* bksg(ST_MUC_CCIE_PDOMAPPING_ENTRY* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Placement form that returns _Where unchanged. No memory is allocated and size is ignored.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where, fm.__clr_placement_new_t placement)
    {
        return _Where;
    }
    /// <summary>
    /// Copies _SourceSize bytes with memmove, so overlapping buffers are allowed. A zero size
    /// returns 0 before any pointer check, so null pointers are accepted in that case.
    /// </summary>
    internal static unsafe int bksi(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
        {
            return 0;
        }
        // A null destination or source sets errno to 22, calls _invalid_parameter_noinfo and
        // returns 22 without copying.
        if (_Destination == null)
        {
            *(_errno()) = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null)
        {
            *(_errno()) = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        // A destination smaller than the source sets errno to 34 and returns 34. Example:
        // destination size 8 with source size 12 copies nothing.
        if (_DestinationSize < _SourceSize)
        {
            *(_errno()) = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    /// <summary>
    /// Sets the static field xoy from arcp. bkso and bksr do the same for xpd and xpi.
    /// </summary>
    internal static void bksj()
    {
        xoy = arcp();
    }
    /// <summary>
    /// Sets xow from assu. bksp and bkss repeat this for xpb and xpg.
    /// </summary>
    internal static void bksk()
    {
        xow = assu();
    }
    internal static void bksl()
    {
        xou = bksm();
    }
    internal static unsafe void* @new(uint size, void* _Where, pl.__clr_placement_new_t placement)
    {
        return _Where;
    }
    /// <summary>
    /// Same checks and result codes as bksi: 0 when the size is zero or the copy succeeds, 22 for a
    /// null pointer, 34 when the destination is too small.
    /// </summary>
    internal static unsafe int bksn(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
        {
            return 0;
        }
        if (_Destination == null)
        {
            *(_errno()) = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null)
        {
            *(_errno()) = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize)
        {
            *(_errno()) = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    internal static void bkso()
    {
        xpd = arcp();
    }
    internal static void bksp()
    {
        xpb = assu();
    }
    internal static unsafe void* @new(uint size, void* _Where, ap.__clr_placement_new_t placement)
    {
        return _Where;
    }
    /// <summary>
    /// A third copy of the bksi checks, in the same order: zero size first, then the null pointers,
    /// then the size comparison.
    /// </summary>
    internal static unsafe int bksq(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
        {
            return 0;
        }
        if (_Destination == null)
        {
            *(_errno()) = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null)
        {
            *(_errno()) = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize)
        {
            *(_errno()) = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    /// <summary>
    /// Stores arcp's result in xpi, matching bksj and bkso.
    /// </summary>
    internal static void bksr()
    {
        xpi = arcp();
    }
    /// <summary>
    /// Stores assu's result in xpg, matching bksk and bksp.
    /// </summary>
    internal static void bkss()
    {
        xpg = assu();
    }
}
