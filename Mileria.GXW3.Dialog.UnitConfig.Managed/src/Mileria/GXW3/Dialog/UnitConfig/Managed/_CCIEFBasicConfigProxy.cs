/*
 * Holds managed copies of unit configuration settings and copies them field by field to and from
 * native structures reached through raw pointers. Strings, byte arrays and element vectors inside
 * the native structures are found at fixed byte offsets, and vectors are walked with fixed element
 * strides, so each offset and stride here must match the native layout exactly. Each
 * ToNative/ToManaged pair uses the same offsets, so a value written by one is read from the same
 * place by the other. The Dispose methods shown release nothing and only suppress finalization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Mileria.GXW3.Utility.Managed.Parameter;
using std;

namespace Mileria.GXW3.Dialog.UnitConfig.Managed
{
	public class ST_CCIEF_BASIC_CONFIG_EDITOR_PARAM
	{
		public List<ST_PARAM_NET_BASIC_COMPOSITION> stBasicNetSettings;

		public List<ST_PARAM_NET_BASIC_LINK_SCAN> stLinkScanSettings;

		public List<byte> ucConfigData;

		public uint dwConfigDataVersion;

		/// <summary>
		/// Every list starts empty rather than null because ConfigDataMarshallerToManaged clears
		/// and appends to ucConfigData instead of replacing it, so that list must exist before
		/// marshalling into this object.
		/// </summary>
		public ST_CCIEF_BASIC_CONFIG_EDITOR_PARAM()
		{
			dwConfigDataVersion = 0u;
			stBasicNetSettings = new List<ST_PARAM_NET_BASIC_COMPOSITION>();
			stLinkScanSettings = new List<ST_PARAM_NET_BASIC_LINK_SCAN>();
			ucConfigData = new List<byte>();
		}
	}
	public class ST_CCIEF_BASIC_MSF_PARAM
	{
		public int iCodePage;

		public uint dwOccupationSlotCount;

		public uint dwOccupationPoint;

		public uint dwBaseNo;

		public uint dwSlotPosition;

		public uint dwXYNo;

		public uint dwCpuSelfNo;

		public string szDeviceName;

		public uint dwStationType;

		public uint dwNetworkNo;

		public uint dwStationNo;

		public int iPCSerise;

		public uint dwIPAddress;

		public uint dwSubnetMask;

		public uint dwConfigMode;

		public int iPCType;

		/// <summary>
		/// The six position fields start at uint.MaxValue and station type, network and station
		/// number start at 1; MSFParamMarshallerToNative copies them unchanged, so fields a caller
		/// never sets reach native code with these values.
		/// </summary>
		public ST_CCIEF_BASIC_MSF_PARAM()
		{
			iCodePage = 0;
			dwOccupationSlotCount = uint.MaxValue;
			dwOccupationPoint = uint.MaxValue;
			dwBaseNo = uint.MaxValue;
			dwSlotPosition = uint.MaxValue;
			dwXYNo = uint.MaxValue;
			dwCpuSelfNo = uint.MaxValue;
			szDeviceName = "";
			dwStationType = 1u;
			dwNetworkNo = 1u;
			dwStationNo = 1u;
			iPCSerise = 0;
			dwIPAddress = 0u;
			dwSubnetMask = 0u;
			dwConfigMode = 0u;
			iPCType = 0;
		}
	}
	public partial class CCIEFBasicConfigProxy : IDisposable
	{
		public CCIEFBasicConfigProxy()
		{
		}

		/// <summary>
		/// Replaces the native array's contents with the list's bytes by index; for example, a list
		/// of 3 bytes copies indexes 0, 1 and 2 and stops when 1 + 2 reaches the count of 3.
		/// </summary>
		private unsafe void ConfigDataMarshallerToNative(List<byte> inItem, CByteArray* outItem)
		{
			// The array is emptied and then sized to exactly inItem.Count, both times with -1 as
			// the grow-by argument, so m_pData has room for every byte the loop writes.
			outItem->SetSize(0, -1);
			int count = inItem.Count;
			outItem->SetSize(count, -1);
			byte* data = outItem->m_pData;
			int num = 0;
			// An empty list returns here and leaves the native array at size 0.
			if (0 >= count)
			{
				return;
			}
			while (true)
			{
				data[num] = inItem[num];
				if (1 + num >= count)
				{
					break;
				}
				num++;
			}
		}

		/// <summary>
		/// Rebuilds the list from the native array, reading m_nSize bytes from m_pData; a size of 0
		/// or less leaves the list empty after the Clear.
		/// </summary>
		private unsafe void ConfigDataMarshallerToManaged(CByteArray* inItem, List<byte> outItem)
		{
			outItem.Clear();
			int num = inItem->m_nSize;
			byte* data = inItem->m_pData;
			int num2 = 0;
			if (0 >= num)
			{
				return;
			}
			while (true)
			{
				outItem.Add(data[num2]);
				if (1 + num2 >= num)
				{
					break;
				}
				num2++;
			}
		}

		/// <summary>
		/// The native structure holds the basic network vector at offset 0, the link scan vector at
		/// offset 12 and the configuration byte array at offset 24; these casts rely on that
		/// layout.
		/// </summary>
		private unsafe void ConfigEditParamMarshallerToNative(ST_CCIEF_BASIC_CONFIG_EDITOR_PARAM inItem, Mileria.GXW3.Dialog.UnitConfig.Native.ST_CCIEF_BASIC_CONFIG_EDITOR_PARAM* outItem)
		{
			BasicNetSettingMarshallerToNative(inItem.stBasicNetSettings, (BasicNetSettingVector*)outItem);
			LinkScanSettingMarshallerToNative(inItem.stLinkScanSettings, (LinkScanSettingVector*)((IntPtr)outItem + 12));
			ConfigDataMarshallerToNative(inItem.ucConfigData, (CByteArray*)((IntPtr)outItem + 24));
			outItem->dwConfigDataVersion = inItem.dwConfigDataVersion;
		}

		/// <summary>
		/// Reads the same offsets 0, 12 and 24 used by ConfigEditParamMarshallerToNative, filling
		/// the lists already present in outItem.
		/// </summary>
		private unsafe void ConfigEditParamMarshallerToManaged(Mileria.GXW3.Dialog.UnitConfig.Native.ST_CCIEF_BASIC_CONFIG_EDITOR_PARAM* inItem, ST_CCIEF_BASIC_CONFIG_EDITOR_PARAM outItem)
		{
			BasicNetSettingMarshallerToManaged((BasicNetSettingVector*)inItem, outItem.stBasicNetSettings);
			LinkScanSettingMarshallerToManaged((LinkScanSettingVector*)((IntPtr)inItem + 12), outItem.stLinkScanSettings);
			ConfigDataMarshallerToManaged((CByteArray*)((IntPtr)inItem + 24), outItem.ucConfigData);
			outItem.dwConfigDataVersion = inItem->dwConfigDataVersion;
		}

		/// <summary>
		/// Numeric fields are copied by name, and only the device name string is found by a raw
		/// offset into the native structure.
		/// </summary>
		private unsafe void MSFParamMarshallerToNative(ST_CCIEF_BASIC_MSF_PARAM inItem, Mileria.GXW3.Dialog.UnitConfig.Native.ST_CCIEF_BASIC_MSF_PARAM* outItem)
		{
			outItem->iCodePage = inItem.iCodePage;
			outItem->dwOccupationSlotCount = inItem.dwOccupationSlotCount;
			outItem->dwOccupationPoint = inItem.dwOccupationPoint;
			outItem->dwCpuSelfNo = inItem.dwCpuSelfNo;
			outItem->dwBaseNo = inItem.dwBaseNo;
			outItem->dwSlotPosition = inItem.dwSlotPosition;
			outItem->dwXYNo = inItem.dwXYNo;
			// The native device name string sits at byte offset 28.
			StringMarshallerToNative(inItem.szDeviceName, (WideString*)((IntPtr)outItem + 28));
			outItem->dwStationType = inItem.dwStationType;
			outItem->dwNetworkNo = inItem.dwNetworkNo;
			outItem->dwStationNo = inItem.dwStationNo;
			outItem->iPCSerise = inItem.iPCSerise;
			outItem->dwIPAddress = inItem.dwIPAddress;
			outItem->dwSubnetMask = inItem.dwSubnetMask;
			outItem->dwConfigMode = inItem.dwConfigMode;
			outItem->iPCType = inItem.iPCType;
		}

		private unsafe void StringMarshallerToManaged(WideString* inItem, ref string outItem)
		{
			outItem = NativeStringConverter.ToManaged(inItem);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		/// <summary>
		/// Calls Dispose(true), which releases nothing here, and then stops the finalizer from
		/// running for this instance.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
	public class CCLinkIEFieldVersionCheck
	{
		public const uint Success = 0u;

		public const uint UnSupported = 1u;
	}
	public partial class CCLinkIEFieldUnitConfigProxy : IDisposable
	{
		public const int OverWrite = 6;

		public const int Cancel = 2;

		public const int InternalErr = -1;

		public CCLinkIEFieldUnitConfigProxy()
		{
		}

		/// <summary>
		/// The CPU label string starts at byte offset 2, directly after the 2-byte wCpuDevType; the
		/// matching CnvToManaged reads it from the same offset.
		/// </summary>
		private unsafe void CnvToNative(ST_PARAM_LINKREFLESH_SETTING inItem, Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_LINKREFLESH_SETTING* outItem)
		{
			outItem->wCpuDevType = inItem.wCpuDevType;
			CnvToNative(inItem.szCpuLabel, (WideString*)((IntPtr)outItem + 2));
			outItem->stUnitDevice.ucDevCode = inItem.stUnitDevice.ucDevCode;
			outItem->stUnitDevice.ucExtCode = inItem.stUnitDevice.ucExtCode;
			outItem->stUnitDevice.dwDevNo = inItem.stUnitDevice.dwDevNo;
			outItem->stUnitDevice.dwExtNo = inItem.stUnitDevice.dwExtNo;
			outItem->dwSendPoint = inItem.dwSendPoint;
		}

		/// <summary>
		/// Copies every scalar field by name; the name string and both vectors are found by raw
		/// offsets (24, 143 and 155) that CnvToManaged reads back from.
		/// </summary>
		private unsafe void CnvToNative(ST_CCIEF_MSF_PARAM inParam, Mileria.GXW3.Utility.Native.Parameter.ST_CCIEF_MSF_PARAM* outParam)
		{
			outParam->dwConfigDataVersion = inParam.dwConfigDataVersion;
			outParam->ulConfigMode = inParam.ulConfigMode;
			outParam->iCodePage = inParam.iCodePage;
			outParam->dwOccupationSlotCount = inParam.dwOccupationSlotCount;
			outParam->dwOccupationPoint = inParam.dwOccupationPoint;
			outParam->dwBaseNo = inParam.dwBaseNo;
			outParam->dwSlotPosition = inParam.dwSlotPosition;
			outParam->dwXYNo = inParam.dwXYNo;
			CnvToNative(inParam.sName, (WideString*)((IntPtr)outParam + 24));
			outParam->dwStationKind = inParam.dwStationKind;
			outParam->dwNetworkNo = inParam.dwNetworkNo;
			outParam->dwStationNo = inParam.dwStationNo;
			outParam->dwStationNo_Switch = inParam.dwStationNo_Switch;
			outParam->dwRefleshSettingLink = inParam.dwRefleshSettingLink;
			outParam->dwParameterSelect = inParam.dwParameterSelect;
			outParam->bConnectionSystemSet = inParam.bConnectionSystemSet;
			outParam->dwCommunicate_mode = inParam.dwCommunicate_mode;
			outParam->dwUnitActionMode = inParam.dwUnitActionMode;
			outParam->dwAddress = inParam.dwAddress;
			outParam->iPCSerise = inParam.iPCSerise;
			outParam->dwLinkScanMode = inParam.dwLinkScanMode;
			outParam->dbConstLinkScanTime = inParam.dbConstLinkScanTime;
			outParam->bStaUnitSecure = inParam.bStaUnitSecure;
			outParam->dwDoubleSequenceSettings = inParam.dwDoubleSequenceSettings;
			outParam->bDatalinkErrorSettings = inParam.bDatalinkErrorSettings;
			outParam->dwInterruptSetting = inParam.dwInterruptSetting;
			outParam->dwLinkTransfer_Method = inParam.dwLinkTransfer_Method;
			outParam->bInputPointStart = inParam.bInputPointStart;
			// The two vector headers sit 12 bytes apart, at offsets 143 and 155.
			CnvToNative(inParam.stNetCompositionList, (NetCompositionVector*)((IntPtr)outParam + 143));
			CnvToNative(inParam.stLinkRefreshList, (LinkRefreshSettingVector*)((IntPtr)outParam + 155));
		}

		/// <summary>
		/// Empties the native array and then appends each list byte with SetAtGrow at the current
		/// size, so the array grows by one per byte; for two bytes the size goes 0, 1, 2.
		/// </summary>
		private unsafe void CnvToNativeArray(List<byte> inList, CByteArray* outArray)
		{
			outArray->SetSize(0, -1);
			// A null list is treated like an empty one and leaves the array at size 0.
			if (inList != null)
			{
				List<byte>.Enumerator enumerator = inList.GetEnumerator();
				if (enumerator.MoveNext())
				{
					do
					{
						byte current = enumerator.Current;
						outArray->SetAtGrow(outArray->m_nSize, current);
					}
					while (enumerator.MoveNext());
				}
			}
		}

		/// <summary>
		/// Decodes a native wide string by its storage rule: when the 32-bit value at offset 20 is
		/// 8 or more, the first pointer-sized field holds the address of the characters; below 8
		/// the characters are stored inline from offset 0. The managed string is read up to the
		/// first null character.
		/// </summary>
		private unsafe void CnvToManaged(WideString* inItem, ref string outItem)
		{
			char* ptr = (char*)inItem;
			if (8u <= *(uint*)((IntPtr)inItem + 20))
			{
				ptr = *(char**)inItem;
			}
			outItem = new string(ptr);
		}

		private unsafe void CnvToManaged(Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_LINKREFLESH_SETTING* inItem, out ST_PARAM_LINKREFLESH_SETTING outItem)
		{
			WideString* label = null;
			char* text = null;
			ST_PARAM_LINKREFLESH_SETTING setting = new ST_PARAM_LINKREFLESH_SETTING();
			// setting and outItem name the same new object, so writes through either one fill the
			// result.
			outItem = setting;
			setting.wCpuDevType = inItem->wCpuDevType;
			ref string szCpuLabel = ref outItem.szCpuLabel;
			label = (WideString*)((IntPtr)inItem + 2);
			text = (char*)label;
			// Same inline-or-pointer rule as CnvToManaged(WideString*, ref string).
			if (8u <= *(uint*)((IntPtr)label + 20))
			{
				text = *(char**)label;
			}
			szCpuLabel = new string(text);
			outItem.stUnitDevice.ucDevCode = inItem->stUnitDevice.ucDevCode;
			outItem.stUnitDevice.ucExtCode = inItem->stUnitDevice.ucExtCode;
			outItem.stUnitDevice.dwDevNo = inItem->stUnitDevice.dwDevNo;
			outItem.stUnitDevice.dwExtNo = inItem->stUnitDevice.dwExtNo;
			outItem.dwSendPoint = inItem->dwSendPoint;
		}

		/// <summary>
		/// Mirrors CnvToNative for this structure, reading the name from offset 24 and the vectors
		/// from offsets 143 and 155, with each vector turned into a new managed list.
		/// </summary>
		private unsafe void CnvToManaged(Mileria.GXW3.Utility.Native.Parameter.ST_CCIEF_MSF_PARAM* inItem, out ST_CCIEF_MSF_PARAM outItem)
		{
			WideString* name = null;
			char* text = null;
			ST_CCIEF_MSF_PARAM param = new ST_CCIEF_MSF_PARAM();
			outItem = param;
			param.dwConfigDataVersion = inItem->dwConfigDataVersion;
			outItem.ulConfigMode = inItem->ulConfigMode;
			outItem.iCodePage = inItem->iCodePage;
			outItem.dwOccupationSlotCount = inItem->dwOccupationSlotCount;
			outItem.dwOccupationPoint = inItem->dwOccupationPoint;
			outItem.dwBaseNo = inItem->dwBaseNo;
			outItem.dwSlotPosition = inItem->dwSlotPosition;
			outItem.dwXYNo = inItem->dwXYNo;
			ref string sName = ref outItem.sName;
			name = (WideString*)((IntPtr)inItem + 24);
			text = (char*)name;
			// Same inline-or-pointer rule as CnvToManaged(WideString*, ref string).
			if (8u <= *(uint*)((IntPtr)name + 20))
			{
				text = *(char**)name;
			}
			sName = new string(text);
			outItem.dwStationKind = inItem->dwStationKind;
			outItem.dwNetworkNo = inItem->dwNetworkNo;
			outItem.dwStationNo = inItem->dwStationNo;
			outItem.dwStationNo_Switch = inItem->dwStationNo_Switch;
			outItem.dwRefleshSettingLink = inItem->dwRefleshSettingLink;
			outItem.dwParameterSelect = inItem->dwParameterSelect;
			outItem.bConnectionSystemSet = inItem->bConnectionSystemSet;
			outItem.dwCommunicate_mode = inItem->dwCommunicate_mode;
			outItem.dwUnitActionMode = inItem->dwUnitActionMode;
			outItem.dwAddress = inItem->dwAddress;
			outItem.iPCSerise = inItem->iPCSerise;
			outItem.dwLinkScanMode = inItem->dwLinkScanMode;
			outItem.dbConstLinkScanTime = inItem->dbConstLinkScanTime;
			outItem.bStaUnitSecure = inItem->bStaUnitSecure;
			outItem.dwDoubleSequenceSettings = inItem->dwDoubleSequenceSettings;
			outItem.bDatalinkErrorSettings = inItem->bDatalinkErrorSettings;
			outItem.dwInterruptSetting = inItem->dwInterruptSetting;
			outItem.dwLinkTransfer_Method = inItem->dwLinkTransfer_Method;
			outItem.bInputPointStart = inItem->bInputPointStart;
			CnvToManaged((NetCompositionVector*)((IntPtr)inItem + 143), out outItem.stNetCompositionList);
			CnvToManaged((LinkRefreshSettingVector*)((IntPtr)inItem + 155), out outItem.stLinkRefreshList);
		}

		/// <summary>
		/// Walks the native vector from its begin pointer at offset 0 to its end pointer at offset
		/// 4 and converts each element into a new list entry.
		/// </summary>
		private unsafe void CnvToManaged(NetCompositionVector* inArray, out List<ST_PARAM_NETCCOMPOSITION> outList)
		{
			ST_PARAM_NETCCOMPOSITION outItem = null;
			outList = new List<ST_PARAM_NETCCOMPOSITION>();
			byte* current = *(byte**)inArray;
			byte* last = *(byte**)((IntPtr)inArray + 4);
			while (current != last)
			{
				outItem = null;
				CnvToManaged((Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_NETCCOMPOSITION*)current, out outItem);
				outList.Add(outItem);
				// Each native element takes 420 bytes, so a 840-byte span between the two pointers
				// yields two entries; equal pointers give an empty list.
				current += 420;
			}
		}

		/// <summary>
		/// Same walk as the composition vector, reading the begin pointer at offset 0 and the end
		/// pointer at offset 4.
		/// </summary>
		private unsafe void CnvToManaged(LinkRefreshSettingVector* inArray, out List<ST_PARAM_LINKREFLESH_SETTING> outList)
		{
			ST_PARAM_LINKREFLESH_SETTING outItem = null;
			outList = new List<ST_PARAM_LINKREFLESH_SETTING>();
			byte* current = *(byte**)inArray;
			byte* last = *(byte**)((IntPtr)inArray + 4);
			while (current != last)
			{
				outItem = null;
				CnvToManaged((Mileria.GXW3.Utility.Native.Parameter.ST_PARAM_LINKREFLESH_SETTING*)current, out outItem);
				outList.Add(outItem);
				// Each native link refresh element takes 40 bytes, so a 120-byte span yields three
				// entries.
				current += 40;
			}
		}

		/// <summary>
		/// Uses the shared NativeStringConverter rather than the inline-or-pointer rule that
		/// CnvToManaged applies itself.
		/// </summary>
		private unsafe void StringMarshallerToManaged(WideString* inItem, ref string outItem)
		{
			outItem = NativeStringConverter.ToManaged(inItem);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
	public class CCLinkIENexusVersionCheck
	{
		public const uint Success = 0u;

		public const uint UnSupported = 1u;
	}
}
