/*
 * Builds the lists of dynamically monitored label entries for a ladder editor view, and resolves
 * function block instance nesting so that members of nested FB instances can be monitored.
 * GetMonitorFBInfoForDynamicLabel splits the monitored instance path on dots and turns each
 * segment into a Variable, cached per header id and string by ConverterUserStringToVariable. It
 * then moves from header to header through GetFBheaderIdByFBVariable and caches the resulting nest
 * list in m_MonitorFBInstanceInfo. SelectMonitorDynamicLabelDevice filters the monitor cells and
 * passes them to per-size builders. The bit and word builders call the FB lookup for each element,
 * prepend its nest entries, fill data offsets from m_labelReferenceDataCtrl, and fall back to
 * plain assigned-device names when no nested info applies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Mileria.GXW3.Controller.PartsSelection.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
	public partial class PlatformAdapter : IDisposable
	{
		/// <summary>
		///         Get FB instance information for dynamic monitoring.
		/// </summary>
		/// <param name="ldBodyId"> </param>
		/// <param name="dynamicFBInfoList"> The dynamic Structure/FB info list for the Header device structure.</param>
		/// <param name="bIsDynamicFb">Monitoring dynamic FB instance - true, else false</param>
		/// <returns></returns>
		public bool GetMonitorFBInfoForDynamicLabel(ulong ldBodyId, ref List<STDEVICESTRUCTURE_INFO> dynamicFBInfoList, ref bool bIsDynamicFb)
		{
			// Stays false unless a branch succeeds. The result is true when there is no instance
			// name, when the cached entry records a successful check, or when every path segment
			// resolved; it is false for a cached failure, a missing project root or any failed
			// segment.
			bool rtnVal = false;
			bool bIsNeedFBInstanceInfo = false;
			string fbSource;
			string fbInstance;

			// Source and instance name together form the cache key; the instance name is a
			// dot-separated path of nested FB instances.
			GetMonitoringInstanceName(ldBodyId, out fbSource, out fbInstance);

			// With no instance path there is nothing to resolve, so the caller's list and flag are
			// left untouched and the call still reports success.
			if (string.IsNullOrEmpty(fbInstance))
			{
				rtnVal = true;
			}
			else if (m_MonitorFBInstanceInfo.ContainsKey(fbSource + fbInstance))
			{
				//it maybe a standard FB or not contains FB instance.
				if (m_MonitorFBInstanceInfo[fbSource + fbInstance].bDynamicFbcheck)
				{
					// Hands back the cached list object itself rather than a copy, replacing the
					// caller's empty list.
					dynamicFBInfoList = m_MonitorFBInstanceInfo[fbSource + fbInstance].stNestElement;
					bIsDynamicFb = m_MonitorFBInstanceInfo[fbSource + fbInstance].bIsDynamicFb;
					rtnVal = true;
				}
			}
			else
			{
				// The cache is emptied on every miss and at most one entry is added afterwards, so
				// it holds the result for a single source and instance key at a time.
				m_MonitorFBInstanceInfo.Clear();
				// Without a project root nothing is cached and the method returns false.
				var root = new EntityProvider().FindRoot("Project");
				if(root != null)
				{
					var curCategoryId = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.PrgPou;
					var curCategory = root.FindDescendants(curCategoryId);
					IElement myself = null;
					// The source name is matched case-insensitively against program POU names,
					// using the current culture for both sides.
					fbSource = fbSource.ToLower(GXW3CultureInfo.CurrentCulture);
					foreach (var it in curCategory)
					{
						if (fbSource == it.Name.ToLower(GXW3CultureInfo.CurrentCulture))
						{
							myself = it;
							break;
						}
					}
					// Starts from the header of the edited element and switches to the header of
					// the matched POU's body when that body exists; the first path segment is
					// resolved against this header.
					var headerId = GetHeaderId(m_elementID);

					if (myself != null)
					{
						var bodyElement = myself.FindFirstChild(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Body);
						if (bodyElement != null)
						{
							headerId = GetHeaderId(bodyElement.Id);
						}
					}
					// Each segment is resolved against the header of the FB reached by the
					// previous segment; for example, "Fb1.Inner" resolves "Fb1" in the program,
					// then "Inner" inside Fb1's definition.
					List<string> fbInstanceStringList = GetFBInstanceStringList(fbInstance);
					for (int i = 0; i < fbInstanceStringList.Count; i++)
					{
						// headerId changes on every iteration, so the same text can resolve
						// differently at each nesting level.
						Variable fbVariable = ConverterUserStringToVariable(fbInstanceStringList[i], headerId);
						STDEVICESTRUCTURE_INFO fbElement = new STDEVICESTRUCTURE_INFO();
						// The three label element slots start with an empty name and data type 0
						// before GetFBInfoForDynamicLabel fills the structure.
						fbElement.stLabelElement1 = new STDEVICEELEMENT_INFO() {
						   szName = string.Empty,
						   ulDataType = 0
						};
						fbElement.stLabelElement2 = new STDEVICEELEMENT_INFO() {
						   szName = string.Empty,
						   ulDataType = 0
						};
						fbElement.stLabelElement3 = new STDEVICEELEMENT_INFO() {
						   szName = string.Empty,
						   ulDataType = 0
						};

						// A failed segment is cached as a negative result, so later calls with the
						// same key return false from the cache-hit branch without resolving again;
						// entries added for earlier segments stay in the caller's list.
						if (!GetFBInfoForDynamicLabel(fbVariable, ref fbElement, ref bIsNeedFBInstanceInfo))
						{
							DYNAMIC_FB_INFO dynamicFbInfo = new DYNAMIC_FB_INFO {bDynamicFbcheck = false};
							m_MonitorFBInstanceInfo.Add(fbSource + fbInstance, dynamicFbInfo);
							rtnVal = false;
							break;
						}
						dynamicFBInfoList.Add(fbElement);
						// Once any segment needs instance info the flag stays true; this method
						// never resets it to false.
						if (bIsNeedFBInstanceInfo)
						{
							bIsDynamicFb = true;
						}
						// The last segment needs no further header, so the loop ends here with
						// success and skips the lookup below.
						if (fbInstanceStringList.Count == (i + 1))
						{
							rtnVal = true;
							break;
						}

						// Advances headerId to the body of the FB definition so the next segment
						// resolves inside it.
						if (!GetFBheaderIdByFBVariable(fbVariable, ref headerId))
						{
							DYNAMIC_FB_INFO dynamicFbInfo = new DYNAMIC_FB_INFO {bDynamicFbcheck = false};
							m_MonitorFBInstanceInfo.Add(fbSource + fbInstance, dynamicFbInfo);
							rtnVal = false;
							break;
						}
					}
					// On success the key maps to the finished nest list and the dynamic flag,
					// which later calls return directly.
					if (rtnVal)
					{
						DYNAMIC_FB_INFO dynamicFbInfo = new DYNAMIC_FB_INFO();
						dynamicFbInfo.bDynamicFbcheck = true;
						dynamicFbInfo.bIsDynamicFb = bIsDynamicFb;
						dynamicFbInfo.stNestElement = dynamicFBInfoList;
						m_MonitorFBInstanceInfo.Add(fbSource + fbInstance, dynamicFbInfo);
					}
				}
			}
			return rtnVal;
		}

		/// <summary>
		/// Check header id of FB from FB variable.
		/// </summary>
		/// <param name="fbVariable"></param>
		/// <param name="headerId"></param>
		/// <returns></returns>
		private bool GetFBheaderIdByFBVariable(Variable fbVariable, ref Id headerId)
		{
			// Resolves the FB variable's label through the reference data, takes the first related
			// label as the FB definition, and points headerId at its parent's Body element;
			// headerId is only changed when every step succeeds.
			bool createFBInstance = false;
			LabelInfo labelInfo = null;
			// For an array element, the label belongs to the array itself and not to the indexed
			// member.
			if (fbVariable is Mileria.GXW3.Domain.Managed.Lang.ArrayMember)
			{
				ArrayMember arrayMember = fbVariable as ArrayMember;
				labelInfo = GetLabelInfo(arrayMember.Array);
			}
			else
			{
				labelInfo = GetLabelInfo(fbVariable);
			}
			if (labelInfo != null)
			{
				Mileria.GXW3.Entity.Managed.Framework.IElement entitySymbol = null;
				IRowData labelData = null;
				m_labelReferenceDataCtrl.SeeLabelInfoByLabelName((labelInfo.DomainInfo.DomainId as PouId).ElementId, labelInfo.Name, ref labelData, Project);
				if (labelData != null)
				{
					List<IRelationData> relationData = new List<IRelationData>();
					labelData.GetRelatedLabelData(relationData);
					// Only the first relation is used, and a related id of 0 counts as no
					// relation.
					if (0 < relationData.Count && relationData[0].RelatedLabelID != 0)
					{
						entitySymbol = new EntityProvider().FindElement(relationData[0].RelatedLabelID);
						if (entitySymbol != null)
						{
							// The Body is looked up among the siblings of the related element, via
							// its parent.
							Mileria.GXW3.Entity.Managed.Framework.IElement bodyElement = entitySymbol.Parent.FindFirstChild(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Body);
							if (bodyElement != null)
							{
								headerId = GetHeaderId(bodyElement.Id);
								createFBInstance = true;
							}
						}
					}
				}
			}
			return createFBInstance;
		}

		/// <summary>
		/// Convert user string to Variable.
		/// </summary>
		/// <param name="value"></param>
		/// <param name="headerId"></param>
		/// <returns></returns>
		public Variable ConverterUserStringToVariable(string value, Domain.Managed.Lang.Id headerId)
		{
			// Results are cached per header id and source text, because the same text can name
			// different variables in different POUs.
			Variable rtnval = null;

			// Check dictionary for known converted string
			Tuple<Id, string> headerIdAndVariableString = System.Tuple.Create(headerId, value);

			// Check if result has already been saved and skip computation if so
			if (m_MonitorDynamicFBVarible.ContainsKey(headerIdAndVariableString))
			{
				// A clone is returned so that a caller who changes the result cannot alter the
				// cached instance.
				return m_MonitorDynamicFBVarible[headerIdAndVariableString].Clone() as Variable;
			}

			// Convert user string to variable
			Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory factory = new EntityAdapterFactory();
			// The translator resolves label names against the label database of the given header
			// under RootName.
			UserStringToVariableTranslator translator = new UserStringToVariableTranslator(new EntityLabelDatabase(headerId, factory, RootName));

			// Translate can return null; that result is returned without being cached.
			rtnval = translator.Translate(value);

			//  Save result to dictionary to read next time
			if (rtnval != null && !HasUndefinedVariable(rtnval))
			{
				// Only fully defined results are cached, so a translation that still contains
				// undefined variables is tried again on the next call; a clone is stored so the
				// returned object stays separate from the cache.
				m_MonitorDynamicFBVarible.Add(headerIdAndVariableString, rtnval.Clone() as Variable);
			}
			return rtnval;
		}

		/// <summary>
		/// Get instance nest string from FB instance name.
		/// </summary>
		/// <param name="fbInstanceName"></param>
		/// <returns></returns>
		private List<string> GetFBInstanceStringList(string fbInstanceName)
		{
			// Splits on every dot with no trimming and keeps empty segments; for example, "a..b"
			// gives "a", "", "b".
			var rtnList = new List<string>();

			string[] stringList = fbInstanceName.Split('.');
			for (int i = 0; i < stringList.Length; i++)
			{
				rtnList.Add(stringList[i]);
			}
			return rtnList;
		}

		/// <summary>
		/// Get indirect FB  variable list.
		/// </summary>
		/// <param name="fbVariableList"></param>
		/// <param name="fbVariable"></param>
		private void GetFbVariableList(ref List<Variable> fbVariableList, Variable fbVariable)
		{
			// Recursively walks an instance-member chain, adding each member before recursing into
			// its block. It ends with the base variable that is not a member, so the list runs
			// from the outermost member back to the root.
			if (fbVariable is Mileria.GXW3.Domain.Managed.Lang.InstanceMember)
			{
				Mileria.GXW3.Domain.Managed.Lang.InstanceMember instanceMember = fbVariable as Mileria.GXW3.Domain.Managed.Lang.InstanceMember;
				fbVariableList.Add(instanceMember.Member);
				GetFbVariableList(ref fbVariableList, instanceMember.Block);
			}
			else
			{
				fbVariableList.Add(fbVariable);
			}
		}

		/// <summary>
		///         Get monitoring target for Dynamic FB members or local label variables.
		/// </summary>
		/// <param name="list"></param>
		/// <param name="bitLabelList"></param>
		/// <param name="wordLabelList"></param>
		/// <param name="dwordLabelList"></param>
		/// <param name="qwordLabelList"></param>
		private void SelectMonitorDynamicLabelDevice(List<Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.MonitorValue> list, ref List<STDYNAMIC_LABEL_INFOEX> bitLabelList, ref List<STDYNAMIC_LABEL_INFOEX> wordLabelList, ref List<STDYNAMIC_LABEL_INFOEX> dwordLabelList, ref List<STDYNAMIC_LABEL_INFOEX> qwordLabelList)
		{
			// A cell qualifies when it is neither a constant device nor a constant label, has an
			// assigned device, and is either monitorable or auto-assigned; TimerCounterSC then
			// makes the final decision. Distinct drops duplicate cells.
			IEnumerable<Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.MonitorValue> registTragets = list.Where(e => {

				// Only target device variables for monitoring
				if (e.IsConstDevice == false && e.IsConstLabel == false && string.IsNullOrEmpty(e.AssignedDevice) == false)
				{
					if (IsMonitorableVariable(e.Variable, e.AssignedDevice, MonitorableFlag.Monitorable) ||
						 e.AssignedDevice.Contains(AutoAssingedChar))
					{
						// Track Timer and counter devices
						return TimerCounterSC(e);
					}
				}

				return false;
			}).Distinct();

			// The query is deferred, so each of the four builders re-runs the filter and Distinct
			// when it enumerates; each builder then keeps only the cells of its own data type.
			GetMonitorBitDynamicLabelDeviceList(registTragets, ref bitLabelList);
			GetMonitorWordDynamicLabelDeviceList(registTragets, ref wordLabelList);
			GetMonitorDwordDynamicLabelDeviceList(registTragets, ref dwordLabelList);
			GetMonitorQwordDynamicLabelDeviceList(registTragets, ref qwordLabelList);
		}

		private void GetMonitorBitDynamicLabelDeviceList(IEnumerable<Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.MonitorValue> registTragets, ref List<STDYNAMIC_LABEL_INFOEX> bitLabelList)
		{
			// Only BIT cells are handled here. The FB instance lookup below is repeated for each
			// element.
			foreach (Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.MonitorValue element in registTragets.Where(e => Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility.DeviceDataType.BIT == e.DeviceDataType))
			{
				bool nestVarCheck = false;
				bool bIsNeedFBInstanceInfo = false;
				// Dynamic FB instance info
				List<STDEVICESTRUCTURE_INFO> dynamicFBInfoList = new List<STDEVICESTRUCTURE_INFO>();

				// Get dynamic FB instance details from instance name
				bool bIsFBInstanceMonitoring = GetMonitorFBInfoForDynamicLabel(m_elementID, ref dynamicFBInfoList, ref bIsNeedFBInstanceInfo);
				// Built again for each element from the plain entries already in the list (no
				// array count, no nest), so a plain device name is added only once, even across
				// elements of this loop.
				List<string> existAssonedDeviceList = new List<string>();
				// Collect already added label names
				foreach (STDYNAMIC_LABEL_INFOEX element1 in bitLabelList)
				{
					if (element1.ulArrayCount1 == 0 && element1.stNestElement.Count == 0)
					{
						existAssonedDeviceList.Add(element1.szName);
					}
				}

				// There are three outcomes: a full dynamic entry when nesting or instance info is
				// needed, a plain device entry when label info exists but no nesting is needed,
				// and a plain device entry when label info or the FB lookup fails.
				if (bIsFBInstanceMonitoring)
				{
					// Create dynamic bit structure info
					STDYNAMIC_LABEL_INFOEX dyElement = new STDYNAMIC_LABEL_INFOEX();
					InitializeStDynamicLabelInfoEX(ref dyElement);
					// Put together dynamic monitored label info codes
					if (GetDynamicLabelInfoEX(element.Variable, element.Variable, ref dyElement, ref nestVarCheck))
					{
						if (nestVarCheck || bIsNeedFBInstanceInfo)
						{
							// FB info
							if ((0 < dynamicFBInfoList.Count) && IsFBPouLocalLabel(element.Variable) && !string.IsNullOrEmpty(m_monitoringInstanceName))
							{
								// Add any FB instance information here
								dyElement.stNestElement.InsertRange(0, dynamicFBInfoList);
								// lNest counts the entries in stNestElement, so it must grow by
								// the same number as the inserted FB entries.
								dyElement.lNest += dynamicFBInfoList.Count;
							}
							dyElement.ucModify = GetUcModifyFromVariable(element.Variable);
							// Get label from nested variable
							var target = (Variable)element.Variable.Clone();
							// The clone is rewritten to its top array indices, and its text
							// becomes the label path used for the offset lookup.
							Variable targetVariable = GetTopIndicesOfArray(target, dyElement);
							string arrayName = VariableToUserString(targetVariable, false);

							VariableType variableType = GetVariableTypeWithSystemStruct(element.Variable);

							bool bIsTimerCounter = false;
							// Check if the variable type is timer/counter
							if (VariableType.LIMITED_TIMER == variableType || VariableType.LIMITED_LONG_TIMER == variableType || VariableType.LIMITED_COUNTER == variableType || VariableType.LIMITED_LONG_COUNTER == variableType || VariableType.LIMITED_RETENTIVE_TIMER == variableType || VariableType.LIMITED_LONG_RETENTIVE_TIMER == variableType)
							{
								bIsTimerCounter = true;
								GetShiftedStDynamicLabelInfoEX(ref dyElement);
								Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.CircuitElement circuitElement = element.Element;
								int dyElementNest = 0;
								// Finds which argument of the circuit element holds this variable;
								// if none matches, index 0 is used.
								for (int i = 0; i < circuitElement.Args.Count; i++)
								{
									var variableArg = circuitElement.Args[i] as Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.CircuitElementVariableArg;
									if (variableArg != null && variableArg.Variable != null && variableArg.Variable.Equals(element.Variable))
									{
										dyElementNest = i;
										break;
									}
								}
								bool bCTccess = false;
								VariableType reReadType = VariableType.UNKNOWN;
								// Get timer/counter device string
								string arrayName2 = ConvertTimerDevice(element.Element, element.Variable, dyElement.szName, dyElementNest, out bCTccess, out reReadType);
								// Coils replace the converted name with the result of
								// ConvertTimerDeviceSub using the C timer type.
								if (element.Element.IsCoil)
								{
									arrayName2 = ConvertTimerDeviceSub(dyElement.szName, m_TimerType.C, variableType);
								}
								dyElement.szName = arrayName2;
								dyElement.ulDataType = VariableTypeToEasysocketDefLabelType(VariableType.BIT);
							}
							List<uint> monitoringOffset = new List<uint>(1);

							// Offsets are looked up under the edited element's header, or under
							// the monitored body's header when an instance is being monitored.
							Mileria.GXW3.Domain.Managed.Lang.Id headerId = GetHeaderId(m_elementID);

							// In case of FB instance or SFC FB monitoring
							if (!string.IsNullOrEmpty(m_monitoringInstanceName))
							{
								headerId = GetHeaderId(m_monitoringBodyId);
							}
							if (IsFBPouLocalLabel(element.Variable) && !string.IsNullOrEmpty(m_monitoringInstanceName))
							{
								// Prefixes the path with each instance segment's nest string,
								// adding array indices from lArrayTop1 to lArrayTop3 only while
								// the matching counts are non-zero. For example, nest strings
								// "Fb1" and "Arr" with the second entry's ulArrayCount1 set to 3
								// and lArrayTop1 set to 0 give the prefix "Fb1.Arr[0].". When the
								// counts differ, the prefix stays empty.
								string[] instanceList = m_monitoringInstanceName.Split('.');
								string nestValue = "";
								if (instanceList.Length == dynamicFBInfoList.Count)
								{
									for (int i = 0; i < instanceList.Length; i++)
									{
										string nestString = "";
										GetNestStringFromVariable(UserStringToVariable(instanceList[i], VariableType.UNKNOWN), ref nestString);
										if (0 != dynamicFBInfoList[i].ulArrayCount1)
										{
											nestString = nestString + "[" + dynamicFBInfoList[i].lArrayTop1.ToString() + "]";
											if (0 != dynamicFBInfoList[i].ulArrayCount2)
											{
												nestString = nestString + "[" + dynamicFBInfoList[i].lArrayTop2.ToString() + "]";
												if (0 != dynamicFBInfoList[i].ulArrayCount3)
												{
													nestString = nestString + "[" + dynamicFBInfoList[i].lArrayTop3.ToString() + "]";
												}
											}
										}
										nestValue += nestString + ".";
									}
								}
								arrayName = nestValue + arrayName;
							}

							// Offsets are paired with nest elements by index, and the loop stops
							// at the shorter of the two lists; if the lookup fails, the offsets
							// keep their initialized values.
							if (m_labelReferenceDataCtrl.GetInstanceDataOffset(((PouId)headerId).ElementId, arrayName, out monitoringOffset))
							{
								List<STDEVICESTRUCTURE_INFO> stStructureEelemnet = dyElement.stNestElement;
								for (int j = 0; j < monitoringOffset.Count && j < stStructureEelemnet.Count; j++)
								{
									uint offset = monitoringOffset[j];

									// Correction to standard index according to timer/counter variable
									if (bIsTimerCounter)
									{
										// Timer and counter offsets are scaled: auto-assigned
										// names by 16, long timers by 64, and the other four
										// variants by 2. For example, offset 3 on a long timer
										// becomes 192.
										if (-1 != dyElement.szName.IndexOf(AutoAssingedChar))
										{
											offset *= 16;
										}
										else if (VariableType.LIMITED_LONG_TIMER == variableType || VariableType.LIMITED_LONG_RETENTIVE_TIMER == variableType)
										{
											offset *= 64;
										}
										else if (VariableType.LIMITED_TIMER == variableType || VariableType.LIMITED_COUNTER == variableType || VariableType.LIMITED_LONG_COUNTER == variableType || VariableType.LIMITED_RETENTIVE_TIMER == variableType)
										{
											offset *= 2;
										}
									}

									// The element is read, updated and stored back so that the
									// change lands in the list even when the element type is a
									// value type.
									STDEVICESTRUCTURE_INFO element2 = stStructureEelemnet[j];
									element2.ulDataOffset = offset;
									stStructureEelemnet[j] = element2;
								}
							}
							// Marks the cell as dynamically monitored so that later monitoring
							// code can tell it apart from plain device entries.
							bitLabelList.Add(dyElement);

							// Set bit type dynamic label flag
							element.IsDynamicMonitor = true;
						}
						else
						{
							// When no nesting is needed, the cell is monitored by its assigned
							// device name, unless that name is already present as a plain entry.
							if (!existAssonedDeviceList.Contains(element.AssignedDevice))
							{
								dyElement = new STDYNAMIC_LABEL_INFOEX();
								InitializeStDynamicLabelInfoEX(ref dyElement);
								dyElement.szName = element.AssignedDevice;
								bitLabelList.Add(dyElement);
							}
						}
					}
					else
					{
						if (!existAssonedDeviceList.Contains(element.AssignedDevice))
						{
							dyElement = new STDYNAMIC_LABEL_INFOEX();
							InitializeStDynamicLabelInfoEX(ref dyElement);
							dyElement.szName = element.AssignedDevice;
							bitLabelList.Add(dyElement);
						}
					}
				}
				else
				{
					// The FB instance path could not be resolved, so the plain assigned device
					// name is used.
					if (!existAssonedDeviceList.Contains(element.AssignedDevice))
					{
						STDYNAMIC_LABEL_INFOEX dyElement = new STDYNAMIC_LABEL_INFOEX();
						InitializeStDynamicLabelInfoEX(ref dyElement);
						dyElement.szName = element.AssignedDevice;
						bitLabelList.Add(dyElement);
					}
				}
			}
		}

		private void GetMonitorWordDynamicLabelDeviceList(IEnumerable<Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.MonitorValue> registTragets, ref List<STDYNAMIC_LABEL_INFOEX> wordLabelList)
		{
			// Both string flags are reset once per build; m_bDynamicString is set again whenever a
			// multi-word (string) entry is added below.
			m_bExistString = false;
			// Dynamically monitored string flag
			m_bDynamicString = false;
			// Only WORD cells are handled here; the flow mirrors the bit builder, with string
			// expansion in place of timer offset scaling.
			foreach (Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.MonitorValue element in registTragets.Where(e => Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility.DeviceDataType.WORD == e.DeviceDataType))
			{
				bool nestVarCheck = false;
				bool bIsNeedFBInstanceInfo = false;
				// Dynamic FB instance info
				List<STDEVICESTRUCTURE_INFO> dynamicFBInfoList = new List<STDEVICESTRUCTURE_INFO>();

				// Get dynamic FB instance details from instance name
				bool bIsFBInstanceMonitoring = GetMonitorFBInfoForDynamicLabel(m_elementID, ref dynamicFBInfoList, ref bIsNeedFBInstanceInfo);
				List<string> existAssonedDeviceList = new List<string>();
				// Collect already added label names
				foreach (STDYNAMIC_LABEL_INFOEX element1 in wordLabelList)
				{
					if (element1.ulArrayCount1 == 0 && element1.stNestElement.Count == 0)
					{
						existAssonedDeviceList.Add(element1.szName);
					}
				}

				if (bIsFBInstanceMonitoring)
				{
					// Create dynamic WORD structure info
					STDYNAMIC_LABEL_INFOEX dyElement = new STDYNAMIC_LABEL_INFOEX();
					InitializeStDynamicLabelInfoEX(ref dyElement);
					// Put together dynamic monitored label info codes
					if (GetDynamicLabelInfoEX(element.Variable, element.Variable, ref dyElement, ref nestVarCheck))
					{
						if (nestVarCheck || bIsNeedFBInstanceInfo)
						{
							// FB info
							if ((0 < dynamicFBInfoList.Count) && IsFBPouLocalLabel(element.Variable) && !string.IsNullOrEmpty(m_monitoringInstanceName))
							{
								// Add any FB instance information here
								dyElement.stNestElement.InsertRange(0, dynamicFBInfoList);
								dyElement.lNest += dynamicFBInfoList.Count;
							}
							dyElement.ucModify = GetUcModifyFromVariable(element.Variable);
							// Value offset of monitoring target
							List<uint> monitoringOffset = new List<uint>(1);

							Mileria.GXW3.Domain.Managed.Lang.Id headerId = GetHeaderId(m_elementID);

							// Get label from nested variable
							var target = (Variable)element.Variable.Clone();
							Variable targetVariable = GetTopIndicesOfArray(target, dyElement);
							string arrayName = VariableToUserString(targetVariable, false);
							VariableType variableType = GetVariableTypeWithSystemStruct(element.Variable);

							// Only the plain, counter and retentive timer variants are converted
							// here, and their data type is forced to WORD; the long variants are
							// not.
							if (VariableType.LIMITED_TIMER == variableType || VariableType.LIMITED_COUNTER == variableType || VariableType.LIMITED_RETENTIVE_TIMER == variableType)
							{
								GetShiftedStDynamicLabelInfoEX(ref dyElement);
								dyElement.ulDataType = VariableTypeToEasysocketDefLabelType(VariableType.WORD);
							}
							// In case of FB instance or SFC FB monitoring
							if (!string.IsNullOrEmpty(m_monitoringInstanceName))
							{
								headerId = GetHeaderId(m_monitoringBodyId);
							}
							if (IsFBPouLocalLabel(element.Variable) && !string.IsNullOrEmpty(m_monitoringInstanceName))
							{
								string[] instanceList = m_monitoringInstanceName.Split('.');
								string nestValue = "";
								if (instanceList.Length == dynamicFBInfoList.Count)
								{
									for (int i = 0; i < instanceList.Length; i++)
									{
										string nestString = "";
										GetNestStringFromVariable(UserStringToVariable(instanceList[i], VariableType.UNKNOWN), ref nestString);
										if (0 != dynamicFBInfoList[i].ulArrayCount1)
										{
											nestString = nestString + "[" + dynamicFBInfoList[i].lArrayTop1.ToString() + "]";
											if (0 != dynamicFBInfoList[i].ulArrayCount2)
											{
												nestString = nestString + "[" + dynamicFBInfoList[i].lArrayTop2.ToString() + "]";
												if (0 != dynamicFBInfoList[i].ulArrayCount3)
												{
													nestString = nestString + "[" + dynamicFBInfoList[i].lArrayTop3.ToString() + "]";
												}
											}
										}
										nestValue += nestString + ".";
									}
								}
								arrayName = nestValue + arrayName;
							}

							if (m_labelReferenceDataCtrl.GetInstanceDataOffset(((PouId)headerId).ElementId, arrayName, out monitoringOffset))
							{
								List<STDEVICESTRUCTURE_INFO> stStructureEelemnet = dyElement.stNestElement;
								// Word offsets are copied unscaled.
								for (int j = 0; j < monitoringOffset.Count && j < stStructureEelemnet.Count; j++)
								{
									uint offset = monitoringOffset[j];
									STDEVICESTRUCTURE_INFO element2 = stStructureEelemnet[j];
									element2.ulDataOffset = offset;
									stStructureEelemnet[j] = element2;
								}
							}
							// A cell spanning more than one word is split into several entries by
							// GetShiftedStDynamicLabelInfoEXForString using the resolved offsets.
							if (1 < element.AddressLength)
							{
								//  It is checked that it is a string register character.

								List<STDYNAMIC_LABEL_INFOEX> dyElementList = new List<STDYNAMIC_LABEL_INFOEX>();
								dyElementList = GetShiftedStDynamicLabelInfoEXForString(dyElement, element, monitoringOffset);
								wordLabelList.AddRange(dyElementList);

								m_bDynamicString = true;
							}
							else
							{
								wordLabelList.Add(dyElement);
							}

							// Set word type dynamic label flag
							element.IsDynamicMonitor = true;
						}
						else
						{
							// GetIncrementedDeviceNames yields the consecutive device names
							// covered by AddressLength, and each one is added unless it already
							// exists as a plain entry.
							if (1 < element.AddressLength)
							{
								// Check that it is a string device carried.
								List<string> assonedDeviceList = GetIncrementedDeviceNames(element.AddressLength, element.AssignedDevice);
								for (int i = 0; i < assonedDeviceList.Count; i++)
								{
									if (!existAssonedDeviceList.Contains(assonedDeviceList[i]))
									{
										dyElement = new STDYNAMIC_LABEL_INFOEX();
										InitializeStDynamicLabelInfoEX(ref dyElement);
										dyElement.szName = assonedDeviceList[i];
										wordLabelList.Add(dyElement);
									}
								}

								// Set string flag.
								m_bDynamicString = true;
							}
							else
							{
								if (!existAssonedDeviceList.Contains(element.AssignedDevice))
								{
									dyElement = new STDYNAMIC_LABEL_INFOEX();
									InitializeStDynamicLabelInfoEX(ref dyElement);
									dyElement.szName = element.AssignedDevice;
									wordLabelList.Add(dyElement);
								}
							}
						}
					}
					else
					{
						if (1 < element.AddressLength)
						{
							// Check that it is a string device carried.
							List<string> assonedDeviceList = GetIncrementedDeviceNames(element.AddressLength, element.AssignedDevice);
							for (int i = 0; i < assonedDeviceList.Count; i++)
							{
								if (!existAssonedDeviceList.Contains(assonedDeviceList[i]))
								{
									dyElement = new STDYNAMIC_LABEL_INFOEX();
									InitializeStDynamicLabelInfoEX(ref dyElement);
									dyElement.szName = assonedDeviceList[i];
									wordLabelList.Add(dyElement);
								}
							}

							// Set string flag.
							m_bDynamicString = true;
						}
						else
						{
							if (!existAssonedDeviceList.Contains(element.AssignedDevice))
							{
								dyElement = new STDYNAMIC_LABEL_INFOEX();
								InitializeStDynamicLabelInfoEX(ref dyElement);
								dyElement.szName = element.AssignedDevice;
								wordLabelList.Add(dyElement);
							}
						}
					}
				}
				else
				{
					// One initialized element is reused, with its name changed before each Add.
					STDYNAMIC_LABEL_INFOEX dyElement = new STDYNAMIC_LABEL_INFOEX();
					InitializeStDynamicLabelInfoEX(ref dyElement);
					if (1 < element.AddressLength)
					{
						// Check that it is a string device carried.
						List<string> assonedDeviceList = GetIncrementedDeviceNames(element.AddressLength, element.AssignedDevice);
						for (int i = 0; i < assonedDeviceList.Count; i++)
						{
							if (!existAssonedDeviceList.Contains(assonedDeviceList[i]))
							{
								dyElement.szName = assonedDeviceList[i];
								wordLabelList.Add(dyElement);
							}
						}

						// Set string flag.
						m_bDynamicString = true;
					}
					else
					{
						if (!existAssonedDeviceList.Contains(element.AssignedDevice))
						{
							dyElement.szName = element.AssignedDevice;
							wordLabelList.Add(dyElement);
						}
					}
				}
			}
		}
	}
}
