/*
 * Stores option values on the element under "Option." followed by the caller's key, so key "Speed"
 * becomes "Option.Speed". The string, int and bool accessors all share that one prefixed key
 * space, and RemoveValue clears an entry by storing null under the same prefixed key.
 */
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Option
{
    /// <summary>The option values, stored on the element under their keys.</summary>
    public partial class Option
    {
        const string Prefix = "Option.";

        public string get_Value(string key)
        {
            // Null, not an empty string, is the fallback passed for a missing string value.
            return GetValue<string>(Prefix + key, null);
        }

        public void set_Value(string key, string newValue)
        {
            SetValue(Prefix + key, newValue);
        }

        public int get_IntValue(string key)
        {
            return GetValue(Prefix + key, 0);
        }

        public void set_IntValue(string key, int newValue)
        {
            SetValue(Prefix + key, newValue);
        }

        /// <summary>
        /// IndexerName exposes this indexer as BoolValue to languages that name indexers; false is
        /// the fallback passed to GetValue.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("BoolValue")]
        public bool this[string key]
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return GetValue(Prefix + key, false); }
            [param: MarshalAs(UnmanagedType.U1)]
            set { SetValue(Prefix + key, value); }
        }

        public void RemoveValue(string key)
        {
            SetValue(Prefix + key, null);
        }
    }
}
