// The members of AddonParameter whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    partial class AddonParameter
    {
        public virtual void GetColWidth(string szDeclName, int iColNo, ref int iColWidth)
        {
            string key = "ColWidth|" + szDeclName + "|" + iColNo;
            iColWidth = GetValue(key, default(int));
        }

        public virtual void SetColWidth(string szDeclName, int iColNo, int iColWidth)
        {
            string key = "ColWidth|" + szDeclName + "|" + iColNo;
            SetValue(key, iColWidth);
        }

        public virtual void SetDefaultColWidth(int iDefaultWidth)
        {
            string key = "DefaultColWidth";
            SetValue(key, iDefaultWidth);
        }
    }
}
