/*
 * Holds the display and behaviour settings of one base unit as a flat set of fields, each exposed
 * through a property with a plain getter and setter. No member validates, converts or links
 * values: integer codes such as MainType, SubType, ObjectType and the alignment values are stored
 * as raw ints, and any int is accepted. The class is marked Serializable and derives from
 * XMLObjectInfo; the string constructor hands its argument to that base class, while the
 * parameterless one leaves every field at its default. Reading a property never changes state, so
 * the order in which properties are set does not matter.
 */
using System.Drawing;
using System.Windows.Forms;

namespace syroBex.Navigator.QnXUnitConfig.Data {
    /// <summary>
    /// ベースユニット情報XML定義
    /// </summary>
    [System.Serializable]
    public class XMLBaseUnit : XMLObjectInfo {

        /// <summary>
        /// Under the parameterless constructor the strings start as null, not empty, so code
        /// reading CategoryName, TypeName, FrameDispName or Comment on a fresh object must handle
        /// null.
        /// </summary>
        private string m_CategoryName;
        private string m_TypeName;
        /// <summary>
        /// Stored as plain ints with no range or enum check, so a value that matches no known type
        /// is kept unchanged; every int field defaults to 0.
        /// </summary>
        private int m_MainType;
        private int m_SubType;
        private int m_ObjectType;
        private int m_ObjectSubInfo;
        /// <summary>
        /// SizeF, Padding and Point are structs, so their getters return copies; a member such as
        /// InitSize.Width cannot be changed through the property, and a whole new value has to be
        /// assigned through the setter.
        /// </summary>
        private SizeF m_InitSize;
        private SizeF m_MinimamSize;
        /// <summary>
        /// Every bool field defaults to false, so a flag that is not set after construction reads
        /// as off.
        /// </summary>
        private bool m_ResizeGridgUnit;
        private bool m_AllowChanegHeight;
        private bool m_AllowChangeWidth;
        private int m_AspectRatioType;
        private bool m_MoveGridgUnit;
        private bool m_AutoConnect;
        private bool m_LabelFlag;
        private int m_LabelBase;
        private int m_LabelMargine;
        private bool m_EnableCentralPort;
        private int m_ColorAlphaFactor;
        private bool m_Highlights;
        /// <summary>
        /// Padding comes from Windows Forms, so this data class needs that assembly as well as
        /// System.Drawing.
        /// </summary>
        private Padding m_UnitDispPadding;
        private int m_UnitDispHorizontalAlignment;
        private int m_UnitDispVerticalAlignment;
        /// <summary>
        /// XMLColorInfo is a class, so the getter hands out the stored instance itself: changing A,
        /// R, G or B on it changes this unit's color. It is null until set.
        /// </summary>
        private XMLColorInfo m_UnitDispFontColor;
        private int m_UnitDispFontOrientation;
        private Point m_AttachPosition;
        private bool m_Attachable;
        private string m_FrameDispName;
        private bool m_AllowDelete;
        private bool m_AllowCopy;
        private bool m_ParameterSetInfoShow;
        private bool m_AttachErrShow;
        private bool m_ArrangementCheck;
        private bool m_CanNumbering;
        private int m_GOTPortType;
        private string m_Comment;

        /// <summary>
        /// Each property reads and writes its field directly. For this Serializable type, renaming
        /// a private field changes the field names that formatter-based serialization records, even
        /// when the property name stays the same.
        /// </summary>
        public string CategoryName {
            get {
                return m_CategoryName;
            }
            set {
                m_CategoryName = value;
            }
        }
        public string TypeName {
            get {
                return m_TypeName;
            }
            set {
                m_TypeName = value;
            }
        }
        public int MainType {
            get {
                return m_MainType;
            }
            set {
                m_MainType = value;
            }
        }
        public int SubType {
            get {
                return m_SubType;
            }
            set {
                m_SubType = value;
            }
        }
        public int ObjectType {
            get {
                return m_ObjectType;
            }
            set {
                m_ObjectType = value;
            }
        }
        public int ObjectSubInfo {
            get {
                return m_ObjectSubInfo;
            }
            set {
                m_ObjectSubInfo = value;
            }
        }
        public SizeF InitSize {
            get {
                return m_InitSize;
            }
            set {
                m_InitSize = value;
            }
        }
        public SizeF MinimamSize {
            get {
                return m_MinimamSize;
            }
            set {
                m_MinimamSize = value;
            }
        }
        public bool ResizeGridgUnit {
            get {
                return m_ResizeGridgUnit;
            }
            set {
                m_ResizeGridgUnit = value;
            }
        }
        public bool AllowChanegHeight {
            get {
                return m_AllowChanegHeight;
            }
            set {
                m_AllowChanegHeight = value;
            }
        }
        public bool AllowChangeWidth {
            get {
                return m_AllowChangeWidth;
            }
            set {
                m_AllowChangeWidth = value;
            }
        }
        public int AspectRatioType {
            get {
                return m_AspectRatioType;
            }
            set {
                m_AspectRatioType = value;
            }
        }
        public bool MoveGridgUnit {
            get {
                return m_MoveGridgUnit;
            }
            set {
                m_MoveGridgUnit = value;
            }
        }
        public bool AutoConnect {
            get {
                return m_AutoConnect;
            }
            set {
                m_AutoConnect = value;
            }
        }
        public bool LabelFlag {
            get {
                return m_LabelFlag;
            }
            set {
                m_LabelFlag = value;
            }
        }
        public int LabelBase {
            get {
                return m_LabelBase;
            }
            set {
                m_LabelBase = value;
            }

        }
        public int LabelMargine {
            get {
                return m_LabelMargine;
            }
            set {
                m_LabelMargine = value;
            }

        }
        public bool EnableCentralPort {
            get {
                return m_EnableCentralPort;
            }
            set {
                m_EnableCentralPort = value;
            }
        }
        public int ColorAlphaFactor {
            get {
                return m_ColorAlphaFactor;
            }
            set {
                m_ColorAlphaFactor = value;
            }
        }
        public bool Highlights {
            get {
                return m_Highlights;
            }
            set {
                m_Highlights = value;
            }
        }
        public Padding UnitDispPadding {
            get {
                return m_UnitDispPadding;
            }
            set {
                m_UnitDispPadding = value;
            }
        }
        public int UnitDispHorizontalAlignment {
            get {
                return m_UnitDispHorizontalAlignment;
            }
            set {
                m_UnitDispHorizontalAlignment = value;
            }
        }
        public int UnitDispVerticalAlignment {
            get {
                return m_UnitDispVerticalAlignment;
            }
            set {
                m_UnitDispVerticalAlignment = value;
            }
        }
        public XMLColorInfo UnitDispFontColor {
            get {
                return m_UnitDispFontColor;
            }
            set {
                m_UnitDispFontColor = value;
            }
        }
        public int UnitDispFontOrientation {
            get {
                return m_UnitDispFontOrientation;
            }
            set {
                m_UnitDispFontOrientation = value;
            }
        }
        public Point AttachPosition {
            get {
                return m_AttachPosition;
            }
            set {
                m_AttachPosition = value;
            }
        }
        public bool Attachable {
            get {
                return m_Attachable;
            }
            set {
                m_Attachable = value;
            }
        }
        public string FrameDispName {
            get {
                return m_FrameDispName;
            }
            set {
                m_FrameDispName = value;
            }
        }
        public bool AllowDelete {
            get {
                return m_AllowDelete;
            }
            set {
                m_AllowDelete = value;
            }
        }
        public bool AllowCopy {
            get {
                return m_AllowCopy;
            }
            set {
                m_AllowCopy = value;
            }
        }
        public bool ParameterSetInfoShow {
            get {
                return m_ParameterSetInfoShow;
            }
            set {
                m_ParameterSetInfoShow = value;
            }
        }
        public bool AttachErrShow {
            get {
                return m_AttachErrShow;
            }
            set {
                m_AttachErrShow = value;
            }
        }
        public bool ArrangementCheck {
            get {
                return m_ArrangementCheck;
            }
            set {
                m_ArrangementCheck = value;
            }
        }
        public bool CanNumbering {
            get {
                return m_CanNumbering;
            }
            set {
                m_CanNumbering = value;
            }
        }

        public int GOTPortType {
            get {
                return m_GOTPortType;
            }
            set {
                m_GOTPortType = value;
            }
        }

        /// <summary>
        /// Free text that, like the other strings, is null until assigned.
        /// </summary>
        public string Comment {
            get {
                return m_Comment;
            }
            set {
                m_Comment = value;
            }
        }


        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public XMLBaseUnit() { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="value"></param>
        public XMLBaseUnit(string value) : base(value) { }
    }
}
