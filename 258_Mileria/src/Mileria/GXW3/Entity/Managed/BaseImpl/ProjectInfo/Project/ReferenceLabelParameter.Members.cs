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
    }
}
