/*
 * Converts the two proxies' parameter lists and strings between managed objects and native 32-bit
 * vectors. Each ToNative path sizes the target vector with Std32.AssignVector and then writes
 * element i at byte offset i times the element size. Each ToManaged path clears the managed list,
 * counts elements with Std32.VectorCount and reads them back at the same stride. Basic
 * compositions carry a nested vector of IP address words at byte 18 of each element, which is
 * handled the same way. Strings go through NativeStringConverter, which writes an empty string for
 * null.
 */
using System.Collections.Generic;
using CppRuntime;
using Mileria.GXW3.Utility.Managed.Parameter;
using std;
using NativeParam = Mileria.GXW3.Utility.Native.Parameter;

namespace Mileria.GXW3.Dialog.UnitConfig.Managed
{
    /// <summary>The marshallers the proxy's parameter copies call for its lists and strings.</summary>
    public partial class CCIEFBasicConfigProxy
    {
        /// <summary>
        /// Writes one fixed-size native struct per managed composition. For example, with three
        /// entries, entry 2 starts at data + 2 * size.
        /// </summary>
        private unsafe void BasicNetSettingMarshallerToNative(List<ST_PARAM_NET_BASIC_COMPOSITION> inItem, BasicNetSettingVector* outItem)
        {
            int size = sizeof(NativeParam.ST_PARAM_NET_BASIC_COMPOSITION);
            byte* data = Std32.AssignVector(outItem, inItem.Count, size);
            for (int i = 0; i < inItem.Count; i++)
            {
                NativeParam.ST_PARAM_NET_BASIC_COMPOSITION* item = (NativeParam.ST_PARAM_NET_BASIC_COMPOSITION*)(data + i * size);
                item->dwStNo = inItem[i].dwStNo;
                item->dwReserveStation = inItem[i].dwReserveStation;
                item->dwOccupationCnt = inItem[i].dwOccupationCnt;
                item->dwGroup = inItem[i].dwGroup;
                item->wIPAddrInputType = inItem[i].wIPAddrInputType;
                // The IP address words are a vector at byte 18.
                ushort* words = (ushort*)Std32.AssignVector((byte*)item + 18, inItem[i].IPAddress.Count, 2);
                // The address words are copied as they stand, in list order, into the nested
                // vector sized just above.
                for (int j = 0; j < inItem[i].IPAddress.Count; j++)
                {
                    words[j] = inItem[i].IPAddress[j];
                }
            }
        }

        private unsafe void BasicNetSettingMarshallerToManaged(BasicNetSettingVector* inItem, List<ST_PARAM_NET_BASIC_COMPOSITION> outItem)
        {
            // Clearing first makes the list hold only what the native vector holds, dropping any
            // earlier entries.
            outItem.Clear();
            int size = sizeof(NativeParam.ST_PARAM_NET_BASIC_COMPOSITION);
            byte* data = Std32.VectorFirst(inItem);
            // VectorCount gets the same element size that AssignVector got in the other direction,
            // so both directions agree on where each entry starts.
            for (int i = 0; i < Std32.VectorCount(inItem, size); i++)
            {
                NativeParam.ST_PARAM_NET_BASIC_COMPOSITION* item = (NativeParam.ST_PARAM_NET_BASIC_COMPOSITION*)(data + i * size);
                ST_PARAM_NET_BASIC_COMPOSITION setting = new ST_PARAM_NET_BASIC_COMPOSITION
                {
                    dwStNo = item->dwStNo,
                    dwReserveStation = item->dwReserveStation,
                    dwOccupationCnt = item->dwOccupationCnt,
                    dwGroup = item->dwGroup,
                    wIPAddrInputType = item->wIPAddrInputType
                };
                ushort* words = (ushort*)Std32.VectorFirst((byte*)item + 18);
                // The nested IP address vector is read back with 2-byte elements, matching the
                // ushort words written at byte 18.
                for (int j = 0; j < Std32.VectorCount((byte*)item + 18, 2); j++)
                {
                    setting.IPAddress.Add(words[j]);
                }
                outItem.Add(setting);
            }
        }

        private unsafe void LinkScanSettingMarshallerToNative(List<ST_PARAM_NET_BASIC_LINK_SCAN> inItem, LinkScanSettingVector* outItem)
        {
            // Typed indexing steps by sizeof(ST_PARAM_NET_BASIC_LINK_SCAN), which is the same
            // element size passed to AssignVector.
            NativeParam.ST_PARAM_NET_BASIC_LINK_SCAN* data = (NativeParam.ST_PARAM_NET_BASIC_LINK_SCAN*)Std32.AssignVector(outItem, inItem.Count, sizeof(NativeParam.ST_PARAM_NET_BASIC_LINK_SCAN));
            for (int i = 0; i < inItem.Count; i++)
            {
                data[i].wGroup = inItem[i].wGroup;
                data[i].wLinkScanMode = inItem[i].wLinkScanMode;
                data[i].dwLinkScanTime = inItem[i].dwLinkScanTime;
                data[i].dwCyclicAnswerWaitTime = inItem[i].dwCyclicAnswerWaitTime;
                data[i].dwTimeoutRetry = inItem[i].dwTimeoutRetry;
            }
        }

        private unsafe void LinkScanSettingMarshallerToManaged(LinkScanSettingVector* inItem, List<ST_PARAM_NET_BASIC_LINK_SCAN> outItem)
        {
            // Existing entries are dropped, so the result mirrors the native vector alone.
            outItem.Clear();
            NativeParam.ST_PARAM_NET_BASIC_LINK_SCAN* data = (NativeParam.ST_PARAM_NET_BASIC_LINK_SCAN*)Std32.VectorFirst(inItem);
            for (int i = 0; i < Std32.VectorCount(inItem, sizeof(NativeParam.ST_PARAM_NET_BASIC_LINK_SCAN)); i++)
            {
                outItem.Add(new ST_PARAM_NET_BASIC_LINK_SCAN
                {
                    wGroup = data[i].wGroup,
                    wLinkScanMode = data[i].wLinkScanMode,
                    dwLinkScanTime = data[i].dwLinkScanTime,
                    dwCyclicAnswerWaitTime = data[i].dwCyclicAnswerWaitTime,
                    dwTimeoutRetry = data[i].dwTimeoutRetry
                });
            }
        }

        private unsafe void StringMarshallerToNative(string inItem, WideString* outItem)
        {
            // The converter writes a null string as an empty one.
            NativeStringConverter.ToNative(inItem, outItem);
        }
    }

    /// <summary>The conversions the proxy's MSF parameter copies call for its lists and strings.</summary>
    public partial class CCLinkIEFieldUnitConfigProxy
    {
        /// <summary>
        /// Does the same string conversion as the basic proxy's StringMarshallerToNative.
        /// </summary>
        private unsafe void CnvToNative(string inItem, WideString* outItem)
        {
            NativeStringConverter.ToNative(inItem, outItem);
        }

        private unsafe void CnvToNative(List<ST_PARAM_NETCCOMPOSITION> inList, NetCompositionVector* outArray)
        {
            // 420 bytes per native composition, the stride CnvToManaged(NetCompositionVector*) walks.
            byte* data = Std32.AssignVector(outArray, inList.Count, 420);
            for (int i = 0; i < inList.Count; i++)
            {
                // SetData fills the native struct in slot i from the managed composition.
                NativeParam.ST_PARAM_NETCCOMPOSITION.SetData((NativeParam.ST_PARAM_NETCCOMPOSITION*)(data + i * 420), inList[i]);
            }
        }

        private unsafe void CnvToNative(List<ST_PARAM_LINKREFLESH_SETTING> inList, LinkRefreshSettingVector* outArray)
        {
            // 40 bytes per native refresh entry, the stride CnvToManaged(LinkRefreshSettingVector*) walks.
            byte* data = Std32.AssignVector(outArray, inList.Count, 40);
            for (int i = 0; i < inList.Count; i++)
            {
                // Each refresh entry goes through the single-entry overload at its own 40-byte
                // slot.
                CnvToNative(inList[i], (NativeParam.ST_PARAM_LINKREFLESH_SETTING*)(data + i * 40));
            }
        }

        private unsafe void CnvToManaged(NativeParam.ST_PARAM_NETCCOMPOSITION* inItem, out ST_PARAM_NETCCOMPOSITION outItem)
        {
            // GetData builds the object from the native struct, and the cast gives it the managed
            // composition type.
            outItem = (ST_PARAM_NETCCOMPOSITION)NativeParam.ST_PARAM_NETCCOMPOSITION.GetData(inItem);
        }
    }
}
