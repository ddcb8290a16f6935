/*
 * Reverses and replays the deletion of configuration objects as one link in a chain of undo/redo
 * handlers. Each Execute method acts only on Delete notifications. Any other notification goes to
 * m_Next, after this handler copies over the shared ProjectInfo, TargetObject and, on undo,
 * NetworkConnectionInfo, so state gathered anywhere in the chain stays together. Undo puts back
 * the objects held in BeforeData, along with their projects, parameter values and ECAD label
 * information. Redo raises the delete event for the objects held in AfterData. Events go to the
 * system configuration control when it is set, and otherwise to the unit window control.
 */
using System;
using System.Collections.Generic;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.Utility;

namespace syroBex.Navigator.ConfigBase.UndoRedo.Handler
{
    /// <summary>
    /// The class about delete object event
    /// </summary>
    public class DeleteObjectHandler: NotifyHandler
    {
        #region Public Method
        /// <summary>
        /// Constructor
        /// </summary>
        public DeleteObjectHandler(BaseConfigControl configControl, FunctionType type)
            : base(configControl, type)
		{
		}

        /// <summary>
        /// Constructor
        /// </summary>
        public DeleteObjectHandler(BaseUnitConfigControl configControl, FunctionType type)
            : base(configControl, type)
		{
		}
        /// <summary>
        /// Undo Method
        /// </summary>
        public override bool ExecuteUndoEvent(NotifyData notifyData)
        {
            // Stays false when the allocation check rejects the restore, or when neither this
            // handler nor any later one takes the notification.
            bool Succeeded = false;

            if (notifyData == null) {
                throw new System.ArgumentNullException();
            }

            if (IsTargetHandler(notifyData)) {
                // BeforeData holds the objects as they were before the deletion, so these are the
                // objects undo puts back; the cast assumes a Delete notification carries
                // UpdateData.
                List<SCObject> bufscList = ((UpdateData)notifyData.BeforeData).SCObjects;

                // Configurable module count checking for unit
                int checkResult = 0;
                // The system configuration control is used when it is set, and otherwise the unit
                // window control; every branch below makes the same choice, so one of the two must
                // be non-null.
                if (m_ConfigControl != null) {
                    //system configuration
                    checkResult = m_ConfigControl.Model.CheckManager.CheckAllocationCountOver(bufscList);
                }
                else {
                    //unit window
                    checkResult = m_UnitConfigControl.Model.CheckManager.CheckAllocationCountOver(bufscList);
                }

                // Any non-zero result ends the undo before any object is re-added, so the method
                // returns false and this handler changes nothing.
                if(checkResult != 0) {
                    return Succeeded;
                }

                // SCObject information settings
                AddObject(notifyData.NotifyType, bufscList, notifyData.CurrentIndex);

                // Set when at least one restored object is of type EGOTUNIT, so that
                // ChangeGotCount runs once after the loop rather than once per object.
                bool isCPUUnit = false;
                foreach (SCObject smartObject in bufscList) {
                    if (m_ConfigControl != null) {
                        if (m_ConfigControl.IsEqualObjectType(smartObject, ObjectType.EGOTUNIT)) {
                            isCPUUnit = true;
                        }
                    }
                    else {
                        if (m_UnitConfigControl.IsEqualObjectType(smartObject, ObjectType.EGOTUNIT)) {
                            isCPUUnit = true;
                        }
                    }

                    // Project information is added to ProjectInfo
                    AssignProject(smartObject);
                }

                // GOT number change judgment
                if (isCPUUnit) {
                    ChangeGotCount();
                }

                // Parameter value setting
                foreach (SCObject scObject in bufscList)
                {
                    // This runs after AddObject, so every restored object is in place before its
                    // values are written; a null list means BeforeData stored no values for that
                    // object.
                    List<ParameterValue> paramValueList = new List<ParameterValue>();
                    paramValueList = ((UpdateData)notifyData.BeforeData).GetParameterValueList(scObject);
                    if(paramValueList != null) {
                        SetParameterValue(scObject, paramValueList);
                    }
                }

                // ECAD Label Information Settings
                foreach (SCObject scObject in bufscList)
                {
                    // ECAD label information is restored the same way, only for objects that
                    // BeforeData has a list for.
                    List<ECADLabelInfoChannel> ecadLabelInfoList = new List<ECADLabelInfoChannel>();
                    ecadLabelInfoList = ((UpdateData)notifyData.BeforeData).GetECADLabelInfoList(scObject);
                    if (ecadLabelInfoList != null) {
                        SetECADLabelInfo(scObject, ecadLabelInfoList);
                    }
                }

                // Target module setting
                UpdateTargetObject(bufscList);

                Succeeded = true;
			}
			else {
                // Not a Delete notification: it is passed on together with this handler's
                // collected state, so the next handler adds to the same collections; with no next
                // handler the result stays false.
                if (m_Next != null) {
                    m_Next.NetworkConnectionInfo = this.NetworkConnectionInfo;
                    m_Next.ProjectInfo = this.ProjectInfo;
                    m_Next.TargetObject = this.TargetObject;
                    Succeeded = m_Next.ExecuteUndoEvent(notifyData);
                }
			}
			return Succeeded;
        }
        /// <summary>
        /// Redo Method
        /// </summary>
        public override bool ExecuteRedoEvent(NotifyData notifyData)
        {
            bool Succeeded = false;

            if (notifyData == null) {
                throw new System.ArgumentNullException();
            }

            if (IsTargetHandler(notifyData)) {
                // AfterData holds the objects that were removed by the original action, and redo
                // deletes them again.
                List<SCObject> bufscList = ((UpdateData)notifyData.AfterData).SCObjects;

                //delete object event
                SCObjectEventArgs Objargs = new SCObjectEventArgs();
                Objargs.AddObjects(bufscList, OperationType.EDELETE);

                if (m_ConfigControl != null) {
                    m_ConfigControl.OnDeleteObjectsEvent(Objargs);
                }
                else {
                    m_UnitConfigControl.OnDeleteObjectsEvent(Objargs);
                }

                // A non-zero error code from the delete event aborts redo with
                // ExternalNotifyException carrying that code, before the unit list refresh, the
                // GOT count change or the target update.
                if (Objargs.ErrorCode != 0)
                {
                    throw new ExternalNotifyException(Objargs.ErrorCode, 24834);
                }

                //ELVIVIA_Navigator ユニット構成編集 Redo/Undo のお知らせ通知時の内部処理について : START
                if( m_UnitConfigControl != null )
                {
                    // Only for the unit window, a second event passes the same objects, tagged
                    // OperationType.EADD, so the control can refresh its unit list.
                    SCObjectEventArgs objUpdateUnitListEventArgs = new SCObjectEventArgs();
                    objUpdateUnitListEventArgs.AddObjects(bufscList, OperationType.EADD);

                    m_UnitConfigControl.OnUpdateUnitListEvent(objUpdateUnitListEventArgs);

                    // This failure is written to TraceLog before it is thrown, unlike the delete
                    // event failure above.
                    if( objUpdateUnitListEventArgs.ErrorCode != 0 )
                    {
                        TraceLog.LogOutput(objUpdateUnitListEventArgs.ErrorCode, syroBex.Navigator.Config.Utility.TraceType.Error);
                        throw new ExternalNotifyException(
                            objUpdateUnitListEventArgs.ErrorCode,
                            24857);
                    }
                }
                //ELVIVIA_Navigator ユニット構成編集 Redo/Undo のお知らせ通知時の内部処理について : END

                //Changed GOT Unit Position
                foreach (SCObject smartObject in bufscList) {
                    // ChangeGotCount runs at most once, because the loop breaks at the first
                    // EGOTUNIT object.
                    if (m_ConfigControl != null) {
                        if (m_ConfigControl.IsEqualObjectType(smartObject, ObjectType.EGOTUNIT)) {
                            ChangeGotCount();
                            break;
                        }
                    }
                    else {
                        if (m_UnitConfigControl.IsEqualObjectType(smartObject, ObjectType.EGOTUNIT)) {
                            ChangeGotCount();
                            break;
                        }
                    }
                }

                // Target module setting
                UpdateTargetObject(bufscList);

                Succeeded = true;
			}
			else {
                // Other notification types go to the next handler with the shared project and
                // target state.
                if (m_Next != null) {
                    m_Next.ProjectInfo = this.ProjectInfo;
                    m_Next.TargetObject = this.TargetObject;
                    Succeeded = m_Next.ExecuteRedoEvent(notifyData);
                }
			}
			return Succeeded;
        }
        #endregion

        #region Private Method
        /// <summary>
        /// Is executannle
        /// </summary>
        protected override bool IsTargetHandler(NotifyData notifyData)
        {
            // Selects this handler for Delete notifications only; every other type falls through
            // to m_Next.
            return notifyData.NotifyType == NotifyType.Delete;
        }

		/// <summary>
		/// Project allocation
		/// </summary>
		private void AssignProject(SCObject scObject)
		{
            // Re-attaches the project recorded for a restored object; when the name is null or
            // empty, no event is raised.
            string projectName = this.GetProjectName(scObject);

            if (!String.IsNullOrEmpty(projectName)) {
                //assign project event
                AssignProjectsEventArgs args = new AssignProjectsEventArgs();
                args.ObjectID = scObject.ObjectID;
                args.ProjectsNameList.Add(projectName);

                if (m_ConfigControl != null) {
                    m_ConfigControl.OnAssignProjectsEvent(args);
                }
                else {
                    m_UnitConfigControl.OnAssignProjectsEvent(args);
                }

                if (args.ErrorCode != 0) {
                    // When the control reports an error, an empty ProjectInfo entry is recorded
                    // under the object's ID in the shared ProjectInfo collection.
                    this.ProjectInfo.Add(scObject.ObjectID, new ProjectInfo());
                }
            }
		}
        #endregion
    }
}
