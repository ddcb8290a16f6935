// Stand-in for the maker's native comparison engine: the native comparer objects that the
// comparer proxies (motion parameter, recording, device comment, convert data, parameter and
// text file data) hold by handle. A comparer compares two elements of the native project
// database (stubs/Mileria.GXW3.Entity.Native) by name, values and children, recursively.
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Entity.Native;

namespace Mileria.GXW3.Controller.Comparison.Native
{
    /// <summary>
    /// The codes a native comparer answers with, numbered as the managed comparers' callers read
    /// them: 3 a match (their Success), 4 no comparison (their Failure), 0 a difference.
    /// </summary>
    public static class ComparisonCode
    {
        public const int Different = 0;
        public const int OnlyFirst = 1;
        public const int OnlySecond = 2;
        public const int Same = 3;
        public const int Unknown = 4;
    }

    public static class NativeComparers
    {
        static readonly object _sync = new object();
        static readonly Dictionary<uint, IntPtr> _objects = new Dictionary<uint, IntPtr>();
        static uint _next = 1;

        /// <summary>Registers the native comparer object the broker loaded; 0 for none.</summary>
        public static uint Attach(IntPtr impl)
        {
            if (impl == IntPtr.Zero) return 0;
            lock (_sync)
            {
                uint h = _next++;
                _objects.Add(h, impl);
                return h;
            }
        }

        public static void Release(uint handle)
        {
            lock (_sync) _objects.Remove(handle);
        }

        public static bool IsAttached(uint handle)
        {
            lock (_sync) return _objects.ContainsKey(handle);
        }

        /// <summary>Compares the two elements; Unknown when the comparer is not attached.</summary>
        public static int CompareSimple(uint handle, ulong lhs, ulong rhs)
        {
            if (!IsAttached(handle)) return ComparisonCode.Unknown;
            Node l = Database.Get(lhs), r = Database.Get(rhs);
            if (l == null && r == null) return ComparisonCode.Unknown;
            if (r == null) return ComparisonCode.OnlyFirst;
            if (l == null) return ComparisonCode.OnlySecond;
            return Equal(l, r) ? ComparisonCode.Same : ComparisonCode.Different;
        }

        /// <summary>
        /// Compares the pair a result element names (its "SrcElementId" and "DestElementId"
        /// values) and keeps the code on the result as "CompareResult".
        /// </summary>
        public static int CompareDetail(uint handle, ulong resultId)
        {
            Node result = Database.Get(resultId);
            if (result == null) return ComparisonCode.Unknown;
            int code = CompareSimple(handle, ToULong(Database.GetValue(result, "SrcElementId")),
                                     ToULong(Database.GetValue(result, "DestElementId")));
            Database.SetValue(result, "CompareResult", code);
            return code;
        }

        static ulong ToULong(object v)
        {
            return v == null ? 0UL : Convert.ToUInt64(v);
        }

        static bool Equal(Node l, Node r)
        {
            if (l.Name != r.Name || l.Type != r.Type || l.Values.Count != r.Values.Count) return false;
            foreach (var kv in l.Values)
            {
                object o;
                if (!r.Values.TryGetValue(kv.Key, out o) || !ValueEqual(kv.Value, o)) return false;
            }
            List<Node> lc = Database.Children(l), rc = Database.Children(r);
            if (lc.Count != rc.Count) return false;
            for (int i = 0; i < lc.Count; i++)
            {
                if (!Equal(lc[i], rc[i])) return false;
            }
            return true;
        }

        static bool ValueEqual(object a, object b)
        {
            var x = a as System.Collections.IEnumerable;
            var y = b as System.Collections.IEnumerable;
            if (x != null && y != null && !(a is string))
            {
                return x.Cast<object>().SequenceEqual(y.Cast<object>());
            }
            return Equals(a, b);
        }
    }
}
