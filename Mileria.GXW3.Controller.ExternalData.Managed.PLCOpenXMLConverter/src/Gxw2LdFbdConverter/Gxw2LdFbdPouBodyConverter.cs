// Converts the LD/FBD bodies of a GXW2 program (a PLCopen pou, or a single body, whose
// networks are <body> elements holding an <LD> graphic) into one GXW3 LD body: every network
// is read into a Gxw2LdFbdBody, the instruction table and the connection graph are applied, and
// the result is written as <body><LD>...</LD></body> (no namespace), as the diagram XML converters
// and the XML import read it.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Mileria.GXW3.Utility.Managed.GIDProgramConverter;

namespace Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter
{
    public class Gxw2LdFbdPouBodyConverter
    {
        public IProgressLogger ProgressLogger { get; set; }
        public ICommonString CommonString { get; set; }

        /// <summary>Is GIDData</summary>
        public bool IsGidImport { get; set; }

        /// <summary>Replaced instruction information (GXW2 name to GXW3 name)</summary>
        public Dictionary<string, string> DicReplacedInstruction { get; set; }

        /// <summary>PC Type</summary>
        public uint m_esPcType { get; set; }

        /// <summary>
        /// Replaces xml by the converted LD body. startId is the first object id to give; any
        /// other start than 1 keeps the localId values of the file. Returns false when xml is not
        /// well-formed, holds no LD network, or a network fails to convert (xml is then unchanged).
        /// </summary>
        public bool ConvertPouBody(ref string xml, int startId)
        {
            XDocument document;
            try
            {
                document = XDocument.Parse(xml);
            }
            catch (XmlException)
            {
                return false;
            }

            XName bodyName = Gxw2LdFbdConstants.nameSpace + "body";
            XName ldName = Gxw2LdFbdConstants.nameSpace + "LD";
            List<XElement> networks = document.Root.DescendantsAndSelf(bodyName).Where(b => null != b.Element(ldName)).ToList();
            if (0 == networks.Count)
            {
                return false;
            }

            Gxw2LdFbdBody body = new Gxw2LdFbdBody()
            {
                ProgressLogger = ProgressLogger,
                CommonString = CommonString,
                IsGidImport = IsGidImport,
                DicReplacedInstruction = DicReplacedInstruction,
                m_esPcType = m_esPcType
            };
            body.InitializeNextObjectID(startId);

            foreach (XElement network in networks)
            {
                if (!body.ImportNetwork(network))
                {
                    return false;
                }
            }

            // The instruction table adds its output variables before the graph is built, so they
            // are connected like the imported ones.
            if (!body.ConvertNetworkCmd() || !body.ConvertBody())
            {
                return false;
            }

            StringBuilder result = new StringBuilder();
            using (XmlWriter xmlWriter = XmlWriter.Create(result, new XmlWriterSettings() { OmitXmlDeclaration = true }))
            {
                xmlWriter.WriteStartElement("body");
                xmlWriter.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                xmlWriter.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                xmlWriter.WriteStartElement("LD");
                body.Export(xmlWriter);
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndElement();
            }
            xml = result.ToString();
            return true;
        }
    }
}
