/*
 * Maps numeric CPU type, profile series, unit code, station and PC series values onto groups,
 * indexes, flags and fixed limits by using switch tables and equality tests. It also supplies
 * small helpers for objects with a native memory layout. Most lookups read only their numeric
 * argument, but the CpuId checks and one GetDispRemotePoints path pass the provider on to other
 * routines. The helpers treat objects as 32-bit words. Range objects hold a first and last pointer
 * at offsets 0 and 4, iterators hold one pointer at offset 0, and MoveFrom moves a three-word
 * object at offsets 0, 4 and 8.
 */
using System.Diagnostics.CodeAnalysis;

using System.Runtime.CompilerServices;

using System.Runtime.ConstrainedExecution;

using System.Runtime.InteropServices;

using System.Runtime.Versioning;


using Mileria.GXW3.Entity.Native.Base;

using Mileria.GXW3.HardwareInfo;

using Mileria.GXW3.HardwareInfo.ESProductDB;

using Mileria.GXW3.HardwareInfo.Native;

using Mileria.GXW3.HardwareInfo.Native.ad.__l2;

using Mileria.GXW3.HardwareInfo.Native.ah.__l10;

using std;

internal static partial class Module1
{
	/// <summary>
	/// Returns 1 for the seven ids 528–530 and 4625–4628, 3 for the long list, and 0 for anything
	/// else. The group 3 list contains every id accepted by IsCpuTypeGroupAOrB, plus others such as
	/// 4120 and the 7690-range ids that GetRM2CpuModel handles.
	/// </summary>
	internal unsafe static ushort GetCpuTypeGroup(HWInfoProviderImpl* pThis, int iCpuTypeID)
	{
		ushort result;
		switch (iCpuTypeID)
		{
		case 528:
		case 529:
		case 530:
		case 4625:
		case 4626:
		case 4627:
		case 4628:
			result = 1;
			break;
		case 4097:
		case 4098:
		case 4099:
		case 4100:
		case 4101:
		case 4104:
		case 4105:
		case 4106:
		case 4107:
		case 4108:
		case 4120:
		case 4145:
		case 4146:
		case 4147:
		case 4354:
		case 4355:
		case 4356:
		case 4357:
		case 4369:
		case 4370:
		case 4371:
		case 4372:
		case 4386:
		case 4387:
		case 4388:
		case 4389:
		case 4609:
		case 4610:
		case 4611:
		case 7690:
		case 7691:
		case 7692:
		case 7695:
		case 7696:
			result = 3;
			break;
		default:
			result = 0;
			break;
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsAddableUnit(HWInfoProviderImpl* pThis, _STADDABLEUNITCONDITIONINFO* stAddAbleUnitInfo)
	{
		// The structure is read by raw byte offsets: the unit kind at 0, a series value at 4, and
		// a signed int at 8 that must be positive for most kinds.
		int unitKind = *(int*)stAddAbleUnitInfo;
		bool result;
		// Kind 11 skips the positive test at offset 8. Any other kind with 0 or less there is
		// rejected before its series is looked at.
		if (unitKind != 11 && *(int*)((long)stAddAbleUnitInfo + 8L) <= 0)
		{
			result = false;
		}
		else
		{
			int profileSeries = *(int*)((long)stAddAbleUnitInfo + 4L);
			bool isAddable = false;
			// Switching on kind minus 4 means cases 0, 6 and 9 are kinds 4, 10 and 13, case 7 is
			// kind 11, and case 8 is kind 12. Kinds 5–9 break and stay false, as do all kinds
			// outside 4–13. For example, kind 12 with series 152 and a positive value at offset 8
			// yields true.
			switch (unitKind - 4)
			{
			default:
				isAddable = false;
				break;
			case 0:
			case 6:
			case 9:
				if (121 == profileSeries || 122 == profileSeries || 124 == profileSeries)
				{
					isAddable = true;
				}
				break;
			case 7:
				if (131 == profileSeries || 133 == profileSeries)
				{
					isAddable = true;
				}
				break;
			case 8:
				if (151 == profileSeries || 152 == profileSeries || 154 == profileSeries)
				{
					isAddable = true;
				}
				break;
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
				break;
			}
			result = isAddable;
		}
		return result;
	}

	/// <summary>
	/// Writes 1 as the minimum and 12 as the maximum through the caller's pointers and always
	/// reports Normal, so both pointers must be writable.
	/// </summary>
	internal unsafe static ResultCode GetSlotNumRange(HWInfoProviderImpl* pThis, uint* dwSlotNumMin, uint* dwSlotNumMax)
	{
		*(int*)dwSlotNumMin = 1;
		*(int*)dwSlotNumMax = 12;
		return ResultCode.Normal;
	}

	internal unsafe static uint GetProfileCategoryIndex(HWInfoProviderImpl* pThis, uint uiProfileCategoryID)
	{
		uint result = 2u;
		// Unsigned subtraction makes any id below 121 wrap to a large value, which falls to the
		// default of 2. Ids 121, 127 and 151 give 0, ids 122 and 152 give 1, and 131 gives 3.
		switch (uiProfileCategoryID - 121)
		{
		case 0u:
		case 6u:
		case 30u:
			result = 0u;
			break;
		case 1u:
		case 31u:
			result = 1u;
			break;
		case 10u:
			result = 3u;
			break;
		}
		return result;
	}

	internal unsafe static uint GetProfileSeriesIndex(HWInfoProviderImpl* pThis, uint uiProfileSeries)
	{
		uint result = 7u;
		// Uses the same offsets as GetProfileCategoryIndex with a different table: 121 and 127
		// give 3, 122 gives 2, 131 gives 5, 151 gives 6, and 152 gives 4. Everything else,
		// including ids under 121 after wraparound, gives 7.
		switch (uiProfileSeries - 121)
		{
		case 0u:
		case 6u:
			result = 3u;
			break;
		case 1u:
			result = 2u;
			break;
		case 10u:
			result = 5u;
			break;
		case 30u:
			result = 6u;
			break;
		case 31u:
			result = 4u;
			break;
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsSpecialCategory(HWInfoProviderImpl* pThis, ushort wCategoryID)
	{
		// Returns false for every category id.
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsExecModeSupported(HWInfoProviderImpl* pThis, int iExecMode)
	{
		bool result = true;
		bool supported;
		// Only execution mode 2 is reported unsupported; every other value, negatives included,
		// yields true.
		if (2 != iExecMode)
		{
			supported = result;
		}
		else
		{
			supported = false;
		}
		result = supported;
		return result;
	}

	internal unsafe static void Destruct(rd* pThis)
	{
		// Each Destruct overload in this class hands either the object itself or one member at
		// offset 4 to a single routine, casting the pointer on the way.
		hmz((ur*)pThis);
	}

	internal unsafe static void Destruct(re* pThis)
	{
		hmu((up*)pThis);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsPcTypeSupported(HWInfoProviderImpl* pThis, int iPcType)
	{
		bool result = true;
		bool supported;
		// Only PC type 4120 is rejected; every other value yields true.
		if (iPcType != 4120)
		{
			supported = result;
		}
		else
		{
			supported = false;
		}
		result = supported;
		return result;
	}

	internal unsafe static void Destruct(rg* pThis)
	{
		hmp((uk*)pThis);
	}

	internal unsafe static void Destruct(rh* pThis)
	{
		hmj((ui*)pThis);
	}

	internal unsafe static void Destruct(ProfileEnumDef* pThis)
	{
		// Only the member at byte offset 4 is passed on; the first word of the object is not
		// touched here.
		rh* member = (rh*)((long)pThis + 4L);
		hmj((ui*)member);
	}

	internal unsafe static void Destruct(ri* pThis)
	{
		hmf((uh*)pThis);
	}

	internal unsafe static void Destruct(rj* pThis)
	{
		hlw((uc*)pThis);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool MatchesDbId(rk* pThis, DbIdTable* db)
	{
		return euj((dx*)((long)db + 4L), (dx*)pThis);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetDispRemotePoints(HWInfoProviderImpl* pThis, uint dwVersion, uint dwOccupationCount, uint dwCyclicEX, uint dwRemotePoints, uint* dwDispRemotePoints)
	{
		bool isValid = true;
		uint pointsPerStation = 0u;
		*(int*)dwDispRemotePoints = 0;
		// Remote points map to points per station: 1 gives 0 but stays valid, 2 gives 8, 3 and 4
		// give 16, and 5 gives 32. A value of 0 wraps to the default, and anything above 5 is
		// marked invalid too, though the version branch below still runs.
		switch (dwRemotePoints - 1)
		{
		default:
			isValid = false;
			break;
		case 0u:
			break;
		case 1u:
			pointsPerStation = 8u;
			break;
		case 2u:
		case 3u:
			pointsPerStation = 16u;
			break;
		case 4u:
			pointsPerStation = 32u;
			break;
		}
		// The output is points per station times occupation count in unsigned arithmetic. For
		// example, remote points 3 with occupation 4 gives 16 × 4 = 64. An invalid remote-points
		// value leaves the factor at 0, so the output is 0 and false is returned.
		if (1 == dwVersion)
		{
			*(int*)dwDispRemotePoints = (int)(pointsPerStation * dwOccupationCount);
		}
		else if (2 == dwVersion)
		{
			// In version 2 the five-point case is not computed here. ddo receives the occupation
			// and cyclic values and writes the output itself, and its result replaces isValid.
			if (5 == dwRemotePoints)
			{
				isValid = ddo(pThis, dwOccupationCount, dwCyclicEX, dwDispRemotePoints);
			}
			else
			{
				*(int*)dwDispRemotePoints = (int)(pointsPerStation * dwOccupationCount);
			}
		}
		else
		{
			// Any version other than 1 or 2 is rejected, and the output keeps the 0 written on
			// entry.
			isValid = false;
		}
		return isValid;
	}

	internal unsafe static void Destruct(rm* pThis)
	{
		hlq((tz*)pThis);
	}

	internal unsafe static void Destruct(ro* pThis)
	{
		hlk((tw*)pThis);
	}

	internal unsafe static void Destruct(rp* pThis)
	{
		hla((tt*)pThis);
	}

	internal unsafe static void Destruct(rq* pThis)
	{
		hle((tu*)pThis);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsUnitCode6800(HWInfoProviderImpl* pThis, ushort wUnitCode)
	{
		// 26624 is hexadecimal 6800, so only that exact code matches; the next two methods follow
		// the same pattern with 6801 and 6820.
		return 26624 == wUnitCode;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsUnitCode6801(HWInfoProviderImpl* pThis, ushort wUnitCode)
	{
		return 26625 == wUnitCode;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsUnitCode6820(HWInfoProviderImpl* pThis, ushort wUnitCode)
	{
		return 26656 == wUnitCode;
	}

	internal unsafe static void Destruct(rr* pThis)
	{
		hks((to*)pThis);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsUnitCodeGroup6C00(HWInfoProviderImpl* pThis, ushort wUnitCode)
	{
		// Masking with 65504 (0xFFE0) clears the low five bits, so all 32 codes from 0x6C00 to
		// 0x6C1F match.
		return 27648 == (wUnitCode & 65504);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsUnitCodeGroup6C20(HWInfoProviderImpl* pThis, ushort wUnitCode)
	{
		// With the same mask this matches 0x6C20 to 0x6C3F, so the two group checks never overlap.
		return 27680 == (wUnitCode & 65504);
	}

	internal unsafe static void Destruct(rs* pThis)
	{
		hkm((tk*)pThis);
	}

	internal unsafe static short GetPCSeriesIndex(HWInfoProviderImpl* pThis, int iProfilePCSeries)
	{
		// Series 121 and 131 share index 1, 122 gets 2, and any other series returns -1.
		switch (iProfilePCSeries)
		{
		case 121:
		case 131:
			return 1;
		case 122:
			return 2;
		default:
			return -1;
		}
	}

	internal unsafe static short GetPCSeriesOrder(HWInfoProviderImpl* pThis, int iProfilePCSeries)
	{
		short result;
		// The order differs from the index: 122 comes first (1), 121 second (2) and 131 third (3),
		// while others give -1.
		switch (iProfilePCSeries)
		{
		case 121:
			result = 2;
			break;
		default:
			if (iProfilePCSeries != 122)
			{
				if (iProfilePCSeries != 131)
				{
					result = -1;
					break;
				}
				result = 3;
				break;
			}
			result = 1;
			break;
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsStationSupported(HWInfoProviderImpl* pThis, uint usStation)
	{
		bool result;
		// Only stations 2 and 3 are supported.
		if (2u != usStation && 3u != usStation)
		{
			result = false;
		}
		else
		{
			result = true;
		}
		return result;
	}

	internal unsafe static uint GetMaxPointCount(HWInfoProviderImpl* pThis)
	{
		// Returns a fixed limit of 32768 points whatever provider is passed.
		return 32768u;
	}

	internal unsafe static void Destruct(ry* pThis)
	{
		hki((ti*)pThis);
	}

	internal unsafe static void Destruct(rz* pThis)
	{
		hkc((tg*)pThis);
	}

	internal unsafe static void Destruct(sb* pThis)
	{
		hjw((tc*)pThis);
	}

	internal unsafe static void Destruct(sc* pThis)
	{
		hjm((sy*)pThis);
	}

	internal unsafe static void Destruct(ot* pThis)
	{
		// As in the ProfileEnumDef overload, only the member at offset 4 is passed on.
		sc* member = (sc*)((long)pThis + 4L);
		hjm((sy*)member);
	}

	internal unsafe static void Destruct(sd* pThis)
	{
		hjq((sz*)pThis);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsSpecialUnitCode(HWInfoProviderImpl* pThis, UnitKindEnum enuUnitKind, ushort wUnitCode)
	{
		bool isSpecial = false;
		// Each unit kind has its own code list, so a code from another kind's list does not count.
		// Kinds other than UNIT, DPL and BASE return false.
		switch (enuUnitKind)
		{
		case UnitKindEnum.UnitKindEnum_UNIT:
			if (26969 != wUnitCode && 26970 != wUnitCode)
			{
				break;
			}
			isSpecial = true;
			break;
		case UnitKindEnum.UnitKindEnum_DPL:
			if (26952 != wUnitCode && 26953 != wUnitCode && 26954 != wUnitCode)
			{
				break;
			}
			isSpecial = true;
			break;
		case UnitKindEnum.UnitKindEnum_BASE:
			if (50753 != wUnitCode && 50755 != wUnitCode)
			{
				break;
			}
			isSpecial = true;
			break;
		}
		return isSpecial;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsExtendedProfileSeries(HWInfoProviderImpl* pThis, int profileSeries)
	{
		bool result;
		// The three accepted series, 124, 133 and 154, are the last entry of each series list in
		// IsAddableUnit.
		if (124 != profileSeries && 154 != profileSeries && 133 != profileSeries)
		{
			result = false;
		}
		else
		{
			result = true;
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsCpuTypeGroupA(HWInfoProviderImpl* pThis, int iCPUType)
	{
		bool result = false;
		// Accepts ids 4097–4101 and 4609–4611, each of which is also in group 3 of
		// GetCpuTypeGroup.
		switch (iCPUType)
		{
		case 4097:
		case 4098:
		case 4099:
		case 4100:
		case 4101:
		case 4609:
		case 4610:
		case 4611:
			result = true;
			break;
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsCpuTypeGroupB(HWInfoProviderImpl* pThis, int iCPUType)
	{
		bool result = false;
		// The offset switch accepts the five consecutive ids 4104 through 4108; any other id lands
		// outside the listed cases and stays false.
		switch (iCPUType - 4104)
		{
		case 0:
		case 1:
		case 2:
		case 3:
		case 4:
			result = true;
			break;
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsCpuTypeGroupAOrB(HWInfoProviderImpl* pThis, int iCPUType)
	{
		bool result;
		// This list is exactly the union of the IsCpuTypeGroupA and IsCpuTypeGroupB lists, so it
		// matches or-ing those two calls.
		switch (iCPUType)
		{
		case 4097:
		case 4098:
		case 4099:
		case 4100:
		case 4101:
		case 4104:
		case 4105:
		case 4106:
		case 4107:
		case 4108:
		case 4609:
		case 4610:
		case 4611:
			result = true;
			break;
		default:
			result = false;
			break;
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsUnitPCSeries2(HWInfoProviderImpl* pThis, uint dwUnitPCSeries)
	{
		return 2u == dwUnitPCSeries;
	}

	internal unsafe static void Destruct(se* pThis)
	{
		hjf((su*)pThis);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNotCpuIdA(HWInfoProviderImpl* pThis, int iCpuID)
	{
		// IsCpuIdA–E return did's result unchanged and the IsNotCpuId variants return its
		// negation, so for one id each A–D pair always disagrees.
		return !did(pThis, iCpuID);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNotCpuIdB(HWInfoProviderImpl* pThis, int iCpuID)
	{
		return !did(pThis, iCpuID);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsCpuIdA(HWInfoProviderImpl* pThis, int iCpuID)
	{
		return did(pThis, iCpuID);
	}

	internal unsafe static RM2CPUModel GetRM2CpuModel(HWInfoProviderImpl* pThis, int lCpuID)
	{
		// Ids 7690–7692 map to the 16×16 model and 7695–7696 to the 32×32 model. Ids 7693, 7694
		// and any others give Unknown.
		switch (lCpuID - 7690)
		{
		case 0:
		case 1:
		case 2:
			return RM2CPUModel.RM2CPU_OpenCLCPUX16Y16;
		case 5:
		case 6:
			return RM2CPUModel.RM2CPU_OpenCLCPUX32Y32;
		default:
			return RM2CPUModel.RM2CPU_Unknown;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNotCpuIdC(HWInfoProviderImpl* pThis, int iCpuID)
	{
		return !did(pThis, iCpuID);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsCpuIdB(HWInfoProviderImpl* pThis, int iCpuID)
	{
		return did(pThis, iCpuID);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsCpuIdC(HWInfoProviderImpl* pThis, int iCpuID)
	{
		return did(pThis, iCpuID);
	}

	internal unsafe static void Destruct(sf* pThis)
	{
		hiz((sq*)pThis);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNotCpuIdD(HWInfoProviderImpl* pThis, int iCpuID)
	{
		return !did(pThis, iCpuID);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsCpuIdD(HWInfoProviderImpl* pThis, int iCpuID)
	{
		return did(pThis, iCpuID);
	}

	internal unsafe static uint GetSeriesKind(HWInfoProviderImpl* pThis, int pcSeries)
	{
		int result;
		// Series 12 gives 8, 13 gives 9, and every other series gives 5.
		if (pcSeries != 12)
		{
			int seriesValue;
			if (pcSeries == 13)
			{
				seriesValue = 9;
			}
			else
			{
				seriesValue = 5;
			}
			result = seriesValue;
		}
		else
		{
			result = 8;
		}
		return (uint)result;
	}

	internal unsafe static uint GetSeriesValueA(HWInfoProviderImpl* pThis, int pcSeries)
	{
		int result;
		// The GetSeriesValue methods and GetSeriesCode test only series 13, so series 12 gets the
		// same value as any other. Here 13 gives 27 and anything else 18.
		if (pcSeries == 13)
		{
			result = 27;
		}
		else
		{
			result = 18;
		}
		return (uint)result;
	}

	internal unsafe static uint GetSeriesValueB(HWInfoProviderImpl* pThis, int iPcSeries)
	{
		int result;
		if (iPcSeries == 13)
		{
			result = 38;
		}
		else
		{
			result = 36;
		}
		return (uint)result;
	}

	internal unsafe static uint GetSeriesValueC(HWInfoProviderImpl* pThis, int iPSeries)
	{
		int result;
		if (iPSeries == 13)
		{
			result = 39;
		}
		else
		{
			result = 37;
		}
		return (uint)result;
	}

	internal unsafe static uint GetSeriesValueD(HWInfoProviderImpl* pThis, int pcSeries)
	{
		int result;
		if (pcSeries == 13)
		{
			result = 28;
		}
		else
		{
			result = 16;
		}
		return (uint)result;
	}

	internal unsafe static ushort GetSeriesCode(HWInfoProviderImpl* pThis, int iPcSeries)
	{
		int result;
		if (iPcSeries == 13)
		{
			result = 194;
		}
		else
		{
			// 65535 is the largest ushort value and is returned for every series except 13.
			result = 65535;
		}
		return (ushort)result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsCpuIdE(HWInfoProviderImpl* pThis, int iCpuID)
	{
		return did(pThis, iCpuID);
	}

	internal unsafe static void Destruct(sg* pThis)
	{
		hit((sm*)pThis);
	}

	internal unsafe static void Destruct(pe* pThis)
	{
		rd* member = (rd*)((long)pThis + 4L);
		hmz((ur*)member);
	}

	internal unsafe static void Destruct(sh* pThis)
	{
		hin((sj*)pThis);
	}

	/// <summary>
	/// Stores the two pointers as 32-bit ints at offsets 0 and 4, so this layout holds only where
	/// pointers are 4 bytes. Each InitRange overload repeats this and returns the same object.
	/// </summary>
	internal unsafe static pd* InitRange(pd* pThis, pe* _First_arg, pe* _Last_arg)
	{
		*(int*)pThis = (int)_First_arg;
		*(int*)((long)pThis + 4L) = (int)_Last_arg;
		return pThis;
	}

	internal unsafe static pb* InitRange(pb* pThis, pc* _First_arg, pc* _Last_arg)
	{
		*(int*)pThis = (int)_First_arg;
		*(int*)((long)pThis + 4L) = (int)_Last_arg;
		return pThis;
	}

	internal unsafe static oz* InitRange(oz* pThis, ss* _First_arg, ss* _Last_arg)
	{
		*(int*)pThis = (int)_First_arg;
		*(int*)((long)pThis + 4L) = (int)_Last_arg;
		return pThis;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool NotEqual(ov* pThis, ov* _Right)
	{
		// Iterators compare by their first 32-bit word only, which is the stored pointer.
		return *(int*)pThis != *(int*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool Equal(ov* pThis, ov* _Right)
	{
		return *(int*)pThis == *(int*)_Right;
	}

	/// <summary>
	/// Copies the last pointer at offset 4 into the caller's iterator storage and returns it; Begin
	/// copies offset 0 instead.
	/// </summary>
	internal unsafe static ov* End(sv* pThis, ov* _Pred)
	{
		*(int*)_Pred = *(int*)((long)pThis + 4L);
		return _Pred;
	}

	internal unsafe static ov* Begin(sv* pThis, ov* _Pred)
	{
		*(int*)_Pred = *(int*)pThis;
		return _Pred;
	}

	internal unsafe static void Destruct(sv* pThis)
	{
		dsf(pThis);
	}

	internal unsafe static ou* InitRange(ou* pThis, int* _First_arg, int* _Last_arg)
	{
		*(int*)pThis = (int)_First_arg;
		*(int*)((long)pThis + 4L) = (int)_Last_arg;
		return pThis;
	}

	/// <summary>
	/// Both objects are handed to hoz, and the same pThis is returned.
	/// </summary>
	internal unsafe static sc* Assign(sc* pThis, sc* _Right)
	{
		hoz((sy*)pThis, (sy*)_Right);
		return pThis;
	}

	/// <summary>
	/// Returns its argument unchanged.
	/// </summary>
	internal unsafe static sw* GetSelf(sw* pThis)
	{
		return pThis;
	}

	internal unsafe static os* InitRange(os* pThis, ot* _First_arg, ot* _Last_arg)
	{
		*(int*)pThis = (int)_First_arg;
		*(int*)((long)pThis + 4L) = (int)_Last_arg;
		return pThis;
	}

	internal unsafe static oq* InitRange(oq* pThis, tb* _First_arg, tb* _Last_arg)
	{
		*(int*)pThis = (int)_First_arg;
		*(int*)((long)pThis + 4L) = (int)_Last_arg;
		return pThis;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool NotEqual(ow* pThis, ow* _Right)
	{
		return *(int*)pThis != *(int*)_Right;
	}

	internal unsafe static ol* InitRange(ol* pThis, om* _First_arg, om* _Last_arg)
	{
		*(int*)pThis = (int)_First_arg;
		*(int*)((long)pThis + 4L) = (int)_Last_arg;
		return pThis;
	}

	internal unsafe static void Destruct(rx* pThis)
	{
		dsl(pThis);
	}

	internal unsafe static rx* MoveFrom(rx* pThis, rx* _Right)
	{
		// Reads the three words of _Right and zeroes each one, then writes them into pThis in the
		// same order. For example, _Right {A,B,C} becomes {0,0,0} and pThis becomes {A,B,C}; the
		// former words of pThis are not read.
		int myEnd = *(int*)((long)_Right + 8L);
		*(int*)((long)_Right + 8L) = 0;
		int myLast = *(int*)((long)_Right + 4L);
		*(int*)((long)_Right + 4L) = 0;
		int myFirst = *(int*)_Right;
		*(int*)_Right = 0;
		*(int*)pThis = myFirst;
		*(int*)((long)pThis + 4L) = myLast;
		*(int*)((long)pThis + 8L) = myEnd;
		return pThis;
	}

	internal unsafe static oj* InitRange(oj* pThis, uint* _First_arg, uint* _Last_arg)
	{
		*(int*)pThis = (int)_First_arg;
		*(int*)((long)pThis + 4L) = (int)_Last_arg;
		return pThis;
	}

	internal unsafe static oi* InitRange(oi* pThis, tn* _First_arg, tn* _Last_arg)
	{
		*(int*)pThis = (int)_First_arg;
		*(int*)((long)pThis + 4L) = (int)_Last_arg;
		return pThis;
	}

	internal unsafe static of* InitRange(of* pThis, tq* _First_arg, tq* _Last_arg)
	{
		*(int*)pThis = (int)_First_arg;
		*(int*)((long)pThis + 4L) = (int)_Last_arg;
		return pThis;
	}

	internal unsafe static od* InitRange(od* pThis, oe* _First_arg, oe* _Last_arg)
	{
		*(int*)pThis = (int)_First_arg;
		*(int*)((long)pThis + 4L) = (int)_Last_arg;
		return pThis;
	}

	internal unsafe static oa* InitRange(oa* pThis, ob* _First_arg, ob* _Last_arg)
	{
		*(int*)pThis = (int)_First_arg;
		*(int*)((long)pThis + 4L) = (int)_Last_arg;
		return pThis;
	}

	internal unsafe static ny* InitRange(ny* pThis, nz* _First_arg, nz* _Last_arg)
	{
		*(int*)pThis = (int)_First_arg;
		*(int*)((long)pThis + 4L) = (int)_Last_arg;
		return pThis;
	}

	internal unsafe static oc* End(rn* pThis, oc* _Pred)
	{
		*(int*)_Pred = *(int*)((long)pThis + 4L);
		return _Pred;
	}

	/// <summary>
	/// Follows the same pattern as Begin for sv: it copies the word at offset 0 into _Pred and
	/// returns it.
	/// </summary>
	internal unsafe static oc* Begin(rn* pThis, oc* _Pred)
	{
		*(int*)_Pred = *(int*)pThis;
		return _Pred;
	}

	internal unsafe static void Destruct(rn* pThis)
	{
		dss(pThis);
	}

	internal unsafe static tx* GetSelf(tx* pThis)
	{
		return pThis;
	}

	internal unsafe static nw* InitRange(nw* pThis, nx* _First_arg, nx* _Last_arg)
	{
		*(int*)pThis = (int)_First_arg;
		*(int*)((long)pThis + 4L) = (int)_Last_arg;
		return pThis;
	}

	internal unsafe static ox* InitRange(ox* pThis, oy* _First_arg, oy* _Last_arg)
	{
		*(int*)pThis = (int)_First_arg;
		*(int*)((long)pThis + 4L) = (int)_Last_arg;
		return pThis;
	}

	internal unsafe static Mileria.GXW3.Entity.Native.Base.Product.stPCType* ElementAt(ua* pThis, uint _Pos)
	{
		// Elements are 16 bytes apart from the first pointer, so position 2 with a first pointer
		// of 0x1000 yields 0x1020.
		return (Mileria.GXW3.Entity.Native.Base.Product.stPCType*)((int)(_Pos * 16u) + *(int*)pThis);
	}

	internal unsafe static uint Count(ua* pThis)
	{
		// The byte distance from first to last, shifted right by 4, divides by the 16-byte element
		// size: 0x1030 − 0x1000 = 48 gives 3. Equal pointers give 0.
		return (uint)(*(int*)((long)pThis + 4L) - *(int*)pThis >> 4);
	}

	internal unsafe static void Destruct(ua* pThis)
	{
		dsu(pThis);
	}
}
