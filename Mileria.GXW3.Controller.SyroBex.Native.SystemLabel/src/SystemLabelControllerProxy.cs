/*
 * Forwards each public call to the ISystemLabelController held in the controller field, turning
 * enum arguments and results into plain int, uint or bool values. The static factory only returns
 * what RegisterSystemLabelControllerProxy returns. IsNull inspects the separate service field, so
 * a proxy can report non-null while controller is null; in that case every forwarding member
 * throws NullReferenceException.
 */
using System;
using Mileria.GXW3.Controller.SyroBex.Managed.SystemLabel;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.ServiceBus.Native;

namespace Mileria.GXW3.Controller.SyroBex.Native.SystemLabel
{
    public partial class SystemLabelControllerProxy
    {
        /// <summary>
        /// Only IsNull reads this field; no forwarding member uses it.
        /// </summary>
        private ISystemLabelController service;

        /// <summary>
        /// Every forwarding member calls through this field, so it must be set before any member
        /// other than IsNull and the static factory is used.
        /// </summary>
        private ISystemLabelController controller;

        public static bool CreateSystemLabelControllerProxy(IResourceDetacher detacher, IService service)
        {
            // The registration result is returned unchanged, with no extra checks on detacher or
            // service.
            return RegisterSystemLabelControllerProxy(detacher, service);
        }

        public bool IsNull()
        {
            // True only when service is null; it says nothing about controller.
            return service == null;
        }

        public void RefreshReflectionStatus()
        {
            controller.ReflectSystemLabelInfo();
        }

        public int GetSystemlabelRegistStatus(UInt64 labelId, Int64 rowId)
        {
            // The controller's status is cast to int, so the caller gets the status's numeric
            // value rather than the enum.
            return (int)controller.GetSystemlabelRegistStatus(labelId, rowId);
        }

        public uint SetUpdateTargetRegistStatusSystemLabel(UInt64 labelId, Int64 rowId, int registStatus)
        {
            // The int is cast to SystemLabelRegistStatus without a range check, so a value such as
            // 99 reaches the controller unchanged even if no enum member has that number.
            return (uint)controller.SetUpdateTargetRegistStatusSystemLabel(labelId,
                rowId, (SystemLabelRegistStatus)registStatus);
        }

        public bool IsReflectedSystemStruct(UInt64 labelId)
        {
            return controller.IsReflectedSystemStruct(labelId);
        }

        public int GetSystemStructMaxLineNo(UInt64 labelId)
        {
            return controller.GetSystemStructMaxLineNo(labelId);
        }

        public uint ImportSystemLabelFromMMS(UInt64 labelId)
        {
            // The cast to uint hands callers a numeric code instead of the controller's result
            // type.
            return (uint)controller.ImportSystemLabelFromMMS(labelId);
        }

        public uint SynchroSystemLabelInfo()
        {
            return (uint)controller.SynchroSystemLabelInfo();
        }

        public uint SystemLabelInfoToUpDate()
        {
            return (uint)controller.SystemLabelInfoToUpDate();
        }

        public void SetSystemLabelChangeNotice(uint changeNotice)
        {
            // The notice value is passed through as is, and GetSystemLabelChangeNotice returns
            // whatever the controller holds.
            controller.SetSystemLabelChangeNotice(changeNotice);
        }

        public uint GetSystemLabelChangeNotice()
        {
            return controller.GetSystemLabelChangeNotice();
        }

        public bool GetSystemLabelSynchroFlag()
        {
            return controller.GetSystemLabelSynchroFlag();
        }

        public uint ConnectToMMS()
        {
            return (uint)controller.ConnectToMMS();
        }

        public bool CheckSystemLableChangeNotice()
        {
            return controller.CheckSystemLableChangeNotice();
        }

        public uint SystemLabelRegistrationToMMS()
        {
            return (uint)controller.SystemLabelRegistrationToMMS();
        }

        public void DisconnectMMS()
        {
            controller.DisconnectMMS();
        }

        public uint PreSynchroSystemLabelInfo()
        {
            return (uint)controller.PreSynchroSystemLabelInfo();
        }

        public int GetAssignedCPU()
        {
            return controller.GetAssignedCPU();
        }

        public bool CheckSystemLabelRelation()
        {
            return controller.CheckSystemLabelRelation();
        }

        public void SetDisconnectStateToMMS(bool bDisconnect)
        {
            controller.SetDisconnectStateToMMS(bDisconnect);
        }

        public uint NotifySaveProjectToSystemLabel()
        {
            return (uint)controller.NotifySaveProjectToSystemLabel();
        }

        public uint SystemLabelVersionup1to2()
        {
            return (uint)controller.SystemLabelVersionup1to2();
        }

        public bool PreReleaseReferenceSystemStructLabel(UInt64 structId)
        {
            return controller.PreReleaseReferenceSystemStructLabel(structId);
        }

        public void ClearSystemStructInfoCache()
        {
            controller.ClearSystemStructInfoCache();
        }

        public void SetEditFlag(bool bEditFlag)
        {
            controller.SetEditFlag(bEditFlag);
        }

        public bool GetRecompileFlag()
        {
            return controller.GetRecompileFlag();
        }

        public void SetRecompileFlag(bool bRecompileFlag)
        {
            // The flag is stored only on the controller, and GetRecompileFlag reads it back from
            // there, since the proxy keeps no copy.
            controller.SetRecompileFlag(bRecompileFlag);
        }

        public void SetAutoUpDateDeterrence(bool bSetStatus)
        {
            controller.SetAutoUpDateDeterrence(bSetStatus);
        }

        public bool GetAutoUpDateDeterrence()
        {
            return controller.GetAutoUpDateDeterrence();
        }

        public uint SystemLabelInfoToAutoUpDate()
        {
            // As with the other uint-returning members, the cast exposes the controller's result
            // as its numeric value.
            return (uint)controller.SystemLabelInfoToAutoUpDate();
        }

        public bool IsUpdateProjectStatus()
        {
            return controller.IsUpdateProjectStatus();
        }
    }
}
