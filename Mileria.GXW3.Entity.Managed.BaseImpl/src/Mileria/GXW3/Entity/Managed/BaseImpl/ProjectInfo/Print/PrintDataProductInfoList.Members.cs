// The members of PrintDataProductInfoList whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Print
{
    partial class PrintDataProductInfoList
    {
        public virtual string FileName
        {
            get { return GetValue("FileName", ""); }
        }
    }
}
