/*
 * Supplies four kinds of static helpers on Module1: placement-new overloads that return the
 * address they are given, byte-copy routines that check their arguments, parameterless setters
 * that each store one call's result in a static field, and comparisons for two native device
 * structures. The members come in groups, each opening with a placement-new overload and a copy
 * routine, then a run of setters. Every group's first setter calls arcp(), and all groups but the
 * last call atbn() second. Nothing shown here reads the fields the setters write. cfaw is the only
 * comparison built on others: it combines cfau and cfav.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Placement form of new that returns _Where unchanged, so construction happens in storage the
    /// caller already owns. The size argument and the es.__clr_placement_new_t tag are never read;
    /// the tag type only picks this overload over the others.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, es.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    
    /// <summary>
    /// Copies _SourceSize bytes from _Source to _Destination after checking the arguments. Returns
    /// 0 on success, or the same error code it stores through _errno(). The checks run in a fixed
    /// order, so a call that breaks more than one rule reports only the first.
    /// </summary>
    internal static unsafe int ceto(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        // An empty copy succeeds before either pointer is examined. So ceto(null, 0, null, 0)
        // returns 0 and touches neither errno nor the invalid-parameter handler.
        if (_SourceSize == 0)
            return 0;
        // A null destination with a non-zero size sets errno to 22, the C runtime's EINVAL, and
        // calls the invalid-parameter reporter. The return follows only if control comes back from
        // that call.
        if (_Destination == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        // Reached only with a non-null destination, so a call where both pointers are null is
        // reported by the destination check. Both give code 22, so the caller cannot tell them
        // apart.
        if (_Source == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        // Equal sizes pass; only a strictly smaller destination fails, with 34 (ERANGE). A 16-byte
        // destination with a 20-byte source returns 34 and copies nothing. A 20-byte destination
        // with a 20-byte source copies all 20 bytes.
        if (_DestinationSize < _SourceSize) {
            *(int*)_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        // memmove gives the correct result when the two ranges overlap: the destination ends up
        // holding the source bytes as they were before the call.
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    /// <summary>
    /// Overwrites appb with a fresh arcp() result on every call, so calling it twice runs arcp()
    /// twice and keeps only the second value.
    /// </summary>
    internal static void cetp()
    {
        appb = arcp();
        return;
    }
    
    /// <summary>
    /// Stores atbn() in apoz, replacing any earlier value.
    /// </summary>
    internal static void cetq()
    {
        apoz = atbn();
        return;
    }
    
    internal static void cetr()
    {
        apox = cecb();
        return;
    }
    
    /// <summary>
    /// Sets apov from ceju(), the source used only in this group.
    /// </summary>
    internal static void cets()
    {
        apov = ceju();
        return;
    }
    
    /// <summary>
    /// Last setter of the first group; stores cetu() in apot.
    /// </summary>
    internal static void cett()
    {
        apot = cetu();
        return;
    }
    
    /// <summary>
    /// Same pass-through placement new as the es overload. Here ni.__clr_placement_new_t selects
    /// it, and no argument other than _Where affects the result.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, ni.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    
    /// <summary>
    /// Same checks and codes as ceto: 0 for zero bytes, 22 for a null pointer, 34 when
    /// _DestinationSize is below _SourceSize. Otherwise it moves _SourceSize bytes.
    /// </summary>
    internal static unsafe int cetv(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        if (_Destination == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize) {
            *(int*)_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    /// <summary>
    /// Fills appy from its own arcp() call; cetp makes a separate call for appb, so the two fields
    /// are not filled from a shared result.
    /// </summary>
    internal static void cetw()
    {
        appy = arcp();
        return;
    }
    
    internal static void cetx()
    {
        appw = atbn();
        return;
    }
    
    /// <summary>
    /// Stores cecb() in appu; cecb is the third source in several groups, where others use atcp().
    /// </summary>
    internal static void cety()
    {
        appu = cecb();
        return;
    }
    
    /// <summary>
    /// From here to ceue the sources run assu, assv, assw, bgle, cejg, cekf. ceuv through cevd and
    /// cewd through cewh repeat the first five of these in the same order.
    /// </summary>
    internal static void cetz()
    {
        apps = assu();
        return;
    }
    
    internal static void ceua()
    {
        appq = assv();
        return;
    }
    
    internal static void ceub()
    {
        appo = assw();
        return;
    }
    
    internal static void ceuc()
    {
        appm = bgle();
        return;
    }
    
    internal static void ceud()
    {
        appk = cejg();
        return;
    }
    
    internal static void ceue()
    {
        appi = cekf();
        return;
    }
    
    /// <summary>
    /// Stores ceug() in appg, closing the group.
    /// </summary>
    internal static void ceuf()
    {
        appg = ceug();
        return;
    }
    
    /// <summary>
    /// Pass-through placement new for the de tag type; returns _Where.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, de.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    
    /// <summary>
    /// Copy routine with the ceto rules. For example, a 4-byte destination and an 8-byte source set
    /// errno to 34 and return 34, leaving the destination untouched.
    /// </summary>
    internal static unsafe int ceuh(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        if (_Destination == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize) {
            *(int*)_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    /// <summary>
    /// Starts the third group with arcp() into apql.
    /// </summary>
    internal static void ceui()
    {
        apql = arcp();
        return;
    }
    
    internal static void ceuj()
    {
        apqj = atbn();
        return;
    }
    
    /// <summary>
    /// This group uses atcp() in the third position instead of cecb().
    /// </summary>
    internal static void ceuk()
    {
        apqh = atcp();
        return;
    }
    
    internal static void ceul()
    {
        apqf = cekr();
        return;
    }
    
    /// <summary>
    /// Stores ceun() in apqd.
    /// </summary>
    internal static void ceum()
    {
        apqd = ceun();
        return;
    }
    
    /// <summary>
    /// Placement new keyed on the nn tag; the size argument is ignored.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, nn.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    
    /// <summary>
    /// Bounds-checked copy; a zero _SourceSize returns 0 even when both pointers are null.
    /// </summary>
    internal static unsafe int ceuo(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        if (_Destination == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize) {
            *(int*)_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    /// <summary>
    /// arcp() into apqy, first of five setters in this group.
    /// </summary>
    internal static void ceup()
    {
        apqy = arcp();
        return;
    }
    
    internal static void ceuq()
    {
        apqw = atbn();
        return;
    }
    
    internal static void ceur()
    {
        apqu = cecb();
        return;
    }
    
    /// <summary>
    /// Stores cedx() in apqs; cedx also feeds apvg, apwg and apwt in later groups.
    /// </summary>
    internal static void ceus()
    {
        apqs = cedx();
        return;
    }
    
    /// <summary>
    /// Stores ceuu() in apqq.
    /// </summary>
    internal static void ceut()
    {
        apqq = ceuu();
        return;
    }
    
    /// <summary>
    /// Placement new keyed on the ib tag.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, ib.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    
    /// <summary>
    /// Same copy contract: 22 for a null pointer, 34 for a short destination, 0 otherwise.
    /// </summary>
    internal static unsafe int ceuv(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        if (_Destination == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize) {
            *(int*)_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    /// <summary>
    /// Opens a ten-setter group that repeats the second group's sources up to cejg(), then ends
    /// with cevf().
    /// </summary>
    internal static void ceuw()
    {
        aprt = arcp();
        return;
    }
    
    internal static void ceux()
    {
        aprr = atbn();
        return;
    }
    
    internal static void ceuy()
    {
        aprp = cecb();
        return;
    }
    
    internal static void ceuz()
    {
        aprn = assu();
        return;
    }
    
    internal static void ceva()
    {
        aprl = assv();
        return;
    }
    
    internal static void cevb()
    {
        aprj = assw();
        return;
    }
    
    internal static void cevc()
    {
        aprh = bgle();
        return;
    }
    
    internal static void cevd()
    {
        aprf = cejg();
        return;
    }
    
    /// <summary>
    /// Stores cevf() in aprd; cewi later calls cevf() again, for aptj.
    /// </summary>
    internal static void ceve()
    {
        aprd = cevf();
        return;
    }
    
    /// <summary>
    /// Placement new keyed on the hh tag.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, hh.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    
    /// <summary>
    /// Copy routine: destination null is tested before source null, and both before the size check.
    /// </summary>
    internal static unsafe int cevg(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        if (_Destination == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize) {
            *(int*)_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    /// <summary>
    /// arcp() into apsg.
    /// </summary>
    internal static void cevh()
    {
        apsg = arcp();
        return;
    }
    
    internal static void cevi()
    {
        apse = atbn();
        return;
    }
    
    internal static void cevj()
    {
        apsc = cecb();
        return;
    }
    
    /// <summary>
    /// Stores cees() in apsa; cees also feeds apug and aqaz.
    /// </summary>
    internal static void cevk()
    {
        apsa = cees();
        return;
    }
    
    /// <summary>
    /// Stores cevm() in apry.
    /// </summary>
    internal static void cevl()
    {
        apry = cevm();
        return;
    }
    
    /// <summary>
    /// Placement new keyed on the ix tag.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, ix.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    
    /// <summary>
    /// Copy routine with the shared rules.
    /// </summary>
    internal static unsafe int cevn(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        if (_Destination == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize) {
            *(int*)_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    /// <summary>
    /// arcp() into apsr, first of four setters here.
    /// </summary>
    internal static void cevo()
    {
        apsr = arcp();
        return;
    }
    
    internal static void cevp()
    {
        apsp = atbn();
        return;
    }
    
    internal static void cevq()
    {
        apsn = cecb();
        return;
    }
    
    /// <summary>
    /// Stores cevs() in apsl; ceww later calls cevs() for aput.
    /// </summary>
    internal static void cevr()
    {
        apsl = cevs();
        return;
    }
    
    /// <summary>
    /// Placement new keyed on the os tag.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, os.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    
    /// <summary>
    /// Copy routine; a destination of exactly _SourceSize bytes is enough.
    /// </summary>
    internal static unsafe int cevt(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        if (_Destination == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize) {
            *(int*)_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    /// <summary>
    /// arcp() into aptc.
    /// </summary>
    internal static void cevu()
    {
        aptc = arcp();
        return;
    }
    
    internal static void cevv()
    {
        apta = atbn();
        return;
    }
    
    internal static void cevw()
    {
        apsy = cecb();
        return;
    }
    
    /// <summary>
    /// Stores cevy() in apsw.
    /// </summary>
    internal static void cevx()
    {
        apsw = cevy();
        return;
    }
    
    /// <summary>
    /// Placement new keyed on the cj tag.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, cj.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    
    /// <summary>
    /// Copy routine with the shared checks and return codes.
    /// </summary>
    internal static unsafe int cevz(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        if (_Destination == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize) {
            *(int*)_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    /// <summary>
    /// Starts the longest group, with ten setters; its sources match the ib group's plus a final
    /// cewk().
    /// </summary>
    internal static void cewa()
    {
        aptz = arcp();
        return;
    }
    
    internal static void cewb()
    {
        aptx = atbn();
        return;
    }
    
    internal static void cewc()
    {
        aptv = cecb();
        return;
    }
    
    internal static void cewd()
    {
        aptt = assu();
        return;
    }
    
    internal static void cewe()
    {
        aptr = assv();
        return;
    }
    
    internal static void cewf()
    {
        aptp = assw();
        return;
    }
    
    internal static void cewg()
    {
        aptn = bgle();
        return;
    }
    
    internal static void cewh()
    {
        aptl = cejg();
        return;
    }
    
    internal static void cewi()
    {
        aptj = cevf();
        return;
    }
    
    /// <summary>
    /// Stores cewk() in apth.
    /// </summary>
    internal static void cewj()
    {
        apth = cewk();
        return;
    }
    
    /// <summary>
    /// Placement new keyed on the du tag.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, du.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    
    /// <summary>
    /// Copy routine; errno is left alone on success.
    /// </summary>
    internal static unsafe int cewl(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        if (_Destination == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize) {
            *(int*)_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    /// <summary>
    /// arcp() into apum.
    /// </summary>
    internal static void cewm()
    {
        apum = arcp();
        return;
    }
    
    internal static void cewn()
    {
        apuk = atbn();
        return;
    }
    
    internal static void cewo()
    {
        apui = cecb();
        return;
    }
    
    internal static void cewp()
    {
        apug = cees();
        return;
    }
    
    /// <summary>
    /// Stores cewr() in apue.
    /// </summary>
    internal static void cewq()
    {
        apue = cewr();
        return;
    }
    
    /// <summary>
    /// Placement new keyed on the oq tag.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, oq.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    
    /// <summary>
    /// Copy routine with the shared checks.
    /// </summary>
    internal static unsafe int cews(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        if (_Destination == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize) {
            *(int*)_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    /// <summary>
    /// arcp() into apuz.
    /// </summary>
    internal static void cewt()
    {
        apuz = arcp();
        return;
    }
    
    internal static void cewu()
    {
        apux = atbn();
        return;
    }
    
    internal static void cewv()
    {
        apuv = cecb();
        return;
    }
    
    internal static void ceww()
    {
        aput = cevs();
        return;
    }
    
    /// <summary>
    /// Stores cewy() in apur.
    /// </summary>
    internal static void cewx()
    {
        apur = cewy();
        return;
    }
    
    /// <summary>
    /// Placement new keyed on the kw tag.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, kw.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    
    /// <summary>
    /// Copy routine with the shared checks.
    /// </summary>
    internal static unsafe int cewz(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        if (_Destination == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize) {
            *(int*)_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    /// <summary>
    /// arcp() into apvm.
    /// </summary>
    internal static void cexa()
    {
        apvm = arcp();
        return;
    }
    
    internal static void cexb()
    {
        apvk = atbn();
        return;
    }
    
    internal static void cexc()
    {
        apvi = cecb();
        return;
    }
    
    internal static void cexd()
    {
        apvg = cedx();
        return;
    }
    
    /// <summary>
    /// Stores cexf() in apve.
    /// </summary>
    internal static void cexe()
    {
        apve = cexf();
        return;
    }
    
    /// <summary>
    /// Placement new keyed on the ao tag.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, ao.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    
    /// <summary>
    /// Copy routine with the shared checks.
    /// </summary>
    internal static unsafe int cexg(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        if (_Destination == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize) {
            *(int*)_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    /// <summary>
    /// arcp() into apwe; this group runs on to six setters, using atcp() third.
    /// </summary>
    internal static void cexh()
    {
        apwe = arcp();
        return;
    }
    
    internal static void cexi()
    {
        apwc = atbn();
        return;
    }
    
    internal static void cexj()
    {
        apwa = atcp();
        return;
    }
    
    /// <summary>
    /// Stores cehz() in apvy; ceyz calls cehz() again for apyr.
    /// </summary>
    internal static void cexk()
    {
        apvy = cehz();
        return;
    }
    
    internal static void cexl()
    {
        apvw = cexn();
        return;
    }
    
    /// <summary>
    /// Stores cexo() in apvu, after cexl stored cexn() in apvw.
    /// </summary>
    internal static void cexm()
    {
        apvu = cexo();
        return;
    }
    
    /// <summary>
    /// Placement new keyed on the eo tag.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, eo.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    
    /// <summary>
    /// Copy routine with the shared checks.
    /// </summary>
    internal static unsafe int cexp(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        if (_Destination == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize) {
            *(int*)_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    /// <summary>
    /// arcp() into apwm; this group has four setters and ends with cedx().
    /// </summary>
    internal static void cexq()
    {
        apwm = arcp();
        return;
    }
    
    internal static void cexr()
    {
        apwk = atbn();
        return;
    }
    
    internal static void cexs()
    {
        apwi = cecb();
        return;
    }
    
    internal static void cext()
    {
        apwg = cedx();
        return;
    }
    
    /// <summary>
    /// Placement new keyed on the ns tag.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, ns.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    
    /// <summary>
    /// Copy routine with the shared checks.
    /// </summary>
    internal static unsafe int cexu(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        if (_Destination == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize) {
            *(int*)_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    /// <summary>
    /// arcp() into apwz.
    /// </summary>
    internal static void cexv()
    {
        apwz = arcp();
        return;
    }
    
    internal static void cexw()
    {
        apwx = atbn();
        return;
    }
    
    internal static void cexx()
    {
        apwv = cecb();
        return;
    }
    
    internal static void cexy()
    {
        apwt = cedx();
        return;
    }
    
    /// <summary>
    /// Stores ceya() in apwr.
    /// </summary>
    internal static void cexz()
    {
        apwr = ceya();
        return;
    }
    
    /// <summary>
    /// Placement new keyed on the gz tag.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, gz.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    
    /// <summary>
    /// Copy routine with the shared checks.
    /// </summary>
    internal static unsafe int ceyb(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        if (_Destination == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize) {
            *(int*)_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    /// <summary>
    /// arcp() into apxk; this group and the next two use atcp() then ceyg().
    /// </summary>
    internal static void ceyc()
    {
        apxk = arcp();
        return;
    }
    
    internal static void ceyd()
    {
        apxi = atbn();
        return;
    }
    
    internal static void ceye()
    {
        apxg = atcp();
        return;
    }
    
    internal static void ceyf()
    {
        apxe = ceyg();
        return;
    }
    
    /// <summary>
    /// Placement new keyed on the bf tag.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, bf.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    
    /// <summary>
    /// Copy routine with the shared checks.
    /// </summary>
    internal static unsafe int ceyh(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        if (_Destination == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize) {
            *(int*)_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    /// <summary>
    /// arcp() into apxx.
    /// </summary>
    internal static void ceyi()
    {
        apxx = arcp();
        return;
    }
    
    internal static void ceyj()
    {
        apxv = atbn();
        return;
    }
    
    internal static void ceyk()
    {
        apxt = atcp();
        return;
    }
    
    internal static void ceyl()
    {
        apxr = ceyg();
        return;
    }
    
    /// <summary>
    /// Stores ceyn() in apxp.
    /// </summary>
    internal static void ceym()
    {
        apxp = ceyn();
        return;
    }
    
    /// <summary>
    /// Placement new keyed on the kn tag.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, kn.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    
    /// <summary>
    /// Copy routine with the shared checks.
    /// </summary>
    internal static unsafe int ceyo(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        if (_Destination == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize) {
            *(int*)_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    /// <summary>
    /// arcp() into apyk.
    /// </summary>
    internal static void ceyp()
    {
        apyk = arcp();
        return;
    }
    
    internal static void ceyq()
    {
        apyi = atbn();
        return;
    }
    
    internal static void ceyr()
    {
        apyg = atcp();
        return;
    }
    
    internal static void ceys()
    {
        apye = ceyg();
        return;
    }
    
    /// <summary>
    /// Stores ceyu() in apyc.
    /// </summary>
    internal static void ceyt()
    {
        apyc = ceyu();
        return;
    }
    
    /// <summary>
    /// Placement new keyed on the ql tag.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, ql.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    
    /// <summary>
    /// Copy routine with the shared checks.
    /// </summary>
    internal static unsafe int ceyv(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        if (_Destination == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize) {
            *(int*)_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    /// <summary>
    /// arcp() into apyx.
    /// </summary>
    internal static void ceyw()
    {
        apyx = arcp();
        return;
    }
    
    internal static void ceyx()
    {
        apyv = atbn();
        return;
    }
    
    internal static void ceyy()
    {
        apyt = atcp();
        return;
    }
    
    internal static void ceyz()
    {
        apyr = cehz();
        return;
    }
    
    /// <summary>
    /// Stores cezb() in apyp.
    /// </summary>
    internal static void ceza()
    {
        apyp = cezb();
        return;
    }
    
    /// <summary>
    /// Placement new keyed on the ha tag.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, ha.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    
    /// <summary>
    /// Copy routine with the shared checks.
    /// </summary>
    internal static unsafe int cezc(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        if (_Destination == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize) {
            *(int*)_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    /// <summary>
    /// arcp() into apzi.
    /// </summary>
    internal static void cezd()
    {
        apzi = arcp();
        return;
    }
    
    internal static void ceze()
    {
        apzg = atbn();
        return;
    }
    
    internal static void cezf()
    {
        apze = atcp();
        return;
    }
    
    /// <summary>
    /// Stores cezh() in apzc.
    /// </summary>
    internal static void cezg()
    {
        apzc = cezh();
        return;
    }
    
    /// <summary>
    /// Placement new keyed on the ah tag.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, ah.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    
    /// <summary>
    /// Copy routine with the shared checks.
    /// </summary>
    internal static unsafe int cezi(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        if (_Destination == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize) {
            *(int*)_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    /// <summary>
    /// arcp() into apzq.
    /// </summary>
    internal static void cezj()
    {
        apzq = arcp();
        return;
    }
    
    internal static void cezk()
    {
        apzo = atbn();
        return;
    }
    
    internal static void cezl()
    {
        apzm = atcp();
        return;
    }
    
    /// <summary>
    /// Stores ceqr() in apzk.
    /// </summary>
    internal static void cezm()
    {
        apzk = ceqr();
        return;
    }
    
    /// <summary>
    /// Placement new keyed on the fn tag.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, fn.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    
    /// <summary>
    /// Copy routine with the shared checks.
    /// </summary>
    internal static unsafe int cezn(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        if (_Destination == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize) {
            *(int*)_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    /// <summary>
    /// arcp() into aqab.
    /// </summary>
    internal static void cezo()
    {
        aqab = arcp();
        return;
    }
    
    internal static void cezp()
    {
        apzz = atbn();
        return;
    }
    
    internal static void cezq()
    {
        apzx = cecb();
        return;
    }
    
    /// <summary>
    /// Stores cezs() in apzv.
    /// </summary>
    internal static void cezr()
    {
        apzv = cezs();
        return;
    }
    
    /// <summary>
    /// Placement new keyed on the kj tag.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, kj.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    
    /// <summary>
    /// Copy routine with the shared checks.
    /// </summary>
    internal static unsafe int cezt(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        if (_Destination == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize) {
            *(int*)_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    /// <summary>
    /// arcp() into aqam.
    /// </summary>
    internal static void cezu()
    {
        aqam = arcp();
        return;
    }
    
    internal static void cezv()
    {
        aqak = atbn();
        return;
    }
    
    internal static void cezw()
    {
        aqai = atcp();
        return;
    }
    
    /// <summary>
    /// Stores cezy() in aqag.
    /// </summary>
    internal static void cezx()
    {
        aqag = cezy();
        return;
    }
    
    /// <summary>
    /// Placement new keyed on the mi tag.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, mi.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    
    /// <summary>
    /// Copy routine with the shared checks.
    /// </summary>
    internal static unsafe int cezz(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        if (_Destination == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize) {
            *(int*)_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    /// <summary>
    /// arcp() into aqax.
    /// </summary>
    internal static void cfaa()
    {
        aqax = arcp();
        return;
    }
    
    internal static void cfab()
    {
        aqav = atbn();
        return;
    }
    
    internal static void cfac()
    {
        aqat = cecb();
        return;
    }
    
    /// <summary>
    /// Stores cfae() in aqar.
    /// </summary>
    internal static void cfad()
    {
        aqar = cfae();
        return;
    }
    
    /// <summary>
    /// Placement new keyed on the ek tag.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, ek.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    
    /// <summary>
    /// Copy routine with the shared checks.
    /// </summary>
    internal static unsafe int cfaf(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        if (_Destination == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize) {
            *(int*)_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    /// <summary>
    /// arcp() into aqbf.
    /// </summary>
    internal static void cfag()
    {
        aqbf = arcp();
        return;
    }
    
    internal static void cfah()
    {
        aqbd = atbn();
        return;
    }
    
    internal static void cfai()
    {
        aqbb = cecb();
        return;
    }
    
    /// <summary>
    /// Stores cees() in aqaz.
    /// </summary>
    internal static void cfaj()
    {
        aqaz = cees();
        return;
    }
    
    /// <summary>
    /// Placement new keyed on the mv tag.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, mv.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    
    /// <summary>
    /// Copy routine with the shared checks.
    /// </summary>
    internal static unsafe int cfak(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        if (_Destination == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize) {
            *(int*)_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    /// <summary>
    /// arcp() into aqbs; this group adds atcq() after atcp().
    /// </summary>
    internal static void cfal()
    {
        aqbs = arcp();
        return;
    }
    
    internal static void cfam()
    {
        aqbq = atbn();
        return;
    }
    
    internal static void cfan()
    {
        aqbo = atcp();
        return;
    }
    
    internal static void cfao()
    {
        aqbm = atcq();
        return;
    }
    
    internal static void cfap()
    {
        // Stores cfaq() in aqbk.
        aqbk = cfaq();
        return;
    }
    
    /// <summary>
    /// Placement new keyed on the pd tag.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, pd.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
    
    /// <summary>
    /// Copy routine with the shared checks.
    /// </summary>
    internal static unsafe int cfar(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0)
            return 0;
        if (_Destination == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null) {
            *(int*)_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize) {
            *(int*)_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    
    /// <summary>
    /// arcp() into aqch; this last group has only two setters.
    /// </summary>
    internal static void cfas()
    {
        aqch = arcp();
        return;
    }
    
    /// <summary>
    /// Breaks the pattern: assu() comes second here, where the other groups call atbn().
    /// </summary>
    internal static void cfat()
    {
        aqcf = assu();
        return;
    }
    
    /// <summary>
    /// Tests two _STDEVICECODESET records for equality, reading them as raw bytes: the byte at
    /// offset 0, the byte at offset 1, the 4-byte int at offset 2 and the byte at offset 6 must all
    /// match. Bytes at other offsets do not affect the result. The U1 attribute returns the bool as
    /// a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cfau(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICECODESET* a, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICECODESET* stSrc)
    {
        byte result;
        // The && chain stops at the first field that differs, so later fields are read only when
        // all earlier ones match.
        if (*(byte*)a == *(byte*)stSrc && *((byte*)a + 1) == *((byte*)stSrc + 1) && *(int*)((byte*)a + 2) == *(int*)((byte*)stSrc + 2) && *((byte*)a + 6) == *((byte*)stSrc + 6))
            result = 1;
        else
            result = 0;
        return result != 0;
    }
    
    /// <summary>
    /// Strict less-than over the same four fields as cfau, taken in the order of offsets 0, 1, 2
    /// and 6. The first field that differs decides the result, and two records equal under cfau
    /// give false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cfav(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICECODESET* a, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICECODESET* stSrc)
    {
        // Both bytes are unsigned, so 0xFF ranks above 0x01.
        byte ent = *(byte*)a;
        byte sou = *(byte*)stSrc;
        if (ent < (uint)sou)
            return true;
        if (ent > (uint)sou)
            return false;
            
        // Reached only when the offset-0 bytes are equal. For example, a = {3, 1, ...} and stSrc =
        // {3, 2, ...} returns true here without reading the int.
        byte ent6 = *((byte*)a + 1);
        byte sou6 = *((byte*)stSrc + 1);
        if (ent6 < (uint)sou6)
            return true;
        if (ent6 > (uint)sou6)
            return false;
            
        // The int at offset 2 is compared as unsigned: a stored -1 becomes 0xFFFFFFFF and ranks
        // above 1. So records with a negative value there order after records with small positive
        // ones.
        uint entA = (uint)(*(int*)((byte*)a + 2));
        uint souA = (uint)(*(int*)((byte*)stSrc + 2));
        if (entA < souA)
            return true;
        if (entA > souA)
            return false;
            
        // Last tie-breaker. If this byte is also equal, the records are equal under cfau and the
        // result is false.
        byte entB = *((byte*)a + 6);
        byte souB = *((byte*)stSrc + 6);
        int result;
        if (entB < (uint)souB)
            result = 1;
        else
            result = 0;
            
        return result != 0;
    }
    
    /// <summary>
    /// Strict greater-than built from cfau and cfav: true only when the records are neither equal
    /// nor less. For any pair, exactly one of cfau(a, b), cfav(a, b) and cfaw(a, b) is true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cfaw(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICECODESET* a, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICECODESET* stSrc)
    {
        // Equality is tested first, so equal records return false without a call to cfav.
        if (cfau(a, stSrc))
            return false;
            
        int result;
        // Once equality is ruled out, not-less means greater. For example, offset-0 bytes of 5 in
        // a and 4 in stSrc make cfav false and this method true.
        if (!cfav(a, stSrc))
            result = 1;
        else
            result = 0;
            
        return result != 0;
    }
    
    /// <summary>
    /// Tests two _STDEVICENOSET records for equality: the ints at offsets 0 and 4 and the byte at
    /// offset 8 must match. Bytes at other offsets do not affect the result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cfax(Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICENOSET* a, Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project._STDEVICENOSET* stSrc)
    {
        byte result;
        // Checked left to right with early exit; the byte at offset 8 is read only when both ints
        // match.
        if (*(int*)a == *(int*)stSrc && *(int*)((byte*)a + 4) == *(int*)((byte*)stSrc + 4) && *((byte*)a + 8) == *((byte*)stSrc + 8))
            result = 1;
        else
            result = 0;
        return result != 0;
    }
}
