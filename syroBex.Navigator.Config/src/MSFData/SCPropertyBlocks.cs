/*
 * Defines property blocks that hang off SC objects. Each block is an SCPropertyInfo subclass that
 * passes its own PropertyType tag to the base constructor, which is the tag GetPropertyInfo
 * lookups match on. Every block follows the same pattern: a parameterless constructor for a fresh
 * block, a copy constructor that copies each field from a source, and a Clone method that calls
 * the copy constructor. A field added to a block must be copied in its copy constructor too, or
 * clones silently drop it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace syroBex.Navigator.Config.MSFData
{
    /// <summary>Connection points of a unit: their names and kinds.</summary>
    [Serializable]
    public class SCPropertyConnectionPoint : SCPropertyInfo
    {
        /// <summary>
        /// The three lists are filled independently, and nothing in this class keeps their lengths
        /// equal.
        /// </summary>
        public List<string> ConnectionPointArray { get; set; }

        public List<ConnectPointType> ConnectionTypeArray { get; set; }

        /// <summary>Second kind of each connection point (units whose points serve two networks).</summary>
        public List<ConnectPointType> ConnectionType2ndArray { get; set; }

        public SCPropertyConnectionPoint()
            : base(PropertyType.EPROPERTYCONNECTIONPOINT)
        {
            // The lists start empty rather than null, so callers can run foreach over them on a
            // block that has just been created.
            ConnectionPointArray = new List<string>();
            ConnectionTypeArray = new List<ConnectPointType>();
            ConnectionType2ndArray = new List<ConnectPointType>();
        }

        public SCPropertyConnectionPoint(SCPropertyConnectionPoint src)
            : base(src)
        {
            // New lists are built so that adding to or removing from a clone's lists leaves the
            // source untouched. The elements are strings and enum values, so nothing inside them
            // is shared in a way that can change.
            ConnectionPointArray = new List<string>(src.ConnectionPointArray);
            ConnectionTypeArray = new List<ConnectPointType>(src.ConnectionTypeArray);
            ConnectionType2ndArray = new List<ConnectPointType>(src.ConnectionType2ndArray);
        }

        public override object Clone()
        {
            // Clone returns object, so callers cast the result back to the block type.
            return new SCPropertyConnectionPoint(this);
        }
    }

    /// <summary>Which interface and channel list entries a connection uses.</summary>
    [Serializable]
    public class SCPropertyConnectInfo : SCPropertyInfo
    {
        public int IFListPoint { get; set; }

        public int CHListPoint { get; set; }

        public SCPropertyConnectInfo()
            : base(PropertyType.EPROPERTYCONNECTINFO)
        {
        }

        public SCPropertyConnectInfo(SCPropertyConnectInfo src)
            : base(src)
        {
            // Both list positions are plain ints, and a new block starts with 0 for each.
            IFListPoint = src.IFListPoint;
            CHListPoint = src.CHListPoint;
        }

        public override object Clone()
        {
            return new SCPropertyConnectInfo(this);
        }
    }

    /// <summary>Whether and how a unit is shown as mounted.</summary>
    [Serializable]
    public class SCPropertyDisplayUnit : SCPropertyInfo
    {
        public bool Mount { get; set; }

        public DisplayUnitType DisplayUnitType { get; set; }

        public SCPropertyDisplayUnit()
            : base(PropertyType.EPROPERTYDISPLAYUNIT)
        {
        }

        public SCPropertyDisplayUnit(SCPropertyDisplayUnit src)
            : base(src)
        {
            Mount = src.Mount;
            DisplayUnitType = src.DisplayUnitType;
        }

        public override object Clone()
        {
            return new SCPropertyDisplayUnit(this);
        }
    }

    /// <summary>Functions a unit uses (bit flags).</summary>
    [Serializable]
    public class SCPropertyUseFunction : SCPropertyInfo
    {
        /// <summary>
        /// A new block starts with 0, which means no flag is set.
        /// </summary>
        public uint UseFunc { get; set; }

        public SCPropertyUseFunction()
            : base(PropertyType.EPROPERTYUSEFUNCTION)
        {
        }

        public SCPropertyUseFunction(SCPropertyUseFunction src)
            : base(src)
        {
            UseFunc = src.UseFunc;
        }

        public override object Clone()
        {
            return new SCPropertyUseFunction(this);
        }
    }

    /// <summary>Fill colour of a drawn object.</summary>
    [Serializable]
    public class SCPropertyColor : SCPropertyInfo
    {
        /// <summary>
        /// A new block holds default(Color), which is Color.Empty, until a colour is assigned.
        /// </summary>
        public Color FillColor { get; set; }

        public SCPropertyColor()
            : base(PropertyType.EPROPERTYCOLOR)
        {
        }

        public SCPropertyColor(SCPropertyColor src)
            : base(src)
        {
            FillColor = src.FillColor;
        }

        public override object Clone()
        {
            return new SCPropertyColor(this);
        }
    }

    /// <summary>Line colour, style and width of a drawn object.</summary>
    [Serializable]
    public class SCPropertyLine : SCPropertyInfo
    {
        /// <summary>Native line style numbers.</summary>
        public const uint PNV_PROPERTY_LINESTYLE_SOLID = 0;
        /// <summary>
        /// These native numbers do not line up with DashStyle's values. DashStyle.Dash is 1, while
        /// dash here is 2, so converting to or from LineStyle needs an explicit mapping rather than
        /// a cast.
        /// </summary>
        public const uint PNV_PROPERTY_LINESTYLE_ROUNDDOT = 1;
        public const uint PNV_PROPERTY_LINESTYLE_DASH = 2;
        public const uint PNV_PROPERTY_LINESTYLE_DASHDOT = 3;
        public const uint PNV_PROPERTY_LINESTYLE_DASHDOTDOT = 4;

        public Color LineColor { get; set; }

        public DashStyle LineStyle { get; set; }

        /// <summary>
        /// A new block has width 0 until it is set.
        /// </summary>
        public float LineSize { get; set; }

        public SCPropertyLine()
            : base(PropertyType.EPROPERTYLINE)
        {
        }

        public SCPropertyLine(SCPropertyLine src)
            : base(src)
        {
            LineColor = src.LineColor;
            LineStyle = src.LineStyle;
            LineSize = src.LineSize;
        }

        public override object Clone()
        {
            return new SCPropertyLine(this);
        }
    }

    /// <summary>Font of a drawn text.</summary>
    [Serializable]
    public class SCPropertyFont : SCPropertyInfo
    {
        public bool FontAttribute { get; set; }

        public string FontTypeName { get; set; }

        /// <summary>
        /// This is a ushort, not System.Drawing.FontStyle, so it is copied as a plain number.
        /// </summary>
        public ushort FontStyle { get; set; }

        public float FontSize { get; set; }

        public Color FontColor { get; set; }

        public int Position { get; set; }

        public SCPropertyFont()
            : base(PropertyType.EPROPERTYFONT)
        {
            // The name starts empty rather than null. The copy constructor shares the string
            // reference, which is harmless because strings are immutable.
            FontTypeName = string.Empty;
        }

        public SCPropertyFont(SCPropertyFont src)
            : base(src)
        {
            FontAttribute = src.FontAttribute;
            FontTypeName = src.FontTypeName;
            FontStyle = src.FontStyle;
            FontSize = src.FontSize;
            FontColor = src.FontColor;
            Position = src.Position;
        }

        public override object Clone()
        {
            return new SCPropertyFont(this);
        }
    }

    /// <summary>File an object links to, and whether it was imported.</summary>
    [Serializable]
    public class SCPropertyLinkFileInfo : SCPropertyInfo
    {
        public string LinkFilePath { get; set; }

        public bool ImportFlg { get; set; }

        public string WsLinkFilePath { get; set; }

        public SCPropertyLinkFileInfo()
            : base(PropertyType.EPROPERTYLINKFILEINFO)
        {
            // Both paths start empty rather than null, so string comparisons on a new block do not
            // throw.
            LinkFilePath = string.Empty;
            WsLinkFilePath = string.Empty;
        }

        public SCPropertyLinkFileInfo(SCPropertyLinkFileInfo src)
            : base(src)
        {
            LinkFilePath = src.LinkFilePath;
            ImportFlg = src.ImportFlg;
            WsLinkFilePath = src.WsLinkFilePath;
        }

        public override object Clone()
        {
            return new SCPropertyLinkFileInfo(this);
        }
    }
}
