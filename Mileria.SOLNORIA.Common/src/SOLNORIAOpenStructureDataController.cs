/*
 * Loads an open-data object from a fixed XML file in a given directory, then deletes that file so
 * it is consumed once. Progress goes through the callback as 0 of 1 before reading and 1 of 1
 * after deleting; any exception, including one from the delete, leaves cOpenData null.
 */
using System.Xml.Serialization;
using System.IO;
using Mileria.SOLNORIA.Communication.Easysocket;

namespace Mileria.SOLNORIA.Common
{
    public class SOLNORIAOpenStructureDataController
    {
        private static string FILENAME = "OpenStructureData.xml";
        private SOLNORIAEasysocketOpenData m_cOpenData;
        public SOLNORIAEasysocketOpenData cOpenData
        {
            get
            {
                return m_cOpenData;
            }
        }

        public SOLNORIAOpenStructureDataController(string strDirectory, SetProgressType setProgressFunc)
        {
            // Without a callback nothing is read or deleted and cOpenData stays null.
            if (setProgressFunc == null)
                return;

            try
            {
                setProgressFunc(0, 1);

                StreamReader srReader = null;
                XmlSerializer xsXmlSerializerOpenStructureData = new XmlSerializer(typeof(SOLNORIAEasysocketOpenData));

                using (srReader = new StreamReader(Path.Combine(strDirectory, FILENAME)))
                {
                    m_cOpenData = (SOLNORIAEasysocketOpenData)xsXmlSerializerOpenStructureData.Deserialize(srReader);
                }

                FileInfo fi = new FileInfo(Path.Combine(strDirectory, FILENAME));
                // A read-only file would make Delete throw, so its attributes are reset first.
                if ((fi.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    fi.Attributes = FileAttributes.Normal;
                }
                fi.Delete();
                setProgressFunc(1, 1);
            }
            catch
            {
                m_cOpenData = null;
                return;
            }
        }
    }
}
