/*
 * Static helpers that build, retype and read raw memory treated as runs of 32-bit slots at byte
 * offsets 0, 4 and 8. The pair builders all work the same way: they write a first value at offset
 * 0 and either a second value at offset 4 or a hand-off of the region from byte 4 to another
 * Module1 helper, then return the pointer they were given so calls can chain. A second family
 * zeroes three consecutive slots, and a third group retypes, passes through or dereferences
 * pointers without touching memory. Two search routines scan character buffers: one for a 16-bit
 * value and one for a substring. Callers own all memory here, and each destination must be large
 * enough for every byte offset the method writes.
 */
using System;
using System.Runtime.InteropServices;
using Mileria.GXW3.Domain.Native.Lang;
using Mileria.GXW3.HardwareInfo.ESProductDB;
using Mileria.GXW3.HardwareInfo.Native;
using Mileria.GXW3.HardwareInfo.Native.ad.__l2;
using Mileria.GXW3.HardwareInfo.UnitCPU.BuildinLib;
using std;

internal partial class Module1
{
    /// <summary>
    /// Like the other one-line casts that follow, this returns the same address under another
    /// pointer type; nothing is read or copied, so the result aliases the argument and shares its
    /// lifetime.
    /// </summary>
    internal static unsafe sw* ear(aen* a)
    {
        return (sw*)a;
    }

    internal static unsafe tx* eas(aeo* a)
    {
        return (tx*)a;
    }

    internal static unsafe adk* eat(aep* a)
    {
        return (adk*)a;
    }

    internal static unsafe adl* eau(aeq* a)
    {
        return (adl*)a;
    }

    internal static unsafe ik* eav(il* a)
    {
        return (ik*)a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool eaw(ph* a, ph* _Right)
    {
        // Only the first 32-bit word of each operand is compared, and any bytes after it are
        // ignored. For example, two objects that both begin with 7 compare equal even if their
        // later bytes differ.
        return *(int*)a == *(int*)_Right;
    }

    internal static unsafe ph* dyp(ph* a, char* _Parg, _Container_base0* _Pstring)
    {
        int* val = (int*)a;
        *val = (int)_Parg;
        return (ph*)val;
    }

    internal static unsafe ady* eax(aer* a)
    {
        return (ady*)a;
    }

    internal static unsafe aea* eay(aes* a)
    {
        return (aea*)a;
    }

    internal static unsafe aei* eaz(aev* a)
    {
        return (aei*)a;
    }

    internal static unsafe gn* eba(gu* a)
    {
        return (gn*)a;
    }

    /// <summary>
    /// ebc and hwn have identical bodies, so either can be used for this retype.
    /// </summary>
    internal static unsafe zp* ebc(aew* a)
    {
        return (zp*)a;
    }

    internal static unsafe zp* hwn(aew* a)
    {
        return (zp*)a;
    }

    internal static unsafe zz* hve(acx* a)
    {
        return (zz*)a;
    }

    internal static unsafe aal* ebd(aex* a)
    {
        return (aal*)a;
    }

    internal static unsafe void ebe(ph* a, ph* _Right)
    {
    }

    internal static unsafe aet* ebf(aey* a)
    {
        return (aet*)a;
    }

    internal static unsafe aeu* ebg(aez* a)
    {
        return (aeu*)a;
    }

    internal static unsafe char* ebh(d.gw* _Array)
    {
        // The result points 42 bytes past the start of _Array, which is 21 chars in. No bounds
        // check is made, so _Array must span at least that far.
        return (char*)((byte*)_Array + 42);
    }

    internal static unsafe void ebj(sbyte** _First, sbyte** _Last)
    {
    }

    internal static unsafe void ebk(char** _First, char** _Last)
    {
    }

    internal static unsafe void ebl(sbyte** _First, sbyte** _Last)
    {
    }

    internal static unsafe void ebm(ushort** _First, ushort** _Last)
    {
    }

    internal static unsafe sbyte* ebp(sbyte** _It)
    {
        // Reads the pointer stored in the iterator slot. _It must not be null.
        return *_It;
    }

    /// <summary>
    /// The int goes to offset 0 before cmv receives the region from byte 4 along with _Val2 retyped
    /// to char*. That region must be sized for whatever cmv writes there.
    /// </summary>
    internal static unsafe qf* ebw(qf* a, int* _Val1, d.mf* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = *_Val1;
        cmv((dx*)((byte*)a + 4), (char*)_Val2);
        return (qf*)ptr;
    }

    /// <summary>
    /// Same steps as ebw. Only the declared type of _Val2 differs, and because it is retyped to
    /// char* the call into cmv is identical.
    /// </summary>
    internal static unsafe qf* ebx(qf* a, int* _Val1, d.mx* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = *_Val1;
        cmv((dx*)((byte*)a + 4), (char*)_Val2);
        return (qf*)ptr;
    }

    internal static unsafe qf* eby(qf* a, int* _Val1, d.mm* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = *_Val1;
        cmv((dx*)((byte*)a + 4), (char*)_Val2);
        return (qf*)ptr;
    }

    internal static unsafe qf* ebz(qf* a, int* _Val1, d.mn* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = *_Val1;
        cmv((dx*)((byte*)a + 4), (char*)_Val2);
        return (qf*)ptr;
    }

    internal static unsafe qf* eca(qf* a, int* _Val1, d.mo* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = *_Val1;
        cmv((dx*)((byte*)a + 4), (char*)_Val2);
        return (qf*)ptr;
    }

    internal static unsafe qf* ecb(qf* a, int* _Val1, d.mh* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = *_Val1;
        cmv((dx*)((byte*)a + 4), (char*)_Val2);
        return (qf*)ptr;
    }

    internal static unsafe qf* ecc(qf* a, int* _Val1, d.mv* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = *_Val1;
        cmv((dx*)((byte*)a + 4), (char*)_Val2);
        return (qf*)ptr;
    }

    /// <summary>
    /// Exactly one byte is copied from the bool into offset 4. Bytes 5 to 7 keep whatever they held
    /// before, so a reader of the second slot should read it as a byte, not an int.
    /// </summary>
    internal static unsafe afd* ece(afd* a, int* _Val1, bool* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = *_Val1;
        *(sbyte*)((byte*)a + 4) = *(sbyte*)_Val2;
        return (afd*)ptr;
    }

    /// <summary>
    /// The DataType is copied by its raw 32 bits. The second slot receives the address of _Val2
    /// itself, not its contents, so the target must outlive this pair.
    /// </summary>
    internal static unsafe afg* ecf(afg* a, DataType* _Val1, d.me* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = *(int*)_Val1;
        int* ptr2 = (int*)((byte*)a + 4);
        *ptr2 = (int)_Val2;
        return (afg*)ptr;
    }

    internal static unsafe afi* ecg(afi* a, int* _Val1, bool* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = *_Val1;
        *(sbyte*)((byte*)a + 4) = *(sbyte*)_Val2;
        return (afi*)ptr;
    }

    /// <summary>
    /// Same layout as ecf: enum bits at offset 0, the address of _Val2 at offset 4.
    /// </summary>
    internal static unsafe afg* ech(afg* a, DataType* _Val1, d.mg* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = *(int*)_Val1;
        int* ptr2 = (int*)((byte*)a + 4);
        *ptr2 = (int)_Val2;
        return (afg*)ptr;
    }

    internal static unsafe afg* eci(afg* a, DataType* _Val1, d.mn* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = *(int*)_Val1;
        int* ptr2 = (int*)((byte*)a + 4);
        *ptr2 = (int)_Val2;
        return (afg*)ptr;
    }

    internal static unsafe afg* ecj(afg* a, DataType* _Val1, d.ml* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = *(int*)_Val1;
        int* ptr2 = (int*)((byte*)a + 4);
        *ptr2 = (int)_Val2;
        return (afg*)ptr;
    }

    internal static unsafe afg* eck(afg* a, DataType* _Val1, d.md* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = *(int*)_Val1;
        int* ptr2 = (int*)((byte*)a + 4);
        *ptr2 = (int)_Val2;
        return (afg*)ptr;
    }

    /// <summary>
    /// Same as ecf. Only the static type of the stored address changes.
    /// </summary>
    internal static unsafe afg* ecl(afg* a, DataType* _Val1, d.ch* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = *(int*)_Val1;
        int* ptr2 = (int*)((byte*)a + 4);
        *ptr2 = (int)_Val2;
        return (afg*)ptr;
    }

    internal static unsafe afg* ecm(afg* a, DataType* _Val1, d.ha* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = *(int*)_Val1;
        int* ptr2 = (int*)((byte*)a + 4);
        *ptr2 = (int)_Val2;
        return (afg*)ptr;
    }

    internal static unsafe afg* ecn(afg* a, DataType* _Val1, d.mu* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = *(int*)_Val1;
        int* ptr2 = (int*)((byte*)a + 4);
        *ptr2 = (int)_Val2;
        return (afg*)ptr;
    }

    internal static unsafe qm* eco(qm* _Arg)
    {
        return _Arg;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ecp(char* _Left, dx* _Right)
    {
        // The operands reach euj in swapped order, right first then left, and the result is
        // marshalled as a one-byte bool.
        return euj(_Right, _Left);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ecp(dx* _Left, dx* _Right)
    {
        // Unlike the char* overload, this keeps the operand order when calling euj.
        return euj(_Left, _Right);
    }

    internal static unsafe qt* ecw(qt* a, int* _Val1, stBuildinInstructionData* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = *_Val1;
        // csl receives the region from byte 4 as the destination and _Val2 as the source. ehn
        // makes the same call on a bare pointer.
        csl((stBuildinInstructionData*)((byte*)a + 4), _Val2);
        return (qt*)ptr;
    }

    internal static unsafe afn* ecx(afn* a, MonitorStatusDevice* _Val1, d.mg* _Val2)
    {
        // Stores the device value's raw 32 bits, then the address of _Val2. ecy later reads these
        // two slots back.
        int* ptr = (int*)a;
        *ptr = *(int*)_Val1;
        int* ptr2 = (int*)((byte*)a + 4);
        *ptr2 = (int)_Val2;
        return (afn*)ptr;
    }

    internal static unsafe qz* ecy(qz* a, afn* _Right)
    {
        // The first slot is copied from _Right as is. cmv is then handed the 32-bit value stored
        // at _Right + 4, which is the address ecx or ecz put there, rather than a pointer to that
        // slot.
        int* ptr = (int*)a;
        *ptr = *(int*)_Right;
        cmv((dx*)((byte*)a + 4), *(int*)((byte*)_Right + 4));
        return (qz*)ptr;
    }

    internal static unsafe afn* ecz(afn* a, MonitorStatusDevice* _Val1, d.ml* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = *(int*)_Val1;
        int* ptr2 = (int*)((byte*)a + 4);
        *ptr2 = (int)_Val2;
        return (afn*)ptr;
    }

    internal static unsafe us* eda(us* a, int* _Val1, int* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = *_Val1;
        *(int*)((byte*)a + 4) = *_Val2;
        return (us*)ptr;
    }

    /// <summary>
    /// This is a linear scan over [_First, _Last) that returns the first element equal to *_Val, or
    /// _Last if there is none. On an empty range _First is returned and *_Val is never read. For
    /// example, over {5, 7, 9} searching 7 gives _First + 1, and searching 4 gives _Last.
    /// </summary>
    internal static unsafe ushort* ede(ushort* _First, ushort* _Last, ushort* _Val)
    {
        ushort* ptr = _First;
        if (_First != _Last)
        {
            ushort num = *_Val;
            // The end check comes after the increment, so no element at or past _Last is ever
            // read.
            while (*ptr != num)
            {
                ptr++;
                if (ptr == _Last)
                {
                    break;
                }
            }
        }
        return ptr;
    }

    internal static unsafe ushort* edf(ushort** _It)
    {
        return *_It;
    }

    internal static unsafe ushort* edg(ushort** _It)
    {
        return *_It;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool edh(char* _Left, dx* _Right)
    {
        // This returns the negation of ecp(char*, dx*), with the same swapped order into euj.
        return !euj(_Right, _Left);
    }

    internal static unsafe ul* edi(ul* a, byte* _Val1, byte* _Val2)
    {
        // Only bytes 0 and 1 are written. Bytes 2 and 3 of the destination keep their previous
        // contents.
        int* ptr = (int*)a;
        *(byte*)ptr = *_Val1;
        *((byte*)ptr + 1) = *_Val2;
        return (ul*)ptr;
    }

    internal static unsafe afo* edj(afo* a, d.cg* _Val1, char** _Val2)
    {
        // Offset 0 receives the address of _Val1. Offset 4 receives the first four bytes of the
        // pointer variable that _Val2 points to.
        int* ptr = (int*)a;
        *ptr = (int)_Val1;
        *(int*)((byte*)a + 4) = *(int*)_Val2;
        return (afo*)ptr;
    }

    internal static unsafe afo* edk(afo* a, d.bp* _Val1, char** _Val2)
    {
        int* ptr = (int*)a;
        *ptr = (int)_Val1;
        *(int*)((byte*)a + 4) = *(int*)_Val2;
        return (afo*)ptr;
    }

    /// <summary>
    /// Same layout as edj. Only the static type of the first address differs.
    /// </summary>
    internal static unsafe afo* edl(afo* a, d.mn* _Val1, char** _Val2)
    {
        int* ptr = (int*)a;
        *ptr = (int)_Val1;
        *(int*)((byte*)a + 4) = *(int*)_Val2;
        return (afo*)ptr;
    }

    internal static unsafe afo* edm(afo* a, d.me* _Val1, char** _Val2)
    {
        int* ptr = (int*)a;
        *ptr = (int)_Val1;
        *(int*)((byte*)a + 4) = *(int*)_Val2;
        return (afo*)ptr;
    }

    internal static unsafe afo* edn(afo* a, d.mg* _Val1, char** _Val2)
    {
        int* ptr = (int*)a;
        *ptr = (int)_Val1;
        *(int*)((byte*)a + 4) = *(int*)_Val2;
        return (afo*)ptr;
    }

    internal static unsafe afo* edo(afo* a, d.ml* _Val1, char** _Val2)
    {
        int* ptr = (int*)a;
        *ptr = (int)_Val1;
        *(int*)((byte*)a + 4) = *(int*)_Val2;
        return (afo*)ptr;
    }

    internal static unsafe afo* edp(afo* a, d.md* _Val1, char** _Val2)
    {
        int* ptr = (int*)a;
        *ptr = (int)_Val1;
        *(int*)((byte*)a + 4) = *(int*)_Val2;
        return (afo*)ptr;
    }

    internal static unsafe afq* edq(afq* a, d.cg* _Val1, int* _Val2)
    {
        // Offset 0 receives the address of _Val1 and offset 4 receives the int value at _Val2.
        int* ptr = (int*)a;
        *ptr = (int)_Val1;
        *(int*)((byte*)a + 4) = *_Val2;
        return (afq*)ptr;
    }

    internal static unsafe afq* edr(afq* a, d.bp* _Val1, int* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = (int)_Val1;
        *(int*)((byte*)a + 4) = *_Val2;
        return (afq*)ptr;
    }

    internal static unsafe afq* eds(afq* a, d.mn* _Val1, int* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = (int)_Val1;
        *(int*)((byte*)a + 4) = *_Val2;
        return (afq*)ptr;
    }

    internal static unsafe afq* edt(afq* a, d.me* _Val1, int* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = (int)_Val1;
        *(int*)((byte*)a + 4) = *_Val2;
        return (afq*)ptr;
    }

    internal static unsafe afq* edu(afq* a, d.mg* _Val1, int* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = (int)_Val1;
        *(int*)((byte*)a + 4) = *_Val2;
        return (afq*)ptr;
    }

    internal static unsafe afq* edv(afq* a, d.ml* _Val1, int* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = (int)_Val1;
        *(int*)((byte*)a + 4) = *_Val2;
        return (afq*)ptr;
    }

    internal static unsafe afq* edw(afq* a, d.md* _Val1, int* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = (int)_Val1;
        *(int*)((byte*)a + 4) = *_Val2;
        return (afq*)ptr;
    }

    internal static unsafe ue* edy(ue* a, int* _Val1, int* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = *_Val1;
        *(sbyte*)((byte*)a + 4) = (sbyte)(*_Val2);
        return (ue*)ptr;
    }

    internal static unsafe ProfileEnumDef* hws(ProfileEnumDef* a, ProfileEnumDef* A_0)
    {
        // The first word is duplicated directly. Everything from byte 4 is left to hmg, with the
        // destination passed first and the source second.
        int* ptr = (int*)a;
        int* ptr2 = (int*)A_0;
        *ptr = *ptr2;
        hmg((rh*)((byte*)a + 4), (rh*)((byte*)A_0 + 4));
        return (ProfileEnumDef*)ptr;
    }

    internal static unsafe DbIdTable* eec(nv* _It)
    {
        // Reads the pointer stored at the start of the iterator. eed has the same body.
        return *(DbIdTable**)_It;
    }

    internal static unsafe DbIdTable* eed(nv* _It)
    {
        return *(DbIdTable**)_It;
    }

    internal static unsafe ob* eem(oc* _It)
    {
        return *(ob**)_It;
    }

    /// <summary>
    /// This stores both ints unchanged, and ejo hands the result back as is.
    /// </summary>
    internal static unsafe tq* een(tq* a, int* _Val1, int* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = *_Val1;
        *(int*)((byte*)a + 4) = *_Val2;
        return (tq*)ptr;
    }

    /// <summary>
    /// Each int is narrowed to 16 bits and the two are packed into 4 bytes. For example, 70000 is
    /// stored as 4464 (70000 - 65536).
    /// </summary>
    internal static unsafe tn* eer(tn* a, int* _Val1, int* _Val2)
    {
        int* ptr = (int*)a;
        *(short*)ptr = (short)(*_Val1);
        *((short*)ptr + 1) = (short)(*_Val2);
        return (tn*)ptr;
    }

    internal static unsafe dx* eeu(oo* _It)
    {
        // Dereferences the iterator slot to reach the dx it points at. eev is identical.
        return *(dx**)_It;
    }

    internal static unsafe dx* eev(oo* _It)
    {
        return *(dx**)_It;
    }

    internal static unsafe sa* eew(sa* a, int* _Val1, d.ch* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = *_Val1;
        cmv((dx*)((byte*)a + 4), (char*)_Val2);
        return (sa*)ptr;
    }

    /// <summary>
    /// The uint's bit pattern is copied without conversion, so 0xFFFFFFFF reads back as -1 through
    /// the int slot. eez and efc apply the same rule to their uint argument.
    /// </summary>
    internal static unsafe tb* eex(tb* a, uint* _Val1, int* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = *(int*)_Val1;
        *(int*)((byte*)a + 4) = *_Val2;
        return (tb*)ptr;
    }

    internal static unsafe tb* eey(tb* a, int* _Val1, int* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = *_Val1;
        *(int*)((byte*)a + 4) = *_Val2;
        return (tb*)ptr;
    }

    internal static unsafe tb* eez(tb* a, int* _Val1, uint* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = *_Val1;
        *(int*)((byte*)a + 4) = *(int*)_Val2;
        return (tb*)ptr;
    }

    internal static unsafe tb* efb(tb* a, int* _Val1, int* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = *_Val1;
        *(int*)((byte*)a + 4) = *_Val2;
        return (tb*)ptr;
    }

    internal static unsafe tb* efc(tb* a, uint* _Val1, int* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = *(int*)_Val1;
        *(int*)((byte*)a + 4) = *_Val2;
        return (tb*)ptr;
    }

    internal static unsafe int* efe(ov* _It)
    {
        // Returns the int pointer stored in the iterator. eff is identical.
        return *(int**)_It;
    }

    internal static unsafe int* eff(ov* _It)
    {
        return *(int**)_It;
    }

    internal static unsafe dx* efh(ow* _It)
    {
        return *(dx**)_It;
    }

    internal static unsafe dx* efi(ow* _It)
    {
        return *(dx**)_It;
    }

    internal static unsafe ss* efl(ss* a, int* _Val1, int* _Val2)
    {
        int* ptr = (int*)a;
        *ptr = *_Val1;
        *(int*)((byte*)a + 4) = *_Val2;
        return (ss*)ptr;
    }

    internal static unsafe pm* efn(pm* a, pa* _It)
    {
        // The arguments reach hqs in reverse order, iterator first, and a is returned so the
        // caller can use the filled object directly. efo behaves the same way.
        hqs(_It, a);
        return a;
    }

    internal static unsafe pm* efo(pm* a, pa* _It)
    {
        hqs(_It, a);
        return a;
    }

    internal static unsafe pc* efp(pc* a, int* _Val1, char** _Val2)
    {
        int* ptr = (int*)a;
        *ptr = *_Val1;
        // cmv is given the first four bytes of the char* stored at _Val2 as a value, not the
        // address of that variable.
        cmv((dx*)((byte*)a + 4), *(int*)_Val2);
        return (pc*)ptr;
    }

    /// <summary>
    /// The order is crossed: c lands at offset 0 and b at offset 4. For example, b = 1 and c = 2
    /// give {2, 1}.
    /// </summary>
    internal static unsafe aft* efq(aft* a, int* b, int* c)
    {
        int* ptr = (int*)a;
        *ptr = *c;
        *(int*)((byte*)a + 4) = *b;
        return (aft*)ptr;
    }

    internal static unsafe sl* efr(sl* a, aft* _Right)
    {
        *((byte*)a + 1) = (byte)(*(int*)((byte*)_Right + 4));
        *(byte*)a = (byte)(*(int*)_Right);
        return a;
    }

    internal static unsafe byte* efs(sl* _Tuple)
    {
        // This returns the address of byte 1. After efq then efr it holds the low byte of b.
        return (byte*)((IntPtr)_Tuple + 1);
    }

    internal static unsafe byte* eft(sl* _Tuple)
    {
        // This returns the address of byte 0, which holds the low byte of c in the efq then efr
        // sequence.
        return (byte*)_Tuple;
    }

    internal static unsafe dx* efv(dx* _Arg)
    {
        return _Arg;
    }

    internal static unsafe afv* efw(afv* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Zeroes bytes 0 to 11 as three 32-bit words, and returns a. egc, egf, egh, egi, egp, ehf,
    /// ehq, ehs, eid, eik, ein, eip and eiw have this same body.
    /// </summary>
    internal static unsafe aen* efx(aen* a, _One_then_variadic_args_t __unnamed000, sw* _Val1)
    {
        int* ptr = (int*)a;
        int* value = ptr;
        *value = 0;
        int* value2 = (int*)((byte*)ptr + 4);
        *value2 = 0;
        int* value3 = (int*)((byte*)ptr + 8);
        *value3 = 0;
        return (aen*)ptr;
    }

    internal static unsafe aah* efz(aah* _Arg)
    {
        return _Arg;
    }

    internal static unsafe rt* ega(rt** _Val, void** _New_val)
    {
        // The old pointer is read before the slot is overwritten. Reversing these two steps would
        // return the new value instead. Only the first four bytes of *_New_val are copied.
        rt* result = *_Val;
        *(int*)_Val = *(int*)_New_val;
        return result;
    }

    /// <summary>
    /// Three words are copied in order from b, c and e to offsets 0, 4 and 8, the same 12-byte
    /// layout that egc zeroes.
    /// </summary>
    internal static unsafe adc* egb(adc* a, _One_then_variadic_args_t __unnamed000, aah* _Val1, rt** b, rt** c, rt** e)
    {
        int* ptr = (int*)a;
        *ptr = *(int*)b;
        *(int*)((byte*)a + 4) = *(int*)c;
        int* ptr2 = (int*)((byte*)a + 8);
        *ptr2 = *(int*)e;
        return (adc*)ptr;
    }

    internal static unsafe adc* egc(adc* a, _One_then_variadic_args_t __unnamed000, aah* _Val1)
    {
        int* ptr = (int*)a;
        int* value = ptr;
        *value = 0;
        int* value2 = (int*)((byte*)ptr + 4);
        *value2 = 0;
        int* value3 = (int*)((byte*)ptr + 8);
        *value3 = 0;
        return (adc*)ptr;
    }

    internal static unsafe rt* egd(rx* a, rt* _First, rt* _Last, rt* _Dest)
    {
        // Forwards the range and destination to fct, with a retyped to aah* as the last argument,
        // and returns fct's result unchanged.
        return fct(_First, _Last, _Dest, (aah*)a);
    }

    internal static unsafe afw* ege(afw* _Val)
    {
        return _Val;
    }

    internal static unsafe aeo* egf(aeo* a, _One_then_variadic_args_t __unnamed000, tx* _Val1)
    {
        int* ptr = (int*)a;
        int* value = ptr;
        *value = 0;
        int* value2 = (int*)((byte*)ptr + 4);
        *value2 = 0;
        int* value3 = (int*)((byte*)ptr + 8);
        *value3 = 0;
        return (aeo*)ptr;
    }

    internal static unsafe aep* egh(aep* a, _Zero_then_variadic_args_t A_0)
    {
        int* ptr = (int*)a;
        int* value = ptr;
        *value = 0;
        int* value2 = (int*)((byte*)ptr + 4);
        *value2 = 0;
        int* value3 = (int*)((byte*)ptr + 8);
        *value3 = 0;
        return (aep*)ptr;
    }

    internal static unsafe aeq* egi(aeq* a, _Zero_then_variadic_args_t A_0)
    {
        int* ptr = (int*)a;
        int* value = ptr;
        *value = 0;
        int* value2 = (int*)((byte*)ptr + 4);
        *value2 = 0;
        int* value3 = (int*)((byte*)ptr + 8);
        *value3 = 0;
        return (aeq*)ptr;
    }

    internal static unsafe rh* egj(rh* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ul* egk(ul* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ul* egl(ul* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ul* egm(ul* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe il* egp(il* a, _Zero_then_variadic_args_t A_0)
    {
        int* ptr = (int*)a;
        int* value = ptr;
        *value = 0;
        int* value2 = (int*)((byte*)ptr + 4);
        *value2 = 0;
        int* value3 = (int*)((byte*)ptr + 8);
        *value3 = 0;
        return (il*)ptr;
    }

    internal static unsafe us* egq(us* _Arg)
    {
        return _Arg;
    }

    internal static unsafe us* egr(us* _Arg)
    {
        return _Arg;
    }

    internal static unsafe us* egs(us* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe qz* egv(qz* _Arg)
    {
        return _Arg;
    }

    internal static unsafe stBuildinInstructionIdName* egx(stBuildinInstructionIdName* _Arg)
    {
        return _Arg;
    }

    internal static unsafe stBuildinInstructionIdName* egy(stBuildinInstructionIdName* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void egz(abn* __unnamed000, stBuildinInstructionIdName* _Ptr, stBuildinInstructionIdName* a)
    {
        // Passes _Ptr then a to csn.
        csn(_Ptr, a);
    }

    internal static unsafe agb* ehb(agb* _Val)
    {
        return _Val;
    }

    internal static unsafe abo* ehc(abo* _Arg)
    {
        return _Arg;
    }

    internal static unsafe int* ehd(int** _Val, void** _New_val)
    {
        // This is the same exchange as ega: read the old pointer first, then overwrite four bytes
        // from *_New_val.
        int* result = *_Val;
        *(int*)_Val = *(int*)_New_val;
        return result;
    }

    internal static unsafe adv* ehe(adv* a, _One_then_variadic_args_t __unnamed000, abo* _Val1, int** b, int** c, int** e)
    {
        // Same three-slot copy as egb, from b, c and e to offsets 0, 4 and 8.
        int* ptr = (int*)a;
        *ptr = *(int*)b;
        *(int*)((byte*)a + 4) = *(int*)c;
        int* ptr2 = (int*)((byte*)a + 8);
        *ptr2 = *(int*)e;
        return (adv*)ptr;
    }

    internal static unsafe adv* ehf(adv* a, _One_then_variadic_args_t __unnamed000, abo* _Val1)
    {
        int* ptr = (int*)a;
        int* value = ptr;
        *value = 0;
        int* value2 = (int*)((byte*)ptr + 4);
        *value2 = 0;
        int* value3 = (int*)((byte*)ptr + 8);
        *value3 = 0;
        return (adv*)ptr;
    }

    internal static unsafe int* ehg(qv* a, int* _First, int* _Last, int* _Dest)
    {
        // Forwards to fdi, passing a as abo*, and returns its result.
        return fdi(_First, _Last, _Dest, (abo*)a);
    }

    internal static unsafe stBuildinClassData* ehh(stBuildinClassData* _Arg)
    {
        return _Arg;
    }

    internal static unsafe stBuildinClassData* ehi(stBuildinClassData* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void ehj(abq* __unnamed000, stBuildinClassData* _Ptr, stBuildinClassData* a)
    {
        // Passes _Ptr then a to csm, mirroring how egz uses csn.
        csm(_Ptr, a);
    }

    internal static unsafe stBuildinInstructionData* ehl(stBuildinInstructionData* _Arg)
    {
        return _Arg;
    }

    internal static unsafe stBuildinInstructionData* ehm(stBuildinInstructionData* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void ehn(abr* __unnamed000, stBuildinInstructionData* _Ptr, stBuildinInstructionData* a)
    {
        // The same csl call that ecw makes on the region at offset 4, here applied to a whole
        // object.
        csl(_Ptr, a);
    }

    internal static unsafe age* ehp(age* _Val)
    {
        return _Val;
    }

    internal static unsafe aer* ehq(aer* a, _Zero_then_variadic_args_t A_0)
    {
        int* ptr = (int*)a;
        int* value = ptr;
        *value = 0;
        int* value2 = (int*)((byte*)ptr + 4);
        *value2 = 0;
        int* value3 = (int*)((byte*)ptr + 8);
        *value3 = 0;
        return (aer*)ptr;
    }

    internal static unsafe agf* ehr(agf* _Val)
    {
        return _Val;
    }

    internal static unsafe aes* ehs(aes* a, _Zero_then_variadic_args_t A_0)
    {
        int* ptr = (int*)a;
        int* value = ptr;
        *value = 0;
        int* value2 = (int*)((byte*)ptr + 4);
        *value2 = 0;
        int* value3 = (int*)((byte*)ptr + 8);
        *value3 = 0;
        return (aes*)ptr;
    }

    internal static unsafe abz* ehu(abz* _It)
    {
        return _It;
    }

    internal static unsafe acc* ehw(acc* _It)
    {
        return _It;
    }

    internal static unsafe aef* ehx(aef* _Val)
    {
        return _Val;
    }

    internal static unsafe _STESSTDBDEVICERECORDDUMWRAP* ehy(_STESSTDBDEVICERECORDDUMWRAP* _Arg)
    {
        return _Arg;
    }

    internal static unsafe _STESSTDBDEVICERECORDDUMWRAP* ehz(_STESSTDBDEVICERECORDDUMWRAP* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe qm* eic(qm* _Val)
    {
        return _Val;
    }

    internal static unsafe aee* eid(aee* a, _Zero_then_variadic_args_t A_0)
    {
        int* ptr = (int*)a;
        int* value = ptr;
        *value = 0;
        int* value2 = (int*)((byte*)ptr + 4);
        *value2 = 0;
        int* value3 = (int*)((byte*)ptr + 8);
        *value3 = 0;
        return (aee*)ptr;
    }

    internal static unsafe agh* eie(agh* _Val)
    {
        return _Val;
    }

    internal static unsafe agh* eif(agh* _Val)
    {
        return _Val;
    }

    internal static unsafe dx* eig(dx* _Arg)
    {
        return _Arg;
    }

    internal static unsafe dx* eih(dx* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe aeg* eik(aeg* a, _One_then_variadic_args_t __unnamed000, vn* _Val1)
    {
        int* ptr = (int*)a;
        int* value = ptr;
        *value = 0;
        int* value2 = (int*)((byte*)ptr + 4);
        *value2 = 0;
        int* value3 = (int*)((byte*)ptr + 8);
        *value3 = 0;
        return (aeg*)ptr;
    }

    internal static unsafe aeg* ein(aeg* a, _Zero_then_variadic_args_t A_0)
    {
        int* ptr = (int*)a;
        int* value = ptr;
        *value = 0;
        int* value2 = (int*)((byte*)ptr + 4);
        *value2 = 0;
        int* value3 = (int*)((byte*)ptr + 8);
        *value3 = 0;
        return (aeg*)ptr;
    }

    internal static unsafe agj* eio(agj* _Val)
    {
        return _Val;
    }

    internal static unsafe aev* eip(aev* a, _Zero_then_variadic_args_t A_0)
    {
        int* ptr = (int*)a;
        int* value = ptr;
        *value = 0;
        int* value2 = (int*)((byte*)ptr + 4);
        *value2 = 0;
        int* value3 = (int*)((byte*)ptr + 8);
        *value3 = 0;
        return (aev*)ptr;
    }

    internal static unsafe char* eis(char** _It)
    {
        return *_It;
    }

    internal static unsafe hi* eiv(hi* _Val)
    {
        return _Val;
    }

    internal static unsafe gu* eiw(gu* a, _Zero_then_variadic_args_t A_0)
    {
        int* ptr = (int*)a;
        int* value = ptr;
        *value = 0;
        int* value2 = (int*)((byte*)ptr + 4);
        *value2 = 0;
        int* value3 = (int*)((byte*)ptr + 8);
        *value3 = 0;
        return (gu*)ptr;
    }

    /// <summary>
    /// Finds the first position at or after _Start_at where the needle occurs in full, returning
    /// its index or uint.MaxValue when there is no match. For example, with haystack "abcabc" (size
    /// 6), needle "ca" (size 2) and start 0, the result is 2. With start 3 the result is
    /// uint.MaxValue, because only indices 3 and 4 are tried and neither holds 'c'.
    /// </summary>
    internal static unsafe uint eix(char* _Haystack, uint _Hay_size, uint _Start_at, char* _Needle, uint _Needle_size)
    {
        if (_Needle_size <= _Hay_size)
        {
            // Because the guard above ensures _Needle_size <= _Hay_size, this unsigned subtraction
            // cannot wrap. num is the last index where a full match still fits, which is 4 in the
            // example.
            uint num = _Hay_size - _Needle_size;
            if (_Start_at <= num)
            {
                // An empty needle matches at _Start_at itself, but only when the start passes the
                // check above.
                if (_Needle_size == 0)
                {
                    return _Start_at;
                }
                // end is exclusive, so a candidate never begins where the needle would run past
                // the haystack.
                char* end = _Haystack + num + 1;
                char first = *_Needle;
                for (char* candidate = _Haystack + _Start_at; candidate < end; candidate++)
                {
                    if (*candidate != first)
                    {
                        continue;
                    }
                    // Counting starts at 1 because the first character was already compared.
                    uint matched = 1;
                    // The length test comes first, so candidate[matched] is only read while
                    // matched is still inside the needle.
                    while (matched < _Needle_size && candidate[matched] == _Needle[matched])
                    {
                        matched++;
                    }
                    if (matched == _Needle_size)
                    {
                        return (uint)(candidate - _Haystack);
                    }
                }
                return uint.MaxValue;
            }
        }
        return uint.MaxValue;
    }

    internal static unsafe dx* eiy(dx* _Val)
    {
        return _Val;
    }

    internal static unsafe dx* eiz(dx* _Val)
    {
        return _Val;
    }

    internal static unsafe gd* eja(gd* _Arg)
    {
        return _Arg;
    }

    internal static unsafe qg* ejd(qg* _Val)
    {
        return _Val;
    }

    internal static unsafe oh* eje(oh* _Val)
    {
        return _Val;
    }

    internal static unsafe oh* ejf(oh* _Val)
    {
        return _Val;
    }

    internal static unsafe ng* ejg(ng* _Val)
    {
        return _Val;
    }

    internal static unsafe np* ejh(np* _Val)
    {
        return _Val;
    }

    internal static unsafe nr* eji(nr* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Returns unchanged the ue that edy fills.
    /// </summary>
    internal static unsafe ue* ejj(ue* _Val)
    {
        return _Val;
    }

    internal static unsafe nu* ejk(nu* _Val)
    {
        return _Val;
    }

    internal static unsafe nx* ejl(nx* _Val)
    {
        return _Val;
    }

    internal static unsafe nz* ejm(nz* _Val)
    {
        return _Val;
    }

    internal static unsafe oe* ejn(oe* _Val)
    {
        return _Val;
    }

    internal static unsafe tq* ejo(tq* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Returns unchanged the tn that eer packs with two 16-bit values.
    /// </summary>
    internal static unsafe tn* ejp(tn* _Val)
    {
        return _Val;
    }

    internal static unsafe om* ejq(om* _Val)
    {
        return _Val;
    }

    internal static unsafe te* ejr(te* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Returns unchanged the ss whose two ints efl writes.
    /// </summary>
    internal static unsafe ss* ejs(ss* _Val)
    {
        return _Val;
    }
}
