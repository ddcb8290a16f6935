// Written from its callers (the unit add-on read/write controllers of this assembly and the
// add-on management and consistency check dialogs): one add-on package file as it travels
// between the PC and the unit, and the result of its transfer or verification.
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    public class UnitAddOnCommunicationInfo
    {
        /// <summary>Progress steps of one add-on: the controllers report 100 * index + percent.</summary>
        public const int ProgressLoopNum = 100;

        /// <summary>Result of verifying an add-on file against the unit's copy.</summary>
        public enum VerifyResult
        {
            ImageCompatible,
            SUCCESSFUL,
            FILE_MISMATCH,
            FILE_NOT_FOUND
        }

        public string AddOnName { get; set; } = string.Empty;
        public string AddOnType { get; set; } = string.Empty;
        public string Version { get; set; } = string.Empty;
        /// <summary>The package file on the PC; empty when the bytes are in FileData.</summary>
        public string PcFilePath { get; set; } = string.Empty;
        /// <summary>The package file's path on the unit.</summary>
        public string UnitFilePath { get; set; } = string.Empty;
        /// <summary>The bytes read from, or to be written to, the unit.</summary>
        public List<byte> FileData { get; } = new List<byte>();
        public int Size { get; set; }
        public bool Valid { get; set; } = true;
        public bool Install { get; set; }
        public bool Success { get; set; }
        public VerifyResult Result { get; set; } = VerifyResult.ImageCompatible;
    }
}
