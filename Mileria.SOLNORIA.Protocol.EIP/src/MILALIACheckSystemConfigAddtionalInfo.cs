using Mileria.SOLNORIA.Common;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// What the EIP system configuration check hands on to the notify-file export.
    /// </summary>
    public class MILALIACheckSystemConfigAddtionalInfo : IMNCCheckSystemConfigAddtionalInfo
    {
        /// <summary>
        /// Whether an auto-refresh connection is set, so the export writes the notify file.
        /// </summary>
        public bool bExistAutoRefreshConnectionData { get; set; }
    }
}
