/*
 * Gathers low-level helpers for native-style objects that are laid out in 4-byte slots, along with
 * a long run of static field initializers. The pointer helpers do one of a few things: return
 * their argument, zero the leading words of an object, copy a single word between slots, move a
 * three-word object by copying and then clearing its source, or free a block of fixed byte size
 * through sized delete. The file repeats one block many times: a placement new that hands back the
 * caller's address, a bounds-checked copy built on memmove, and then parameterless methods that
 * each call one function and store its result in a static field. Several fields draw on the same
 * functions, such as arcp and assu, and each field makes its own call to them. A few methods
 * register a function with _atexit_m instead of filling a field.
 */
using Mileria.GXW3.Entity.Native.Base.ProjectInfo;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Returns the pointer it receives without reading or checking it, so a null argument comes
    /// back as null.
    /// </summary>
    internal unsafe static std.hes* caqn(std.hes* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Clears the first eight bytes of self with two 4-byte writes and returns self. The tag
    /// parameter only selects this overload and is never read. Bytes past offset 8 keep their
    /// previous values.
    /// </summary>
    internal unsafe static std.hez* caqo(std.hez* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Same pass-through as caqn, for a Project.COLUMNID_LIST pointer.
    /// </summary>
    internal unsafe static Project.COLUMNID_LIST* caqp(Project.COLUMNID_LIST* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same two-word zeroing as caqo, applied to std.hfa.
    /// </summary>
    internal unsafe static std.hfa* caqr(std.hfa* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal unsafe static std.ewa* caqs(std.ewa* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// caqt and caqu have identical bodies, and each returns _Val unchanged.
    /// </summary>
    internal unsafe static std.ewd* caqt(std.ewd* _Val)
    {
        return _Val;
    }

    internal unsafe static std.ewd* caqu(std.ewd* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Copies only the first 4-byte word at source into _Obj, so the stored pointer value moves as
    /// 32 bits. source is left as it was, which makes this a copy rather than a move.
    /// </summary>
    internal unsafe static void caqv(std.her** _Obj, std.her** source)
    {
        *(int*)_Obj = *(int*)source;
    }

    /// <summary>
    /// Frees _Ptr through sized delete with a fixed size of 12 and never reads the allocator
    /// argument _Al. cara, cars, carx and cark use the same size, so any block released through
    /// them has to match a 12-byte allocation for sized delete.
    /// </summary>
    internal unsafe static void caqx(std.hew* _Al, std.her* _Ptr)
    {
        uint size = 12;
        delete((void*)_Ptr, size);
    }

    /// <summary>
    /// Same single-word copy as caqv, for std.hey pointer slots.
    /// </summary>
    internal unsafe static void caqy(std.hey** _Obj, std.hey** source)
    {
        *(int*)_Obj = *(int*)source;
    }

    /// <summary>
    /// Same 12-byte release as caqx, for std.hey. _Al is ignored.
    /// </summary>
    internal unsafe static void cara(std.hex* _Al, std.hey* _Ptr)
    {
        uint size = 12;
        delete((void*)_Ptr, size);
    }

    /// <summary>
    /// Reinterprets self as std.hfr and passes it to cark, so the release goes through the address
    /// stored at offset 4 of the same object.
    /// </summary>
    internal unsafe static void carc(std.hfb* self)
    {
        cark((std.hfr*)self);
    }

    /// <summary>
    /// Zeroes the two leading 4-byte words of self, as caqo does, but this overload takes no tag
    /// parameter.
    /// </summary>
    internal unsafe static std.hes* card(std.hes* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    internal unsafe static std.hew* carf(std.hew* self)
    {
        return self;
    }

    /// <summary>
    /// Same two-word zeroing as card, applied to std.hfp.
    /// </summary>
    internal unsafe static std.hfp* carg(std.hfp* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Returns a fixed constant and never reads allocator. carl returns the same constant for
    /// std.hex, so both allocator types report one value.
    /// </summary>
    internal unsafe static uint carh(std.hem* allocator)
    {
        return 357913941;
    }

    internal unsafe static std.hex* carj(std.hex* self)
    {
        return self;
    }

    /// <summary>
    /// Reads the 4-byte slot at offset 4 as an address and frees it as a 12-byte block. When the
    /// slot holds zero the delete is skipped, so an object just set up by casd frees nothing here.
    /// The slot keeps its value after the delete.
    /// </summary>
    internal unsafe static void cark(std.hfr* self)
    {
        uint p = (uint)*(int*)((byte*)self + 4);
        if (p != 0)
        {
            uint size = 12;
            delete((void*)p, size);
        }
    }

    /// <summary>
    /// Reinterprets a std.hem pointer as std.hex without adjusting the address. chxt does the same
    /// for std.hfa.
    /// </summary>
    internal unsafe static std.hex* chxs(std.hem* self)
    {
        return (std.hex*)self;
    }

    internal unsafe static uint carl(std.hex* allocator)
    {
        return 357913941;
    }

    internal unsafe static std.hex* chxt(std.hfa* self)
    {
        return (std.hex*)self;
    }

    internal unsafe static Project.COLUMNID_LIST* carn(Project.COLUMNID_LIST* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.her** carp(std.her** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Returns the same address typed as void*, dropping the pointer-to-pointer type. carv does the
    /// same for std.hey slots.
    /// </summary>
    internal unsafe static void* carq(std.her** _It)
    {
        return _It;
    }

    internal unsafe static std.her** carr(std.her** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Duplicate of caqx: a 12-byte sized delete that does not consult _Al.
    /// </summary>
    internal unsafe static void cars(std.hew* _Al, std.her* _Ptr)
    {
        uint size = 12;
        delete((void*)_Ptr, size);
    }

    internal unsafe static void cart(std.her** _Obj)
    {
    }

    internal unsafe static std.hey** caru(std.hey** _Val)
    {
        return _Val;
    }

    internal unsafe static void* carv(std.hey** _It)
    {
        return _It;
    }

    internal unsafe static std.hey** carw(std.hey** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Duplicate of cara for std.hey, with the same fixed size of 12.
    /// </summary>
    internal unsafe static void carx(std.hex* _Al, std.hey* _Ptr)
    {
        uint size = 12;
        delete((void*)_Ptr, size);
    }

    internal unsafe static void cary(std.hey** _Obj)
    {
    }

    /// <summary>
    /// Same one-word copy as caqy. source keeps its value.
    /// </summary>
    internal unsafe static void carz(std.hey** _Obj, std.hey** source)
    {
        *(int*)_Obj = *(int*)source;
    }

    internal unsafe static Project.COLUMNID_LIST* casa(Project.COLUMNID_LIST* _Val)
    {
        return _Val;
    }

    internal unsafe static void casb(std.hex* allocator, Project.COLUMNID_LIST* _Ptr)
    {
    }

    /// <summary>
    /// Works on the layout casd sets up: the allocator address in the word at offset 0 and an owned
    /// block address at offset 4. The slot at offset 4 is cleared before caqk runs, so during that
    /// call it reads as zero and cark would skip it. The result of caqk(first, 1) is then stored in
    /// the same slot.
    /// </summary>
    internal unsafe static void casc(std.hfr* self)
    {
        *(int*)((byte*)self + 4) = 0;
        int first = *(int*)self;
        *(int*)((byte*)self + 4) = caqk(first, 1);
    }

    /// <summary>
    /// Stores the allocator's address in the first 4-byte slot and zeroes the slot at offset 4.
    /// This matches what casc reads from offset 0 and what cark frees from offset 4. Right after
    /// this call, cark finds zero and frees nothing.
    /// </summary>
    internal unsafe static std.hfr* casd(std.hfr* self, std.hex* _Al_)
    {
        *(int*)self = (int)_Al_;
        *(int*)((byte*)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Copies the first 4-byte word of value into _Ptr. allocator is not read, and value keeps its
    /// contents.
    /// </summary>
    internal unsafe static void casf(std.hex* allocator, Project.COLUMNID_LIST* _Ptr, Project.COLUMNID_LIST* value)
    {
        *(int*)_Ptr = *(int*)value;
    }

    internal unsafe static Project.IArrayData** casg(Project.IArrayData** _Val)
    {
        return _Val;
    }

    internal unsafe static void cash(std.hew* allocator, Project.IArrayData** _Ptr)
    {
    }

    internal unsafe static std.hey** casi(std.hey** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the list pointer as void* without changing the address.
    /// </summary>
    internal unsafe static void* casj(Project.COLUMNID_LIST* _It)
    {
        return _It;
    }

    internal unsafe static void* @new(uint size, void* _Where, bm.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Bounds-checked copy of _SourceSize bytes, with its checks taken in a fixed order. A zero
    /// source size returns 0 before any pointer is examined, so a call with null pointers and size
    /// 0 succeeds. A null pointer on either side gives 22 (EINVAL). Only when both pointers are
    /// present is the size compared, giving 34 (ERANGE) if the destination is smaller. Example: a
    /// destination size of 8 and a source size of 12 returns 34 and writes nothing, while 12 and 12
    /// copies all 12 bytes.
    /// </summary>
    internal unsafe static int cask(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        int error = 0;
        // The null test comes before the size test, so a null destination that is also too small
        // reports 22, not 34.
        if (_Destination == null || _Source == null)
            error = 22;
        else if (_DestinationSize < _SourceSize)
            error = 34;
        // On either error the code is written through _errno() and _invalid_parameter_noinfo runs
        // before the return. The destination is not written on these paths.
        if (error != 0)
        {
            *_errno() = error;
            _invalid_parameter_noinfo();
            return error;
        }
        // memmove keeps the copy correct when the source and destination ranges overlap. Only
        // _SourceSize bytes are written, even when _DestinationSize is larger.
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    /// <summary>
    /// Calls arcp once and stores the result in alkm. Every parameterless method of this shape does
    /// the same for its own field, so shared sources such as arcp and assu are called once per
    /// field that uses them, not once in total.
    /// </summary>
    internal unsafe static void casl()
    {
        alkm = arcp();
    }

    /// <summary>
    /// assu supplies alkk here and also feeds a matching field in every later block of
    /// initializers.
    /// </summary>
    internal unsafe static void casm()
    {
        alkk = assu();
    }

    internal unsafe static void casn()
    {
        alki = caso();
    }

    internal unsafe static void* @new(uint size, void* _Where, kx.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Same checks, error codes and order as cask: size zero first, then the null pointers, then
    /// the destination size.
    /// </summary>
    internal unsafe static int casp(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        int error = 0;
        if (_Destination == null || _Source == null)
            error = 22;
        else if (_DestinationSize < _SourceSize)
            error = 34;
        if (error != 0)
        {
            *_errno() = error;
            _invalid_parameter_noinfo();
            return error;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    internal unsafe static void casq()
    {
        alkv = arcp();
    }

    internal unsafe static void casr()
    {
        alkt = assu();
    }

    /// <summary>
    /// cass is the only initializer here that calls cast, and its result goes to alkr.
    /// </summary>
    internal unsafe static void cass()
    {
        alkr = cast();
    }

    internal unsafe static void* @new(uint size, void* _Where, fk.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Identical in logic to cask, including the early success for a zero source size.
    /// </summary>
    internal unsafe static int casu(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        int error = 0;
        if (_Destination == null || _Source == null)
            error = 22;
        else if (_DestinationSize < _SourceSize)
            error = 34;
        if (error != 0)
        {
            *_errno() = error;
            _invalid_parameter_noinfo();
            return error;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    internal unsafe static void casv()
    {
        alle = arcp();
    }

    internal unsafe static void casw()
    {
        allc = assu();
    }

    /// <summary>
    /// casx is the only caller of casy, storing its result in alla.
    /// </summary>
    internal unsafe static void casx()
    {
        alla = casy();
    }

    internal unsafe static void* @new(uint size, void* _Where, br.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Same bounds-checked memmove as cask, returning 0, 22 or 34.
    /// </summary>
    internal unsafe static int casz(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        int error = 0;
        if (_Destination == null || _Source == null)
            error = 22;
        else if (_DestinationSize < _SourceSize)
            error = 34;
        if (error != 0)
        {
            *_errno() = error;
            _invalid_parameter_noinfo();
            return error;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    internal unsafe static void cata()
    {
        alma = arcp();
    }

    internal unsafe static void catb()
    {
        ally = assu();
    }

    internal unsafe static void catc()
    {
        allw = assv();
    }

    internal unsafe static void catd()
    {
        allu = assw();
    }

    /// <summary>
    /// axtd also feeds almz through catp and anih through ccqr, with a separate call each time.
    /// </summary>
    internal unsafe static void cate()
    {
        alls = axtd();
    }

    /// <summary>
    /// bbhm is called only here, and its result goes to allq.
    /// </summary>
    internal unsafe static void catf()
    {
        allq = bbhm();
    }

    internal unsafe static void catg()
    {
        allo = cati();
    }

    internal unsafe static void cath()
    {
        allm = catj();
    }

    internal unsafe static void* @new(uint size, void* _Where, j.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Same copy routine as cask. A destination smaller than the source returns 34 without copying.
    /// </summary>
    internal unsafe static int catk(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        int error = 0;
        if (_Destination == null || _Source == null)
            error = 22;
        else if (_DestinationSize < _SourceSize)
            error = 34;
        if (error != 0)
        {
            *_errno() = error;
            _invalid_parameter_noinfo();
            return error;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    internal unsafe static void catl()
    {
        alnh = arcp();
    }

    internal unsafe static void catm()
    {
        alnf = assu();
    }

    internal unsafe static void catn()
    {
        alnd = assv();
    }

    internal unsafe static void cato()
    {
        alnb = assw();
    }

    internal unsafe static void catp()
    {
        almz = axtd();
    }

    /// <summary>
    /// Accepts an adapter pointer and does nothing with it.
    /// </summary>
    internal unsafe static void catt(Project.ISfcStorageAdapter* adapter)
    {
    }

    internal unsafe static void* @new(uint size, void* _Where, cw.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Same checks and order as cask.
    /// </summary>
    internal unsafe static int catz(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        int error = 0;
        if (_Destination == null || _Source == null)
            error = 22;
        else if (_DestinationSize < _SourceSize)
            error = 34;
        if (error != 0)
        {
            *_errno() = error;
            _invalid_parameter_noinfo();
            return error;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    internal unsafe static void caua()
    {
        alsc = arcp();
    }

    internal unsafe static void caub()
    {
        alsa = assu();
    }

    internal unsafe static void cauc()
    {
        alry = assv();
    }

    internal unsafe static void caud()
    {
        alrw = assw();
    }

    /// <summary>
    /// caum, cayf and cayg call assx, assy and bgrr in turn. cbae, cbdx and cbdy later call the
    /// same three functions for alyt, alux and aluv.
    /// </summary>
    internal unsafe static void caum()
    {
        alrm = assx();
    }

    internal unsafe static void cayf()
    {
        alnq = assy();
    }

    internal unsafe static void cayg()
    {
        alno = bgrr();
    }

    internal unsafe static void cayh()
    {
        alnm = cayi();
    }

    internal unsafe static void* @new(uint size, void* _Where, oa.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Same copy routine as cask.
    /// </summary>
    internal unsafe static int cayj(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        int error = 0;
        if (_Destination == null || _Source == null)
            error = 22;
        else if (_DestinationSize < _SourceSize)
            error = 34;
        if (error != 0)
        {
            *_errno() = error;
            _invalid_parameter_noinfo();
            return error;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    internal unsafe static void cayk()
    {
        alsr = arcp();
    }

    internal unsafe static void cayl()
    {
        alsp = assu();
    }

    internal unsafe static void caym()
    {
        alsn = assv();
    }

    internal unsafe static void cayn()
    {
        alsl = assw();
    }

    /// <summary>
    /// bgks is called only here, for alsj.
    /// </summary>
    internal unsafe static void cayo()
    {
        alsj = bgks();
    }

    internal unsafe static void cayp()
    {
        alsh = cayq();
    }

    internal unsafe static void* @new(uint size, void* _Where, mg.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Same copy routine as cask, with errno set before _invalid_parameter_noinfo on failure.
    /// </summary>
    internal unsafe static int cayr(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        int error = 0;
        if (_Destination == null || _Source == null)
            error = 22;
        else if (_DestinationSize < _SourceSize)
            error = 34;
        if (error != 0)
        {
            *_errno() = error;
            _invalid_parameter_noinfo();
            return error;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    internal unsafe static void cays()
    {
        alti = arcp();
    }

    internal unsafe static void cayt()
    {
        altg = assu();
    }

    internal unsafe static void cayu()
    {
        alte = assv();
    }

    internal unsafe static void cayv()
    {
        altc = assw();
    }

    /// <summary>
    /// bgle also supplies alug through cazn and alzs through cbeg.
    /// </summary>
    internal unsafe static void cayw()
    {
        alta = bgle();
    }

    internal unsafe static void cayx()
    {
        alsy = bglf();
    }

    internal unsafe static void cayy()
    {
        alsw = cayz();
    }

    internal unsafe static void* @new(uint size, void* _Where, ae.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Same copy routine as cask.
    /// </summary>
    internal unsafe static int caza(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        int error = 0;
        if (_Destination == null || _Source == null)
            error = 22;
        else if (_DestinationSize < _SourceSize)
            error = 34;
        if (error != 0)
        {
            *_errno() = error;
            _invalid_parameter_noinfo();
            return error;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    internal unsafe static void cazb()
    {
        altx = arcp();
    }

    internal unsafe static void cazc()
    {
        altv = assu();
    }

    internal unsafe static void cazd()
    {
        altt = assv();
    }

    internal unsafe static void caze()
    {
        altr = assw();
    }

    /// <summary>
    /// bcgk is called only here, and its result goes to altp.
    /// </summary>
    internal unsafe static void cazf()
    {
        altp = bcgk();
    }

    internal unsafe static void cazg()
    {
        altn = cazh();
    }

    internal unsafe static void* @new(uint size, void* _Where, pn.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Same copy routine as cask.
    /// </summary>
    internal unsafe static int cazi(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        int error = 0;
        if (_Destination == null || _Source == null)
            error = 22;
        else if (_DestinationSize < _SourceSize)
            error = 34;
        if (error != 0)
        {
            *_errno() = error;
            _invalid_parameter_noinfo();
            return error;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    internal unsafe static void cazj()
    {
        aluo = arcp();
    }

    internal unsafe static void cazk()
    {
        alum = assu();
    }

    internal unsafe static void cazl()
    {
        aluk = assv();
    }

    internal unsafe static void cazm()
    {
        alui = assw();
    }

    internal unsafe static void cazn()
    {
        alug = bgle();
    }

    /// <summary>
    /// bgln is called only here, for alue.
    /// </summary>
    internal unsafe static void cazo()
    {
        alue = bgln();
    }

    internal unsafe static void cazp()
    {
        aluc = cazq();
    }

    internal unsafe static void* @new(uint size, void* _Where, pg.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Same copy routine as cask.
    /// </summary>
    internal unsafe static int cazr(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        int error = 0;
        if (_Destination == null || _Source == null)
            error = 22;
        else if (_DestinationSize < _SourceSize)
            error = 34;
        if (error != 0)
        {
            *_errno() = error;
            _invalid_parameter_noinfo();
            return error;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    internal unsafe static void cazs()
    {
        alzj = arcp();
    }

    internal unsafe static void cazt()
    {
        alzh = assu();
    }

    internal unsafe static void cazu()
    {
        alzf = assv();
    }

    internal unsafe static void cazv()
    {
        alzd = assw();
    }

    internal unsafe static void cbae()
    {
        alyt = assx();
    }

    internal unsafe static void cbdx()
    {
        alux = assy();
    }

    internal unsafe static void cbdy()
    {
        aluv = bgrr();
    }

    internal unsafe static void cbdz()
    {
        alut = cbea();
    }

    internal unsafe static void* @new(uint size, void* _Where, bb.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Same copy routine as cask.
    /// </summary>
    internal unsafe static int cbeb(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        int error = 0;
        if (_Destination == null || _Source == null)
            error = 22;
        else if (_DestinationSize < _SourceSize)
            error = 34;
        if (error != 0)
        {
            *_errno() = error;
            _invalid_parameter_noinfo();
            return error;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    internal unsafe static void cbec()
    {
        amaa = arcp();
    }

    internal unsafe static void cbed()
    {
        alzy = assu();
    }

    internal unsafe static void cbee()
    {
        alzw = assv();
    }

    internal unsafe static void cbef()
    {
        alzu = assw();
    }

    internal unsafe static void cbeg()
    {
        alzs = bgle();
    }

    /// <summary>
    /// bxak is called only here, for alzq.
    /// </summary>
    internal unsafe static void cbeh()
    {
        alzq = bxak();
    }

    internal unsafe static void cbei()
    {
        alzo = cbej();
    }

    internal unsafe static void* @new(uint size, void* _Where, op.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Same copy routine as cask.
    /// </summary>
    internal unsafe static int cbek(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        int error = 0;
        if (_Destination == null || _Source == null)
            error = 22;
        else if (_DestinationSize < _SourceSize)
            error = 34;
        if (error != 0)
        {
            *_errno() = error;
            _invalid_parameter_noinfo();
            return error;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    internal unsafe static void cbel()
    {
        amal = arcp();
    }

    internal unsafe static void cbem()
    {
        amaj = assu();
    }

    /// <summary>
    /// axph is called only here, and its result goes to amah.
    /// </summary>
    internal unsafe static void cben()
    {
        amah = axph();
    }

    internal unsafe static void cbeo()
    {
        amaf = cbep();
    }

    internal unsafe static void* @new(uint size, void* _Where, cn.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Same copy routine as cask.
    /// </summary>
    internal unsafe static int cbeq(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        int error = 0;
        if (_Destination == null || _Source == null)
            error = 22;
        else if (_DestinationSize < _SourceSize)
            error = 34;
        if (error != 0)
        {
            *_errno() = error;
            _invalid_parameter_noinfo();
            return error;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    internal unsafe static void cber()
    {
        amba = arcp();
    }

    internal unsafe static void cbes()
    {
        amay = assu();
    }

    internal unsafe static void cbet()
    {
        amaw = assv();
    }

    internal unsafe static void cbeu()
    {
        amau = assw();
    }

    /// <summary>
    /// bzih is called only here, for amas.
    /// </summary>
    internal unsafe static void cbev()
    {
        amas = bzih();
    }

    internal unsafe static void cbew()
    {
        amaq = cbex();
    }

    internal unsafe static void* @new(uint size, void* _Where, fr.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Same copy routine as cask.
    /// </summary>
    internal unsafe static int cbey(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        int error = 0;
        if (_Destination == null || _Source == null)
            error = 22;
        else if (_DestinationSize < _SourceSize)
            error = 34;
        if (error != 0)
        {
            *_errno() = error;
            _invalid_parameter_noinfo();
            return error;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    internal unsafe static void cbez()
    {
        ampz = arcp();
    }

    internal unsafe static void cbfa()
    {
        ampx = assu();
    }

    internal unsafe static void cbfb()
    {
        ampv = assv();
    }

    /// <summary>
    /// Passes the address of cbgn to _atexit_m and does not run cbgn itself. cbwp, cbze and ccbv
    /// register cbwq, cbzf and ccbw in the same way.
    /// </summary>
    internal unsafe static void cbgm()
    {
        _atexit_m(&cbgn);
    }

    /// <summary>
    /// avoj feeds amff here and amxa through ccml, each through its own call.
    /// </summary>
    internal unsafe static void cbrc()
    {
        amff = avoj();
    }

    /// <summary>
    /// cbuz and cbva call ayob and cbvb. ccqi and ccqj repeat the same pair for amtc and amta.
    /// </summary>
    internal unsafe static void cbuz()
    {
        ambh = ayob();
    }

    internal unsafe static void cbva()
    {
        ambf = cbvb();
    }

    internal unsafe static void* @new(uint size, void* _Where, jy.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Same copy routine as cask.
    /// </summary>
    internal unsafe static int cbvc(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        int error = 0;
        if (_Destination == null || _Source == null)
            error = 22;
        else if (_DestinationSize < _SourceSize)
            error = 34;
        if (error != 0)
        {
            *_errno() = error;
            _invalid_parameter_noinfo();
            return error;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    internal unsafe static void cbvd()
    {
        amri = arcp();
    }

    internal unsafe static void cbve()
    {
        amrg = assu();
    }

    internal unsafe static void cbwp()
    {
        _atexit_m(&cbwq);
    }

    /// <summary>
    /// cbxn, cbxo and cbxp call azik, azil and cbxq. ccac, ccad and ccae repeat the same three
    /// calls for amrt, amrr and amrp.
    /// </summary>
    internal unsafe static void cbxn()
    {
        amqi = azik();
    }

    internal unsafe static void cbxo()
    {
        amqg = azil();
    }

    internal unsafe static void cbxp()
    {
        amqe = cbxq();
    }

    internal unsafe static void* @new(uint size, void* _Where, bk.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Same copy routine as cask.
    /// </summary>
    internal unsafe static int cbxr(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        int error = 0;
        if (_Destination == null || _Source == null)
            error = 22;
        else if (_DestinationSize < _SourceSize)
            error = 34;
        if (error != 0)
        {
            *_errno() = error;
            _invalid_parameter_noinfo();
            return error;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    internal unsafe static void cbxs()
    {
        amst = arcp();
    }

    internal unsafe static void cbxt()
    {
        amsr = assu();
    }

    internal unsafe static void cbze()
    {
        _atexit_m(&cbzf);
    }

    internal unsafe static void ccac()
    {
        amrt = azik();
    }

    internal unsafe static void ccad()
    {
        amrr = azil();
    }

    internal unsafe static void ccae()
    {
        amrp = cbxq();
    }

    internal unsafe static void ccaf()
    {
        amrn = ccag();
    }

    internal unsafe static void* @new(uint size, void* _Where, ax.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Same copy routine as cask.
    /// </summary>
    internal unsafe static int ccah(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        int error = 0;
        if (_Destination == null || _Source == null)
            error = 22;
        else if (_DestinationSize < _SourceSize)
            error = 34;
        if (error != 0)
        {
            *_errno() = error;
            _invalid_parameter_noinfo();
            return error;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    internal unsafe static void ccai()
    {
        anhu = arcp();
    }

    internal unsafe static void ccaj()
    {
        anhs = assu();
    }

    internal unsafe static void ccak()
    {
        anhq = assv();
    }

    internal unsafe static void ccbv()
    {
        _atexit_m(&ccbw);
    }

    internal unsafe static void ccml()
    {
        amxa = avoj();
    }

    internal unsafe static void ccqi()
    {
        amtc = ayob();
    }

    internal unsafe static void ccqj()
    {
        amta = cbvb();
    }

    internal unsafe static void ccqk()
    {
        amsy = ccql();
    }

    internal unsafe static void* @new(uint size, void* _Where, nr.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Same copy routine as cask.
    /// </summary>
    internal unsafe static int ccqm(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        int error = 0;
        if (_Destination == null || _Source == null)
            error = 22;
        else if (_DestinationSize < _SourceSize)
            error = 34;
        if (error != 0)
        {
            *_errno() = error;
            _invalid_parameter_noinfo();
            return error;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    internal unsafe static void ccqn()
    {
        anip = arcp();
    }

    internal unsafe static void ccqo()
    {
        anin = assu();
    }

    internal unsafe static void ccqp()
    {
        anil = assv();
    }

    internal unsafe static void ccqq()
    {
        anij = assw();
    }

    internal unsafe static void ccqr()
    {
        anih = axtd();
    }

    internal unsafe static void ccqs()
    {
        anif = bfdu();
    }

    internal unsafe static void ccqt()
    {
        // axte is called only here, for anid.
        anid = axte();
    }

    /// <summary>
    /// Zeroes only the first 4-byte word of self and returns it. Any later words are not touched.
    /// </summary>
    internal unsafe static std.fcg* bjyr(std.fcg* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Move-assigns a three-word object. bjyu is called on self before its words are replaced, then
    /// each of the three words is copied from _Right and _Right is zeroed. The address check
    /// matters: if self and _Right were the same object, the zeroing writes would wipe the data
    /// just copied and leave the object all zeros.
    /// </summary>
    internal unsafe static std.fch* ccqx(std.fch* self, std.fch* _Right)
    {
        if (new IntPtr(self) != new IntPtr(_Right))
        {
            bjyu(self);
            *(int*)self = *(int*)_Right;
            *(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
            *(int*)((byte*)self + 8) = *(int*)((byte*)_Right + 8);
            *(int*)_Right = 0;
            *(int*)((byte*)_Right + 4) = 0;
            *(int*)((byte*)_Right + 8) = 0;
        }
        return self;
    }

    /// <summary>
    /// Same transfer as ccqx without the address check, so it relies on self and _Right being
    /// distinct. bjyu runs on self first, and afterwards _Right holds three zero words.
    /// </summary>
    internal unsafe static void ccqy(std.fch* self, std.fch* _Right, std._Equal_allocators tag)
    {
        bjyu(self);
        *(int*)self = *(int*)_Right;
        *(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
        *(int*)((byte*)self + 8) = *(int*)((byte*)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
        *(int*)((byte*)_Right + 8) = 0;
    }

    /// <summary>
    /// Moves three words from _Right to self and zeroes _Right, but calls nothing on self first.
    /// Any old contents of self are overwritten without being released.
    /// </summary>
    internal unsafe static void ccqz(std.fcz* self, std.fcz* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((byte*)self + 4) = *(int*)((byte*)_Right + 4);
        *(int*)((byte*)self + 8) = *(int*)((byte*)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((byte*)_Right + 4) = 0;
        *(int*)((byte*)_Right + 8) = 0;
    }

    internal unsafe static std.fch* ccrc(std.fch* _Val)
    {
        return _Val;
    }

    internal unsafe static void ccrd(std.fcp* _Left, std.fcp* _Right)
    {
    }

    internal unsafe static Project.IStBody** ccre(Project.IStBody** _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.hoe* ccrf(std.hoe* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.fcp* ccrh(std.fcp* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Frees self as a 32-byte block only when _Dealloc is true. When it is false, nothing happens
    /// and the memory stays with the caller.
    /// </summary>
    internal unsafe static void ccrj(std.hoh* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            uint size = 32;
            delete((void*)self, size);
        }
    }

    /// <summary>
    /// Returns the address 8 bytes into self. ccrm uses the same offset when it treats that region
    /// as a std.hoe.
    /// </summary>
    internal unsafe static void* ccrk(std.hoh* self)
    {
        return (void*)((byte*)self + 8);
    }

    /// <summary>
    /// Forwards the std.hoe at offset 8 of self to ccrz along with _Count, matching the address
    /// ccrk reports.
    /// </summary>
    internal unsafe static void ccrm(std.hoh* self, std.azf* _Count)
    {
        ccrz((std.hoe*)((byte*)self + 8), _Count);
    }

    /// <summary>
    /// Copies the 4-byte value at _This_arg into the slot at offset 4 and leaves the first word of
    /// self unchanged. The unused parameter is not read.
    /// </summary>
    internal unsafe static std.hog* ccrp(std.hog* self, Project.IStBody** _This_arg, std.dso* unused)
    {
        *(int*)((byte*)self + 4) = *(int*)_This_arg;
        return self;
    }

    /// <summary>
    /// Returns true for any argument, including null, without reading it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ccrq(std.hoe* _Arg)
    {
        return true;
    }

    internal unsafe static std.hoe* ccrr(std.hoe* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.hoe* ccrt(std.hoe* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Passes both arguments straight to ccrz. ccrx is an identical forwarder.
    /// </summary>
    internal unsafe static void ccru(std.hoe* _Func, std.azf* _Count)
    {
        ccrz(_Func, _Count);
    }

    /// <summary>
    /// Same store as ccrp: the word at _This_arg goes into offset 4 of self. Neither the tag nor
    /// the unused pointer is read.
    /// </summary>
    internal unsafe static std.hog* ccrw(std.hog* self, std._Exact_args_t tag, Project.IStBody** _This_arg, std.dso* unused)
    {
        *(int*)((byte*)self + 4) = *(int*)_This_arg;
        return self;
    }

    internal unsafe static void ccrx(std.hoe* _Obj, std.azf* _Arg1)
    {
        ccrz(_Obj, _Arg1);
    }

    internal unsafe static std.hoe* ccry(std.hoe* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the 4-byte value at _Arg into the first word of self, unlike ccrp and ccrw, which
    /// write offset 4.
    /// </summary>
    internal unsafe static std.hoi* ccsa(std.hoi* self, Project.IStBody** _Arg)
    {
        *(int*)self = *(int*)_Arg;
        return self;
    }

    /// <summary>
    /// Reinterprets the std.hof pointer as c.eep without adjusting the address.
    /// </summary>
    internal unsafe static c.eep* ccsb(std.hof* source)
    {
        return (c.eep*)source;
    }
}
