/*
 * Holds the refresh mode read from the StartUpOption XML root and the two fixed mode values;
 * REFRESHMODE_NONE is used when no option data exists.
 */
using System.Xml.Serialization;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    [XmlRoot("StartUpOption")]
    public class MNCEIPGXW3OptionData
    {
        public ushort RefreshMode
        {
            get;
            set;
        }
    }
    /// <summary>
    /// GXの設定オプション情報固定値
    /// </summary>
    public static class MNCEIPGXW3OptionDefine
    {
        public static readonly ushort REFRESHMODE_NONE = 0xFF;
        public static readonly ushort REFRESHMODE_DEVICE = 0x00;
    }
}
