// The members of Channel whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.SystemInfo
{
    partial class Channel
    {
        public virtual void Add(string key, string value)
        {
            //TODO-NATIVE
        }

        public virtual global::System.Tuple<string, bool> Find(string key)
        {
            //TODO-NATIVE
            return default(global::System.Tuple<string, bool>);
        }

        public virtual void Remove(string key)
        {
            //TODO-NATIVE
        }
    }
}
