// Stand-in for the maker's native label repository engine behind Mileria.GXW3.Labels.Managed: the
// handles its objects are known by. The managed wrappers hand a handle back when they are disposed;
// here the handles live in a table in the process.
using System.Collections.Generic;

namespace Mileria.GXW3.Labels.Native
{
    public static class LabelHandles
    {
        private static readonly Dictionary<uint, object> s_objects = new Dictionary<uint, object>();
        private static uint s_last;

        /// <summary>Gives the object a handle (never 0, which means "no object").</summary>
        public static uint Open(object target)
        {
            lock (s_objects)
            {
                s_objects[++s_last] = target;
                return s_last;
            }
        }

        public static bool IsOpen(uint handle)
        {
            lock (s_objects)
            {
                return s_objects.ContainsKey(handle);
            }
        }

        public static void Release(uint handle)
        {
            lock (s_objects)
            {
                s_objects.Remove(handle);
            }
        }
    }
}
