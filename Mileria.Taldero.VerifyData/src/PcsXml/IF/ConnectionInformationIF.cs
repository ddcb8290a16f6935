/*
 * Maps the connectionInformation element and reduces two of its flags to a two-field text used by
 * both string forms. Invisible and WasExplicitFeedback are read but not written out.
 */
using System.Collections.Generic;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
    /// <summary>
    /// </summary> <see cref="">
    /// 　<connectionAddData><data><connectionInformation>要素
    ///  connectionInformation要素データを内包	
    /// </see>
    public class ConnectionInformationIF : BaseIF
    {
        [System.Xml.Serialization.XmlAttribute("useAutoConnector")]
        public string UseAutoConnector { get; set; }
        [System.Xml.Serialization.XmlAttribute("useUserConnector")]
        public string UseUserConnector { get; set; }
        [System.Xml.Serialization.XmlAttribute("invisible")]
        public string Invisible { get; set; }
        [System.Xml.Serialization.XmlAttribute("wasExplicitFeedback")]
        public string WasExplicitFeedback { get; set; }

        public ConnectionInformationIF()
        {
        }

        public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
        {
            // Each flag counts only as the exact strings "true" or "TRUE". The comma is always
            // written, so with neither flag the result is ",", and with only the user flag it is
            // ",useUserConnector".
            string aa = "";
            aa += UseAutoConnector == "true" || UseAutoConnector == "TRUE" ? "useAutoConnector" : "";
            aa += ",";
            aa += UseUserConnector == "true" || UseUserConnector == "TRUE" ? "useUserConnector" : "";
            return aa;
        }

        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            // Builds exactly the same text as MakeLcsStringStrict; neither method uses the dic
            // argument.
            string aa = "";
            aa += UseAutoConnector == "true" || UseAutoConnector == "TRUE" ? "useAutoConnector" : "";
            aa += ",";
            aa += UseUserConnector == "true" || UseUserConnector == "TRUE" ? "useUserConnector" : "";
            return aa;
        }
    }

}
