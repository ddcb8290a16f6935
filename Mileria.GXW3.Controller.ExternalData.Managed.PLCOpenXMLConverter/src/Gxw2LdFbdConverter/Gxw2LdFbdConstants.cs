// Constants shared by the GXW2 LD/FBD import: the PLCopen XML namespace of the read body
// and the font the FBD variables are measured with.
using System.Xml.Linq;

namespace Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter
{
    public static class Gxw2LdFbdConstants
    {
        /// <summary>Namespace of the PLCopen TC6 XML the GXW2 bodies come in.</summary>
        public static readonly XNamespace nameSpace = "http://www.plcopen.org/xml/tc6_0201";

        /// <summary>Font of the FBD/LD editor's variable text.</summary>
        public static readonly Tools.Font FontDefaultFbdFont = new Tools.Font("MS Shell Dlg", 9.0);
    }
}
