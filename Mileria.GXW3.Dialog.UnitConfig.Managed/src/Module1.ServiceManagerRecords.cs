/*
 * Copies service-manager records field by field through raw byte offsets, using small wrappers
 * that forward to string and byte-array members of the imported runtime. Each copy method takes a
 * destination and a source pointer and does nothing when both are the same address. Otherwise it
 * copies plain integers directly and hands every 4-byte string slot to lah, then returns the
 * destination so calls chain like an assignment. Embedded arrays are handled by first calling a
 * sizing routine on the destination and then filling it from the source, which is why the
 * self-assignment check must come first. The file also holds a 32-bit element reader, a 32-bit
 * bit-mixing function and an accessor that returns the result of hla.
 */
extern alias CppRuntimeAll;
using System;

using System.Windows.Forms;
using System.Security;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using Mileria.GXW3.Platform.Native;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.ServiceBus;
using Mileria.GXW3.Exception.Managed;

internal partial class Module1
{
    /// <summary>
    /// ThisCall passes p0 as the instance pointer, so in lah the destination slot is the object and
    /// the source slot is the argument. The copies below never use the returned pointer. These are
    /// CString assignment, then CByteArray's SetSize, FreeExtra, Append and destructor, on the
    /// runtime stand-in.
    /// </summary>
    internal unsafe static CCritSec* lah(CCritSec* p0, CCritSec* p1) { ((CppRuntimeAll::CString*)p0)->CopyFrom((CppRuntimeAll::CString*)p1); return p0; }
    /// <summary>
    /// Forwards both sizing arguments unchanged; fzi calls it with 0 and -1 to resize the
    /// destination byte array to zero before anything is appended.
    /// </summary>
    internal unsafe static void lbh(CByteArray* p0, int p1, int p2) => p0->SetSize(p1, p2);
    internal unsafe static void lbi(CByteArray* p0) => p0->FreeExtra();
    /// <summary>
    /// Returns the value from Append, which fzi discards; the second array is only read.
    /// </summary>
    internal unsafe static int lbj(CByteArray* p0, CByteArray* p1) => p0->Append(p1);
    /// <summary>
    /// fzj is the only caller here, using it on the byte array embedded at offset 21 of the
    /// parameter record.
    /// </summary>
    internal unsafe static void lbk(CByteArray* p0) => p0->RemoveAll();

    /// <summary>
    /// Copy-assigns bytes 0 through 135 of a record. Offsets 0–12, 24–36, 52–88, 112, 116 and 128
    /// are 21 string slots copied through lah. Offsets 16, 20, 40, 44, 48, 120, 124 and 132 are
    /// 32-bit integers copied as raw words. Offsets 92 up to 112 hold an array block copied by the
    /// ivl/ivu sequence.
    /// </summary>
    internal unsafe static _ST_MSF_SERVICEMGR_CCLINK_IE_FIELD_UNITLIST_INFO_WRAP_GXW3* fzd(_ST_MSF_SERVICEMGR_CCLINK_IE_FIELD_UNITLIST_INFO_WRAP_GXW3* a, _ST_MSF_SERVICEMGR_CCLINK_IE_FIELD_UNITLIST_INFO_WRAP_GXW3* stInput)
    {
        // Without this guard, the ivl(h, 0, -1) call below would run on the source's own array
        // block before its words at offsets 4 and 8 are read.
        if (a != stInput)
        {
            // Offsets advance by 4 because each string slot is one 32-bit word; the arithmetic
            // goes through int, so these addresses are only right where pointers fit in 32 bits.
            lah((CCritSec*)a, (CCritSec*)stInput);
            lah((CCritSec*)((int)a + 4), (CCritSec*)((int)stInput + 4));
            lah((CCritSec*)((int)a + 8), (CCritSec*)((int)stInput + 8));
            lah((CCritSec*)((int)a + 12), (CCritSec*)((int)stInput + 12));
            *(int*)((int)a + 16) = *(int*)((int)stInput + 16);
            *(int*)((int)a + 20) = *(int*)((int)stInput + 20);
            lah((CCritSec*)((int)a + 24), (CCritSec*)((int)stInput + 24));
            lah((CCritSec*)((int)a + 28), (CCritSec*)((int)stInput + 28));
            lah((CCritSec*)((int)a + 32), (CCritSec*)((int)stInput + 32));
            lah((CCritSec*)((int)a + 36), (CCritSec*)((int)stInput + 36));
            *(int*)((int)a + 40) = *(int*)((int)stInput + 40);
            *(int*)((int)a + 44) = *(int*)((int)stInput + 44);
            *(int*)((int)a + 48) = *(int*)((int)stInput + 48);
            lah((CCritSec*)((int)a + 52), (CCritSec*)((int)stInput + 52));
            lah((CCritSec*)((int)a + 56), (CCritSec*)((int)stInput + 56));
            lah((CCritSec*)((int)a + 60), (CCritSec*)((int)stInput + 60));
            lah((CCritSec*)((int)a + 64), (CCritSec*)((int)stInput + 64));
            lah((CCritSec*)((int)a + 68), (CCritSec*)((int)stInput + 68));
            lah((CCritSec*)((int)a + 72), (CCritSec*)((int)stInput + 72));
            lah((CCritSec*)((int)a + 76), (CCritSec*)((int)stInput + 76));
            lah((CCritSec*)((int)a + 80), (CCritSec*)((int)stInput + 80));
            lah((CCritSec*)((int)a + 84), (CCritSec*)((int)stInput + 84));
            lah((CCritSec*)((int)a + 88), (CCritSec*)((int)stInput + 88));
            TArray* b;
            // h is typed as the record pointer but only used as the TArray at offset 92; the next
            // field starts at 112, so the block spans 20 bytes.
            _ST_MSF_SERVICEMGR_CCLINK_IE_FIELD_UNITLIST_INFO_WRAP_GXW3* h = (_ST_MSF_SERVICEMGR_CCLINK_IE_FIELD_UNITLIST_INFO_WRAP_GXW3*)((int)a + 92);
            // Called with 0 and -1 before the source is looked at, the same argument pair lbh
            // receives when fzi resizes its byte array.
            ivl((TArray*)h, 0, -1);
            b = (TArray*)((int)stInput + 92);
            // The outer check already ensures a and stInput differ, so with the same offset added,
            // h and b also differ here.
            if (h != b)
            {
                // The source block's word at offset 8 becomes the second argument. For example, a
                // source whose +8 word is 5 leads to ivl(h, 5, -1) and then ivu(dest +4 word,
                // source +4 word, 5).
                ivl((TArray*)h, *(int*)((int)b + 8), -1);
                // The destination's word at offset 4 is read only after the second ivl call, so
                // any value ivl stores there is what ivu receives; swapping these two lines would
                // pass the earlier word.
                ivu(*(int*)((int)h + 4), *(int*)((int)b + 4), *(int*)((int)b + 8));
            }
            lah((CCritSec*)((int)a + 112), (CCritSec*)((int)stInput + 112));
            lah((CCritSec*)((int)a + 116), (CCritSec*)((int)stInput + 116));
            *(int*)((int)a + 120) = *(int*)((int)stInput + 120);
            *(int*)((int)a + 124) = *(int*)((int)stInput + 124);
            lah((CCritSec*)((int)a + 128), (CCritSec*)((int)stInput + 128));
            *(int*)((int)a + 132) = *(int*)((int)stInput + 132);
        }
        // Returns the destination even when nothing was copied, so a == stInput yields the same
        // pointer back.
        return a;
    }

    /// <summary>
    /// Same field pattern as fzd up to offset 72, but the array block sits at 76 through 95 and
    /// only two string slots follow, at 96 and 100, so the last byte written is 103.
    /// </summary>
    internal unsafe static _ST_MSF_SERVICEMGR_CCLINK_IEF_BASIC_UNITLIST_INFO_WRAP_GXW3* fzf(_ST_MSF_SERVICEMGR_CCLINK_IEF_BASIC_UNITLIST_INFO_WRAP_GXW3* a, _ST_MSF_SERVICEMGR_CCLINK_IEF_BASIC_UNITLIST_INFO_WRAP_GXW3* stInput)
    {
        if (a != stInput)
        {
            lah((CCritSec*)a, (CCritSec*)stInput);
            lah((CCritSec*)((int)a + 4), (CCritSec*)((int)stInput + 4));
            lah((CCritSec*)((int)a + 8), (CCritSec*)((int)stInput + 8));
            lah((CCritSec*)((int)a + 12), (CCritSec*)((int)stInput + 12));
            *(int*)((int)a + 16) = *(int*)((int)stInput + 16);
            *(int*)((int)a + 20) = *(int*)((int)stInput + 20);
            lah((CCritSec*)((int)a + 24), (CCritSec*)((int)stInput + 24));
            lah((CCritSec*)((int)a + 28), (CCritSec*)((int)stInput + 28));
            lah((CCritSec*)((int)a + 32), (CCritSec*)((int)stInput + 32));
            lah((CCritSec*)((int)a + 36), (CCritSec*)((int)stInput + 36));
            *(int*)((int)a + 40) = *(int*)((int)stInput + 40);
            *(int*)((int)a + 44) = *(int*)((int)stInput + 44);
            *(int*)((int)a + 48) = *(int*)((int)stInput + 48);
            lah((CCritSec*)((int)a + 52), (CCritSec*)((int)stInput + 52));
            lah((CCritSec*)((int)a + 56), (CCritSec*)((int)stInput + 56));
            lah((CCritSec*)((int)a + 60), (CCritSec*)((int)stInput + 60));
            lah((CCritSec*)((int)a + 64), (CCritSec*)((int)stInput + 64));
            lah((CCritSec*)((int)a + 68), (CCritSec*)((int)stInput + 68));
            lah((CCritSec*)((int)a + 72), (CCritSec*)((int)stInput + 72));
            TArray* b;
            // The block at 76 reaches to 96, where the next string slot starts, giving it the same
            // 20-byte span as the block in fzd.
            _ST_MSF_SERVICEMGR_CCLINK_IEF_BASIC_UNITLIST_INFO_WRAP_GXW3* h = (_ST_MSF_SERVICEMGR_CCLINK_IEF_BASIC_UNITLIST_INFO_WRAP_GXW3*)((int)a + 76);
            ivl((TArray*)h, 0, -1);
            b = (TArray*)((int)stInput + 76);
            if (h != b)
            {
                ivl((TArray*)h, *(int*)((int)b + 8), -1);
                ivu(*(int*)((int)h + 4), *(int*)((int)b + 4), *(int*)((int)b + 8));
            }
            lah((CCritSec*)((int)a + 96), (CCritSec*)((int)stInput + 96));
            lah((CCritSec*)((int)a + 100), (CCritSec*)((int)stInput + 100));
        }
        return a;
    }

    /// <summary>
    /// Copy-assigns a packed record with no alignment padding. The int at offset 2 and the 16-bit
    /// values at 9, 17 and 19 sit on unaligned addresses. The byte array occupies offsets 21
    /// through 40, and one byte at 41 ends the record, 42 bytes in all.
    /// </summary>
    internal unsafe static _ST_MSF_SERVICEMGR_CCLINKIEFIELD_PARAMETER_WRAP_GXW3* fzi(_ST_MSF_SERVICEMGR_CCLINKIEFIELD_PARAMETER_WRAP_GXW3* a, _ST_MSF_SERVICEMGR_CCLINKIEFIELD_PARAMETER_WRAP_GXW3* stInput)
    {
        // The byte array at 21 is resized to zero before the source is appended; if a equalled
        // stInput, the source itself would be resized first and the Append would add nothing.
        if (a != stInput)
        {
            *(UInt16*)a = *(UInt16*)stInput;
            *(int*)((int)a + 2) = *(int*)((int)stInput + 2);
            *(SByte*)((int)a + 6) = *(SByte*)((int)stInput + 6);
            *(SByte*)((int)a + 7) = *(SByte*)((int)stInput + 7);
            *(SByte*)((int)a + 8) = *(SByte*)((int)stInput + 8);
            *(UInt16*)((int)a + 9) = *(UInt16*)((int)stInput + 9);
            *(SByte*)((int)a + 11) = *(SByte*)((int)stInput + 11);
            *(SByte*)((int)a + 12) = *(SByte*)((int)stInput + 12);
            *(SByte*)((int)a + 13) = *(SByte*)((int)stInput + 13);
            *(SByte*)((int)a + 14) = *(SByte*)((int)stInput + 14);
            *(SByte*)((int)a + 15) = *(SByte*)((int)stInput + 15);
            *(SByte*)((int)a + 16) = *(SByte*)((int)stInput + 16);
            *(UInt16*)((int)a + 17) = *(UInt16*)((int)stInput + 17);
            *(UInt16*)((int)a + 19) = *(UInt16*)((int)stInput + 19);
            _ST_MSF_SERVICEMGR_CCLINKIEFIELD_PARAMETER_WRAP_GXW3* b = (_ST_MSF_SERVICEMGR_CCLINKIEFIELD_PARAMETER_WRAP_GXW3*)((int)a + 21);
            // Order matters: resizing to zero first makes Append yield exactly the source's bytes
            // rather than the old contents followed by them, and FreeExtra then runs on the final
            // contents. For example, a destination holding 3 bytes and a source holding 2 ends
            // with 2 bytes.
            lbh((CByteArray*)b, 0, -1);
            lbj((CByteArray*)b, (CByteArray*)((int)stInput + 21));
            lbi((CByteArray*)b);
            *(SByte*)((int)a + 41) = *(SByte*)((int)stInput + 41);
        }
        return a;
    }

    /// <summary>
    /// Empties only the byte array at offset 21 of a parameter record and leaves the other 22 bytes
    /// of plain data as they are.
    /// </summary>
    internal unsafe static void fzj(_ST_MSF_SERVICEMGR_CCLINKIEFIELD_PARAMETER_WRAP_GXW3* a)
    {
        lbk((CByteArray*)((int)a + 21));
    }

    /// <summary>
    /// Differs from fzd after offset 36. Integers sit only at 40 and 44, string slots run from 48
    /// through 64, the array block spans 68 through 87 and final string slots sit at 88 and 92, so
    /// writes end at byte 95.
    /// </summary>
    internal unsafe static _ST_MSF_SERVICEMGR_ETHERNET_UNITLIST_INFO_WRAP_GXW3* fzl(_ST_MSF_SERVICEMGR_ETHERNET_UNITLIST_INFO_WRAP_GXW3* a, _ST_MSF_SERVICEMGR_ETHERNET_UNITLIST_INFO_WRAP_GXW3* stInput)
    {
        if (a != stInput)
        {
            lah((CCritSec*)a, (CCritSec*)stInput);
            lah((CCritSec*)((int)a + 4), (CCritSec*)((int)stInput + 4));
            lah((CCritSec*)((int)a + 8), (CCritSec*)((int)stInput + 8));
            lah((CCritSec*)((int)a + 12), (CCritSec*)((int)stInput + 12));
            *(int*)((int)a + 16) = *(int*)((int)stInput + 16);
            *(int*)((int)a + 20) = *(int*)((int)stInput + 20);
            lah((CCritSec*)((int)a + 24), (CCritSec*)((int)stInput + 24));
            lah((CCritSec*)((int)a + 28), (CCritSec*)((int)stInput + 28));
            lah((CCritSec*)((int)a + 32), (CCritSec*)((int)stInput + 32));
            lah((CCritSec*)((int)a + 36), (CCritSec*)((int)stInput + 36));
            *(int*)((int)a + 40) = *(int*)((int)stInput + 40);
            *(int*)((int)a + 44) = *(int*)((int)stInput + 44);
            lah((CCritSec*)((int)a + 48), (CCritSec*)((int)stInput + 48));
            lah((CCritSec*)((int)a + 52), (CCritSec*)((int)stInput + 52));
            lah((CCritSec*)((int)a + 56), (CCritSec*)((int)stInput + 56));
            lah((CCritSec*)((int)a + 60), (CCritSec*)((int)stInput + 60));
            lah((CCritSec*)((int)a + 64), (CCritSec*)((int)stInput + 64));
            TArray* b;
            // The block at 68 ends where the string slot at 88 begins, again 20 bytes.
            _ST_MSF_SERVICEMGR_ETHERNET_UNITLIST_INFO_WRAP_GXW3* h = (_ST_MSF_SERVICEMGR_ETHERNET_UNITLIST_INFO_WRAP_GXW3*)((int)a + 68);
            ivl((TArray*)h, 0, -1);
            b = (TArray*)((int)stInput + 68);
            if (h != b)
            {
                ivl((TArray*)h, *(int*)((int)b + 8), -1);
                ivu(*(int*)((int)h + 4), *(int*)((int)b + 4), *(int*)((int)b + 8));
            }
            lah((CCritSec*)((int)a + 88), (CCritSec*)((int)stInput + 88));
            lah((CCritSec*)((int)a + 92), (CCritSec*)((int)stInput + 92));
        }
        return a;
    }

    /// <summary>
    /// Small packed record: one string slot at 0, a 16-bit value at 4, then 32-bit values at 6, 11
    /// and 15 around a single byte at 10, ending at byte 18.
    /// </summary>
    internal unsafe static _ST_MSF_SERVICEMGR_ASLINK_UNITINFO_WRAP_GXW3* fzn(_ST_MSF_SERVICEMGR_ASLINK_UNITINFO_WRAP_GXW3* a, _ST_MSF_SERVICEMGR_ASLINK_UNITINFO_WRAP_GXW3* stInput)
    {
        if (a != stInput)
        {
            lah((CCritSec*)a, (CCritSec*)stInput);
            *(Int16*)((int)a + 4) = *(Int16*)((int)stInput + 4);
            *(int*)((int)a + 6) = *(int*)((int)stInput + 6);
            *(SByte*)((int)a + 10) = *(SByte*)((int)stInput + 10);
            *(int*)((int)a + 11) = *(int*)((int)stInput + 11);
            *(int*)((int)a + 15) = *(int*)((int)stInput + 15);
        }
        return a;
    }

    /// <summary>
    /// Writes exactly the same offsets, in the same order, as fzf, but on a differently named
    /// record type, so a layout change to one does not carry over to the other.
    /// </summary>
    internal unsafe static _ST_MSF_SERVICEMGR_CCIEFBASIC_UNITLIST_INFO_WRAP* fzp(_ST_MSF_SERVICEMGR_CCIEFBASIC_UNITLIST_INFO_WRAP* a, _ST_MSF_SERVICEMGR_CCIEFBASIC_UNITLIST_INFO_WRAP* stInput)
    {
        if (a != stInput)
        {
            lah((CCritSec*)a, (CCritSec*)stInput);
            lah((CCritSec*)((int)a + 4), (CCritSec*)((int)stInput + 4));
            lah((CCritSec*)((int)a + 8), (CCritSec*)((int)stInput + 8));
            lah((CCritSec*)((int)a + 12), (CCritSec*)((int)stInput + 12));
            *(int*)((int)a + 16) = *(int*)((int)stInput + 16);
            *(int*)((int)a + 20) = *(int*)((int)stInput + 20);
            lah((CCritSec*)((int)a + 24), (CCritSec*)((int)stInput + 24));
            lah((CCritSec*)((int)a + 28), (CCritSec*)((int)stInput + 28));
            lah((CCritSec*)((int)a + 32), (CCritSec*)((int)stInput + 32));
            lah((CCritSec*)((int)a + 36), (CCritSec*)((int)stInput + 36));
            *(int*)((int)a + 40) = *(int*)((int)stInput + 40);
            *(int*)((int)a + 44) = *(int*)((int)stInput + 44);
            *(int*)((int)a + 48) = *(int*)((int)stInput + 48);
            lah((CCritSec*)((int)a + 52), (CCritSec*)((int)stInput + 52));
            lah((CCritSec*)((int)a + 56), (CCritSec*)((int)stInput + 56));
            lah((CCritSec*)((int)a + 60), (CCritSec*)((int)stInput + 60));
            lah((CCritSec*)((int)a + 64), (CCritSec*)((int)stInput + 64));
            lah((CCritSec*)((int)a + 68), (CCritSec*)((int)stInput + 68));
            lah((CCritSec*)((int)a + 72), (CCritSec*)((int)stInput + 72));
            TArray* b;
            _ST_MSF_SERVICEMGR_CCIEFBASIC_UNITLIST_INFO_WRAP* h = (_ST_MSF_SERVICEMGR_CCIEFBASIC_UNITLIST_INFO_WRAP*)((int)a + 76);
            ivl((TArray*)h, 0, -1);
            b = (TArray*)((int)stInput + 76);
            if (h != b)
            {
                ivl((TArray*)h, *(int*)((int)b + 8), -1);
                ivu(*(int*)((int)h + 4), *(int*)((int)b + 4), *(int*)((int)b + 8));
            }
            lah((CCritSec*)((int)a + 96), (CCritSec*)((int)stInput + 96));
            lah((CCritSec*)((int)a + 100), (CCritSec*)((int)stInput + 100));
        }
        return a;
    }

    /// <summary>
    /// Zeroes the 11 leading bytes of a link-scan record: the int at 0, the byte at 4 and the
    /// 16-bit fields at 5, 7 and 9. It returns the same pointer for chaining.
    /// </summary>
    internal unsafe static _ST_MSF_SERVICEMGR_CCIEFBASIC_LINKSCAN_PARAMETER_WRAP_GXW3* fzq(_ST_MSF_SERVICEMGR_CCIEFBASIC_LINKSCAN_PARAMETER_WRAP_GXW3* a)
    {
        *(int*)a = 0;
        *(SByte*)((int)a + 4) = 0;
        *(Int16*)((int)a + 5) = 0;
        *(Int16*)((int)a + 7) = 0;
        *(Int16*)((int)a + 9) = 0;
        return a;
    }

    /// <summary>
    /// Two-argument overload of fzq that copies the same five fields the one-argument overload
    /// zeroes; fzr below repeats this body exactly.
    /// </summary>
    [SpecialName]
    internal unsafe static _ST_MSF_SERVICEMGR_CCIEFBASIC_LINKSCAN_PARAMETER_WRAP_GXW3* fzq(_ST_MSF_SERVICEMGR_CCIEFBASIC_LINKSCAN_PARAMETER_WRAP_GXW3* a, _ST_MSF_SERVICEMGR_CCIEFBASIC_LINKSCAN_PARAMETER_WRAP_GXW3* stInput)
    {
        if (a != stInput)
        {
            *(int*)a = *(int*)stInput;
            *(SByte*)((int)a + 4) = *(SByte*)((int)stInput + 4);
            *(UInt16*)((int)a + 5) = *(UInt16*)((int)stInput + 5);
            *(UInt16*)((int)a + 7) = *(UInt16*)((int)stInput + 7);
            *(UInt16*)((int)a + 9) = *(UInt16*)((int)stInput + 9);
        }
        return a;
    }

    /// <summary>
    /// Same body as the two-argument fzq, field for field, including the self-assignment guard.
    /// </summary>
    internal unsafe static _ST_MSF_SERVICEMGR_CCIEFBASIC_LINKSCAN_PARAMETER_WRAP_GXW3* fzr(_ST_MSF_SERVICEMGR_CCIEFBASIC_LINKSCAN_PARAMETER_WRAP_GXW3* a, _ST_MSF_SERVICEMGR_CCIEFBASIC_LINKSCAN_PARAMETER_WRAP_GXW3* stInput)
    {
        if (a != stInput)
        {
            *(int*)a = *(int*)stInput;
            *(SByte*)((int)a + 4) = *(SByte*)((int)stInput + 4);
            *(UInt16*)((int)a + 5) = *(UInt16*)((int)stInput + 5);
            *(UInt16*)((int)a + 7) = *(UInt16*)((int)stInput + 7);
            *(UInt16*)((int)a + 9) = *(UInt16*)((int)stInput + 9);
        }
        return a;
    }

    /// <summary>
    /// Copy-assigns a 38-byte record: ints at 0, 4 and 8, bytes at 12 and 13, a fixed array block
    /// spanning 14 through 33, and an int at 34.
    /// </summary>
    internal unsafe static _ST_MSF_SERVICEMGR_CCIEFBASIC_PARAMETER_WRAP_GXW3* fzt(_ST_MSF_SERVICEMGR_CCIEFBASIC_PARAMETER_WRAP_GXW3* a, _ST_MSF_SERVICEMGR_CCIEFBASIC_PARAMETER_WRAP_GXW3* stInput)
    {
        if (a != stInput)
        {
            *(int*)a = *(int*)stInput;
            *(int*)((int)a + 4) = *(int*)((int)stInput + 4);
            *(int*)((int)a + 8) = *(int*)((int)stInput + 8);
            *(SByte*)((int)a + 12) = *(SByte*)((int)stInput + 12);
            *(SByte*)((int)a + 13) = *(SByte*)((int)stInput + 13);
            _ST_MSF_SERVICEMGR_CCIEFBASIC_PARAMETER_WRAP_GXW3* b = (_ST_MSF_SERVICEMGR_CCIEFBASIC_PARAMETER_WRAP_GXW3*)((int)a + 14);
            // The fixed array is passed to ivm with 0 and -1 before icl reads the source block,
            // the same pair seen with lbh; the outer guard keeps this from touching the source
            // when both records are one.
            ivm((TFixedArray*)b, 0, -1);
            icl((TFixedArray*)b, (TFixedArray*)((int)stInput + 14));
            *(int*)((int)a + 34) = *(int*)((int)stInput + 34);
        }
        return a;
    }

    /// <summary>
    /// Copy-assigns a record with ints at 0 and 4, string slots at 8 through 20, two 20-byte array
    /// blocks at 24 and 44, string slots at 64 and 68, and ints at 72 and 76.
    /// </summary>
    internal unsafe static _ST_MSF_SERVICEMGR_SPECIALTOOLINFO_WRAP_GXW3* fzv(_ST_MSF_SERVICEMGR_SPECIALTOOLINFO_WRAP_GXW3* a, _ST_MSF_SERVICEMGR_SPECIALTOOLINFO_WRAP_GXW3* stInput)
    {
        if (a != stInput)
        {
            *(int*)a = *(int*)stInput;
            *(int*)((int)a + 4) = *(int*)((int)stInput + 4);
            lah((CCritSec*)((int)a + 8), (CCritSec*)((int)stInput + 8));
            lah((CCritSec*)((int)a + 12), (CCritSec*)((int)stInput + 12));
            lah((CCritSec*)((int)a + 16), (CCritSec*)((int)stInput + 16));
            lah((CCritSec*)((int)a + 20), (CCritSec*)((int)stInput + 20));
            _ST_MSF_SERVICEMGR_SPECIALTOOLINFO_WRAP_GXW3* b;
            _ST_MSF_SERVICEMGR_SPECIALTOOLINFO_WRAP_GXW3* h = (_ST_MSF_SERVICEMGR_SPECIALTOOLINFO_WRAP_GXW3*)((int)a + 24);
            // Each block is passed to ivl with 0 and -1, then to icf with the matching source
            // block. Unlike fzd there is no separate address check for the blocks, so the outer
            // guard is what keeps them distinct.
            ivl((TArray*)h, 0, -1);
            icf((TArray*)h, (TArray*)((int)stInput + 24));
            // b is reused for the second block, which starts 20 bytes after the first and ends
            // where the string slot at 64 begins.
            b = (_ST_MSF_SERVICEMGR_SPECIALTOOLINFO_WRAP_GXW3*)((int)a + 44);
            ivl((TArray*)b, 0, -1);
            icf((TArray*)b, (TArray*)((int)stInput + 44));
            lah((CCritSec*)((int)a + 64), (CCritSec*)((int)stInput + 64));
            lah((CCritSec*)((int)a + 68), (CCritSec*)((int)stInput + 68));
            *(int*)((int)a + 72) = *(int*)((int)stInput + 72);
            *(int*)((int)a + 76) = *(int*)((int)stInput + 76);
        }
        return a;
    }
    /// <summary>
    /// Copies the two string slots at offsets 0 and 4 and nothing else.
    /// </summary>
    internal unsafe static _ST_MSF_SERVICEMGR_ERRORDETAILINFO_WRAP_GXW3* fzx(_ST_MSF_SERVICEMGR_ERRORDETAILINFO_WRAP_GXW3* a, _ST_MSF_SERVICEMGR_ERRORDETAILINFO_WRAP_GXW3* stInput)
    {
        if (a != stInput)
        {
            lah((CCritSec*)a, (CCritSec*)stInput);
            lah((CCritSec*)((int)a + 4), (CCritSec*)((int)stInput + 4));
        }
        return a;
    }

    /// <summary>
    /// Packed record of 49 bytes: unaligned 32-bit words from offset 2 to 29 and at 38 and 42, one
    /// string slot at 33 passed to lah, and trailing 16-bit and byte fields at 46 and 48.
    /// </summary>
    internal unsafe static _ST_MSF_SERVICEMGR_CCIENEXUS_PARAMETER_WRAP_GXW3* fzz(_ST_MSF_SERVICEMGR_CCIENEXUS_PARAMETER_WRAP_GXW3* a, _ST_MSF_SERVICEMGR_CCIENEXUS_PARAMETER_WRAP_GXW3* stInput)
    {
        if (a != stInput)
        {
            *(UInt16*)a = *(UInt16*)stInput;
            *(int*)((int)a + 2) = *(int*)((int)stInput + 2);
            *(SByte*)((int)a + 6) = *(SByte*)((int)stInput + 6);
            *(SByte*)((int)a + 7) = *(SByte*)((int)stInput + 7);
            *(SByte*)((int)a + 8) = *(SByte*)((int)stInput + 8);
            *(int*)((int)a + 9) = *(int*)((int)stInput + 9);
            *(int*)((int)a + 13) = *(int*)((int)stInput + 13);
            *(int*)((int)a + 17) = *(int*)((int)stInput + 17);
            *(int*)((int)a + 21) = *(int*)((int)stInput + 21);
            *(int*)((int)a + 25) = *(int*)((int)stInput + 25);
            *(int*)((int)a + 29) = *(int*)((int)stInput + 29);
            // The string slot sits at an odd offset; lah is handed the address exactly as
            // computed, with no alignment step.
            lah((CCritSec*)((int)a + 33), (CCritSec*)((int)stInput + 33));
            *(SByte*)((int)a + 37) = *(SByte*)((int)stInput + 37);
            *(int*)((int)a + 38) = *(int*)((int)stInput + 38);
            *(int*)((int)a + 42) = *(int*)((int)stInput + 42);
            *(UInt16*)((int)a + 46) = *(UInt16*)((int)stInput + 46);
            *(SByte*)((int)a + 48) = *(SByte*)((int)stInput + 48);
        }
        return a;
    }

    /// <summary>
    /// Copies a 12-byte record: a 16-bit value at 0, an int at 2, a 16-bit value at 6 and an int at
    /// 8. gab below does the same.
    /// </summary>
    [SpecialName]
    internal unsafe static _ST_MSF_SERVICEMGR_CCIETSNUNIT_COMMIF_ID_INFO_WRAP_GXW3* gaa(_ST_MSF_SERVICEMGR_CCIETSNUNIT_COMMIF_ID_INFO_WRAP_GXW3* a, _ST_MSF_SERVICEMGR_CCIETSNUNIT_COMMIF_ID_INFO_WRAP_GXW3* stInput)
    {
        if (a != stInput)
        {
            *(UInt16*)a = *(UInt16*)stInput;
            *(int*)((int)a + 2) = *(int*)((int)stInput + 2);
            *(UInt16*)((int)a + 6) = *(UInt16*)((int)stInput + 6);
            *(int*)((int)a + 8) = *(int*)((int)stInput + 8);
        }
        return a;
    }

    internal unsafe static _ST_MSF_SERVICEMGR_CCIETSNUNIT_COMMIF_ID_INFO_WRAP_GXW3* gab(_ST_MSF_SERVICEMGR_CCIETSNUNIT_COMMIF_ID_INFO_WRAP_GXW3* a, _ST_MSF_SERVICEMGR_CCIETSNUNIT_COMMIF_ID_INFO_WRAP_GXW3* stInput)
    {
        if (a != stInput)
        {
            *(UInt16*)a = *(UInt16*)stInput;
            *(int*)((int)a + 2) = *(int*)((int)stInput + 2);
            *(UInt16*)((int)a + 6) = *(UInt16*)((int)stInput + 6);
            *(int*)((int)a + 8) = *(int*)((int)stInput + 8);
        }
        return a;
    }

    /// <summary>
    /// Copies three consecutive 16-bit fields, 6 bytes in all; gad below has the identical body.
    /// </summary>
    [SpecialName]
    internal unsafe static _ST_MSF_SERVICEMGR_CCIETSN_PDOCONFIGINFO_WRAP_GXW3* gac(_ST_MSF_SERVICEMGR_CCIETSN_PDOCONFIGINFO_WRAP_GXW3* a, _ST_MSF_SERVICEMGR_CCIETSN_PDOCONFIGINFO_WRAP_GXW3* stInput)
    {
        if (a != stInput)
        {
            *(UInt16*)a = *(UInt16*)stInput;
            *(UInt16*)((int)a + 2) = *(UInt16*)((int)stInput + 2);
            *(UInt16*)((int)a + 4) = *(UInt16*)((int)stInput + 4);
        }
        return a;
    }

    internal unsafe static _ST_MSF_SERVICEMGR_CCIETSN_PDOCONFIGINFO_WRAP_GXW3* gad(_ST_MSF_SERVICEMGR_CCIETSN_PDOCONFIGINFO_WRAP_GXW3* a, _ST_MSF_SERVICEMGR_CCIETSN_PDOCONFIGINFO_WRAP_GXW3* stInput)
    {
        if (a != stInput)
        {
            *(UInt16*)a = *(UInt16*)stInput;
            *(UInt16*)((int)a + 2) = *(UInt16*)((int)stInput + 2);
            *(UInt16*)((int)a + 4) = *(UInt16*)((int)stInput + 4);
        }
        return a;
    }

    /// <summary>
    /// Copies a string slot at 0 through lah, an int at 4, 16-bit values at 8 and 10 and a byte at
    /// 12, so writes end at byte 12.
    /// </summary>
    internal unsafe static _ST_MSF_SERVICEMGR_CCLINKIEF_SAFETYINFO_WRAP_GXW3* gaf(_ST_MSF_SERVICEMGR_CCLINKIEF_SAFETYINFO_WRAP_GXW3* a, _ST_MSF_SERVICEMGR_CCLINKIEF_SAFETYINFO_WRAP_GXW3* stInput)
    {
        if (a != stInput)
        {
            lah((CCritSec*)a, (CCritSec*)stInput);
            *(int*)((int)a + 4) = *(int*)((int)stInput + 4);
            *(UInt16*)((int)a + 8) = *(UInt16*)((int)stInput + 8);
            *(UInt16*)((int)a + 10) = *(UInt16*)((int)stInput + 10);
            *(SByte*)((int)a + 12) = *(SByte*)((int)stInput + 12);
        }
        return a;
    }

    /// <summary>
    /// Never reads its argument and reinterprets whatever hla returns as an IMsfService pointer, so
    /// the value of a has no effect on the result.
    /// </summary>
    internal unsafe static IMsfService* gaj(PlatformProvider* a)
    {
        return (IMsfService*)hla();
    }

    /// <summary>
    /// Reads the i-th 32-bit element at byte offset 4*i; for i = 3 it reads bytes 12 through 15.
    /// Nothing checks i, so it must lie within the block the caller passes, and a negative i reads
    /// before p.
    /// </summary>
    internal unsafe static UInt32 gam(UInt32* p, int i)
    {
        return *(UInt32*)(((int)p + 4 * i));
    }

    /// <summary>
    /// Mixes all 32 bits through two xor-shift-and-multiply rounds and a final xor-shift, with the
    /// products wrapping modulo 2^32 unless compiled as checked. An input of 0 stays 0 because
    /// every step maps 0 to 0.
    /// </summary>
    internal static UInt32 gan(UInt32 h)
    {
        h = (h >> 16 ^ h) * 0x85EBCA6B;
        h = (h >> 13 ^ h) * 0xC2B2AE35;
        return (h >> 16 ^ h);
    }
}
