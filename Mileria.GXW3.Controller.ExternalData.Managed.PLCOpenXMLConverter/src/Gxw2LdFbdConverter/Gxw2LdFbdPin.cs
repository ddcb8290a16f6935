// A pin of a box or parameter: its position relative to the box's top-left corner, its direction,
// flags (negated, carries an id) and the connections that end at it.
using System.Collections.Generic;
using System.Xml;

namespace Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter
{
    public class Gxw2LdFbdPin
    {
        public int m_x;
        public int m_y;
        public int m_id = -1;
        public Gxw2LdFbdPinDirection m_pinDirection;
        public List<Gxw2LdFbdConnection> m_connections = new List<Gxw2LdFbdConnection>();

        protected Gxw2LdFbdPinFlags m_pinFlags;

        public Gxw2LdFbdPin(int x, int y, Gxw2LdFbdPinDirection pinDirection, Gxw2LdFbdPinFlags pinFlags)
        {
            m_x = x;
            m_y = y;
            m_pinDirection = pinDirection;
            m_pinFlags = pinFlags;
        }

        public void SetPinFlag(Gxw2LdFbdPinFlags flag, bool value = true)
        {
            if (value)
            {
                m_pinFlags |= flag;
            }
            else
            {
                m_pinFlags &= ~flag;
            }
        }

        public bool IsPinFlagSet(Gxw2LdFbdPinFlags flag)
        {
            return m_pinFlags.HasFlag(flag);
        }

        public void AddConnection(Gxw2LdFbdConnection connection)
        {
            m_connections.Add(connection);
        }

        /// <summary>
        /// Export to xml: connectionPointIn (with its connections) or connectionPointOut. A
        /// power rail's connection point carries its id as formalParameter, which is how the
        /// connections name it.
        /// </summary>
        public void Export(XmlWriter xmlWriter, bool isRailConnPoint)
        {
            xmlWriter.WriteStartElement((Gxw2LdFbdPinDirection.In == m_pinDirection) ? "connectionPointIn" : "connectionPointOut");
            if (isRailConnPoint)
            {
                xmlWriter.WriteStartAttribute("formalParameter");
                xmlWriter.WriteValue(m_id);
                xmlWriter.WriteEndAttribute();
            }

            xmlWriter.WriteStartElement("relPosition");
            xmlWriter.WriteStartAttribute("x");
            xmlWriter.WriteValue(m_x);
            xmlWriter.WriteEndAttribute();
            xmlWriter.WriteStartAttribute("y");
            xmlWriter.WriteValue(m_y);
            xmlWriter.WriteEndAttribute();
            xmlWriter.WriteEndElement();

            if (Gxw2LdFbdPinDirection.In == m_pinDirection)
            {
                foreach (Gxw2LdFbdConnection connection in m_connections)
                {
                    connection.Export(xmlWriter);
                }
            }
            xmlWriter.WriteEndElement();
        }
    }
}
