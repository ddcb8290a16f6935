// The members of ReferenceLabelParameter whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    partial class ReferenceLabelParameter
    {
        public virtual void UpdateLabelComment(string comment)
        {
            string key = "LabelComment";
            SetValue(key, comment);
        }

        /// <summary>The data type name of the label this parameter refers to (e.g. AXIS_REAL).</summary>
        public virtual string GetLabelTypeName()
        {
            return GetValue("LabelTypeName", "");
        }
    }
}
