// The members of LabelOption whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Option
{
    partial class LabelOption
    {
        public virtual global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Increment_Rule_Value IncrementRuleValue
        {
            get { return GetValue("IncrementRuleValue", default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Increment_Rule_Value)); }
        }

        public virtual global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.LabelDisplayHierarchicalViewForm_Value LabelDisplayHierarchicalViewFormValue
        {
            get { return GetValue("LabelDisplayHierarchicalViewFormValue", default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.LabelDisplayHierarchicalViewForm_Value)); }
        }

        public virtual int DataLengthOfString
        {
            get { return GetValue("DataLengthOfString", default(int)); }
        }
    }
}
