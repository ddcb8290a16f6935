using System;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
//using Mileria.GXW3.Controller.Project.Managed.DataOperationController;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Controller.Library.Managed.UnitFBController;
using Mileria.GXW3.Controller.Library.Managed.LibraryController;

namespace Mileria.GXW3.Dialog.Comment.SettingDialog.Managed
{
	/// *************************************************************************
	/// <summary>
	/// DataAdapter
	/// </summary>
	/// *************************************************************************
	public partial class DataAdapter : IDataAdapter, IDisposable
	{
		#region Private Members and methods

		/// <summary>
		/// To detect redundent calls to the object.Dispose() method
		/// </summary>
		private bool disposed = false;

		/// <summary>
		/// Device comment setting interface
		/// </summary>
		private IMultiCommentSetting m_deviceCommentSettingIF = null;

		/// <summary>StringTable Instance</summary>
		private global::Mileria.GXW3.Resource.StringTable.Managed.StringTable m_stringTable = null;

		/// <summary>
		/// Multicommet setting interface list
		/// </summary>
		private MultiCommentInfo m_multiSettingList = null;

		/// <summary>
		/// MultiComment count
		/// </summary>
		private readonly int MAX_MULTICOMMENT_COUNT = 16;


		#endregion

		/// <summary>
		/// Destructor
		/// </summary>
		~DataAdapter()
		{
			Dispose(false);
		}

		/// <summary>Overrides IDisposable.Dispose()</summary>
		public void Dispose()
		{
			Dispose(true);
			// Dispose has already run, so the finalizer is not needed.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Overloaded IDisposable.Dispose
		/// </summary>
		/// <param name="disposing">
		/// disposing = true at Dispose() call
		/// disposing = false at destructor
		/// </param>
		protected virtual void Dispose(bool disposing)
		{
			// Only the flag is set; no resources are released here.
			if (!(this.disposed)) {
				// To detect redundant calls to this.dispose()
				this.disposed = true;
			}
		}

		/// <summary>
		/// GetString
		/// </summary>
		/// <param name="id">String ID</param>
		/// <returns>string</returns>
		public string GetString(GXW3StringID id)
		{
			// The string table is created on first use and shared with GetFontName.
			if (m_stringTable == null)
			{
				m_stringTable = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable(this);
			}
			return m_stringTable.GetString(id);
		}

		/// <summary>
		/// GetString
		/// </summary>
		/// <param name="id">String ID as 32-bit value</param>
		/// <returns>string</returns>
		public string GetString(int id)
		{
			// The cast does no range check, so any int is passed on as a string ID.
			return GetString((GXW3StringID)id);
		}

		/// <summary>
		/// GetFontName
		/// </summary>
		/// <returns>String</returns>
		public string GetFontName()
		{
			if (m_stringTable == null)
			{
				m_stringTable = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable(this);
			}
			return m_stringTable.GetFontName();
		}

		/// <summary>
		/// Setting for Comment registered in CPU Unit
		/// </summary>
		/// <param name="multiSettingList">Multicommet setting interface list</param>
		/// <returns>true : The settingNo method returned normally when setting it.
		/// <br>false : The settingNo method when setting it
		/// <br>Fail if it does not return normally false.</returns>
		public bool SetMulticommentSettings(MultiCommentInfo multiSettingList)
		{
			// Comment interface acquisition
			if (m_deviceCommentSettingIF == null)
			{
				// The setting interface is looked up lazily and kept; a null result is not stored,
				// so the next call tries the lookup again.
				m_deviceCommentSettingIF = this.GetDeviceCommentSettingIF();

				// Return false if member variable acquisition fails
				if (m_deviceCommentSettingIF == null)
				{
					return (false);
				}
			}

			return m_deviceCommentSettingIF.SetAllCommentMultiSetting(multiSettingList);
		}

		/// <summary>
		/// GetMulticommentSettings
		/// </summary>
		/// <param name="multiSettingList">Multicommet setting interface list</param>
		/// <returns>bool return value</returns>
		public bool GetMulticommentSettings(out MultiCommentInfo multiSettingList)
		{
			// The out value stays null whenever false is returned.
			multiSettingList = null;

			// The list is built once and cached, so later calls hand back the same instance
			// without rereading the project.
			if (m_multiSettingList == null)
			{
				// Comment interface acquisition
				if (m_deviceCommentSettingIF == null)
				{
					m_deviceCommentSettingIF = this.GetDeviceCommentSettingIF();

					// Return false if member variable acquisition fails
					if (m_deviceCommentSettingIF == null)
					{
						return (false);
					}
				}

				// Generate a multi-comment info class
				m_multiSettingList = new MultiCommentInfo();

				IDeviceCommentReferDataController deviceCommentReferDataController;
				ServiceProvider serviceProvider = new ServiceProvider();
				serviceProvider.ProvideService<IDeviceCommentReferDataController>(out deviceCommentReferDataController);
 				
				// Stock the value of information
				m_multiSettingList.Enabled = m_deviceCommentSettingIF.GetEnabled();
				// Comment numbers run 0 to MAX_MULTICOMMENT_COUNT - 1, and items are added in that
				// order, so list position equals CmtNo.
				for (int i = 0; i < MAX_MULTICOMMENT_COUNT; i++)
				{
					MultiCommentItem item = new MultiCommentItem();
					item.CmtNo = i;
					item.Editable = m_deviceCommentSettingIF.GetEditable(i);
					// Acquire Reference Data of comment data interface
					item.CmtTitle = deviceCommentReferDataController.GetCmtTitle(i);

					m_multiSettingList.Add(item);
				}
				// VisibleNo is read only after all items exist.
				m_multiSettingList.VisibleNo = m_deviceCommentSettingIF.GetVisibleNo();
			}

			multiSettingList = m_multiSettingList;
			return true;
		}


		/// <summary>
		/// Determine whether the user changed the language comment
		/// </summary>
		/// <param name="cmtNo">Comment number</param>
		/// <returns></returns>
		public bool IsFixedLanguage(int cmtNo)
		{
			// Comment interface acquisition
			if (m_deviceCommentSettingIF == null)
			{
				m_deviceCommentSettingIF = this.GetDeviceCommentSettingIF();

				// Return false if member variable acquisition fails
				if (m_deviceCommentSettingIF == null)
				{
					return (false);
				}
			}

			// Returns false both when the interface cannot be obtained and when the comment set is
			// not a fixed language.
			return m_deviceCommentSettingIF.IsFixedLanguage(cmtNo);
		}

		/// <summary>
		/// Obtain the title of the language comment
		/// </summary>
		/// <param name="lang">Language</param>
		/// <param name="title">Title of multi comment</param>
		/// <param name="cmtNo">Comment number</param>
		/// <returns></returns>
		public bool GetFixedLanguageTitle(string lang, ref String title, ref int cmtNo)
		{
			// Comment interface acquisition
			if (m_deviceCommentSettingIF == null)
			{
				m_deviceCommentSettingIF = this.GetDeviceCommentSettingIF();

				// Return false if member variable acquisition fails
				if (m_deviceCommentSettingIF == null)
				{
					return (false);
				}
			}

			// title and cmtNo are filled only by the setting interface; on early failure they keep
			// the caller's values.
			return m_deviceCommentSettingIF.GetLanguageTitleCommentNo(lang, ref title, ref cmtNo);
		}

		/// <summary>
		/// Get XY No. of host CPU
		/// </summary>
		/// <param name="uiXYNo">XY No. of host CPU</param>
		/// <returns>Get results of XY No. of Home CPU(True:Successful Ineffectivefalse:Failed Valid)</returns>
		public bool GetOwnCpuXYNo(ref uint uiXYNo)
		{
			// The using block disposes the entity provider on every return path, including the
			// early ones.
			using (EntityProvider entityProvider = new EntityProvider())
			{
				// get CPU max system 
				IHWInfoProvider provider;
				ServiceProvider sp = new ServiceProvider();
				sp.ProvideService<IHWInfoProvider>(out provider);
				// iMaxSystem is used only on the empty-slot-list path.
				int iMaxSystem = provider.GetSupportInfo(1ul, 23300ul);

				IElement pElement = entityProvider.FindFirstElement(Types.ParameterSystemFolder, "Project");
				if (pElement == null)
				{
					return false;
				}
				// If the child is missing, the as-cast below yields null and the method returns
				// false.
				pElement = pElement.FindChild("ParameterIoAssignment");
				IParameterMultiCpuInfo pParameterMultiCpuInfo = pElement as IParameterMultiCpuInfo;
				if (pParameterMultiCpuInfo == null)
				{
					return false;
				}

				CGCParam_IntermediateParam_SlotInfoList pcgcBaseParam = new CGCParam_IntermediateParam_SlotInfoList();
				// Any nonzero result counts as failure.
				if (pParameterMultiCpuInfo.GetParameterData(NID.NID_IO_SlotInfoList, (IGCParam_IntermediateParam)pcgcBaseParam) != 0)
				{
					// Parameter data Obtain a failure
					return false;
				}

				// Determine the number of elements in the Add slot information structure
				uint uiCount = 0;
				if (ParamErr.Success != pcgcBaseParam.GetSlotInfoListSize(ref uiCount))
				{
					return false;
				}

				// XY Of No. obtain always of the host CPU will be deliberately aimed at "+ 1 during single CPU mounted 8 slots" in the 16th slot.
				// Only when it is no ~ XY and is not set by the default value CPU mounted CPU, "+ 1 during single CPU mounted 8 slots"
				if (uiCount == 0)
				{
					// An empty slot list gives a default number chosen by iMaxSystem. The parsed
					// hex byte times 256 fills the upper byte, so "00" gives 0.
					if (1 == iMaxSystem)
					{
						uiXYNo = (uint)(Int16.Parse("00", System.Globalization.NumberStyles.HexNumber) * 256);
					}
					else
					{
						// Slot 16
						uiXYNo = (uint)(Int16.Parse("3E", System.Globalization.NumberStyles.HexNumber) * 256);
					}
					return true;
				}

				// The first slot flagged as the host CPU decides the result. If no slot is
				// flagged, the method returns false.
				for (uint i = 0; i < uiCount; i++)
				{
					ST_PARAM_SLOTINFO pstSlotObj = null;
					pcgcBaseParam.GetSlotInfoAt(ref pstSlotObj, i);

					// The parameter is set to Home CPU get by making the Add slot information structure every Add slot of the XY No., 
					// If onese that XY associated number not final CPU Home CPU and the CPU for comparison, the comparison target while minus 1 is slot is job to the CPU
					if (pstSlotObj.bOwnCpu)
					{
						uiXYNo = pstSlotObj.dwXYNo;
						return true;
					}
				}

				// On every false return, uiXYNo keeps whatever value the caller passed in.
				return false;
			}
		}

		#region private method

		/// <summary>
		/// Retrieve IElement interface
		/// </summary>
		/// <param name="rootName">Specify the root entity to search.</param>
		/// <param name="type">Specify this for entity type code in the Types interface referenced by processing.</param>
		/// <returns>Reacquisition Success: IElement interface Request failure: null</returns>
		private IElement GetElementIF(string rootName, uint type)
		{
			IElement elementIF = null;

			EntityProvider ep = new EntityProvider();
			IElement rootElement = (IElement)ep.FindRoot(rootName);

			// Only the first descendant of the requested type is used.
			IElement[] eleArry = rootElement.FindDescendants(type);
			if (eleArry.Length > 0)
			{
				elementIF = eleArry[0];
			}

			return elementIF;
		}

		/// <summary>
		/// Retrieve the comment setting interface
		/// </summary>
		/// <returns>Comment Setting IF</returns>
		private IMultiCommentSetting GetDeviceCommentSettingIF()
		{
			// The cast throws if the element found is not an IMultiCommentSetting. It yields null
			// when no element of that type exists.
			return (IMultiCommentSetting)this.GetElementIF("Project", (uint)Types.MultiCommentSetting);
		}

		#endregion
	}
}
