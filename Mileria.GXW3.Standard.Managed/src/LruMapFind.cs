using System.Collections.Generic;

namespace Mileria.GXW3.Standard.Managed
{
    public static class LruMapFind
    {
        /// <summary>
        /// Looks a key up without moving it, as reading through GetMap does.
        /// </summary>
        public static bool Find<TKey, T>(this LruMap<TKey, T> map, TKey key, out T value)
        {
            return map.GetMap().TryGetValue(key, out value);
        }
    }
}
