// The members of Application whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions
{
    partial class Application
    {
        public virtual string GetImportDirectory()
        {
            string key = "ImportDirectory";
            var result = GetValue(key, "");
            return result;
        }

        public virtual bool SetImportDirectory(string szImportDirectory)
        {
            string key = "ImportDirectory";
            bool ok0 = SetValue(key, szImportDirectory);
            return ok0;
        }
    }
}
