// Stands in for the GID user library unpacker (DES) the converter calls and no part holds. The
// library files are encrypted by their maker; decoding them is not written here, so Unpack gives
// no file and reports failure, and the converter takes its own failure path (the library is
// skipped with its warning, or DecodingLibrary shows its error).
namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>The user library unpacker (no decoding: every unpack fails).</summary>
    public class DES
    {
        /// <summary>Always false: no decoded file is written (outputFilePath null, skipBody false).</summary>
        public bool Unpack(string unpackedFilePath, out string outputFilePath, string tempFolder, out bool skipBody)
        {
            outputFilePath = null;
            skipBody = false;
            return false;
        }
    }
}
