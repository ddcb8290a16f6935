/*
 * Provides helpers for contiguous arrays of parameter records and plain values: byte-range copies,
 * element-size arithmetic, single-element copies, destroy-and-free helpers, and small three-word
 * range records. Each range record holds a start pointer at offset 0, an end pointer at offset 4
 * and the pointer passed in as _Al_ at offset 8. The expected order is: an init helper sets start
 * and end to the same destination, then append helpers build one element at end and move end
 * forward by the element size. Finally, either a release helper copies end into start, which
 * leaves nothing to tear down, or a cleanup helper walks start to end and tears down each element.
 * Copies of trivially laid-out data go through memmove, so an overlapping source and destination
 * are allowed. Tree teardown and the element copies themselves are delegated to other Module1
 * members such as cmf, cby, atg and ctp.
 */
using System.Runtime.CompilerServices;
using std;

using Mileria.GXW3.Utility.Native.Parameter;


internal unsafe partial class Module1
{
    /// <summary>
    /// Copies the byte range [_First, _Last) to _Dest and returns the end of the copied block; _Al
    /// is not read. An empty range gives a count of 0 and returns _Dest unchanged.
    /// </summary>
    internal static byte* cer(byte* _First, byte* _Last, byte* _Dest, ka* _Al)
    {
        int _Count = (int)((byte*)_Last - (byte*)_First);

        memmove(_Dest, _First, (uint)_Count);
        return (byte*)((byte*)_Dest + _Count);
    }

    /// <summary>
    /// Dereferences the iterator slot and returns the pointer stored in it.
    /// </summary>
    internal static byte* ces(byte** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Zeroes the three 32-bit words at offsets 0, 4 and 8 of h and returns h; the tag and _Val1
    /// arguments are not read.
    /// </summary>
    internal static le* cet(le* h, _One_then_variadic_args_t __unnamed000, ka* _Val1)
    {
        *(int*)h = 0;
        *(int*)((byte*)h + 4) = 0;
        *(int*)((byte*)h + 8) = 0;
        return h;
    }

    /// <summary>
    /// Forwards to cjo, passing h reinterpreted as the fourth argument; cjo ignores that argument,
    /// so only the byte range and _Dest affect the result.
    /// </summary>
    internal static byte* ceu(fz* h, byte* _First, byte* _Last, byte* _Dest)
    {
        return cjo(_First, _Last, _Dest, (ka*)h);
    }

    internal static gc* cew(gc** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Converts an element count to a byte size for 12-byte elements. 357913941 is the largest
    /// count whose product with 12 fits in 32 bits (357913941 * 12 = 4294967292), so a larger count
    /// goes to amw before the multiply.
    /// </summary>
    internal static uint cex(uint _Count)
    {
        if (_Count > 357913941u)
        {
            amw();
        }

        return _Count * 12u;
    }

    internal static ST_PARAM_ETHER_REFLESH_RANGE* cez(ST_PARAM_ETHER_REFLESH_RANGE** _It)
    {
        return *_It;
    }

    internal static uint* cfa(uint* _Ptr)
    {
        return _Ptr;
    }

    internal static gf* cfc(gf** _It)
    {
        return *_It;
    }

    /// <summary>
    /// The count is in bytes, and (_Count &gt;&gt; 1) * 2 rounds it down to a whole number of
    /// 2-byte elements; for example, 6 bytes gives 3 elements and a return of _Dest + 6.
    /// </summary>
    internal static ushort* cfd(ushort* _First, ushort* _Last, ushort* _Dest, kf* _Al)
    {
        int _Count = (int)((byte*)_Last - (byte*)_First);

        memmove(_Dest, _First, (uint)_Count);
        return (ushort*)((byte*)_Dest + (_Count >> 1) * 2);
    }

    /// <summary>
    /// Runs avh on h, then frees the 102-byte block only when bit 0 of A_0 is set. With the bit
    /// clear, the memory stays in place and only avh's teardown has run. h is returned either way.
    /// </summary>
    internal static void* cfg(ST_PARAM_SIM_DEV_COMM_PROTOCOL* h, uint A_0)
    {
        avh(h);
        if ((A_0 & 1) != 0)
        {
            delete(h, 102);
        }

        return (void*)h;
    }

    /// <summary>
    /// Same pattern as cfg for a 12-byte record: beu tears down h, and bit 0 of A_0 decides whether
    /// delete is called.
    /// </summary>
    internal static void* cfk(gc* h, uint A_0)
    {
        beu(h);
        if ((A_0 & 1) != 0)
        {
            delete(h, 12);
        }

        return (void*)h;
    }

    /// <summary>
    /// Same pattern for a 12-byte record torn down by bek.
    /// </summary>
    internal static void* cfl(gf* h, uint A_0)
    {
        bek(h);
        if ((A_0 & 1) != 0)
        {
            delete(h, 12);
        }

        return (void*)h;
    }

    /// <summary>
    /// Only the member at offset 8 is torn down through bff before the optional free of the 20-byte
    /// record; the first 8 bytes need no teardown here.
    /// </summary>
    internal static void* cfm(ST_PARAM_NETCOMPOSITION_PDOMAPPING* h, uint A_0)
    {
        bff((gm*)((byte*)h + 8));
        if ((A_0 & 1) != 0)
        {
            delete(h, 20);
        }

        return (void*)h;
    }

    /// <summary>
    /// Copies the end pointer into the start pointer and returns it. After this, start equals end,
    /// so cfo on the same record walks nothing.
    /// </summary>
    internal static gf* cfn(pl* h)
    {
        gf* _Last = *(gf**)((byte*)h + 4);

        *(gf**)h = _Last;
        return _Last;
    }

    /// <summary>
    /// Tears down each 12-byte element from start up to end with bek. The check before the do-while
    /// makes an empty range do nothing; the walk only ends if the distance is a whole multiple of
    /// 12.
    /// </summary>
    internal static void cfo(pl* h)
    {
        gf* _First = *(gf**)h;
        gf* _Last = *(gf**)((byte*)h + 4);

        if (_First != _Last)
        {
            do
            {
                bek(_First);
                _First = (gf*)((byte*)_First + 12);
            }
            while (_First != _Last);
        }
    }

    /// <summary>
    /// Starts an empty range at _Dest, with start and end both _Dest, and keeps _Al_ at offset 8
    /// for later use.
    /// </summary>
    internal static pl* cfp(pl* h, gf* _Dest, ke* _Al_)
    {
        *(gf**)h = _Dest;
        *(gf**)((byte*)h + 4) = _Dest;
        *(ke**)((byte*)h + 8) = _Al_;
        return h;
    }

    /// <summary>
    /// Release step for the ETHER_REFLESH_RANGE record: end is copied into start and returned.
    /// </summary>
    internal static ST_PARAM_ETHER_REFLESH_RANGE* cfq(pm* h)
    {
        ST_PARAM_ETHER_REFLESH_RANGE* _Last = *(ST_PARAM_ETHER_REFLESH_RANGE**)((byte*)h + 4);

        *(ST_PARAM_ETHER_REFLESH_RANGE**)h = _Last;
        return _Last;
    }

    /// <summary>
    /// Cleanup for this range type has no per-element work, so the body is empty.
    /// </summary>
    internal static void cfr(pm* h)
    {
    }

    internal static pm* cfs(pm* h, ST_PARAM_ETHER_REFLESH_RANGE* _Dest, kc* _Al_)
    {
        *(ST_PARAM_ETHER_REFLESH_RANGE**)h = _Dest;
        *(ST_PARAM_ETHER_REFLESH_RANGE**)((byte*)h + 4) = _Dest;
        *(kc**)((byte*)h + 8) = _Al_;
        return h;
    }

    /// <summary>
    /// Release step for the gc range: start becomes end and that pointer is returned.
    /// </summary>
    internal static gc* cft(pn* h)
    {
        gc* _Last = *(gc**)((byte*)h + 4);

        *(gc**)h = _Last;
        return _Last;
    }

    /// <summary>
    /// Tears down each 12-byte gc element in [start, end) with beu; an empty range skips the loop.
    /// </summary>
    internal static void cfu(pn* h)
    {
        gc* _First = *(gc**)h;
        gc* _Last = *(gc**)((byte*)h + 4);

        if (_First != _Last)
        {
            do
            {
                beu(_First);
                _First = (gc*)((byte*)_First + 12);
            }
            while (_First != _Last);
        }
    }

    /// <summary>
    /// Init for the gc range: start and end both point at _Dest and _Al_ is stored at offset 8.
    /// </summary>
    internal static pn* cfv(pn* h, gc* _Dest, kb* _Al_)
    {
        *(gc**)h = _Dest;
        *(gc**)((byte*)h + 4) = _Dest;
        *(kb**)((byte*)h + 8) = _Al_;
        return h;
    }

    /// <summary>
    /// Release step for the byte range.
    /// </summary>
    internal static byte* cfw(po* h)
    {
        byte* _Last = *(byte**)((byte*)h + 4);

        *(byte**)h = _Last;
        return _Last;
    }

    /// <summary>
    /// Bytes need no teardown, so cleanup does nothing.
    /// </summary>
    internal static void cfx(po* h)
    {
    }

    /// <summary>
    /// Init for the byte range record.
    /// </summary>
    internal static po* cfy(po* h, byte* _Dest, ka* _Al_)
    {
        *(byte**)h = _Dest;
        *(byte**)((byte*)h + 4) = _Dest;
        *(ka**)((byte*)h + 8) = _Al_;
        return h;
    }

    /// <summary>
    /// Release step for the DEVRANGE range; cga below has no per-element work.
    /// </summary>
    internal static ST_PARAM_DEVRANGE* cfz(pp* h)
    {
        ST_PARAM_DEVRANGE* _Last = *(ST_PARAM_DEVRANGE**)((byte*)h + 4);

        *(ST_PARAM_DEVRANGE**)h = _Last;
        return _Last;
    }

    internal static void cga(pp* h)
    {
    }

    /// <summary>
    /// Init for the DEVRANGE range record.
    /// </summary>
    internal static pp* cgb(pp* h, ST_PARAM_DEVRANGE* _Dest, jt* _Al_)
    {
        *(ST_PARAM_DEVRANGE**)h = _Dest;
        *(ST_PARAM_DEVRANGE**)((byte*)h + 4) = _Dest;
        *(jt**)((byte*)h + 8) = _Al_;
        return h;
    }

    /// <summary>
    /// Release step for the packet-element range; no cleanup helper for this record type appears
    /// here.
    /// </summary>
    internal static ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* cgc(pq* h)
    {
        ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* _Last = *(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT**)((byte*)h + 4);

        *(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT**)h = _Last;
        return _Last;
    }

    /// <summary>
    /// Init for the packet-element range record.
    /// </summary>
    internal static pq* cge(pq* h, ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* _Dest, js* _Al_)
    {
        *(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT**)h = _Dest;
        *(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT**)((byte*)h + 4) = _Dest;
        *(js**)((byte*)h + 8) = _Al_;
        return h;
    }

    /// <summary>
    /// Release step for the packet range.
    /// </summary>
    internal static ST_PARAM_SIM_DEV_COMM_PACKET* cgf(pr* h)
    {
        ST_PARAM_SIM_DEV_COMM_PACKET* _Last = *(ST_PARAM_SIM_DEV_COMM_PACKET**)((byte*)h + 4);

        *(ST_PARAM_SIM_DEV_COMM_PACKET**)h = _Last;
        return _Last;
    }

    /// <summary>
    /// Init for the packet range record.
    /// </summary>
    internal static pr* cgh(pr* h, ST_PARAM_SIM_DEV_COMM_PACKET* _Dest, jr* _Al_)
    {
        *(ST_PARAM_SIM_DEV_COMM_PACKET**)h = _Dest;
        *(ST_PARAM_SIM_DEV_COMM_PACKET**)((byte*)h + 4) = _Dest;
        *(jr**)((byte*)h + 8) = _Al_;
        return h;
    }

    /// <summary>
    /// Release step for the protocol range; after it, cgj finds start equal to end.
    /// </summary>
    internal static ST_PARAM_SIM_DEV_COMM_PROTOCOL* cgi(ps* h)
    {
        ST_PARAM_SIM_DEV_COMM_PROTOCOL* _Last = *(ST_PARAM_SIM_DEV_COMM_PROTOCOL**)((byte*)h + 4);

        *(ST_PARAM_SIM_DEV_COMM_PROTOCOL**)h = _Last;
        return _Last;
    }

    /// <summary>
    /// Tears down each 102-byte protocol record in [start, end) with avh, using the same teardown
    /// as cfg but without freeing memory.
    /// </summary>
    internal static void cgj(ps* h)
    {
        ST_PARAM_SIM_DEV_COMM_PROTOCOL* _First = *(ST_PARAM_SIM_DEV_COMM_PROTOCOL**)h;
        ST_PARAM_SIM_DEV_COMM_PROTOCOL* _Last = *(ST_PARAM_SIM_DEV_COMM_PROTOCOL**)((byte*)h + 4);

        if (_First != _Last)
        {
            do
            {
                avh(_First);
                _First = (ST_PARAM_SIM_DEV_COMM_PROTOCOL*)((byte*)_First + 102);
            }
            while (_First != _Last);
        }
    }

    /// <summary>
    /// Init for the protocol range record.
    /// </summary>
    internal static ps* cgk(ps* h, ST_PARAM_SIM_DEV_COMM_PROTOCOL* _Dest, jq* _Al_)
    {
        *(ST_PARAM_SIM_DEV_COMM_PROTOCOL**)h = _Dest;
        *(ST_PARAM_SIM_DEV_COMM_PROTOCOL**)((byte*)h + 4) = _Dest;
        *(jq**)((byte*)h + 8) = _Al_;
        return h;
    }

    /// <summary>
    /// Release step for the auto-refresh device-data range; cgm has no per-element work.
    /// </summary>
    internal static ST_PARAM_AUTOREFRESH_SETTING_DEVDATA* cgl(pt* h)
    {
        ST_PARAM_AUTOREFRESH_SETTING_DEVDATA* _Last = *(ST_PARAM_AUTOREFRESH_SETTING_DEVDATA**)((byte*)h + 4);

        *(ST_PARAM_AUTOREFRESH_SETTING_DEVDATA**)h = _Last;
        return _Last;
    }

    internal static void cgm(pt* h)
    {
    }

    /// <summary>
    /// Init for the auto-refresh device-data range record.
    /// </summary>
    internal static pt* cgn(pt* h, ST_PARAM_AUTOREFRESH_SETTING_DEVDATA* _Dest, jp* _Al_)
    {
        *(ST_PARAM_AUTOREFRESH_SETTING_DEVDATA**)h = _Dest;
        *(ST_PARAM_AUTOREFRESH_SETTING_DEVDATA**)((byte*)h + 4) = _Dest;
        *(jp**)((byte*)h + 8) = _Al_;
        return h;
    }

    /// <summary>
    /// Release step for the int range; cgp has no per-element work.
    /// </summary>
    internal static int* cgo(pu* h)
    {
        int* _Last = *(int**)((byte*)h + 4);

        *(int**)h = _Last;
        return _Last;
    }

    internal static void cgp(pu* h)
    {
    }

    /// <summary>
    /// Init for the int range record.
    /// </summary>
    internal static pu* cgq(pu* h, int* _Dest, jo* _Al_)
    {
        *(int**)h = _Dest;
        *(int**)((byte*)h + 4) = _Dest;
        *(jo**)((byte*)h + 8) = _Al_;
        return h;
    }

    /// <summary>
    /// Release step for the PDO mapping entry range; cgs has no per-element work.
    /// </summary>
    internal static ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* cgr(pv* h)
    {
        ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _Last = *(ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY**)((byte*)h + 4);

        *(ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY**)h = _Last;
        return _Last;
    }

    internal static void cgs(pv* h)
    {
    }

    /// <summary>
    /// Init for the PDO mapping entry range record.
    /// </summary>
    internal static pv* cgt(pv* h, ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _Dest, kj* _Al_)
    {
        *(ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY**)h = _Dest;
        *(ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY**)((byte*)h + 4) = _Dest;
        *(kj**)((byte*)h + 8) = _Al_;
        return h;
    }

    /// <summary>
    /// Release step for the PDO mapping range.
    /// </summary>
    internal static ST_PARAM_NETCOMPOSITION_PDOMAPPING* cgu(pw* h)
    {
        ST_PARAM_NETCOMPOSITION_PDOMAPPING* _Last = *(ST_PARAM_NETCOMPOSITION_PDOMAPPING**)((byte*)h + 4);

        *(ST_PARAM_NETCOMPOSITION_PDOMAPPING**)h = _Last;
        return _Last;
    }

    /// <summary>
    /// For each 20-byte mapping record in [start, end), only the member at offset 8 is torn down
    /// with bff, matching cfm.
    /// </summary>
    internal static void cgv(pw* h)
    {
        ST_PARAM_NETCOMPOSITION_PDOMAPPING* _First = *(ST_PARAM_NETCOMPOSITION_PDOMAPPING**)h;
        ST_PARAM_NETCOMPOSITION_PDOMAPPING* _Last = *(ST_PARAM_NETCOMPOSITION_PDOMAPPING**)((byte*)h + 4);

        if (_First != _Last)
        {
            do
            {
                bff((gm*)((byte*)_First + 8));
                _First = (ST_PARAM_NETCOMPOSITION_PDOMAPPING*)((byte*)_First + 20);
            }
            while (_First != _Last);
        }
    }

    /// <summary>
    /// Init for the PDO mapping range record.
    /// </summary>
    internal static pw* cgw(pw* h, ST_PARAM_NETCOMPOSITION_PDOMAPPING* _Dest, kh* _Al_)
    {
        *(ST_PARAM_NETCOMPOSITION_PDOMAPPING**)h = _Dest;
        *(ST_PARAM_NETCOMPOSITION_PDOMAPPING**)((byte*)h + 4) = _Dest;
        *(kh**)((byte*)h + 8) = _Al_;
        return h;
    }

    /// <summary>
    /// Release step for the ushort range; cgy has no per-element work.
    /// </summary>
    internal static ushort* cgx(px* h)
    {
        ushort* _Last = *(ushort**)((byte*)h + 4);

        *(ushort**)h = _Last;
        return _Last;
    }

    internal static void cgy(px* h)
    {
    }

    /// <summary>
    /// Init for the ushort range record.
    /// </summary>
    internal static px* cgz(px* h, ushort* _Dest, kf* _Al_)
    {
        *(ushort**)h = _Dest;
        *(ushort**)((byte*)h + 4) = _Dest;
        *(kf**)((byte*)h + 8) = _Al_;
        return h;
    }

    /// <summary>
    /// Release step for the uint range; chb has no per-element work.
    /// </summary>
    internal static uint* cha(py* h)
    {
        uint* _Last = *(uint**)((byte*)h + 4);

        *(uint**)h = _Last;
        return _Last;
    }

    internal static void chb(py* h)
    {
    }

    /// <summary>
    /// Init for the uint range record.
    /// </summary>
    internal static py* chc(py* h, uint* _Dest, gg* _Al_)
    {
        *(uint**)h = _Dest;
        *(uint**)((byte*)h + 4) = _Dest;
        *(gg**)((byte*)h + 8) = _Al_;
        return h;
    }

    /// <summary>
    /// Release step for the procedure range; che has no per-element work.
    /// </summary>
    internal static ST_PARAM_PROCEDURE* chd(pz* h)
    {
        ST_PARAM_PROCEDURE* _Last = *(ST_PARAM_PROCEDURE**)((byte*)h + 4);

        *(ST_PARAM_PROCEDURE**)h = _Last;
        return _Last;
    }

    internal static void che(pz* h)
    {
    }

    /// <summary>
    /// Init for the procedure range record.
    /// </summary>
    internal static pz* chf(pz* h, ST_PARAM_PROCEDURE* _Dest, ju* _Al_)
    {
        *(ST_PARAM_PROCEDURE**)h = _Dest;
        *(ST_PARAM_PROCEDURE**)((byte*)h + 4) = _Dest;
        *(ju**)((byte*)h + 8) = _Al_;
        return h;
    }

    /// <summary>
    /// Release step for the slave-station setting range.
    /// </summary>
    internal static ST_PARAM_REMOTEIO_SLAVESTATION_SETTING* chg(qa* h)
    {
        ST_PARAM_REMOTEIO_SLAVESTATION_SETTING* _Last = *(ST_PARAM_REMOTEIO_SLAVESTATION_SETTING**)((byte*)h + 4);

        *(ST_PARAM_REMOTEIO_SLAVESTATION_SETTING**)h = _Last;
        return _Last;
    }

    /// <summary>
    /// Init for the slave-station setting range record.
    /// </summary>
    internal static qa* chi(qa* h, ST_PARAM_REMOTEIO_SLAVESTATION_SETTING* _Dest, jm* _Al_)
    {
        *(ST_PARAM_REMOTEIO_SLAVESTATION_SETTING**)h = _Dest;
        *(ST_PARAM_REMOTEIO_SLAVESTATION_SETTING**)((byte*)h + 4) = _Dest;
        *(jm**)((byte*)h + 8) = _Al_;
        return h;
    }

    /// <summary>
    /// Zeroes the two 32-bit words at offsets 0 and 4 of h and returns h.
    /// </summary>
    internal static iu* chk(iu* h)
    {
        *(int*)h = 0;
        *(int*)((byte*)h + 4) = 0;
        return h;
    }

    /// <summary>
    /// Stores the iterator pointer _It in the first word of h.
    /// </summary>
    internal static void chm(ge* h, uint* _It)
    {
        *(uint**)h = _It;
    }

    /// <summary>
    /// Zeroes the first two words of h; the tag and _Val1 arguments are not read.
    /// </summary>
    internal static ld* chn(ld* h, _One_then_variadic_args_t __unnamed000, jx* _Val1)
    {
        *(int*)h = 0;
        *(int*)((byte*)h + 4) = 0;
        return h;
    }

    /// <summary>
    /// Linear search that returns a pointer to the first element equal to *_Val, or _Last if no
    /// element matches. For example, on [3, 5, 7] a value of 5 returns a pointer to the 5, and a
    /// value of 9 returns _Last. The value is read once before the loop, and an empty range returns
    /// _First, which equals _Last.
    /// </summary>
    internal static uint* cho(uint* _First, uint* _Last, uint* _Val, cq __unnamed003)
    {
        if (_First != _Last)
        {
            uint _Pval = *_Val;

            while (*_First != _Pval)
            {
                if ((++_First == _Last))
                    break;
            }
        }

        return _First;
    }

    internal static uint** chp(uint** _Arg)
    {
        return (uint**)_Arg;
    }

    /// <summary>
    /// Append for the slave-station range: atg builds a copy of s at the current end, and only then
    /// does end move forward by the 60-byte record size.
    /// </summary>
    internal static void chq(qa* h, ST_PARAM_REMOTEIO_SLAVESTATION_SETTING* s)
    {
        ST_PARAM_REMOTEIO_SLAVESTATION_SETTING** _Mylast = (ST_PARAM_REMOTEIO_SLAVESTATION_SETTING**)((byte*)h + 4);

        atg(*_Mylast, s);

        *_Mylast = (ST_PARAM_REMOTEIO_SLAVESTATION_SETTING*)((byte*)*_Mylast + 60);
    }

    /// <summary>
    /// Copies the procedure records in [_First, _Last) byte for byte and returns the end of the
    /// copy.
    /// </summary>
    internal static ST_PARAM_PROCEDURE* chr(ST_PARAM_PROCEDURE* _First, ST_PARAM_PROCEDURE* _Last, ST_PARAM_PROCEDURE* _Dest)
    {
        uint _Count = (uint)((byte*)_Last - (byte*)_First);

        memmove(_Dest, _First, _Count);
        return (ST_PARAM_PROCEDURE*)((byte*)_Dest + _Count);
    }

    internal static ST_PARAM_PROCEDURE* chs(ST_PARAM_PROCEDURE** _Val)
    {
        return *_Val;
    }

    internal static jy* chu(jy* _Arg)
    {
        return (jy*)_Arg;
    }

    internal static _One_then_variadic_args_t* chv(_One_then_variadic_args_t* _Arg)
    {
        return (_One_then_variadic_args_t*)_Arg;
    }

    internal static void chx(it** _Obj)
    {
    }

    /// <summary>
    /// Byte-wise copy of a uint range; the returned pointer is _Dest advanced by the byte count.
    /// </summary>
    internal static uint* chy(uint* _First, uint* _Last, uint* _Dest)
    {
        uint _Count = (uint)((byte*)_Last - (byte*)_First);

        memmove(_Dest, _First, _Count);
        return (uint*)((byte*)_Dest + _Count);
    }

    internal static uint* chz(uint** _Val)
    {
        return *_Val;
    }

    /// <summary>
    /// Like cfd, but for 4-byte elements: (_Count &gt;&gt; 2) * 4 rounds the byte count down to
    /// whole uints. For example, 12 bytes gives 3 elements and a return of _Dest + 12.
    /// </summary>
    internal static uint* cib(uint* _First, uint* _Last, uint* _Dest, gg* _Al)
    {
        int _Count = (int)((byte*)_Last - (byte*)_First);

        memmove(_Dest, _First, (uint)_Count);
        return (uint*)((byte*)_Dest + (_Count >> 2) * 4);
    }

    internal static uint* cic(uint** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Byte-wise copy of a ushort range, returning the end of the copy.
    /// </summary>
    internal static ushort* cid(ushort* _First, ushort* _Last, ushort* _Dest)
    {
        uint _Count = (uint)((byte*)_Last - (byte*)_First);

        memmove(_Dest, _First, _Count);
        return (ushort*)((byte*)_Dest + _Count);
    }

    internal static ushort* cie(ushort** _Val)
    {
        return *_Val;
    }

    /// <summary>
    /// Append for the PDO mapping range: arp builds a copy of s at end, then end moves forward by
    /// 20 bytes.
    /// </summary>
    internal static void cig(pw* h, ST_PARAM_NETCOMPOSITION_PDOMAPPING* s)
    {
        ST_PARAM_NETCOMPOSITION_PDOMAPPING** _Mylast = (ST_PARAM_NETCOMPOSITION_PDOMAPPING**)((byte*)h + 4);

        arp(*_Mylast, s);

        *_Mylast = (ST_PARAM_NETCOMPOSITION_PDOMAPPING*)((byte*)*_Mylast + 20);
    }

    /// <summary>
    /// Number of 37-byte packet elements between two pointers; for example, a gap of 74 bytes gives
    /// 2.
    /// </summary>
    internal static int cii(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* _First, ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* _Last)
    {
        return (int)(((byte*)_Last - (byte*)_First) / 37);
    }

    /// <summary>
    /// Steps _First forward by _Off 37-byte elements; a negative _Off steps back.
    /// </summary>
    internal static ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* cij(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* _First, int _Off)
    {
        return ((ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT*)((byte*)_First + _Off * 37));
    }

    /// <summary>
    /// Copies each 37-byte element one at a time through ckc and returns the destination end. An
    /// empty range returns _Dest unchanged.
    /// </summary>
    internal static ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* cik(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* _First, ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* _Last, ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* _Dest)
    {
        if (_First != _Last)
        {
            do
            {
                ckc(_Dest, _First);
                _Dest = (ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT*)((byte*)_Dest + 37);
                _First = (ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT*)((byte*)_First + 37);
            }
            while (_First != _Last);
        }

        return _Dest;
    }

    internal static it** cil(it** _Val)
    {
        return (it**)_Val;
    }

    internal static void* cim(it** _It)
    {
        return (void*)_It;
    }

    internal static it** cin(it** _Arg)
    {
        return (it**)_Arg;
    }

    /// <summary>
    /// Reads the int at offset 0 of h and passes it, together with h itself and _Val, to cmf; the
    /// two tag arguments are not read.
    /// </summary>
    internal static it* cio(df* h, fx* _Val, df._Copy_tag __unnamed001, cq __unnamed002)
    {
        int _Pmin = *(int*)h;

        return cmf((jx*)h, _Pmin, _Val);
    }

    /// <summary>
    /// Frees a linked node structure starting at _Rootnode. The walk stops at any node whose byte
    /// at offset 13 is nonzero. For each other node, it recursively frees the nodes reached through
    /// the pointer at offset 8, then moves to the pointer at offset 0 before passing the old node
    /// to cby. Reading the next pointer before cby runs keeps the walk off freed memory, and
    /// looping on the offset-0 link limits recursion to the offset-8 links.
    /// </summary>
    internal static void cip(iu* h, jx* _Al, it* _Rootnode)
    {
        while (*((sbyte*)_Rootnode + 13) == 0)
        {
            cip(h, _Al, *(it**)((byte*)_Rootnode + 8));
            it* _Tmp = _Rootnode;

            _Rootnode = *(it**)_Rootnode;
            cby(_Al, _Tmp);
        }
    }

    internal static ST_PARAM_REMOTEIO_SLAVESTATION_SETTING* ciq(ST_PARAM_REMOTEIO_SLAVESTATION_SETTING* _Arg)
    {
        return (ST_PARAM_REMOTEIO_SLAVESTATION_SETTING*)_Arg;
    }

    /// <summary>
    /// Like chq, but builds the new element with ctp, then advances end by 60 bytes.
    /// </summary>
    internal static void cir(qa* h, ST_PARAM_REMOTEIO_SLAVESTATION_SETTING* s)
    {
        ST_PARAM_REMOTEIO_SLAVESTATION_SETTING** _Mylast = (ST_PARAM_REMOTEIO_SLAVESTATION_SETTING**)((byte*)h + 4);

        ctp(*_Mylast, s);

        *_Mylast = (ST_PARAM_REMOTEIO_SLAVESTATION_SETTING*)((byte*)*_Mylast + 60);
    }

    /// <summary>
    /// Byte-wise copy of an int range, returning the end of the copy.
    /// </summary>
    internal static int* cis(int* _First, int* _Last, int* _Dest)
    {
        uint _Count = (uint)((byte*)_Last - (byte*)_First);

        memmove(_Dest, _First, _Count);
        return (int*)((byte*)_Dest + _Count);
    }

    internal static int* cit(int** _Val)
    {
        return *_Val;
    }

    internal static ST_PARAM_AUTOREFRESH_SETTING_DEVDATA* civ(ST_PARAM_AUTOREFRESH_SETTING_DEVDATA* _Arg)
    {
        return (ST_PARAM_AUTOREFRESH_SETTING_DEVDATA*)_Arg;
    }

    internal static ST_PARAM_SIM_DEV_COMM_PROTOCOL* cix(ST_PARAM_SIM_DEV_COMM_PROTOCOL* _Arg)
    {
        return (ST_PARAM_SIM_DEV_COMM_PROTOCOL*)_Arg;
    }

    /// <summary>
    /// Append for the protocol range: ctq builds the element at end, then end moves forward by 102
    /// bytes.
    /// </summary>
    internal static void ciy(ps* h, ST_PARAM_SIM_DEV_COMM_PROTOCOL* s)
    {
        ST_PARAM_SIM_DEV_COMM_PROTOCOL** _Mylast = (ST_PARAM_SIM_DEV_COMM_PROTOCOL**)((byte*)h + 4);

        ctq(*_Mylast, s);

        *_Mylast = (ST_PARAM_SIM_DEV_COMM_PROTOCOL*)((byte*)*_Mylast + 102);
    }

    internal static ST_PARAM_SIM_DEV_COMM_PACKET* ciz(ST_PARAM_SIM_DEV_COMM_PACKET* _Arg)
    {
        return (ST_PARAM_SIM_DEV_COMM_PACKET*)_Arg;
    }

    /// <summary>
    /// Append for the packet range: ctr builds the element at end, then end moves forward by 37
    /// bytes.
    /// </summary>
    internal static void cja(pr* h, ST_PARAM_SIM_DEV_COMM_PACKET* s)
    {
        ST_PARAM_SIM_DEV_COMM_PACKET** _Mylast = (ST_PARAM_SIM_DEV_COMM_PACKET**)((byte*)h + 4);

        ctr(*_Mylast, s);

        *_Mylast = (ST_PARAM_SIM_DEV_COMM_PACKET*)((byte*)*_Mylast + 37);
    }

    internal static jr* cjb(jr* _Arg)
    {
        return (jr*)_Arg;
    }

    internal static ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* cjd(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* _Arg)
    {
        return (ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT*)_Arg;
    }

    /// <summary>
    /// Append for the packet-element range: cts builds the element at end, then end moves forward
    /// by the 37-byte element size.
    /// </summary>
    internal static void cje(pq* h, ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT* s)
    {
        ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT** _Mylast = (ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT**)((byte*)h + 4);

        cts(*_Mylast, s);

        *_Mylast = (ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT*)((byte*)*_Mylast + 37);
    }

    internal static js* cjf(js* _Arg)
    {
        return (js*)_Arg;
    }

    internal static ST_PARAM_PROCEDURE* cji(ST_PARAM_PROCEDURE* _Arg)
    {
        return (ST_PARAM_PROCEDURE*)_Arg;
    }

    /// <summary>
    /// Byte-wise copy returning the end of the destination block; unlike cer, it takes no fourth
    /// argument.
    /// </summary>
    internal static byte* cjk(byte* _First, byte* _Last, byte* _Dest)
    {
        uint _Count = (uint)((byte*)_Last - (byte*)_First);

        memmove(_Dest, _First, _Count);
        return (byte*)((byte*)_Dest + _Count);
    }

    internal static byte* cjl(byte** _Val)
    {
        return *_Val;
    }

    internal static ka* cjn(ka* _Arg)
    {
        return (ka*)_Arg;
    }

    /// <summary>
    /// Same byte copy as cer; this is the target that ceu forwards to.
    /// </summary>
    internal static byte* cjo(byte* _First, byte* _Last, byte* _Dest, ka* _Al)
    {
        int _Count = (int)((byte*)_Last - (byte*)_First);

        memmove(_Dest, _First, (uint)_Count);
        return (byte*)((byte*)_Dest + _Count);
    }

    internal static gc* cjp(gc* _Arg)
    {
        return (gc*)_Arg;
    }

    /// <summary>
    /// Append for the gc range: crv builds the element at end, then end moves forward by 12 bytes.
    /// </summary>
    internal static void cjq(pn* h, gc* s)
    {
        gc** _Mylast = (gc**)((byte*)h + 4);

        crv(*_Mylast, s);

        *_Mylast = (gc*)((byte*)*_Mylast + 12);
    }

    internal static ST_PARAM_ETHER_REFLESH_RANGE* cjr(ST_PARAM_ETHER_REFLESH_RANGE* _Arg)
    {
        return (ST_PARAM_ETHER_REFLESH_RANGE*)_Arg;
    }

    internal static gf* cjt(gf* _Arg)
    {
        return (gf*)_Arg;
    }

    /// <summary>
    /// Append for the gf range: cru builds the element at end, then end moves forward by 12 bytes.
    /// </summary>
    internal static void cju(pl* h, gf* s)
    {
        gf** _Mylast = (gf**)((byte*)h + 4);

        cru(*_Mylast, s);

        *_Mylast = (gf*)((byte*)*_Mylast + 12);
    }

    internal static ST_PARAM_NETCOMPOSITION_PDOMAPPING* cjw(ST_PARAM_NETCOMPOSITION_PDOMAPPING* _Arg)
    {
        return (ST_PARAM_NETCOMPOSITION_PDOMAPPING*)_Arg;
    }

    /// <summary>
    /// Append for the PDO mapping range that uses crj instead of arp; end still moves forward by 20
    /// bytes.
    /// </summary>
    internal static void cjx(pw* h, ST_PARAM_NETCOMPOSITION_PDOMAPPING* s)
    {
        ST_PARAM_NETCOMPOSITION_PDOMAPPING** _Mylast = (ST_PARAM_NETCOMPOSITION_PDOMAPPING**)((byte*)h + 4);

        crj(*_Mylast, s);

        *_Mylast = (ST_PARAM_NETCOMPOSITION_PDOMAPPING*)((byte*)*_Mylast + 20);
    }

    internal static ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* cjy(ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _Arg)
    {
        return (ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY*)_Arg;
    }

    internal static uint* cka(uint* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Hands the start and end pointers at offsets 0 and 4 of _Right to cmn as a byte range, tagged
    /// as a forward range.
    /// </summary>
    internal static void ckg(fz* h, fz* _Right, cq __unnamed001)
    {
        cmn(h, *(byte**)_Right, *(byte**)((byte*)_Right + 4), new forward_iterator_tag());
    }

    internal static ST_PARAM_REMOTEIO_SLAVESTATION_SETTING* ckh(ST_PARAM_REMOTEIO_SLAVESTATION_SETTING* _Arg)
    {
        return (ST_PARAM_REMOTEIO_SLAVESTATION_SETTING*)_Arg;
    }

    /// <summary>
    /// Builds a slave-station setting at _Ptr from h using atg; the first argument is not read.
    /// </summary>
    internal static void cki(jm* __unnamed000, ST_PARAM_REMOTEIO_SLAVESTATION_SETTING* _Ptr, ST_PARAM_REMOTEIO_SLAVESTATION_SETTING* h)
    {
        atg(_Ptr, h);
    }

    internal static ST_PARAM_PROCEDURE* ckj(ST_PARAM_PROCEDURE* _Arg)
    {
        return (ST_PARAM_PROCEDURE*)_Arg;
    }

    internal static uint* ckl(uint* _Arg)
    {
        return (uint*)_Arg;
    }

    /// <summary>
    /// Copies one uint from h to _Ptr; the first argument is not read.
    /// </summary>
    internal static void ckm(gg* __unnamed000, uint* _Ptr, uint* h)
    {
        *_Ptr = *h;
    }

    /// <summary>
    /// Byte-wise copy of a uint range, returning the end of the copy.
    /// </summary>
    internal static uint* ckn(uint* _First, uint* _Last, uint* _Dest)
    {
        uint _Count = (uint)((byte*)_Last - (byte*)_First);

        memmove(_Dest, _First, _Count);
        return (uint*)((byte*)_Dest + _Count);
    }

    internal static uint* cko(uint** _Val)
    {
        return *_Val;
    }

    internal static ushort* ckq(ushort* _Arg)
    {
        return (ushort*)_Arg;
    }

    /// <summary>
    /// Copies one ushort from h to _Ptr; the first argument is not read.
    /// </summary>
    internal static void ckr(kf* __unnamed000, ushort* _Ptr, ushort* h)
    {
        *_Ptr = *h;
    }

    internal static ST_PARAM_NETCOMPOSITION_PDOMAPPING* cks(ST_PARAM_NETCOMPOSITION_PDOMAPPING* _Arg)
    {
        return (ST_PARAM_NETCOMPOSITION_PDOMAPPING*)_Arg;
    }

    /// <summary>
    /// Builds a PDO mapping at _Ptr from h with arp, the same call that cig uses.
    /// </summary>
    internal static void ckt(kh* __unnamed000, ST_PARAM_NETCOMPOSITION_PDOMAPPING* _Ptr, ST_PARAM_NETCOMPOSITION_PDOMAPPING* h)
    {
        arp(_Ptr, h);
    }

    internal static ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* cku(ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _Arg)
    {
        return (ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY*)_Arg;
    }

    /// <summary>
    /// Moves the stored pointer in place by _Off 37-byte elements, so the caller's iterator itself
    /// changes.
    /// </summary>
    internal static void ckw(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT** _Where, int _Off)
    {
        *_Where = (ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT*)((byte*)(*_Where) + _Off * 37);
    }

    /// <summary>
    /// Same as cio without the tag arguments: the int at offset 0 of h and s are passed to cmf.
    /// </summary>
    internal static it* ckx(df* h, fx* s)
    {
        int _Pmin = *(int*)h;

        return cmf((jx*)h, _Pmin, s);
    }

    internal static ST_PARAM_REMOTEIO_SLAVESTATION_SETTING* cky(ST_PARAM_REMOTEIO_SLAVESTATION_SETTING* _Arg)
    {
        return (ST_PARAM_REMOTEIO_SLAVESTATION_SETTING*)_Arg;
    }

    /// <summary>
    /// Builds a slave-station setting at _Ptr from h with ctp, the same call that cir uses.
    /// </summary>
    internal static void ckz(jm* __unnamed000, ST_PARAM_REMOTEIO_SLAVESTATION_SETTING* _Ptr, ST_PARAM_REMOTEIO_SLAVESTATION_SETTING* h)
    {
        ctp(_Ptr, h);
    }

    /// <summary>
    /// Returns its argument unchanged, like the other single-pointer pass-through helpers here.
    /// </summary>
    internal static ST_PARAM_AUTOREFRESH_SETTING_DEVDATA* cla(ST_PARAM_AUTOREFRESH_SETTING_DEVDATA* _Arg)
    {
        return (ST_PARAM_AUTOREFRESH_SETTING_DEVDATA*)_Arg;
    }
}
