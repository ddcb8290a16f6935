/*
 * Provides low-level memory helpers that work on native structures through raw pointers:
 * field-by-field zeroing and copying of device records, bounds-checked copies, and growable arrays
 * with 48-, 32- and 8-byte elements. Each array keeps three 4-byte addresses: the first element at
 * offset 0, the end of the used elements at offset 4, and the end of the reserved storage at
 * offset 8. Iterator helpers hold one address and step by the element size. Append helpers build
 * the new element in place when the used end has not reached the reserved end, and call a separate
 * routine otherwise. All offsets are added to an address converted to int, so every layout here
 * assumes 4-byte pointers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Native.Base.ProjectInfo;

internal static partial class Module1
{
	/// <summary>
	/// Clears all 7 bytes of the record (byte 0, byte 1, the int at 2 and byte 6) one field at a
	/// time, then returns the same pointer so the call can be chained.
	/// </summary>
	internal unsafe static Project._STDEVICECODESET* arjc(Project._STDEVICECODESET* self)
	{
		*(byte*)self = 0;
		*(byte*)((int)self + 1) = 0;
		*(int*)((int)self + 2) = 0;
		*(byte*)((int)self + 6) = 0;
		return self;
	}

	/// <summary>
	/// Copies the same 7 bytes in the same field order as the clearing overload; source and
	/// destination are assumed not to overlap partially, since no temporary is used.
	/// </summary>
	[SpecialName]
	internal unsafe static Project._STDEVICECODESET* arjc(Project._STDEVICECODESET* self, Project._STDEVICECODESET* stSrc)
	{
		*(byte*)self = *(byte*)stSrc;
		*(byte*)((int)self + 1) = *(byte*)((int)stSrc + 1);
		*(int*)((int)self + 2) = *(int*)((int)stSrc + 2);
		*(byte*)((int)self + 6) = *(byte*)((int)stSrc + 6);
		return self;
	}

	/// <summary>
	/// Copies a 9-byte record as two ints at offsets 0 and 4 and one byte at offset 8, then returns
	/// the destination.
	/// </summary>
	[SpecialName]
	internal unsafe static Project._STDEVICENOSET* arjd(Project._STDEVICENOSET* self, Project._STDEVICENOSET* stSrc)
	{
		*(int*)self = *(int*)stSrc;
		*(int*)((int)self + 4) = *(int*)((int)stSrc + 4);
		*(byte*)((int)self + 8) = *(byte*)((int)stSrc + 8);
		return self;
	}

	/// <summary>
	/// Copies 20 bytes field by field. The first 7 bytes follow the same byte, byte, int, byte
	/// pattern as arjc, followed by ints at 7 and 11, a byte at 15 and an int at 16.
	/// </summary>
	[SpecialName]
	internal unsafe static Project._STDEVICE* arje(Project._STDEVICE* self, Project._STDEVICE* source)
	{
		*(byte*)self = *(byte*)source;
		*(byte*)((int)self + 1) = *(byte*)((int)source + 1);
		*(int*)((int)self + 2) = *(int*)((int)source + 2);
		*(byte*)((int)self + 6) = *(byte*)((int)source + 6);
		*(int*)((int)self + 7) = *(int*)((int)source + 7);
		*(int*)((int)self + 11) = *(int*)((int)source + 11);
		*(byte*)((int)self + 15) = *(byte*)((int)source + 15);
		*(int*)((int)self + 16) = *(int*)((int)source + 16);
		return self;
	}

	/// <summary>
	/// Stores the result of arjg in the static field kdd. The other one-line methods below follow
	/// the same pattern, each filling its own static field from arcp, arcq, arfk or another
	/// routine, so every field gets its own separate call.
	/// </summary>
	internal static void arjf()
	{
		Module1.kdd = Module1.arjg();
	}

	/// <summary>
	/// Placement form of new: the size and tag are ignored and the given address is returned
	/// unchanged, so construction happens in storage that the caller already owns.
	/// </summary>
	internal unsafe static void* @new(uint size, void* _Where, ch.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Checked copy returning 0 on success or an error code. The same code is also stored through
	/// _errno, and _invalid_parameter_noinfo is called before returning.
	/// </summary>
	internal unsafe static int arjh(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		// A zero-length copy succeeds before any pointer is checked, so null pointers are accepted
		// when nothing would be copied.
		if (_SourceSize == 0U)
		{
			return 0;
		}
		// A null destination, or a null source below, gives code 22.
		if (_Destination == null)
		{
			*Module1._errno() = 22;
			Module1._invalid_parameter_noinfo();
			return 22;
		}
		if (_Source == null)
		{
			*Module1._errno() = 22;
			Module1._invalid_parameter_noinfo();
			return 22;
		}
		// Example: a destination of 4 bytes and a source of 8 gives code 34 and copies nothing.
		if (_DestinationSize < _SourceSize)
		{
			*Module1._errno() = 34;
			Module1._invalid_parameter_noinfo();
			return 34;
		}
		// memmove is used, so overlapping source and destination ranges copy correctly.
		Module1.memmove(_Destination, _Source, (uint)_SourceSize);
		return 0;
	}

	internal static void arji()
	{
		Module1.kdw = Module1.arcp();
	}

	internal static void arjj()
	{
		Module1.kdu = Module1.arcq();
	}

	internal static void arjk()
	{
		Module1.kds = Module1.arfk();
	}

	internal static void arjl()
	{
		Module1.kdq = Module1.ariu();
	}

	internal static void arjm()
	{
		Module1.kdo = Module1.arjn();
	}

	internal unsafe static void* @new(uint size, void* _Where, pb.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Same checks, error codes and order as arjh.
	/// </summary>
	internal unsafe static int arjo(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0U)
		{
			return 0;
		}
		if (_Destination == null)
		{
			*Module1._errno() = 22;
			Module1._invalid_parameter_noinfo();
			return 22;
		}
		if (_Source == null)
		{
			*Module1._errno() = 22;
			Module1._invalid_parameter_noinfo();
			return 22;
		}
		if (_DestinationSize < _SourceSize)
		{
			*Module1._errno() = 34;
			Module1._invalid_parameter_noinfo();
			return 34;
		}
		Module1.memmove(_Destination, _Source, (uint)_SourceSize);
		return 0;
	}

	internal static void arjp()
	{
		Module1.keh = Module1.arcp();
	}

	internal static void arjq()
	{
		Module1.kef = Module1.arcq();
	}

	internal static void arjr()
	{
		Module1.ked = Module1.arfk();
	}

	internal static void arjs()
	{
		Module1.keb = Module1.arjt();
	}

	internal unsafe static void* @new(uint size, void* _Where, gk.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static int arju(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0U)
		{
			return 0;
		}
		if (_Destination == null)
		{
			*Module1._errno() = 22;
			Module1._invalid_parameter_noinfo();
			return 22;
		}
		if (_Source == null)
		{
			*Module1._errno() = 22;
			Module1._invalid_parameter_noinfo();
			return 22;
		}
		if (_DestinationSize < _SourceSize)
		{
			*Module1._errno() = 34;
			Module1._invalid_parameter_noinfo();
			return 34;
		}
		Module1.memmove(_Destination, _Source, (uint)_SourceSize);
		return 0;
	}

	internal static void arjv()
	{
		Module1.keu = Module1.arcp();
	}

	internal static void arjw()
	{
		Module1.kes = Module1.arcq();
	}

	internal static void arjx()
	{
		Module1.keq = Module1.arfk();
	}

	internal static void arjy()
	{
		Module1.keo = Module1.ariu();
	}

	internal static void arjz()
	{
		Module1.kem = Module1.arka();
	}

	internal unsafe static void* @new(uint size, void* _Where, fp.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static int arkb(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0U)
		{
			return 0;
		}
		if (_Destination == null)
		{
			*Module1._errno() = 22;
			Module1._invalid_parameter_noinfo();
			return 22;
		}
		if (_Source == null)
		{
			*Module1._errno() = 22;
			Module1._invalid_parameter_noinfo();
			return 22;
		}
		if (_DestinationSize < _SourceSize)
		{
			*Module1._errno() = 34;
			Module1._invalid_parameter_noinfo();
			return 34;
		}
		Module1.memmove(_Destination, _Source, (uint)_SourceSize);
		return 0;
	}

	internal static void arkc()
	{
		Module1.kfg = Module1.arcp();
	}

	internal static void arkd()
	{
		Module1.kfe = Module1.arcq();
	}

	internal static void arke()
	{
		Module1.kfc = Module1.arfk();
	}

	internal static void arkf()
	{
		Module1.kfa = Module1.arkg();
	}

	internal unsafe static void* @new(uint size, void* _Where, ls.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static int arkh(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0U)
		{
			return 0;
		}
		if (_Destination == null)
		{
			*Module1._errno() = 22;
			Module1._invalid_parameter_noinfo();
			return 22;
		}
		if (_Source == null)
		{
			*Module1._errno() = 22;
			Module1._invalid_parameter_noinfo();
			return 22;
		}
		if (_DestinationSize < _SourceSize)
		{
			*Module1._errno() = 34;
			Module1._invalid_parameter_noinfo();
			return 34;
		}
		Module1.memmove(_Destination, _Source, (uint)_SourceSize);
		return 0;
	}

	internal static void arki()
	{
		Module1.kfr = Module1.arcp();
	}

	internal static void arkj()
	{
		Module1.kfp = Module1.arcq();
	}

	internal static void arkk()
	{
		Module1.kfn = Module1.arfk();
	}

	internal static void arkl()
	{
		Module1.kfl = Module1.arkm();
	}

	internal unsafe static void* @new(uint size, void* _Where, lt.__clr_placement_new_t tag)
	{
		return _Where;
	}

	internal unsafe static int arkn(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		if (_SourceSize == 0U)
		{
			return 0;
		}
		if (_Destination == null)
		{
			*Module1._errno() = 22;
			Module1._invalid_parameter_noinfo();
			return 22;
		}
		if (_Source == null)
		{
			*Module1._errno() = 22;
			Module1._invalid_parameter_noinfo();
			return 22;
		}
		if (_DestinationSize < _SourceSize)
		{
			*Module1._errno() = 34;
			Module1._invalid_parameter_noinfo();
			return 34;
		}
		Module1.memmove(_Destination, _Source, (uint)_SourceSize);
		return 0;
	}

	/// <summary>
	/// Always returns null, whatever iterator is passed.
	/// </summary>
	internal unsafe static std._Container_base0* arko(std._Iterator_base0* self)
	{
		return null;
	}

	internal static void arkp()
	{
		Module1.kfz = Module1.arcp();
	}

	internal static void arkq()
	{
		Module1.kfx = Module1.arcq();
	}

	internal static void arkr()
	{
		Module1.kfv = Module1.arfk();
	}

	/// <summary>
	/// Iterator inequality compares only the stored addresses; the same holds for arlh and arlk,
	/// and the equality forms armq, armv and armx.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool arkx(std.agh* self, std.agh* _Right)
	{
		return *(int*)self != *(int*)_Right;
	}

	/// <summary>
	/// Pre-increment that moves the stored address forward by one 48-byte element and returns the
	/// same iterator.
	/// </summary>
	internal unsafe static std.agh* arky(std.agh* self)
	{
		*(int*)self += 48;
		return self;
	}

	internal unsafe static std.agf* arkz(std.agh* self)
	{
		return (std.agf*)(*(int*)self);
	}

	/// <summary>
	/// Writes an iterator at the used end (offset 4); arlb below writes one at the first element
	/// (offset 0).
	/// </summary>
	internal unsafe static std.agh* arla(std.acv* self, std.agh* ret)
	{
		*(int*)ret = *(int*)((int)self + 4);
		return ret;
	}

	internal unsafe static std.agh* arlb(std.acv* self, std.agh* ret)
	{
		*(int*)ret = *(int*)self;
		return ret;
	}

	internal unsafe static void arlc(std.acv* self, std.agf* _Val)
	{
		Module1.arld(self, _Val);
	}

	/// <summary>
	/// Appends a 48-byte element. When the used end differs from the reserved end there is room, so
	/// arle builds the element in place; otherwise arom is given the current end position and the
	/// value. The result is the address returned by whichever path ran.
	/// </summary>
	internal unsafe static std.agf* arld(std.acv* self, std.agf* value)
	{
		uint num = (uint)(*(int*)((int)self + 4));
		std.agf* result;
		if (num != (uint)(*(int*)((int)self + 8)))
		{
			result = Module1.arle(self, value);
		}
		else
		{
			result = Module1.arom(self, (int)num, value);
		}
		return result;
	}

	/// <summary>
	/// Builds the copy at the current end through chqy, then advances the end by 48 bytes and
	/// returns the old end, which is where the new element now sits. Example: an end of 0x1000
	/// becomes 0x1030, and 0x1000 is returned.
	/// </summary>
	internal unsafe static std.agf* arle(std.acv* self, std.agf* value)
	{
		Module1.chqy((std.agf*)(*(int*)((int)self + 4)), value);
		int num = *(int*)((int)self + 4);
		int result = num;
		*(int*)((int)self + 4) = num + 48;
		return (std.agf*)result;
	}

	internal unsafe static void arlf(std.acv* self)
	{
		Module1.armu(self);
	}

	/// <summary>
	/// Empty array: all three addresses are zero, so the size and the reserved capacity both
	/// compute to 0.
	/// </summary>
	internal unsafe static std.acv* arlg(std.acv* self)
	{
		*(int*)self = 0;
		*(int*)((int)self + 4) = 0;
		*(int*)((int)self + 8) = 0;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool arlh(std.agi* self, std.agi* _Right)
	{
		return *(int*)self != *(int*)_Right;
	}

	/// <summary>
	/// Steps by 32 bytes, the element size of the std.acu arrays.
	/// </summary>
	internal unsafe static std.agi* arli(std.agi* self)
	{
		*(int*)self += 32;
		return self;
	}

	internal unsafe static std.agc* arlj(std.agi* self)
	{
		return (std.agc*)(*(int*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool arlk(std.afz* self, std.afz* _Right)
	{
		return *(int*)self != *(int*)_Right;
	}

	/// <summary>
	/// Steps by 8 bytes, the element size of the std.agj arrays.
	/// </summary>
	internal unsafe static std.afz* arll(std.afz* self)
	{
		*(int*)self += 8;
		return self;
	}

	internal unsafe static std.abo* arlm(std.afz* self)
	{
		return (std.abo*)(*(int*)self);
	}

	internal unsafe static std.agi* arln(std.acu* self, std.agi* ret)
	{
		*(int*)ret = *(int*)((int)self + 4);
		return ret;
	}

	internal unsafe static std.agi* arlo(std.acu* self, std.agi* ret)
	{
		*(int*)ret = *(int*)self;
		return ret;
	}

	internal unsafe static void arlp(std.acu* self, std.agc* _Val)
	{
		Module1.arlq(self, _Val);
	}

	/// <summary>
	/// Same append logic as arld, for 32-byte elements: arlr when there is room, arot when the
	/// array is full.
	/// </summary>
	internal unsafe static std.agc* arlq(std.acu* self, std.agc* value)
	{
		uint num = (uint)(*(int*)((int)self + 4));
		std.agc* result;
		if (num != (uint)(*(int*)((int)self + 8)))
		{
			result = Module1.arlr(self, value);
		}
		else
		{
			result = Module1.arot(self, (int)num, value);
		}
		return result;
	}

	internal unsafe static void arls(std.acu* self)
	{
		Module1.arnb(self);
	}

	internal unsafe static std.acu* arlt(std.acu* self)
	{
		*(int*)self = 0;
		*(int*)((int)self + 4) = 0;
		*(int*)((int)self + 8) = 0;
		return self;
	}

	internal unsafe static std.aga* arlu(std.aga* self)
	{
		Module1.arfb((std.abx*)self);
		return self;
	}

	/// <summary>
	/// The element value lies 16 bytes past the node address held in the iterator; arlw and arnc
	/// use the same offset.
	/// </summary>
	internal unsafe static std.abt* arlv(std.aga* self)
	{
		return (std.abt*)(*(int*)self + 16);
	}

	internal unsafe static std.abt* arlw(std.abs* self)
	{
		return (std.abt*)(*(int*)self + 16);
	}

	internal unsafe static std.aga* arev(std.abu* self, std.aga* ret)
	{
		*(int*)ret = *(int*)self;
		return ret;
	}

	/// <summary>
	/// Indexed access with a bounds check. The count is (end - first) &gt;&gt; 3, and arnf is
	/// called when _Pos is not below it. Example: with 5 elements, _Pos 5 triggers arnf, while _Pos
	/// 4 gives first + 32.
	/// </summary>
	internal unsafe static std.abo* arly(std.agj* self, uint _Pos)
	{
		int num = *(int*)self;
		if ((uint)(*(int*)((int)self + 4) - num >> 3) <= _Pos)
		{
			Module1.arnf();
		}
		return (std.abo*)((int)(_Pos * 8U) + num);
	}

	/// <summary>
	/// Unchecked indexing: no size comparison is made before computing first + _Pos * 8; chqq below
	/// does the same.
	/// </summary>
	internal unsafe static std.abo* arlz(std.agj* self, uint _Pos)
	{
		return (std.abo*)((int)(_Pos * 8U) + *(int*)self);
	}

	internal unsafe static std.abo* chqq(std.agj* self, uint _Pos)
	{
		return (std.abo*)((int)(_Pos * 8U) + *(int*)self);
	}

	/// <summary>
	/// Element count of an 8-byte array, taken from the used end rather than the reserved end.
	/// </summary>
	internal unsafe static uint arma(std.agj* self)
	{
		return (uint)(*(int*)((int)self + 4) - *(int*)self >> 3);
	}

	internal unsafe static std.afz* armb(std.agj* self, std.afz* ret)
	{
		*(int*)ret = *(int*)((int)self + 4);
		return ret;
	}

	internal unsafe static std.afz* armc(std.agj* self, std.afz* ret)
	{
		*(int*)ret = *(int*)self;
		return ret;
	}

	internal unsafe static std.agk* armc(std.agj* self, std.agk* ret)
	{
		*(int*)ret = *(int*)self;
		return ret;
	}

	/// <summary>
	/// Destroys every element from first to used end through arfo, one element at a time, then sets
	/// the used end back to first. The size becomes zero, while the reserved storage and its end
	/// address stay as they were.
	/// </summary>
	internal unsafe static void armd(std.agj* self)
	{
		std.abo* ptr = (std.abo*)(*(int*)((int)self + 4));
		std.abo* ptr2 = (std.abo*)(*(int*)self);
		if (ptr2 != ptr)
		{
			do
			{
				Module1.arfo((std.abw*)ptr2, (std.aby*)ptr2);
				ptr2 = (std.abo*)((int)ptr2 + 8);
			}
			while (ptr2 != ptr);
		}
		*(int*)((int)self + 4) = *(int*)self;
	}

	internal unsafe static void armf(std.agj* self, std.abo* _Val)
	{
		Module1.armg(self, _Val);
	}

	/// <summary>
	/// Append for 8-byte elements, following the same full/not-full split as arld, with armh and
	/// arpe as the two paths.
	/// </summary>
	internal unsafe static std.abo* armg(std.agj* self, std.abo* value)
	{
		uint num = (uint)(*(int*)((int)self + 4));
		std.abo* result;
		if (num != (uint)(*(int*)((int)self + 8)))
		{
			result = Module1.armh(self, value);
		}
		else
		{
			result = Module1.arpe(self, (int)num, value);
		}
		return result;
	}

	/// <summary>
	/// Copy-constructs the new element at the used end through arff, advances the end by 8 bytes
	/// and returns the old end.
	/// </summary>
	internal unsafe static std.abo* armh(std.agj* self, std.abo* value)
	{
		std.abo* ptr = (std.abo*)(*(int*)((int)self + 4));
		Module1.arff((std.abu*)ptr, (std.abu*)value);
		int num = *(int*)((int)self + 4);
		int result = num;
		*(int*)((int)self + 4) = num + 8;
		return (std.abo*)result;
	}

	internal unsafe static void chqr(std.agj* self, std.abo* _Val)
	{
		Module1.armi(self, _Val);
	}

	/// <summary>
	/// A second append path with the same room check; it uses armj and arph instead of armh and
	/// arpe.
	/// </summary>
	internal unsafe static std.abo* armi(std.agj* self, std.abo* value)
	{
		uint num = (uint)(*(int*)((int)self + 4));
		std.abo* result;
		if (num != (uint)(*(int*)((int)self + 8)))
		{
			result = Module1.armj(self, value);
		}
		else
		{
			result = Module1.arph(self, (int)num, value);
		}
		return result;
	}

	internal unsafe static void armk(std.agj* self)
	{
		Module1.arng(self);
	}

	internal unsafe static std.agj* arml(std.agj* self)
	{
		*(int*)self = 0;
		*(int*)((int)self + 4) = 0;
		*(int*)((int)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// Stores only the node address; the owner argument is not recorded. armn, armr, armw and army
	/// likewise keep only the pointer.
	/// </summary>
	internal unsafe static std.aga* armm(std.aga* self, std.abv* node, std.abw* owner)
	{
		*(int*)self = (int)node;
		return self;
	}

	internal unsafe static std.agk* armn(std.agk* self, std.abo* ptr, std._Container_base0* container)
	{
		*(int*)self = (int)ptr;
		return self;
	}

	internal unsafe static std.abt* armo(std.abt* _Val)
	{
		return _Val;
	}

	internal unsafe static std.abt* armp(std.abt* _Val)
	{
		return _Val;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool armq(std.agh* self, std.agh* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	internal unsafe static std.agh* armr(std.agh* self, std.agf* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	/// <summary>
	/// Returns the array's own address viewed as another type. These views, like armz, arnd, arnk,
	/// arnp, arns, chqs and chqt, start at offset 0.
	/// </summary>
	internal unsafe static std.agn* arms(std.acv* self)
	{
		return (std.agn*)self;
	}

	/// <summary>
	/// Empty body: calling it has no effect on the range. The same is true of arna, arne, arnj,
	/// arnn, arno and arpm.
	/// </summary>
	internal unsafe static void armt(std.acv* self, std.agf* first, std.agf* last)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool armv(std.agi* self, std.agi* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	internal unsafe static std.agi* armw(std.agi* self, std.agc* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool armx(std.afz* self, std.afz* _Right)
	{
		return *(int*)self == *(int*)_Right;
	}

	internal unsafe static std.afz* army(std.afz* self, std.abo* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)self = (int)_Parg;
		return self;
	}

	internal unsafe static std.ago* armz(std.acu* self)
	{
		return (std.ago*)self;
	}

	internal unsafe static void arna(std.acu* self, std.agc* first, std.agc* last)
	{
	}

	internal unsafe static std.abt* arnc(std.aga* self)
	{
		return (std.abt*)(*(int*)self + 16);
	}

	internal unsafe static std.agp* arnd(std.agj* self)
	{
		return (std.agp*)self;
	}

	internal unsafe static void arne(std.agj* self, std.abo* first, std.abo* last)
	{
	}

	/// <summary>
	/// Runs arfo on each 8-byte element from _First up to, but not including, _Last; an empty range
	/// does nothing.
	/// </summary>
	internal unsafe static void arnh(std.agj* self, std.abo* _First, std.abo* _Last)
	{
		std.abo* ptr = _First;
		if (_First != _Last)
		{
			do
			{
				Module1.arfo((std.abw*)ptr, (std.aby*)ptr);
				ptr = (std.abo*)((int)ptr + 8);
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// Reads the length at offset 16 and the capacity at offset 20 of _Right, picks where its
	/// characters live, and passes that address and the length to arbh.
	/// </summary>
	internal unsafe static void arni(std.uc* self, std.uc* _Right, std.td tag)
	{
		uint num = (uint)(*(int*)((int)_Right + 16));
		char* ptr = (char*)_Right;
		int num2;
		// A capacity below 8 means the characters are stored inside the object itself, starting at
		// offset 0. Otherwise offset 0 holds the address of separate storage. Example: capacity 7
		// reads in place, while capacity 15 follows the stored address.
		if ((uint)(*(int*)((int)_Right + 20)) < 8U)
		{
			num2 = 0;
		}
		else
		{
			num2 = 1;
		}
		if (num2 != 0)
		{
			ptr = (char*)(*(int*)_Right);
		}
		Module1.arbh(self, ptr, num);
	}

	internal unsafe static void arnj(std.agh* self, std.agh* _Right)
	{
	}

	internal unsafe static std.agn* arnk(std.agq* self)
	{
		return (std.agn*)self;
	}

	internal unsafe static void arnn(std.agi* self, std.agi* _Right)
	{
	}

	internal unsafe static void arno(std.afz* self, std.afz* _Right)
	{
	}

	internal unsafe static std.ago* arnp(std.agr* self)
	{
		return (std.ago*)self;
	}

	internal unsafe static std.agp* arns(std.ags* self)
	{
		return (std.agp*)self;
	}

	/// <summary>
	/// A 32-byte agc element holds an 8-byte integer at offset 0 (read through arnw) and a uc value
	/// at offset 8.
	/// </summary>
	internal unsafe static std.uc* arnv(std.agc* _Tuple)
	{
		return (std.uc*)((int)_Tuple + 8);
	}

	internal unsafe static ulong* arnw(std.agc* _Tuple)
	{
		return (ulong*)_Tuple;
	}

	/// <summary>
	/// Moves an 8-byte-element iterator by _Off elements. Example: _Off 3 adds 24 bytes and _Off -1
	/// subtracts 8, because the shift keeps the sign. arqe and arre do the same and return the
	/// iterator.
	/// </summary>
	internal unsafe static void arnx(std.agk* _Where, int _Off)
	{
		*(int*)_Where += _Off << 3;
	}

	/// <summary>
	/// A 48-byte agf element holds two uc values: one at offset 0 (arod) and one at offset 24.
	/// </summary>
	internal unsafe static std.uc* aroc(std.agf* _Tuple)
	{
		return (std.uc*)((int)_Tuple + 24);
	}

	internal unsafe static std.uc* arod(std.agf* _Tuple)
	{
		return (std.uc*)_Tuple;
	}

	/// <summary>
	/// Returns the negation of arts on the same pair of arguments.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool aroe(std.uc* _Left, std.uc* _Right)
	{
		return !Module1.arts(_Left, _Right);
	}

	internal unsafe static std.abo* arog(std.abo* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.agu* aroh(std.agu* _Val)
	{
		return _Val;
	}

	internal unsafe static std.agf* aroi(std.agf* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.agf* aroj(std.agf* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.agf* arok(std.agf* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void arol(std.agn* allocator, std.agf* _Ptr, std.agf* value)
	{
		Module1.chqy(_Ptr, value);
	}

	internal unsafe static std.agq* aron(std.agq* self, std._Zero_then_variadic_args_t tag)
	{
		*(int*)self = 0;
		*(int*)((int)self + 4) = 0;
		*(int*)((int)self + 8) = 0;
		return self;
	}

	internal unsafe static std.agw* aroo(std.agw* _Val)
	{
		return _Val;
	}

	internal unsafe static std.agc* arop(std.agc* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.agc* aroq(std.agc* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.agc* aror(std.agc* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static std.agr* arou(std.agr* self, std._Zero_then_variadic_args_t tag)
	{
		*(int*)self = 0;
		*(int*)((int)self + 4) = 0;
		*(int*)((int)self + 8) = 0;
		return self;
	}

	internal unsafe static std.agy* arox(std.agy* _Val)
	{
		return _Val;
	}

	internal unsafe static std.agy* aroy(std.agy* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Assigns each element of [_First, _Last) onto _Dest in order. For every pair, arru clears the
	/// target and arrs then copies the source into it. An element is skipped when target and source
	/// share the same address. The result is _Dest advanced past the last written element, or _Dest
	/// unchanged when the range is empty.
	/// </summary>
	internal unsafe static std.abo* aroz(std.abo* _First, std.abo* _Last, std.abo* _Dest)
	{
		if (_First != _Last)
		{
			std.abo* ptr = _First;
			do
			{
				if (_Dest != ptr)
				{
					Module1.arru((std.abu*)_Dest);
					Module1.arrs((std.abu*)_Dest, (std.abu*)ptr);
				}
				_Dest = (std.abo*)((int)_Dest + 8);
				ptr = (std.abo*)((int)ptr + 8);
			}
			while (ptr != _Last);
		}
		return _Dest;
	}

	internal unsafe static std.abo* arpa(std.abo* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void arpb(std.agp* allocator, std.abo* _Ptr)
	{
		Module1.arfo((std.abw*)_Ptr, (std.aby*)_Ptr);
	}

	internal unsafe static std.abo* arpc(std.abo* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void arpd(std.agp* allocator, std.abo* _Ptr, std.abo* value)
	{
		Module1.arff((std.abu*)_Ptr, (std.abu*)value);
	}

	internal unsafe static std.abo* arpf(std.abo* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.ags* arpi(std.ags* self, std._Zero_then_variadic_args_t tag)
	{
		*(int*)self = 0;
		*(int*)((int)self + 4) = 0;
		*(int*)((int)self + 8) = 0;
		return self;
	}

	internal unsafe static std.uc* arpj(std.uc* _Val)
	{
		return _Val;
	}

	internal unsafe static std.abt* arpk(std.abt* _Val)
	{
		return _Val;
	}

	internal unsafe static void arpl(std.abo* _First, std.abo* _Last, std.agp* _Al)
	{
		if (_First != _Last)
		{
			do
			{
				Module1.arfo((std.abw*)_First, (std.aby*)_First);
				_First = (std.abo*)((int)_First + 8);
			}
			while (_First != _Last);
		}
	}

	internal unsafe static void arpm(std.wj* _Left, std.wj* _Right)
	{
	}

	/// <summary>
	/// Destroys the element through arfo and, only when bit 0 of flags is set, frees its 8 bytes.
	/// The pointer is returned either way, so the caller must not use it after the free path.
	/// </summary>
	internal unsafe static void* arpu(std.abo* self, uint flags)
	{
		Module1.arfo((std.abw*)self, (std.aby*)self);
		if (((ulong)flags & 1UL) != 0UL)
		{
			Module1.delete(self, 8U);
		}
		return (void*)self;
	}

	internal unsafe static std.agu* arpv(std.agu* self)
	{
		*(int*)self = 0;
		*(int*)((int)self + 4) = 0;
		*(int*)((int)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// Works out the new capacity for a 48-byte array: the current capacity grows by half, capped
	/// at 89478485, and the result is raised to _Newsize if it would otherwise fall short.
	/// </summary>
	internal unsafe static uint arpy(std.acv* self, uint _Newsize)
	{
		uint num = (uint)((*(int*)((int)self + 8) - *(int*)self) / 48);
		uint num2 = num >> 1;
		uint result;
		// Checking cap > max - cap/2 keeps cap + cap/2 from going past the maximum. Example: a
		// capacity of 80000000 gives 40000000 extra, which would exceed 89478485, so the maximum
		// is returned.
		if (num > 89478485U - num2)
		{
			result = 89478485U;
		}
		else
		{
			uint num3 = num2 + num;
			// Example: capacity 10 and _Newsize 11 give 15. Capacity 1 and _Newsize 2 give 1 + 0 =
			// 1, which is below the request, so 2 is returned.
			result = ((num3 < _Newsize) ? _Newsize : num3);
		}
		return result;
	}

	/// <summary>
	/// Forwards the range and destination to arsm with the array itself as the allocator view; arqa
	/// returns arsm's result instead of dropping it.
	/// </summary>
	internal unsafe static void arpz(std.acv* self, std.agf* _First, std.agf* _Last, std.agf* _Dest)
	{
		Module1.arsm(_First, _Last, _Dest, (std.agn*)self);
	}

	internal unsafe static std.agf* arqa(std.acv* self, std.agf* _First, std.agf* _Last, std.agf* _Dest)
	{
		return Module1.arsm(_First, _Last, _Dest, (std.agn*)self);
	}

	internal unsafe static uint arqb(std.acv* self)
	{
		return 89478485U;
	}

	/// <summary>
	/// Allocates storage for _Count 48-byte elements. Counts above 89478485 call aqyo first;
	/// 89478485 * 48 = 4294967280, so an allowed count cannot overflow the 32-bit byte size. Sizes
	/// of 4096 bytes or more go through arec, smaller nonzero sizes through new, and zero returns
	/// null.
	/// </summary>
	internal unsafe static std.agf* arqc(std.agn* self, uint _Count)
	{
		if (_Count > 89478485U)
		{
			Module1.aqyo();
		}
		uint num = _Count * 48U;
		void* result;
		if (num >= 4096U)
		{
			result = Module1.arec(num);
		}
		else if (num != 0U)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (std.agf*)result;
	}

	internal unsafe static std.agn* arqd(std.agn* self)
	{
		return self;
	}

	internal unsafe static std.agk* arqe(std.agk* self, int _Off)
	{
		*(int*)self += _Off << 3;
		return self;
	}

	internal unsafe static std.agw* arqf(std.agw* self)
	{
		*(int*)self = 0;
		*(int*)((int)self + 4) = 0;
		*(int*)((int)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// Capacity growth for 32-byte arrays, with the same half-again rule as arpy and a cap of
	/// 134217727, which is the largest count whose size in bytes fits in 32 bits.
	/// </summary>
	internal unsafe static uint arqi(std.acu* self, uint _Newsize)
	{
		uint num = (uint)((*(int*)((int)self + 8) - *(int*)self) >> 5);
		uint result;
		if (num > 134217727U - (num >> 1))
		{
			result = 134217727U;
		}
		else
		{
			uint num2 = num >> 1;
			uint num3 = num2 + num;
			result = ((num3 < _Newsize) ? _Newsize : num3);
		}
		return result;
	}

	internal unsafe static void arqj(std.acu* self, std.agc* _First, std.agc* _Last, std.agc* _Dest)
	{
		Module1.arsp(_First, _Last, _Dest, (std.ago*)self);
	}

	internal unsafe static std.agc* arqk(std.acu* self, std.agc* _First, std.agc* _Last, std.agc* _Dest)
	{
		return Module1.arsp(_First, _Last, _Dest, (std.ago*)self);
	}

	internal unsafe static uint arql(std.acu* self)
	{
		return 134217727U;
	}

	/// <summary>
	/// Same allocation rule as arqc for 32-byte elements: 134217727 * 32 = 4294967264, which still
	/// fits in 32 bits.
	/// </summary>
	internal unsafe static std.agc* arqm(std.ago* self, uint _Count)
	{
		if (_Count > 134217727U)
		{
			Module1.aqyo();
		}
		uint num = _Count * 32U;
		void* result;
		if (num >= 4096U)
		{
			result = Module1.arec(num);
		}
		else if (num != 0U)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (std.agc*)result;
	}

	internal unsafe static std.ago* arqn(std.ago* self)
	{
		return self;
	}

	internal unsafe static std.ahb* arqo(std.aga* self, std.ahb* ret)
	{
		*(int*)ret = *(int*)self;
		return ret;
	}

	/// <summary>
	/// Assigns one element: it clears self with arru, then copies _Right into it with arrs, and
	/// skips both when the two are the same object.
	/// </summary>
	internal unsafe static std.abo* arqp(std.abo* self, std.abo* _Right)
	{
		if (self != _Right)
		{
			Module1.arru((std.abu*)self);
			Module1.arrs((std.abu*)self, (std.abu*)_Right);
		}
		return self;
	}

	/// <summary>
	/// Builds self as a copy of _Right through arff without clearing first, so self must be
	/// unconstructed storage.
	/// </summary>
	internal unsafe static std.abo* chrb(std.abo* self, std.abo* _Right)
	{
		Module1.arff((std.abu*)self, (std.abu*)_Right);
		return self;
	}

	internal unsafe static std.agy* arqr(std.agy* self)
	{
		*(int*)self = 0;
		*(int*)((int)self + 4) = 0;
		*(int*)((int)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// Capacity growth for 8-byte arrays with a cap of 536870911. Example: a capacity of 4 and a
	/// request of 5 give 6.
	/// </summary>
	internal unsafe static uint arqu(std.agj* self, uint _Newsize)
	{
		uint num = (uint)((*(int*)((int)self + 8) - *(int*)self) >> 3);
		uint result;
		if (num > 536870911U - (num >> 1))
		{
			result = 536870911U;
		}
		else
		{
			uint num2 = num >> 1;
			uint num3 = num2 + num;
			result = ((num3 < _Newsize) ? _Newsize : num3);
		}
		return result;
	}

	/// <summary>
	/// Forwards to arta, while arqw forwards the same arguments to arst and returns its result.
	/// </summary>
	internal unsafe static void arqv(std.agj* self, std.abo* _First, std.abo* _Last, std.abo* _Dest)
	{
		Module1.arta(_First, _Last, _Dest, (std.agp*)self);
	}

	internal unsafe static std.abo* arqw(std.agj* self, std.abo* _First, std.abo* _Last, std.abo* _Dest)
	{
		return Module1.arst(_First, _Last, _Dest, (std.agp*)self);
	}

	internal unsafe static uint arqx(std.agj* self)
	{
		return 536870911U;
	}

	/// <summary>
	/// Same allocation rule for 8-byte elements; 536870911 * 8 = 4294967288, which fits in 32 bits.
	/// </summary>
	internal unsafe static std.abo* arqy(std.agp* self, uint _Count)
	{
		if (_Count > 536870911U)
		{
			Module1.aqyo();
		}
		uint num = _Count * 8U;
		void* result;
		if (num >= 4096U)
		{
			result = Module1.arec(num);
		}
		else if (num != 0U)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (std.abo*)result;
	}

	internal unsafe static std.agp* arqz(std.agp* self)
	{
		return self;
	}

	internal unsafe static std.ahb* arra(std.ahb* self, std.abv* node, std.abw* owner)
	{
		*(int*)self = (int)node;
		return self;
	}

	internal unsafe static std.agn* chqs(std.acv* self)
	{
		return (std.agn*)self;
	}

	internal unsafe static void arrb(std.acv* self, std.agf* _First, std.agf* _Last, std.agf* _Dest, std.te tag)
	{
		Module1.arsm(_First, _Last, _Dest, (std.agn*)self);
	}

	/// <summary>
	/// Reserved capacity counted in 48-byte elements, taken from the reserved end rather than the
	/// used end.
	/// </summary>
	internal unsafe static uint arrc(std.acv* self)
	{
		return (uint)((*(int*)((int)self + 8) - *(int*)self) / 48);
	}

	internal unsafe static uint arrd(std.agn* allocator)
	{
		return 89478485U;
	}

	internal unsafe static std.afz* arre(std.afz* self, int _Off)
	{
		*(int*)self += _Off << 3;
		return self;
	}

	internal unsafe static std.ago* chqt(std.acu* self)
	{
		return (std.ago*)self;
	}

	internal unsafe static void arrf(std.acu* self, std.agc* _First, std.agc* _Last, std.agc* _Dest, std.te tag)
	{
		Module1.arsp(_First, _Last, _Dest, (std.ago*)self);
	}

	/// <summary>
	/// Reserved capacity in 32-byte elements, using a shift by 5 in place of a division.
	/// </summary>
	internal unsafe static uint arrg(std.acu* self)
	{
		return (uint)(*(int*)((int)self + 8) - *(int*)self >> 5);
	}

	internal unsafe static uint arrh(std.ago* allocator)
	{
		return 134217727U;
	}

	/// <summary>
	/// Empty body: the node pointer passed in is neither used nor freed.
	/// </summary>
	internal unsafe static void arri(std.abw* self, std.abv* _Ptr)
	{
	}
}
