// The members of CultureInfo whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.User
{
    partial class CultureInfo
    {
        public virtual string GetCultureName()
        {
            string key = "CultureName";
            var result = GetValue(key, "");
            return result;
        }

        public virtual bool SetCultureName(string szCultureName)
        {
            string key = "CultureName";
            bool ok0 = SetValue(key, szCultureName);
            return ok0;
        }
    }
}
