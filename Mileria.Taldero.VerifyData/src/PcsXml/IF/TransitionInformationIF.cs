/*
 * Holds a transition's device name from addData; its strict and compare strings are both just the
 * transitionDevice attribute.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
    public class TransitionInformationIF : BaseIF
    {
        [XmlAttribute("transitionDevice")]
        public string TransitionDevice { get; set; }

        public TransitionInformationIF()
            : base()
        {
        }

        public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
        {
            string lcsString = "";

            // A null device gives an empty string, since concatenating null adds nothing.
            lcsString += TransitionDevice;

            return lcsString;
        }

        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            string compareString = "";
            compareString += TransitionDevice;

            return compareString;
        }
    }
}
