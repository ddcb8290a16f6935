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

        public virtual string GetLabelTypeName()
        {
            return GetValue("LabelTypeName", string.Empty);
        }

        /// <summary>Marks the referred label's compile status confirmed for the edits being applied.</summary>
        public virtual void ConfirmLabelCompileStatus()
        {
            SetValue("LabelCompileConfirmed", true);
        }

        /// <summary>The edits were not saved: the confirmation kept for them is dropped.</summary>
        public virtual void ReleaseLabelUpdateData()
        {
            SetValue("LabelCompileConfirmed", false);
        }
    }
}
