/*
 * Builds dynamic-label monitoring records (STDYNAMIC_LABEL_INFOEX) from ladder variables, and
 * writes device readings back into MonitorValue entries. GetDefineLabelInfoForDynamicLabel and
 * GetModifiendLabelInfoForDynamicLabel look up a label, map its type to a numeric code, and
 * resolve its assigned device through m_labelReferenceDataCtrl. When m_monitoringInstanceName is
 * set, they read the POU from m_monitoringBodyId instead of m_elementID and prefix FB-local names
 * with the instance. The shifted helpers push the current array and element data onto
 * stNestElement and raise lNest by one. The SetMonitorValueFor* methods match each read value to
 * entries by device name, using the value's index in the parallel device list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Library.Managed;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.ClipboardFormat;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Mileria.GXW3.Controller.SymbolPos.Managed.DeviceServer;
using Mileria.GXW3.Exception.Managed;
using MonitorValue = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.MonitorValue;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder;
using Mileria.GXW3.Standard.Managed;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
	public partial class PlatformAdapter : IDisposable
	{
		#region GetDefineLabelInfoForDynamicLabel

		/// <summary>
		/// Returns false only when GetLabelInfo finds no label; otherwise it returns true after
		/// filling the ref outputs. A UserStruct whose LabelType is not a SystemStructTypeInfo
		/// leaves ulDataType as the caller passed it. Labels with Persistence.Non get no device
		/// lookup and are marked constant. For example, if the resolved device contains
		/// AutoAssingedLocalPrefix and GetPcParameterNo returns 3, the name becomes "3" +
		/// m_localProgramtab + device.
		/// </summary>
		private bool GetDefineLabelInfoForDynamicLabel(Variable instance, DefinedLabel label, ref uint ulDataType, ref string szAssignedDeviceName,
					ref bool bIsConstLabel, ref int iConstValue, bool bIndices)
		{
			bool blnRet = false;
			LabelInfo varLabelInfo = GetLabelInfo(label);
			if (null == varLabelInfo)
			{
				return false;
			}

			if (VariableType.UserStruct == varLabelInfo.VariableType)
			{
				if (varLabelInfo.LabelType is SystemStructTypeInfo)
				{
				SystemStructTypeInfo systemStructType = varLabelInfo.LabelType as SystemStructTypeInfo;
				ulDataType = VariableTypeToEasysocketDefLabelType(systemStructType.SystemStructType);
				}
			}
			else
			{
				ulDataType = VariableTypeToEasysocketDefLabelType(varLabelInfo.VariableType);
			}

			if (Persistence.Non != varLabelInfo.Persistence)
			{
				string szVariableName = "";
				GetNestStringFromVariable(instance, ref szVariableName);

				// The current element's POU is the default lookup scope; while an instance is
				// being monitored, the monitored body's POU replaces it.
				ulong pouId = ((PouId)(GetHeaderId(m_elementID))).ElementId;

				if(!string.IsNullOrEmpty(m_monitoringInstanceName))
				{
					pouId = ((PouId)(GetHeaderId(m_monitoringBodyId))).ElementId;
				}

				if (IsFBPouLocalLabel(instance) && !string.IsNullOrEmpty(m_monitoringInstanceName))
				{
					// With bIndices false, the instance name is parsed and rebuilt by
					// GetNestStringFromVariable, which drops array indexes and modifiers. With
					// bIndices true, the raw instance text is prefixed unchanged.
					if (!bIndices)
					{
					string strInstanceName= "";
					GetNestStringFromVariable(UserStringToVariable(m_monitoringInstanceName), ref strInstanceName);
					szVariableName = (strInstanceName) + "." + szVariableName;
					}
					else
					{
						szVariableName = (m_monitoringInstanceName) + "." + szVariableName;
					}
				}

				szAssignedDeviceName = m_labelReferenceDataCtrl.SeeAssignedDevice(szVariableName, pouId);
				// The checks form one else-if chain, so a device carrying the local prefix is
				// never tested by IsConstDevice or IsMcMcrNestDevice.
				if (szAssignedDeviceName.Contains(AutoAssingedLocalPrefix))
				{
					uint programNo = GetPcParameterNo(pouId);
					// A program number of zero leaves the assigned name without the program
					// prefix.
					if (0 != programNo)
					{
						szAssignedDeviceName = programNo + m_localProgramtab + szAssignedDeviceName;
					}
				}

				else if (IsConstDevice(szAssignedDeviceName))
				{
					bIsConstLabel = true;
				}
				else if (IsMcMcrNestDevice(UserStringToVariable(szAssignedDeviceName)))
				{
					bIsConstLabel = true;
				}
			}
			else
			{
				bIsConstLabel = true;
			}

			blnRet = true;

			return blnRet;
		}

		#endregion GetDefineLabelInfoForDynamicLabel

		#region GetModifiendLabelInfoForDynamicLabel

		/// <summary>
		/// Handles a variable carrying a DotsConst or KsConst modifier, and returns false for any
		/// other modifier or base. The DotsConst branch sets ulDataType 1, the BOOL code from
		/// VariableTypeToEasysocketDefLabelType, and ucModify 1. The KsConst branches set ucModify
		/// 2 and pick the INT code 2 for values 1–4 or the DINT code 3 for 5–8. Any other KsConst
		/// value leaves ulDataType as it was.
		/// </summary>
		private bool GetModifiendLabelInfoForDynamicLabel(Variable instance, ModifiedVariable modified, ref STDYNAMIC_LABEL_INFOEX dynamicLabelInfo, ref bool bIsDynamicLabel)
		{
			bool blnRet = false;

			if (modified.Modifier is DotsConst)
			{
				STDYNAMIC_LABEL_INFOEX stdLabelInfoEx = new STDYNAMIC_LABEL_INFOEX();
				InitializeStDynamicLabelInfoEX(ref stdLabelInfoEx);
				// Both arguments are modified.Base, so the base variable is resolved by itself and
				// the modifier text is appended afterwards.
				if (false == GetDynamicLabelInfoEX(modified.Base, modified.Base, ref stdLabelInfoEx, ref bIsDynamicLabel))
				{
					return false;
				}

				dynamicLabelInfo = stdLabelInfoEx;
				// The modifier's user string is appended directly after the base label's name.
				dynamicLabelInfo.szName += VariableToUserString(modified.Modifier, false);
				dynamicLabelInfo.ulDataType = 1;
				dynamicLabelInfo.ucModify = 1;

				blnRet = true;
			}
			else if (modified.Modifier is KsConst)
			{
				if (modified.Base is DefinedLabel)
				{
					// The label lookup uses the whole modified variable, not modified.Base. A null
					// result makes the method return false.
					LabelInfo varLabelInfo = GetLabelInfo(instance);
					if (null != varLabelInfo)
					{
						KsConst kk = modified.Modifier as KsConst;
						// Only the data type, name and ucModify are written in this branch; every
						// other field of dynamicLabelInfo keeps the caller's values.
						if (1 <= kk.Value && kk.Value <= 4)
						{
							dynamicLabelInfo.ulDataType = 2;
						}
						else if (5 <= kk.Value && kk.Value <= 8)
						{
							dynamicLabelInfo.ulDataType = 3;
						}

						string varName = "";
						ulong pouId = ((PouId)(GetHeaderId(m_elementID))).ElementId;
						if(!string.IsNullOrEmpty(m_monitoringInstanceName))
						{
							pouId = ((PouId)(GetHeaderId(m_monitoringBodyId))).ElementId;
						}

						GetNestStringFromVariable(instance, ref varName);

						if (IsFBPouLocalLabel(instance) && !string.IsNullOrEmpty(m_monitoringInstanceName))
						{
						string strInstanceName= "";
						GetNestStringFromVariable(UserStringToVariable(m_monitoringInstanceName), ref strInstanceName);
						varName = (strInstanceName) + "." + varName;
						}

						string ret = m_labelReferenceDataCtrl.SeeAssignedDevice(varName, pouId);
						// An auto-assigned device is wrapped in parentheses. For example, with
						// kk.Value 4, device "M0" yields "K4M0", while an auto-assigned device
						// yields "K4(" + device + ")".
						if (ret.Contains(AutoAssingedChar))
						{
							dynamicLabelInfo.szName = "K" + kk.Value + "(" + ret + ")";
						}
						else
						{
							dynamicLabelInfo.szName = "K" + kk.Value + ret;
						}

						dynamicLabelInfo.ucModify = 2;

						blnRet = true;
					}
				}
				else if (modified.Base is InstanceMember)
				{
					// Unlike the DefinedLabel branch, this branch first fills the whole record
					// from the instance member's base, then overwrites the data type, name and
					// ucModify below.
					STDYNAMIC_LABEL_INFOEX stdLabelInfoEx = new STDYNAMIC_LABEL_INFOEX();
					InitializeStDynamicLabelInfoEX(ref stdLabelInfoEx);

					if (GetDynamicLabelInfoEX(modified.Base, modified.Base, ref stdLabelInfoEx, ref bIsDynamicLabel))
					{
						dynamicLabelInfo = stdLabelInfoEx;
					}
					else
					{
						return false;
					}

					LabelInfo varLabelInfo = GetLabelInfo(instance);
					if (null != varLabelInfo)
					{
						KsConst kk = modified.Modifier as KsConst;
						// The same value ranges as the DefinedLabel branch: K1–K4 map to 2 and
						// K5–K8 map to 3.
						if (1 <= kk.Value && kk.Value <= 4)
						{
							dynamicLabelInfo.ulDataType = 2;
						}
						else if (5 <= kk.Value && kk.Value <= 8)
						{
							dynamicLabelInfo.ulDataType = 3;
						}

						string varName = "";
						GetNestStringFromVariable(instance, ref varName);
						ulong pouId = ((PouId)(GetHeaderId(m_elementID))).ElementId;

						if(!string.IsNullOrEmpty(m_monitoringInstanceName))
						{
							pouId = ((PouId)(GetHeaderId(m_monitoringBodyId))).ElementId;
						}

						if (IsFBPouLocalLabel(instance) && !string.IsNullOrEmpty(m_monitoringInstanceName))
						{
						string strInstanceName= "";
						GetNestStringFromVariable(UserStringToVariable(m_monitoringInstanceName), ref strInstanceName);
						varName = (strInstanceName) + "." + varName;
						}

						string ret = m_labelReferenceDataCtrl.SeeAssignedDevice(varName, pouId);
						if (ret.Contains(AutoAssingedChar))
						{
							dynamicLabelInfo.szName = "K" + kk.Value + "(" + ret + ")";
						}
						else
						{
							dynamicLabelInfo.szName = "K" + kk.Value + ret;
						}

						dynamicLabelInfo.ucModify = 2;

						blnRet = true;
					}
				}
			}

			return blnRet;
		}

		#endregion GetModifiendLabelInfoForDynamicLabel

		#region VariableTypeToEasysocketDefLabelType
		/// <summary>
		/// Unlisted types, including UserStruct and any other structured type, map to 0. Timer and
		/// counter types share the 16-bit code 2, and their long forms and TIME share code 3.
		/// </summary>
		private uint VariableTypeToEasysocketDefLabelType(VariableType type)
		{
			uint rtn = 0;

			switch (type)
			{
				case VariableType.BOOL:
					rtn = 1;
					break;

				case VariableType.INT:
				case VariableType.TIMER:
				case VariableType.COUNTER:
				case VariableType.RETENTIVETIMER:
					rtn = 2;
					break;

				case VariableType.DINT:
				case VariableType.TIME:
				case VariableType.LONGTIMER:
				case VariableType.LONGCOUNTER:
					rtn = 3;
					break;

				case VariableType.REAL:
					rtn = 4;
					break;

				case VariableType.LREAL:
					rtn = 5;
					break;

				case VariableType.BYTE:
					rtn = 6;
					break;

				case VariableType.SINT:
					rtn = 7;
					break;

				case VariableType.USINT:
					rtn = 8;
					break;

				case VariableType.STRING:
					rtn = 9;
					break;

				case VariableType.UINT:
					rtn = 10;
					break;

				default:
					rtn = 0;
					break;
			}
			return rtn;
		}
		#endregion VariableTypeToEasysocketDefLabelType

		#region InitializeStDynamicLabelInfoEX

		/// <summary>
		/// Callers run this on every new record before filling it, so the nest list and the three
		/// element names are never null. Other fields keep their struct defaults.
		/// </summary>
		private void InitializeStDynamicLabelInfoEX(ref STDYNAMIC_LABEL_INFOEX dynamicLabelInfo)
		{
			dynamicLabelInfo.stNestElement = new List<STDEVICESTRUCTURE_INFO>();
			dynamicLabelInfo.stLabelElement1 = new STDEVICEELEMENT_INFO();
			dynamicLabelInfo.stLabelElement1.szName = "";
			dynamicLabelInfo.stLabelElement2 = new STDEVICEELEMENT_INFO();
			dynamicLabelInfo.stLabelElement2.szName = "";
			dynamicLabelInfo.stLabelElement3 = new STDEVICEELEMENT_INFO();
			dynamicLabelInfo.stLabelElement3.szName = "";
			dynamicLabelInfo.ucModify = 0;
		}

		#endregion InitializeStDynamicLabelInfoEX

		#region GetNestStringFromVariable

		/// <summary>
		/// Builds a dotted path by prepending each member while walking outward to the innermost
		/// block. For example, member "x" of block "fb1" traces "" → ".x" → "fb1.x". Array indexes
		/// and modifiers are skipped because only their base is visited. The return value comes
		/// from the leaf case, which always returns true.
		/// </summary>
		private bool GetNestStringFromVariable(Variable var, ref string szRet)
		{
			bool blnRet = false;

			if (var is ArrayMember)
			{
				ArrayMember arrayMember = var as ArrayMember;
				blnRet = GetNestStringFromVariable(arrayMember.Array, ref szRet);
			}
			else if (var is InstanceMember)
			{
				InstanceMember instanceMember = var as InstanceMember;
				szRet = "." + VariableToUserString(instanceMember.Member, false) + szRet;
				blnRet = GetNestStringFromVariable(instanceMember.Block, ref szRet);
			}
			else if (var is ModifiedVariable)
			{
				ModifiedVariable modifiedVariable = var as ModifiedVariable;
				blnRet = GetNestStringFromVariable(modifiedVariable.Base, ref szRet);
			}
			else
			{
				szRet = VariableToUserString(var, false) + szRet;
				blnRet = true;
			}


			return blnRet;
		}

		#endregion GetNestStringFromVariable

		#region GetShiftedStDynamicLabelInfoEX

		/// <summary>
		/// Turns the current record into one nest level deeper: its array counts, tops and elements
		/// are saved as an STDEVICESTRUCTURE_INFO, and a fresh record keeps only the name, data
		/// type and the extended nest list.
		/// </summary>
		private void GetShiftedStDynamicLabelInfoEX(ref STDYNAMIC_LABEL_INFOEX dynamicLabelInfo)
		{
			STDYNAMIC_LABEL_INFOEX stdLabelInfoEx = new STDYNAMIC_LABEL_INFOEX();
			InitializeStDynamicLabelInfoEX(ref stdLabelInfoEx);
			STDEVICESTRUCTURE_INFO stdDevStructureInfo = new STDEVICESTRUCTURE_INFO();
			stdDevStructureInfo.ulArrayCount1 = dynamicLabelInfo.ulArrayCount1;
			stdDevStructureInfo.ulArrayCount2 = dynamicLabelInfo.ulArrayCount2;
			stdDevStructureInfo.ulArrayCount3 = dynamicLabelInfo.ulArrayCount3;
			stdDevStructureInfo.lArrayTop1 = dynamicLabelInfo.lArrayTop1;
			stdDevStructureInfo.lArrayTop2 = dynamicLabelInfo.lArrayTop2;
			stdDevStructureInfo.lArrayTop3 = dynamicLabelInfo.lArrayTop3;
			stdDevStructureInfo.stLabelElement1 = dynamicLabelInfo.stLabelElement1;
			stdDevStructureInfo.stLabelElement2 = dynamicLabelInfo.stLabelElement2;
			stdDevStructureInfo.stLabelElement3 = dynamicLabelInfo.stLabelElement3;
			// This Add mutates the list object that the replacement record then takes over, so the
			// saved level stays in the nest chain.
			dynamicLabelInfo.stNestElement.Add(stdDevStructureInfo);
			// The new record sits one level below the saved one, e.g. lNest 0 becomes 1.
			stdLabelInfoEx.lNest = dynamicLabelInfo.lNest + 1;
			stdLabelInfoEx.stNestElement = dynamicLabelInfo.stNestElement;
			stdLabelInfoEx.szName = dynamicLabelInfo.szName;
			stdLabelInfoEx.ulDataType = dynamicLabelInfo.ulDataType;

			dynamicLabelInfo = stdLabelInfoEx;
		}

		#endregion GetShiftedStDynamicLabelInfoEX

		#region GetShiftedStDynamicLabelInfoEXForString

		/// <summary>
		/// Produces one word-typed record (ulDataType 2) per device name from
		/// GetIncrementedDeviceNames, with value.AddressLength as the count. All records sit one
		/// nest level below the input record.
		/// </summary>
		private List<STDYNAMIC_LABEL_INFOEX> GetShiftedStDynamicLabelInfoEXForString(STDYNAMIC_LABEL_INFOEX dynamicLabelInfo, MonitorValue value, List<uint> ulDataOffset)
		{
			List<STDYNAMIC_LABEL_INFOEX> infos = new List<STDYNAMIC_LABEL_INFOEX>();
			STDEVICESTRUCTURE_INFO stdDevStructureInfo = new STDEVICESTRUCTURE_INFO();
			stdDevStructureInfo.ulArrayCount1 = dynamicLabelInfo.ulArrayCount1;
			stdDevStructureInfo.ulArrayCount2 = dynamicLabelInfo.ulArrayCount2;
			stdDevStructureInfo.ulArrayCount3 = dynamicLabelInfo.ulArrayCount3;
			stdDevStructureInfo.lArrayTop1 = dynamicLabelInfo.lArrayTop1;
			stdDevStructureInfo.lArrayTop2 = dynamicLabelInfo.lArrayTop2;
			stdDevStructureInfo.lArrayTop3 = dynamicLabelInfo.lArrayTop3;
			stdDevStructureInfo.stLabelElement1 = dynamicLabelInfo.stLabelElement1;
			stdDevStructureInfo.stLabelElement2 = dynamicLabelInfo.stLabelElement2;
			stdDevStructureInfo.stLabelElement3 = dynamicLabelInfo.stLabelElement3;

			// Only the last offset in the list is used; an empty list leaves ulDataOffset at its
			// default.
			if (0 < ulDataOffset.Count)
			{
				stdDevStructureInfo.ulDataOffset = ulDataOffset[ulDataOffset.Count - 1];
			}

			List<string> devList = GetIncrementedDeviceNames(value.AddressLength, dynamicLabelInfo.szName);
			for (int i = 0; i < devList.Count; i++)
			{
				STDYNAMIC_LABEL_INFOEX dynamicLabel = new STDYNAMIC_LABEL_INFOEX();
				InitializeStDynamicLabelInfoEX(ref dynamicLabel);
				dynamicLabel.szName = devList[i];
				dynamicLabel.ulDataType = 2;
				dynamicLabel.lNest = dynamicLabelInfo.lNest + 1;
				dynamicLabel.stNestElement = new List<STDEVICESTRUCTURE_INFO>(dynamicLabelInfo.stNestElement);
				// Every generated entry gets its own copy of the parent's nest list, so each one
				// holds the parent's elements plus exactly one copy of the structure element.
				dynamicLabel.stNestElement.Add(stdDevStructureInfo);
				infos.Add(dynamicLabel);
			}

			return infos;
		}

		#endregion GetShiftedStDynamicLabelInfoEX

		#region GetUcModifyFromVariable

		/// <summary>
		/// Returns 1 for a DotsConst modifier and 2 for a KsConst modifier. It returns 0 when the
		/// variable's text already names a device, when the variable is unmodified, or when any
		/// other modifier is present.
		/// </summary>
		internal byte GetUcModifyFromVariable(Variable var)
		{
			byte rtn = 0;

			if (false == IsDevice(VariableToUserString(var, false)))
			{
				if (var is ModifiedVariable)
				{
					ModifiedVariable mv = var as ModifiedVariable;
					if (mv.Modifier is DotsConst)
					{
						rtn = 1;
					}
					else if (mv.Modifier is KsConst)
					{
						rtn = 2;
					}
				}
			}
			return rtn;
		}

		#endregion GetUcModifyFromVariable

		#region IsDeviceWatchMonitorValueTimeOrCounter
		/// <summary>
		/// Always returns true; the result is carried in TCSCFlag. Types outside the timer, counter
		/// and TIME family clear the flag. Auto-assigned devices also leave it false.
		/// </summary>
		private bool TimerCounterSC(MonitorValue monitorValue)
		{
			bool bIsSCFlag = false;
			VariableType type = monitorValue.VisualVariableType;
			if (VariableType.TIMER != type && VariableType.COUNTER != type && VariableType.RETENTIVETIMER != type && VariableType.TIME != type
				 && VariableType.LONGTIMER != type && VariableType.LONGCOUNTER != type)
			{
				monitorValue.TCSCFlag = false;
				return true;
			}

			if (!(monitorValue.AssignedDevice.Contains(AutoAssingedChar)))
			{
				// The flag is set as soon as the assigned device contains either string of any
				// pair in m_TimerSymbolConvertDictionary.
				foreach (var symbol in m_TimerSymbolConvertDictionary.Values)
				{
					bIsSCFlag = monitorValue.AssignedDevice.Contains(symbol.Item1);
					if (bIsSCFlag)
					{
						break;
					}
					bIsSCFlag = monitorValue.AssignedDevice.Contains(symbol.Item2);
					if (bIsSCFlag)
					{
						break;
					}
				}
			}
			monitorValue.TCSCFlag = bIsSCFlag;
			
			return true;
		}
		#endregion IsDeviceWatchMonitorValueTimeOrCounter

		#region SetMonitorValueForBit

		/// <summary>
		/// Index i of bitValues belongs to bitDeviceList[i], so the device list must be at least as
		/// long as the value array. Every entry with a matching AssignedDevice receives the value,
		/// including duplicates.
		/// </summary>
		private void SetMonitorValueForBit(List<MonitorValue> list, List<string> bitDeviceList, ushort[] bitValues)
		{
			var bitDataList = from bitData in bitValues.Select((data, idx) => new { data, idx }) select bitData;
			foreach (var bit in bitDataList)
			{
				foreach (var e in list.Where(e => bitDeviceList[bit.idx] == e.AssignedDevice))
				{
					e.DeviceData = new BitDeviceValue(bitValues[bit.idx]);
				}
			}
		}

		#endregion SetMonitorValueForBit

		#region SetMonitorValueForWord

		private void SetMonitorValueForWord(List<MonitorValue> list, List<string> wordDeviceList, ushort[] wordValues)
		{
			// Without string entries, each word is matched by name the same way as bits. The else
			// path builds a name-to-value map so string entries can gather several consecutive
			// words.
			if (!m_bExistString)
			{
				var wordDataList = from wordData in wordValues.Select((data, idx) => new { data, idx }) select wordData;
				foreach (var word in wordDataList)
				{
					foreach (var e in list.Where(e => wordDeviceList[word.idx] == e.AssignedDevice))
					{
						e.DeviceData = new WordDeviceValue(wordValues[word.idx]);
					}
				}
			}
			else
			{
				Dictionary<string, ushort> deviceData = new Dictionary<string, ushort>();
				var wordDataList = from wordData in wordDeviceList.Select((data, idx) => new { data, idx }) select wordData;
				foreach (var word in wordDataList)
				{
					// Dictionary.Add throws if wordDeviceList holds the same device name twice.
					deviceData.Add(word.data, wordValues[word.idx]);
				}
				foreach (var devicedata in deviceData)
				{
					// Only non-constant WORD entries are filled on this path.
					foreach (var e in list.Where(e => DeviceDataType.WORD == e.DeviceDataType && devicedata.Key.Equals(e.AssignedDevice) && !e.IsConstLabel))
					{
						if(MonitorValueUtility.IsStringType(e.VisualVariableType))
						{
							// A string entry spans AddressLength words starting at its assigned
							// device. Each incremented name must have been read, or the dictionary
							// lookup throws KeyNotFoundException.
							ushort[] DataWord = new ushort[e.AddressLength];
							List<string> devList = GetIncrementedDeviceNames(e.AddressLength, devicedata.Key);
							for (int i = 0; i < e.AddressLength; i++)
							{
								DataWord[i] = deviceData[devList[i]];
							}
							e.DeviceData = new WordDeviceValue(DataWord);
						}
						else
						{
							e.DeviceData = new WordDeviceValue(devicedata.Value);
						}
					}
				}
			}
		}

		#endregion SetMonitorValueForWord

		#region SetMonitorValueForDWord

		/// <summary>
		/// Same index pairing as the bit and word setters: dwordValues[i] goes to every entry whose
		/// AssignedDevice equals dwordDeviceList[i].
		/// </summary>
		private void SetMonitorValueForDWord(List<MonitorValue> list, List<string> dwordDeviceList, uint[] dwordValues)
		{
			var dwordDataList = from dwordData in dwordValues.Select((data, idx) => new { data, idx }) select dwordData;
			foreach (var dword in dwordDataList)
			{
				foreach (var e in list.Where(e => dwordDeviceList[dword.idx] == e.AssignedDevice))
				{
					e.DeviceData = new DWordDeviceValue(dwordValues[dword.idx]);
				}
			}
		}

		#endregion SetMonitorValueForDWord

		#region SetMonitorValueForQWord

		/// <summary>
		/// Same pairing again: qwordValues[i] goes to every entry whose AssignedDevice equals
		/// qwordDeviceList[i], and the device list must cover every value index.
		/// </summary>
		private void SetMonitorValueForQWord(List<MonitorValue> list, List<string> qwordDeviceList, ulong[] qwordValues)
		{
			var qwordDataList = from qwordData in qwordValues.Select((data, idx) => new { data, idx }) select qwordData;
			foreach (var qword in qwordDataList)
			{
				foreach (var e in list.Where(e => qwordDeviceList[qword.idx] == e.AssignedDevice))
				{
					e.DeviceData = new QWordDeviceValue(qwordValues[qword.idx]);
				}
			}
		}

		#endregion SetMonitorValueForQWord
	}
}
