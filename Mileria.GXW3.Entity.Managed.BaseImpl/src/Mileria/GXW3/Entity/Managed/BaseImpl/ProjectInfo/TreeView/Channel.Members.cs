// The members of Channel whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.SystemInfo
{
    partial class Channel
    {
        public virtual void Add(string key, string value)
        {
            var table = new global::System.Collections.Generic.Dictionary<string, string>(GetValue("Channel", new global::System.Collections.Generic.Dictionary<string, string>()));
            table[key] = value;
            SetValue("Channel", table);
        }

        public virtual global::System.Tuple<string, bool> Find(string key)
        {
            string value;
            bool found = GetValue("Channel", new global::System.Collections.Generic.Dictionary<string, string>()).TryGetValue(key, out value);
            return global::System.Tuple.Create(value, found);
        }

        public virtual void Remove(string key)
        {
            var table = new global::System.Collections.Generic.Dictionary<string, string>(GetValue("Channel", new global::System.Collections.Generic.Dictionary<string, string>()));
            if (table.Remove(key)) SetValue("Channel", table);
        }
    }
}
