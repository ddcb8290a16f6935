/*
 * Copies, zeroes and reads native records through raw pointers at fixed byte offsets, and also
 * provides a monitor lock, a 32-bit hash and small container and handle helpers. Each copy-assign
 * routine does nothing when source and destination are the same address. Otherwise it copies plain
 * ints, shorts and bytes directly, passes other 4-byte slots to ejm, and rebuilds wider blocks
 * with dci and dcm, dcj and czj, or dci and czd. The lock keeps a GCHandle pointer in its first
 * slot; crh enters the monitor and cri must later exit it on the same thread. Several types keep a
 * handle at offset 4 that their cleanup passes to cmz only when it is nonzero, and csf and csm
 * zero their source so that this cleanup then skips it.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Copy-assigns one unit-list record into self and returns self, so calls can chain. Slots at
    /// 0–12, 24–36, 48–64, 88 and 92 go through ejm, the ints at 16, 20, 40 and 44 are copied
    /// directly, and the 20-byte block at 68 is rebuilt from the source; the record spans at least
    /// 96 bytes.
    /// </summary>
    internal static unsafe Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_ETHERNET_UNITLIST_INFO_WRAP_GXW3* cqk(Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_ETHERNET_UNITLIST_INFO_WRAP_GXW3* self,Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_ETHERNET_UNITLIST_INFO_WRAP_GXW3* stInput)
    {
        Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_ETHERNET_UNITLIST_INFO_WRAP_GXW3* rc = self;
        // When both pointers are equal nothing is touched and self is returned unchanged.
        if (rc != stInput)
        {
            ejm((ATL.fk*)rc, (ATL.fk*)stInput);
            ejm((ATL.fk*)((sbyte*)rc + 4), (ATL.fk*)((sbyte*)stInput + 4));
            ejm((ATL.fk*)((sbyte*)rc + 8), (ATL.fk*)((sbyte*)stInput + 8));
            ejm((ATL.fk*)((sbyte*)rc + 12), (ATL.fk*)((sbyte*)stInput + 12));
            *(int*)((sbyte*)rc + 16) = *(int*)((sbyte*)stInput + 16);
            *(int*)((sbyte*)rc + 20) = *(int*)((sbyte*)stInput + 20);
            ejm((ATL.fk*)((sbyte*)rc + 24), (ATL.fk*)((sbyte*)stInput + 24));
            ejm((ATL.fk*)((sbyte*)rc + 28), (ATL.fk*)((sbyte*)stInput + 28));
            ejm((ATL.fk*)((sbyte*)rc + 32), (ATL.fk*)((sbyte*)stInput + 32));
            ejm((ATL.fk*)((sbyte*)rc + 36), (ATL.fk*)((sbyte*)stInput + 36));
            *(int*)((sbyte*)rc + 40) = *(int*)((sbyte*)stInput + 40);
            *(int*)((sbyte*)rc + 44) = *(int*)((sbyte*)stInput + 44);
            ejm((ATL.fk*)((sbyte*)rc + 48), (ATL.fk*)((sbyte*)stInput + 48));
            ejm((ATL.fk*)((sbyte*)rc + 52), (ATL.fk*)((sbyte*)stInput + 52));
            ejm((ATL.fk*)((sbyte*)rc + 56), (ATL.fk*)((sbyte*)stInput + 56));
            ejm((ATL.fk*)((sbyte*)rc + 60), (ATL.fk*)((sbyte*)stInput + 60));
            ejm((ATL.fk*)((sbyte*)rc + 64), (ATL.fk*)((sbyte*)stInput + 64));
            pz* target = (pz*)((sbyte*)rc + 68);
            // The destination block is first passed to dci with 0, then inside the check with the
            // int at source+8. dcm reads the destination's int at +4 only after that second dci
            // call, so it sees whatever dci left there, together with the source's int at +4 and
            // the same int from source+8.
            dci(target, 0, -1);
            pz* source = (pz*)((sbyte*)stInput + 68);
            if (target != source)
            {
                dci(target, *(int*)((sbyte*)source + 8), -1);
                dcm(*(int*)((sbyte*)target + 4), *(int*)((sbyte*)source + 4), *(int*)((sbyte*)source + 8));
            }
            ejm((ATL.fk*)((sbyte*)rc + 88), (ATL.fk*)((sbyte*)stInput + 88));
            ejm((ATL.fk*)((sbyte*)rc + 92), (ATL.fk*)((sbyte*)stInput + 92));
        }
        return rc;
    }
    /// <summary>
    /// Copy-assigns a packed 19-byte record: an ejm slot at 0, a ushort at 4, ints at 6, 11 and 15
    /// and a single byte at 10. The odd offsets show there is no padding, so every later offset
    /// depends on the exact widths before it.
    /// </summary>
    internal static unsafe Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_ASLINK_UNITINFO_WRAP_GXW3* cqm(Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_ASLINK_UNITINFO_WRAP_GXW3* self,Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_ASLINK_UNITINFO_WRAP_GXW3* stInput)
    {
        Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_ASLINK_UNITINFO_WRAP_GXW3* rc = self;
        if (rc != stInput)
        {
            ejm((ATL.fk*)rc, (ATL.fk*)stInput);
            *(ushort*)((sbyte*)rc + 4) = *(ushort*)((sbyte*)stInput + 4);
            *(int*)((sbyte*)rc + 6) = *(int*)((sbyte*)stInput + 6);
            *((sbyte*)rc + 10) = *((sbyte*)stInput + 10);
            *(int*)((sbyte*)rc + 11) = *(int*)((sbyte*)stInput + 11);
            *(int*)((sbyte*)rc + 15) = *(int*)((sbyte*)stInput + 15);
        }
        return rc;
    }
    /// <summary>
    /// Follows the same pattern as cqk, with one extra direct int at 48 and one extra ejm slot.
    /// These push the 20-byte block from 68 to 76 and the trailing ejm slots from 88 and 92 to 96
    /// and 100, so a layout change means updating every offset after the first difference.
    /// </summary>
    internal static unsafe Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIEFBASIC_UNITLIST_INFO_WRAP* cqo(Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIEFBASIC_UNITLIST_INFO_WRAP* self,Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIEFBASIC_UNITLIST_INFO_WRAP* stInput)
    {
        Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIEFBASIC_UNITLIST_INFO_WRAP* rc = self;
        if (rc != stInput)
        {
            ejm((ATL.fk*)rc, (ATL.fk*)stInput);
            ejm((ATL.fk*)((sbyte*)rc + 4), (ATL.fk*)((sbyte*)stInput + 4));
            ejm((ATL.fk*)((sbyte*)rc + 8), (ATL.fk*)((sbyte*)stInput + 8));
            ejm((ATL.fk*)((sbyte*)rc + 12), (ATL.fk*)((sbyte*)stInput + 12));
            *(int*)((sbyte*)rc + 16) = *(int*)((sbyte*)stInput + 16);
            *(int*)((sbyte*)rc + 20) = *(int*)((sbyte*)stInput + 20);
            ejm((ATL.fk*)((sbyte*)rc + 24), (ATL.fk*)((sbyte*)stInput + 24));
            ejm((ATL.fk*)((sbyte*)rc + 28), (ATL.fk*)((sbyte*)stInput + 28));
            ejm((ATL.fk*)((sbyte*)rc + 32), (ATL.fk*)((sbyte*)stInput + 32));
            ejm((ATL.fk*)((sbyte*)rc + 36), (ATL.fk*)((sbyte*)stInput + 36));
            *(int*)((sbyte*)rc + 40) = *(int*)((sbyte*)stInput + 40);
            *(int*)((sbyte*)rc + 44) = *(int*)((sbyte*)stInput + 44);
            *(int*)((sbyte*)rc + 48) = *(int*)((sbyte*)stInput + 48);
            ejm((ATL.fk*)((sbyte*)rc + 52), (ATL.fk*)((sbyte*)stInput + 52));
            ejm((ATL.fk*)((sbyte*)rc + 56), (ATL.fk*)((sbyte*)stInput + 56));
            ejm((ATL.fk*)((sbyte*)rc + 60), (ATL.fk*)((sbyte*)stInput + 60));
            ejm((ATL.fk*)((sbyte*)rc + 64), (ATL.fk*)((sbyte*)stInput + 64));
            ejm((ATL.fk*)((sbyte*)rc + 68), (ATL.fk*)((sbyte*)stInput + 68));
            ejm((ATL.fk*)((sbyte*)rc + 72), (ATL.fk*)((sbyte*)stInput + 72));
            pz* target = (pz*)((sbyte*)rc + 76);
            dci(target, 0, -1);
            pz* source = (pz*)((sbyte*)stInput + 76);
            if (target != source)
            {
                // As in cqk, dcm reads target+4 only after dci has run with the source's int at
                // +8.
                dci(target, *(int*)((sbyte*)source + 8), -1);
                dcm(*(int*)((sbyte*)target + 4), *(int*)((sbyte*)source + 4), *(int*)((sbyte*)source + 8));
            }
            ejm((ATL.fk*)((sbyte*)rc + 96), (ATL.fk*)((sbyte*)stInput + 96));
            ejm((ATL.fk*)((sbyte*)rc + 100), (ATL.fk*)((sbyte*)stInput + 100));
        }
        return rc;
    }
    /// <summary>
    /// Zero-initialises an 11-byte packed record: an int at 0, a byte at 4 and shorts at 5, 7 and
    /// 9. rc starts as default and is then overwritten with self, so the result is always self.
    /// </summary>
    internal static unsafe Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIEFBASIC_LINKSCAN_PARAMETER_WRAP_GXW3* cqp(Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIEFBASIC_LINKSCAN_PARAMETER_WRAP_GXW3* self)
    {
        Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIEFBASIC_LINKSCAN_PARAMETER_WRAP_GXW3* rc = default;
        rc = self;
        *(int*)rc = 0;
        *((sbyte*)rc + 4) = 0;
        *(short*)((sbyte*)rc + 5) = 0;
        *(short*)((sbyte*)rc + 7) = 0;
        *(short*)((sbyte*)rc + 9) = 0;
        return rc;
    }
    /// <summary>
    /// This copy-assign overload of cqp is told apart from the initialiser by its second parameter.
    /// Its body matches cqq exactly and copies the same five fields of the 11-byte layout.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIEFBASIC_LINKSCAN_PARAMETER_WRAP_GXW3* cqp(Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIEFBASIC_LINKSCAN_PARAMETER_WRAP_GXW3* self,Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIEFBASIC_LINKSCAN_PARAMETER_WRAP_GXW3* stInput)
    {
        Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIEFBASIC_LINKSCAN_PARAMETER_WRAP_GXW3* rc = self;
        if (rc != stInput)
        {
            *(int*)rc = *(int*)stInput;
            *(sbyte*)((sbyte*)rc + 4) = *(sbyte*)((sbyte*)stInput + 4);
            *(short*)((sbyte*)rc + 5) = *(short*)((sbyte*)stInput + 5);
            *(short*)((sbyte*)rc + 7) = *(short*)((sbyte*)stInput + 7);
            *(short*)((sbyte*)rc + 9) = *(short*)((sbyte*)stInput + 9);
        }
        return rc;
    }
    /// <summary>
    /// Makes the same five field copies as the two-argument cqp, so a change to this layout has to
    /// be made in both.
    /// </summary>
    internal static unsafe Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIEFBASIC_LINKSCAN_PARAMETER_WRAP_GXW3* cqq(Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIEFBASIC_LINKSCAN_PARAMETER_WRAP_GXW3* self,Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIEFBASIC_LINKSCAN_PARAMETER_WRAP_GXW3* stInput)
    {
        Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIEFBASIC_LINKSCAN_PARAMETER_WRAP_GXW3* rc = self;
        if (rc != stInput)
        {
            *(int*)rc = *(int*)stInput;
            *(sbyte*)((sbyte*)rc + 4) = *(sbyte*)((sbyte*)stInput + 4);
            *(short*)((sbyte*)rc + 5) = *(short*)((sbyte*)stInput + 5);
            *(short*)((sbyte*)rc + 7) = *(short*)((sbyte*)stInput + 7);
            *(short*)((sbyte*)rc + 9) = *(short*)((sbyte*)stInput + 9);
        }
        return rc;
    }
    /// <summary>
    /// Copy-assigns a parameter record: ints at 0, 4 and 8, bytes at 12 and 13, a 20-byte block at
    /// 14 and an int at 34. The block is first passed to dcj with 0 and -1, and only then does czj
    /// fill it from the source block.
    /// </summary>
    internal static unsafe Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIEFBASIC_PARAMETER_WRAP_GXW3* cqs(Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIEFBASIC_PARAMETER_WRAP_GXW3* self,Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIEFBASIC_PARAMETER_WRAP_GXW3* stInput)
    {
        Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIEFBASIC_PARAMETER_WRAP_GXW3* rc = self;
        if (rc != stInput)
        {
            *(int*)rc = *(int*)stInput;
            *(int*)((sbyte*)rc + 4) = *(int*)((sbyte*)stInput + 4);
            *(int*)((sbyte*)rc + 8) = *(int*)((sbyte*)stInput + 8);
            *(sbyte*)((sbyte*)rc + 12) = *(sbyte*)((sbyte*)stInput + 12);
            *(sbyte*)((sbyte*)rc + 13) = *(sbyte*)((sbyte*)stInput + 13);
            qa* linkScanParameters = (qa*)((sbyte*)rc + 14);
            dcj(linkScanParameters, 0, -1);
            czj(linkScanParameters, (qa*)((sbyte*)stInput + 14));
            *(int*)((sbyte*)rc + 34) = *(int*)((sbyte*)stInput + 34);
        }
        return rc;
    }
    /// <summary>
    /// Copy-assigns a record with direct ints at 0, 4, 72 and 76, ejm slots at 8 to 20 and at 64
    /// and 68, and two 20-byte blocks at 24 and 44. Unlike the blocks in cqk and cqo, each of these
    /// is passed to dci with 0 and -1 and then filled by czd from the matching source block.
    /// </summary>
    internal static unsafe Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_SPECIALTOOLINFO_WRAP_GXW3* cqu(Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_SPECIALTOOLINFO_WRAP_GXW3* self,Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_SPECIALTOOLINFO_WRAP_GXW3* stInput)
    {
        Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_SPECIALTOOLINFO_WRAP_GXW3* rc = self;
        if (rc != stInput)
        {
            *(int*)rc = *(int*)stInput;
            *(int*)((sbyte*)rc + 4) = *(int*)((sbyte*)stInput + 4);
            ejm((ATL.fk*)((sbyte*)rc + 8), (ATL.fk*)((sbyte*)stInput + 8));
            ejm((ATL.fk*)((sbyte*)rc + 12), (ATL.fk*)((sbyte*)stInput + 12));
            ejm((ATL.fk*)((sbyte*)rc + 16), (ATL.fk*)((sbyte*)stInput + 16));
            ejm((ATL.fk*)((sbyte*)rc + 20), (ATL.fk*)((sbyte*)stInput + 20));
            pz* parameterName = (pz*)((sbyte*)rc + 24);
            dci(parameterName, 0, -1);
            czd(parameterName, (pz*)((sbyte*)stInput + 24));
            pz* communicationParameter = (pz*)((sbyte*)rc + 44);
            dci(communicationParameter, 0, -1);
            czd(communicationParameter, (pz*)((sbyte*)stInput + 44));
            ejm((ATL.fk*)((sbyte*)rc + 64), (ATL.fk*)((sbyte*)stInput + 64));
            ejm((ATL.fk*)((sbyte*)rc + 68), (ATL.fk*)((sbyte*)stInput + 68));
            *(int*)((sbyte*)rc + 72) = *(int*)((sbyte*)stInput + 72);
            *(int*)((sbyte*)rc + 76) = *(int*)((sbyte*)stInput + 76);
        }
        return rc;
    }
    /// <summary>
    /// Copy-assigns a record made of two 4-byte slots, and both go through ejm; nothing is copied
    /// directly.
    /// </summary>
    internal static unsafe Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_ERRORDETAILINFO_WRAP_GXW3* cqw(Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_ERRORDETAILINFO_WRAP_GXW3* self,Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_ERRORDETAILINFO_WRAP_GXW3* stInput)
    {
        Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_ERRORDETAILINFO_WRAP_GXW3* rc = self;
        if (rc != stInput)
        {
            ejm((ATL.fk*)rc, (ATL.fk*)stInput);
            ejm((ATL.fk*)((sbyte*)rc + 4), (ATL.fk*)((sbyte*)stInput + 4));
        }
        return rc;
    }
    /// <summary>
    /// Copy-assigns a packed 49-byte record: a ushort at 0, ints at 2, at 9 through 29 in steps of
    /// 4, at 38 and at 42, bytes at 6, 7, 8, 37 and 48, a short at 46 and one ejm slot at 33.
    /// Because of the packing, the ejm slot and most of the ints sit at odd offsets.
    /// </summary>
    internal static unsafe Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIENEXUS_PARAMETER_WRAP_GXW3* cqy(Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIENEXUS_PARAMETER_WRAP_GXW3* self,Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIENEXUS_PARAMETER_WRAP_GXW3* stInput)
    {
        Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIENEXUS_PARAMETER_WRAP_GXW3* rc = self;
        if (rc != stInput)
        {
            *(ushort*)rc = *(ushort*)stInput;
            *(int*)((sbyte*)rc + 2) = *(int*)((sbyte*)stInput + 2);
            *((sbyte*)rc + 6) = *((sbyte*)stInput + 6);
            *((sbyte*)rc + 7) = *((sbyte*)stInput + 7);
            *((sbyte*)rc + 8) = *((sbyte*)stInput + 8);
            *(int*)((sbyte*)rc + 9) = *(int*)((sbyte*)stInput + 9);
            *(int*)((sbyte*)rc + 13) = *(int*)((sbyte*)stInput + 13);
            *(int*)((sbyte*)rc + 17) = *(int*)((sbyte*)stInput + 17);
            *(int*)((sbyte*)rc + 21) = *(int*)((sbyte*)stInput + 21);
            *(int*)((sbyte*)rc + 25) = *(int*)((sbyte*)stInput + 25);
            *(int*)((sbyte*)rc + 29) = *(int*)((sbyte*)stInput + 29);
            ejm((ATL.fk*)((sbyte*)rc + 33), (ATL.fk*)((sbyte*)stInput + 33));
            *((sbyte*)rc + 37) = *((sbyte*)stInput + 37);
            *(int*)((sbyte*)rc + 38) = *(int*)((sbyte*)stInput + 38);
            *(int*)((sbyte*)rc + 42) = *(int*)((sbyte*)stInput + 42);
            *(short*)((sbyte*)rc + 46) = *(short*)((sbyte*)stInput + 46);
            *((sbyte*)rc + 48) = *((sbyte*)stInput + 48);
        }
        return rc;
    }
    /// <summary>
    /// Copy-assigns a 12-byte record: a ushort at 0, an int at 2, a ushort at 6 and an int at 8.
    /// cra has the same body.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIETSNUNIT_COMMIF_ID_INFO_WRAP_GXW3* cqz(Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIETSNUNIT_COMMIF_ID_INFO_WRAP_GXW3* self,Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIETSNUNIT_COMMIF_ID_INFO_WRAP_GXW3* stInput)
    {
        Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIETSNUNIT_COMMIF_ID_INFO_WRAP_GXW3* rc = self;
        if (rc != stInput)
        {
            *(ushort*)rc = *(ushort*)stInput;
            *(int*)((sbyte*)rc + 2) = *(int*)((sbyte*)stInput + 2);
            *(ushort*)((sbyte*)rc + 6) = *(ushort*)((sbyte*)stInput + 6);
            *(int*)((sbyte*)rc + 8) = *(int*)((sbyte*)stInput + 8);
        }
        return rc;
    }
    /// <summary>
    /// Identical to cqz, so both must track the same four offsets.
    /// </summary>
    internal static unsafe Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIETSNUNIT_COMMIF_ID_INFO_WRAP_GXW3* cra(Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIETSNUNIT_COMMIF_ID_INFO_WRAP_GXW3* self,Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIETSNUNIT_COMMIF_ID_INFO_WRAP_GXW3* stInput)
    {
        Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIETSNUNIT_COMMIF_ID_INFO_WRAP_GXW3* rc = self;
        if (rc != stInput)
        {
            *(ushort*)rc = *(ushort*)stInput;
            *(int*)((sbyte*)rc + 2) = *(int*)((sbyte*)stInput + 2);
            *(ushort*)((sbyte*)rc + 6) = *(ushort*)((sbyte*)stInput + 6);
            *(int*)((sbyte*)rc + 8) = *(int*)((sbyte*)stInput + 8);
        }
        return rc;
    }
    /// <summary>
    /// Copy-assigns three consecutive ushorts at 0, 2 and 4, and crc repeats the same body.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIETSN_PDOCONFIGINFO_WRAP_GXW3* crb(Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIETSN_PDOCONFIGINFO_WRAP_GXW3* self,Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIETSN_PDOCONFIGINFO_WRAP_GXW3* stInput)
    {
        Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIETSN_PDOCONFIGINFO_WRAP_GXW3* rc = self;
        if (rc != stInput)
        {
            *(ushort*)rc = *(ushort*)stInput;
            *(ushort*)((sbyte*)rc + 2) = *(ushort*)((sbyte*)stInput + 2);
            *(ushort*)((sbyte*)rc + 4) = *(ushort*)((sbyte*)stInput + 4);
        }
        return rc;
    }
    /// <summary>
    /// Makes the same three-ushort copy as crb.
    /// </summary>
    internal static unsafe Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIETSN_PDOCONFIGINFO_WRAP_GXW3* crc(Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIETSN_PDOCONFIGINFO_WRAP_GXW3* self,Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIETSN_PDOCONFIGINFO_WRAP_GXW3* stInput)
    {
        Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCIETSN_PDOCONFIGINFO_WRAP_GXW3* rc = self;
        if (rc != stInput)
        {
            *(ushort*)rc = *(ushort*)stInput;
            *(ushort*)((sbyte*)rc + 2) = *(ushort*)((sbyte*)stInput + 2);
            *(ushort*)((sbyte*)rc + 4) = *(ushort*)((sbyte*)stInput + 4);
        }
        return rc;
    }
    /// <summary>
    /// Copy-assigns a 13-byte record: an ejm slot at 0, an int at 4, ushorts at 8 and 10 and a byte
    /// at 12.
    /// </summary>
    internal static unsafe Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCLINKIEF_SAFETYINFO_WRAP_GXW3* cre(Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCLINKIEF_SAFETYINFO_WRAP_GXW3* self,Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCLINKIEF_SAFETYINFO_WRAP_GXW3* stInput)
    {
        Mileria.GXW3.Platform.Native._ST_MSF_SERVICEMGR_CCLINKIEF_SAFETYINFO_WRAP_GXW3* rc = self;
        if (rc != stInput)
        {
            ejm((ATL.fk*)rc, (ATL.fk*)stInput);
            *(int*)((sbyte*)rc + 4) = *(int*)((sbyte*)stInput + 4);
            *(ushort*)((sbyte*)rc + 8) = *(ushort*)((sbyte*)stInput + 8);
            *(ushort*)((sbyte*)rc + 10) = *(ushort*)((sbyte*)stInput + 10);
            *((sbyte*)rc + 12) = *((sbyte*)stInput + 12);
        }
        return rc;
    }
    /// <summary>
    /// Constructs a monitor lock by allocating a GCHandle to a new object and storing the handle's
    /// pointer value in the lock's first slot. crh and cri pass the lock's address to cve to get
    /// the object they hand to Monitor.
    /// </summary>
    internal static unsafe Mileria.GXW3.Standard.MonitorLock* crf(Mileria.GXW3.Standard.MonitorLock* self)
    {
        global::System.IntPtr handle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(new object());
        *(void**)self = handle.ToPointer();
        return self;
    }
    /// <summary>
    /// Returns the same address retyped as msclr.hz*. No field is read, so the result aliases the
    /// lock and its stored handle.
    /// </summary>
    internal static unsafe msclr.hz* crg(Mileria.GXW3.Standard.MonitorLock* self)
    {
        return (msclr.hz*)self;
    }
    /// <summary>
    /// Acquire step of a scoped lock. It records the MonitorLock it guards in its first slot, then
    /// blocks in Monitor.Enter until this thread owns the monitor. The pointer is stored before
    /// entering so that cri, which reads only that slot, exits the same monitor.
    /// </summary>
    internal static unsafe Mileria.GXW3.Standard.MonitorLock.ScopedLock* crh(Mileria.GXW3.Standard.MonitorLock.ScopedLock* self,Mileria.GXW3.Standard.MonitorLock* @lock)
    {
        Mileria.GXW3.Standard.MonitorLock.ScopedLock* rc = default;
        rc = self;
        *(Mileria.GXW3.Standard.MonitorLock**)rc = @lock;
        global::System.Threading.Monitor.Enter(cve((mp*)@lock));
        return rc;
    }
    /// <summary>
    /// Release step paired with crh. Monitor.Exit throws SynchronizationLockException if the
    /// calling thread does not own the monitor, so this must run on the thread that ran crh, once
    /// for each crh.
    /// </summary>
    internal static unsafe void cri(Mileria.GXW3.Standard.MonitorLock.ScopedLock* self)
    {
        global::System.Threading.Monitor.Exit(cve(*(mp**)self));
    }
    /// <summary>
    /// Ignores self and returns whatever csy yields; crm does the same with csx.
    /// </summary>
    internal static unsafe Mileria.GXW3.Platform.Native.IESDeviceCode* crl(Mileria.GXW3.Platform.Native.PlatformProvider* self)
    {
        Mileria.GXW3.Platform.Native.IESDeviceCode* rc = default;
        rc = csy();
        return rc;
    }
    internal static unsafe Mileria.GXW3.Platform.Native.IESSubFunction* crm(Mileria.GXW3.Platform.Native.PlatformProvider* self)
    {
        Mileria.GXW3.Platform.Native.IESSubFunction* rc = default;
        rc = csx();
        return rc;
    }
    /// <summary>
    /// Reads the int at offset 5 of a Version. Together, cro, crp, crq and crr read four
    /// consecutive packed ints at 5, 9, 13 and 17, which come after five leading bytes.
    /// </summary>
    internal static unsafe int cro(Mileria.GXW3.AppEnvironment.Native.Version* self)
    {
        return *(int*)((sbyte*)self + 5);
    }
    internal static unsafe int crp(Mileria.GXW3.AppEnvironment.Native.Version* self)
    {
        return *(int*)((sbyte*)self + 9);
    }
    internal static unsafe int crq(Mileria.GXW3.AppEnvironment.Native.Version* self)
    {
        return *(int*)((sbyte*)self + 13);
    }
    internal static unsafe int crr(Mileria.GXW3.AppEnvironment.Native.Version* self)
    {
        return *(int*)((sbyte*)self + 17);
    }
    /// <summary>
    /// Returns p[i] with no range check; i is scaled by 4 bytes and may be negative.
    /// </summary>
    internal static unsafe uint crv(uint* p,int i)
    {
        return p[i];
    }
    /// <summary>
    /// Final mixing step of a 32-bit hash: xor-shifts by 16, 13 and 16 alternate with two
    /// multiplications, which crx performs inside explicit unchecked blocks. This matches the
    /// finish of crx except for the length xor. An input of 0 returns 0, because every step maps 0
    /// to 0.
    /// </summary>
    internal static uint crw(uint h)
    {
        h ^= h >> 16;
        h *= 2246822507;
        h ^= h >> 13;
        h *= 3266489909;
        return h ^ (h >> 16);
    }
    internal static unsafe void crx(void* key,int len,uint seed,void* @out)
    {
        // Example: for len 7, nblocks is 1, tail points at byte 4 and blocks aliases that same
        // address. The loop then runs once with i = -1 and reads bytes 0 to 3, and remainder is 3,
        // so bytes 4 to 6 go through the tail step.
        int nblocks = len / 4;
        uint hash = seed;
        byte* tail = (byte*)key + nblocks * 4;
        uint* blocks = (uint*)tail;
        // Counting from -nblocks up to 0 walks the blocks from the start of the key toward tail.
        // For len below 4, nblocks is 0 and the loop body never runs.
        for (int i = -nblocks; i != 0; i++)
        {
            // Each block is read as a uint through a pointer that may be unaligned, so its value
            // follows the machine's byte order.
            uint block = unchecked(blocks[i] * 3432918353u);
            uint mixed = unchecked((block << 15 | block >> 17) * 461845907u) ^ hash;
            hash = unchecked((mixed << 13 | mixed >> 19) * 5u + 3864292196u);
        }

        // The tests fall through like a switch: remainder 3 takes byte 2, remainder 2 or 3 takes
        // byte 1, and any nonzero remainder takes byte 0 and mixes once. With remainder 0, the
        // hash stays as the blocks left it.
        uint tailValue = 0u;
        int remainder = len & 3;
        if (remainder == 3)
        {
            tailValue = (uint)tail[2] << 16;
        }
        if (remainder >= 2)
        {
            tailValue ^= (uint)tail[1] << 8;
        }
        if (remainder >= 1)
        {
            uint current = unchecked((tail[0] ^ tailValue) * 3432918353u);
            hash ^= unchecked((current << 15 | current >> 17) * 461845907u);
        }

        // Xoring in len keeps inputs that differ only by a trailing zero byte apart. For lengths 4
        // and 5 with a zero fifth byte, the tail step mixes in 0 and changes nothing, so only this
        // xor separates the two results.
        uint result = hash ^ (uint)len;
        result = unchecked((result >> 16 ^ result) * 2246822507u);
        result = unchecked((result >> 13 ^ result) * 3266489909u);
        *(uint*)@out = result >> 16 ^ result;
    }
    /// <summary>
    /// Stores czm's result in the static bgh; csa does the same for bgf with czn.
    /// </summary>
    internal static void crz()
    {
        bgh = czm();
    }
    internal static void csa()
    {
        bgf = czn();
    }
    /// <summary>
    /// Cleanup for std.ie: passes the handle at offset 4 to cmz only when it is nonzero, so an
    /// object emptied by csf is skipped.
    /// </summary>
    internal static unsafe void cse(std.ie* self)
    {
        uint handle = *(uint*)((sbyte*)self + 4);
        if (handle != 0u)
        {
            cmz(handle);
        }
    }
    /// <summary>
    /// Move-assigns std.ie: copies both ints from _Right, then zeroes _Right, so cse later sees
    /// handle 0 there and does not pass self's handle to cmz a second time. Moving an object onto
    /// itself leaves both of its fields at zero, because the copies happen before the clears.
    /// </summary>
    internal static unsafe std.ie* csf(std.ie* self,std.ie* _Right)
    {
        std.ie* rc = default;
        rc = self;
        *(int*)rc = *(int*)_Right;
        *(int*)((sbyte*)rc + 4) = *(int*)((sbyte*)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((sbyte*)_Right + 4) = 0;
        return rc;
    }
    /// <summary>
    /// Inequality test on the first int. Equal values give 1, the == 0 test turns that into 0, and
    /// the result is false; differing values give true.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool csg(std.ig* self,std.ig* _Right)
    {
        return (byte)((*(int*)self == *(int*)_Right ? 1 : 0) == 0 ? 1 : 0) != 0;
    }
    /// <summary>
    /// Calls cux on self and returns the same pointer, so calls can chain.
    /// </summary>
    internal static unsafe std.ig* csh(std.ig* self)
    {
        cux((std.mj*)self);
        return self;
    }
    /// <summary>
    /// Treats the first int of self as an address and returns that address plus 16 as a ulong
    /// pointer; a stored 1000 gives a pointer to 1016. Nothing is dereferenced here, so a zero
    /// field yields address 16 rather than a failure.
    /// </summary>
    internal static unsafe ulong* csi(std.ig* self)
    {
        return (ulong*)(*(int*)self + 16);
    }
    /// <summary>
    /// Copies self's first int into b and returns b, so the caller supplies the storage for the
    /// result.
    /// </summary>
    internal static unsafe std.ig* csj(std.ih* self,std.ig* b)
    {
        *(int*)b = *(int*)self;
        return b;
    }
    /// <summary>
    /// Performs the same cleanup as cse, for std.ii. It pairs with csm, which leaves a moved-from
    /// handle at 0.
    /// </summary>
    internal static unsafe void csl(std.ii* self)
    {
        uint handle = *(uint*)((sbyte*)self + 4);
        if (handle != 0u)
        {
            cmz(handle);
        }
    }
    /// <summary>
    /// Performs the same move as csf, for std.ii. Both ints are taken from _Right and then _Right
    /// is zeroed, so only self keeps the handle that csl would pass to cmz.
    /// </summary>
    internal static unsafe std.ii* csm(std.ii* self,std.ii* _Right)
    {
        std.ii* rc = default;
        rc = self;
        *(int*)rc = *(int*)_Right;
        *(int*)((sbyte*)rc + 4) = *(int*)((sbyte*)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((sbyte*)_Right + 4) = 0;
        return rc;
    }
    /// <summary>
    /// Forwards to cso unchanged; csq likewise forwards to cvd.
    /// </summary>
    internal static unsafe void csn(std.ij* self,ulong* _Val)
    {
        cso(self, _Val);
    }
    internal static unsafe void csq(std.ij* self)
    {
        cvd(self);
    }
    /// <summary>
    /// Zeroes the three ints of std.ij and returns self.
    /// </summary>
    internal static unsafe std.ij* csr(std.ij* self)
    {
        std.ij* rc = default;
        rc = self;
        *(int*)rc = 0;
        *(int*)((sbyte*)rc + 4) = 0;
        *(int*)((sbyte*)rc + 8) = 0;
        return rc;
    }
    /// <summary>
    /// Hands the stored pointer to the caller and clears the slot, so a following csu passes a null
    /// pointer to eku instead of the pointer returned here.
    /// </summary>
    internal static unsafe sbyte* css(global::msclr.interop.details.ik* self)
    {
        sbyte* rc = default;
        rc = *(sbyte**)self;
        *(sbyte**)self = (sbyte*)((nuint)0);
        return rc;
    }
    /// <summary>
    /// Reads the stored pointer without clearing it, unlike css.
    /// </summary>
    internal static unsafe sbyte* cst(global::msclr.interop.details.ik* self)
    {
        return *(sbyte**)self;
    }
    /// <summary>
    /// Passes the stored pointer to eku but does not clear the slot; css is the way to take the
    /// pointer out beforehand.
    /// </summary>
    internal static unsafe void csu(global::msclr.interop.details.ik* self)
    {
        eku(*(sbyte**)self);
    }
    /// <summary>
    /// Stores the pointer that ekv returns for _size in the slot that cst reads and css takes over.
    /// </summary>
    internal static unsafe global::msclr.interop.details.ik* csv(global::msclr.interop.details.ik* self,uint _size)
    {
        global::msclr.interop.details.ik* rc = default;
        rc = self;
        *(sbyte**)rc = (sbyte*)ekv(_size);
        return rc;
    }
    /// <summary>
    /// Returns the object cve yields for this address, the same lookup crh uses to find the object
    /// it locks.
    /// </summary>
    internal static unsafe object cta(msclr.hz* self)
    {
        object rc = default;
        rc = cve((mp*)self);
        return rc;
    }
    /// <summary>
    /// Follows the same GCHandle pattern as crf, but for a caller-supplied object. The handle's
    /// pointer value goes into the first slot, which cta later passes to cve.
    /// </summary>
    internal static unsafe msclr.hz* ctb(msclr.hz* self,object _ptr)
    {
        global::System.IntPtr handle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(_ptr);
        *(void**)self = handle.ToPointer();
        return self;
    }
    /// <summary>
    /// Succeeds only when ekb gives a non-null pointer above ekc and one of three things holds:
    /// _Meta is 65535, _Meta equals the char just before that pointer, or the bit with value 2 in
    /// the int at offset 60 is clear. On success it calls ejy with -1, then writes _Meta at the
    /// pointer ekb now returns unless _Meta is 65535. It returns _Meta, or 0 when _Meta is 65535,
    /// and every other case returns 65535.
    /// </summary>
    internal static unsafe ushort ctf(std.ja* self,ushort _Meta)
    {
        char* current = ekb((std.jr*)self);
        if (current != null && (nuint)current > (nuint)ekc((std.jr*)self))
        {
            if (65535 == _Meta || _Meta == *(ushort*)((sbyte*)current - 2) || (*(int*)((sbyte*)self + 60) & 2) == 0)
            {
                ejy((std.jr*)self, -1);
                if (65535 != _Meta)
                {
                    *(ushort*)ekb((std.jr*)self) = _Meta;
                }

                // Example: _Meta 65 with a previous char of 65 writes 65 and returns 65, while
                // _Meta 65535 writes nothing and returns 0. Either way the caller can tell success
                // from the 65535 failure value.
                return _Meta == 65535 ? (ushort)0 : _Meta;
            }
        }

        return (ushort)65535;
    }
    /// <summary>
    /// Returns the uint at offset 16, next to the one at 20 that ctm tests.
    /// </summary>
    internal static unsafe uint ctl(std.hu* self)
    {
        return *(uint*)((sbyte*)self + 16);
    }
    /// <summary>
    /// Chooses between inline and external storage. While the uint at 20 is below 8, the chars sit
    /// at self itself; from 8 upward, the first slot holds a pointer to them. A value of 7 returns
    /// self, while 8 returns the pointer read from offset 0.
    /// </summary>
    internal static unsafe char* ctm(std.hu* self)
    {
        char* rc = (char*)self;
        if (8u <= *(uint*)((sbyte*)self + 20))
        {
            rc = *(char**)self;
        }
        return rc;
    }
    /// <summary>
    /// Returns the address of the 2-byte element at nIndex, computed as the int at offset 0 plus
    /// nIndex * 2; a base of 1000 with nIndex 3 gives 1006. An index below 0, or at or above the
    /// count at offset 4 that ctv reports, calls cgx with a fixed code and 1, and if that returns,
    /// the result is null.
    /// </summary>
    internal static unsafe ushort* ctt(ATL.lj* self,int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((sbyte*)self + 4))
        {
            return (ushort*)(nIndex * 2 + *(int*)self);
        }

        cgx(3221225612u, 1u);
        return (ushort*)((nuint)0);
    }
    /// <summary>
    /// Passes a nonzero buffer at offset 0 to free and clears it, then always zeroes the ints at 4
    /// and 8. This leaves the same all-zero state that ctw sets up, so a second call does nothing
    /// more.
    /// </summary>
    internal static unsafe void ctu(ATL.lj* self)
    {
        uint data = *(uint*)self;
        if (data != 0)
        {
            free(data);
            *(int*)self = 0;
        }
        *(int*)((sbyte*)self + 4) = 0;
        *(int*)((sbyte*)self + 8) = 0;
    }
    /// <summary>
    /// Returns the int at offset 4, the upper bound that ctt checks indices against.
    /// </summary>
    internal static unsafe int ctv(ATL.lj* self)
    {
        return *(int*)((sbyte*)self + 4);
    }
    /// <summary>
    /// Zeroes the pointer at 0 and the two ints after it; ctu returns the array to this same state.
    /// </summary>
    internal static unsafe ATL.lj* ctw(ATL.lj* self)
    {
        ATL.lj* rc = default;
        rc = self;
        *(int*)rc = 0;
        *(int*)((sbyte*)rc + 4) = 0;
        *(int*)((sbyte*)rc + 8) = 0;
        return rc;
    }
    /// <summary>
    /// Zeroes both ints of std.lu, so cuv, which tests the int at 4, skips cmz for a freshly built
    /// object.
    /// </summary>
    internal static unsafe std.lu* cub(std.lu* self)
    {
        std.lu* rc = default;
        rc = self;
        *(int*)rc = 0;
        *(int*)((sbyte*)rc + 4) = 0;
        return rc;
    }
    /// <summary>
    /// Stores node as the first slot, which csg compares, csj copies and csi offsets by 16.
    /// </summary>
    internal static unsafe std.ig* cuc(std.ig* self,std.lv* node,std.lw* container)
    {
        std.ig* rc = default;
        rc = self;
        *(std.lv**)rc = node;
        return rc;
    }
    /// <summary>
    /// Zeroes the two ints of std.lx and returns self; cuf does the same for std.ly.
    /// </summary>
    internal static unsafe std.lx* cud(std.lx* self)
    {
        std.lx* rc = default;
        rc = self;
        *(int*)rc = 0;
        *(int*)((sbyte*)rc + 4) = 0;
        return rc;
    }
    /// <summary>
    /// Passes a nonzero handle at offset 4 to cmz, then deletes the 8-byte object at self if bit 0
    /// of flags is set. The same address is returned either way, so with bit 0 set the caller must
    /// not touch it afterwards; cuk does only the first part.
    /// </summary>
    internal static unsafe void* cue(Mileria.GXW3.Standard.Detail.ea* self,uint flags)
    {
        uint handle = *(uint*)((sbyte*)self + 4);
        if (handle != 0)
        {
            cmz(handle);
        }
        if ((flags & 1) != 0)
        {
            delete((void*)self, 8u);
        }
        return self;
    }
    internal static unsafe std.ly* cuf(std.ly* self)
    {
        std.ly* rc = default;
        rc = self;
        *(int*)rc = 0;
        *(int*)((sbyte*)rc + 4) = 0;
        return rc;
    }
    /// <summary>
    /// cui, cuj, cul and cum have empty bodies, so calling them changes nothing.
    /// </summary>
    internal static unsafe void cui(std.mb* self)
    {
    }
    internal static unsafe void cuj(std.mc* self)
    {
    }
    internal static unsafe void cuk(Mileria.GXW3.Standard.Detail.ea* self)
    {
        uint handle = *(uint*)((sbyte*)self + 4);
        if (handle != 0)
        {
            cmz(handle);
        }
    }
    internal static unsafe void cul(std.mf* self)
    {
    }
    internal static unsafe void cum(std.mg* self)
    {
    }
    /// <summary>
    /// Reports whether the byte at offset 4 of the sentry is nonzero.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cun(std.jh.sentry* self)
    {
        return *((byte*)self + 4) != 0;
    }
    internal static unsafe char* cuq(char* _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Returns the sum of the long at offset 8 and the long at offset 0; 100 and 20 give 120.
    /// </summary>
    internal static unsafe long cur(std.jb* self)
    {
        return *(long*)((sbyte*)self + 8) + *(long*)self;
    }
    /// <summary>
    /// Performs the same nonzero-handle cleanup as cse, here for std.eb.
    /// </summary>
    internal static unsafe void cut(std.eb* self)
    {
        uint handle = *(uint*)((sbyte*)self + 4);
        if (handle != 0)
        {
            cmz(handle);
        }
    }
    /// <summary>
    /// Returns the pointer held in the first slot of std.mi, typed as a device-list generator
    /// interface pointer; nothing else is read or changed.
    /// </summary>
    internal static unsafe Mileria.GXW3.Controller.SymbolPos.Native.Search.IDeviceListGenerator* cuu(std.mi* self)
    {
        return *(Mileria.GXW3.Controller.SymbolPos.Native.Search.IDeviceListGenerator**)self;
    }
    /// <summary>
    /// Cleanup for std.lu. After cub the int at 4 is 0, so nothing is passed to cmz.
    /// </summary>
    internal static unsafe void cuv(std.lu* self)
    {
        uint handle = *(uint*)((sbyte*)self + 4);
        if (handle != 0)
        {
            cmz(handle);
        }
    }
}
