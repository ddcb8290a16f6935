// The function block POU of the project (Types.FbPou): no part held its class. Its values are kept
// on the element in the project database, as the other POUs' are (Pou.cs).
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>A function block POU: its macro and EN/ENO settings, tag FB type and reserved areas.</summary>
    public class FbPou : Pou, IFbPou
    {
        public virtual bool Macro
        {
            get { return GetValue("Macro", false); }
            set { SetValue("Macro", value); }
        }

        public virtual bool UseENENO
        {
            get { return GetValue("UseENENO", false); }
            set { SetValue("UseENENO", value); }
        }

        public virtual bool UseMCMCR
        {
            get { return GetValue("UseMCMCR", false); }
            set { SetValue("UseMCMCR", value); }
        }

        public virtual string UnitNames
        {
            get { return GetValue("UnitNames", string.Empty); }
            set { SetValue("UnitNames", value); }
        }

        public virtual string FBVersion
        {
            get { return GetValue("FBVersion", string.Empty); }
            set { SetValue("FBVersion", value); }
        }

        public virtual string Help
        {
            get { return GetValue("Help", string.Empty); }
            set { SetValue("Help", value); }
        }

        public virtual int ProcessControlType
        {
            get { return GetValue("ProcessControlType", 0); }
            set { SetValue("ProcessControlType", value); }
        }

        public virtual string InstancePath
        {
            get { return GetValue("InstancePath", string.Empty); }
            set { SetValue("InstancePath", value); }
        }

        public virtual bool UseTagFB
        {
            get { return GetValue("UseTagFB", false); }
            set { SetValue("UseTagFB", value); }
        }

        public virtual string TagType
        {
            get { return GetValue("TagType", string.Empty); }
            set { SetValue("TagType", value); }
        }

        public virtual int LabelReservedArea => GetValue("LabelReservedArea", 0);

        public virtual int LatchLabelReservedArea => GetValue("LatchLabelReservedArea", 0);

        public virtual int SignalFlowReservedArea => GetValue("SignalFlowReservedArea", 0);
    }
}
