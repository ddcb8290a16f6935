/*
 * Fills an object's public properties from one tagged text value by reflection. The string
 * constructor looks up each property by its name in that text, takes the first match and converts
 * it according to the property's short type name. Int32, String and Boolean values convert
 * directly. Point, SizeF and Padding values are themselves tagged text, which is split again by
 * the component tags. XMLColorInfo values are handed whole to that type's own string constructor.
 */
using System.Drawing;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Reflection;
using syroBex.Navigator.Config.Utility;

namespace syroBex.Navigator.QnXUnitConfig.Data
{
    [Serializable]
    public class XMLObjectInfo
    {
        /// <summary>
        /// These are compared with PropertyInfo.PropertyType.Name, the short type name without
        /// namespace, so any type sharing one of these short names takes the same branch.
        /// </summary>
        public const string TYPE_INT32 = "Int32";
        public const string TYPE_STRING = "String";
        public const string TYPE_POINT = "Point";
        public const string TYPE_BOOLEAN = "Boolean";
        public const string TYPE_SIZEF = "SizeF";
        public const string TYPE_XMLCOLORINFO = "XMLColorInfo";
        public const string TYPE_PADDING = "Padding";
        /// <summary>
        /// These are the component tags searched for inside a Point, SizeF or Padding value.
        /// </summary>
        public const string TAG_X = "X";
        public const string TAG_Y = "Y";
        public const string TAG_WIDTH = "Width";
        public const string TAG_HEIGHT = "Height";
        public const string TAG_ALL = "All";
        public const string TAG_BOTTOM = "Bottom";
        public const string TAG_LEFT = "Left";
        public const string TAG_RIGHT = "Right";
        public const string TAG_TOP = "Top";

        /// <summary>
        /// Leaves every property at its default value.
        /// </summary>
        public XMLObjectInfo()
        {
        }

        public XMLObjectInfo(string value)
        {
            // GetType() returns the runtime type, so public properties declared in derived classes
            // are filled too. Properties whose type matches no branch stay unchanged.
            foreach (PropertyInfo p in GetType().GetProperties())
            {
                string name = p.PropertyType.Name;
                List<string> pvalue = XMLSerializable.SplitToListForTag(value, p.Name);

                // A property whose name does not occur in the text keeps its current value. When
                // several matches come back, only the first is used.
                if (pvalue.Count > 0)
                {
                    if (TYPE_INT32.Equals(name))
                    {
                        // Text such as "12" gives 12, while non-numeric text throws
                        // FormatException and ends the whole constructor.
                        p.SetValue(this, Convert.ToInt32(pvalue[0]), null);
                    }
                    else if (TYPE_STRING.Equals(name))
                    {
                        p.SetValue(this, pvalue[0], null);
                    }
                    else if (TYPE_BOOLEAN.Equals(name))
                    {
                        p.SetValue(this, Convert.ToBoolean(pvalue[0]), null);
                    }
                    else if (TYPE_POINT.Equals(name))
                    {
                        // Indexing [0] throws ArgumentOutOfRangeException when the component tag
                        // is missing from the nested text.
                        string x = XMLSerializable.SplitToListForTag(pvalue[0], TAG_X)[0];
                        string y = XMLSerializable.SplitToListForTag(pvalue[0], TAG_Y)[0];
                        Point pt = new Point(Convert.ToInt32(x), Convert.ToInt32(y));

                        p.SetValue(this, pt, null);
                    }
                    else if (TYPE_SIZEF.Equals(name))
                    {
                        string width = XMLSerializable.SplitToListForTag(pvalue[0], TAG_WIDTH)[0];
                        string height = XMLSerializable.SplitToListForTag(pvalue[0], TAG_HEIGHT)[0];
                        // Width and height go through Convert.ToSingle, so fractional text such as
                        // "12.5" gives a float.
                        SizeF size = new SizeF(Convert.ToSingle(width), Convert.ToSingle(height));

                        p.SetValue(this, size, null);
                    }
                    else if (TYPE_XMLCOLORINFO.Equals(name))
                    {
                        // The nested text is passed unsplit, so XMLColorInfo does its own tag
                        // parsing.
                        p.SetValue(this, new XMLColorInfo(pvalue[0]), null);
                    }
                    else if (TYPE_PADDING.Equals(name))
                    {
                        string all = XMLSerializable.SplitToListForTag(pvalue[0], TAG_ALL)[0];
                        string bottom = XMLSerializable.SplitToListForTag(pvalue[0], TAG_BOTTOM)[0];
                        string left = XMLSerializable.SplitToListForTag(pvalue[0], TAG_LEFT)[0];
                        string right = XMLSerializable.SplitToListForTag(pvalue[0], TAG_RIGHT)[0];
                        string top = XMLSerializable.SplitToListForTag(pvalue[0], TAG_TOP)[0];

                        // Padding's constructor order is left, top, right, bottom, so the parsed
                        // sides are passed in that order rather than the order they were read.
                        Padding padding = new Padding(Convert.ToInt32(left), Convert.ToInt32(top), Convert.ToInt32(right), Convert.ToInt32(bottom));
                        p.SetValue(this, padding, null);
                    }
                }
            }
        }
    }
}
