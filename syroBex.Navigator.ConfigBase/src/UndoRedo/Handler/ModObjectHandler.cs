/*
 * Replays changes to existing configuration objects in both directions. Undo applies the objects
 * from BeforeData and compares them against AfterData, while redo applies AfterData and compares
 * it against BeforeData. SupportNotify does the work: through UpdateProjectInfo it copies saved
 * project details onto each object, raises one change event for all of them, and then raises one
 * rename event for each object that has a project and whose name differs. UpdateTargetObject then
 * records the affected objects in the shared TargetObject list. Notifications other than Change
 * are forwarded to m_Next with the shared state.
 */
using System;
using System.Collections.Generic;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.NVException;

namespace syroBex.Navigator.ConfigBase.UndoRedo.Handler
{
    /// <summary>
    /// Event processing when a module is modified
    /// </summary>
    class ModObjectHandler: NotifyHandler
    {
        #region Public Method
        /// <summary>
        /// Constructor
        /// </summary>
        public ModObjectHandler(BaseConfigControl configControl, FunctionType type)
            : base(configControl, type)
		{
		}

        /// <summary>
        /// Constructor
        /// </summary>
        public ModObjectHandler(BaseUnitConfigControl configControl, FunctionType type)
            : base(configControl, type)
		{
		}

        /// <summary>
        /// Undo method
        /// </summary>
        public override bool ExecuteUndoEvent(NotifyData notifyData)
        {
            bool Succeeded = false;

            if (notifyData == null) {
                throw new System.ArgumentNullException();
            }

            if (IsTargetHandler(notifyData)){
                // For undo, the objects to apply are the earlier ones in BeforeData, and AfterData
                // is the current state that names are compared against.
                UpdateData bufBeforeUpdateData = (UpdateData)notifyData.BeforeData;
                UpdateData bufCurrentData      = (UpdateData)notifyData.AfterData;

                // support normal module modification event on Undo
                SupportNotify(bufBeforeUpdateData, bufCurrentData);

                // Target module setting
                UpdateTargetObject(bufBeforeUpdateData.SCObjects);

                Succeeded = true;
			}
			else{
                // Other notification types go to the next handler, which receives this handler's
                // network, project and target collections.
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
        /// Redo method
        /// </summary>
        public override bool ExecuteRedoEvent(NotifyData notifyData)
        {
            bool Succeeded = false;

            if (notifyData == null) {
                throw new System.ArgumentNullException();
            }

            if (IsTargetHandler(notifyData)){
                // Redo swaps the roles: AfterData is applied and BeforeData is the state being
                // left.
                UpdateData bufUpdateData = (UpdateData)notifyData.AfterData;
                UpdateData bufCurrentData = (UpdateData)notifyData.BeforeData;

                // support normal modification event on Redo
                SupportNotify(bufUpdateData, bufCurrentData);

                // Target module setting
                UpdateTargetObject(bufUpdateData.SCObjects);

                Succeeded = true;
			}
			else{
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
            // Selects this handler for Change notifications only.
            return notifyData.NotifyType == NotifyType.Change;
        }

        /// <summary>
        /// Support normal module modification event
        /// </summary>
        private void SupportNotify(UpdateData bufUpdateData, UpdateData bufCurrentData)
        {
            // Both snapshots are required. A null argument throws ArgumentNullException, while a
            // null object list inside either snapshot throws NullReferenceException.
            if( bufUpdateData == null || bufCurrentData == null ){
                throw new System.ArgumentNullException();
            }

            List<SCObject> updateObject  = bufUpdateData.SCObjects;
            List<SCObject> currentObject = bufCurrentData.SCObjects;

            if (updateObject == null || currentObject == null) {
                throw new NullReferenceException();                
            }
            // With nothing to apply, no change or rename event is raised.
            if (updateObject.Count == 0) {
                return;
            }

            // IDs of renamed objects are gathered first, so rename events go out only after the
            // change event has succeeded.
            List<uint> rename = new List<uint>();
            foreach (SCObject scObj in updateObject)
            {
                // Update project information
                this.UpdateProjectInfo(scObj);

                // Rename detection covers only objects whose GetProjectName result is not the
                // empty string. The match in currentObject is by ObjectID, and an object missing
                // there is not counted as renamed. Example: object 7 named "Axis" here and "Axis2"
                // in currentObject, with a project, puts 7 into rename.
                if (this.GetProjectName(scObj) != String.Empty)
                {
                    //Collect objects with an assigned project whose name has changed
                    SCObject bufSCObject = SCObjNodeCollection.SearchSCObject(currentObject, scObj.ObjectID);
                    if (bufSCObject != null) {
                        if (!scObj.ObjectName.Equals(bufSCObject.ObjectName)) {
                            rename.Add(scObj.ObjectID);
                        }
                    }
                }
            }

            //change module event
            SCObjectEventArgs args = new SCObjectEventArgs();
            // All objects go into a single change event, including those that will also get a
            // rename event.
            args.AddObjects(updateObject, OperationType.ECHANGE);

            if (m_ConfigControl != null) {
                m_ConfigControl.OnModObjectsEvent(args);
            }
            else {
                m_UnitConfigControl.OnModObjectsEvent(args);
            }

            if (args.ErrorCode != 0)
            {
                // A non-zero code aborts the method before any rename event is raised.
                throw new ExternalNotifyException(args.ErrorCode, 24835);
            }

            //rename object event
            RenameObjectEventArgs renameArgs = new RenameObjectEventArgs();
            // One args instance is reused for every ID; it is reused only after its ErrorCode was
            // 0, since a non-zero code throws.
            foreach (uint id in rename)
            {
                renameArgs.ObjectID = id;

                if (m_ConfigControl != null) {
                    m_ConfigControl.OnRenameObjectEvent(renameArgs);
                }
                else {
                    m_UnitConfigControl.OnRenameObjectEvent(renameArgs);
                }

                if (renameArgs.ErrorCode != 0)
                {
                    throw new ExternalNotifyException(renameArgs.ErrorCode, 24839);
                }
            }
        }

        /// <summary>
        /// Update project information
        /// </summary>
        private void UpdateProjectInfo(SCObject scObj)
        {
            // Only objects that have an entry in the shared ProjectInfo, keyed by ObjectID, are
            // touched; the saved ProjectName and PackageType are written back onto the object.
            if (this.ProjectInfo != null && this.ProjectInfo.ContainsKey(scObj.ObjectID)) {
                ProjectInfo bufProject = this.ProjectInfo[scObj.ObjectID];
                if (m_ConfigControl != null) {
                    // The system configuration control treats motion CPU, PC CPU and baseless CPU
                    // intelligent units as SCBaselessCPUUnit, and EGOTUNIT as SCGOTUnit; other
                    // types keep their values. Each cast throws InvalidCastException if the object
                    // is not of that class.
                    if (m_ConfigControl.IsEqualObjectType(scObj, ObjectType.msfObjMotionCPUUnit) ||
                        m_ConfigControl.IsEqualObjectType(scObj, ObjectType.msfObjPCCPUUnit)) {
                            SCBaselessCPUUnit scObject = (SCBaselessCPUUnit)scObj;
                            scObject.ProjectName = bufProject.ProjectName;
                            scObject.PackageType = bufProject.PackageType;
                    }
                    else if (m_ConfigControl.IsEqualObjectType(scObj, ObjectType.EGOTUNIT)) {
                            SCCPUUnit scObject = (SCGOTUnit)scObj;
                            scObject.ProjectName = bufProject.ProjectName;
                            scObject.PackageType = bufProject.PackageType;
                    }
                    else if (m_ConfigControl.IsEqualObjectType(scObj, ObjectType.msfObjBaselessCpuIntelligentUnit)) {
                            SCBaselessCPUUnit scObject = (SCBaselessCPUUnit)scObj;
                            scObject.ProjectName = bufProject.ProjectName;
                            scObject.PackageType = bufProject.PackageType;
                    }
                }
                else {
                    // The unit window treats ECPUUNIT and simple CPU units as SCCPUUnit, and
                    // EGOTUNIT as SCGOTUnit; other types are left unchanged.
                    if (m_UnitConfigControl.IsEqualObjectType(scObj, ObjectType.ECPUUNIT) ||
                        m_UnitConfigControl.IsEqualObjectType(scObj, ObjectType.msfObjSimpleCPUUnit)) {
                            SCCPUUnit scObject = (SCCPUUnit)scObj;
                            scObject.ProjectName = bufProject.ProjectName;
                            scObject.PackageType = bufProject.PackageType;
                    }
                    else if (m_UnitConfigControl.IsEqualObjectType(scObj, ObjectType.EGOTUNIT)) {
                            SCCPUUnit scObject = (SCGOTUnit)scObj;
                            scObject.ProjectName = bufProject.ProjectName;
                            scObject.PackageType = bufProject.PackageType;
                    }
                }
            }
        }

        /// <summary>
        /// Target module setting
        /// </summary>
        protected override void UpdateTargetObject(List<SCObject> scObjects)
        {
            // The emptiness check is made once, before the loop. An empty list takes all objects
            // as given; otherwise objects already present get only their ObjectPoint updated.
            // Example: TargetObject holds ID 3 and the input has IDs 3 and 5; object 3 takes the
            // new point, and object 5 is appended only when m_FunctionType is Shift.
            if (0 < this.TargetObject.Count) {
                foreach (SCObject scObject in scObjects) {
                    SCObject bufSCObject = SCObjNodeCollection.SearchSCObject(this.TargetObject, scObject.ObjectID);
                    if (bufSCObject != null) {
                        bufSCObject.ObjectPoint = scObject.ObjectPoint;
                    }
                    else {
                        //Easy arrangement(Shift execute)
                        if (m_FunctionType == FunctionType.Shift) {
                            this.TargetObject.Add(scObject);
                        }
                    }
                }
            }
            else {
                this.TargetObject.AddRange(scObjects);
            }

        }
        #endregion
    }
}
