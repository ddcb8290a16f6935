/*
 * Wraps a dictionary as a key-to-value cache in which a miss returns null instead of throwing,
 * which the class constraint on T makes possible. Put overwrites any earlier value for the same
 * key, and Clear removes every entry.
 */
namespace Mileria.GXW3.Utility.Managed.Storage.Base
{
    using System.Collections.Generic;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Standard.Managed.Globalization;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Utility.Managed.Translator.Lang;

    class Cache<S, T>
        where T : class
    {
        internal T Get(S key)
        {
            T value;
            if(!KeyToValue.TryGetValue(key, out value))
            {
                return null;
            }

            return value;
        }

        internal void Put(S key, T value)
        {
            KeyToValue[key] = value;
        }

        internal void Clear()
        {
            KeyToValue.Clear();
        }

        Dictionary<S,T> KeyToValue = new Dictionary<S, T>();
    }
}
