/*
 * Wraps a transition's addData and passes both strict and compare string building to its single
 * data element, which leads on to the transition information.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
    public class TransitionAddDataIF : BaseIF
    {
        [XmlElement("data")]
        public TransitionAddDataDataIF Data { get; set; }

        public TransitionAddDataIF()
            : base()
        {
        }

        public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
        {
            string lcsString = "";

            // Empty when there is no data element, so the transition's string then ends with a
            // bare comma.
            if (Data != null)
            {
                lcsString += Data.MakeLcsStringStrict(dic);
            }

            return lcsString;
        }

        public override string MakeCompareString( Dictionary<int, SizeIF> dic )
        {
            string compareString = "";

            if (Data != null)
            {
                compareString += Data.MakeCompareString(dic);
            }

            return compareString;
        }
    }
}
