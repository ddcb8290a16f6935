/*
 * Checks whether a unit may be placed in a given slot of a base unit in the configuration diagram,
 * and refreshes network port validation when a shape is auto-connected to the main line. The
 * logical check covers CPU positions, the CPU count, order against general and CPU units, and
 * reserved slots. The physical check covers slot type, power compatibility and free room for units
 * that span several slots. Both checks clear errData.ErrorCode to 0 and then write the first
 * failing code plus a formatted message through GetErrorMessenger. Allocation counts and
 * auto-connect go through the shared diagram model held in m_ModelQnX and Model.
 */
using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.QnXData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>
    /// <para>接続チェッククラスです。</para>
    /// </summary>
    public partial class QnXCheckConnection : IBaseCheckConnection
    {
        #region ==================== メソッド ====================

        #region ---------- 論理的な実装対象エラー -----------

        /// <summary>
        /// <para>接続物論理チェック処理を行います。</para>
        /// </summary>
        /// <param name="nodeBaseUnit">ベースユニット図形</param>
        /// <param name="iSlotIndex">スロット番号</param>
        /// <param name="bizUnit">発注ユニット情報</param>
		/// <param name="errData">エラー情報</param>
		/// <param name="nodeInputUnit">入力図形</param>
		/// <param name="baseControlTyep">基本情報制御区分</param>
		protected void CheckLogicalAllocation(QnXBaseUnitBitmap nodeBaseUnit, int iSlotIndex, QnXPartsUnit bizUnit, AllocateErrorData errData, QnXBitmap nodeInputUnit, BaseControlTyep baseControlTyep)
        {
			// Only nodeBaseUnit and bizUnit are null-checked. Callers must pass a non-null
			// errData, and a non-null nodeInputUnit for CPU units.
			if (nodeBaseUnit == null || bizUnit == null)
			{
				throw new ArgumentNullException();
			}
			// Clearing the code first means a call that returns without finding a problem reports
			// 0. Power units skip every logical check.
			errData.ErrorCode = 0;
			if (bizUnit.IsPowerUnit())
			{
				return;
			}

			#region 情報の取得
			// BizService must be a QnXPartsBaseUnit; the as-cast gives null otherwise, and the
			// calls below would throw NullReferenceException.
			QnXPartsBaseUnit qnxBaseUnit = nodeBaseUnit.BizService as QnXPartsBaseUnit;
			// A hard cast, so a non-SCUnit object throws InvalidCastException here.
			SCUnit scUnitInput = (SCUnit)bizUnit.PartsAttributes.SCObject;
			SlotInfo slotInfo = qnxBaseUnit.GetSlotInfoByIndex(iSlotIndex);
			List<string> param = new List<string>();
			List<string> named = new List<string>();
			string baseUnitName = qnxBaseUnit.PartsAttributes.UnitTypeName;
			string inputUnitName = bizUnit.PartsAttributes.UnitTypeName;
			// An empty type name falls back to the profile's FormName; with no profile property
			// the name stays empty in the messages.
			if (inputUnitName.Equals(string.Empty))
			{
				SCPropertyProfile pro = bizUnit.PartsAttributes.GetObject().GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
				if (pro != null)
				{
					inputUnitName = pro.FormName;
				}
			}
			// Sets the label used as the first message parameter. Types 0 and 2 map to fixed
			// resource strings. Types 1 and 3 choose between two strings by the profile's
			// CommIFTypeID. Any other type, or an unmatched ID, leaves the label empty.
			uint baseUnitType = (uint)qnxBaseUnit.GetBaseUnitType();
			string baseUnitKind = "";
			switch (baseUnitType)
			{
				case 0:
					baseUnitKind = MSGResources.IDS_UNITKIND_QNX_BASE;
					break;
				case 1:
				case 3:
					ProfileQnXConfigUnitInfo proInfo = qnxBaseUnit.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
					if (proInfo != null)
					{
						if ("R_Series" == proInfo.CommIFTypeID)
						{
							baseUnitKind = MSGResources.IDS_UNITKIND_QNX_EXBASE;
						}
						else if ("Q_Series" == proInfo.CommIFTypeID)
						{
							baseUnitKind = MSGResources.IDS_UNITKIND_Q_EXBASE;
						}
					}
					break;
				case 2:
					baseUnitKind = MSGResources.IDS_UNITKIND_XQ_EXBASE;
					break;
			}
			// The allocated slot number that the range tests below compare against. A negative
			// value fails the CPU range tests and makes non-CPU units skip their order checks.
			int startSlot = qnxBaseUnit.GetAllocatedSlotNumber(iSlotIndex);
			#endregion 情報の取得

			#region 論理的な割付位置
			if (bizUnit.IsCPUUnit())
			{
				// A CPU outside the controller slot is limited to low slot numbers on a type-0
				// base.
				if (SlotType.CONTROLLER_SLOT != slotInfo.SlotType)
				{
					QnXPartsM2GCPUUnit m2gCpu = bizUnit as QnXPartsM2GCPUUnit;
					if (m2gCpu != null)
					{
						// For M2G CPUs the upper bound is SlotOccupation - 2, so an occupation of
						// 3 allows start slots 0 to 1. Any non-zero base type, or the NEW control
						// type, gives error 7 whatever the slot is.
						int max = ((int)scUnitInput.SlotOccupation) - 2;
						if (baseUnitType != 0 || BaseControlTyep.NEW == baseControlTyep
							|| (BaseControlTyep.NEW != baseControlTyep && 0 == baseUnitType && (0 > startSlot || max < startSlot)))
						{
							errData.ErrorCode = 7;
							// Position messages take, in order: base kind, base name, displayed
							// slot number, unit name, and the reason string.
							param.Add(baseUnitKind);
							param.Add(baseUnitName);
							int iInitialPosition = qnxBaseUnit.GetSlotNumberFromIndex(iSlotIndex);
							string strInitialPosition = string.Format("{0}", iInitialPosition);
							param.Add(strInitialPosition);
							param.Add(inputUnitName);
							param.Add(MSGResources.IDS_ERR_QNX_CHECK_CPU_SLOT);
							errData.ErrorMessage = GetErrorMessenger((int)errData.ErrorCode, param);
							return;
						}
					}
					else
					{
						// bIsMainNode is passed by value, so this local stays false. The second
						// condition reads the node's own bIsMainNode field instead.
						bool bIsMainNode = false;
						bool bIsHeadUnit = IsHeadUnit(nodeInputUnit, bIsMainNode);
						// Error 14 covers head units and main nodes that have a link partner. The
						// reason string tells these two cases apart.
						if ((bIsHeadUnit) ||
							(null != nodeInputUnit.nodeLinkNode && nodeInputUnit.bIsMainNode))
						{
							errData.ErrorCode = 14;
							param.Add(baseUnitKind);
							param.Add(baseUnitName);
							int iInitialPosition = qnxBaseUnit.GetSlotNumberFromIndex(iSlotIndex);
							string strInitialPosition = string.Format("{0}", iInitialPosition);
							param.Add(strInitialPosition);
							param.Add(inputUnitName);
							if (bIsHeadUnit)
							{
								param.Add(MSGResources.IDS_ERR_QNX_CHECK_CPU_SLOT);
							}
							else
							{
								param.Add(MSGResources.IDS_ERR_QNX_CHECK_CPU_AND_ZERO_SLOT);
							}
							errData.ErrorMessage = GetErrorMessenger((int)errData.ErrorCode, param);
							return;
						}
						// basePosition is the highest start slot allowed. A multi-slot unit gets 6
						// under NEW and 6 + (occupation - 1) otherwise, so occupation 2 gives 7. A
						// single-slot linked unit gets 0, and any other unit gets 6.
						int basePosition;
						if(1 < scUnitInput.SlotOccupation)
						{
							if (BaseControlTyep.NEW == baseControlTyep)
							{
								basePosition = 6;
							}
							else
							{
								basePosition = 6 + (int)(scUnitInput.SlotOccupation - 1);
							}
						}
						else if (null != nodeInputUnit.nodeLinkNode)
						{
							basePosition = 0;
						}
						else
						{
							basePosition = 6;
						}
						// A non-zero base type always fails. On type 0 the start slot must fall in
						// 0..basePosition, so startSlot 7 against basePosition 6 gives error 7.
						if (baseUnitType != 0 || (0 == baseUnitType && (startSlot < 0 || basePosition < startSlot)))
						{
							errData.ErrorCode = 7;
							param.Add(baseUnitKind);
							param.Add(baseUnitName);
							int iInitialPosition = qnxBaseUnit.GetSlotNumberFromIndex(iSlotIndex);
							string strInitialPosition = string.Format("{0}", iInitialPosition);
							param.Add(strInitialPosition);
							param.Add(inputUnitName);
							if (basePosition == 0)
							{
								param.Add(MSGResources.IDS_ERR_QNX_CHECK_CPU_AND_ZERO_SLOT);
							}
							else
							{
								param.Add(MSGResources.IDS_ERR_QNX_CHECK_CPU_AND_ZERO_SIX_SLOT);
							}
							errData.ErrorMessage = GetErrorMessenger((int)errData.ErrorCode, param);
							return;
						}
					}
				}
				else
				{
					// On the controller slot only the main node of a linked pair is accepted; its
					// partner gets error 7.
					if (null != nodeInputUnit.nodeLinkNode &&
						!nodeInputUnit.bIsMainNode)
					{
						errData.ErrorCode = 7;
						param.Add(baseUnitKind);
						param.Add(baseUnitName);
						int iInitialPosition = qnxBaseUnit.GetSlotNumberFromIndex(iSlotIndex);
						string strInitialPosition = string.Format("{0}", iInitialPosition);
						param.Add(strInitialPosition);
						param.Add(inputUnitName);
						param.Add(MSGResources.IDS_ERR_QNX_CHECK_ZERO_SLOT);
						errData.ErrorMessage = GetErrorMessenger((int)errData.ErrorCode, param);
						return;
					}
				}
				// More than four allocated CPUs is always error 8. At exactly four, error 8 is
				// also given if Ctrl is held, read live from Control.ModifierKeys, or if the input
				// unit has no positive SlotNumber or no base object ID.
				int cpuKind = qnxBaseUnit.GetAllocatedCPUCount();
				if (cpuKind > 4)
				{
					errData.ErrorCode = 8;
					errData.ErrorMessage = GetErrorMessenger((int)errData.ErrorCode);
					return;

				}
				if (cpuKind == 4)
				{
					if ((Control.ModifierKeys & Keys.Control) == Keys.Control ||
						0 >= scUnitInput.SlotNumber || 0 == scUnitInput.ObjectIDOfBaseUnit)
					{
						errData.ErrorCode = 8;
						errData.ErrorMessage = GetErrorMessenger((int)errData.ErrorCode);
						return;
					}
				}
				// A CPU may not start after the first general unit; a negative slot means there is
				// none. With a general unit at 3 and the CPU at 5, error 9 names that general
				// unit.
				int startGeneralSlot = qnxBaseUnit.GetFirstAllocatedGeneralUnitSlotNumber();
				if (0 <= startGeneralSlot && startSlot > startGeneralSlot)
				{
					errData.ErrorCode = 9;
					param.Add(baseUnitKind);
					param.Add(baseUnitName);
					int iInitialPosition = qnxBaseUnit.GetSlotNumberFromIndex(iSlotIndex);
					string strInitialPosition = string.Format("{0}", iInitialPosition);
					param.Add(strInitialPosition);
					param.Add(inputUnitName);
					string generalName = "";
					QnXBitmap generalNode = qnxBaseUnit.GetFirstAllocatedGeneralUnit();
					if (generalNode != null)
					{
						// Uses the same FormName fallback as the input unit's name.
						generalName = generalNode.BizService.PartsAttributes.UnitTypeName;
						if (generalName.Equals(string.Empty))
						{
							SCPropertyProfile pro = generalNode.BizService.PartsAttributes.GetObject().GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
							if (pro != null)
							{
								generalName = pro.FormName;
							}
						}
					}
					param.Add(generalName);
					errData.ErrorMessage = GetErrorMessenger((int)errData.ErrorCode, param);
					return;
				}
				// A reserved CPU unit may not go on the controller slot.
				if (bizUnit.IsReserved() && SlotType.CONTROLLER_SLOT == slotInfo.SlotType)
				{
					errData.ErrorCode = 11;
					param.Add(inputUnitName);
					errData.ErrorMessage = GetErrorMessenger((int)errData.ErrorCode, param);
					return;
				}
				// CanAllocateCPUUnit fills named, and its entries are spliced into the message.
				// The last parameter is either the CPU-slot reason or the slot-number prefix plus
				// the displayed slot.
				if (!CanAllocateCPUUnit(nodeBaseUnit, nodeInputUnit, ref named))
				{
					errData.ErrorCode = 15;
					param.Add(baseUnitKind);
					param.Add(baseUnitName);
					param.AddRange(named);
					if (SlotType.CONTROLLER_SLOT == slotInfo.SlotType)
					{
						param.Add(MSGResources.IDS_ERR_QNX_CHECK_CPU_SLOT);
					}
					else
					{
						int iInitialPosition = qnxBaseUnit.GetSlotNumberFromIndex(iSlotIndex);
						string strInitialPosition = MSGResources.IDS_ERR_QNX_CHECK_SLOT_NO + string.Format("{0}", iInitialPosition);
						param.Add(strInitialPosition);
					}
					errData.ErrorMessage = GetErrorMessenger((int)errData.ErrorCode, param);
					return;
				}
			}
			else
			{
				// Non-CPU units are checked only when they have a start slot and at least one CPU
				// is already allocated. Slots above 63 give error 7.
				if (0 <= startSlot)
				{
					int cpuKind = qnxBaseUnit.GetAllocatedCPUCount();
					if (0 < cpuKind)
					{
						if (63 < startSlot)
						{
							errData.ErrorCode = 7;
							param.Add(baseUnitKind);
							param.Add(baseUnitName);
							int iInitialPosition = qnxBaseUnit.GetSlotNumberFromIndex(iSlotIndex);
							string strInitialPosition = string.Format("{0}", iInitialPosition);
							param.Add(strInitialPosition);
							param.Add(inputUnitName);
							param.Add(MSGResources.IDS_ERR_QNX_CHECK_SLOT_MAX_SLOT_NUMBER);
							errData.ErrorMessage = GetErrorMessenger((int)errData.ErrorCode, param);
							return;
						}
						else
						{
							// A unit may not start before the last CPU; with the last CPU at 4, a
							// unit at 2 gets error 10. The CPU is named by UnitTypeName only, with
							// no FormName fallback.
							int startCpuSlot = qnxBaseUnit.GetLastAllocateCPUSlotNumber();
							if (0 <= startCpuSlot && startSlot < startCpuSlot)
							{
								errData.ErrorCode = 10;
								param.Add(baseUnitKind);
								param.Add(baseUnitName);
								int iInitialPosition = qnxBaseUnit.GetSlotNumberFromIndex(iSlotIndex);
								string strInitialPosition = string.Format("{0}", iInitialPosition);
								param.Add(strInitialPosition);
								param.Add(inputUnitName);
								QnXBitmap lastCPUNode = qnxBaseUnit.GetLastAllocateCPUUnit();
								string cpuName = "";
								if (lastCPUNode != null)
								{
									cpuName = lastCPUNode.BizService.PartsAttributes.UnitTypeName;
								}
								param.Add(cpuName);
								errData.ErrorMessage = GetErrorMessenger((int)errData.ErrorCode, param);
								return;
							}
						}
					}
				}
			}
			// Runs for both branches once they pass, so every unit is refused on a reserved slot.
			// Error 12 takes only three parameters.
			if (qnxBaseUnit.IsSlotReserved(iSlotIndex))
			{
				errData.ErrorCode = 12;
				param.Add(baseUnitKind);
				param.Add(baseUnitName);
				int iInitialPosition = qnxBaseUnit.GetSlotNumberFromIndex(iSlotIndex);
				string strInitialPosition = string.Format("{0}", iInitialPosition);
				param.Add(strInitialPosition);
				errData.ErrorMessage = GetErrorMessenger((int)errData.ErrorCode, param);
				return;
			}
			#endregion 論理的な割付位置
		}

		#endregion ---------- 論理的な実装対象エラー -----------

		#region ---------- 物理的な実装対象エラー -----------

		/// <summary>
		/// <para>接続物物理チェック処理を行います。</para>
		/// </summary>
		/// <param name="nodeBaseUnit">ベースユニット図形</param>
		/// <param name="iSlotIndex">スロット番号</param>
		/// <param name="bizUnit">発注ユニット情報</param>
		/// <param name="errData">エラー情報</param>
		/// <param name="bControlKey">コントロールキー制御用フラグ</param>
		/// <param name="baseControlTyep">基本情報制御区分</param>
		/// <param name="nodeInputUnit">入力図形</param>
		protected void CheckPhysicsAllocation(QnXBaseUnitBitmap nodeBaseUnit, int iSlotIndex, QnXPartsUnit bizUnit, AllocateErrorData errData, bool bControlKey, BaseControlTyep baseControlTyep, QnXBitmap nodeInputUnit)
		{
			if (nodeBaseUnit == null || bizUnit == null)
			{
				throw new ArgumentNullException();
			}
			errData.ErrorCode = 0;
			// Same cast requirement as in the logical check; a base whose BizService is not a
			// QnXPartsBaseUnit throws on the next line.
			QnXPartsBaseUnit qnxBaseUnit = nodeBaseUnit.BizService as QnXPartsBaseUnit;
			SlotInfo slotInfo = qnxBaseUnit.GetSlotInfoByIndex(iSlotIndex);
			SCUnit scUnitInput = (SCUnit)bizUnit.PartsAttributes.SCObject;
			// Every error from this method formats with these same two resource strings, whatever
			// the code is.
			List<string> param = new List<string>();
			param.Add(MSGResources.IDS_ERR_QNX_CHECK_NUMBER_ZERO_SIX);
			param.Add(MSGResources.IDS_ERR_QNX_CHECK_MAX_SLOT_NUMBER);
			//共通チェック
			//スロット種別チェック
			switch (slotInfo.SlotType)
			{
				// A power slot takes only power units. Their power type must suit the base
				// attribute: attribute 0 accepts 0 or 1, attribute 2 accepts 1, attribute 1 throws
				// a plain Exception, and any other attribute accepts 0.
				case SlotType.POWER_SLOT:
					{
						if (!bizUnit.IsPowerUnit())
						{
							errData.ErrorCode = 4;
						}
						else
						{
							uint baseType = (uint)qnxBaseUnit.GetBaseAttribute();
							uint powerType = ((QnXPartsPowerUnit)bizUnit).GetPowerType();
							switch (baseType)
							{
								case 0:
									{
										if (1 != powerType && 0 != powerType)
										{
											errData.ErrorCode = 4;
										}
										break;
									}
								case 2:
									{
										if (1 != powerType)
										{
											errData.ErrorCode = 4;
										}
										break;
									}
								case 1:
									{
										throw new Exception();
									}
								default:
									{
										if (0 != powerType)
										{
											errData.ErrorCode = 4;
										}
										break;
									}
							}
						}
						break;
					}
				case SlotType.CONTROLLER_SLOT:
					{
						// The controller slot takes only normal or power object types. A unit with
						// a profile property is still refused if it has no QnX profile, or if its
						// DeviceCategoryID lies in 12288..13056 inclusive.
						if (UnitKind.UNIT_KIND_NORMAL_UNIT != scUnitInput.ObjectType &&
							UnitKind.UNIT_KIND_POWER_UNIT != scUnitInput.ObjectType)
						{
							errData.ErrorCode = 5;
						}
						else
						{
							ProfileQnXConfigUnitInfo profile = bizUnit.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
							SCPropertyProfile pro = scUnitInput.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
							if (pro != null)
							{
								if (profile == null || (12288 <= profile.DeviceCategoryID && 13056 >= profile.DeviceCategoryID))
								{
									errData.ErrorCode = 5;
								}
							}
						}
						break;
					}

				case SlotType.GENERAL_SLOT:
					{
						if (bizUnit.IsPowerUnit())
						{
							errData.ErrorCode = 6;
						}
						break;
					}
				// Any unlisted slot type gives error 1.
				default:
					{
						errData.ErrorCode = 1;
						break;
					}
			}
			// Slot-type failures stop here, so the occupancy checks run only for a type-compatible
			// unit.
			if (0 != errData.ErrorCode)
			{
				errData.ErrorMessage = GetErrorMessenger((int)errData.ErrorCode, param);
				return;
			}
			//占有モジュールチェック
			SCUnit excludeSCUnit = null;
			// The input unit is handed over as excludeSCUnit only when bControlKey is false; with
			// the key flag set, null is passed instead. The same value is used for every later
			// IsSlotAllocated call.
			if (!bControlKey)
			{
				excludeSCUnit = scUnitInput;
			}
			if (qnxBaseUnit.IsSlotAllocated(iSlotIndex, excludeSCUnit))
			{
				errData.ErrorCode = 13;
				errData.ErrorMessage = GetErrorMessenger((int)errData.ErrorCode, param);
				return;
			}
			// Extra room checks apply only to multi-slot or linked units. A non-main node returns
			// with code 0, and power units skip the checks.
			if (1 < scUnitInput.SlotOccupation || null != nodeInputUnit.nodeLinkNode)
			{
				if (!nodeInputUnit.bIsMainNode)
				{
					return;
				}
				if (!bizUnit.IsPowerUnit())
				{
					bool bCheck = true;
					// If highlighted slots exist and include the target slot, the method returns
					// with no error. Note that Slots is indexed with iSlotIndex - 1 here.
					List<BaseSlot> highLightCollection = ((QnXModel)m_ModelQnX).HighlightSlots;
					if (highLightCollection.Count > 0)
					{
						BaseSlot iSlot = nodeBaseUnit.Slots[iSlotIndex - 1];
						if (!highLightCollection.Contains(iSlot))
						{
							bCheck = false;
						}
					}
					else
					{
						bCheck = false;
					}
					if (bCheck)
					{
						return;
					}
					// overPosition is one past the last allowed start slot. For occupation 2 it is
					// 6 + 1 + 1 = 8. For an M2G CPU with occupation 3 it is -1 + 2 + 1 = 2.
					int startSlot = qnxBaseUnit.GetAllocatedSlotNumber(iSlotIndex);
					int maxSlotNum = 6 + ((int)scUnitInput.SlotOccupation - 1);
					QnXPartsM2GCPUUnit m2gCpu = bizUnit as QnXPartsM2GCPUUnit;
					if (m2gCpu != null)
					{
						maxSlotNum = -1 + ((int)scUnitInput.SlotOccupation - 1);
					}
					int overPosition = maxSlotNum + 1;
					// An unlinked CPU starting at or past overPosition fails without any slot
					// scan.
					if (bizUnit.IsCPUUnit() && startSlot >= overPosition && null == nodeInputUnit.nodeLinkNode)
					{
						bCheck = false;
					}
					else
					{
						// Each following slot, iSlotIndex + 1 through iSlotIndex + occupation - 1,
						// must exist, be unallocated and not be reserved. With occupation 1 the
						// loop does not run, and bCheck stays false from the highlight step.
						for (int index = 1; index < scUnitInput.SlotOccupation; index++)
						{
							int nextPosition = iSlotIndex + index;
							if (nextPosition >= nodeBaseUnit.Slots.Count ||
								qnxBaseUnit.IsSlotAllocated(nextPosition, excludeSCUnit) || qnxBaseUnit.IsSlotReserved(nextPosition))
							{
								bCheck = false;
								break;
							}
							bCheck = true;
						}
						// A linked unit needs only the next slot free. Failure here gives error 13
						// at once, even for NEW CPUs.
						if (null != nodeInputUnit.nodeLinkNode)
						{
							int nextPosition = iSlotIndex + 1;
							if (nextPosition >= nodeBaseUnit.Slots.Count ||
								qnxBaseUnit.IsSlotAllocated(nextPosition, excludeSCUnit) || qnxBaseUnit.IsSlotReserved(nextPosition))
							{
								bCheck = false;
							}
							else
							{
								bCheck = true;
							}
							if (!bCheck)
							{
								errData.ErrorCode = 13;
								errData.ErrorMessage = GetErrorMessenger((int)errData.ErrorCode, param);
								return;
							}
						}
						else
						{
							// For occupation 2, overPosition 8 gives a threshold of 7, so a CPU
							// starting at 7 would run past slot 7. Under CPY the preceding slots
							// are scanned instead, and bCheck is true only if they are all usable.
							// Under NEW the placement fails. Other control types keep bCheck true.
							if (bCheck && startSlot >= (overPosition - (scUnitInput.SlotOccupation - 1))
							&& bizUnit.IsCPUUnit())
							{
								if (BaseControlTyep.CPY == baseControlTyep)
								{
									bool bFromCheck = false;
									for (int index = 1; index < scUnitInput.SlotOccupation; index++)
									{
										int nextPosition = iSlotIndex - index;

										if (qnxBaseUnit.IsSlotReserved(nextPosition) ||
											(bizUnit.IsReserved() && SlotType.CONTROLLER_SLOT == qnxBaseUnit.GetSlotInfoByIndex(nextPosition).SlotType) ||
											qnxBaseUnit.IsSlotAllocated(nextPosition, excludeSCUnit))
										{
											bCheck = false;
											bFromCheck = false;
											break;
										}
										bFromCheck = true;
									}
									if (bFromCheck)
									{
										bCheck = true;
									}
								}
								else if (BaseControlTyep.NEW == baseControlTyep)
								{
									bCheck = false;
								}

							}
						}
					}

					// A failed NEW CPU returns with code 0 rather than error 13.
					if (!bCheck)
					{
						if (BaseControlTyep.NEW == baseControlTyep &&
							bizUnit.IsCPUUnit())
						{
							return;
						}
						errData.ErrorCode = 13;
						errData.ErrorMessage = GetErrorMessenger((int)errData.ErrorCode, param);
					}
				}
			}
		}

        #endregion ---------- 物理的な実装対象エラー -----------

        #region ---------- 実装対象数エラー -----------


        /// <summary>
        /// <para>実装対象数エラー処理を行います。</para>
        /// </summary>
        /// <param name="objectType">判定する図形</param>
        /// <param name="count">現在の数量</param>
        /// <returns>判定結果</returns>
        protected int GetAllocationCount(ObjectType objectType, out int count)
        {
            // Delegates to the diagram's CheckAllocation. A non-zero result with ResultCode 23081
            // becomes 1 and leaves count at 0. Any other outcome copies CurrentValue into count
            // and returns the diagram's value unchanged.
            int retuenValue = 0;
			count = 0;
			LogicalCheckResult checkResult = new LogicalCheckResult();
            retuenValue = ((IBaseUserControlDiagram)((QnXModel)Model).QnXControlDiagram).CheckAllocation(objectType, out checkResult);
            if (0 != retuenValue && 
                23081u == checkResult.ResultCode)
            {
                retuenValue = 1;
            }
			else
			{
				count = checkResult.CurrentValue;
			}
            return retuenValue;
		}

        #endregion ---------- 実装対象数エラー -----------

        #region ---------- 本線エラー -----------

		/// <summary>
		/// <para>接続の本線チェック処理を行います。</para>
		/// </summary>
		/// <param name="addNode">追加する図形</param>
		public void CheckAutoConnectForMainLine(Node addNode)
		{
			// addNode must also implement IBaseShapeIF; the cast below throws InvalidCastException
			// otherwise. The method stops quietly if the shape cannot auto-connect or has no
			// SharedUnitListAllInfo.
			if (null == m_ModelQnX || null == addNode)
            {
                throw new ArgumentNullException();
            }
			syroBex.Navigator.DiagramCommon.SyncfusionWrap.IBaseShapeIF baseShape = (syroBex.Navigator.DiagramCommon.SyncfusionWrap.IBaseShapeIF)addNode;
            if (!baseShape.CanAutoConnect)
            {
                return;
            }
			List<SCObject> listNetwork = new List<SCObject>();
			listNetwork = CheckAutoConnectExistNetworkbase();
			// Existing networks are grouped by NetworkType so that each type is matched once
			// against the shape's connectable types.
			Dictionary<NetworkType, List<SCNetworkBase>> dicDivideNetwork = GetDivideNetwork(listNetwork);
			SharedUnitListAllInfo allInfo = baseShape.BizService.PartsAttributes.SharedUnitInfo as SharedUnitListAllInfo;
			if (null == allInfo)
			{
				return;
			}
			List<List<NetworkType>> listOutputNetwork = baseShape.BizService.PartsAttributes.GetConnectableNetworkTypes();
			NetworkType outputNetwork = NetworkType.NOTHING;

			// For each type, first clears ResultCode and IsValidatedByCustom on every port of that
			// type's network nodes. Then it calls CheckAutoConnectoToNetwork once for each
			// matching entry, so a type listed in several groups is connected more than once.
			foreach (NetworkType nType in dicDivideNetwork.Keys)
			{
				foreach (SCNetworkBase network in dicDivideNetwork[nType])
				{
					foreach (syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseConnectionPoint point in GetNodeByObjectID(network.ObjectID).Ports)
					{
						point.ResultCode = 0;
						point.IsValidatedByCustom = false;
					}
				}
				NetworkType divedNetwork = nType;
				foreach (List<NetworkType> outputList in listOutputNetwork)
				{
					for (int count = 0; count < outputList.Count; count++)
					{
						outputNetwork = outputList[count];
						if (divedNetwork == outputNetwork)
						{
							CheckAutoConnectoToNetwork(dicDivideNetwork[nType], addNode, allInfo);
						}
					}
				}

			}
			// When both tests hold and bEther is set, IsValidatedByCustom is cleared again on
			// every ETHER network port. This overrides whatever the loop above set for those
			// ports.
			bool bEther = false;
			bool bExistEther = HasEthernetConnectionPoint(listOutputNetwork);
			bool bExistDiff = ExistEtherNetworkAndCCLinkNetwork(dicDivideNetwork, out bEther);

			if (bExistEther && bExistDiff)
			{
				if (bEther)
				{
					foreach (SCNetworkBase nBase in dicDivideNetwork[NetworkType.ETHER])
					{
						foreach (syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseConnectionPoint point in GetNodeByObjectID(nBase.ObjectID).Ports)
						{
							point.IsValidatedByCustom = false;
						}
					}
				}
			}
		}

		#endregion ---------- 本線エラー -----------

		#endregion ==================== メソッド ====================
	}

}
