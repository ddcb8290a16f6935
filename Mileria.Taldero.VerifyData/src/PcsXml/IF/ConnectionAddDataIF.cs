/*
 * Maps a connection's addData element, which holds one data child, and passes both string builds
 * down to it. A missing data element yields an empty string.
 */
using System.Collections.Generic;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
    /// <summary>
    /// </summary> <see cref="">
    /// connection要素のaddData要素データを内包
    /// </see>
    public class ConnectionAddDataIF : BaseIF
    {

        [System.Xml.Serialization.XmlElement("data")]
        public ConnectionAddDataDataIF Data { get; set; }

        public ConnectionAddDataIF()
        {
        }

        public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
        {
            string lcsStr = "";
            if(this.Data!=null)
            {
                // Whatever the data child returns is used as is; this level adds no separator.
                lcsStr += this.Data.MakeLcsStringStrict(dic);
            }
            return lcsStr;
        }


        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            string lcsStr = "";
            if (this.Data != null)
            {
                // Mirrors MakeLcsStringStrict, so both strings stay in step.
                lcsStr += this.Data.MakeCompareString(dic);
            }
            return lcsStr;
        }
    }

}
