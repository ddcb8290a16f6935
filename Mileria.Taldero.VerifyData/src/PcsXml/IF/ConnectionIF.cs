/*
 * Maps one connection element: the id of the part it comes from, the formal parameter, the
 * position points and addData. Only addData goes into the strings; RefLocalId is read by the
 * parts' GetRefLocalId instead.
 */
using System.Collections.Generic;

namespace Mileria.Taldero.VerifyData.PcsXml.IF

{
    /// <summary>
    /// </summary> <see cref="">
    /// PCS(.DOC)データファイルのconnection要素
    /// </see>
    public class ConnectionIF : BaseIF  {

        [System.Xml.Serialization.XmlAttribute("refLocalId")]
        public int RefLocalId { get; set; }

        [System.Xml.Serialization.XmlAttribute("formalParameter")]
        public string FormalParameter { get; set; }

        [System.Xml.Serialization.XmlElement("position")]
        public List<PositionIF> Positions { get; set; }
        
        [System.Xml.Serialization.XmlElement("addData")]
        public ConnectionAddDataIF AddData { get; set; }

        public ConnectionIF()
        {
        }

        public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
        {
            string lcsStr = "";
            // A leading comma is added only when addData exists, so a connection without it
            // contributes nothing. With both connector flags set, the result is
            // ",useAutoConnector,useUserConnector".
            if (this.AddData != null)
            {
                lcsStr += "," + this.AddData.MakeLcsStringStrict(dic);
            }
            return lcsStr;
        }

        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            string lcsStr = "";
            if (this.AddData != null)
            {
                // Same rule as the strict form: a comma plus the addData text, or nothing.
                lcsStr += "," + this.AddData.MakeCompareString(dic);
            }
            return lcsStr;
        }
    }

}
