// Stand-in for the parameter window's bridge to the native parameter service (a C++/CLI assembly
// not in the first commit).
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditorBridge
{
    public class ParameterServiceBridge
    {
        /// <summary>
        /// The CRC32 of a SIL2 unit's parameters is computed by the native parameter service, which
        /// is not here: the call fails (false, 0) so callers take their error path.
        /// </summary>
        public bool CalcSIL2UnitCRC32(string rootName, uint slotNo, out uint crc32)
        {
            crc32 = 0;
            return false;
        }
    }
}
