using System;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Dialog.Parameter.RemotePassword.Managed
{
	/// <summary>
	/// The unit list of the remote password form: the unit names its grid offers and the mapping
	/// between a unit's name, its name resource ID and its unit identifier, read from the hardware
	/// parameter data service.
	/// </summary>
	public partial class RemotePasswordForm
	{
		/// <summary>
		/// Reads the remote password unit list and builds the unit combo lists and name maps from it.
		/// </summary>
		/// <returns>The full unit combo list</returns>
		private string GetUnitComboBoxDataGettings()
		{
			List<ST_REMOTE_PASSWORD_INFO> infoList;
			IParameterData paramData = GetParameterData();
			if (paramData == null || !paramData.GetRemotePasswordItemInfo(out infoList) || infoList == null)
			{
				return m_comboBoxDataFULL;
			}

			m_remotePasswordInfo = infoList;
			string unSupportName = null;
			foreach (ST_REMOTE_PASSWORD_INFO info in infoList)
			{
				string unitId = info.dwUnitNameId.ToString();
				m_UnitIdToNameMap[unitId] = info.szUnitName;
				m_UnitNameToIdMap[info.szUnitName] = unitId;

				if (unitId == UnitNameIDUnSupport)
				{
					unSupportName = info.szUnitName;
					continue;
				}
				m_comboBoxDataFULL += "|" + info.szUnitName;
				if (info.dwUnitKind == (uint)UnitType.UnitCpu)
				{
					m_cpuDataList.Add(info.szUnitName);
				}
				else
				{
					// Only one row may hold a CPU: once one does, the other rows offer the rest.
					m_comboBoxDataCPUSelected += "|" + info.szUnitName;
				}
			}

			m_comboBoxDataFULL_AddUnSupport = m_comboBoxDataFULL;
			m_comboBoxDataCPUSelected_AddUnSupport = m_comboBoxDataCPUSelected;
			if (unSupportName != null)
			{
				m_comboBoxDataFULL_AddUnSupport += "|" + unSupportName;
				m_comboBoxDataCPUSelected_AddUnSupport += "|" + unSupportName;
			}
			return m_comboBoxDataFULL;
		}

		/// <summary>
		/// Unit combo ID (name resource ID) of a unit identifier; the unsupported ID when the project's
		/// series does not support that unit. An identifier of 0 (no unit) leaves the ID as it is.
		/// </summary>
		private void GetResourceIdFromUnitIdentifier(uint unitIdentifier, ref string unitComboId)
		{
			IParameterData paramData = GetParameterData();
			if (unitIdentifier == 0 || paramData == null)
			{
				return;
			}

			int series = GetProjectSeries();
			int workDeviceWord, workDeviceBit;
			uint unitNameStringId;
			string unitName;
			if (!paramData.IsSupportByRemotePassword(series, unitIdentifier))
			{
				unitComboId = UnitNameIDUnSupport;
			}
			else if (paramData.GetRemotePasswordSupportInfo(series, unitIdentifier, out workDeviceWord, out workDeviceBit, out unitNameStringId, out unitName))
			{
				unitComboId = unitNameStringId.ToString();
			}
		}

		/// <summary>
		/// The same for an intelligent unit of the FXV series form.
		/// </summary>
		private void GetResourceIdFromUnitIdentifierFXV(uint unitIdentifier, ref string unitComboId)
		{
			GetResourceIdFromUnitIdentifier(unitIdentifier, ref unitComboId);
		}

		/// <summary>
		/// Unit identifier of a unit name; the identifier stays as it is when the name has none.
		/// </summary>
		private void GetUnitIdentifierFromUnitName(string unitName, ref uint unitIdentifier)
		{
			uint unitNameStringId;
			uint identifier;
			IParameterData paramData = GetParameterData();
			if (paramData != null
				&& uint.TryParse(ConvertUnitNameToUnitId(unitName), out unitNameStringId)
				&& paramData.GetRemotePasswordUnitIdentifierFromResourceId(GetProjectSeries(), unitNameStringId, out identifier))
			{
				unitIdentifier = identifier;
			}
		}

		private static IParameterData GetParameterData()
		{
			IParameterData paramData;
			new ServiceProvider().ProvideService<IParameterData>(out paramData);
			return paramData;
		}

		/// <summary>
		/// Series of the project's first Project element (0 without one).
		/// </summary>
		private static int GetProjectSeries()
		{
			IElement[] projects = ((IElement)new EntityProvider().FindRoot("Project")).FindDescendants(Types.Project);
			return projects.Length > 0 ? ((IProject)projects[0]).PCSeries : 0;
		}
	}
}
