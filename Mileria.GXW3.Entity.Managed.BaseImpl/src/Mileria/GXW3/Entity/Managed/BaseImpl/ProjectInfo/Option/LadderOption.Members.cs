// The members of LadderOption whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Option
{
    partial class LadderOption
    {
        /// <summary>
        /// All members are read-only, and each key is exactly the property name, so a value written
        /// under any other spelling is not seen. The type's default is the fallback, which is the
        /// zero value for the enums.
        /// </summary>
        public virtual global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Auto_Regist_Watch_Value AutoRegistOnWatch
        {
            get { return GetValue("AutoRegistOnWatch", default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Auto_Regist_Watch_Value)); }
        }

        /// <summary>
        /// ContactCount, like LabelLine, is an int with 0 as the fallback; no range is enforced
        /// here.
        /// </summary>
        public virtual int ContactCount
        {
            get { return GetValue("ContactCount", default(int)); }
        }

        /// <summary>
        /// DeviceCommentCol and DeviceCommentRow are separate keys holding separate ints; both fall
        /// back to 0, and nothing here bounds either.
        /// </summary>
        public virtual int DeviceCommentCol
        {
            get { return GetValue("DeviceCommentCol", default(int)); }
        }

        public virtual int DeviceCommentRow
        {
            get { return GetValue("DeviceCommentRow", default(int)); }
        }

        /// <summary>
        /// The key keeps the property's spelling, "DsplayConnectionWidth"; the value is an int with
        /// 0 as the fallback.
        /// </summary>
        public virtual int DsplayConnectionWidth
        {
            get { return GetValue("DsplayConnectionWidth", default(int)); }
        }

        /// <summary>
        /// Despite the Get prefix, this is a property, and its key includes the prefix:
        /// "GetColumnWidthAction". The same holds for the other Get-named properties below.
        /// </summary>
        public virtual global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.ColumnWidthAction GetColumnWidthAction
        {
            get { return GetValue("GetColumnWidthAction", default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.ColumnWidthAction)); }
        }

        public virtual global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.FB_FUN_DClick_Action GetFBFUNDClickAction
        {
            get { return GetValue("GetFBFUNDClickAction", default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.FB_FUN_DClick_Action)); }
        }

        public virtual global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.FollowupLabel_Value GetFollowupLabelValue
        {
            get { return GetValue("GetFollowupLabelValue", default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.FollowupLabel_Value)); }
        }

        public virtual global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.INCREMENT_TARGET GetIncrementTarget
        {
            get { return GetValue("GetIncrementTarget", default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.INCREMENT_TARGET)); }
        }

        public virtual global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.LabelNameDisplay_Value GetLabelNameDisplayValue
        {
            get { return GetValue("GetLabelNameDisplayValue", default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.LabelNameDisplay_Value)); }
        }

        /// <summary>
        /// A bool read with false as the fallback and marshalled to unmanaged callers as one byte.
        /// </summary>
        public virtual bool GetLadderDiagramComparisonValue
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("GetLadderDiagramComparisonValue", default(bool)); }
        }

        public virtual int LabelLine
        {
            get { return GetValue("LabelLine", default(int)); }
        }

        /// <summary>
        /// The key "MontorLineDispMode" follows the property's spelling, while the value is of type
        /// Monitor_Line_Value.
        /// </summary>
        public virtual global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Monitor_Line_Value MontorLineDispMode
        {
            get { return GetValue("MontorLineDispMode", default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Monitor_Line_Value)); }
        }
    }
}
