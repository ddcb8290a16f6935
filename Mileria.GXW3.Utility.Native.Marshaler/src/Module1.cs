internal unsafe partial class Module1
{
  /// <summary>
  /// Passes the exception pointer to __ExceptionPtrDestroy, which tears it down in place. The
  /// storage stays with the caller.
  /// </summary>
  internal static void alf(std.exception_ptr* s)
  {
    __ExceptionPtrDestroy(s);
  }

  /// <summary>
  /// Assignment for exception pointers. __ExceptionPtrCopy writes a copy of _Rhs into s, and s is
  /// returned so that assignments can be chained.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName()]
  internal static std.exception_ptr* alg(std.exception_ptr* s, std.exception_ptr* _Rhs)
  {
    __ExceptionPtrCopy(s, _Rhs);
    return s;
  }

  /// <summary>
  /// Ties an iterator to its container by copying the container's first 4-byte word into the
  /// iterator's first word. A null parent leaves 0 there, so the iterator refers to no container.
  /// </summary>
  internal static void alo(std._Iterator_base12* s, std._Container_base12* _Parent)
  {
    if (_Parent != null)
      *((int*)s) = *((int*)_Parent);
    else
      *((int*)s) = 0;
  }

  /// <summary>
  /// Detaches the held buffer. The stored 4-byte value is read, the slot is zeroed, and the old
  /// value is returned as a pointer. After this call the caller owns the buffer, and this object no
  /// longer refers to it.
  /// </summary>
  internal static sbyte* alv(msclr.interop.details.cc* s)
  {
    int t = *((int*)s);
    *((int*)s) = 0;
    return (sbyte*)t;
  }

  /// <summary>
  /// Reads the held buffer pointer without clearing it, so ownership stays with this object.
  /// </summary>
  internal static sbyte* alw(msclr.interop.details.cc* s)
  {
    return (sbyte*)*((int*)s);
  }

  /// <summary>
  /// Passes the stored 4-byte value to bvp. Pointers are kept in int slots throughout this class,
  /// so the layout assumes 4-byte addresses.
  /// </summary>
  internal static void alx(msclr.interop.details.cc* s)
  {
    bvp(*((int*)s));
  }

  /// <summary>
  /// Stores the result of bvo(_size) in the first slot, replacing any previous value without
  /// handing it to bvp first.
  /// </summary>
  internal static msclr.interop.details.cc* aly(msclr.interop.details.cc* s, uint _size)
  {
    *((int*)s) = (int)bvo(_size);
    return s;
  }

  /// <summary>
  /// Takes one extra level of indirection. A null inner pointer gives a null string, not an empty
  /// one. Otherwise the characters are read up to the terminating null character.
  /// </summary>
  internal static string alz(char** _from_object)
  {
    char* s = *_from_object;
    string t;
    if (s == null)
      t = null;
    else
      t = new string(s);

    return t;
  }

  /// <summary>
  /// Same conversion as alz, but the character pointer is passed directly. The first argument is
  /// not read.
  /// </summary>
  internal static string ama(std.bi __unnamed000, char* _from_object)
  {
    string result;
    if (_from_object == null)
      result = null;
    else
      result = new string(_from_object);

    return result;
  }

  /// <summary>
  /// Placement form: no memory is obtained, and _Where is returned unchanged so that the caller can
  /// build an object at an address it already owns.
  /// </summary>
  internal static void* @new(uint __unnamed000, void* _Where, e.__clr_placement_new_t __unnamed002)
  {
    return _Where;
  }

  /// <summary>
  /// The one HRESULT tested here goes to AfxThrowMemoryException. Every other value, including
  /// success codes if a caller passes one, goes to AfxThrowOleException. Callers only reach this
  /// after a negative result.
  /// </summary>
  internal static void amb(int hr)
  {
    if (hr == unchecked((int)0x8007000E))
      AfxThrowMemoryException();
    AfxThrowOleException(hr);
  }

  /// <summary>
  /// Copy assignment for a BSTR holder: the string is duplicated with amg and the copy replaces the
  /// target's slot. A source holding 0 yields 0 with no error. A non-null source whose copy comes
  /// back null is treated as out of memory.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName()]
  internal static ATL.CComBSTR* amf(ATL.CComBSTR* s, ATL.CComBSTR* src)
  {
    char* t = amg(src);
    *((int*)s) = (int)t;
    if (*((int*)src) != 0 && (System.IntPtr)((void*)t) == (System.IntPtr)0)
      amb(unchecked((int)0x8007000E));

    return s;
  }

  /// <summary>
  /// Duplicates the held BSTR. A zero slot returns null. Otherwise SysStringByteLen gives the
  /// length in bytes, and SysAllocStringByteLen makes a new string with exactly that many bytes.
  /// This keeps embedded nulls and odd byte lengths.
  /// </summary>
  internal static char* amg(ATL.CComBSTR* s)
  {
    uint t = (uint)*((int*)s);
    if (t == 0U)
      return null;
    if (t > 0U)
    {
      uint byteLen = SysStringByteLen(t);
      return SysAllocStringByteLen(*((int*)s), byteLen);
    }
    else
      return SysAllocStringByteLen(0, 0U);
  }

  /// <summary>
  /// True when no BSTR is held (the slot is 0).
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static bool amh(ATL.CComBSTR* s)
  {
    return *((int*)s) == 0;
  }

  /// <summary>
  /// Copy assignment for a VARIANT holder. The type tag is set to 0 first so that VariantCopy sees
  /// an empty destination and does not try to clear leftover bytes. On failure the target becomes
  /// an error variant, with tag 10 and the HRESULT in the 4 bytes at offset 8, before amb throws.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName()]
  internal static ATL.CComVariant* anp(ATL.CComVariant* s, ATL.CComVariant* varSrc)
  {
    *((short*)s) = 0;
    int t = VariantCopy((tagVARIANT*)s, (tagVARIANT*)varSrc);
    if (t < 0)
    {
      *((short*)s) = 10;
      *((int*)((byte*)s + 8)) = t;
      amb(t);
    }

    return s;
  }

  /// <summary>
  /// Plain VariantCopy that hands back its HRESULT and neither throws nor marks the target.
  /// </summary>
  internal static int anq(ATL.CComVariant* s, tagVARIANT* pSrc)
  {
    return VariantCopy((tagVARIANT*)s, pSrc);
  }

  /// <summary>
  /// Like anp, but the destination tag is not reset. The target must already hold a valid VARIANT,
  /// because VariantCopy clears it before copying.
  /// </summary>
  internal static void anr(ATL.CComVariant* s, tagVARIANT* pSrc)
  {
    int t = VariantCopy((tagVARIANT*)s, pSrc);
    if (t < 0)
    {
      *((short*)s) = 10;
      *((int*)((byte*)s + 8)) = t;
      amb(t);
    }
  }

  /// <summary>
  /// Copies the single 64-bit span value and returns the target.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName()]
  internal static ATL.CFileTimeSpan* ans(ATL.CFileTimeSpan* s, ATL.CFileTimeSpan* span)
  {
    *((long*)s) = *((long*)span);
    return s;
  }

  /// <summary>
  /// Always reports 0 and performs no setup.
  /// </summary>
  internal static int _AfxInitManaged()
  {
    return 0;
  }

  /// <summary>
  /// Only the destination's member at offset 20 is touched, through bvq. Nothing is read from
  /// arSrc.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName()]
  internal static CArchive* ant(CArchive* s, CArchive* arSrc)
  {
    bvq((ATL.di*)((byte*)s + 20));
    return s;
  }

  /// <summary>
  /// Returns the destination without copying any field from dcSrc.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName()]
  internal static CDumpContext* anu(CDumpContext* s, CDumpContext* dcSrc)
  {
    return s;
  }

  /// <summary>
  /// This and each following category constructor through aow returns its object as passed, without
  /// reading the name or writing any field.
  /// </summary>
  internal static ATL.dv* aoa(ATL.dv* s, char* pszCategoryName)
  {
    return s;
  }

  internal static ATL.dx* aob(ATL.dx* s, char* pszCategoryName)
  {
    return s;
  }

  internal static ATL.dz* aoc(ATL.dz* s, char* pszCategoryName)
  {
    return s;
  }

  internal static ATL.eb* aod(ATL.eb* s, char* pszCategoryName)
  {
    return s;
  }

  internal static ATL.ed* aoe(ATL.ed* s, char* pszCategoryName)
  {
    return s;
  }

  internal static ATL.ef* aof(ATL.ef* s, char* pszCategoryName)
  {
    return s;
  }

  internal static ATL.eh* aog(ATL.eh* s, char* pszCategoryName)
  {
    return s;
  }

  internal static ATL.ej* aoh(ATL.ej* s, char* pszCategoryName)
  {
    return s;
  }

  internal static ATL.el* aoi(ATL.el* s, char* pszCategoryName)
  {
    return s;
  }

  internal static ATL.en* aoj(ATL.en* s, char* pszCategoryName)
  {
    return s;
  }

  internal static ATL.ep* aok(ATL.ep* s, char* pszCategoryName)
  {
    return s;
  }

  internal static ATL.er* aol(ATL.er* s, char* pszCategoryName)
  {
    return s;
  }

  internal static ATL.et* aom(ATL.et* s, char* pszCategoryName)
  {
    return s;
  }

  internal static ATL.ev* aon(ATL.ev* s, char* pszCategoryName)
  {
    return s;
  }

  internal static ATL.ex* aoo(ATL.ex* s, char* pszCategoryName)
  {
    return s;
  }

  internal static ATL.ez* aop(ATL.ez* s, char* pszCategoryName)
  {
    return s;
  }

  internal static ATL.fb* aoq(ATL.fb* s, char* pszCategoryName)
  {
    return s;
  }

  internal static ATL.fd* aor(ATL.fd* s, char* pszCategoryName)
  {
    return s;
  }

  internal static ATL.ff* aos(ATL.ff* s, char* pszCategoryName)
  {
    return s;
  }

  internal static ATL.fh* aot(ATL.fh* s, char* pszCategoryName)
  {
    return s;
  }

  internal static ATL.fj* aou(ATL.fj* s, char* pszCategoryName)
  {
    return s;
  }

  internal static ATL.fl* aov(ATL.fl* s, char* pszCategoryName)
  {
    return s;
  }

  internal static ATL.fn* aow(ATL.fn* s, char* pszCategoryName)
  {
    return s;
  }

  /// <summary>
  /// Largest element count reported: int.MaxValue.
  /// </summary>
  internal static int aox()
  {
    return int.MaxValue;
  }

  internal static void* aoz(uint _Bytes)
  {
    return @new(_Bytes);
  }

  /// <summary>
  /// Returns the length unchanged.
  /// </summary>
  internal static uint apb(uint _Len)
  {
    return _Len;
  }

  /// <summary>
  /// The container and iterator helpers from here through aph have empty bodies or return their
  /// first argument, so these objects carry no tracking state.
  /// </summary>
  internal static void apc(std._Container_base0* s)
  {
  }

  internal static void apd(std._Container_base0* s, std._Container_base0* A_0)
  {
  }

  internal static void ape(std._Container_base0* s, std._Fake_allocator* A_0)
  {
  }

  internal static void apf(std._Iterator_base0* s, void* A_0)
  {
  }

  internal static std._Fake_proxy_ptr_impl* apg(std._Fake_proxy_ptr_impl* s, std._Fake_allocator* A_0, std._Container_base0* A_1)
  {
    return s;
  }

  internal static void aph(std._Fake_proxy_ptr_impl* s)
  {
  }

  /// <summary>
  /// Assignment that returns the target and copies nothing.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName()]
  internal static std.ld* api(std.ld* s, std.ld* A_0)
  {
    return s;
  }

  /// <summary>
  /// The count is checked before the narrowing cast. For example, a count of 3000000000 would wrap
  /// to a negative int and make the string constructor fail with a less clear error. Exactly _count
  /// characters are copied, including any embedded nulls.
  /// </summary>
  internal static string apk(char* _src, uint _count)
  {
    if (_count > int.MaxValue)
      throw new System.ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
    return new string(_src, 0, (int)_count);
  }

  /// <summary>
  /// Reads a native wide string. The 4-byte value at offset 16 is the character count. When the
  /// value at offset 20 is 8 or more, the first 4 bytes hold a pointer to the characters; below 8,
  /// the characters sit inline from offset 0. For example, with a count of 5 and 7 at offset 20,
  /// the five characters are taken inline.
  /// </summary>
  internal static string apl(std.lf* _from_obj)
  {
    uint t = (uint)*((int*)((byte*)_from_obj + 16));
    char* sf = (char*)_from_obj;
    if (8U <= (uint)*((int*)((byte*)_from_obj + 20)))
      sf = (char*)*((int*)_from_obj);
    if (t > int.MaxValue)
      throw new System.ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
    return new string(sf, 0, (int)t);
  }

  /// <summary>
  /// Memberwise assignment for a packed record. It holds a string at 0, a short at 24, a string at
  /// 26, an int at 50, a sequence at 54 (copied by byi), and strings at 66, 90 and 114. Each string
  /// is 24 bytes. Offsets are not aligned, so the layout must match the native packing exactly.
  /// </summary>
  internal static Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_MODIFY_VALUE_HISTORY* bya(Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_MODIFY_VALUE_HISTORY* s, Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_MODIFY_VALUE_HISTORY* other)
  {
    // A self-assignment guard. Without it, the destination strings would be passed to bag before
    // being read as the source.
    if (s != other)
    {
      // Address of the last string member, computed up front and used at the end.
      std.lf* t = (std.lf*)((byte*)s + 114);
      // Each string member gets bag on the destination and then bam from the source, always in
      // that order.
      Module1.bag((std.lf*)s);
      Module1.bam((std.lf*)s, (std.lf*)other);
      *((short*)((byte*)s + 24)) = *((short*)((byte*)other + 24));
      std.lf* sf = (std.lf*)((byte*)s + 26);
      std.lf* t0_2 = (std.lf*)((byte*)other + 26);
      if (sf != t0_2)
      {
        Module1.bag(sf);
        Module1.bam(sf, t0_2);
      }
      *((int*)((byte*)s + 50)) = *((int*)((byte*)other + 50));
      Module1.byi((std.lq*)((byte*)s + 54), (std.lq*)((byte*)other + 54));
      std.lf* t1_2 = (std.lf*)((byte*)other + 66);
      std.lf* t19 = (std.lf*)((byte*)s + 66);
      if (t19 != t1_2)
      {
        Module1.bag(t19);
        Module1.bam(t19, t1_2);
      }
      std.lf* t2_2 = (std.lf*)((byte*)other + 90);
      std.lf* t18 = (std.lf*)((byte*)s + 90);
      if (t18 != t2_2)
      {
        Module1.bag(t18);
        Module1.bam(t18, t2_2);
      }
      std.lf* t3_2 = (std.lf*)((byte*)other + 114);
      if (t != t3_2)
      {
        Module1.bag(t);
        Module1.bam(t, t3_2);
      }
    }

    return s;
  }

  /// <summary>
  /// Default construction for a 12-byte date-time record. The short at offset 2 and the bytes at 4
  /// and 5 start at 1. The bytes at 0, 1 and 6 through 9 and the short at 10 start at 0.
  /// </summary>
  internal static Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATETIME* apq(Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATETIME* s)
  {
    *((byte*)s) = 0;
    *((byte*)s + 1) = 0;
    *((short*)s + 1) = 1;
    *((byte*)s + 4) = 1;
    *((byte*)s + 5) = 1;
    *((byte*)s + 6) = 0;
    *((byte*)s + 7) = 0;
    *((byte*)s + 8) = 0;
    *((byte*)s + 9) = 0;
    *((short*)s + 5) = 0;
    return s;
  }

  /// <summary>
  /// Teardown is empty because the record holds only plain values.
  /// </summary>
  internal static void apr(Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATETIME* s)
  {
  }

  /// <summary>
  /// Copies all 12 bytes field by field, with the same widths and offsets as apq. Nothing happens
  /// when both pointers are equal.
  /// </summary>
  internal static Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATETIME* aps(Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATETIME* s, Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATETIME* other)
  {
    if (s != other)
    {
      *((byte*)s) = *((byte*)other);
      *((byte*)s + 1) = *((byte*)other + 1);
      *((short*)s + 1) = (short)*((short*)other + 1);
      *((byte*)s + 4) = *((byte*)other + 4);
      *((byte*)s + 5) = *((byte*)other + 5);
      *((byte*)s + 6) = *((byte*)other + 6);
      *((byte*)s + 7) = *((byte*)other + 7);
      *((byte*)s + 8) = *((byte*)other + 8);
      *((byte*)s + 9) = *((byte*)other + 9);
      *((short*)s + 5) = *((short*)other + 5);
    }

    return s;
  }

  /// <summary>
  /// Assignment form that delegates to aps and returns the target for chaining.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName()]
  internal static Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATETIME* apq(Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATETIME* s, Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATETIME* other)
  {
    Module1.aps(s, other);
    return s;
  }

  /// <summary>
  /// Same field-by-field copy as aps. The event data assignment uses this one for its embedded
  /// date-time.
  /// </summary>
  internal static Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATETIME* byc(Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATETIME* s, Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATETIME* other)
  {
    if (s != other)
    {
      *((byte*)s) = *((byte*)other);
      *((byte*)s + 1) = *((byte*)other + 1);
      *((short*)s + 1) = (short)*((short*)other + 1);
      *((byte*)s + 4) = *((byte*)other + 4);
      *((byte*)s + 5) = *((byte*)other + 5);
      *((byte*)s + 6) = *((byte*)other + 6);
      *((byte*)s + 7) = *((byte*)other + 7);
      *((byte*)s + 8) = *((byte*)other + 8);
      *((byte*)s + 9) = *((byte*)other + 9);
      *((short*)s + 5) = *((short*)other + 5);
    }

    return s;
  }

  /// <summary>
  /// Only the three 4-byte words of the sequence at offset 5 are zeroed, leaving it empty. The two
  /// shorts and the byte before it are left as they were.
  /// </summary>
  internal static Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DETAIL* apy(Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DETAIL* s)
  {
    std.lq* t = (std.lq*)((byte*)s + 5);
    *((int*)t) = 0;
    *((int*)t + 1) = 0;
    *((int*)t + 2) = 0;
    return s;
  }

  /// <summary>
  /// Teardown passes the embedded sequence at offset 5 to bac.
  /// </summary>
  internal static void apz(Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DETAIL* s)
  {
    Module1.bac((std.lq*)((byte*)s + 5));
  }

  /// <summary>
  /// Copies the shorts at 0 and 2 and the byte at 4, then assigns the sequence at offset 5 through
  /// byi.
  /// </summary>
  internal static Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DETAIL* byd(Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DETAIL* s, Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DETAIL* other)
  {
    if (s != other)
    {
      *((short*)s) = *((short*)other);
      *((short*)s + 1) = *((short*)other + 1);
      *((byte*)s + 4) = *((byte*)other + 4);
      Module1.byi((std.lq*)((byte*)s + 5), (std.lq*)((byte*)other + 5));
    }

    return s;
  }

  /// <summary>
  /// Assignment for the packed event record. Scalars sit at offsets 0 to 34, with the date-time at
  /// 13. A 12-byte member at 35 goes through azu and then bch. The strings at 47, 71, 95 and 119
  /// use bag and then bam. The modify-value history at 143 is copied by bya, so nested members
  /// follow their own assignment rules.
  /// </summary>
  internal static Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATA* byf(Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATA* s, Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATA* other)
  {
    if (s != other)
    {
      std.lf* t = (std.lf*)((byte*)s + 119);
      std.lf* l = (std.lf*)((byte*)s + 95);
      *((byte*)s) = *((byte*)other);
      *((short*)((byte*)s + 1)) = *((short*)((byte*)other + 1));
      *((short*)((byte*)s + 3)) = *((short*)((byte*)other + 3));
      *((long*)((byte*)s + 5)) = *((long*)((byte*)other + 5));
      Module1.byc((Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATETIME*)((byte*)s + 13), (Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_DATETIME*)((byte*)other + 13));
      *((short*)((byte*)s + 25)) = *((short*)((byte*)other + 25));
      *((byte*)s + 27) = *((byte*)other + 27);
      *((byte*)s + 28) = *((byte*)other + 28);
      *((byte*)s + 29) = *((byte*)other + 29);
      *((short*)((byte*)s + 30)) = *((short*)((byte*)other + 30));
      *((byte*)s + 32) = *((byte*)other + 32);
      *((short*)((byte*)s + 33)) = *((short*)((byte*)other + 33));
      // The member at 35 is released with azu before bch copies into it. Both steps are skipped
      // when both addresses match.
      std.ne* t0_2 = (std.ne*)((byte*)other + 35);
      std.ne* t0_3 = (std.ne*)((byte*)s + 35);
      if (t0_3 != t0_2)
      {
        Module1.azu(t0_3);
        Module1.bch((std.pa*)t0_3, (std.pa*)t0_2);
      }
      std.lf* t1_2 = (std.lf*)((byte*)other + 47);
      std.lf* t17 = (std.lf*)((byte*)s + 47);
      if (t17 != t1_2)
      {
        Module1.bag(t17);
        Module1.bam(t17, t1_2);
      }
      std.lf* t2_2 = (std.lf*)((byte*)other + 71);
      std.lf* t16 = (std.lf*)((byte*)s + 71);
      if (t16 != t2_2)
      {
        Module1.bag(t16);
        Module1.bam(t16, t2_2);
      }
      std.lf* t3_2 = (std.lf*)((byte*)other + 95);
      if (l != t3_2)
      {
        Module1.bag(l);
        Module1.bam(l, t3_2);
      }
      std.lf* t4_2 = (std.lf*)((byte*)other + 119);
      if (t != t4_2)
      {
        Module1.bag(t);
        Module1.bam(t, t4_2);
      }
      Module1.bya((Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_MODIFY_VALUE_HISTORY*)((byte*)s + 143), (Mileria.GXW3.Utility.Native.ProfileAnalyzer.ST_EVENTHISTORY_MODIFY_VALUE_HISTORY*)((byte*)other + 143));
    }

    return s;
  }

  /// <summary>
  /// Sets up the critical section at the start of the object with a spin count of 4000. Contended
  /// entries spin that many times before waiting. The pointer is returned whether or not
  /// initialization succeeded.
  /// </summary>
  internal static Mileria.GXW3.Standard.RecursiveMutex* aqy(Mileria.GXW3.Standard.RecursiveMutex* s)
  {
    if (0 == InitializeCriticalSectionAndSpinCount((_RTL_CRITICAL_SECTION*)s, 4000U))
      GetLastError();
    return s;
  }

  /// <summary>
  /// Must run only after the last ara/arc user has left. The critical section is unusable after
  /// deletion.
  /// </summary>
  internal static void aqz(Mileria.GXW3.Standard.RecursiveMutex* s)
  {
    DeleteCriticalSection((_RTL_CRITICAL_SECTION*)s);
  }

  /// <summary>
  /// Re-entrant for the owning thread. Each entry needs a matching arb on the same thread.
  /// </summary>
  internal static void ara(Mileria.GXW3.Standard.RecursiveMutex* s)
  {
    EnterCriticalSection((_RTL_CRITICAL_SECTION*)s);
  }

  internal static void arb(Mileria.GXW3.Standard.RecursiveMutex* s)
  {
    LeaveCriticalSection((_RTL_CRITICAL_SECTION*)s);
  }

  /// <summary>
  /// Lock guard: the mutex address is stored before entering, so ard can later leave the same
  /// section. Construction and ard must happen on the same thread.
  /// </summary>
  internal static Mileria.GXW3.Standard.RecursiveMutex.ScopedLock* arc(Mileria.GXW3.Standard.RecursiveMutex.ScopedLock* s, Mileria.GXW3.Standard.RecursiveMutex* mutex)
  {
    *((int*)s) = (int)mutex;
    EnterCriticalSection((_RTL_CRITICAL_SECTION*)mutex);
    return s;
  }

  /// <summary>
  /// Leaves the section whose address arc stored in the guard's first slot.
  /// </summary>
  internal static void ard(Mileria.GXW3.Standard.RecursiveMutex.ScopedLock* s)
  {
    LeaveCriticalSection((_RTL_CRITICAL_SECTION*)*((int*)s));
  }

  /// <summary>
  /// Tears down the member at offset 80: awf runs first, then bwo on the same address.
  /// </summary>
  internal static void arn(std.ln* s)
  {
    std.ln* t = (std.ln*)((byte*)s + 80);
    Module1.awf(t);
    Module1.bwo((std.mo*)t);
  }

  /// <summary>
  /// Deleting destructor reached through a pointer 12 bytes into the object. Subtracting 12
  /// recovers the start. For example, a start at X gives s = X+12, and t0 is s again. ass runs
  /// before the interface teardown bvu. The 16-byte block is freed only when bit 0 of A_0 is set.
  /// The start address is returned either way.
  /// </summary>
  internal static void* arq(Mileria.GXW3.Utility.Native.ProfileAnalyzerModelMarshaler* s, uint A_0)
  {
    Mileria.GXW3.Utility.Native.ProfileAnalyzerModelMarshaler* t = (Mileria.GXW3.Utility.Native.ProfileAnalyzerModelMarshaler*)((byte*)s - 12);
    Mileria.GXW3.Utility.Native.ProfileAnalyzerModelMarshaler* t0 = (Mileria.GXW3.Utility.Native.ProfileAnalyzerModelMarshaler*)((byte*)t + 12);
    Module1.ass(t0);
    Module1.bvu((Mileria.GXW3.Utility.Native.IProfileAnalyzerModelProxy*)t0);
    if ((A_0 & 1U) != 0U)
      delete((void*)t, 16U);
    return t;
  }

  /// <summary>
  /// Non-deleting teardown from the object start: steps forward 12 bytes and runs ass and then bvu.
  /// </summary>
  internal static void ars(Mileria.GXW3.Utility.Native.ProfileAnalyzerModelMarshaler* s)
  {
    Mileria.GXW3.Utility.Native.ProfileAnalyzerModelMarshaler* t = (Mileria.GXW3.Utility.Native.ProfileAnalyzerModelMarshaler*)((byte*)s + 12);
    Module1.ass(t);
    Module1.bvu((Mileria.GXW3.Utility.Native.IProfileAnalyzerModelProxy*)t);
  }

  /// <summary>
  /// Same pattern with an 8-byte offset and a 12-byte block.
  /// </summary>
  internal static void* arv(Mileria.GXW3.Utility.Native.DataBaseConverterMarshaler* s, uint A_0)
  {
    Mileria.GXW3.Utility.Native.DataBaseConverterMarshaler* t = (Mileria.GXW3.Utility.Native.DataBaseConverterMarshaler*)((byte*)s - 8);
    Mileria.GXW3.Utility.Native.DataBaseConverterMarshaler* t0 = (Mileria.GXW3.Utility.Native.DataBaseConverterMarshaler*)((byte*)t + 8);
    Module1.asy(t0);
    Module1.bvx((Mileria.GXW3.Utility.Native.IDataBaseConverterProxy*)t0);
    if ((A_0 & 1U) != 0U)
      delete((void*)t, 12U);
    return t;
  }

  /// <summary>
  /// Non-deleting form of arv: moves 8 bytes forward from the start, then runs asy and bvx.
  /// </summary>
  internal static void arx(Mileria.GXW3.Utility.Native.DataBaseConverterMarshaler* s)
  {
    Mileria.GXW3.Utility.Native.DataBaseConverterMarshaler* t = (Mileria.GXW3.Utility.Native.DataBaseConverterMarshaler*)((byte*)s + 8);
    Module1.asy(t);
    Module1.bvx((Mileria.GXW3.Utility.Native.IDataBaseConverterProxy*)t);
  }

  /// <summary>
  /// Same pattern with a 12-byte offset and a 16-byte block, using atb and then bwa.
  /// </summary>
  internal static void* asa(Mileria.GXW3.Utility.Native.ProfileAnalyzerEventHistoryProcessMarshaler* s, uint A_0)
  {
    Mileria.GXW3.Utility.Native.ProfileAnalyzerEventHistoryProcessMarshaler* t = (Mileria.GXW3.Utility.Native.ProfileAnalyzerEventHistoryProcessMarshaler*)((byte*)s - 12);
    Mileria.GXW3.Utility.Native.ProfileAnalyzerEventHistoryProcessMarshaler* t0 = (Mileria.GXW3.Utility.Native.ProfileAnalyzerEventHistoryProcessMarshaler*)((byte*)t + 12);
    Module1.atb(t0);
    Module1.bwa((Mileria.GXW3.Utility.Native.IProfileAnalyzerEventHistoryProcessProxy*)t0);
    if ((A_0 & 1U) != 0U)
      delete((void*)t, 16U);
    return t;
  }

  /// <summary>
  /// Non-deleting form of asa: moves 12 bytes forward, then runs atb and bwa.
  /// </summary>
  internal static void asc(Mileria.GXW3.Utility.Native.ProfileAnalyzerEventHistoryProcessMarshaler* s)
  {
    Mileria.GXW3.Utility.Native.ProfileAnalyzerEventHistoryProcessMarshaler* t = (Mileria.GXW3.Utility.Native.ProfileAnalyzerEventHistoryProcessMarshaler*)((byte*)s + 12);
    Module1.atb(t);
    Module1.bwa((Mileria.GXW3.Utility.Native.IProfileAnalyzerEventHistoryProcessProxy*)t);
  }

  /// <summary>
  /// Same pattern with an 8-byte offset and a 12-byte block, using ati and then bwd.
  /// </summary>
  internal static void* asf(Mileria.GXW3.Utility.Native.PacketElementDataStructMarshaler* s, uint A_0)
  {
    Mileria.GXW3.Utility.Native.PacketElementDataStructMarshaler* t = (Mileria.GXW3.Utility.Native.PacketElementDataStructMarshaler*)((byte*)s - 8);
    Mileria.GXW3.Utility.Native.PacketElementDataStructMarshaler* t0 = (Mileria.GXW3.Utility.Native.PacketElementDataStructMarshaler*)((byte*)t + 8);
    Module1.ati(t0);
    Module1.bwd((Mileria.GXW3.Utility.Native.IPacketElementDataStructProxy*)t0);
    if ((A_0 & 1U) != 0U)
      delete((void*)t, 12U);
    return t;
  }

  /// <summary>
  /// Non-deleting form of asf: moves 8 bytes forward, then runs ati and bwd.
  /// </summary>
  internal static void ash(Mileria.GXW3.Utility.Native.PacketElementDataStructMarshaler* s)
  {
    Mileria.GXW3.Utility.Native.PacketElementDataStructMarshaler* t = (Mileria.GXW3.Utility.Native.PacketElementDataStructMarshaler*)((byte*)s + 8);
    Module1.ati(t);
    Module1.bwd((Mileria.GXW3.Utility.Native.IPacketElementDataStructProxy*)t);
  }

  /// <summary>
  /// Same pattern with a 16-byte offset and a 20-byte block, using aub and then bwg.
  /// </summary>
  internal static void* ask(Mileria.GXW3.Utility.Native.NavigationTreeDataAccessorMarshaler* s, uint A_0)
  {
    Mileria.GXW3.Utility.Native.NavigationTreeDataAccessorMarshaler* t = (Mileria.GXW3.Utility.Native.NavigationTreeDataAccessorMarshaler*)((byte*)s - 16);
    Mileria.GXW3.Utility.Native.NavigationTreeDataAccessorMarshaler* t0 = (Mileria.GXW3.Utility.Native.NavigationTreeDataAccessorMarshaler*)((byte*)t + 16);
    Module1.aub(t0);
    Module1.bwg((Mileria.GXW3.Utility.Native.INavigationTreeDataAccessorProxy*)t0);
    if ((A_0 & 1U) != 0U)
      delete((void*)t, 20U);
    return t;
  }

  /// <summary>
  /// Non-deleting form of ask: moves 16 bytes forward, then runs aub and bwg.
  /// </summary>
  internal static void asm(Mileria.GXW3.Utility.Native.NavigationTreeDataAccessorMarshaler* s)
  {
    Mileria.GXW3.Utility.Native.NavigationTreeDataAccessorMarshaler* t = (Mileria.GXW3.Utility.Native.NavigationTreeDataAccessorMarshaler*)((byte*)s + 16);
    Module1.aub(t);
    Module1.bwg((Mileria.GXW3.Utility.Native.INavigationTreeDataAccessorProxy*)t);
  }

  /// <summary>
  /// Same pattern with a 12-byte offset and a 16-byte block, using aue and then bwj.
  /// </summary>
  internal static void* asp(Mileria.GXW3.Utility.Native.ProcessXmlMarshaler* s, uint A_0)
  {
    Mileria.GXW3.Utility.Native.ProcessXmlMarshaler* t = (Mileria.GXW3.Utility.Native.ProcessXmlMarshaler*)((byte*)s - 12);
    Mileria.GXW3.Utility.Native.ProcessXmlMarshaler* t0 = (Mileria.GXW3.Utility.Native.ProcessXmlMarshaler*)((byte*)t + 12);
    Module1.aue(t0);
    Module1.bwj((Mileria.GXW3.Utility.Native.IProcessXmlProxy*)t0);
    if ((A_0 & 1U) != 0U)
      delete((void*)t, 16U);
    return t;
  }

  /// <summary>
  /// Non-deleting form of asp: moves 12 bytes forward, then runs aue and bwj.
  /// </summary>
  internal static void asr(Mileria.GXW3.Utility.Native.ProcessXmlMarshaler* s)
  {
    Mileria.GXW3.Utility.Native.ProcessXmlMarshaler* t = (Mileria.GXW3.Utility.Native.ProcessXmlMarshaler*)((byte*)s + 12);
    Module1.aue(t);
    Module1.bwj((Mileria.GXW3.Utility.Native.IProcessXmlProxy*)t);
  }

  /// <summary>
  /// The slot 8 bytes before s is resolved through azf to the managed target. Terminate is called
  /// on it before bca is given null for that slot. Calling bca first would leave no target to
  /// terminate.
  /// </summary>
  internal static void ast(Mileria.GXW3.Utility.Native.ProfileAnalyzerModelMarshaler* s)
  {
    Mileria.GXW3.Utility.Native.ProfileAnalyzerModelMarshaler* t = (Mileria.GXW3.Utility.Native.ProfileAnalyzerModelMarshaler*)((byte*)s - 8);
    Module1.azf((of*)t).Terminate();
    Module1.bca((msclr.md*)t, null);
  }

  /// <summary>
  /// Resolves the managed target through the same slot 8 bytes before s and returns its
  /// UpdateUnitInfo result.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static bool asv(Mileria.GXW3.Utility.Native.ProfileAnalyzerModelMarshaler* s)
  {
    return Module1.azf((of*)((byte*)s - 8)).UpdateUnitInfo();
  }

  /// <summary>
  /// The native wide string is converted with apl before the call. A count above int.MaxValue
  /// throws there, before Initialize runs.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static bool asw(Mileria.GXW3.Utility.Native.ProfileAnalyzerModelMarshaler* s, std.lf* szUnitName, int iSlotNo, int iStartIoNo)
  {
    string t = Module1.apl(szUnitName);
    return Module1.azf((of*)((byte*)s - 8)).Initialize(t, iSlotNo, iStartIoNo);
  }

  /// <summary>
  /// Resolves the same managed target and returns its MakeDispData result.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static bool asx(Mileria.GXW3.Utility.Native.ProfileAnalyzerModelMarshaler* s)
  {
    return Module1.azf((of*)((byte*)s - 8)).MakeDispData();
  }

  /// <summary>
  /// A new converter is made for each call. Both native paths are converted first, in argument
  /// order. The converter is disposed after DbToXml returns, if it implements IDisposable.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static bool asz(Mileria.GXW3.Utility.Native.DataBaseConverterMarshaler* s, std.lf* szFileSrc, std.lf* szFileDst)
  {
    System.IDisposable t;
    Mileria.GXW3.Utility.Managed.DataBaseConverter converter = new Mileria.GXW3.Utility.Managed.DataBaseConverter();
    bool succeeded = converter.DbToXml(Module1.apl(szFileSrc), Module1.apl(szFileDst));
    t = (object)converter as System.IDisposable;
    if (t != null)
      t.Dispose();
    return succeeded;
  }

  /// <summary>
  /// Reverse direction of asz, with the same per-call converter and the same disposal.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static bool ata(Mileria.GXW3.Utility.Native.DataBaseConverterMarshaler* s, std.lf* szFileSrc, std.lf* szFileDst)
  {
    System.IDisposable t;
    Mileria.GXW3.Utility.Managed.DataBaseConverter converter = new Mileria.GXW3.Utility.Managed.DataBaseConverter();
    bool succeeded = converter.XmlToDb(Module1.apl(szFileSrc), Module1.apl(szFileDst));
    t = (object)converter as System.IDisposable;
    if (t != null)
      t.Dispose();
    return succeeded;
  }

  /// <summary>
  /// Always reports success and does nothing else.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static bool atc(Mileria.GXW3.Utility.Native.ProfileAnalyzerEventHistoryProcessMarshaler* s)
  {
    return true;
  }

  /// <summary>
  /// Terminate is called on the target found 8 bytes before s, and only then is null passed to bby
  /// for that slot.
  /// </summary>
  internal static void ath(Mileria.GXW3.Utility.Native.ProfileAnalyzerEventHistoryProcessMarshaler* s)
  {
    Mileria.GXW3.Utility.Native.ProfileAnalyzerEventHistoryProcessMarshaler* t = (Mileria.GXW3.Utility.Native.ProfileAnalyzerEventHistoryProcessMarshaler*)((byte*)s - 8);
    Module1.GetEventHistoryProcessTarget((oe*)t).Terminate();
    Module1.bby((msclr.mc*)t, null);
  }

  /// <summary>
  /// Always reports success and does nothing else.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static bool atj(Mileria.GXW3.Utility.Native.PacketElementDataStructMarshaler* s)
  {
    return true;
  }

  /// <summary>
  /// Empty body: nothing is released.
  /// </summary>
  internal static void atk(Mileria.GXW3.Utility.Native.PacketElementDataStructMarshaler* s)
  {
  }
}
