// A formal parameter of a function or function block box: id, direction, name, flags and its
// IN and/or OUT pin.
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;

namespace Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter.Gxw2LdFbdConverter
{
    public class Gxw2LdFbdParameter
    {
        public int m_id;
        public Gxw2LdFbdParamDirection m_direction;
        public string m_name;

        /// <summary>
        /// Bit set of parameter flags, changed only through SetParamFlag; Export writes a hidden
        /// attribute when the Hidden bit is set.
        /// </summary>
        protected Gxw2LdFbdParamFlags m_paramFlags;
        /// <summary>
        /// Pins in the order they were added; GetPin returns the first pin of a direction, so a
        /// later pin with the same direction is never exported.
        /// </summary>
        protected List<Gxw2LdFbdPin> m_pins = new List<Gxw2LdFbdPin>();

        public Gxw2LdFbdParameter(int id, Gxw2LdFbdParamDirection direction, string name)
        {
            m_id = id;
            m_direction = direction;
            m_name = name;
        }

        /// <summary>
        /// A true value ORs the flag's bits in and a false value clears them with AND NOT; all
        /// other bits stay as they were.
        /// </summary>
        public void SetParamFlag(Gxw2LdFbdParamFlags flag, bool value = true)
        {
            if (value)
            {
                m_paramFlags |= flag;
            }
            else
            {
                m_paramFlags &= ~flag;
            }
        }

        public bool IsParamFlagSet(Gxw2LdFbdParamFlags flag)
        {
            // True only when every bit of the given flag is set.
            return m_paramFlags.HasFlag(flag);
        }

        public void AddPin(Gxw2LdFbdPin pin)
        {
            m_pins.Add(pin);
        }

        /// <summary>
        /// Adds the pin a connectionPointIn/connectionPointOut element describes: its relPosition
        /// (x in grid cells, y in rows of 4 units) and the negation of the variable it belongs to.
        /// </summary>
        public void AddPin(XElement connPoint, Gxw2LdFbdPinDirection pinDirection)
        {
            int x = 0;
            int y = 0;
            // A connection point without relPosition keeps its pin at 0,0.
            XElement relPosition = connPoint.Element(Gxw2LdFbdConstants.nameSpace + "relPosition");
            if (null != relPosition)
            {
                // A relPosition with y="2" gives y = 8; a missing or non-integer x or y attribute
                // makes the cast throw.
                x = (int)relPosition.Attribute("x") * Gxw2LdFbdBodyImportData.GridSizeW;
                y = (int)relPosition.Attribute("y") * 4;
            }

            // Negation is read from the enclosing variable element, not the connection point; a
            // missing parent or attribute counts as not negated.
            XAttribute negatedAttrib = (null != connPoint.Parent) ? connPoint.Parent.Attribute("negated") : null;
            bool negated = (null != negatedAttrib) && (bool)negatedAttrib;

            AddPin(new Gxw2LdFbdPin(x, y, pinDirection, negated ? Gxw2LdFbdPinFlags.Negated : Gxw2LdFbdPinFlags.Void));
        }

        public Gxw2LdFbdPin GetPin(Gxw2LdFbdPinDirection pinDirection)
        {
            // Returns null when no pin has that direction, which Export checks before using either
            // pin.
            return m_pins.Find(p => p.m_pinDirection == pinDirection);
        }

        /// <summary>Export to xml as a block's variable element.</summary>
        public void Export(XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("variable");
            xmlWriter.WriteAttributeString("formalParameter", m_name);

            Gxw2LdFbdPin pinIn = GetPin(Gxw2LdFbdPinDirection.In);
            Gxw2LdFbdPin pinOut = GetPin(Gxw2LdFbdPinDirection.Out);
            // IN and OUT share one variable element, so negated="true" is written once if either
            // pin is negated.
            if ((null != pinIn && pinIn.IsPinFlagSet(Gxw2LdFbdPinFlags.Negated))
                || (null != pinOut && pinOut.IsPinFlagSet(Gxw2LdFbdPinFlags.Negated)))
            {
                xmlWriter.WriteAttributeString("negated", "true");
            }
            if (IsParamFlagSet(Gxw2LdFbdParamFlags.Hidden))
            {
                xmlWriter.WriteAttributeString("hidden", "true");
            }

            // The IN pin is always written before the OUT pin.
            if (null != pinIn)
            {
                pinIn.Export(xmlWriter, false);
            }
            if (null != pinOut)
            {
                pinOut.Export(xmlWriter, false);
            }
            xmlWriter.WriteEndElement();
        }
    }
}
