/*
 * Reads start-up settings from an XML file and an optional option file in a given directory, then
 * deletes both files. The constructor loads both files, reports progress 0 of 1 and 1 of 1 around
 * the loading, and clears the read-only attribute before each delete. Constructing again on the
 * same directory therefore fails unless the files are recreated. The properties parse the stored
 * XML on each access and return fixed defaults instead of throwing.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Xml.Linq;
using System.Xml.Serialization;

using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Utility;

namespace Mileria.SOLNORIA.Protocol.EIP
{
	internal class MILALIAGxw3Configuration
	{
        private static string FILENAME = "MILALIAStartUp.xml";
        private static string FILENAME_OPTION = "MILALIAStartUpOption.xml";

        private static string TAG_IP_ADDRESS = "IPAddress";
        private static string TAG_TOP_IO = "TopIO";

        private XElement m_xmlGXW3Data;
        private MNCEIPGXW3OptionData m_cGXW3OptionData;

		public ushort TopIO
        {
            get
            {
                try
                {
                    // Parsed as hexadecimal on each access, so "3E0" gives 992; a missing element
                    // or bad text gives 0.
                    return UInt16.Parse(m_xmlGXW3Data.Element(TAG_TOP_IO).Value, NumberStyles.HexNumber, SOLNORIACultureInfo.CurrentCulture);
                }
                catch
                {
                    return 0;
                }
            }
        }

        public System.Net.IPAddress IPAddr
        {
            get
            {
                try 
                {
					return IPAddress.Parse(m_xmlGXW3Data.Element(TAG_IP_ADDRESS).Value);
                }
                catch 
                {
                    // A missing or unparsable address falls back to this fixed address.
                    return new IPAddress(new Byte[] { 0xC0, 0xA8, 0x03, 0xFD });
                }
            }
        }

        public ushort RefreshMode
        {
            get 
            {
                if (m_cGXW3OptionData != null)
                {
                    return m_cGXW3OptionData.RefreshMode;
                }
                // REFRESHMODE_NONE is returned when no option file was present.
                return MNCEIPGXW3OptionDefine.REFRESHMODE_NONE;
            }
        } 

		public MILALIAGxw3Configuration(string szDirectory, SetProgressType setProgressFunc)
        {
			setProgressFunc( 0, 1 );
			// A missing main file throws here, and nothing is deleted.
			m_xmlGXW3Data = XElement.Load(Path.Combine(szDirectory, FILENAME));

            string strOptionPath = Path.Combine(szDirectory, FILENAME_OPTION);
            if (File.Exists(strOptionPath))
            {
                XmlSerializer cXmlSerializer = new XmlSerializer(typeof(MNCEIPGXW3OptionData));
                using (StreamReader cStreamReader = new StreamReader(strOptionPath))
                {
                    m_cGXW3OptionData = (MNCEIPGXW3OptionData)cXmlSerializer.Deserialize(cStreamReader);
                }
            }
			setProgressFunc( 1, 1 );
            
            FileInfo fileInfo = new FileInfo(Path.Combine(szDirectory, FILENAME));
            if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                fileInfo.Attributes = FileAttributes.Normal;
            }
            fileInfo.Delete();

            if (File.Exists(strOptionPath))
            {
                FileInfo fileInfoOption = new FileInfo(strOptionPath);
                if ((fileInfoOption.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    fileInfoOption.Attributes = FileAttributes.Normal;
                }
                fileInfoOption.Delete();
            }
        }
    }
}
