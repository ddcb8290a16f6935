/*
 * Two serializable data classes that extend XMLBaseUnit. Each adds integer IDs (and, in the
 * profile class, one boolean flag) that are stored only in backing fields behind plain get/set
 * properties. Both classes pass their string constructor argument straight to the base class as
 * the XML value, and the parameterless constructor calls the base default constructor. Neither
 * class adds any validation or logic of its own. The class names match the string constants
 * XML_UNIT_CLASSNAME and XML_PROFILEUNIT_CLASSNAME in QnXUnitConfigDefine.
 */
using System;

namespace syroBex.Navigator.QnXUnitConfig
{

    /// <summary>
    /// ユニットの付加情報.
    /// RにおけるQXUnitConfigコントロールでのマスタXML拡張クラスを実装.
    /// </summary>
    [Serializable]
    public class XMLUnitInfo : QnXUnitConfig.Data.XMLBaseUnit
    {
        /// <summary>
        /// Backing fields for the properties below. Nothing in this class writes them except the
        /// setters, so an instance nobody has set reports 0 for each ID.
        /// </summary>
        private int m_Series;
        private int m_Class;
        private int m_ClassDetail;
        private int m_Type;
        /// <summary>
        /// The setter takes any int, including negative values, without a range check against the
        /// bitmaps that exist.
        /// </summary>
        private int m_UnitDispBitmapNo;

        /// <summary>
        /// SeriesIDを取得する.
        /// </summary>
        /// <returns>SeriesID</returns>
        public int Series
        {      
            get { return m_Series; }
            set { m_Series = value; }
        }

        /// <summary>
        /// ClassIDを取得する.
        /// </summary>
        /// <returns>ClassID</returns>
        public int Class
        {
            get { return m_Class; }
            set { m_Class = value; }
        }


        /// <summary>
        /// ClassDetailIDを取得する.
        /// </summary>
        /// <returns>ClassDetailID</returns>
        public int ClassDetail
        {       
            get { return m_ClassDetail; }
            set { m_ClassDetail = value; }
        }

        /// <summary>
        /// Typeを取得する.
        /// </summary>
        /// <returns>Type</returns>
        public int Type
        {
            
            get { return m_Type; }
            set { m_Type = value; }
        }
        /// <summary>
        /// ユニット表示に用いるビットマップ番号.
        /// </summary>
        public int UnitDispBitmapNo
        {
            get { return m_UnitDispBitmapNo; }
            set { m_UnitDispBitmapNo = value; }
        }

        /// <summary>
        /// XMLUnitInfo.
        /// </summary>
        public XMLUnitInfo()
          : base()
        {

        }

        /// <summary>
        /// XMLUnitInfo.
        /// </summary>
        /// <param name="value">XML値</param>
        public XMLUnitInfo(string value)
            : base(value)
        {

        }
    }

     /// <summary>
    /// ユニットの付加情報.
    /// </summary>
    [Serializable]
    public class XMLProfileUnitInfo : QnXUnitConfig.Data.XMLBaseUnit
    {

        /// <summary>
        /// CategoryID has no summary, unlike the fields that follow. Like the others, it starts at
        /// 0 from field initialization and changes only through its setter.
        /// </summary>
        private int m_CategoryID;

        /// <summary>ベース種別</summary>
        private int m_BaseType;
        /// <summary>ベース属性</summary>
        private int m_BaseAttr;
        /// <summary>電源形名</summary>
        private int m_PowerType;
        /// <summary>増設フラグ.</summary>
        private bool m_ConnectPointFlg;


        /// <summary>
        /// CategoryIDを取得する.
        /// </summary>
        /// <returns>CategoryID</returns>
        public int CategoryID
        {
            get { return m_CategoryID; }
            set { m_CategoryID = value; }
        }


        /// <summary>
        /// BaseTypeを取得する.
        /// </summary>
        /// <returns>BaseType</returns>
        public int BaseType
        {
            get { return m_BaseType; }
            set { m_BaseType = value; }
        }

        /// <summary>
        /// BaseAttrを取得する.
        /// </summary>
        /// <returns>BaseAttr</returns>
        public int BaseAttr
        {
            get { return m_BaseAttr; }
            set { m_BaseAttr = value; }
        }
        /// <summary>
        /// PowerTypeを取得する.
        /// </summary>
        /// <returns>PowerType</returns>
        public int PowerType
        {
            get { return m_PowerType; }
            set { m_PowerType = value; }
        }
        /// <summary>
        /// 接続点フラグ
        /// </summary>
        public bool ConnectPointFlg
        {
            get { return m_ConnectPointFlg; }
            set { m_ConnectPointFlg = value; }
        }
        /// <summary>
        /// XMLProfileUnitInfo.
        /// </summary>
        public XMLProfileUnitInfo()
            : base()
        {

        }


        /// <summary>
        /// XMLProfileUnitInfo.
        /// </summary>
        /// <param name="value">XML値</param>
        public XMLProfileUnitInfo(string value)
            : base(value)
        {
        }
    }

}
