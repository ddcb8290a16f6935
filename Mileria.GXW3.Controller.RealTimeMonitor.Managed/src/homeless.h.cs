internal partial class Module1
{
/// <summary>
/// Writes zero into the 32-bit words at offsets 0 and 4 and returns the same pointer so the call
/// can be chained. hdk, hdu, hdv, hdy, hdz, hgm, hgr, hhb, hhe, hhh, hhm, hhp, hhr and hkj repeat
/// this two-word zeroing for their own types.
/// </summary>
internal static unsafe std.mr* hdj(std.mr* self)
{
*(int*)self = 0;
*(int*)((nint)self + 4) = 0;
return self;
}
internal static unsafe std.ms* hdk(std.ms* self)
{
*(int*)self = 0;
*(int*)((nint)self + 4) = 0;
return self;
}
internal static unsafe std.mt* hdu(std.mt* self)
{
*(int*)self = 0;
*(int*)((nint)self + 4) = 0;
return self;
}
internal static unsafe std.mu* hdv(std.mu* self)
{
*(int*)self = 0;
*(int*)((nint)self + 4) = 0;
return self;
}
internal static unsafe std.mw* hdy(std.mw* self)
{
*(int*)self = 0;
*(int*)((nint)self + 4) = 0;
return self;
}
internal static unsafe std.mx* hdz(std.mx* self)
{
*(int*)self = 0;
*(int*)((nint)self + 4) = 0;
return self;
}
/// <summary>
/// Returns 0 unless the ext code byte is exactly 209, then picks a value by the dev code. For
/// example, dev code 20 gives 20 - 16 = 4 and so 32768, and dev code 48 gives case 32 and so
/// 131072. adapter is never read.
/// </summary>
internal static unsafe ulong hea(Mileria.GXW3.Controller.RealTimeMonitor.Managed.DeviceAdapter* adapter, byte* ucExtCode, byte* ucDevCode)
{
if(209 != *ucExtCode) return 0;
// The byte is widened to int before 16 is subtracted, so dev codes below 16 give negative values.
// These match no case and reach the final return 0; they do not wrap to a large index.
switch(*ucDevCode - 16)
{
case 0:
return 16384;
case 1:
return 16384;
case 2:
// Cases that only break end in the same return 0 as dev codes above 49, so only codes 16, 17, 20,
// 21, 48 and 49 give a nonzero result.
break;
case 3:
break;
case 4:
return 32768;
case 5:
return 512;
case 6:
break;
case 7:
break;
case 8:
break;
case 9:
break;
case 10:
break;
case 11:
break;
case 12:
break;
case 13:
break;
case 14:
break;
case 15:
break;
case 16:
break;
case 17:
break;
case 18:
break;
case 19:
break;
case 20:
break;
case 21:
break;
case 22:
break;
case 23:
break;
case 24:
break;
case 25:
break;
case 26:
break;
case 27:
break;
case 28:
break;
case 29:
break;
case 30:
break;
case 31:
break;
case 32:
return 131072;
case 33:
return 512;
}
return 0;
}
/// <summary>
/// Same guard and case layout as hea. For dev codes 16, 17, 21 and 49 the result is 10 times hea's
/// (16384 becomes 163840, 512 becomes 5120). For dev codes 20 and 48 it is 20 times hea's (32768
/// becomes 655360, 131072 becomes 2621440).
/// </summary>
internal static unsafe ulong heb(Mileria.GXW3.Controller.RealTimeMonitor.Managed.DeviceAdapter* adapter, byte* ucExtCode, byte* ucDevCode)
{
if(209 != *ucExtCode) return 0;
switch(*ucDevCode - 16)
{
case 0:
return 163840;
case 1:
return 163840;
case 2:
break;
case 3:
break;
case 4:
return 655360;
case 5:
return 5120;
case 6:
break;
case 7:
break;
case 8:
break;
case 9:
break;
case 10:
break;
case 11:
break;
case 12:
break;
case 13:
break;
case 14:
break;
case 15:
break;
case 16:
break;
case 17:
break;
case 18:
break;
case 19:
break;
case 20:
break;
case 21:
break;
case 22:
break;
case 23:
break;
case 24:
break;
case 25:
break;
case 26:
break;
case 27:
break;
case 28:
break;
case 29:
break;
case 30:
break;
case 31:
break;
case 32:
return 2621440;
case 33:
return 5120;
}
return 0;
}
/// <summary>
/// hed returns true only for dev codes 64 through 95 inclusive. For example, 63 gives false, 64 and
/// 95 give true, and 96 gives false.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static unsafe bool hed(Mileria.GXW3.Controller.RealTimeMonitor.Managed.DeviceAdapter* adapter, byte* ucDevCode)
{
bool result = false;
var devCode = *ucDevCode;
if(64u <= devCode) {
bool inRange;
// At this point result is still false, so codes of 96 and above keep false.
if(devCode >= 96u) {
inRange = result;
}
else {
inRange = true;
}
result = inRange;
}
return result;
}
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static unsafe bool hee(Mileria.GXW3.Controller.RealTimeMonitor.Managed.DeviceAdapter* adapter, byte* ucDevCode, byte* ucCnvDevCode)
{
bool result = true;
*ucCnvDevCode = *ucDevCode;
// Pairs of codes collapse onto one code: 64/65 become 66, 68/69 become 70, 72/73 become 74, 80/81
// become 82, 84/85 become 86 and 88/89 become 90. A code that is already a target, such as 66,
// reaches a break and returns false with output 66.
switch(*ucDevCode - 64)
{
case 0:
case 1:
*(sbyte*)ucCnvDevCode = 66;
return result;
case 2:
break;
case 3:
break;
case 4:
case 5:
*(sbyte*)ucCnvDevCode = 70;
return result;
case 6:
break;
case 7:
break;
case 8:
case 9:
*(sbyte*)ucCnvDevCode = 74;
return result;
case 10:
break;
case 11:
break;
case 12:
break;
case 13:
break;
case 14:
break;
case 15:
break;
case 16:
case 17:
*(sbyte*)ucCnvDevCode = 82;
return result;
case 18:
break;
case 19:
break;
case 20:
case 21:
*(sbyte*)ucCnvDevCode = 86;
return result;
case 22:
break;
case 23:
break;
case 24:
case 25:
*(sbyte*)ucCnvDevCode = 90;
return result;
}
// This is reached by the break cases, by codes above 89 and by codes below 64, which become
// negative after the subtraction.
result = false;
return result;
}
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static unsafe bool hel(Mileria.GXW3.Controller.RealTimeMonitor.Managed.DeviceAdapter* adapter, byte* ucExtCode)
{
int extCode;
bool result = false;
extCode = *ucExtCode;
// True only for 208 or 209. heo and hep each test just one of these two values, and heu tests 210.
if(extCode == 208 || extCode == 209) {
result = true;
}
return result;
}
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static unsafe bool hem(Mileria.GXW3.Controller.RealTimeMonitor.Managed.DeviceAdapter* adapter, ulong ullExtDevNo)
{
bool result = false;
// Adding ulong.MaxValue wraps, so the expression equals ullExtDevNo - 1. The test therefore
// accepts 1 through 255. For example, 255 gives 254 and true, 256 gives 255 and false, and 0 wraps
// to ulong.MaxValue and gives false.
if(ullExtDevNo + ulong.MaxValue <= 254) {
result = true;
}
return result;
}
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static unsafe bool heo(Mileria.GXW3.Controller.RealTimeMonitor.Managed.DeviceAdapter* adapter, byte* ucExtCode)
{
bool result = 209 == *ucExtCode;
return result;
}
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static unsafe bool hep(Mileria.GXW3.Controller.RealTimeMonitor.Managed.DeviceAdapter* adapter, byte* ucExtCode)
{
bool result = 208 == *ucExtCode;
return result;
}
/// <summary>
/// heq, her, hes, het and hfe each compare the dev code byte with a single constant. heq's 96 is
/// the first code above the range that hed accepts.
/// </summary>
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static unsafe bool heq(Mileria.GXW3.Controller.RealTimeMonitor.Managed.DeviceAdapter* adapter, byte* ucDevCode)
{
bool result = 96 == *ucDevCode;
return result;
}
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static unsafe bool her(Mileria.GXW3.Controller.RealTimeMonitor.Managed.DeviceAdapter* adapter, byte* ucDevCode)
{
bool result = 98 == *ucDevCode;
return result;
}
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static unsafe bool hes(Mileria.GXW3.Controller.RealTimeMonitor.Managed.DeviceAdapter* adapter, byte* ucDevCode)
{
bool result = 8 == *ucDevCode;
return result;
}
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static unsafe bool het(Mileria.GXW3.Controller.RealTimeMonitor.Managed.DeviceAdapter* adapter, byte* ucDevCode)
{
bool result = 44 == *ucDevCode;
return result;
}
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static unsafe bool heu(Mileria.GXW3.Controller.RealTimeMonitor.Managed.DeviceAdapter* adapter, byte* ucExtCode)
{
bool result = 210 == *ucExtCode;
return result;
}
internal static unsafe uint hfc(Mileria.GXW3.Controller.RealTimeMonitor.Managed.DeviceAdapter* adapter)
{
// Returns the static field dsx unchanged; adapter is not used.
return dsx;
}
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static unsafe bool hfe(Mileria.GXW3.Controller.RealTimeMonitor.Managed.DeviceAdapter* adapter, byte* ucDevCode)
{
bool result = 118 == *ucDevCode;
return result;
}
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static unsafe bool hfg(Mileria.GXW3.Controller.RealTimeMonitor.Managed.DeviceAdapter* adapter, ATL.ia* szStr)
{
// Forwards to hfh with both extra arguments set to 0.
return hfh(adapter, szStr, 0, 0);
}
internal static unsafe std.mz* hfj(std.my* self)
{
// Reads the 32-bit value stored at self and returns the address 16 bytes past it. hlf, hfl and hli
// compute the same offset for their types.
return (std.mz*)(*(int*)self + 16);
}
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static unsafe bool hfk(std.na* self, std.na* _Right)
{
// Returns true when the first 32-bit words differ. hlg is the equality form for the same type, and
// hfm/hlj are the inequality/equality pair for std.nd.
return(byte)((byte)(*(int*)self == *(int*)_Right ? 1 : 0) == 0 ? 1 : 0) != 0;
}
internal static unsafe std.nc* hfl(std.nb* self)
{
return (std.nc*)(*(int*)self + 16);
}
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static unsafe bool hfm(std.nd* self, std.nd* _Right)
{
return(byte)((byte)(*(int*)self == *(int*)_Right ? 1 : 0) == 0 ? 1 : 0) != 0;
}
internal static unsafe void hfn(std.mw* self)
{
// Passes the word at offset 4 to gfl only when it is nonzero. The matching initializers (hdy for
// this type, and hdj/hfp, hdu/hfo, hdz/hll, hdv/hlm, hdk/hln, hgm/hmh, hgr/hmj) leave that word
// zero, so releasing a freshly initialized object makes no call.
uint ptr = (uint)(*(int*)((nint)self + 4));
if(0u != ptr) gfl(ptr);
}
internal static unsafe void hfo(std.mt* self)
{
uint ptr = (uint)(*(int*)((nint)self + 4));
if(0u != ptr) gfl(ptr);
}
internal static unsafe void hfp(std.mr* self)
{
uint ptr = (uint)(*(int*)((nint)self + 4));
if(0u != ptr) gfl(ptr);
}
internal static unsafe std.fq* hfq(std.fq* self, std.nc* _First_arg, std.nc* _Last_arg)
{
*(int*)self = (int)_First_arg;
*(int*)((nint)self + 4) = (int)_Last_arg;
return self;
}
internal static unsafe std.nb* hfs(std.ne* self, std.nb* result, int* _Keyval)
{
*(int*)result = hvq(self, _Keyval);
return result;
}
internal static unsafe std.nb* hft(std.ne* self, std.nb* result)
{
*(int*)result = *(int*)self;
return result;
}
internal static unsafe void hfu(std.ne* self)
{
// The same pointer is passed twice, once as each type, so hvr receives one object in two roles.
// hfz does the same with hvt.
hvr((std.xd*)self, (std.yp*)self);
}
internal static unsafe std.fp* hfv(std.fp* self, std.mz* _First_arg, std.mz* _Last_arg)
{
*(int*)self = (int)_First_arg;
*(int*)((nint)self + 4) = (int)_Last_arg;
return self;
}
internal static unsafe std.my* hfx(std.nf* self, std.my* result, short* _Keyval)
{
*(int*)result = hvs(self, _Keyval);
return result;
}
internal static unsafe std.my* hfy(std.nf* self, std.my* result)
{
*(int*)result = *(int*)self;
return result;
}
internal static unsafe void hfz(std.nf* self)
{
hvt((std.xf*)self, (std.yr*)self);
}
internal static unsafe void hga(std.no* self)
{
hlw(self);
}
internal static unsafe void hge(std.pa* self)
{
hmb(self);
}
internal static unsafe void hgf(std.pb* self)
{
hmc(self);
}
internal static unsafe ma* lgp(ma* self, ma* cp)
{
*(int*)self = *(int*)cp;
*(int*)cp = 0;
return self;
}
internal static unsafe lz* lgq(lz* self, lz* cp)
{
*(int*)self = *(int*)cp;
*(int*)cp = 0;
return self;
}
internal static unsafe void hgk(std.lw* self)
{
uint ptr = (uint)(*(int*)((nint)self + 4));
if(0u != ptr) gfl(ptr);
}
internal static unsafe std.po* hgm(std.po* self)
{
*(int*)self = 0;
*(int*)((nint)self + 4) = 0;
return self;
}
internal static unsafe void hgn(std.lu* self)
{
uint ptr = (uint)(*(int*)((nint)self + 4));
if(0u != ptr) gfl(ptr);
}
internal static unsafe void hgp(std.lt* self)
{
uint ptr = (uint)(*(int*)((nint)self + 4));
if(0u != ptr) gfl(ptr);
}
internal static unsafe std.pr* hgr(std.pr* self)
{
*(int*)self = 0;
*(int*)((nint)self + 4) = 0;
return self;
}
internal static unsafe void hgs(std.ls* self)
{
uint ptr = (uint)(*(int*)((nint)self + 4));
if(0u != ptr) gfl(ptr);
}
internal static unsafe std.ls* lgu(std.ls* self, std.ls* _Right)
{
*(int*)self = *(int*)_Right;
*(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
*(int*)_Right = 0;
*(int*)((nint)_Right + 4) = 0;
return self;
}
internal static unsafe void hgu(std.pu* self)
{
hmm(self);
}
internal static unsafe void hgx(std.lr* self)
{
uint ptr = (uint)(*(int*)((nint)self + 4));
if(0u != ptr) gfl(ptr);
}
internal static unsafe std.lr* lgv(std.lr* self, std.lr* _Right)
{
*(int*)self = *(int*)_Right;
*(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
*(int*)_Right = 0;
*(int*)((nint)_Right + 4) = 0;
return self;
}
internal static unsafe void hgz(std.lo* self)
{
uint ptr = (uint)(*(int*)((nint)self + 4));
if(0u != ptr) gfl(ptr);
}
internal static unsafe std.qc* hhb(std.qc* self)
{
*(int*)self = 0;
*(int*)((nint)self + 4) = 0;
return self;
}
internal static unsafe void hhc(std.ln* self)
{
uint ptr = (uint)(*(int*)((nint)self + 4));
if(0u != ptr) gfl(ptr);
}
internal static unsafe std.qf* hhe(std.qf* self)
{
*(int*)self = 0;
*(int*)((nint)self + 4) = 0;
return self;
}
internal static unsafe void hhf(std.lm* self)
{
uint ptr = (uint)(*(int*)((nint)self + 4));
if(0u != ptr) gfl(ptr);
}
internal static unsafe std.qg* hhh(std.qg* self)
{
*(int*)self = 0;
*(int*)((nint)self + 4) = 0;
return self;
}
internal static unsafe void hhi(std.ll* self)
{
uint ptr = (uint)(*(int*)((nint)self + 4));
if(0u != ptr) gfl(ptr);
}
internal static unsafe std.ll* lgz(std.ll* self, std.ll* _Right)
{
*(int*)self = *(int*)_Right;
*(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
*(int*)_Right = 0;
*(int*)((nint)_Right + 4) = 0;
return self;
}
internal static unsafe void hhk(std.lk* self)
{
uint ptr = (uint)(*(int*)((nint)self + 4));
if(0u != ptr) gfl(ptr);
}
internal static unsafe std.lk* lha(std.lk* self, std.lk* _Right)
{
*(int*)self = *(int*)_Right;
*(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
*(int*)_Right = 0;
*(int*)((nint)_Right + 4) = 0;
return self;
}
internal static unsafe std.qj* hhm(std.qj* self)
{
*(int*)self = 0;
*(int*)((nint)self + 4) = 0;
return self;
}
internal static unsafe void hhn(std.lj* self)
{
uint ptr = (uint)(*(int*)((nint)self + 4));
if(0u != ptr) gfl(ptr);
}
internal static unsafe std.qm* hhp(std.qm* self)
{
*(int*)self = 0;
*(int*)((nint)self + 4) = 0;
return self;
}
internal static unsafe void hhq(std.qn* self)
{
uint ptr = (uint)(*(int*)((nint)self + 4));
if(0u != ptr) gfl(ptr);
}
internal static unsafe std.qo* hhr(std.qo* self)
{
*(int*)self = 0;
*(int*)((nint)self + 4) = 0;
return self;
}
internal static unsafe void hhs(std.li* self)
{
uint ptr = (uint)(*(int*)((nint)self + 4));
if(0u != ptr) gfl(ptr);
}
internal static unsafe lh* lhd(lh* self, lh* cp)
{
*(int*)self = *(int*)cp;
*(int*)cp = 0;
return self;
}
internal static unsafe uint hhw(std.sh* self, std.kp* _Keyval)
{
// The character count is read from offset 16 and the capacity from offset 20. A capacity below 8
// means the characters sit inline at self; otherwise the first word points to them.
int length = *(int*)((nint)_Keyval + 16);
uint index, hash, byteCount;
char* data = (char*)_Keyval;
int isLarge;
if(8u > (uint)(*(int*)((nint)_Keyval + 20))) {
isLarge = 0;
}
else {
isLarge = 1;
}
if((byte)isLarge != 0) {
data = (char*)(*(int*)_Keyval);
}
// This is the 32-bit FNV-1a hash over the characters' bytes, each character counted as 2 bytes. An
// empty key gives byteCount 0 and returns the offset basis 2166136261 unchanged.
hash = 2166136261;
index = 0;
byteCount = (uint)(length * 2);
if(0u < byteCount) {
do {
// XOR comes before the multiply, as FNV-1a requires. Swapping the two steps would change every
// hash value and break lookups that depend on them.
hash = (*(byte*)((int)index + (nint)data) ^ hash) * 16777619;
index = index + 1;
}
while(index < byteCount);
}
return hash;
}
internal static unsafe void hhy(std.gv* self)
{
hwy((std.xp*)self, (std.aas*)self);
}
internal static unsafe void hhz(std.tb* self)
{
hnk(self);
}
internal static unsafe byte* hib(std.mv* self, uint _Pos)
{
// Adds _Pos to the first word with no bounds check, so callers must keep _Pos below the count that
// hic returns.
return (byte*)(*(int*)self + (int)_Pos);
}
internal static unsafe uint hic(std.mv* self)
{
// The count is the difference between the words at offsets 4 and 0, in bytes, because the elements
// are byte-sized.
return(uint)(*(int*)((nint)self + 4) - *(int*)self);
}
internal static unsafe void hid(std.mv* self)
{
hnn(self);
}
internal static unsafe std.mv* hie(std.mv* self)
{
*(int*)self = 0;
*(int*)((nint)self + 4) = 0;
*(int*)((nint)self + 8) = 0;
return self;
}
internal static unsafe boost.exception_detail.error_info_container* hif(boost.exception_detail.ts* self)
{
return (boost.exception_detail.error_info_container*)(*(int*)self);
}
internal static unsafe boost.exception_detail.ts* hig(boost.exception_detail.ts* self, boost.exception_detail.ts* x)
{
// Passes x's first word to hnq with self, then returns self for chaining.
hnq(self, *(int*)x);
return self;
}
internal static unsafe boost.exception_detail.ts* hii(boost.exception_detail.ts* self)
{
*(int*)self = 0;
return self;
}
internal static unsafe void hij(std.kz* self)
{
hns(self);
}
internal static unsafe std.kz* hik(std.kz* self)
{
*(int*)self = 0;
*(int*)((nint)self + 4) = 0;
*(int*)((nint)self + 8) = 0;
return self;
}
internal static unsafe object hin(msclr.ku* self)
{
return hnu((abj*)self);
}
internal static unsafe msclr.ku* hio(msclr.ku* self, object _ptr)
{
// GCHandle.Alloc creates a normal handle, which keeps _ptr reachable until the handle is freed.
// Each call allocates a new handle, and only its 32-bit value is stored in the first word.
System.IntPtr handle = (nint)System.Runtime.InteropServices.GCHandle.Alloc(_ptr);
*(int*)self = (int)handle.ToPointer();
return self;
}
internal static unsafe uint* hip(std.sw* self, uint _Pos)
{
int first = *(int*)self;
// The element count is (end - begin) >> 2, for 4-byte elements. For example, begin 0x1000 and end
// 0x1010 give 4 elements, so _Pos 4 or more calls hnz.
if((uint)(*(int*)((nint)self + 4) - first >> 2) <= _Pos) {
hnz();
}
// If hnz returns, the address is still computed from _Pos.
return (uint*)((int)(_Pos * 4) + first);
}
internal static unsafe uint hiq(std.sw* self)
{
return(uint)(*(int*)((nint)self + 4) - *(int*)self >> 2);
}
internal static unsafe void hir(std.sw* self)
{
hoa(self);
}
internal static unsafe std.sw* his(std.sw* self)
{
*(int*)self = 0;
*(int*)((nint)self + 4) = 0;
*(int*)((nint)self + 8) = 0;
return self;
}
internal static unsafe std.tz* hit(std.tz* self)
{
return self;
}
internal static unsafe ushort hix(std.uf* self, ushort _Meta)
{
char* next = lck((std.uw*)self);
// Continues only when lck gives a non-null address that lies strictly above the one from lcl;
// otherwise the method returns 65535.
if(null != next && (nuint)((nint)next) > (nuint)((nint)lcl((std.uw*)self))) {
// Any one of three conditions allows the step: _Meta is 65535, _Meta equals the 16-bit value just
// before next, or bit value 2 of the word at offset 60 is clear.
if((byte)(65535 == _Meta ? 1 : 0) != 0 || (byte)(_Meta == *(ushort*)((nint)next - 2) ? 1 : 0) != 0 || (*(int*)((nint)self + 60) & 2) == 0) {
// lch is called with -1 first, and the write below goes to the address that lck gives after that
// call.
lch((std.uw*)self, -1);
if((byte)(65535 == _Meta ? 1 : 0) == 0) {
*(ushort*)lck((std.uw*)self) = _Meta;
}
ushort value;
// For 65535 the caller gets 0. Otherwise it gets _Meta itself, so 65 in gives 65 back. Only the
// failure path returns 65535.
if(65535 == _Meta) {
value = 0;
}
else {
value = _Meta;
}
var result = value;
return result;
}
}
return 65535;
}
internal static unsafe void hjd(std.ks* self)
{
hoi(self);
}
internal static unsafe std.ks* hje(std.ks* self)
{
*(int*)self = 0;
*(int*)((nint)self + 4) = 0;
*(int*)((nint)self + 8) = 0;
return self;
}
internal static unsafe uint hjf(std.kp* self)
{
// Returns the count stored at offset 16 without checking the capacity word.
return(uint)(*(int*)((nint)self + 16));
}
internal static unsafe char* hjg(std.kp* self)
{
char* result = (char*)self;
int isLarge;
// Same inline-or-pointer test as hhw: a capacity below 8 returns self, and a larger one returns
// the pointer stored in the first word.
if(8u > (uint)(*(int*)((nint)self + 20))) {
isLarge = 0;
}
else {
isLarge = 1;
}
if((byte)isLarge != 0) {
result = (char*)(*(int*)self);
}
return result;
}
internal static unsafe sbyte* hjn(std.kh* self)
{
sbyte* result = (sbyte*)self;
int isLarge;
// The threshold here is 16 rather than 8. With single-byte characters an inline buffer of the same
// size holds twice as many.
if(16u > (uint)(*(int*)((nint)self + 20))) {
isLarge = 0;
}
else {
isLarge = 1;
}
if((byte)isLarge != 0) {
result = (sbyte*)(*(int*)self);
}
return result;
}
internal static unsafe std.kh* hjq(std.kh* self, sbyte* _Ptr)
{
sbyte* end = _Ptr;
// Scans up to the terminating zero byte. For example, "ab" gives length 2, and an empty string
// skips the loop and gives 0.
if(0 != *_Ptr) {
do {
end = (sbyte*)((nint)end + 1);
}
while(0 != *end);
}
int length =(int)((nint)end -(nint)_Ptr);
// Calls the three-argument overload of hjq with the measured length.
return hjq(self, _Ptr,(uint)length);
}
internal static unsafe std.kh* hjt(std.kh* self, std.kh* _Right)
{
// The guard skips hoy and hpe when the object is assigned to itself. Without it, hoy would act on
// self before hpe read from the same object.
if((nint)self != (nint)_Right) {
hoy(self);
hpe(self, _Right);
}
return self;
}
internal static unsafe std.vh* hjv(std.vh* self)
{
return self;
}
internal static unsafe ushort* hjx(ATL.ws* self, int nIndex)
{
// The index must be non-negative and below the count at offset 4. Elements are 2 bytes apart from
// the buffer start in the first word.
if(0 <= nIndex && nIndex < *(int*)((nint)self + 4)) {
return (ushort*)(nIndex * 2 + *(int*)self);
}
// Out-of-range indexes go to fzb with that code and 1. If fzb returns, the caller gets null.
fzb(3221225612u, 1);
return null;
}
internal static unsafe void hjy(ATL.ws* self)
{
uint buffer = (uint)(*(int*)self);
// The buffer is freed and cleared only when nonzero, but the words at offsets 4 and 8 are zeroed
// every time, so the object is left empty either way.
if(0u != buffer) {
free(buffer);
*(int*)self = 0;
}
*(int*)((nint)self + 4) = 0;
*(int*)((nint)self + 8) = 0;
}
internal static unsafe int hjz(ATL.ws* self)
{
return*(int*)((nint)self + 4);
}
internal static unsafe ATL.ws* hka(ATL.ws* self)
{
*(int*)self = 0;
*(int*)((nint)self + 4) = 0;
*(int*)((nint)self + 8) = 0;
return self;
}
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static unsafe bool hkb(char* psz1, ATL.ia* str2)
{
// The arguments reach lcm in reverse order, str2 first, and a result of 0 maps to true.
return(byte)(lcm(str2, psz1) == 0 ? 1 : 0) != 0;
}
internal static unsafe std.nb* hkh(std.nb* self, std.xc* node, std.xd* list)
{
*(int*)self = (int)node;
return self;
}
internal static unsafe std.my* hki(std.my* self, std.xe* node, std.xf* list)
{
*(int*)self = (int)node;
return self;
}
internal static unsafe std.xq* hkj(std.xq* self)
{
*(int*)self = 0;
*(int*)((nint)self + 4) = 0;
return self;
}
internal static unsafe void hkm(std.xt* self)
{
}
internal static unsafe void hkn(std.xu* self)
{
}
internal static unsafe std.nd* hko(std.nd* self, std.xc* node, std.xd* list)
{
*(int*)self = (int)node;
return self;
}
internal static unsafe std.na* hkp(std.na* self, std.xe* node, std.xf* list)
{
*(int*)self = (int)node;
return self;
}
internal static unsafe void hkq(std.xx* self)
{
}
internal static unsafe void hkr(std.xy* self)
{
}
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static unsafe bool hks(std.um.sentry* self)
{
// Reads the byte at offset 4 and treats any nonzero value as true.
return*(byte*)((nint)self + 4) != 0;
}
internal static unsafe char* hkv(char* _Val)
{
return _Val;
}
internal static unsafe long hkw(std.ug* self)
{
// Adds the 64-bit values at offsets 8 and 0.
return *(long*)((nint)self + 8) + *(long*)self;
}
internal static unsafe void hky(std.ya* self)
{
// hoa is called only when the first word is nonzero. hkz, hla, hlb and hlc apply the same check
// before calling hnk, hmq, hmm and hly.
uint ptr = (uint)(*(int*)self);
if(0u != ptr) hoa(ptr);
}
internal static unsafe void hkz(std.yb* self)
{
uint ptr = (uint)(*(int*)self);
if(0u != ptr) hnk(ptr);
}
internal static unsafe void hla(std.yg* self)
{
uint ptr = (uint)(*(int*)self);
if(0u != ptr) hmq(ptr);
}
internal static unsafe void hlb(std.yh* self)
{
uint ptr = (uint)(*(int*)self);
if(0u != ptr) hmm(ptr);
}
internal static unsafe void hlc(std.yk* self)
{
uint ptr = (uint)(*(int*)self);
if(0u != ptr) hly(ptr);
}
internal static unsafe std.nc* hld(std.nc* _Val)
{
return _Val;
}
internal static unsafe std.mz* hle(std.mz* _Val)
{
return _Val;
}
internal static unsafe std.mz* hlf(std.my* self)
{
return (std.mz*)(*(int*)self + 16);
}
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static unsafe bool hlg(std.na* self, std.na* _Right)
{
return(byte)(*(int*)self == *(int*)_Right ? 1 : 0) != 0;
}
internal static unsafe std.yn* hlh(std.yn* self, std.xe* _Pnode, std.xf* _Plist)
{
*(int*)self = (int)_Pnode;
return self;
}
internal static unsafe std.nc* hli(std.nb* self)
{
return (std.nc*)(*(int*)self + 16);
}
[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static unsafe bool hlj(std.nd* self, std.nd* _Right)
{
return(byte)(*(int*)self == *(int*)_Right ? 1 : 0) != 0;
}
internal static unsafe std.yo* hlk(std.yo* self, std.xc* _Pnode, std.xd* _Plist)
{
*(int*)self = (int)_Pnode;
return self;
}
internal static unsafe void hll(std.mx* self)
{
uint ptr = (uint)(*(int*)((nint)self + 4));
if(0u != ptr) gfl(ptr);
}
internal static unsafe void hlm(std.mu* self)
{
uint ptr = (uint)(*(int*)((nint)self + 4));
if(0u != ptr) gfl(ptr);
}
internal static unsafe void hln(std.ms* self)
{
uint ptr = (uint)(*(int*)((nint)self + 4));
if(0u != ptr) gfl(ptr);
}
internal static unsafe std.xd* hlo(std.ne* self)
{
// hlo and hlp return the same address cast to different types. No adjustment is made, so both
// views start at offset 0.
return(std.xd*)self;
}
internal static unsafe std.yp* hlp(std.ne* self)
{
return(std.yp*)self;
}
internal static unsafe std.ne* hlr(std.ne* self, std.yq* _Parg)
{
*(int*)self = 0;
*(int*)((nint)self + 4) = 0;
*(int*)self = hzi((std.yp*)self);
return self;
}
internal static unsafe std.xf* hls(std.nf* self)
{
return(std.xf*)self;
}
internal static unsafe std.yr* hlt(std.nf* self)
{
return(std.yr*)self;
}
internal static unsafe std.nf* hlv(std.nf* self, std.ys* _Parg)
{
*(int*)self = 0;
*(int*)((nint)self + 4) = 0;
*(int*)self = hzj((std.yr*)self);
return self;
}
internal static unsafe std.zw* hlx(std.ow* self)
{
return(std.zw*)self;
}
internal static unsafe void hlz(std.ow* self, uint _Newcapacity)
{
// hqs supplies the buffer. Begin and the current position both start at it, and the end is set to
// buffer + capacity * 36, so capacity is counted in 36-byte elements; for example, capacity 4 puts
// the end 144 bytes in.
var buffer = hqs((std.zw*)self, _Newcapacity);
*(int*)self = (int)buffer;
*(int*)((nint)self + 4) = (int)buffer;
*(int*)((nint)self + 8) =(int)((int)_Newcapacity * 36 +(nint)buffer);
}
internal static unsafe std.zw* hma(std.zw* self, std.zw* _Al)
{
// The allocator argument is ignored and self is returned unchanged, as in hmo and hms.
return self;
}
internal static unsafe void hmh(std.po* self)
{
uint ptr = (uint)(*(int*)((nint)self + 4));
if(0u != ptr) gfl(ptr);
}
internal static unsafe void hmi(std.ly* self)
{
uint ptr = (uint)(*(int*)((nint)self + 4));
if(0u != ptr) gfl(ptr);
}
internal static unsafe void hmj(std.pr* self)
{
uint ptr = (uint)(*(int*)((nint)self + 4));
if(0u != ptr) gfl(ptr);
}
internal static unsafe void hmk(std.lx* self)
{
uint ptr = (uint)(*(int*)((nint)self + 4));
if(0u != ptr) gfl(ptr);
}
internal static unsafe std.aab* hml(std.pu* self)
{
return(std.aab*)self;
}
internal static unsafe std.aab* lhl(std.pu* self)
{
return(std.aab*)self;
}
internal static unsafe void hmn(std.pu* self, uint _Newcapacity)
{
// Same setup as hlz but with 16-byte elements from hre, so capacity 4 puts the end 64 bytes past
// the buffer.
var buffer = hre((std.aab*)self, _Newcapacity);
*(int*)self = (int)buffer;
*(int*)((nint)self + 4) = (int)buffer;
*(int*)((nint)self + 8) =(int)((int)_Newcapacity * 16 +(nint)buffer);
}
internal static unsafe std.aab* hmo(std.aab* self, std.aab* _Al)
{
return self;
}
internal static unsafe std.aad* hmp(std.pv* self)
{
return(std.aad*)self;
}
internal static unsafe std.aad* lhm(std.pv* self)
{
return(std.aad*)self;
}
internal static unsafe void hmr(std.pv* self, uint _Newcapacity)
{
// hri supplies the buffer, again with 16-byte elements. Begin and the current position are equal,
// so the sequence starts empty.
var buffer = hri((std.aad*)self, _Newcapacity);
*(int*)self = (int)buffer;
*(int*)((nint)self + 4) = (int)buffer;
*(int*)((nint)self + 8) =(int)((int)_Newcapacity * 16 +(nint)buffer);
}
internal static unsafe std.aad* hms(std.aad* self, std.aad* _Al)
{
return self;
}
}
