internal partial class Module1
{
	/// <summary>
	/// Runs cmw on the object, then frees its 12-byte block only when bit 0 of flags is set. With
	/// flags 0 the caller still owns the memory. With flags 1 the memory is gone, yet self is still
	/// returned, so the result must not be touched after passing 1.
	/// </summary>
	internal unsafe static void* dsq(Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_INTPRIORITY_COMBO_INFO* self, uint flags)
	{
		cmw((std.lf*)self);
		if ((flags & 1) != 0)
		{
			delete(self, 12u);
		}
		return self;
	}

	/// <summary>
	/// Follows the same pattern as dsq: member cleanup through dug first, then an optional free of
	/// the whole 116-byte block. The cleanup has to come first because it reads the block that
	/// delete releases.
	/// </summary>
	internal unsafe static void* dsr(Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_NETCCOMPOSITION_ROW_INFO* self, uint flags)
	{
		dug(self);
		if ((flags & 1) != 0)
		{
			delete(self, 116u);
		}
		return self;
	}

	/// <summary>
	/// Only the part at byte offset 24 is cleaned, by dws, which is the same work dui does without
	/// freeing. The 36-byte block is released only for flags bit 0.
	/// </summary>
	internal unsafe static void* dsw(Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_NETCCOMPOSITION_SET_ITEM* self, uint flags)
	{
		dws((std.la*)((byte*)self + 24));
		if ((flags & 1) != 0)
		{
			delete(self, 36u);
		}
		return self;
	}

	/// <summary>
	/// Each of the following methods uses the same cleanup-then-optional-free shape and passes its
	/// own byte size to delete: 104 here, then 180, 48, 60, 60, 54, 234, 200 and 336.
	/// </summary>
	internal unsafe static void* dta(Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_INTPRIORITY_FIXEDSCAN* self, uint flags)
	{
		brg(self);
		if ((flags & 1) != 0)
		{
			delete(self, 104u);
		}
		return self;
	}

	internal unsafe static void* dtc(Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_DEVRANGE_ITEM* self, uint flags)
	{
		dum(self);
		if ((flags & 1) != 0)
		{
			delete(self, 180u);
		}
		return self;
	}

	internal unsafe static void* dtd(Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_COMBOCTRL* self, uint flags)
	{
		dun(self);
		if ((flags & 1) != 0)
		{
			delete(self, 48u);
		}
		return self;
	}

	internal unsafe static void* dte(Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_UNITSTRCTRL* self, uint flags)
	{
		duo(self);
		if ((flags & 1) != 0)
		{
			delete(self, 60u);
		}
		return self;
	}

	internal unsafe static void* dtf(Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_MULTI_ROWCTRL* self, uint flags)
	{
		dup(self);
		if ((flags & 1) != 0)
		{
			delete(self, 60u);
		}
		return self;
	}

	internal unsafe static void* dtj(Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_ROWCTRL* self, uint flags)
	{
		dut(self);
		if ((flags & 1) != 0)
		{
			delete(self, 54u);
		}
		return self;
	}

	internal unsafe static void* dtl(Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_CHANNEL_ITEM* self, uint flags)
	{
		duv(self);
		if ((flags & 1) != 0)
		{
			delete(self, 234u);
		}
		return self;
	}

	internal unsafe static void* dtm(Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_SIMPLE_ITEM* self, uint flags)
	{
		duw(self);
		if ((flags & 1) != 0)
		{
			delete(self, 200u);
		}
		return self;
	}

	internal unsafe static void* dtp(Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_NETCCOMPOSITION* self, uint flags)
	{
		duz(self);
		if ((flags & 1) != 0)
		{
			delete(self, 336u);
		}
		return self;
	}

	/// <summary>
	/// The cleanup reaches two levels in. The inner structure starts 4 bytes into self, and cli
	/// works on its part 6 bytes further, so at self+10. The 24-byte block is freed only for flags
	/// bit 0.
	/// </summary>
	internal unsafe static void* dtr(std.ki* self, uint flags)
	{
		Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO* ptr = (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO*)((byte*)self + 4);
		cli((std.km*)((byte*)ptr + 6));
		if ((flags & 1) != 0)
		{
			delete(self, 24u);
		}
		return self;
	}

	/// <summary>
	/// The inner structure sits at self+4 and its member at +2, so dbg gets self+6 twice, once
	/// under each of two pointer types. The 16-byte block is freed only when bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* dts(std.kc* self, uint flags)
	{
		Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO* ptr = (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO*)((byte*)self + 4);
		std.gg* ptr2 = (std.gg*)((byte*)ptr + 2);
		dbg((std.pb*)ptr2, (std.rk*)ptr2);
		if ((flags & 1) != 0)
		{
			delete(self, 16u);
		}
		return self;
	}

	/// <summary>
	/// Cleans only the part 8 bytes into the structure; the first 8 bytes are left as they are.
	/// </summary>
	internal unsafe static void dua(Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_NETCOMPOSITION_PDOMAPPING* self)
	{
		clt((std.kt*)((byte*)self + 8));
	}

	/// <summary>
	/// Does the cleanup half of dsq without any free, so the caller keeps the memory.
	/// </summary>
	internal unsafe static void duf(Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_INTPRIORITY_COMBO_INFO* self)
	{
		cmw((std.lf*)self);
	}

	/// <summary>
	/// Non-freeing counterpart of dsw, again working on offset 24.
	/// </summary>
	internal unsafe static void dui(Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_NETCCOMPOSITION_SET_ITEM* self)
	{
		dws((std.la*)((byte*)self + 24));
	}

	/// <summary>
	/// Does the same walk as dtr without freeing. Because it starts 4 bytes in, dva(p) reaches the
	/// same bytes as dvc(p+4).
	/// </summary>
	internal unsafe static void dva(std.ki* self)
	{
		Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO* ptr = (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO*)((byte*)self + 4);
		cli((std.km*)((byte*)ptr + 6));
	}

	/// <summary>
	/// Non-freeing counterpart of dts; like dvd(p+4), it reaches p+6.
	/// </summary>
	internal unsafe static void dvb(std.kc* self)
	{
		Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO* ptr = (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO*)((byte*)self + 4);
		std.gg* ptr2 = (std.gg*)((byte*)ptr + 2);
		dbg((std.pb*)ptr2, (std.rk*)ptr2);
	}

	internal unsafe static void dvc(Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO* self)
	{
		cli((std.km*)((byte*)self + 6));
	}

	internal unsafe static void dvd(Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO* self)
	{
		std.gg* ptr = (std.gg*)((byte*)self + 2);
		dbg((std.pb*)ptr, (std.rk*)ptr);
	}

	/// <summary>
	/// In the three-word guard built by dvg, word 0 is a start pointer, word 4 a cursor and word 8
	/// the allocator. This copies the cursor into the start and returns it, so the range between
	/// them becomes empty.
	/// </summary>
	internal unsafe static Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* dve(std.ahh* self)
	{
		Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* result = (Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY*)(*(int*)((byte*)self + 4));
		*(int*)self = (int)result;
		return result;
	}

	/// <summary>
	/// The body is empty, so nothing is done for this guard here.
	/// </summary>
	internal unsafe static void dvf(std.ahh* self)
	{
	}

	/// <summary>
	/// Both the start and cursor words begin at _Dest, so a fresh guard covers nothing yet; the
	/// allocator pointer is only stored.
	/// </summary>
	internal unsafe static std.ahh* dvg(std.ahh* self, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _Dest, std.rz* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((byte*)self + 4) = (int)_Dest;
		*(int*)((byte*)self + 8) = (int)_Al_;
		return self;
	}

	/// <summary>
	/// Same move as dve for a guard over uint elements: the start is set to the cursor, which is
	/// returned.
	/// </summary>
	internal unsafe static uint* dvh(std.ahi* self)
	{
		uint* result = (uint*)(*(int*)((byte*)self + 4));
		*(int*)self = (int)result;
		return result;
	}

	internal unsafe static void dvi(std.ahi* self)
	{
	}

	/// <summary>
	/// Same setup as dvg: start and cursor at _Dest, allocator in word 8.
	/// </summary>
	internal unsafe static std.ahi* dvj(std.ahi* self, uint* _Dest, std.lw* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((byte*)self + 4) = (int)_Dest;
		*(int*)((byte*)self + 8) = (int)_Al_;
		return self;
	}

	/// <summary>
	/// The cursor that dyb advances becomes the new start and is returned.
	/// </summary>
	internal unsafe static Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_COMBO* dvk(std.ahj* self)
	{
		Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_COMBO* result = (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_COMBO*)(*(int*)((byte*)self + 4));
		*(int*)self = (int)result;
		return result;
	}

	internal unsafe static std.ahj* dvm(std.ahj* self, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_COMBO* _Dest, std.rr* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((byte*)self + 4) = (int)_Dest;
		*(int*)((byte*)self + 8) = (int)_Al_;
		return self;
	}

	internal unsafe static std.ff* dvn(std.ahk* self)
	{
		std.ff* result = (std.ff*)(*(int*)((byte*)self + 4));
		*(int*)self = (int)result;
		return result;
	}

	internal unsafe static std.ahk* dvp(std.ahk* self, std.ff* _Dest, std.rp* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((byte*)self + 4) = (int)_Dest;
		*(int*)((byte*)self + 8) = (int)_Al_;
		return self;
	}

	/// <summary>
	/// Paired with dxp on the same guard. Each dxp builds at the cursor and moves it 28 bytes.
	/// After three appends from _Dest, this sets the start to _Dest+84 and returns it.
	/// </summary>
	internal unsafe static Mileria.GXW3.Dialog.Project.Native.UnitOperationDlg.ST_CREATE_UNIT_COMBO* dvq(std.ahl* self)
	{
		Mileria.GXW3.Dialog.Project.Native.UnitOperationDlg.ST_CREATE_UNIT_COMBO* result = (Mileria.GXW3.Dialog.Project.Native.UnitOperationDlg.ST_CREATE_UNIT_COMBO*)(*(int*)((byte*)self + 4));
		*(int*)self = (int)result;
		return result;
	}

	internal unsafe static std.ahl* dvs(std.ahl* self, Mileria.GXW3.Dialog.Project.Native.UnitOperationDlg.ST_CREATE_UNIT_COMBO* _Dest, std.rb* _Al_)
	{
		*(int*)self = (int)_Dest;
		*(int*)((byte*)self + 4) = (int)_Dest;
		*(int*)((byte*)self + 8) = (int)_Al_;
		return self;
	}

	/// <summary>
	/// Zeroes the first two 32-bit words and returns self. dvw, dvz, dwc, dwf, dwp and dzo do the
	/// same, while dvv, dwb, dwe and dwh return self untouched.
	/// </summary>
	internal unsafe static std.oj* dvt(std.oj* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	internal unsafe static std.ql* dvv(std.ql* self)
	{
		return self;
	}

	internal unsafe static std.ol* dvw(std.ol* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	internal unsafe static std.qo* dvy(std.qo* self)
	{
		return self;
	}

	internal unsafe static std.oo* dvz(std.oo* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	internal unsafe static std.qr* dwb(std.qr* self)
	{
		return self;
	}

	internal unsafe static std.oq* dwc(std.oq* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	internal unsafe static std.qt* dwe(std.qt* self)
	{
		return self;
	}

	internal unsafe static std.ot* dwf(std.ot* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	internal unsafe static std.qw* dwh(std.qw* self)
	{
		return self;
	}

	/// <summary>
	/// Only reinterprets the pointer; no data is read or changed.
	/// </summary>
	internal unsafe static std.ph* ehf(std.eg* self)
	{
		return (std.ph*)self;
	}

	internal unsafe static std.pg* dwm(std.rn* self, uint _Count)
	{
		if (_Count > 107374182)
		{
			bia();
		}
		uint num = _Count * 40;
		void* result;
		if (num >= 4096)
		{
			result = dpm(num);
		}
		else if (num == 0)
		{
			result = null;
		}
		else
		{
			result = @new(num);
		}
		return (std.pg*)result;
	}

	/// <summary>
	/// Forwards straight to dws, the same cleanup dsw applies at offset 24.
	/// </summary>
	internal unsafe static void dwn(std.la* self)
	{
		dws(self);
	}

	internal unsafe static void dwo(std.lb* self)
	{
		dwt(self);
	}

	internal unsafe static std.pj* dwp(std.pj* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	/// <summary>
	/// Sets up a fresh buffer. Words 0 and 4 both point at the new block, so it starts empty, and
	/// word 8 marks the end of its capacity. With a capacity of 10, the end is 40 bytes past the
	/// start. The old words are overwritten without being read.
	/// </summary>
	internal unsafe static void dwr(std.jm* self, uint _Newcapacity)
	{
		boost.any* ptr = dwu((std.tz*)self, _Newcapacity);
		*(int*)self = (int)ptr;
		*(int*)((byte*)self + 4) = (int)ptr;
		*(int*)((byte*)self + 8) = (int)_Newcapacity * 4 + (int)(void*)ptr;
	}

	/// <summary>
	/// Same allocation split as dwm, with 4-byte elements. 1073741823*4 = 4294967292 still fits,
	/// while 1073741824 would wrap to 0, so larger counts reach bia first.
	/// </summary>
	internal unsafe static boost.any* dwu(std.tz* self, uint _Count)
	{
		if (_Count > 1073741823)
		{
			bia();
		}
		uint num = _Count * 4;
		void* result;
		if (num >= 4096)
		{
			result = dpm(num);
		}
		else if (num == 0)
		{
			result = null;
		}
		else
		{
			result = @new(num);
		}
		return (boost.any*)result;
	}

	/// <summary>
	/// The tag and _Val1 are not used; only the two words are zeroed. dwy does the same.
	/// </summary>
	internal unsafe static std.uq* dwx(std.uq* self, std._One_then_variadic_args_t tag, std.rn* _Val1)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	internal unsafe static std.vh* dwy(std.vh* self, std._One_then_variadic_args_t tag, std.ru* _Val1)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	/// <summary>
	/// Stores the value from *_New_val into *_Val and returns the value it replaced; *_New_val
	/// itself is left as it was. dxc, dxf, dxi, dxl and dxx do the same for their types.
	/// </summary>
	internal unsafe static std.oi* dwz(std.oi** _Val, std.oi** _New_val)
	{
		int result = *(int*)_Val;
		*(int*)_Val = *(int*)_New_val;
		return (std.oi*)result;
	}

	/// <summary>
	/// The node's payload begins at offset 16. Its part a further 4 bytes in, at node+20, is
	/// cleaned by ebm before the 32-byte node is freed. _Al is not used.
	/// </summary>
	internal unsafe static void dxa(std.ql* _Al, std.oi* _Ptr)
	{
		std.gz* ptr = (std.gz*)((byte*)_Ptr + 16);
		ebm((std.gx*)((byte*)ptr + 4));
		delete(_Ptr, 32u);
	}

	/// <summary>
	/// The body is empty; the pointer is not changed. dxe, dxh, dxk, dxn, dxq, dxt, dxz and dye are
	/// also empty.
	/// </summary>
	internal unsafe static void dxb(std.oi** _Obj)
	{
	}

	internal unsafe static std.ok* dxc(std.ok** _Val, std.ok** _New_val)
	{
		int result = *(int*)_Val;
		*(int*)_Val = *(int*)_New_val;
		return (std.ok*)result;
	}

	/// <summary>
	/// Same as dxa for 28-byte nodes. The list at node+20 is cleaned by eca, passed as two pointer
	/// types, and then the node is freed. dxg and dxj repeat this with ecb and ecc.
	/// </summary>
	internal unsafe static void dxd(std.qo* _Al, std.ok* _Ptr)
	{
		std.hd* ptr = (std.hd*)((byte*)_Ptr + 16);
		Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO_LIST* ptr2 = (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO_LIST*)((byte*)ptr + 4);
		eca((std.ox*)ptr2, (std.adm*)ptr2);
		delete(_Ptr, 28u);
	}

	internal unsafe static void dxe(std.ok** _Obj)
	{
	}

	internal unsafe static std.om* dxf(std.om** _Val, std.om** _New_val)
	{
		int result = *(int*)_Val;
		*(int*)_Val = *(int*)_New_val;
		return (std.om*)result;
	}

	internal unsafe static void dxg(std.qr* _Al, std.om* _Ptr)
	{
		std.hj* ptr = (std.hj*)((byte*)_Ptr + 16);
		Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO_LIST* ptr2 = (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO_LIST*)((byte*)ptr + 4);
		ecb((std.oz*)ptr2, (std.adn*)ptr2);
		delete(_Ptr, 28u);
	}

	internal unsafe static void dxh(std.om** _Obj)
	{
	}

	internal unsafe static std.op* dxi(std.op** _Val, std.op** _New_val)
	{
		int result = *(int*)_Val;
		*(int*)_Val = *(int*)_New_val;
		return (std.op*)result;
	}

	internal unsafe static void dxj(std.qt* _Al, std.op* _Ptr)
	{
		std.hp* ptr = (std.hp*)((byte*)_Ptr + 16);
		Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO_LIST* ptr2 = (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO_LIST*)((byte*)ptr + 4);
		ecc((std.pd*)ptr2, (std.ado*)ptr2);
		delete(_Ptr, 28u);
	}

	internal unsafe static void dxk(std.op** _Obj)
	{
	}

	internal unsafe static std.os* dxl(std.os** _Val, std.os** _New_val)
	{
		int result = *(int*)_Val;
		*(int*)_Val = *(int*)_New_val;
		return (std.os*)result;
	}

	/// <summary>
	/// Frees the 24-byte node with no cleanup of its contents.
	/// </summary>
	internal unsafe static void dxm(std.qw* _Al, std.os* _Ptr)
	{
		delete(_Ptr, 24u);
	}

	internal unsafe static void dxn(std.os** _Obj)
	{
	}

	/// <summary>
	/// Builds at the cursor in word 4 by calling eat with value, then advances the cursor by 28
	/// bytes, one element. Because the cursor moves only after eat returns, an exception from eat
	/// leaves the cursor where it was.
	/// </summary>
	internal unsafe static void dxp(std.ahl* self, Mileria.GXW3.Dialog.Project.Native.UnitOperationDlg.ST_CREATE_UNIT_COMBO* value)
	{
		eat((Mileria.GXW3.Dialog.Project.Native.UnitOperationDlg.ST_CREATE_UNIT_COMBO*)(*(int*)((byte*)self + 4)), value);
		*(int*)((byte*)self + 4) += 28;
	}

	internal unsafe static void dxq(std.pa** _Obj)
	{
	}

	/// <summary>
	/// Returns its argument unchanged. dxu, dxv, dyc, dze, dzh, dzt, dzv, eaa, eac, eae, eag, eah
	/// and the one-line returns from dyk to dzb and eam to eao only pass pointers through.
	/// </summary>
	internal unsafe static std.hu* dxr(std.hu* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// The body is empty, so nothing is released here; dzf and dzu are likewise empty.
	/// </summary>
	internal unsafe static void dxs(std.rm* allocator, std.hu* _Ptr)
	{
	}

	internal unsafe static void dxt(std.pe** _Obj)
	{
	}

	internal unsafe static std.adu* dxu(std.adu* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std._One_then_variadic_args_t* dxv(std._One_then_variadic_args_t* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.pg* dxx(std.pg** _Val, std.pg** _New_val)
	{
		int result = *(int*)_Val;
		*(int*)_Val = *(int*)_New_val;
		return (std.pg*)result;
	}

	internal unsafe static void dxz(std.pg** _Obj)
	{
	}

	/// <summary>
	/// Same as dxp for the other 28-byte element type: brh builds at the cursor, then the cursor
	/// moves one element.
	/// </summary>
	internal unsafe static void dyb(std.ahj* self, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_COMBO* value)
	{
		brh((Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_COMBO*)(*(int*)((byte*)self + 4)), value);
		*(int*)((byte*)self + 4) += 28;
	}

	internal unsafe static std.rv* dyc(std.rv* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void dye(std.pi** _Obj)
	{
	}

	/// <summary>
	/// Copies the bytes from _First up to _Last to _Dest with memmove, so overlapping ranges are
	/// allowed, and returns the position just past the copy. Three elements mean 12 bytes and a
	/// result of _Dest plus 3 elements. An empty range copies nothing and returns _Dest.
	/// </summary>
	internal unsafe static uint* dyf(uint* _First, uint* _Last, uint* _Dest)
	{
		uint num = (uint)((byte*)_Last - (byte*)_First);
		memmove((void*)_Dest, (void*)_First, num);
		return (uint*)((byte*)_Dest + num);
	}

	/// <summary>
	/// Reads and returns the pointer stored at _Val.
	/// </summary>
	internal unsafe static uint* dyg(uint** _Val)
	{
		return (uint*)(*(int*)_Val);
	}

	/// <summary>
	/// Forwards the range and destination to eaj, with self passed as its last argument.
	/// </summary>
	internal unsafe static boost.any* dyj(std.jm* self, boost.any* _First, boost.any* _Last, boost.any* _Dest)
	{
		return eaj(_First, _Last, _Dest, (std.tz*)self);
	}

	internal unsafe static std.oi** dyk(std.oi** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Returns the iterator's address as an untyped pointer; dyo, dyr, dyu, dyx, dza and ean do the
	/// same for other types.
	/// </summary>
	internal unsafe static void* dyl(std.oi** _It)
	{
		return (void*)_It;
	}

	internal unsafe static std.oi** dym(std.oi** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.ok** dyn(std.ok** _Val)
	{
		return _Val;
	}

	internal unsafe static void* dyo(std.ok** _It)
	{
		return (void*)_It;
	}

	internal unsafe static std.ok** dyp(std.ok** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.om** dyq(std.om** _Val)
	{
		return _Val;
	}

	internal unsafe static void* dyr(std.om** _It)
	{
		return (void*)_It;
	}

	internal unsafe static std.om** dys(std.om** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.op** dyt(std.op** _Val)
	{
		return _Val;
	}

	internal unsafe static void* dyu(std.op** _It)
	{
		return (void*)_It;
	}

	internal unsafe static std.op** dyv(std.op** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.os** dyw(std.os** _Val)
	{
		return _Val;
	}

	internal unsafe static void* dyx(std.os** _It)
	{
		return (void*)_It;
	}

	internal unsafe static std.os** dyy(std.os** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.pi** dyz(std.pi** _Val)
	{
		return _Val;
	}

	internal unsafe static void* dza(std.pi** _It)
	{
		return (void*)_It;
	}

	internal unsafe static std.pi** dzb(std.pi** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reads the first 32-bit word of self and passes it, along with _Val, to ebz; copyTag and tag
	/// are not used. eal makes the same call without the tags.
	/// </summary>
	internal unsafe static std.pi* dzc(std.dx* self, std.lo* _Val, std.dx._Copy_tag copyTag, std.dd tag)
	{
		int num = *(int*)self;
		return ebz((std.ru*)self, num, _Val);
	}

	/// <summary>
	/// Erases a subtree bottom-up. A node whose byte at offset 13 is nonzero ends the walk, so a
	/// root that is such a node returns at once. For each node, the subtree linked at offset 8 is
	/// erased by recursion. The node's offset-0 link is then saved before dnp is given the node,
	/// and the loop continues along that link. As a result, recursion follows only offset-8 links,
	/// while offset-0 chains are walked by the loop.
	/// </summary>
	internal unsafe static void dzd(std.pj* self, std.ru* _Al, std.pi* _Rootnode)
	{
		if (*((sbyte*)_Rootnode + 13) == 0)
		{
			while (true)
			{
				dzd(self, _Al, (std.pi*)(*(int*)((byte*)_Rootnode + 8)));
				std.pi* result = _Rootnode;
				_Rootnode = (std.pi*)(*(int*)_Rootnode);
				dnp(_Al, result);
				if (*((sbyte*)_Rootnode + 13) != 0)
				{
					break;
				}
			}
		}
	}

	internal unsafe static std.hh* dze(std.hh* _Val)
	{
		return _Val;
	}

	internal unsafe static void dzf(std.rk* allocator, std.hh* _Ptr)
	{
	}

	/// <summary>
	/// Copies one pointer value into *_Obj; unlike dxx, the old value is not returned.
	/// </summary>
	internal unsafe static void dzg(std.pg** _Obj, std.pg** value)
	{
		*(int*)_Obj = *(int*)value;
	}

	internal unsafe static std.ph* dzh(std.ph* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Computes only the byte size, with the same 107374182 bound and 40-byte element as dwm.
	/// </summary>
	internal static uint dzi(uint _Count)
	{
		if (_Count > 107374182)
		{
			bia();
		}
		return _Count * 40;
	}

	internal unsafe static std.ph* dzo(std.ph* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}

	/// <summary>
	/// Cleans the part 4 bytes into _Ptr; the allocator argument is not used. dzq, dzr and dzs do
	/// the same with eca, ecb and ecc.
	/// </summary>
	internal unsafe static void dzp(std.ql* allocator, std.gz* _Ptr)
	{
		ebm((std.gx*)((byte*)_Ptr + 4));
	}

	internal unsafe static void dzq(std.qo* allocator, std.hd* _Ptr)
	{
		Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO_LIST* ptr = (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO_LIST*)((byte*)_Ptr + 4);
		eca((std.ox*)ptr, (std.adm*)ptr);
	}

	internal unsafe static void dzr(std.qr* allocator, std.hj* _Ptr)
	{
		Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO_LIST* ptr = (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO_LIST*)((byte*)_Ptr + 4);
		ecb((std.oz*)ptr, (std.adn*)ptr);
	}

	internal unsafe static void dzs(std.qt* allocator, std.hp* _Ptr)
	{
		Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO_LIST* ptr = (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO_LIST*)((byte*)_Ptr + 4);
		ecc((std.pd*)ptr, (std.ado*)ptr);
	}

	internal unsafe static std.hz* dzt(std.hz* _Val)
	{
		return _Val;
	}

	internal unsafe static void dzu(std.qw* allocator, std.hz* _Ptr)
	{
	}

	internal unsafe static Mileria.GXW3.Dialog.Project.Native.UnitOperationDlg.ST_CREATE_UNIT_COMBO* dzv(Mileria.GXW3.Dialog.Project.Native.UnitOperationDlg.ST_CREATE_UNIT_COMBO* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Calls eat at _Ptr with _Val2, the same call dxp makes at its cursor; the allocator is not
	/// used.
	/// </summary>
	internal unsafe static void dzw(std.rb* allocator, Mileria.GXW3.Dialog.Project.Native.UnitOperationDlg.ST_CREATE_UNIT_COMBO* _Ptr, Mileria.GXW3.Dialog.Project.Native.UnitOperationDlg.ST_CREATE_UNIT_COMBO* _Val2)
	{
		eat(_Ptr, _Val2);
	}

	/// <summary>
	/// Same as dzc for another type: the first word of self and _Val go to ecj, and the tags are
	/// not used.
	/// </summary>
	internal unsafe static std.pg* dzx(std.eg* self, std.ff* _Val, std.eg._Copy_tag copyTag, std.eh tag)
	{
		int num = *(int*)self;
		return ecj((std.rn*)self, num, _Val);
	}

	/// <summary>
	/// Same erase walk as dzd, stopping at a nonzero byte 13, but each node is released through
	/// dxy.
	/// </summary>
	internal unsafe static void dzy(std.ph* self, std.rn* _Al, std.pg* _Rootnode)
	{
		if (*((sbyte*)_Rootnode + 13) == 0)
		{
			while (true)
			{
				dzy(self, _Al, (std.pg*)(*(int*)((byte*)_Rootnode + 8)));
				std.pg* result = _Rootnode;
				_Rootnode = (std.pg*)(*(int*)_Rootnode);
				dxy(_Al, result);
				if (*((sbyte*)_Rootnode + 13) != 0)
				{
					break;
				}
			}
		}
	}

	internal unsafe static std.ff* eaa(std.ff* _Arg)
	{
		return _Arg;
	}

	internal unsafe static Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_COMBO* eac(Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_COMBO* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Calls brh at _Ptr with _Val2, the same call dyb makes at its cursor.
	/// </summary>
	internal unsafe static void ead(std.rr* allocator, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_COMBO* _Ptr, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_COMBO* _Val2)
	{
		brh(_Ptr, _Val2);
	}

	internal unsafe static uint* eae(uint* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies one 32-bit value from _Val2 to _Ptr.
	/// </summary>
	internal unsafe static void eaf(std.lw* allocator, uint* _Ptr, uint* _Val2)
	{
		*(int*)_Ptr = *(int*)_Val2;
	}

	internal unsafe static Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* eag(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* eah(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reads the element pointer stored in *_It.
	/// </summary>
	internal unsafe static boost.any* eak(boost.any** _It)
	{
		boost.any* result = (boost.any*)(*(int*)_It);
		return result;
	}

	internal unsafe static std.pi* eal(std.dx* self, std.lo* value)
	{
		int num = *(int*)self;
		return ebz((std.ru*)self, num, value);
	}

	internal unsafe static std.pg** eam(std.pg** _Val)
	{
		return _Val;
	}

	internal unsafe static void* ean(std.pg** _It)
	{
		return (void*)_It;
	}

	internal unsafe static std.pg** eao(std.pg** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same flags pattern: ebm on the part at offset 4, then a 16-byte free for bit 0. eaq, ear and
	/// eas do this with eca, ecb and ecc on 12-byte blocks.
	/// </summary>
	internal unsafe static void* eap(std.gz* self, uint flags)
	{
		ebm((std.gx*)((byte*)self + 4));
		if ((flags & 1) != 0)
		{
			delete(self, 16u);
		}
		return self;
	}

	internal unsafe static void* eaq(std.hd* self, uint flags)
	{
		Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO_LIST* ptr = (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO_LIST*)((byte*)self + 4);
		eca((std.ox*)ptr, (std.adm*)ptr);
		if ((flags & 1) != 0)
		{
			delete(self, 12u);
		}
		return self;
	}

	internal unsafe static void* ear(std.hj* self, uint flags)
	{
		Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO_LIST* ptr = (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO_LIST*)((byte*)self + 4);
		ecb((std.oz*)ptr, (std.adn*)ptr);
		if ((flags & 1) != 0)
		{
			delete(self, 12u);
		}
		return self;
	}

	internal unsafe static void* eas(std.hp* self, uint flags)
	{
		Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO_LIST* ptr = (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO_LIST*)((byte*)self + 4);
		ecc((std.pd*)ptr, (std.ado*)ptr);
		if ((flags & 1) != 0)
		{
			delete(self, 12u);
		}
		return self;
	}

	/// <summary>
	/// Non-freeing cleanup, the same as eap with flags 0. eav, eaw and eax mirror eaq, ear and eas.
	/// </summary>
	internal unsafe static void eau(std.gz* self)
	{
		ebm((std.gx*)((byte*)self + 4));
	}

	internal unsafe static void eav(std.hd* self)
	{
		Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO_LIST* ptr = (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO_LIST*)((byte*)self + 4);
		eca((std.ox*)ptr, (std.adm*)ptr);
	}

	internal unsafe static void eaw(std.hj* self)
	{
		Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO_LIST* ptr = (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_TOPSHIFT_DEVINFO_LIST*)((byte*)self + 4);
		ecb((std.oz*)ptr, (std.adn*)ptr);
	}

	internal unsafe static void eax(std.hp* self)
	{
		Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO_LIST* ptr = (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEVINFO_LIST*)((byte*)self + 4);
		ecc((std.pd*)ptr, (std.ado*)ptr);
	}

	/// <summary>
	/// Calls eca with the list passed as two pointer types, as eav does for the list at offset 4.
	/// </summary>
	internal unsafe static void eay(Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_BLOCK_ADDRESS_DEVINFO_LIST* self)
	{
		eca((std.ox*)self, (std.adm*)self);
	}
}
