/*
 * Maps a connectionPoint element with a relative position, its connections and addData. Its
 * strings are the strings of its connections joined in document order; RelPosition and AddData do
 * not enter the result.
 */
using System.Collections.Generic;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
    /// <summary>
    /// </summary> <see cref="">
    /// PCS(.DOC)データファイルのconnectionPoint要素
    /// </see>
    public class ConnectionPointIF : BaseIF  {
        
        [System.Xml.Serialization.XmlElement("relPosition")]
        public PositionIF RelPosition { get; set; }
        
        [System.Xml.Serialization.XmlElement("connection")]
        public List<ConnectionIF> Connections { get; set; }
        
        [System.Xml.Serialization.XmlElement("addData")]
        public ConnectionPointAddDataIF AddData { get; set; }

        public ConnectionPointIF()
        {
        }

        public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
        {
            string lcsStr = "";
            // A missing connection list gives an empty string. Each ConnectionIF adds its own
            // leading comma only when it has addData, so two such connections produce two
            // comma-led segments back to back.
            if (this.Connections!=null)
            {
                foreach(var ic in this.Connections)
                {
                    lcsStr+=ic.MakeLcsStringStrict(dic);
                }
            }
            return lcsStr;
        }

        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            string lcsStr = "";
            // Same walk as the strict form, but it calls each connection's MakeCompareString.
            if (Connections != null)
            {
                foreach (var ic in Connections)
                {
                    lcsStr += ic.MakeCompareString(dic);
                }
            }
            return lcsStr;
        }
    }

}
