// The members of CommonOption whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Option
{
    partial class CommonOption
    {
        /// <summary>
        /// Read-only here. Each property returns what GetValue finds under a key spelled exactly
        /// like the property name, with the type's default, the enum's zero value, as the fallback.
        /// </summary>
        public virtual global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Cycle_High_Speed CycleHighSpeed
        {
            get { return GetValue("CycleHighSpeed", default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Cycle_High_Speed)); }
        }

        public virtual global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Cycle_Low_Speed CycleLowSpeed
        {
            get { return GetValue("CycleLowSpeed", default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Cycle_Low_Speed)); }
        }

        public virtual global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Cycle_Middle_Speed CycleMiddleSpeed
        {
            get { return GetValue("CycleMiddleSpeed", default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Cycle_Middle_Speed)); }
        }

        public virtual global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Event_Notice_Function EventNoticeFunction
        {
            get { return GetValue("EventNoticeFunction", default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Event_Notice_Function)); }
        }

        /// <summary>
        /// MarshalAs U1 hands the bool to unmanaged callers as a single byte; the value itself
        /// comes from GetValue, with false as the fallback.
        /// </summary>
        public virtual bool IsSpecInstructionPositionCheckWarning
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("IsSpecInstructionPositionCheckWarning", default(bool)); }
        }

        /// <summary>
        /// Stored under "PCSideDesignationEventNotice", the property name, not the underscored name
        /// of its enum type.
        /// </summary>
        public virtual global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.PC_Side_Designation_Event_Notice PCSideDesignationEventNotice
        {
            get { return GetValue("PCSideDesignationEventNotice", default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.PC_Side_Designation_Event_Notice)); }
        }

        /// <summary>
        /// An int with 0 as the fallback, so a caller cannot tell an unset value from a stored 0.
        /// </summary>
        public virtual int RangePointsOfFileRegisterZR
        {
            get { return GetValue("RangePointsOfFileRegisterZR", default(int)); }
        }
    }
}
