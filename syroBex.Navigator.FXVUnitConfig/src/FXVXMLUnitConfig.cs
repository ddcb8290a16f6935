/*
 * Defines two serializable data holders for reading and writing unit configuration as XML. Both
 * derive from FXVXMLBaseUnit and add only integer fields exposed through plain get/set properties.
 */
using syroBex.Navigator.FXVUnitConfig.Data;
using System;
using System.Xml.Serialization;

namespace syroBex.Navigator.FXVUnitConfig
{
    /// <summary>
    /// プロファイルユニット情報クラス
    /// XML読込・書込用
    /// </summary>
    [Serializable]
    public class FXVXMLProfileUnitInfo : FXVXMLBaseUnit
    {
        /// <summary>
        /// Backing field for UnitKind. It stays 0 until a caller or deserialization sets it.
        /// </summary>
        private int m_UnitKind;
        public int UnitKind
        {
            get { return m_UnitKind; }
            set { m_UnitKind = value; }
        }
        /// <summary>
        /// This parameterless constructor leaves every field at 0, which lets an XML serializer
        /// create the object before filling its properties.
        /// </summary>
        public FXVXMLProfileUnitInfo()
        {

        }
        /// <summary>
        /// Passes the string straight to the base constructor and sets no field of its own.
        /// </summary>
        public FXVXMLProfileUnitInfo(string value) : base(value)
        { }
    }

    /// <summary>
    /// ユニット情報クラス
    /// XML読込書込用
    /// </summary>
    [Serializable]
    public class FXVXMLUnitInfo : FXVXMLBaseUnit
    {
        /// <summary>
        /// The five fields below start at 0 and change only through their matching properties.
        /// </summary>
        private int m_Series;
        private int m_Class;
        private int m_ClassDetail;
        private int m_Type;
        private int m_UnitDispBitmapNo;
        public int Series
        {
            get { return m_Series; }
            set { m_Series = value; }
        }
        public int Class
        {
            get { return m_Class; }
            set { m_Class = value; }
        }
        public int ClassDetail
        {
            get { return m_ClassDetail; }
            set { m_ClassDetail = value; }
        }
        public int Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }
        public int UnitDispBitmapNo
        {
            get { return m_UnitDispBitmapNo; }
            set { m_UnitDispBitmapNo = value; }
        }
        public FXVXMLUnitInfo()
        {

        }

        public FXVXMLUnitInfo(string value) : base(value)
        { }
    }
}
