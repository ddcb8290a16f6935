/*
 * Maps the data element inside a connection's addData and forwards both string builds to its
 * connectionInformation child. Name and HandleUnknown are read from the XML but take no part in
 * either string.
 */
using System.Collections.Generic;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
    /// <summary>
    /// </summary> <see cref="">
    /// 　<connectionAddData><data>
    ///  data要素データを内包	
    /// </see>
    public class ConnectionAddDataDataIF : BaseIF
    {
        [System.Xml.Serialization.XmlAttribute("name")]
        public string Name { get; set; }
        [System.Xml.Serialization.XmlAttribute("handleUnknown")]
        public string HandleUnknown { get; set; }

        // <connectionInformation>
        [System.Xml.Serialization.XmlElement("connectionInformation")]
        public ConnectionInformationIF ConnectionInformation { get; set; }

        public ConnectionAddDataDataIF()
        {
        }

        public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
        {
            string lcsStr = "";
            // With no connectionInformation the result is the empty string, not null.
            if(this.ConnectionInformation!=null)
            {
                lcsStr += this.ConnectionInformation.MakeLcsStringStrict(dic);
            }

            return lcsStr;
        }

        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            string lcsStr = "";
            if (this.ConnectionInformation != null)
            {
                // Gives the same text as MakeLcsStringStrict, because ConnectionInformationIF
                // builds both forms alike.
                lcsStr += this.ConnectionInformation.MakeCompareString(dic);
            }
            return lcsStr;
        }
    }
}
