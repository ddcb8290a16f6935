/*
 * Static helpers that work on raw 32-bit words in unmanaged memory and keep no state of their own,
 * so every effect goes through the pointers they receive. They fall into a few groups. Position
 * words are set from a pointer, compared by their first word, and advanced by a fixed byte count.
 * Three-word buffers get their first, last and end words from a fresh allocation plus capacity
 * times element size. Range loops walk from _First to _Last at a fixed stride and call a
 * per-element routine. Small-buffer character strings use a capacity word at offset 20 to decide
 * whether the text sits inline or behind the first word.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Stores the address of _Parg in the first 32-bit word of a and returns a. _Pvector is never
	/// read, so the word records only the element position.
	/// </summary>
	internal static unsafe std.gw* chh(std.gw* a, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_ATTR_RANGE* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)a = (int)_Parg;
		return a;
	}

	/// <summary>
	/// Reads the first word of a as an address and returns the address 16 bytes past it, so a must
	/// already hold a valid pointer. For a stored value of 0x1000 the result is 0x1010.
	/// </summary>
	internal static unsafe std.gz* chi(std.gy* a)
	{
		return (std.gz*)(*(int*)a + 16);
	}

	/// <summary>
	/// Two positions are equal exactly when their first 32-bit words match. Nothing past offset 4
	/// is compared.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool chj(std.ha* a, std.ha* _Right)
	{
		return *(int*)a == *(int*)_Right;
	}

	/// <summary>
	/// Hands a to cpa under another pointer type and returns the same a, so whatever cpa changes
	/// lands in a's own words.
	/// </summary>
	internal static unsafe std.ha* chk(std.ha* a)
	{
		cpa((std.qk*)a);
		return a;
	}

	/// <summary>
	/// Writes _Pnode into the first word of a. _Plist is ignored, so the result carries only the
	/// node address.
	/// </summary>
	internal static unsafe std.qk* chl(std.qk* a, std.oi* _Pnode, std.oj* _Plist)
	{
		*(int*)a = (int)_Pnode;
		return a;
	}

	/// <summary>
	/// Reinterprets the address of a without reading or writing memory. chm and chn return the same
	/// address under different types.
	/// </summary>
	internal static unsafe std.oj* chm(std.hb* a)
	{
		return (std.oj*)a;
	}

	internal static unsafe std.ql* chn(std.hb* a)
	{
		return (std.ql*)a;
	}

	/// <summary>
	/// Zeroes the words at offsets 0 and 4 before calling dfe, so dfe runs against a cleared
	/// object. Afterwards offset 4 stays 0 and offset 0 holds whatever dfe returned. _Parg is not
	/// used.
	/// </summary>
	internal static unsafe std.hb* cho(std.hb* a, std.qm* _Parg)
	{
		*(int*)a = 0;
		*(int*)((nint)a + 4) = 0;
		*(int*)a = dfe((std.ql*)a);
		return a;
	}

	/// <summary>
	/// Same offset rule as chi: the stored address plus 16, which is only meaningful when a already
	/// points somewhere.
	/// </summary>
	internal static unsafe std.hd* chp(std.hc* a)
	{
		return (std.hd*)(*(int*)a + 16);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool chq(std.he* a, std.he* _Right)
	{
		return *(int*)a == *(int*)_Right;
	}

	/// <summary>
	/// Delegates the update to cpe through a retyped pointer and hands back a for chaining.
	/// </summary>
	internal static unsafe std.he* chr(std.he* a)
	{
		cpe((std.qn*)a);
		return a;
	}

	internal static unsafe std.qn* chs(std.qn* a, std.ok* _Pnode, std.ol* _Plist)
	{
		*(int*)a = (int)_Pnode;
		return a;
	}

	internal static unsafe std.ol* cht(std.hf* a)
	{
		return (std.ol*)a;
	}

	internal static unsafe std.qo* chu(std.hf* a)
	{
		return (std.qo*)a;
	}

	/// <summary>
	/// Follows the same two-step setup as cho, but takes the first word from dff. The second word
	/// is left at zero.
	/// </summary>
	internal static unsafe std.hf* chv(std.hf* a, std.qm* _Parg)
	{
		*(int*)a = 0;
		*(int*)((nint)a + 4) = 0;
		*(int*)a = dff((std.qo*)a);
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool chw(std.hg* a, std.hg* _Right)
	{
		return *(int*)a == *(int*)_Right;
	}

	internal static unsafe std.qp* chy(std.qp* a, std.pa* _Pnode, std.pb* _Plist)
	{
		*(int*)a = (int)_Pnode;
		return a;
	}

	/// <summary>
	/// Dereferences the first word of a and adds 16 bytes. A zero word gives address 16, not null.
	/// </summary>
	internal static unsafe std.hj* chz(std.hi* a)
	{
		return (std.hj*)(*(int*)a + 16);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool cia(std.hk* a, std.hk* _Right)
	{
		return *(int*)a == *(int*)_Right;
	}

	internal static unsafe std.hk* cib(std.hk* a)
	{
		cpi((std.qq*)a);
		return a;
	}

	internal static unsafe std.qq* cic(std.qq* a, std.om* _Pnode, std.oo* _Plist)
	{
		*(int*)a = (int)_Pnode;
		return a;
	}

	internal static unsafe std.oo* cid(std.hl* a)
	{
		return (std.oo*)a;
	}

	internal static unsafe std.qr* cie(std.hl* a)
	{
		return (std.qr*)a;
	}

	/// <summary>
	/// Clears both words, then fills only the first word from dfg; the order matters because dfg
	/// receives the zeroed object.
	/// </summary>
	internal static unsafe std.hl* cif(std.hl* a, std.qm* _Parg)
	{
		*(int*)a = 0;
		*(int*)((nint)a + 4) = 0;
		*(int*)a = dfg((std.qr*)a);
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool cig(std.hn* a, std.hn* _Right)
	{
		return *(int*)a == *(int*)_Right;
	}

	/// <summary>
	/// Advances the stored position by 13 bytes, the step size for this element type. Three calls
	/// starting from 0x2000 leave 0x2027.
	/// </summary>
	internal static unsafe std.hn* cih(std.hn* a)
	{
		*(int*)a = *(int*)a + 13;
		return a;
	}

	/// <summary>
	/// Records where _Parg lives as the position; the container argument plays no part.
	/// </summary>
	internal static unsafe std.hn* cii(std.hn* a, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_CHECK_SIMPLECPU_DIGIT_DEV_RANGE* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)a = (int)_Parg;
		return a;
	}

	internal static unsafe std.hp* cij(std.ho* a)
	{
		return (std.hp*)(*(int*)a + 16);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool cik(std.hq* a, std.hq* _Right)
	{
		return *(int*)a == *(int*)_Right;
	}

	internal static unsafe std.hq* cil(std.hq* a)
	{
		cpn((std.qs*)a);
		return a;
	}

	internal static unsafe std.qs* cim(std.qs* a, std.op* _Pnode, std.oq* _Plist)
	{
		*(int*)a = (int)_Pnode;
		return a;
	}

	internal static unsafe std.oq* cin(std.hs* a)
	{
		return (std.oq*)a;
	}

	internal static unsafe std.qt* cio(std.hs* a)
	{
		return (std.qt*)a;
	}

	/// <summary>
	/// Zeroes offsets 0 and 4, then sets the first word from dfh. This is the counterpart of cpp,
	/// which refreshes only the first word.
	/// </summary>
	internal static unsafe std.hs* cip(std.hs* a, std.qm* _Parg)
	{
		*(int*)a = 0;
		*(int*)((nint)a + 4) = 0;
		*(int*)a = dfh((std.qt*)a);
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ciq(std.ht* a, std.ht* _Right)
	{
		return *(int*)a == *(int*)_Right;
	}

	internal static unsafe std.qu* cis(std.qu* a, std.pe* _Pnode, std.pf* _Plist)
	{
		*(int*)a = (int)_Pnode;
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ciw(std.ia* a, std.ia* _Right)
	{
		return *(int*)a == *(int*)_Right;
	}

	/// <summary>
	/// Routes a through cpz as std.qv and returns it unchanged in address.
	/// </summary>
	internal static unsafe std.ia* cix(std.ia* a)
	{
		cpz((std.qv*)a);
		return a;
	}

	internal static unsafe std.hz* ciy(std.ia* a)
	{
		return (std.hz*)(*(int*)a + 16);
	}

	internal static unsafe std.qv* ciz(std.qv* a, std.os* _Pnode, std.ot* _Plist)
	{
		*(int*)a = (int)_Pnode;
		return a;
	}

	internal static unsafe std.ot* cja(std.ib* a)
	{
		return (std.ot*)a;
	}

	internal static unsafe std.qw* cjb(std.ib* a)
	{
		return (std.qw*)a;
	}

	/// <summary>
	/// Clears both words and stores dfl's result in the first. _Parg is accepted but never
	/// consulted.
	/// </summary>
	internal static unsafe std.ib* cjc(std.ib* a, std.qx* _Parg)
	{
		*(int*)a = 0;
		*(int*)((nint)a + 4) = 0;
		*(int*)a = dfl((std.qw*)a);
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool cji(std.ik* a, std.ik* _Right)
	{
		return *(int*)a == *(int*)_Right;
	}

	/// <summary>
	/// Moves the position forward by one 16-byte element. Comparing with cji afterwards checks the
	/// new first word only.
	/// </summary>
	internal static unsafe std.ik* cjj(std.ik* a)
	{
		*(int*)a = *(int*)a + 16;
		return a;
	}

	internal static unsafe std.ik* cjk(std.ik* a, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_INTPRIORITY_DEVCIERANGE* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)a = (int)_Parg;
		return a;
	}

	internal static unsafe std.rb* cke(std.jk* a)
	{
		return (std.rb*)a;
	}

	/// <summary>
	/// Gets a block for _Newcapacity elements from csy and points both the first and last words at
	/// its start, so the buffer holds zero elements. It then sets the end word to start plus
	/// capacity times 28; a capacity of 5 places the end 140 bytes past the start. Earlier words in
	/// a are overwritten without being passed anywhere.
	/// </summary>
	internal static unsafe void ckg(std.jk* a, uint _Newcapacity)
	{
		Mileria.GXW3.Dialog.Project.Native.UnitOperationDlg.ST_CREATE_UNIT_COMBO* stCREATEUNITCOMBO = csy((std.rb*)a, _Newcapacity);
		*(int*)a = (int)stCREATEUNITCOMBO;
		*(int*)((nint)a + 4) = (int)stCREATEUNITCOMBO;
		*(int*)((nint)a + 8) = (int)((int)_Newcapacity * 28 + (nint)stCREATEUNITCOMBO);
	}

	/// <summary>
	/// Returns a itself; _Al is not read.
	/// </summary>
	internal static unsafe std.rb* cki(std.rb* a, std.rb* _Al)
	{
		return a;
	}

	internal static unsafe void ckp(std.jt* a, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_SIMPLE_DEV_COMM_RANGE* _First, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_SIMPLE_DEV_COMM_RANGE* _Last)
	{
	}

	/// <summary>
	/// Calls dtv on every element from _First up to but excluding _Last, stepping 94 bytes each
	/// time. An empty range, where _First equals _Last, makes no call. The loop stops only on an
	/// exact address match, so the byte distance must be a multiple of 94: two elements span 188
	/// bytes and give two calls.
	/// </summary>
	internal static unsafe void ckr(std.ju* a, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_MQTT_ITEM* _First, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_MQTT_ITEM* _Last)
	{
		Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_MQTT_ITEM* pADev_WndPdoInfo_Tg_Unknown = _First;
		if ((nint)pADev_WndPdoInfo_Tg_Unknown != (nint)_Last)
		{
			do
			{
				dtv(pADev_WndPdoInfo_Tg_Unknown);
				pADev_WndPdoInfo_Tg_Unknown = (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_MQTT_ITEM*)((nint)pADev_WndPdoInfo_Tg_Unknown + 94);
			}
			while ((nint)pADev_WndPdoInfo_Tg_Unknown != (nint)_Last);
		}
	}

	/// <summary>
	/// Same walk as ckr with dtw per element and a 112-byte stride. Three elements mean 336 bytes
	/// and three calls.
	/// </summary>
	internal static unsafe void ckt(std.jv* a, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_BACNET_OBJECT_ITEM* _First, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_BACNET_OBJECT_ITEM* _Last)
	{
		Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_BACNET_OBJECT_ITEM* pADev_WndPdoInfo_Tg_Unknown = _First;
		if ((nint)pADev_WndPdoInfo_Tg_Unknown != (nint)_Last)
		{
			do
			{
				dtw(pADev_WndPdoInfo_Tg_Unknown);
				pADev_WndPdoInfo_Tg_Unknown = (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_BACNET_OBJECT_ITEM*)((nint)pADev_WndPdoInfo_Tg_Unknown + 112);
			}
			while ((nint)pADev_WndPdoInfo_Tg_Unknown != (nint)_Last);
		}
	}

	/// <summary>
	/// Reads the first word as an address and returns that address plus 16.
	/// </summary>
	internal static unsafe std.jx* cku(std.jw* a)
	{
		return (std.jx*)(*(int*)a + 16);
	}

	/// <summary>
	/// Lets ctn act on a's words and returns the same pointer.
	/// </summary>
	internal static unsafe std.jy* ckv(std.jy* a)
	{
		ctn((std.ri*)a);
		return a;
	}

	internal static unsafe std.ri* ckw(std.ri* a, std.ow* _Pnode, std.ox* _Plist)
	{
		*(int*)a = (int)_Pnode;
		return a;
	}

	internal static unsafe std.ox* ckx(std.ka* a)
	{
		return (std.ox*)a;
	}

	/// <summary>
	/// Adds 16 to the address stored in a's first word, following the layout the callers use for
	/// this type.
	/// </summary>
	internal static unsafe std.kc* cky(std.kb* a)
	{
		return (std.kc*)(*(int*)a + 16);
	}

	internal static unsafe std.kd* ckz(std.kd* a)
	{
		ctp((std.rj*)a);
		return a;
	}

	internal static unsafe std.rj* cla(std.rj* a, std.oy* _Pnode, std.oz* _Plist)
	{
		*(int*)a = (int)_Pnode;
		return a;
	}

	internal static unsafe std.oz* clb(std.kf* a)
	{
		return (std.oz*)a;
	}

	internal static unsafe std.pb* clc(std.dw* a)
	{
		return (std.pb*)a;
	}

	internal static unsafe std.rk* cld(std.dw* a)
	{
		return (std.rk*)a;
	}

	internal static unsafe std.ki* cle(std.kh* a)
	{
		return (std.ki*)(*(int*)a + 16);
	}

	internal static unsafe std.kj* clf(std.kj* a)
	{
		ctt((std.rl*)a);
		return a;
	}

	internal static unsafe std.rl* clg(std.rl* a, std.pc* _Pnode, std.pd* _Plist)
	{
		*(int*)a = (int)_Pnode;
		return a;
	}

	internal static unsafe std.pd* clh(std.kl* a)
	{
		return (std.pd*)a;
	}

	/// <summary>
	/// Calls dtx on each 190-byte element in the half-open range; nothing runs when both ends
	/// match. The distance must be a whole number of 190-byte steps for the loop to end.
	/// </summary>
	internal static unsafe void clk(std.kn* a, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET* _First, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET* _Last)
	{
		Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET* pADev_WndPdoInfo_Tg_Unknown = _First;
		if ((nint)pADev_WndPdoInfo_Tg_Unknown != (nint)_Last)
		{
			do
			{
				dtx(pADev_WndPdoInfo_Tg_Unknown);
				pADev_WndPdoInfo_Tg_Unknown = (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET*)((nint)pADev_WndPdoInfo_Tg_Unknown + 190);
			}
			while ((nint)pADev_WndPdoInfo_Tg_Unknown != (nint)_Last);
		}
	}

	internal static unsafe std.pf* cll(std.ko* a)
	{
		return (std.pf*)a;
	}

	internal static unsafe std.rm* clm(std.ko* a)
	{
		return (std.rm*)a;
	}

	/// <summary>
	/// Each element is 20 bytes wide, and clt receives the sub-object that starts 8 bytes into it,
	/// not the element start. For an element at 0x3000, clt gets 0x3008 and the next element is at
	/// 0x3014.
	/// </summary>
	internal static unsafe void cls(std.ks* a, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_NETCOMPOSITION_PDOMAPPING* _First, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_NETCOMPOSITION_PDOMAPPING* _Last)
	{
		Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_NETCOMPOSITION_PDOMAPPING* pADev_WndPdoInfo_Tg_Unknown = _First;
		if ((nint)pADev_WndPdoInfo_Tg_Unknown != (nint)_Last)
		{
			do
			{
				clt((std.kt*)((nint)pADev_WndPdoInfo_Tg_Unknown + 8));
				pADev_WndPdoInfo_Tg_Unknown = (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_NETCOMPOSITION_PDOMAPPING*)((nint)pADev_WndPdoInfo_Tg_Unknown + 20);
			}
			while ((nint)pADev_WndPdoInfo_Tg_Unknown != (nint)_Last);
		}
	}

	internal static unsafe void clu(std.kt* a, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_NETCOMPOSITION_PDOMAPPING_ENTRY* _First, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_NETCOMPOSITION_PDOMAPPING_ENTRY* _Last)
	{
	}

	internal static unsafe std.ph* clv(std.eg* a)
	{
		return (std.ph*)a;
	}

	internal static unsafe std.rn* clw(std.eg* a)
	{
		return (std.rn*)a;
	}

	internal static unsafe std.rn* ehg(std.eg* a)
	{
		return (std.rn*)a;
	}

	internal static unsafe std.rn* clx(std.rn* a, std.rn* _Al)
	{
		return a;
	}

	/// <summary>
	/// Invokes duc once per 124-byte element between _First and _Last, skipping everything when the
	/// range is empty.
	/// </summary>
	internal static unsafe void cmc(std.kv* a, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_LINKTRANSFER_ITEM* _First, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_LINKTRANSFER_ITEM* _Last)
	{
		Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_LINKTRANSFER_ITEM* pADev_WndPdoInfo_Tg_Unknown = _First;
		if ((nint)pADev_WndPdoInfo_Tg_Unknown != (nint)_Last)
		{
			do
			{
				duc(pADev_WndPdoInfo_Tg_Unknown);
				pADev_WndPdoInfo_Tg_Unknown = (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_LINKTRANSFER_ITEM*)((nint)pADev_WndPdoInfo_Tg_Unknown + 124);
			}
			while ((nint)pADev_WndPdoInfo_Tg_Unknown != (nint)_Last);
		}
	}

	/// <summary>
	/// Per-element call to dud with a 72-byte stride. The range size must divide evenly by 72.
	/// </summary>
	internal static unsafe void cmf(std.kw* a, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_LINKTRANSFER_COMBO_ELEMENT_LINK* _First, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_LINKTRANSFER_COMBO_ELEMENT_LINK* _Last)
	{
		Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_LINKTRANSFER_COMBO_ELEMENT_LINK* pADev_WndPdoInfo_Tg_Unknown = _First;
		if ((nint)pADev_WndPdoInfo_Tg_Unknown != (nint)_Last)
		{
			do
			{
				dud(pADev_WndPdoInfo_Tg_Unknown);
				pADev_WndPdoInfo_Tg_Unknown = (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_LINKTRANSFER_COMBO_ELEMENT_LINK*)((nint)pADev_WndPdoInfo_Tg_Unknown + 72);
			}
			while ((nint)pADev_WndPdoInfo_Tg_Unknown != (nint)_Last);
		}
	}

	/// <summary>
	/// Walks 99-byte elements with due, so element addresses are not aligned to four bytes: the
	/// second element starts at _First plus 99.
	/// </summary>
	internal static unsafe void cmi(std.kx* a, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_LINKTRANSFER_COMBO_UNIT_DEF* _First, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_LINKTRANSFER_COMBO_UNIT_DEF* _Last)
	{
		Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_LINKTRANSFER_COMBO_UNIT_DEF* pADev_WndPdoInfo_Tg_Unknown = _First;
		if ((nint)pADev_WndPdoInfo_Tg_Unknown != (nint)_Last)
		{
			do
			{
				due(pADev_WndPdoInfo_Tg_Unknown);
				pADev_WndPdoInfo_Tg_Unknown = (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_LINKTRANSFER_COMBO_UNIT_DEF*)((nint)pADev_WndPdoInfo_Tg_Unknown + 99);
			}
			while ((nint)pADev_WndPdoInfo_Tg_Unknown != (nint)_Last);
		}
	}

	internal static unsafe void cmk(std.ky* a, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_INTPRIORITY_DEVCIERANGE* _First, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_INTPRIORITY_DEVCIERANGE* _Last)
	{
	}

	/// <summary>
	/// Treats each 12-byte element as a std.lf and passes it to cmw, which fits the three-word
	/// layout that cmx fills in.
	/// </summary>
	internal static unsafe void cmm(std.kz* a, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_INTPRIORITY_COMBO_INFO* _First, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_INTPRIORITY_COMBO_INFO* _Last)
	{
		Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_INTPRIORITY_COMBO_INFO* pADev_WndPdoInfo_Tg_Unknown = _First;
		if ((nint)pADev_WndPdoInfo_Tg_Unknown != (nint)_Last)
		{
			do
			{
				cmw((std.lf*)pADev_WndPdoInfo_Tg_Unknown);
				pADev_WndPdoInfo_Tg_Unknown = (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_INTPRIORITY_COMBO_INFO*)((nint)pADev_WndPdoInfo_Tg_Unknown + 12);
			}
			while ((nint)pADev_WndPdoInfo_Tg_Unknown != (nint)_Last);
		}
	}

	/// <summary>
	/// Calls dug on each 116-byte row element until the cursor equals _Last.
	/// </summary>
	internal static unsafe void cmn(std.la* a, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_NETCCOMPOSITION_ROW_INFO* _First, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_NETCCOMPOSITION_ROW_INFO* _Last)
	{
		Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_NETCCOMPOSITION_ROW_INFO* pADev_WndPdoInfo_Tg_Unknown = _First;
		if ((nint)pADev_WndPdoInfo_Tg_Unknown != (nint)_Last)
		{
			do
			{
				dug(pADev_WndPdoInfo_Tg_Unknown);
				pADev_WndPdoInfo_Tg_Unknown = (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_NETCCOMPOSITION_ROW_INFO*)((nint)pADev_WndPdoInfo_Tg_Unknown + 116);
			}
			while ((nint)pADev_WndPdoInfo_Tg_Unknown != (nint)_Last);
		}
	}

	internal static unsafe void cmo(std.lb* a, std.lc* _First, std.lc* _Last)
	{
	}

	internal static unsafe std.rp* cmp(std.ld* a)
	{
		return (std.rp*)a;
	}

	/// <summary>
	/// Allocates through cva and marks the buffer empty with first equal to last. The end word is
	/// set 24 bytes per element ahead: a capacity of 4 gives start plus 96.
	/// </summary>
	internal static unsafe void cmr(std.ld* a, uint _Newcapacity)
	{
		std.ff* stARRAYTHREESTATEINFO = cva((std.rp*)a, _Newcapacity);
		*(int*)a = (int)stARRAYTHREESTATEINFO;
		*(int*)((nint)a + 4) = (int)stARRAYTHREESTATEINFO;
		*(int*)((nint)a + 8) = (int)((int)_Newcapacity * 24 + (nint)stARRAYTHREESTATEINFO);
	}

	internal static unsafe std.rp* cmt(std.rp* a, std.rp* _Al)
	{
		return a;
	}

	internal static unsafe std.rr* cmu(std.lf* a)
	{
		return (std.rr*)a;
	}

	/// <summary>
	/// Same empty-buffer setup as cmr, using cvd and 28-byte elements. A capacity of 3 puts the end
	/// 84 bytes after the start.
	/// </summary>
	internal static unsafe void cmx(std.lf* a, uint _Newcapacity)
	{
		Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_COMBO* stWNDINFOCOMBO = cvd((std.rr*)a, _Newcapacity);
		*(int*)a = (int)stWNDINFOCOMBO;
		*(int*)((nint)a + 4) = (int)stWNDINFOCOMBO;
		*(int*)((nint)a + 8) = (int)((int)_Newcapacity * 28 + (nint)stWNDINFOCOMBO);
	}

	internal static unsafe std.rr* cmz(std.rr* a, std.rr* _Al)
	{
		return a;
	}

	internal static unsafe void cna(std.pj* a, std.pi* _Ptr)
	{
	}

	internal static unsafe std.pj* cnb(std.dx* a)
	{
		return (std.pj*)a;
	}

	internal static unsafe std.pj* ehj(std.dx* a)
	{
		return (std.pj*)a;
	}

	internal static unsafe std.ru* cnc(std.dx* a)
	{
		return (std.ru*)a;
	}

	internal static unsafe std.ru* ehk(std.dx* a)
	{
		return (std.ru*)a;
	}

	internal static unsafe std.ru* cnd(std.ru* a, std.ru* _Al)
	{
		return a;
	}

	/// <summary>
	/// Equality by first word alone, as with the other position comparisons here.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool cne(std.lu* a, std.lu* _Right)
	{
		return *(int*)a == *(int*)_Right;
	}

	/// <summary>
	/// Saves the address of a uint slot as the position; _Pvector is unused.
	/// </summary>
	internal static unsafe std.lu* cnf(std.lu* a, uint* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)a = (int)_Parg;
		return a;
	}

	internal static unsafe std.lw* cng(std.lv* a)
	{
		return (std.lw*)a;
	}

	/// <summary>
	/// Reserves _Newcapacity four-byte slots through cvi, leaving size zero. A capacity of 8 sets
	/// the end word 32 bytes past the start.
	/// </summary>
	internal static unsafe void cni(std.lv* a, uint _Newcapacity)
	{
		uint* num = cvi((std.lw*)a, _Newcapacity);
		*(int*)a = (int)num;
		*(int*)((nint)a + 4) = (int)num;
		*(int*)((nint)a + 8) = (int)((int)_Newcapacity * 4 + (nint)num);
	}

	internal static unsafe void cnj(std.lv* a, uint* _First, uint* _Last)
	{
	}

	internal static unsafe std.lw* cnk(std.lw* a, std.lw* _Al)
	{
		return a;
	}

	internal static unsafe std.rz* cnl(std.md* a)
	{
		return (std.rz*)a;
	}

	/// <summary>
	/// Same setup as cni with cvm as the source and 4 bytes per entry.
	/// </summary>
	internal static unsafe void cnn(std.md* a, uint _Newcapacity)
	{
		Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCOMPOSITION_PDOMAPPING_ENTRY* stPARAMNETCOMPOSITIONPDOMAPPINGENTRY = cvm((std.rz*)a, _Newcapacity);
		*(int*)a = (int)stPARAMNETCOMPOSITIONPDOMAPPINGENTRY;
		*(int*)((nint)a + 4) = (int)stPARAMNETCOMPOSITIONPDOMAPPINGENTRY;
		*(int*)((nint)a + 8) = (int)((int)_Newcapacity * 4 + (nint)stPARAMNETCOMPOSITIONPDOMAPPINGENTRY);
	}

	internal static unsafe std.rz* cno(std.rz* a, std.rz* _Al)
	{
		return a;
	}

	internal static unsafe std.sc* cnq(std.ff* a)
	{
		return (std.sc*)a;
	}

	internal static unsafe std.sc* ehn(std.ff* a)
	{
		return (std.sc*)a;
	}

	/// <summary>
	/// Puts a into an empty state: the word at offset 16 becomes 0, the capacity word at offset 20
	/// becomes 7, and a zero character is written at the start of the inline area. With 7 stored,
	/// cny picks the inline buffer.
	/// </summary>
	internal static unsafe void cns(std.ff* a)
	{
		*(int*)((nint)a + 16) = 0;
		*(int*)((nint)a + 20) = 7;
		*(short*)a = 0;
	}

	internal static unsafe void cnx(std.pq._Bxty* a)
	{
	}

	/// <summary>
	/// Chooses where the characters live. When the word at offset 20 is below 8, a's own bytes are
	/// the buffer; otherwise the first word is read as a pointer to the text. A value of 7 returns
	/// a, and a value of 8 returns the stored pointer. num only carries the comparison result.
	/// </summary>
	internal static unsafe char* cny(std.pq* a)
	{
		char* ptr = (char*)a;
		int num;
		if (8u > (uint)(*(int*)((nint)a + 20)))
		{
			num = 0;
		}
		else
		{
			num = 1;
		}

		if ((byte)num != 0)
		{
			ptr = (char*)(*(int*)a);
		}

		return ptr;
	}

	/// <summary>
	/// Applies the same threshold of 8 as cny and returns the same address for the same input.
	/// </summary>
	internal static unsafe char* eho(std.pq* a)
	{
		char* ptr = (char*)a;
		int num;
		if (8u > (uint)(*(int*)((nint)a + 20)))
		{
			num = 0;
		}
		else
		{
			num = 1;
		}

		if ((byte)num != 0)
		{
			ptr = (char*)(*(int*)a);
		}

		return ptr;
	}

	internal static unsafe std.sc* cnz(std.sc* a, std.sc* _Al)
	{
		return a;
	}

	internal static unsafe char* coa(std.sc* a, uint _Count)
	{
		if (_Count > 2147483647u)
		{
			bia();
		}

		uint num = _Count * 2u;
		void* result;
		if (4096u <= num)
		{
			result = dpm(num);
		}
		else if (num != 0u)
		{
			result = @new(num);
		}
		else
		{
			result = null;
		}

		return (char*)result;
	}

	/// <summary>
	/// Returns the pointer whose pointed-to value is larger, comparing as unsigned. Ties keep
	/// _Left, so values 5 and 5 return _Left and 3 and 9 return _Right.
	/// </summary>
	internal static unsafe uint* cob(uint* _Left, uint* _Right)
	{
		uint* result;
		if ((uint)(*(int*)_Left) >= (uint)(*(int*)_Right))
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}

		return result;
	}

	internal static unsafe std.od* cod(std.fe* a)
	{
		return (std.od*)a;
	}

	internal static unsafe std.od* ehp(std.fe* a)
	{
		return (std.od*)a;
	}

	/// <summary>
	/// Byte-string counterpart of cns: the word at offset 20 is set to 15 and a single zero byte is
	/// written, which keeps coj on the inline path.
	/// </summary>
	internal static unsafe void cof(std.fe* a)
	{
		*(int*)((nint)a + 16) = 0;
		*(int*)((nint)a + 20) = 15;
		*(sbyte*)a = 0;
	}

	internal static unsafe void coi(std.pr._Bxty* a)
	{
	}

	/// <summary>
	/// Uses 16 as the cut-off: a value of 15 or less at offset 20 returns a's inline bytes, and 16
	/// or more returns the pointer stored in the first word.
	/// </summary>
	internal static unsafe sbyte* coj(std.pr* a)
	{
		sbyte* result = (sbyte*)a;
		int num;
		if (16u > (uint)(*(int*)((nint)a + 20)))
		{
			num = 0;
		}
		else
		{
			num = 1;
		}

		if ((byte)num != 0)
		{
			result = (sbyte*)(*(int*)a);
		}

		return result;
	}

	internal static unsafe std.od* cok(std.od* a, std.od* _Al)
	{
		return a;
	}

	/// <summary>
	/// Sets both 32-bit words to zero and returns a for chaining.
	/// </summary>
	internal static unsafe std.dc* con(std.dc* a)
	{
		*(int*)a = 0;
		*(int*)((nint)a + 4) = 0;
		return a;
	}

	internal static unsafe std.qe* coo(std.qe* a)
	{
		*(int*)a = 0;
		*(int*)((nint)a + 4) = 0;
		return a;
	}

	/// <summary>
	/// Moves the two words from _Right into a, then clears _Right. This leaves exactly one holder
	/// of the values, and _Right reads as zeroed afterwards.
	/// </summary>
	internal static unsafe std.dc* ehq(std.dc* a, std.dc* _Right)
	{
		*(int*)a = *(int*)_Right;
		*(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
		*(int*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		return a;
	}

	/// <summary>
	/// Passes the word at offset 4 to bix only when it is non-zero. A zeroed object, such as one
	/// from coo, skips the call.
	/// </summary>
	internal static unsafe void coq(std.qe* a)
	{
		uint num = (uint)(*(int*)((nint)a + 4));
		if (num != 0u)
		{
			bix(num);
		}
	}

	internal static unsafe std.sj* cor(std.gr* a)
	{
		return (std.sj*)a;
	}

	internal static unsafe void cos(std.gr* a, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_NETCCLINKIENEXUSCOMPOSITION_ROW_INFO* _First, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_NETCCLINKIENEXUSCOMPOSITION_ROW_INFO* _Last)
	{
	}

	internal static unsafe void cou(std.gs* a, std.gs* _Right)
	{
	}

	internal static unsafe std.sk* cov(std.gu* a)
	{
		return (std.sk*)a;
	}

	/// <summary>
	/// Calls dsu with a second argument of 0 on each 36-byte element from _First to _Last.
	/// </summary>
	internal static unsafe void cow(std.gu* a, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_NETUNIT_CREATE_MAX_COUNT* _First, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_NETUNIT_CREATE_MAX_COUNT* _Last)
	{
		Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_NETUNIT_CREATE_MAX_COUNT* pADev_WndPdoInfo_Tg_Unknown = _First;
		if ((nint)pADev_WndPdoInfo_Tg_Unknown != (nint)_Last)
		{
			do
			{
				dsu(pADev_WndPdoInfo_Tg_Unknown, 0u);
				pADev_WndPdoInfo_Tg_Unknown = (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_NETUNIT_CREATE_MAX_COUNT*)((nint)pADev_WndPdoInfo_Tg_Unknown + 36);
			}
			while ((nint)pADev_WndPdoInfo_Tg_Unknown != (nint)_Last);
		}
	}

	internal static unsafe void coy(std.gw* a, std.gw* _Right)
	{
	}

	internal static unsafe std.gz* coz(std.ha* a)
	{
		return (std.gz*)(*(int*)a + 16);
	}

	internal static unsafe std.ql* cpb(std.sl* a)
	{
		return (std.ql*)a;
	}

	/// <summary>
	/// Refreshes only the first word from dfe, leaving offset 4 as it was, unlike cho, which also
	/// clears it.
	/// </summary>
	internal static unsafe void cpc(std.hb* a)
	{
		*(int*)a = dfe((std.ql*)a);
	}

	internal static unsafe std.hd* cpd(std.he* a)
	{
		return (std.hd*)(*(int*)a + 16);
	}

	internal static unsafe std.qo* cpf(std.sm* a)
	{
		return (std.qo*)a;
	}

	/// <summary>
	/// Updates the first word from dff without touching the second.
	/// </summary>
	internal static unsafe void cpg(std.hf* a)
	{
		*(int*)a = dff((std.qo*)a);
	}

	internal static unsafe std.hj* cph(std.hk* a)
	{
		return (std.hj*)(*(int*)a + 16);
	}

	internal static unsafe std.qr* cpj(std.sn* a)
	{
		return (std.qr*)a;
	}

	/// <summary>
	/// Re-reads the first word through dfg; the word at offset 4 is preserved.
	/// </summary>
	internal static unsafe void cpk(std.hl* a)
	{
		*(int*)a = dfg((std.qr*)a);
	}

	internal static unsafe void cpl(std.hn* a, std.hn* _Right)
	{
	}

	internal static unsafe std.hp* cpm(std.hq* a)
	{
		return (std.hp*)(*(int*)a + 16);
	}

	internal static unsafe std.qt* cpo(std.so* a)
	{
		return (std.qt*)a;
	}

	/// <summary>
	/// Stores dfh's result in the first word and leaves the rest of a unchanged.
	/// </summary>
	internal static unsafe void cpp(std.hs* a)
	{
		*(int*)a = dfh((std.qt*)a);
	}

	/// <summary>
	/// Address-only reinterpretation: the returned pointer equals a.
	/// </summary>
	internal static unsafe std.sp* cpq(std.hv* a)
	{
		return (std.sp*)a;
	}

	internal static unsafe std.sq* cpt(std.hw* a)
	{
		return (std.sq*)a;
	}

	/// <summary>
	/// For each 36-byte element, passes the part starting 24 bytes in, as a std.la, to dws. For an
	/// element at 0x4000 that part is at 0x4018.
	/// </summary>
	internal static unsafe void cpu(std.hw* a, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_NETCCOMPOSITION_SET_ITEM* _First, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_NETCCOMPOSITION_SET_ITEM* _Last)
	{
		Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_NETCCOMPOSITION_SET_ITEM* pADev_WndPdoInfo_Tg_Unknown = _First;
		if ((nint)pADev_WndPdoInfo_Tg_Unknown != (nint)_Last)
		{
			do
			{
				dws((std.la*)((nint)pADev_WndPdoInfo_Tg_Unknown + 24));
				pADev_WndPdoInfo_Tg_Unknown = (Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_WNDINFO_NETCCOMPOSITION_SET_ITEM*)((nint)pADev_WndPdoInfo_Tg_Unknown + 36);
			}
			while ((nint)pADev_WndPdoInfo_Tg_Unknown != (nint)_Last);
		}
	}

	internal static unsafe std.sr* cpw(std.hx* a)
	{
		return (std.sr*)a;
	}

	internal static unsafe std.qw* cqa(std.ss* a)
	{
		return (std.qw*)a;
	}

	/// <summary>
	/// Overwrites the first word with dfl's result; the second word keeps its value.
	/// </summary>
	internal static unsafe void cqb(std.ib* a)
	{
		*(int*)a = dfl((std.qw*)a);
	}

	internal static unsafe std.st* cqc(std.ic* a)
	{
		return (std.st*)a;
	}

	internal static unsafe void cqd(std.ic* a, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_JUMP_CONV* _First, Mileria.GXW3.HardwareInfo.Native.ParameterData.ST_PARAM_JUMP_CONV* _Last)
	{
	}

	internal static unsafe std.su* cqf(std.ie* a)
	{
		return (std.su*)a;
	}

	internal static unsafe void cqg(std.ie* a, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_LINK_SCAN* _First, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NET_BASIC_LINK_SCAN* _Last)
	{
	}

	internal static unsafe std.sv* cqi(std.ig* a)
	{
		return (std.sv*)a;
	}

	internal static unsafe std.sw* cql(std.ih* a)
	{
		return (std.sw*)a;
	}

	internal static unsafe std.sx* cqo(std.ii* a)
	{
		return (std.sx*)a;
	}
}
