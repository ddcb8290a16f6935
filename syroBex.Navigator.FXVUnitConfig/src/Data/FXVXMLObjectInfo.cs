/*
 * Fills a derived object's properties from an XML string by reflection. Each public property's
 * name is used as the tag to look up in the string. The first value found is converted according
 * to the property type's short name. Int32, String and Boolean values are converted directly,
 * while Point, SizeF and Padding values are assembled from inner tags. A property of type
 * FXVXMLColorInfo is filled by running this same constructor again on the inner text. Properties
 * whose tag is absent, or whose type is not listed, keep their defaults.
 */
namespace syroBex.Navigator.FXVUnitConfig.Data
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;

    using syroBex.Navigator.FXVUnitConfig.Utility;

    /// <summary>
    /// XMLシリアル化基底クラス　FXVXMLObjectInfo
    /// </summary>
    [Serializable()]
    public class FXVXMLObjectInfo
    {
        #region 定数

        /// <summary>
        /// Int32
        /// </summary>
        public const string TYPE_INT32 = "Int32";

        /// <summary>
        /// String
        /// </summary>
        public const string TYPE_STRING = "String";

        /// <summary>
        /// Point
        /// </summary>
        public const string TYPE_POINT = "Point";

        /// <summary>
        /// Boolean
        /// </summary>
        public const string TYPE_BOOLEAN = "Boolean";

        /// <summary>
        /// SizeF
        /// </summary>
        public const string TYPE_SIZEF = "SizeF";

        /// <summary>
        /// FXVXMLColorInfo　色
        /// </summary>
        public const string TYPE_FXV_XMLCOLORINFO = "FXVXMLColorInfo";

        /// <summary>
        /// Padding
        /// </summary>
        public const string TYPE_PADDING = "Padding";

        /// <summary>
        /// XMLタグＸ
        /// </summary>
        public const string TAG_X = "X";

        /// <summary>
        /// XMLタグＹ
        /// </summary>
        public const string TAG_Y = "Y";

        /// <summary>
        /// XMLタグ幅
        /// </summary>
        public const string TAG_WIDTH = "Width";

        /// <summary>
        /// XMLタグ高さ
        /// </summary>
        public const string TAG_HEIGHT = "Height";

        /// <summary>
        /// XMLタグ全部
        /// </summary>
        public const string TAG_ALL = "All";

        /// <summary>
        /// XMLタグ底
        /// </summary>
        public const string TAG_BOTTOM = "Bottom";
        /// <summary>
        /// XMLタグ左
        /// </summary>
        public const string TAG_LEFT = "Left";
        /// <summary>
        /// XMLタグ右
        /// </summary>
        public const string TAG_RIGHT = "Right";
        /// <summary>
        /// XMLタグ先頭
        /// </summary>
        public const string TAG_TOP = "Top";
        #endregion

        /// <summary>
        /// クラスのインスタンスを初期化します
        /// </summary>
        public FXVXMLObjectInfo()
        {
        }

        /// <summary>
        /// ＸＭＬ文字列から各プロパティを設定し、クラスのインスタンスを初期化します
        /// </summary>
        /// <param name="value">ＸＭＬ文字列</param>
        public FXVXMLObjectInfo(string value)
        {
            // GetType() returns the runtime type, so a subclass such as XMLAttachUnit has its own
            // properties filled here and not only this class's.
            foreach (PropertyInfo pi in this.GetType().GetProperties())
            {
                // Name is the short type name without a namespace, which is why the TYPE_
                // constants can be compared to it directly.
                string type = pi.PropertyType.Name;

                // Only the first entry of the returned list is used below, so repeated tags after
                // the first are ignored.
                List<string> lstValue = FXVXMLSerializable.SplitToListForTag(value, pi.Name);

                // With no matching tag the property is skipped and keeps its current value, e.g. 0
                // or false for the ints and bools of XMLAttachUnit.
                if (lstValue.Count > 0)
                {
                    if (TYPE_INT32.Equals(type))
                    {
                        // Convert.ToInt32 throws FormatException on non-numeric text, which aborts
                        // the whole construction.
                        pi.SetValue(this, Convert.ToInt32(lstValue[0]), null);
                    }
                    else if (TYPE_STRING.Equals(type))
                    {
                        pi.SetValue(this, lstValue[0], null);
                    }
                    else if (TYPE_BOOLEAN.Equals(type))
                    {
                        // Convert.ToBoolean accepts "True" or "False" in any letter case; any
                        // other text throws FormatException.
                        pi.SetValue(this, Convert.ToBoolean(lstValue[0]), null);
                    }
                    else if (TYPE_POINT.Equals(type))
                    {
                        // Both X and Y inner tags must be present, because [0] is read without
                        // checking the list count.
                        string strX = FXVXMLSerializable.SplitToListForTag(lstValue[0], TAG_X)[0];
                        string strY = FXVXMLSerializable.SplitToListForTag(lstValue[0], TAG_Y)[0];
                        Point p = new Point(Convert.ToInt32(strX), Convert.ToInt32(strY));
                        pi.SetValue(this, p, null);
                    }
                    else if (TYPE_SIZEF.Equals(type))
                    {
                        string strWidth = FXVXMLSerializable.SplitToListForTag(lstValue[0], TAG_WIDTH)[0];
                        string strHeight = FXVXMLSerializable.SplitToListForTag(lstValue[0], TAG_HEIGHT)[0];
                        // Width and Height go through Convert.ToSingle, so text such as "12.5"
                        // gives a fractional size.
                        SizeF p = new SizeF(Convert.ToSingle(strWidth), Convert.ToSingle(strHeight));
                        pi.SetValue(this, p, null);
                    }
                    else if (TYPE_FXV_XMLCOLORINFO.Equals(type))
                    {
                        // The nested constructor walks FXVXMLColorInfo's own properties, so inner
                        // A, R, G and B tags become its int channel values.
                        pi.SetValue(this, new FXVXMLColorInfo(lstValue[0]), null);
                    }
                    else if (TYPE_PADDING.Equals(type))
                    {
                        // Each of the five inner tags is indexed with [0], so all must be present
                        // in the padding text.
                        string strLeft = FXVXMLSerializable.SplitToListForTag(lstValue[0], TAG_ALL)[0];
                        string strBottom = FXVXMLSerializable.SplitToListForTag(lstValue[0], TAG_BOTTOM)[0];
                        string strLft = FXVXMLSerializable.SplitToListForTag(lstValue[0], TAG_LEFT)[0];
                        string strRight = FXVXMLSerializable.SplitToListForTag(lstValue[0], TAG_RIGHT)[0];
                        string strTop = FXVXMLSerializable.SplitToListForTag(lstValue[0], TAG_TOP)[0];

                        // Padding takes left, top, right, bottom in that order, so Left 1, Top 2,
                        // Right 3, Bottom 4 gives new Padding(1, 2, 3, 4).
                        Padding p = new Padding(Convert.ToInt32(strLft),Convert.ToInt32(strTop),Convert.ToInt32(strRight),Convert.ToInt32(strBottom));
                        pi.SetValue(this, p, null);
                    }

                }
            }
        }
    }
}
