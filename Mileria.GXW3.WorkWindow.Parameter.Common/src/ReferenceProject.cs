/*
 * Opens a project file as a referenced project under a newly generated root name, then reads its
 * project element and parameter data through the entity provider. Every query method looks up the
 * root by the name stored on a successful OpenProject, so OpenProject has to succeed first. Each
 * parameter reader fetches an intermediate parameter object, casts it to the kind it expects,
 * copies out the values and destroys that object in a finally block. Dispose, or the finalizer,
 * closes the referenced project through the mainframe bridge.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditorBridge;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
	public class ReferenceProject : IDisposable
	{
		/// <summary>
		/// Success means the value was read. Logical covers a failed lookup, cast or read call.
		/// Invalid means GetParameterData succeeded but returned a null object.
		/// </summary>
		public enum ParamErr
		{
			Success = 0,
			Logical,
			Invalid
		}

		MainframeBridge mainframeBridge = new MainframeBridge();
		ParameterServiceBridge parameterServiceBridge = new ParameterServiceBridge();
		/// <summary>
		/// Set only once a referenced project has actually been closed.
		/// </summary>
		private bool m_bDisposed = false;

		private string RootName
		{
			get;
			set;
		}

		~ReferenceProject()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Closes the project only when a root name was recorded by OpenProject, and only then
		/// marks the object disposed. An object that never opened a project does nothing here on
		/// either path.
		/// </summary>
		protected virtual void Dispose(bool bDisposing)
		{
			if (!m_bDisposed)
			{
				if (mainframeBridge != null && !string.IsNullOrEmpty(RootName))
				{
					mainframeBridge.CloseReferencedProject(RootName);
					m_bDisposed = true;
				}
			}
		}

		public string GetProjectUnitName(string szProjectPath)
		{
			return mainframeBridge.GetProjectUnitName(szProjectPath);
		}

		/// <summary>
		/// RootName is set only after the open succeeds, so a failed call leaves any earlier name
		/// untouched. A second successful call replaces the name, so Dispose closes only the latest
		/// project.
		/// </summary>
		public bool OpenProject(string szProjectPath)
		{
			// ルート名準備
			string strRootName = PrepareNewRootName("Project", "ParamReference_");

			if (!mainframeBridge.OpenReferencedProject("Project", strRootName, szProjectPath, ""))
			{
				return false;
			}
			this.RootName = strRootName;
			return true;
		}

		/// <summary>
		/// Builds rootName + prefix + a random number and retries until no existing root has that
		/// name. For example, "Project" + "ParamReference_" + 1234 gives
		/// "ProjectParamReference_1234".
		/// </summary>
		private string PrepareNewRootName(string rootName, string prefix)
		{
			string strRootName = "";
			System.Random rm = new System.Random();
			using (EntityProvider entityProvider = new EntityProvider())
			{
				strRootName = rootName;
				strRootName += prefix;
				bool bExist = false;
				do
				{
					strRootName = rootName;
					strRootName += prefix;
					// Next(0xFFFF) has an exclusive upper bound, so the suffix is between 0 and
					// 65534.
					strRootName += rm.Next(0xFFFF).ToString();
					IRoot root = entityProvider.FindRoot(strRootName);
					bExist = (root != null);
				} while (bExist);
			}
			return strRootName;
		}

		/// <summary>
		/// Returns null if the root is missing or has no Project descendant.
		/// </summary>
		public string GetPCTypeString()
		{
			IProject prj;
			using (EntityProvider entityProvider = new EntityProvider())
			{
				IRoot root = entityProvider.FindRoot(this.RootName);
				if (root == null)
				{
					return null;
				}
				prj = root.FindFirstDescendant(Types.Project) as IProject;
				if (prj == null)
				{
					return null;
				}
			}
			return prj.PCTypeString;
		}

		public IProject GetProject()
		{
			IProject prj;
			using (EntityProvider entityProvider = new EntityProvider())
			{
				IRoot root = entityProvider.FindRoot(this.RootName);
				if (root == null)
				{
					return null;
				}
				prj = root.FindFirstDescendant(Types.Project) as IProject;
				if (prj == null)
				{
					return null;
				}
			}
			return prj;
		}

		/// <summary>
		/// An empty or null childName selects the first descendant of the given type itself;
		/// otherwise its named child is used. Null is returned if the root or container is missing,
		/// or if the result is not an IParameterInfo.
		/// </summary>
		public IParameterInfo GetParamElement(uint type, string childName)
		{
			IParameterInfo elem;
			using (EntityProvider entityProvider = new EntityProvider())
			{
				IRoot root = entityProvider.FindRoot(this.RootName);
				IElement elemContainer = (root == null) ? null : root.FindFirstDescendant(type);
				if (elemContainer == null)
				{
					return null;
				}
				if (string.IsNullOrEmpty(childName))
				{
					elem = elemContainer as IParameterInfo;
				}
				else
				{
					elem = elemContainer.FindChild(childName) as IParameterInfo;
				}
			}
			return elem;
		}

		/// <summary>
		/// Reads a Bool parameter; value starts as false. Logical is returned if the data fetch
		/// fails, the object is not a Bool parameter, or GetCondition fails.
		/// </summary>
		public ParamErr GetParameterValue(IParameterInfo elem, uint nId, out bool value)
		{
			value = false;
			IGCParam_IntermediateParam parameter;
			if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != elem.GetParameterData(nId, out parameter))
			{
				return ParamErr.Logical;
			}
			if (parameter == null)
			{
				return ParamErr.Invalid;
			}
			try
			{
				CGCParam_IntermediateParam_Bool data = parameter as CGCParam_IntermediateParam_Bool;
				if (data == null)
				{
					return ParamErr.Logical;
				}
				if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != data.GetCondition(ref value))
				{
					return ParamErr.Logical;
				}
			}
			finally
			{
				// Because this runs in finally, the fetched object is destroyed on every exit
				// after the null check, including the early returns inside try.
				parameter.DestroyObject();
			}
			return ParamErr.Success;
		}

		/// <summary>
		/// Same steps as the Bool overload, for an unsigned integer parameter; value starts as 0.
		/// </summary>
		public ParamErr GetParameterValue(IParameterInfo elem, uint nId, out uint value)
		{
			value = 0;
			IGCParam_IntermediateParam parameter;
			if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != elem.GetParameterData(nId, out parameter))
			{
				return ParamErr.Logical;
			}
			if (parameter == null)
			{
				return ParamErr.Invalid;
			}
			try
			{
				CGCParam_IntermediateParam_UInteger data = parameter as CGCParam_IntermediateParam_UInteger;
				if (data == null)
				{
					return ParamErr.Logical;
				}
				if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != data.GetUInteger(ref value))
				{
					return ParamErr.Logical;
				}
			}
			finally
			{
				parameter.DestroyObject();
			}
			return ParamErr.Success;
		}

		/// <summary>
		/// Reads the base info list from the "ParameterIoAssignment" child of the parameter system
		/// folder. That element must also be an IParameterMultiCpuInfo.
		/// </summary>
		public ParamErr GetParameterValue(out List<ST_PARAM_BASEINFO> value)
		{
			value = null;
			IParameterMultiCpuInfo elem = GetParamElement(Types.ParameterSystemFolder, "ParameterIoAssignment") as IParameterMultiCpuInfo;
			if (elem == null)
			{
				return ParamErr.Logical;
			}
			IGCParam_IntermediateParam parameter;
			if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != elem.GetParameterData(NID.IO_BaseInfoList, out parameter))
			{
				return ParamErr.Logical;
			}
			if (parameter == null)
			{
				return ParamErr.Invalid;
			}
			try
			{
				CGCParam_IntermediateParam_BaseInfoList data = parameter as CGCParam_IntermediateParam_BaseInfoList;
				if (data == null)
				{
					return ParamErr.Logical;
				}

				value = new List<ST_PARAM_BASEINFO>();
				uint count = 0;
				// If count stays 0, the loop is skipped and an empty list is returned with
				// Success.
				data.GetBaseInfoListSize(ref count);
				for (uint index = 0; index < count; ++index)
				{
					ST_PARAM_BASEINFO info = new ST_PARAM_BASEINFO();
					if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != data.GetBaseInfoAt(ref info, index))
					{
						// On this path, value keeps the entries read so far alongside the Logical
						// result.
						return ParamErr.Logical;
					}
					value.Add(info);
				}
			}
			finally
			{
				parameter.DestroyObject();
			}
			return ParamErr.Success;
		}

		/// <summary>
		/// Same steps as the base info overload, using the slot info list of the same element.
		/// </summary>
		public ParamErr GetParameterValue(out List<ST_PARAM_SLOTINFO> value)
		{
			value = null;
			IParameterMultiCpuInfo elem = GetParamElement(Types.ParameterSystemFolder, "ParameterIoAssignment") as IParameterMultiCpuInfo;
			if (elem == null)
			{
				return ParamErr.Logical;
			}
			IGCParam_IntermediateParam parameter;
			if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != elem.GetParameterData(NID.IO_SlotInfoList, out parameter))
			{
				return ParamErr.Logical;
			}
			if (parameter == null)
			{
				return ParamErr.Invalid;
			}
			try
			{
				CGCParam_IntermediateParam_SlotInfoList data = parameter as CGCParam_IntermediateParam_SlotInfoList;
				if (data == null)
				{
					return ParamErr.Logical;
				}

				value = new List<ST_PARAM_SLOTINFO>();
				uint count = 0;
				data.GetSlotInfoListSize(ref count);
				for (uint index = 0; index < count; ++index)
				{
					ST_PARAM_SLOTINFO info = new ST_PARAM_SLOTINFO();
					if (Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success != data.GetSlotInfoAt(ref info, index))
					{
						return ParamErr.Logical;
					}
					value.Add(info);
				}
			}
			finally
			{
				parameter.DestroyObject();
			}
			return ParamErr.Success;
		}

		/// <summary>
		/// Delegates to the parameter service bridge, passing the stored root name so the CRC is
		/// computed for the opened project's slot.
		/// </summary>
		protected bool CalcSIL2UnitCRC32(uint dwSlotNo, out uint uiCrc32)
		{
			return parameterServiceBridge.CalcSIL2UnitCRC32(RootName, dwSlotNo, out uiCrc32);
		}

		/// <summary>
		/// ElementList is null and Logical is returned when the root is missing or FindDescendants
		/// returns null.
		/// </summary>
		public ParamErr GetTypeElementList(uint type, out IElement[] ElementList)
		{
			ElementList = null;
			using (EntityProvider entityProvider = new EntityProvider())
			{
				IRoot root = entityProvider.FindRoot(this.RootName);
				ElementList = (root == null) ? null : root.FindDescendants(type);
				if (ElementList == null)
				{
					return ParamErr.Logical;
				}
			}
			return ParamErr.Success;
		}
	}
}
