// Stand-in for the C++ runtime type the entity framework (202) holds its native data connection
// through: a handle naming the connection's in-memory store.
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>A native data connection (shared pointer target) as 202's DataConnection holds it.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct lv
    {
        public int Handle;
    }
}
