/*
 * Undo and redo for adding objects to a configuration, as one link in a handler chain: a notice of
 * type UpdateInfo or UpdateHardware is handled here, and any other notice goes to m_Next. Undo
 * deletes the objects in BeforeData, and redo adds back the objects in AfterData along with their
 * project assignment, parameter values and ECAD label info. Each step talks to whichever control
 * is set: m_ConfigControl if it is not null, otherwise m_UnitConfigControl. Project details from
 * successful assignments are collected in ProjectInfo, which is handed down the chain with
 * TargetObject.
 */
#region using

using System;
using System.Collections.Generic;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.NVException;

#endregion

namespace syroBex.Navigator.ConfigBase.UndoRedo.Handler
{
	public class AddObjectHandler : NotifyHandler
	{
		/// <summary>
		/// Passed with the error code when a delete event through the configuration control fails.
		/// </summary>
		private const int ConfigBaseComponentCode = 24834;

		/// <summary>
		/// Passed with the error code when the unit list update after a delete fails.
		/// </summary>
		private const int UnitConfigBaseComponentCode = 24857;

		/// <summary>
		/// Initialize a new instance of the AddObjectHandler class
		/// </summary>
		/// <param name="configControl">Base Configuration Control</param>
		/// <param name="type">Function type</param>
		public AddObjectHandler(BaseConfigControl configControl, FunctionType type) : base(configControl, type)
		{
		}

		/// <summary>
		/// Initialize a new instance of the AddObjectHandler class
		/// </summary>
		/// <param name="configControl">Base Unit Configuration Control</param>
		/// <param name="type">Function type</param>
		public AddObjectHandler(BaseUnitConfigControl configControl, FunctionType type) : base(configControl, type)
		{
		}

		/// <summary>
		/// Undo
		/// </summary>
		public override bool ExecuteUndoEvent(NotifyData notifyData)
		{
			bool result = false;
			if (notifyData == null)
			{
				throw new ArgumentNullException();
			}

			if (this.IsTargetHandler(notifyData))
			{
				// Undo works from the state before the notice, so these are the objects the
				// original action added.
				List<SCObject> scObjects = ((UpdateData)notifyData.BeforeData).SCObjects;
				if (scObjects.Count > 0)
				{
					this.DeleteObject(scObjects);

					// ChangeGotCount runs at most once, after the first EGOTUNIT object is found,
					// however many GOT units were deleted.
					foreach (SCObject obj in scObjects)
					{
						if (null != this.m_ConfigControl)
						{
							if (!this.m_ConfigControl.IsEqualObjectType(obj, ObjectType.EGOTUNIT))
							{
								continue;
							}
							this.ChangeGotCount();
							break;
						}
						else
						{
							if (!this.m_UnitConfigControl.IsEqualObjectType(obj, ObjectType.EGOTUNIT))
							{
								continue;
							}
							this.ChangeGotCount();
							break;
						}
					}
				}

				// This runs even when the list is empty, so an empty undo still returns true.
				this.UpdateTargetObject(scObjects);

				result = true;
			}
			else if (this.m_Next != null)
			{
				// Undo forwards NetworkConnectionInfo as well, so a later ChangeConnectionHandler
				// in the chain can use the same list.
				this.m_Next.NetworkConnectionInfo = this.NetworkConnectionInfo;
				this.m_Next.ProjectInfo = this.ProjectInfo;
				this.m_Next.TargetObject = this.TargetObject;
				result = this.m_Next.ExecuteUndoEvent(notifyData);
			}

			return result;
		}

		/// <summary>
		/// Redo
		/// </summary>
		public override bool ExecuteRedoEvent(NotifyData notifyData)
		{
			bool result = false;
			if (notifyData == null)
			{
				throw new ArgumentNullException();
			}

			if (this.IsTargetHandler(notifyData))
			{
				List<SCObject> scObjects = ((UpdateData)notifyData.AfterData).SCObjects;
				if (scObjects.Count > 0)
				{
					// If the allocation check reports an error, redo returns false before any
					// object is added.
					int errorCode = 0;
					if (null != this.m_ConfigControl)
					{
						errorCode = this.m_ConfigControl.Model.CheckManager.CheckAllocationCountOver(scObjects);
					}
					else
					{
						errorCode = this.m_UnitConfigControl.Model.CheckManager.CheckAllocationCountOver(scObjects);
					}

					if (errorCode != 0)
					{
						return result;
					}

					// Objects must exist before projects, parameters and label info can be applied
					// to them, so AddObject comes first.
					this.AddObject(notifyData.NotifyType, scObjects, notifyData.CurrentIndex);

					this.AssingProjectWithGotCount(scObjects);

					foreach (var scObject in scObjects)
					{
						List<ParameterValue> parameterValues = new List<ParameterValue>();
						parameterValues = ((UpdateData)notifyData.AfterData).GetParameterValueList(scObject);
						if (parameterValues != null)
						{
							this.SetParameterValue(scObject, parameterValues);
						}
					}

					// Label info is applied in a second pass, after every object has had its
					// parameter values set.
					foreach (var scObject in scObjects)
					{
						List<ECADLabelInfoChannel> eCADLabelInfoChannels = new List<ECADLabelInfoChannel>();
						eCADLabelInfoChannels = ((UpdateData)notifyData.AfterData).GetECADLabelInfoList(scObject);
						if (eCADLabelInfoChannels != null)
						{
							this.SetECADLabelInfo(scObject, eCADLabelInfoChannels);
						}
					}

					this.UpdateTargetObject(scObjects);
				}

				// An empty AfterData list skips all the work but still counts as handled.
				result = true;
			}
			else if (this.m_Next != null)
			{
				// Unlike undo, redo does not pass NetworkConnectionInfo down the chain.
				this.m_Next.ProjectInfo = this.ProjectInfo;
				this.m_Next.TargetObject = this.TargetObject;
				result = this.m_Next.ExecuteRedoEvent(notifyData);
			}

			return result;
		}

		/// <summary>
		/// Judge whether to process a notice
		/// </summary>
		protected override bool IsTargetHandler(NotifyData notifyData)
		{
			bool result = false;

			if (notifyData.NotifyType == NotifyType.UpdateInfo ||
				notifyData.NotifyType == NotifyType.UpdateHardware)
			{
				result = true;
			}

			return result;
		}

        /// <summary>
        /// Assigns a project to each object, then calls ChangeGotCount once if any object was a GOT
        /// unit. For example, three objects that include two GOT units give three assignments and
        /// one count change.
        /// </summary>
        private void AssingProjectWithGotCount(List<SCObject> scObjects)
		{
			bool haveGOT = false;

			foreach (SCObject obj in scObjects)
			{
				if (null != this.m_ConfigControl)
				{
					if (this.m_ConfigControl.IsEqualObjectType(obj, ObjectType.EGOTUNIT))
					{
						haveGOT = true;
					}
				}
				else
				{
					if (this.m_UnitConfigControl.IsEqualObjectType(obj, ObjectType.EGOTUNIT))
					{
						haveGOT = true;
					}
				}

				this.AssignProject(obj);
			}

			if (haveGOT)
			{
				this.ChangeGotCount();
			}
		}

		/// <summary>
		/// Throws ExternalNotifyException if either event reports a nonzero error code, and the
		/// exception stops the rest of the undo.
		/// </summary>
		private void DeleteObject(List<SCObject> scObjects)
		{
			SCObjectEventArgs scObjectEventArgs = new SCObjectEventArgs();
			scObjectEventArgs.AddObjects(scObjects, OperationType.DeleteObjects);
			if (this.m_ConfigControl != null)
			{
				this.m_ConfigControl.OnDeleteObjectsEvent(scObjectEventArgs);
			}
			else
			{
				this.m_UnitConfigControl.OnDeleteObjectsEvent(scObjectEventArgs);
			}

			if (scObjectEventArgs.ErrorCode != 0)
			{
				throw new ExternalNotifyException(scObjectEventArgs.ErrorCode, ConfigBaseComponentCode);
			}

			// Only the unit control is also sent a unit list update with the same objects, and its
			// error is logged before the throw.
			if (this.m_UnitConfigControl != null)
			{
				SCObjectEventArgs unitListEventArgs = new SCObjectEventArgs();
				unitListEventArgs.AddObjects(scObjects, OperationType.AddObjects);
				this.m_UnitConfigControl.OnUpdateUnitListEvent(unitListEventArgs);
				if (unitListEventArgs.ErrorCode != 0)
				{
					TraceLog.LogOutput(unitListEventArgs.ErrorCode, TraceType.EXTERNALEXCEPTION);
					throw new ExternalNotifyException(unitListEventArgs.ErrorCode, UnitConfigBaseComponentCode);
				}
			}
		}

		/// <summary>
		/// Objects with a null or empty project name are skipped, and nothing is recorded for them.
		/// </summary>
		private void AssignProject(SCObject scObject)
		{
			string projectName = this.GetProjectName(scObject);
			if (!string.IsNullOrEmpty(projectName))
			{
				AssignProjectsEventArgs assignProjectsEventArgs = new AssignProjectsEventArgs();
				assignProjectsEventArgs.ObjectID = scObject.ObjectID;
				assignProjectsEventArgs.ProjectsNameList.Add(projectName);
				if (this.m_ConfigControl != null)
				{
					this.m_ConfigControl.OnAssignProjectsEvent(assignProjectsEventArgs);
				}
				else
				{
					this.m_UnitConfigControl.OnAssignProjectsEvent(assignProjectsEventArgs);
				}

				// On success the name and package type are recorded under the object's ID, but
				// only for the listed CPU, baseless and GOT types. On failure an empty ProjectInfo
				// is recorded under that ID instead.
				if (assignProjectsEventArgs.ErrorCode == 0)
				{
					if (null != this.m_ConfigControl)
					{
						if (this.m_ConfigControl.IsEqualObjectType(scObject, ObjectType.EBASELESSCPUUNIT) ||
							this.m_ConfigControl.IsEqualObjectType(scObject, ObjectType.BaselessCPUForMnet))
						{
							SCBaselessCPUUnit scBaselessCPUUnit = (SCBaselessCPUUnit)scObject;
							this.ProjectInfo.Add(scBaselessCPUUnit.ObjectID, new ProjectInfo(scBaselessCPUUnit.ProjectName, scBaselessCPUUnit.PackageType));
						}
						else if (this.m_ConfigControl.IsEqualObjectType(scObject, ObjectType.EGOTUNIT))
						{
							SCGOTUnit scGOTUnit = (SCGOTUnit)scObject;
							this.ProjectInfo.Add(scGOTUnit.ObjectID, new ProjectInfo(scGOTUnit.ProjectName, scGOTUnit.PackageType));
						}
						else if (this.m_ConfigControl.IsEqualObjectType(scObject, ObjectType.BaselessNetwork))
						{
							// BaselessNetwork objects are read through the SCBaselessCPUUnit type
							// to get their project name and package type.
							SCBaselessCPUUnit scBaselessNetworkUnit = (SCBaselessCPUUnit)scObject;
							this.ProjectInfo.Add(scBaselessNetworkUnit.ObjectID, new ProjectInfo(scBaselessNetworkUnit.ProjectName, scBaselessNetworkUnit.PackageType));
						}
					}
					else
					{
						if (this.m_UnitConfigControl.IsEqualObjectType(scObject, ObjectType.ECPUUNIT) ||
							this.m_UnitConfigControl.IsEqualObjectType(scObject, ObjectType.CPUforMultipleCPU))
						{
							SCCPUUnit scCPUUnit = (SCCPUUnit)scObject;
							this.ProjectInfo.Add(scCPUUnit.ObjectID, new ProjectInfo(scCPUUnit.ProjectName, scCPUUnit.PackageType));
						}
						else if (this.m_UnitConfigControl.IsEqualObjectType(scObject, ObjectType.EGOTUNIT))
						{
							SCGOTUnit scGOTUnit = (SCGOTUnit)scObject;
							this.ProjectInfo.Add(scGOTUnit.ObjectID, new ProjectInfo(scGOTUnit.ProjectName, scGOTUnit.PackageType));
						}
					}
				}
				else
				{
					this.ProjectInfo.Add(scObject.ObjectID, new ProjectInfo());
				}
			}
		}
	}
}
