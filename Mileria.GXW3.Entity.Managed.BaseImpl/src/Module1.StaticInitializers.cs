internal partial class Module1
{
    /// <summary>
    /// Copies _SourceSize bytes from _Source into _Destination, but only after checking both
    /// pointers and that the destination is large enough. It returns 0 on success. On failure it
    /// returns the same code it has just stored through _errno(), and no byte of the destination is
    /// changed on any failure path.
    /// </summary>
    internal static unsafe int cedl(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        // A zero-length request succeeds before any pointer is checked. A call with size 0 and two
        // null pointers therefore returns 0 and leaves errno as it was.
        if (_SourceSize == 0) return 0;
        // The destination is tested before the source, so when both are null this branch decides
        // the outcome. Both branches give 22, so the caller cannot tell which pointer was missing.
        if (_Destination == null)
        {
            (*_errno()) = 22;
            // errno is written before the handler is called, so a handler that reads errno already
            // sees 22. The return below is reached only if _invalid_parameter_noinfo returns to
            // this method.
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        // Sizes are compared as unsigned byte counts, and only a strictly smaller destination
        // fails. Destination 8 with source 16 stops here with 34. Destination 16 with source 8
        // passes, and only the first 8 destination bytes change.
        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        // memmove copies correctly even when the two ranges overlap, so the destination ends up
        // holding the source's bytes as they were before the copy began.
        memmove(_Destination, _Source, _SourceSize);
        // Success does not clear errno, so a value left by an earlier failed call is still visible
        // to any caller that reads errno afterwards.
        return ((int)(0));
    }

    /// <summary>
    /// Stores arcp's result in aolb. Until this method runs, aolb holds its default value, so any
    /// reader of aolb depends on this call having happened first.
    /// </summary>
    internal static void cedm()
    {
        aolb = arcp();
    }

    internal static void cedn()
    {
        aokz = atbn();
    }

    internal static void cedo()
    {
        aokx = atcp();
    }

    internal static void cedp()
    {
        aokv = cedq();
    }

    /// <summary>
    /// Allocates nothing and returns _Where unchanged, so construction happens in storage the
    /// caller already owns. The size argument is ignored, and the ex-qualified tag type serves only
    /// to select this overload.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, ex.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Applies cedl's checks in the same order. Example: destination 4 and source 4 passes, because
    /// equal sizes are not "smaller", and all 4 bytes are copied.
    /// </summary>
    internal static unsafe int cedr(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return 0;
        if (_Destination == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        memmove(_Destination, _Source, _SourceSize);
        return ((int)(0));
    }

    /// <summary>
    /// Each call recomputes arcp. Calling ceds twice calls arcp twice, and aolr keeps only the
    /// second result.
    /// </summary>
    internal static void ceds()
    {
        aolr = arcp();
    }

    internal static void cedt()
    {
        aolp = atbn();
    }

    internal static void cedu()
    {
        aoln = cecb();
    }

    internal static void cedv()
    {
        aoll = cedx();
    }

    internal static void cedw()
    {
        aolj = cedy();
    }

    /// <summary>
    /// Returns _Where as given, with no null test. A null _Where comes back as null, and
    /// constructing an object there is the caller's problem.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, dv.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Example with a null _Source and _SourceSize 12: the zero check and the destination check
    /// pass, the source check sets errno to 22 and returns 22, and the destination is untouched.
    /// </summary>
    internal static unsafe int cedz(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return 0;
        if (_Destination == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        memmove(_Destination, _Source, _SourceSize);
        return ((int)(0));
    }

    /// <summary>
    /// aomc is filled from arcp just as aolb and aolr are, but each field gets the result of its
    /// own separate call.
    /// </summary>
    internal static void ceea()
    {
        aomc = arcp();
    }

    internal static void ceeb()
    {
        aoma = atbn();
    }

    internal static void ceec()
    {
        aoly = atcp();
    }

    internal static void ceed()
    {
        aolw = ceee();
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, r.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Only _SourceSize bytes move, whatever the size of the destination. With destination 64 and
    /// source 10, bytes 10 to 63 of the destination keep their earlier contents.
    /// </summary>
    internal static unsafe int ceef(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return 0;
        if (_Destination == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        memmove(_Destination, _Source, _SourceSize);
        return ((int)(0));
    }

    internal static void ceeg()
    {
        aomp = arcp();
    }

    internal static void ceeh()
    {
        aomn = atbn();
    }

    /// <summary>
    /// aoml comes from cecb, which also feeds aoln through cedu. Each setter makes its own call,
    /// and each field holds only what its own call returned.
    /// </summary>
    internal static void ceei()
    {
        aoml = cecb();
    }

    internal static void ceej()
    {
        aomj = cedx();
    }

    internal static void ceek()
    {
        aomh = ceel();
    }

    /// <summary>
    /// A placement form: the returned pointer equals _Where, so the caller's memory lifetime rules
    /// apply unchanged to whatever is constructed there.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, mp.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Example with _SourceSize 0 and a destination size also of 0: the first check returns 0
    /// before any size comparison, so this is a successful no-op.
    /// </summary>
    internal static unsafe int ceem(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return 0;
        if (_Destination == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        memmove(_Destination, _Source, _SourceSize);
        return ((int)(0));
    }

    internal static void ceen()
    {
        aonf = arcp();
    }

    internal static void ceeo()
    {
        aond = atbn();
    }

    internal static void ceep()
    {
        aonb = cecb();
    }

    /// <summary>
    /// aomz takes cees's value, the same source function that ceff later uses for aonz. Neither
    /// setter depends on the other having run.
    /// </summary>
    internal static void ceeq()
    {
        aomz = cees();
    }

    internal static void ceer()
    {
        aomx = ceet();
    }

    /// <summary>
    /// Returns its second argument. The uint size argument and the lu tag are discarded.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, lu.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// The copy checks contain no arithmetic, only comparisons, so very large unsigned sizes cannot
    /// wrap. For example, a destination of 4000000000 and a source of 4000000001 is rejected with
    /// 34.
    /// </summary>
    internal static unsafe int ceeu(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return 0;
        if (_Destination == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        memmove(_Destination, _Source, _SourceSize);
        return ((int)(0));
    }

    internal static void ceev()
    {
        aons = arcp();
    }

    internal static void ceew()
    {
        aonq = atbn();
    }

    internal static void ceex()
    {
        aono = atcp();
    }

    /// <summary>
    /// aonm is set from cedj. cefm does the same for aoom, and the two fields are filled
    /// independently.
    /// </summary>
    internal static void ceey()
    {
        aonm = cedj();
    }

    internal static void ceez()
    {
        aonk = cefa();
    }

    internal static unsafe void* @new(uint __unnamed000, void* _Where, la.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// The error codes returned are 22 for a missing pointer and 34 for an undersized destination.
    /// Callers can tell those two cases apart from the return value alone.
    /// </summary>
    internal static unsafe int cefb(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return 0;
        if (_Destination == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        memmove(_Destination, _Source, _SourceSize);
        return ((int)(0));
    }

    internal static void cefc()
    {
        aoof = arcp();
    }

    internal static void cefd()
    {
        aood = atbn();
    }

    internal static void cefe()
    {
        aoob = cecb();
    }

    internal static void ceff()
    {
        aonz = cees();
    }

    /// <summary>
    /// aonx receives cefh's result only when cefg runs. Code that reads aonx earlier sees the
    /// field's default value.
    /// </summary>
    internal static void cefg()
    {
        aonx = cefh();
    }

    /// <summary>
    /// _Where passes straight through, and the og tag only chooses the overload.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, og.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Example with destination 32 and source 32, where the two pointers overlap by half: the sizes
    /// pass, and memmove still leaves the destination holding the original 32 source bytes.
    /// </summary>
    internal static unsafe int cefi(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return 0;
        if (_Destination == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        memmove(_Destination, _Source, _SourceSize);
        return ((int)(0));
    }

    internal static void cefj()
    {
        aoos = arcp();
    }

    internal static void cefk()
    {
        aooq = atbn();
    }

    internal static void cefl()
    {
        aooo = atcp();
    }

    internal static void cefm()
    {
        aoom = cedj();
    }

    internal static void cefn()
    {
        aook = cefo();
    }

    /// <summary>
    /// The cy-tagged overload performs no check and no allocation. Its result is exactly the
    /// pointer it was given.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, cy.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// A null _Destination with a nonzero size sets errno to 22 and returns 22 before _Source is
    /// even examined.
    /// </summary>
    internal static unsafe int cefp(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return 0;
        if (_Destination == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        memmove(_Destination, _Source, _SourceSize);
        return ((int)(0));
    }

    internal static void cefq()
    {
        aopa = arcp();
    }

    internal static void cefr()
    {
        aooy = atbn();
    }

    internal static void cefs()
    {
        aoow = atcp();
    }

    /// <summary>
    /// aoou is filled from cedb. This group of setters assigns four fields and uses no value that
    /// another setter stores.
    /// </summary>
    internal static void ceft()
    {
        aoou = cedb();
    }

    /// <summary>
    /// Returns _Where unchanged, and the oj tag argument is unused.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, oj.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// The return value is the only signal of success: 0 means the bytes were copied, and a nonzero
    /// value means nothing was copied.
    /// </summary>
    internal static unsafe int cefu(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return 0;
        if (_Destination == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        memmove(_Destination, _Source, _SourceSize);
        return ((int)(0));
    }

    internal static void cefv()
    {
        aopq = arcp();
    }

    internal static void cefw()
    {
        aopo = atbn();
    }

    internal static void cefx()
    {
        aopm = atcp();
    }

    internal static void cefy()
    {
        aopk = cega();
    }

    /// <summary>
    /// aopi gets cegb's result. As with every setter in this class, running it again overwrites the
    /// earlier value.
    /// </summary>
    internal static void cefz()
    {
        aopi = cegb();
    }

    /// <summary>
    /// A pass-through pointer return: the ht tag keeps this overload separate from its many
    /// siblings.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, ht.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Example: destination 3, source 5 gives errno 34 and return 34, and none of the 3 destination
    /// bytes are written.
    /// </summary>
    internal static unsafe int cegc(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return 0;
        if (_Destination == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        memmove(_Destination, _Source, _SourceSize);
        return ((int)(0));
    }

    internal static void cegd()
    {
        aopw = arcp();
    }

    internal static void cege()
    {
        aopu = atbn();
    }

    internal static void cegf()
    {
        aops = cecb();
    }

    /// <summary>
    /// Hands back _Where unchanged. The dq tag type is the only thing that separates this overload
    /// from the rest.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, dq.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// A zero size takes priority over every other check, so even an undersized or null destination
    /// yields 0 when _SourceSize is 0.
    /// </summary>
    internal static unsafe int cegg(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return 0;
        if (_Destination == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        memmove(_Destination, _Source, _SourceSize);
        return ((int)(0));
    }

    internal static void cegh()
    {
        aoqh = arcp();
    }

    internal static void cegi()
    {
        aoqf = atbn();
    }

    internal static void cegj()
    {
        aoqd = atcp();
    }

    /// <summary>
    /// aoqb is the only field in this group set from cegl. The other three fields in the group come
    /// from arcp, atbn and atcp.
    /// </summary>
    internal static void cegk()
    {
        aoqb = cegl();
    }

    /// <summary>
    /// The mm-tagged placement overload ignores both its size and its tag arguments.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, mm.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// When the sizes pass, exactly _SourceSize bytes are copied. For destination 10 and source 7,
    /// bytes 0 to 6 are overwritten and bytes 7 to 9 keep their values.
    /// </summary>
    internal static unsafe int cegm(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return 0;
        if (_Destination == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        memmove(_Destination, _Source, _SourceSize);
        return ((int)(0));
    }

    internal static void cegn()
    {
        aoql = arcp();
    }

    internal static void cego()
    {
        aoqj = atbn();
    }

    /// <summary>
    /// Returns _Where as passed. This group has only two setters before it, cegn and cego.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, hi.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// The source pointer is validated only after the destination pointer, so with a bad source and
    /// a null destination, errno is set once, from the destination branch.
    /// </summary>
    internal static unsafe int cegp(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return 0;
        if (_Destination == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        memmove(_Destination, _Source, _SourceSize);
        return ((int)(0));
    }

    internal static void cegq()
    {
        aoqw = arcp();
    }

    internal static void cegr()
    {
        aoqu = atbn();
    }

    internal static void cegs()
    {
        aoqs = atcp();
    }

    /// <summary>
    /// aoqq is set from cegu, and no other field in this class takes that function's result.
    /// </summary>
    internal static void cegt()
    {
        aoqq = cegu();
    }

    /// <summary>
    /// The mz tag serves only to select the overload, and _Where is returned without being changed.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, mz.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// The checks happen in a fixed order: zero size, null destination, null source, size
    /// comparison. Reordering them would change which code comes back when several inputs are bad
    /// at once.
    /// </summary>
    internal static unsafe int cegv(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return 0;
        if (_Destination == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        memmove(_Destination, _Source, _SourceSize);
        return ((int)(0));
    }

    internal static void cegw()
    {
        aorh = arcp();
    }

    internal static void cegx()
    {
        aorf = atbn();
    }

    internal static void cegy()
    {
        aord = cecb();
    }

    internal static void cegz()
    {
        // aorb gets ceha's result. If cegz is never called, aorb stays at its default.
        aorb = ceha();
    }

    /// <summary>
    /// The gu overload is a pure pass-through, and the object is constructed in memory the caller
    /// provides.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, gu.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Example with a null source and a destination too small: the null-source branch runs first
    /// and returns 22, not 34.
    /// </summary>
    internal static unsafe int cehb(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return 0;
        if (_Destination == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        memmove(_Destination, _Source, _SourceSize);
        return ((int)(0));
    }

    internal static void cehc()
    {
        aorp = arcp();
    }

    internal static void cehd()
    {
        aorn = atbn();
    }

    internal static void cehe()
    {
        aorl = atcp();
    }

    /// <summary>
    /// aorj draws from atdy, a source that the setters in the other groups do not use.
    /// </summary>
    internal static void cehf()
    {
        aorj = atdy();
    }

    /// <summary>
    /// The ol tag is unused, and _Where is returned directly.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, ol.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Behaves like cedl. Example: destination 1, source 1 copies a single byte and returns 0.
    /// </summary>
    internal static unsafe int cehg(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return 0;
        if (_Destination == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        memmove(_Destination, _Source, _SourceSize);
        return ((int)(0));
    }

    internal static void cehh()
    {
        aosa = arcp();
    }

    internal static void cehi()
    {
        aory = atbn();
    }

    internal static void cehj()
    {
        aorw = cecb();
    }

    internal static void cehk()
    {
        // aoru takes cehl's result, the only use of cehl among these setters.
        aoru = cehl();
    }

    /// <summary>
    /// Returns the caller's pointer unchanged, so the hj tag decides only which overload is
    /// compiled in.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, hj.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// When the handler returns, the caller receives 22 or 34 and must treat the destination as
    /// unwritten.
    /// </summary>
    internal static unsafe int cehm(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return 0;
        if (_Destination == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        memmove(_Destination, _Source, _SourceSize);
        return ((int)(0));
    }

    internal static void cehn()
    {
        aosn = arcp();
    }

    internal static void ceho()
    {
        aosl = atbn();
    }

    internal static void cehp()
    {
        aosj = cecb();
    }

    internal static void cehq()
    {
        // aosh comes from cedx, as do aoll, aomj, aovw and aozh, each through its own separate
        // call.
        aosh = cedx();
    }

    internal static void cehr()
    {
        aosf = cehs();
    }

    /// <summary>
    /// An en-tagged placement overload: no memory is reserved and nothing is checked.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, en.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Example with destination 100 and source 0: returns 0 at once and copies nothing, even though
    /// the destination could hold data.
    /// </summary>
    internal static unsafe int ceht(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return 0;
        if (_Destination == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        memmove(_Destination, _Source, _SourceSize);
        return ((int)(0));
    }

    internal static void cehu()
    {
        aotd = arcp();
    }

    internal static void cehv()
    {
        aotb = atbn();
    }

    internal static void cehw()
    {
        aosz = atcp();
    }

    internal static void cehx()
    {
        // aosx is set from cehz, and ceil later sets aoua from the same function with its own
        // call.
        aosx = cehz();
    }

    internal static void cehy()
    {
        aosv = ceia();
    }

    /// <summary>
    /// The bg overload returns _Where untouched.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, bg.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// A null destination with a nonzero size never reaches memmove, so no write goes through a
    /// null pointer in this method.
    /// </summary>
    internal static unsafe int ceib(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return 0;
        if (_Destination == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        memmove(_Destination, _Source, _SourceSize);
        return ((int)(0));
    }

    internal static void ceic()
    {
        aoto = arcp();
    }

    internal static void ceid()
    {
        aotm = atbn();
    }

    internal static void ceie()
    {
        aotk = cecb();
    }

    internal static void ceif()
    {
        // aoti receives ceig's value, the last field set in this group.
        aoti = ceig();
    }

    /// <summary>
    /// _Where is returned, and the db tag only distinguishes this overload.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, db.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Example with source 2 and destination 1: the comparison 1 &lt; 2 holds, so errno becomes 34
    /// and 34 is returned.
    /// </summary>
    internal static unsafe int ceih(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return 0;
        if (_Destination == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        memmove(_Destination, _Source, _SourceSize);
        return ((int)(0));
    }

    internal static void ceii()
    {
        aoug = arcp();
    }

    internal static void ceij()
    {
        aoue = atbn();
    }

    internal static void ceik()
    {
        aouc = atcp();
    }

    internal static void ceil()
    {
        aoua = cehz();
    }

    internal static void ceim()
    {
        aoty = ceio();
    }

    /// <summary>
    /// This group has six setters, and cein, which fills aotw from ceip, is the last of them.
    /// </summary>
    internal static void cein()
    {
        aotw = ceip();
    }

    /// <summary>
    /// The ja tag selects this overload, and the size argument is ignored.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, ja.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Errors leave errno set. Callers that also read errno after a later successful call will
    /// still see the old code.
    /// </summary>
    internal static unsafe int ceiq(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return 0;
        if (_Destination == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        memmove(_Destination, _Source, _SourceSize);
        return ((int)(0));
    }

    internal static void ceir()
    {
        aour = arcp();
    }

    internal static void ceis()
    {
        aoup = atbn();
    }

    internal static void ceit()
    {
        aoun = cecb();
    }

    internal static void ceiu()
    {
        // aoul gets ceiv's result, once for each call to ceiu.
        aoul = ceiv();
    }

    /// <summary>
    /// Returns _Where unchanged, as the fe tag type requires no extra behavior.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, fe.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Example with source 6 and destination 6, pointers equal: memmove with identical ranges
    /// leaves the bytes as they were, and the method returns 0.
    /// </summary>
    internal static unsafe int ceiw(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return 0;
        if (_Destination == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        memmove(_Destination, _Source, _SourceSize);
        return ((int)(0));
    }

    internal static void ceix()
    {
        aovp = arcp();
    }

    internal static void ceiy()
    {
        aovn = atbn();
    }

    internal static void ceiz()
    {
        aovl = cecb();
    }

    internal static void ceja()
    {
        // assu, assv, assw, bgle and cejg feed this group and are reused by cejz through cekd for
        // a second set of fields, with each assignment making its own call.
        aovj = assu();
    }

    internal static void cejb()
    {
        aovh = assv();
    }

    internal static void cejc()
    {
        aovf = assw();
    }

    internal static void cejd()
    {
        aovd = bgle();
    }

    internal static void ceje()
    {
        aovb = cejg();
    }

    internal static void cejf()
    {
        aouz = cejh();
    }

    /// <summary>
    /// The ig tag is only for overload choice, and the pointer passes through.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, ig.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// The destination size is never written back, so a caller learns nothing about how much room
    /// remains after the copy.
    /// </summary>
    internal static unsafe int ceji(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return 0;
        if (_Destination == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        memmove(_Destination, _Source, _SourceSize);
        return ((int)(0));
    }

    internal static void cejj()
    {
        aowc = arcp();
    }

    internal static void cejk()
    {
        aowa = atbn();
    }

    internal static void cejl()
    {
        aovy = cecb();
    }

    internal static void cejm()
    {
        aovw = cedx();
    }

    internal static void cejn()
    {
        // aovu is set from cejo, and no other setter uses that source.
        aovu = cejo();
    }

    /// <summary>
    /// This fb overload allocates nothing and returns the caller's pointer.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, fb.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Example with _SourceSize 9 and a null source: errno 22 is set and 22 is returned, while the
    /// destination pointer was already checked as non-null.
    /// </summary>
    internal static unsafe int cejp(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return 0;
        if (_Destination == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        memmove(_Destination, _Source, _SourceSize);
        return ((int)(0));
    }

    internal static void cejq()
    {
        aown = arcp();
    }

    internal static void cejr()
    {
        aowl = atbn();
    }

    internal static void cejs()
    {
        aowj = cecb();
    }

    internal static void cejt()
    {
        // aowh takes ceju's result, the sole use of ceju here.
        aowh = ceju();
    }

    /// <summary>
    /// Returns _Where, with the ob tag unused.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, ob.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Overlap between the two ranges is allowed in either direction because memmove is used, so
    /// shifting data within one buffer works.
    /// </summary>
    internal static unsafe int cejv(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return 0;
        if (_Destination == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        memmove(_Destination, _Source, _SourceSize);
        return ((int)(0));
    }

    internal static void cejw()
    {
        aoxi = arcp();
    }

    internal static void cejx()
    {
        aoxg = atbn();
    }

    internal static void cejy()
    {
        aoxe = cecb();
    }

    internal static void cejz()
    {
        aoxc = assu();
    }

    internal static void ceka()
    {
        aoxa = assv();
    }

    internal static void cekb()
    {
        aowy = assw();
    }

    internal static void cekc()
    {
        aoww = bgle();
    }

    internal static void cekd()
    {
        aowu = cejg();
    }

    internal static void ceke()
    {
        // aows is set from cekf, after the same five shared sources have filled aoxc through aowu.
        aows = cekf();
    }

    /// <summary>
    /// The gw overload is a direct pointer return.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, gw.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Example with destination 0 and source 1: 0 &lt; 1, so the method returns 34 without writing
    /// anything.
    /// </summary>
    internal static unsafe int cekg(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return 0;
        if (_Destination == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        memmove(_Destination, _Source, _SourceSize);
        return ((int)(0));
    }

    internal static void cekh()
    {
        aoxt = arcp();
    }

    internal static void ceki()
    {
        aoxr = atbn();
    }

    internal static void cekj()
    {
        aoxp = atcp();
    }

    internal static void cekk()
    {
        // aoxn gets cekl's result when cekk runs.
        aoxn = cekl();
    }

    /// <summary>
    /// The jd tag only picks the overload, and _Where is returned unchanged.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, jd.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// For a valid copy, the return value 0 does not depend on how many bytes were moved.
    /// </summary>
    internal static unsafe int cekm(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return 0;
        if (_Destination == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        memmove(_Destination, _Source, _SourceSize);
        return ((int)(0));
    }

    internal static void cekn()
    {
        aoye = arcp();
    }

    internal static void ceko()
    {
        aoyc = atbn();
    }

    internal static void cekp()
    {
        aoya = atcp();
    }

    internal static void cekq()
    {
        // aoxy holds cekr's result after cekq has run, and its default before that.
        aoxy = cekr();
    }

    /// <summary>
    /// The ka overload returns its _Where argument as given.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, ka.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Example with both pointers null and size 5: the destination check fires first, so the method
    /// returns 22.
    /// </summary>
    internal static unsafe int ceks(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return 0;
        if (_Destination == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        memmove(_Destination, _Source, _SourceSize);
        return ((int)(0));
    }

    internal static void cekt()
    {
        aoyp = arcp();
    }

    internal static void ceku()
    {
        aoyn = atbn();
    }

    internal static void cekv()
    {
        aoyl = cecb();
    }

    internal static void cekw()
    {
        // aoyj is filled from cekx, the only field in this class that uses it.
        aoyj = cekx();
    }

    /// <summary>
    /// The oy overload is a pure pass-through of _Where.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, oy.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Zero-size calls skip the failure handler completely, so _invalid_parameter_noinfo runs only
    /// for a nonzero size.
    /// </summary>
    internal static unsafe int ceky(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return 0;
        if (_Destination == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        memmove(_Destination, _Source, _SourceSize);
        return ((int)(0));
    }

    internal static void cekz()
    {
        aoza = arcp();
    }

    internal static void cela()
    {
        aoyy = atbn();
    }

    internal static void celb()
    {
        aoyw = atcp();
    }

    internal static void celc()
    {
        // aoyu takes celd's result, the sole use of celd.
        aoyu = celd();
    }

    /// <summary>
    /// The bq tag argument is never read, and _Where comes back unchanged.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, bq.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Example with destination 12 and source 12: passes every check, copies 12 bytes and returns
    /// 0.
    /// </summary>
    internal static unsafe int cele(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        if (_SourceSize == 0) return 0;
        if (_Destination == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_Source == null)
        {
            (*_errno()) = 22;
            _invalid_parameter_noinfo();
            return ((int)(22));
        }

        if (_DestinationSize < _SourceSize)
        {
            (*_errno()) = 34;
            _invalid_parameter_noinfo();
            return ((int)(34));
        }

        memmove(_Destination, _Source, _SourceSize);
        return ((int)(0));
    }

    internal static void celf()
    {
        aozn = arcp();
    }

    internal static void celg()
    {
        aozl = atbn();
    }

    internal static void celh()
    {
        aozj = cecb();
    }

    internal static void celi()
    {
        aozh = cedx();
    }

    internal static void celj()
    {
        // aozf receives celk's result, the last assignment made in this class.
        aozf = celk();
    }

    /// <summary>
    /// The final placement overload is tagged qg. Like the others, it returns _Where and allocates
    /// nothing.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where, qg.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }
}
