/*
 * Declares the contracts of the intermediate parameter containers. Each one inherits DestroyObject
 * and GetIntermediateType, then adds either a get and set pair for one value or a list read by
 * count and index. Results come back as a uint return plus values written into ref parameters, so
 * a caller passes a variable in and reads it after the call. uint and UInt32 are the same type, so
 * the mixed spellings give identical signatures. The index argument sits first in some getters and
 * last in others, and callers must match each interface's order.
 */
namespace Mileria.GXW3.Utility.Managed.Parameter
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Intermediate parameter: the common base of every parameter container, its kind told by
    /// GetIntermediateType.
    /// </summary>
    public interface IGCParam_IntermediateParam
    {
        void DestroyObject();

        UInt32 GetIntermediateType();
    }

    /// <summary>Intermediate parameter implemented by CGCParam_IntermediateParam_AccountSetting.</summary>
    public interface IGCParam_IntermediateParam_AccountSetting : IGCParam_IntermediateParam
    {
        /// <summary>
        /// AddData, GetListSize and GetAtData form the list shape that several interfaces below
        /// repeat: add an entry, read the count into the ref argument, then read one entry by index
        /// into the ref argument, with the index first.
        /// </summary>
        uint AddData(ST_PARAM_ACCOUNT_SETTING stAccountSetting);
        uint GetListSize(ref uint lpdwListSize);
        uint GetAtData(uint dwIndex, ref ST_PARAM_ACCOUNT_SETTING lpstAccountSetting);
    }

    /// <summary>Intermediate parameter implemented by CGCParam_IntermediateParam_Arrange.</summary>
    public interface IGCParam_IntermediateParam_Arrange : IGCParam_IntermediateParam
    {
        UInt32 AddNodeID(UInt32 dwNodeID);
        UInt32 GetNodeIDListSize(ref UInt32 lpdwListSize);
        /// <summary>
        /// Here the ref output comes first and the index last, the reverse of GetAtData in
        /// AccountSetting.
        /// </summary>
        UInt32 GetNodeIDAt(ref UInt32 lpdwNodeID, UInt32 dwIndex);
    }

    /// <summary>Intermediate parameter implemented by CGCParam_IntermediateParam_AutoRefreshSetting.</summary>
    public interface IGCParam_IntermediateParam_AutoRefreshSetting : IGCParam_IntermediateParam
    {
        /// <summary>
        /// GetRefreshMode reports a ushort through its ref argument, separate from the block list;
        /// GetAtBlockData again takes the output first and the index last.
        /// </summary>
        uint GetRefreshMode(ref ushort wRefreshMode);
        uint AddBlockData(ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA stSimpleExtDev);
        uint GetBlockListSize(ref uint lpdwListSize);
        uint GetAtBlockData(ref ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA stAutoRefSetting, uint dwIndex);
    }

    /// <summary>Intermediate parameter implemented by CGCParam_IntermediateParam_BaseInfo.</summary>
    public interface IGCParam_IntermediateParam_BaseInfo : IGCParam_IntermediateParam
    {
        /// <summary>
        /// A single value rather than a list: GetBaseInfo fills the ref argument and SetBaseInfo
        /// takes the struct by value, while BaseInfoList below holds many of the same struct.
        /// </summary>
        uint GetBaseInfo(ref ST_PARAM_BASEINFO lpstBaseInfo);
        uint SetBaseInfo(ST_PARAM_BASEINFO stBaseInfo);
    }

    /// <summary>Intermediate parameter implemented by CGCParam_IntermediateParam_BaseInfoList.</summary>
    public interface IGCParam_IntermediateParam_BaseInfoList : IGCParam_IntermediateParam
    {
        uint AddBaseInfo(ST_PARAM_BASEINFO stBaseInfo);
        uint GetBaseInfoListSize(ref uint lpdwListSize);
        uint GetBaseInfoAt(ref ST_PARAM_BASEINFO lpstBaseInfo, uint dwIndex);
    }

    /// <summary>Intermediate parameter implemented by CGCParam_IntermediateParam_Bool.</summary>
    public interface IGCParam_IntermediateParam_Bool : IGCParam_IntermediateParam
    {
        /// <summary>
        /// The condition comes back through the ref bool, and SetCondition takes it by value.
        /// </summary>
        UInt32 GetCondition(ref bool lpbCondition);
        UInt32 SetCondition(bool bCondition);
    }

    /// <summary>Intermediate parameter implemented by CGCParam_IntermediateParam_BoolListFXV.</summary>
    public interface IGCParam_IntermediateParam_BoolListFXV : IGCParam_IntermediateParam
    {
        /// <summary>
        /// This list has no add method; entries are written by index through SetAtData, while the
        /// count still comes from GetListSize.
        /// </summary>
        uint GetListSize(ref uint lpdwListSize);
        uint GetAtData(uint dwIndex, ref bool bValue);
        uint SetAtData(uint dwIndex, bool bValue);
    }

    /// <summary>Intermediate parameter implemented by CGCParam_IntermediateParam_BootFileSetting.</summary>
    public interface IGCParam_IntermediateParam_BootFileSetting : IGCParam_IntermediateParam
    {
        uint AddData(ST_PARAM_BOOTFILE_SETTING stBootFileSetting);
        uint GetListSize(ref uint lpdwListSize);
        uint GetAtData(uint dwIndex, ref ST_PARAM_BOOTFILE_SETTING lpstBootFileSetting);
    }

    /// <summary>Intermediate parameter implemented by CGCParam_IntermediateParam_ByteList.</summary>
    public interface IGCParam_IntermediateParam_ByteList : IGCParam_IntermediateParam
    {
        /// <summary>
        /// Byte data and the version are read and written as separate pairs; GetData returns the
        /// whole list through its ref argument rather than one entry by index.
        /// </summary>
        uint GetData(ref List<Byte> Data);
        uint SetData(List<Byte> Data);
        uint GetVersion(ref UInt32 lpData);
        uint SetVersion(UInt32 Data);
    }

    /// <summary>Intermediate parameter implemented by CGCParam_IntermediateParam_ConnectionSetting.</summary>
    public interface IGCParam_IntermediateParam_ConnectionSetting : IGCParam_IntermediateParam
    {
        uint AddData(ST_PARAM_CONNECTION_SETTING stConnectionSetting);
        uint GetListSize(ref uint lpdwListSize);
        uint GetAtData(uint dwIndex, ref ST_PARAM_CONNECTION_SETTING lpstConnectionSetting);
        /// <summary>
        /// The only container here that offers both a single-entry AddData and a SetData that takes
        /// a whole list.
        /// </summary>
        uint SetData(List<ST_PARAM_CONNECTION_SETTING> stConnectComment);
    }

    /// <summary>Intermediate parameter implemented by CGCParam_IntermediateParam_DevRange.</summary>
    public interface IGCParam_IntermediateParam_DevRange : IGCParam_IntermediateParam
    {
        UInt32 GetDevRange(ref ST_PARAM_DEVRANGE lpstDevRange);
        /// <summary>
        /// DevRange holds one range and DevRangeList many; both return results through the same
        /// UInt32 and ref pattern.
        /// </summary>
        UInt32 SetDevRange(ST_PARAM_DEVRANGE stDevRange);
    }

    /// <summary>Intermediate parameter implemented by CGCParam_IntermediateParam_DevRangeList.</summary>
    public interface IGCParam_IntermediateParam_DevRangeList : IGCParam_IntermediateParam
    {
        UInt32 AddDevRange(ST_PARAM_DEVRANGE stDevRange);
        UInt32 GetDevRangeListSize(ref UInt32 lpdwListSize);
        /// <summary>
        /// Same add, count and indexed read as the account list, but with the output before the
        /// index, matching BaseInfoList.
        /// </summary>
        UInt32 GetDevRangeAt(ref ST_PARAM_DEVRANGE lpstDevRange, UInt32 dwIndex);
    }

    /// <summary>Intermediate parameter implemented by CGCParam_IntermediateParam_DevWriteProhibitionList.</summary>
    public interface IGCParam_IntermediateParam_DevWriteProhibitionList : IGCParam_IntermediateParam
    {
        uint GetListSize(ref uint lpdwListSize);
        uint GetAtData(ref ST_PARAM_DEVWRITEPROHIBITION lpstDevWriteProhibition, uint dwIndex);
        /// <summary>
        /// Unlike every other member in this file, RemoveAll returns void, and the interface has no
        /// add, so clearing reports no result.
        /// </summary>
        void RemoveAll();
    }

    /// <summary>Intermediate parameter implemented by CGCParam_IntermediateParam_EtherRefleshSetting.</summary>
    public interface IGCParam_IntermediateParam_EtherRefleshSetting : IGCParam_IntermediateParam
    {
        uint AddData(ST_PARAM_ETHER_REFLESH_SETTING stEtherRefleshSetting);
        uint GetListSize(ref uint lpdwListSize);
        uint GetAtData(uint dwIndex, ref ST_PARAM_ETHER_REFLESH_SETTING lpstEtherRefleshSetting);
    }

    /// <summary>Intermediate parameter implemented by CGCParam_IntermediateParam_IPFilterSetting.</summary>
    public interface IGCParam_IntermediateParam_IPFilterSetting : IGCParam_IntermediateParam
    {
        uint AddData(ST_PARAM_IPFILTER_SETTING stIPFilterSetting);
        uint GetListSize(ref uint lpdwListSize);
        uint GetAtData(uint dwIndex, ref ST_PARAM_IPFILTER_SETTING lpstIPFilterSetting);
    }

    /// <summary>Intermediate parameter implemented by CGCParam_IntermediateParam_IPRelationInfoSetting.</summary>
    public interface IGCParam_IntermediateParam_IPRelationInfoSetting : IGCParam_IntermediateParam
    {
        uint AddData(ST_PARAM_IPRELATIONINFO_SETTING stIPRelationInfoSetting);
        uint GetListSize(ref uint lpdwListSize);
        uint GetAtData(uint dwIndex, ref ST_PARAM_IPRELATIONINFO_SETTING lpstIPRelationInfoSetting);
    }

    /// <summary>Intermediate parameter implemented by CGCParam_IntermediateParam_InitialSetting.</summary>
    public interface IGCParam_IntermediateParam_InitialSetting : IGCParam_IntermediateParam
    {
        uint AddData(ST_PARAM_INITIALSETTING stInitialSetting);
        uint GetListSize(ref uint lpdwListSize);
        /// <summary>
        /// The indexed read is named GetDataAt here, not GetAtData as in the neighbouring list
        /// interfaces.
        /// </summary>
        uint GetDataAt(uint dwIndex, ref ST_PARAM_INITIALSETTING lpstInitialSetting);
    }

    /// <summary>Intermediate parameter implemented by CGCParam_IntermediateParam_Integer.</summary>
    public interface IGCParam_IntermediateParam_Integer : IGCParam_IntermediateParam
    {
        /// <summary>
        /// The value is a signed Int32 carried through the ref argument; only the return is
        /// unsigned.
        /// </summary>
        UInt32 GetInteger(ref Int32 lplValue);
        UInt32 SetInteger(Int32 lValue);
    }

    /// <summary>Intermediate parameter implemented by CGCParam_IntermediateParam_IntegerListFXV.</summary>
    public interface IGCParam_IntermediateParam_IntegerListFXV : IGCParam_IntermediateParam
    {
        /// <summary>
        /// SetDefault takes a size and a signed value, and its second parameter is named dwInteger
        /// but typed Int32. Like BoolListFXV, this list has no add, and SetAtData writes by index.
        /// </summary>
        uint SetDefault(uint dwSize, Int32 dwInteger);
        uint GetListSize(ref uint lpdwListSize);
        uint GetAtData(uint dwIndex, ref Int32 lpdwInteger);
        uint SetAtData(uint dwIndex, Int32 lInteger);
    }

    /// <summary>Intermediate parameter implemented by CGCParam_IntermediateParam_InterruptPriority.</summary>
    public interface IGCParam_IntermediateParam_InterruptPriority : IGCParam_IntermediateParam
    {
        /// <summary>
        /// Written with UInt32 throughout; the shape is the same as the uint-based lists, with the
        /// index first on GetAtData.
        /// </summary>
        UInt32 AddData(ST_PARAM_INTERRUPT stInterrupt);
        UInt32 GetListSize(ref UInt32 lpdwListSize);
        UInt32 GetAtData(UInt32 dwIndex, ref ST_PARAM_INTERRUPT lpstInterrupt);
    }

    /// <summary>Intermediate parameter implemented by CGCParam_IntermediateParam_LinkTransferSetting.</summary>
    public interface IGCParam_IntermediateParam_LinkTransferSetting : IGCParam_IntermediateParam
    {
        uint AddData(ST_PARAM_LINKTRANSFER_SETTING stLinkTransferSetting);
        uint GetListSize(ref uint lpdwListSize);
        uint GetAtData(uint dwIndex, ref ST_PARAM_LINKTRANSFER_SETTING lpstLinkTransferSetting);
    }

    /// <summary>Intermediate parameter implemented by CGCParam_IntermediateParam_MultiCpuReflesh.</summary>
    public interface IGCParam_IntermediateParam_MultiCpuReflesh : IGCParam_IntermediateParam
    {
        uint AddData(ST_PARAM_MULTICPU_REFLESH stMultiCpuReflesh);
        uint GetListSize(ref uint lpdwListSize);
        uint GetAtData(uint dwIndex, ref ST_PARAM_MULTICPU_REFLESH lpstMultiCpuReflesh);
    }

    /// <summary>Intermediate parameter implemented by CGCParam_IntermediateParam_MultiMasterFuncSetting.</summary>
    public interface IGCParam_IntermediateParam_MultiMasterFuncSetting : IGCParam_IntermediateParam
    {
        uint AddData(ST_PARAM_MULTIMASTERFUNC_SETTING stMultiMasterFuncSetting);
        uint GetListSize(ref uint lpdwListSize);
        uint GetAtData(uint dwIndex, ref ST_PARAM_MULTIMASTERFUNC_SETTING lpstMultiMasterFuncSetting);
    }
}
