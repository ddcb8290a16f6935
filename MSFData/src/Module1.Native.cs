// Native functions of the MSFData mixed-mode assembly that its managed code calls: the C runtime
// and MFC helpers, and the per-type "create the native object when none is given" and collection
// copy helpers (names as the decompiler gave them). Memory comes from MfcHeap (below 2 GB) since the
// 32-bit code keeps pointers in 4-byte fields.
using System.Collections.Generic;
using syroBex.Navigator.Config.MSFData;

internal partial class Module1
{
	// ---- C runtime ----

	internal static unsafe void* @new(uint size)
	{
		// All allocation helpers here draw on MfcHeap, and delete and ccl both release through
		// MfcHeap.Free, so a block from @new or cds goes back through either.
		return MfcHeap.Alloc(size);
	}

	/// <summary>
	/// size is not used; only the pointer is passed to MfcHeap.Free.
	/// </summary>
	internal static unsafe void delete(void* block, uint size)
	{
		MfcHeap.Free(block);
	}

	/// <summary>malloc.</summary>
	internal static unsafe void* cds(uint size)
	{
		return MfcHeap.Alloc(size);
	}

	/// <summary>free.</summary>
	internal static unsafe void ccl(void* block)
	{
		MfcHeap.Free(block);
	}

	/// <summary>wcsncpy_s: copies up to count characters (uint.MaxValue: truncate to fit), always terminated.</summary>
	internal static unsafe int wcsncpy_s(char* dest, uint destSize, char* src, uint count)
	{
		// A null dest or src or a zero-size buffer returns 22 and writes nothing; the destSize
		// check also keeps destSize - 1 below from wrapping round to uint.MaxValue.
		if (dest == null || destSize == 0 || src == null)
		{
			return 22;
		}
		uint i = 0;
		// Copying stops at the first of three limits: room left for the terminator, count
		// characters, or the end of src; with destSize 5, count 10 and src "abcdefg" it copies
		// "abcd" and puts '\0' at index 4.
		while (i < destSize - 1 && i < count && src[i] != '\0')
		{
			dest[i] = src[i];
			i++;
		}
		// The terminator goes at index i, never past destSize - 1, and a longer source is cut
		// short with 0 returned.
		dest[i] = '\0';
		return 0;
	}

	// ---- MFC ----

	internal static void AfxThrowInvalidArgException()
	{
		// These throw helpers never return, so the code after a call to them in ReadCount and the
		// array helpers is skipped on failure.
		throw new CInvalidArgException();
	}

	internal static void AfxThrowArchiveException(int cause, string fileName)
	{
		throw new CArchiveException(cause, fileName);
	}

	internal static unsafe void WriteBytes(CArchive* ar, void* buffer, uint count)
	{
		CArchive.Write(ar, buffer, count);
	}

	internal static unsafe uint ReadBytes(CArchive* ar, void* buffer, uint count)
	{
		return CArchive.Read(ar, buffer, count);
	}

	/// <summary>CArchive::WriteCount: a WORD, or 0xFFFF and a DWORD for larger counts.</summary>
	internal static unsafe void WriteCount(CArchive* ar, uint count)
	{
		// Counts below 0xFFFF go as a single 2-byte word; 0xFFFF itself and anything larger write
		// the 0xFFFF marker followed by the 4-byte count, so 70000 takes 6 bytes.
		ushort word = count < 0xFFFFu ? (ushort)count : (ushort)0xFFFF;
		WriteBytes(ar, &word, 2u);
		if (word == 0xFFFF)
		{
			WriteBytes(ar, &count, 4u);
		}
	}

	internal static unsafe uint ReadCount(CArchive* ar)
	{
		ushort word;
		// A short read of the word or of the following DWORD throws ArchiveEndOfFile rather than
		// returning a partial count.
		if (ReadBytes(ar, &word, 2u) != 2u)
		{
			AfxThrowArchiveException(ArchiveEndOfFile, null);
		}
		// Any word other than the 0xFFFF marker is the count itself, matching what WriteCount
		// writes.
		if (word != 0xFFFF)
		{
			return word;
		}
		uint count;
		if (ReadBytes(ar, &count, 4u) != 4u)
		{
			AfxThrowArchiveException(ArchiveEndOfFile, null);
		}
		return count;
	}

	/// <summary>
	/// Shared by the SetSize overloads and working on the array's raw fields. It throws on a
	/// negative count and reallocates only when count exceeds the capacity, to exactly count
	/// elements, copying the old size times elementSize bytes and freeing the old block; with size
	/// 3, capacity 3, count 5 and elementSize 4 it allocates 20 bytes and copies 12. Shrinking or
	/// growing within capacity only changes the size field and keeps the buffer.
	/// </summary>
	private static unsafe void Resize(void** data, int* size, int* maxSize, int count, int elementSize)
	{
		if (count < 0)
		{
			AfxThrowInvalidArgException();
		}
		if (count > *maxSize)
		{
			byte* buffer = (byte*)MfcHeap.Alloc((uint)(count * elementSize));
			byte* old = (byte*)*data;
			for (int i = 0; i < *size * elementSize; i++)
			{
				buffer[i] = old[i];
			}
			MfcHeap.Free(old);
			*data = buffer;
			*maxSize = count;
		}
		*size = count;
	}

	/// <summary>
	/// growBy is not used: capacity grows to exactly the requested count, and each element here is
	/// a 4-byte item pointer.
	/// </summary>
	internal static unsafe void SetSize(ItemPointerArray* array, int count, int growBy)
	{
		Resize((void**)&array->m_pData, &array->m_nSize, &array->m_nMaxSize, count, 4);
	}

	internal static unsafe void SetSize(SharedUnitNameArray* array, int count, int growBy)
	{
		Resize((void**)&array->m_pData, &array->m_nSize, &array->m_nMaxSize, count, sizeof(CPNVSharedUnitName));
	}

	internal static unsafe void SetSize(SharedUnitListAllInfoArray* array, int count, int growBy)
	{
		Resize((void**)&array->m_pData, &array->m_nSize, &array->m_nMaxSize, count, sizeof(CPNVSharedUnitListAllInfo));
	}

	/// <summary>
	/// The buffer is freed as raw bytes with no per-element cleanup, and all three fields are
	/// zeroed so the array reads as empty afterwards.
	/// </summary>
	internal static unsafe void DestroyArray(SharedUnitListAllInfoArray* array)
	{
		MfcHeap.Free(array->m_pData);
		array->m_pData = null;
		array->m_nSize = 0;
		array->m_nMaxSize = 0;
	}

	/// <summary>
	/// Elements are moved as raw bytes, nCount times the struct size; bit 0 of m_nMode set means
	/// loading, clear means storing. A null pointer with a nonzero count throws, and a short read
	/// throws ArchiveEndOfFile.
	/// </summary>
	internal static unsafe void SerializeElements(CArchive* ar, CPNVSharedUnitListAllInfo* pElements, int nCount)
	{
		if (nCount != 0 && pElements == null)
		{
			AfxThrowInvalidArgException();
		}
		uint byteCount = (uint)(nCount * sizeof(CPNVSharedUnitListAllInfo));
		if ((ar->m_nMode & 1) == 0)
		{
			WriteBytes(ar, pElements, byteCount);
		}
		else if (ReadBytes(ar, pElements, byteCount) != byteCount)
		{
			AfxThrowArchiveException(ArchiveEndOfFile, null);
		}
	}

	/// <summary>
	/// Copies size bytes one at a time and does nothing when dest and src are the same address.
	/// </summary>
	private static unsafe void CopyBytes(void* dest, void* src, int size)
	{
		if (dest != src)
		{
			for (int i = 0; i < size; i++)
			{
				((byte*)dest)[i] = ((byte*)src)[i];
			}
		}
	}

	/// <summary>
	/// stObjID is copied over as sizeof(STOBJECTID) raw bytes, so its first bytes must follow
	/// STOBJECTID's layout.
	/// </summary>
	internal static unsafe void AssignObjectId(STOBJECTID* dest, stObjID* src)
	{
		CopyBytes(dest, src, sizeof(STOBJECTID));
	}

	/// <summary>STOBJECTID assignment; returns the target.</summary>
	internal static unsafe STOBJECTID* anv(STOBJECTID* dest, stObjID* src)
	{
		AssignObjectId(dest, src);
		return dest;
	}

	internal static unsafe void AssignLabelTag(_ST_MSF_SERVICEMGR_ECADLABELINFO_TAG_WRAP* dest, _ST_MSF_SERVICEMGR_ECADLABELINFO_TAG_WRAP* src)
	{
		CopyBytes(dest, src, sizeof(_ST_MSF_SERVICEMGR_ECADLABELINFO_TAG_WRAP));
	}

	internal static unsafe void AssignLabelChannel(_ST_MSF_SERVICEMGR_ECADLABELINFO_CHANNEL_WRAP* dest, _ST_MSF_SERVICEMGR_ECADLABELINFO_CHANNEL_WRAP* src)
	{
		CopyBytes(dest, src, sizeof(_ST_MSF_SERVICEMGR_ECADLABELINFO_CHANNEL_WRAP));
	}

	/// <summary>The four strings (block, parameter, member label and value) are copied, not shared.</summary>
	internal static unsafe void AssignParameterValue(_ST_MSF_SERVICEMGR_PARAMETERVALUE_WRAP* dest, _ST_MSF_SERVICEMGR_PARAMETERVALUE_WRAP* src)
	{
		if (dest != src)
		{
			// The struct is treated as four 4-byte string fields at offsets 0, 4, 8 and 12, each
			// read out as a managed string and set anew in dest.
			for (int i = 0; i < 16; i += 4)
			{
				MfcString.Set((byte*)dest + i, MfcString.ToManaged((byte*)src + i));
			}
		}
	}

	internal static unsafe void AssignSharedUnitListAllInfo(CPNVSharedUnitListAllInfo* dest, CPNVSharedUnitListAllInfo* src)
	{
		CopyBytes(dest, src, sizeof(CPNVSharedUnitListAllInfo));
	}

	/// <summary>STOBJECTID constructor: all IDs zero.</summary>
	internal static unsafe STOBJECTID* anu(STOBJECTID* memory)
	{
		*memory = default(STOBJECTID);
		// Nothing is allocated here: the caller's memory is zeroed in place and the same pointer
		// comes back, so the call can stand where a constructor's result is expected.
		return memory;
	}

	/// <summary>CPNVSharedUnitName constructor.</summary>
	internal static unsafe CPNVSharedUnitName* aoj(CPNVSharedUnitName* memory)
	{
		*memory = default(CPNVSharedUnitName);
		return memory;
	}

	/// <summary>_ST_PNV_UNIT_SPECIFIC_INFO constructor.</summary>
	internal static unsafe _ST_PNV_UNIT_SPECIFIC_INFO* bbd(_ST_PNV_UNIT_SPECIFIC_INFO* memory)
	{
		*memory = default(_ST_PNV_UNIT_SPECIFIC_INFO);
		return memory;
	}

	/// <summary>CString::GetString.</summary>
	internal static unsafe char* cdq(WideString* text)
	{
		return MfcString.Get(text);
	}

	// ---- native objects: the given one, or a new zeroed one ----

	internal static unsafe CPNVSCUnitConfigAbstract* bsy(SCUnitConfigAbstract managed, CPNVSCUnitConfigAbstract* native)
	{
		// managed is never read in any of these helpers; they only supply the native storage, and
		// its fields have to be written afterwards.
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCBaselessFXUnit* bss(SCBaselessFXUnit managed, CPNVSCBaselessFXUnit* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCBaseless* bsr(SCBaseless managed, CPNVSCBaseless* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCBitmap* bsn(SCBitmap managed, CPNVSCBitmap* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCGOTUnit* bsm(SCGOTUnit managed, CPNVSCGOTUnit* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCNetworkBase* bsk(SCNetworkBase managed, CPNVSCNetworkBase* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCNetworkUnit* bsj(SCNetworkUnit managed, CPNVSCNetworkUnit* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCFXCPUUnit* bsv(SCFXCPUUnit managed, CPNVSCFXCPUUnit* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCUnit* bsh(SCUnit managed, CPNVSCUnit* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCPropertyGeneralInfo* btm(SCPropertyGeneralInfo managed, CPNVSCPropertyGeneralInfo* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCPropertyDisplayUnit* btj(SCPropertyDisplayUnit managed, CPNVSCPropertyDisplayUnit* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCPropertyConnectionPoint* bth(SCPropertyConnectionPoint managed, CPNVSCPropertyConnectionPoint* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCPropertyConnectInfo* btf(SCPropertyConnectInfo managed, CPNVSCPropertyConnectInfo* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCPropertyUseFunction* bte(SCPropertyUseFunction managed, CPNVSCPropertyUseFunction* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCPropertyColor* btc(SCPropertyColor managed, CPNVSCPropertyColor* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCPropertyLine* btb(SCPropertyLine managed, CPNVSCPropertyLine* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCParameterIF* btx(SCParameterIF managed, CPNVSCParameterIF* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCParameterPersonalComputer* btw(SCParameterPersonalComputer managed, CPNVSCParameterPersonalComputer* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCParameterRouting* btu(SCParameterRouting managed, CPNVSCParameterRouting* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCParameterUnit* btt(SCParameterUnit managed, CPNVSCParameterUnit* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCParameterHost* bts(SCParameterHost managed, CPNVSCParameterHost* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCParameterCH* btr(SCParameterCH managed, CPNVSCParameterCH* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCParameterGOT* btq(SCParameterGOT managed, CPNVSCParameterGOT* native)
	{
		return MfcHeap.Make(native);
	}

	// ---- arrays ----

	internal static unsafe Int32Array* bsb(List<int> list, Int32Array* array)
	{
		// The list-to-array and array-to-list forms share one name and differ only in argument
		// order; 4 is the byte width of each int slot.
		return (Int32Array*)MfcArray.FromList(list, array, 4, (x, p) => *(int*)p = x);
	}

	internal static unsafe List<int> bsb(Int32Array* array, List<int> list)
	{
		return MfcArray.ToList(array, list, 4, p => *(int*)p);
	}

	internal static unsafe DWordArray* bsd(List<uint> list, DWordArray* array)
	{
		return (DWordArray*)MfcArray.FromList(list, array, 4, (x, p) => *(uint*)p = x);
	}

	internal static unsafe List<uint> bsc(DWordArray* array, List<uint> list)
	{
		return MfcArray.ToList(array, list, 4, p => *(uint*)p);
	}

	internal static unsafe ByteArray* btp(List<byte> list, ByteArray* array)
	{
		return (ByteArray*)MfcArray.FromList(list, array, 1, (x, p) => *(byte*)p = x);
	}

	internal static unsafe List<byte> btp(ByteArray* array, List<byte> list)
	{
		return MfcArray.ToList(array, list, 1, p => *(byte*)p);
	}

	internal static unsafe ConnectPointTypeArray* bti(List<ConnectPointType> list, ConnectPointTypeArray* array)
	{
		// The enum is stored as its int value and read back with a cast, so a number with no named
		// ConnectPointType comes back unchanged as that number.
		return (ConnectPointTypeArray*)MfcArray.FromList(list, array, 4, (x, p) => *(int*)p = (int)x);
	}

	internal static unsafe List<ConnectPointType> btg(ConnectPointTypeArray* array, List<ConnectPointType> list)
	{
		return MfcArray.ToList(array, list, 4, p => (ConnectPointType)(*(int*)p));
	}

	// ---- maps ----

	internal static unsafe DWordToIntMap* bud(Dictionary<uint, int> dictionary, DWordToIntMap* map)
	{
		// dictionary is not read; only the map's storage is returned, and entries go in afterwards
		// through bpd or boq.
		return MfcHeap.Make(map);
	}

	internal static unsafe DWordToDWordMap* buh(Dictionary<uint, uint> dictionary, DWordToDWordMap* map)
	{
		return MfcHeap.Make(map);
	}

	internal static unsafe int* bpd(DWordToIntMap* map, uint key)
	{
		// Returns a pointer to the value slot for key, through which the caller stores the value.
		return MfcMap.SetAt(map, key);
	}

	internal static unsafe uint* boq(DWordToDWordMap* map, uint key)
	{
		return (uint*)MfcMap.SetAt(map, key);
	}

	internal static unsafe void bon(DWordToIntMap* map)
	{
		MfcMap.RemoveAll(map);
	}

	internal static unsafe void bor(DWordToDWordMap* map)
	{
		MfcMap.RemoveAll(map);
	}

	internal static unsafe DWordToIntMap.CPair* brx(DWordToIntMap* map)
	{
		// brx gives the first pair and bry the pair after the one passed in, so a walk over the
		// map starts with brx and feeds each result back to bry.
		return (DWordToIntMap.CPair*)MfcMap.First(map);
	}

	internal static unsafe DWordToIntMap.CPair* bry(DWordToIntMap* map, DWordToIntMap.CPair* pair)
	{
		return (DWordToIntMap.CPair*)MfcMap.Next(map, pair);
	}

	internal static unsafe DWordToDWordMap.CPair* brz(DWordToDWordMap* map)
	{
		return (DWordToDWordMap.CPair*)MfcMap.First(map);
	}

	internal static unsafe DWordToDWordMap.CPair* bsa(DWordToDWordMap* map, DWordToDWordMap.CPair* pair)
	{
		return (DWordToDWordMap.CPair*)MfcMap.Next(map, pair);
	}
}
