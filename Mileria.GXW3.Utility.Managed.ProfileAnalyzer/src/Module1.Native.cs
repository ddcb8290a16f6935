/*
 * Gives the profile wrappers one static entry point into native code. Allocation and freeing go to
 * CppRuntime.CppHeap. Every other member passes its pointers and numbers unchanged to one
 * ProfileAnalyzerNative function and returns its result, so any ordering rule between calls is
 * that native function's.
 */
using System;
using CppRuntime;
using Mileria.GXW3.Utility.Native.ProfileAnalyzer;

/// <summary>The assembly's native functions that the profile wrappers call.</summary>
internal unsafe partial class Module1
{
    /// <summary>operator new; the wrappers name the 32-bit engine's element size, so an element gets at least this process's size.</summary>
    internal static void* @new(uint size) => CppHeap.New(Math.Max(size, (uint)sizeof(CMSF_Profile_ElemInfo)));

    /// <summary>
    /// delete and Delete both forward to CppHeap.Delete with the caller's size, so either spelling
    /// frees the same way.
    /// </summary>
    internal static void delete(void* pointer, uint size) => CppHeap.Delete(pointer, size);

    internal static void Delete(void* pointer, uint size) => CppHeap.Delete(pointer, size);

    /// <summary>
    /// dcd returns the pointer that ConstructElem gives back; dce passes an element to DestructElem
    /// and returns nothing.
    /// </summary>
    internal static CMSF_Profile_ElemInfo* dcd(CMSF_Profile_ElemInfo* elem) => ProfileAnalyzerNative.ConstructElem(elem);

    internal static void dce(CMSF_Profile_ElemInfo* elem) => ProfileAnalyzerNative.DestructElem(elem);

    internal static void DestructPartInfo(CMSF_Profile_PartInfo* part) => ProfileAnalyzerNative.DestructPart(part);

    /// <summary>
    /// itemType and index pass through untouched, so their ranges are whatever GetItem accepts.
    /// </summary>
    internal static CMSF_Profile_ItemInfo* dcf(CMSF_Profile_ElemInfo* elem, uint itemType, uint index) => ProfileAnalyzerNative.GetItem(elem, itemType, index);

    internal static CMSF_Profile_ElemInfo* dcg(CMSF_Profile_ElemInfo* elem) => ProfileAnalyzerNative.GetCommIFRef(elem);

    internal static uint ddr(CMSF_Profile_ItemInfo* item) => ProfileAnalyzerNative.CheckDataType(item);

    internal static CMSF_Profile_PartInfo* ddf(CMSF_Profile_ItemInfo* item) => ProfileAnalyzerNative.GetEnumData(item);

    internal static CMSF_Profile_PartInfo* dde(CMSF_Profile_ItemInfo* item) => ProfileAnalyzerNative.GetStructData(item);

    internal static CMSF_Profile_PartInfo* ddj(CMSF_Profile_ItemInfo* item) => ProfileAnalyzerNative.GetRefPart(item);

    internal static CMSF_Profile_ElemInfo* ddk(CMSF_Profile_ItemInfo* item) => ProfileAnalyzerNative.GetRefElem(item);

    internal static CMSF_Profile_ItemInfo* ddl(CMSF_Profile_ItemInfo* item) => ProfileAnalyzerNative.GetRefItem(item);

    internal static CMSF_Profile_ElemInfo* ddh(CMSF_Profile_ItemInfo* item) => ProfileAnalyzerNative.GetValueInfo(item);

    /// <summary>
    /// ddo and ddp take a second element pointer beside the item and forward both to the native
    /// Target functions.
    /// </summary>
    internal static CMSF_Profile_ItemInfo* ddo(CMSF_Profile_ItemInfo* item, CMSF_Profile_ElemInfo* work) => ProfileAnalyzerNative.GetTargetRefItem(item, work);

    internal static CMSF_Profile_ElemInfo* ddp(CMSF_Profile_ItemInfo* item, CMSF_Profile_ElemInfo* elem) => ProfileAnalyzerNative.GetTargetValueInfo(item, elem);

    /// <summary>
    /// eoi passes the list, the int index and the data record straight to InsertData.
    /// </summary>
    internal static void eoi(ExitTableSlot* list, int index, ProfileInnerConst._ST_MSF_PROFILE_DATAINFO* data) => ProfileAnalyzerNative.InsertData(list, index, data);
}
