// The members of UnDefineLabelSetDlg whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions
{
    partial class UnDefineLabelSetDlg
    {
        public virtual bool GetIsAddedToLastRow()
        {
            string key = "IsAddedToLastRow";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual bool GetLabelEditorShowFlag()
        {
            string key = "LabelEditorShowFlag";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual void SetIsAddedToLastRow(bool newVal)
        {
            string key = "IsAddedToLastRow";
            SetValue(key, newVal);
        }

        public virtual void SetLabelEditorShowFlag(bool newVal)
        {
            string key = "LabelEditorShowFlag";
            SetValue(key, newVal);
        }
    }
}
