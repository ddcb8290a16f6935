// Native functions of the QnX MSF data mixed-mode assembly that its managed code calls: the C
// runtime and MFC helpers, and the per-type "create the native object when none is given" and
// collection copy helpers (names as the decompiler gave them). Memory comes from MfcHeap (below
// 2 GB) since the 32-bit code keeps pointers in 4-byte fields.
using System;
using System.Collections.Generic;
using syroBex.Navigator.Config.MSFData;

internal static partial class Module1
{
	/// <summary>
	/// Allocates from MfcHeap, the same heap that chc uses, so blocks from either one are released
	/// through the same MfcHeap.Free by delete or cfv.
	/// </summary>
	internal static unsafe void* @new(uint size)
	{
		return MfcHeap.Alloc(size);
	}

	/// <summary>
	/// The size argument is not passed on; MfcHeap.Free receives only the block.
	/// </summary>
	internal static unsafe void delete(void* block, uint size)
	{
		MfcHeap.Free(block);
	}

	/// <summary>malloc.</summary>
	internal static unsafe void* chc(uint size)
	{
		return MfcHeap.Alloc(size);
	}

	/// <summary>free.</summary>
	internal static unsafe void cfv(void* block)
	{
		MfcHeap.Free(block);
	}

	/// <summary>wcsncpy_s: copies up to count characters (uint.MaxValue: truncate to fit), always terminated.</summary>
	internal static unsafe int wcsncpy_s(char* dest, uint destSize, char* src, uint count)
	{
		// Returns 22 without writing anything when the destination is missing, has no room, or the
		// source is null.
		if (dest == null || destSize == 0 || src == null)
		{
			return 22;
		}
		uint i = 0;
		// Copying stops at the first of three limits: one slot left for the terminator, count
		// characters, or the source's own terminator. For example, destSize 5, count 10 and source
		// "abcdefg" copy "abcd" and put the terminator at index 4, while count 2 copies "ab".
		while (i < destSize - 1 && i < count && src[i] != '\0')
		{
			dest[i] = src[i];
			i++;
		}
		dest[i] = '\0';
		// Truncation is not reported: the result is 0 whether or not the whole source fit.
		return 0;
	}

	internal static void AfxThrowInvalidArgException()
	{
		// Raises a managed CInvalidArgException, which callers can catch like any .NET exception.
		throw new CInvalidArgException();
	}

	/// <summary>CString::GetString.</summary>
	internal static unsafe char* cha(ATL.WideString* text)
	{
		// Returns the character pointer that MfcString.Get yields for the string field.
		return MfcString.Get(text);
	}

	/// <summary>STOBJECTID assignment.</summary>
	internal static unsafe STOBJECTID* aow(STOBJECTID* dest, stObjID* src)
	{
		// Self-assignment is skipped; otherwise the source is read as a whole STOBJECTID and
		// copied over dest.
		if ((void*)dest != (void*)src)
		{
			*dest = *(STOBJECTID*)src;
		}
		// Returns dest so that calls can be chained, as with an assignment operator.
		return dest;
	}

	/// <summary>STOBJECTID constructor: all IDs zero.</summary>
	internal static unsafe STOBJECTID* aov(STOBJECTID* memory)
	{
		*memory = default(STOBJECTID);
		// Zero-fills the whole struct in place and returns the same pointer, as the two
		// constructors below also do.
		return memory;
	}

	/// <summary>CPNVSharedUnitName constructor.</summary>
	internal static unsafe CPNVSharedUnitName* apk(CPNVSharedUnitName* memory)
	{
		*memory = default(CPNVSharedUnitName);
		return memory;
	}

	/// <summary>_ST_PNV_UNIT_SPECIFIC_INFO constructor.</summary>
	internal static unsafe _ST_PNV_UNIT_SPECIFIC_INFO* bul(_ST_PNV_UNIT_SPECIFIC_INFO* memory)
	{
		*memory = default(_ST_PNV_UNIT_SPECIFIC_INFO);
		return memory;
	}


	/// <summary>
	/// The managed object is not read here. The result is whatever MfcHeap.Make gives for the
	/// native pointer passed in, and every Make helper below follows this pattern.
	/// </summary>
	internal static unsafe CPNVSCUnitConfigAbstract* bwd(SCUnitConfigAbstract managed, CPNVSCUnitConfigAbstract* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCBitmap* bvx(SCBitmap managed, CPNVSCBitmap* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCGOTUnit* bvw(SCGOTUnit managed, CPNVSCGOTUnit* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCNetworkBase* bvu(SCNetworkBase managed, CPNVSCNetworkBase* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCNetworkUnit* bvt(SCNetworkUnit managed, CPNVSCNetworkUnit* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCUnit* bvp(SCUnit managed, CPNVSCUnit* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCPropertyGeneralInfo* bwr(SCPropertyGeneralInfo managed, CPNVSCPropertyGeneralInfo* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCPropertyDisplayUnit* bwo(SCPropertyDisplayUnit managed, CPNVSCPropertyDisplayUnit* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCPropertyConnectionPoint* bwm(SCPropertyConnectionPoint managed, CPNVSCPropertyConnectionPoint* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCPropertyConnectInfo* bwk(SCPropertyConnectInfo managed, CPNVSCPropertyConnectInfo* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCPropertyUseFunction* bwj(SCPropertyUseFunction managed, CPNVSCPropertyUseFunction* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCPropertyColor* bwh(SCPropertyColor managed, CPNVSCPropertyColor* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCPropertyLine* bwg(SCPropertyLine managed, CPNVSCPropertyLine* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCParameterIF* bxc(SCParameterIF managed, CPNVSCParameterIF* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCParameterPersonalComputer* bxb(SCParameterPersonalComputer managed, CPNVSCParameterPersonalComputer* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCParameterRouting* bwz(SCParameterRouting managed, CPNVSCParameterRouting* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCParameterUnit* bwy(SCParameterUnit managed, CPNVSCParameterUnit* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCParameterHost* bwx(SCParameterHost managed, CPNVSCParameterHost* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCParameterCH* bww(SCParameterCH managed, CPNVSCParameterCH* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe CPNVSCParameterGOT* bwv(SCParameterGOT managed, CPNVSCParameterGOT* native)
	{
		return MfcHeap.Make(native);
	}

	internal static unsafe Int32Array* bvj(List<int> list, Int32Array* array)
	{
		// Writes each int into a 4-byte element through MfcArray.FromList; the overload below
		// reads them back with the same stride.
		return (Int32Array*)MfcArray.FromList(list, array, 4, (x, p) => *(int*)p = x);
	}

	internal static unsafe List<int> bvj(Int32Array* array, List<int> list)
	{
		return MfcArray.ToList(array, list, 4, p => *(int*)p);
	}

	internal static unsafe DWordArray* bvl(List<uint> list, DWordArray* array)
	{
		return (DWordArray*)MfcArray.FromList(list, array, 4, (x, p) => *(uint*)p = x);
	}

	internal static unsafe List<uint> bvk(DWordArray* array, List<uint> list)
	{
		return MfcArray.ToList(array, list, 4, p => *(uint*)p);
	}

	internal static unsafe ByteArray* bwu(List<byte> list, ByteArray* array)
	{
		// Bytes use a 1-byte stride, unlike the 4-byte int, DWORD and enum arrays.
		return (ByteArray*)MfcArray.FromList(list, array, 1, (x, p) => *(byte*)p = x);
	}

	internal static unsafe List<byte> bwu(ByteArray* array, List<byte> list)
	{
		return MfcArray.ToList(array, list, 1, p => *(byte*)p);
	}

	internal static unsafe ConnectPointTypeArray* bwn(List<ConnectPointType> list, ConnectPointTypeArray* array)
	{
		// The enum is stored as its int value and cast back when read.
		return (ConnectPointTypeArray*)MfcArray.FromList(list, array, 4, (x, p) => *(int*)p = (int)x);
	}

	internal static unsafe List<ConnectPointType> bwl(ConnectPointTypeArray* array, List<ConnectPointType> list)
	{
		return MfcArray.ToList(array, list, 4, p => (ConnectPointType)(*(int*)p));
	}

	internal static unsafe DWordToIntMap* bxj(Dictionary<uint, int> dictionary, DWordToIntMap* map)
	{
		// The dictionary is not read here; only the map pointer goes to MfcHeap.Make.
		return MfcHeap.Make(map);
	}

	internal static unsafe DWordToDWordMap* bxn(Dictionary<uint, uint> dictionary, DWordToDWordMap* map)
	{
		return MfcHeap.Make(map);
	}

	internal static unsafe int* bsf(DWordToIntMap* map, uint key)
	{
		// Returns a pointer to the value slot for key, and the caller writes the value through it.
		return MfcMap.SetAt(map, key);
	}

	internal static unsafe uint* buh(DWordToDWordMap* map, uint key)
	{
		// The int slot is reinterpreted as uint, which has the same 4 bytes.
		return (uint*)MfcMap.SetAt(map, key);
	}

	internal static unsafe void brn(DWordToIntMap* map)
	{
		MfcMap.RemoveAll(map);
	}

	internal static unsafe void bug(DWordToDWordMap* map)
	{
		MfcMap.RemoveAll(map);
	}

	internal static unsafe DWordToIntMap.CPair* bvh(DWordToIntMap* map)
	{
		// bvh starts a walk at the map's first pair and bvi steps from a given pair to the next,
		// so the two are used together to visit every entry.
		return (DWordToIntMap.CPair*)MfcMap.First(map);
	}

	internal static unsafe DWordToIntMap.CPair* bvi(DWordToIntMap* map, DWordToIntMap.CPair* pair)
	{
		return (DWordToIntMap.CPair*)MfcMap.Next(map, pair);
	}
}
