/*
 * Serializable data holder for one unit definition, extending FXVXMLObjectInfo with category, type
 * codes, drawing size and resize rules, label layout, display padding, alignment and font, attach
 * position and flags, edit permissions and a comment. Every property is a plain get/set over its
 * own private field, with no validation, no cross-checks between related values and no change
 * notification, so any consistency between fields is left to the code that fills them. Unset
 * fields keep their language defaults: null for strings and the colour reference, false for flags,
 * zero for integers, and all-zero sizes, padding and point. Because the class is marked
 * [Serializable], every field, including the FXVXMLColorInfo reference, is part of the serialized
 * state, so a type added as a field must itself be serializable. One constructor takes no
 * arguments and the other passes its string straight to the base class, with nothing set here in
 * either case.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.FXVUnitConfig;

namespace syroBex.Navigator.FXVUnitConfig.Data {
    /// <summary>
    /// FXV関連ユニットのプロパティ用機能定義クラス
    /// </summary>
    [Serializable]
    public class FXVXMLBaseUnit : syroBex.Navigator.FXVUnitConfig.Data.FXVXMLObjectInfo {

        #region フィールド

        /// <summary>カテゴリ名</summary>
        private string m_CategoryName = null;
        /// <summary>カテゴリID</summary>
        private int m_CategoryID;
        /// <summary>描画名</summary>
        private string m_TypeName = null;
        /// <summary>メインタイプ</summary>
        private int m_MainType;
        /// <summary>サブタイプ</summary>
        private int m_SubType;

        /// <summary>KindFlag</summary>
        private int m_KindFlag;
        /// <summary>ObjectType</summary>
        private int m_ObjectType;
        /// <summary>ObjectSubInfo</summary>
        private int m_ObjectSubInfo;

        #region TypeInfo判別用データ格納領域
        /// <summary>初期サイズ</summary>
        private SizeF m_InitSize;
        /// <summary>最小サイズ</summary>
        private SizeF m_MinimamSize;
        /// <summary>配置時リサイズ属性</summary>
        private bool m_ResizeGridgUnit = false;
        /// <summary>高さ可変属性</summary>
        private bool m_AllowChanegHeight = false;
        /// <summary>幅可変属性</summary>
        private bool m_AllowChangeWidth = false;
        /// <summary>外接矩形ﾘｻｲｽﾞ認可属性</summary>
        private int m_AspectRatioType;
        /// <summary>移動制限属性</summary>
        private bool m_MoveGridgUnit = false;
        /// <summary>割り込み属性</summary>
        private bool m_AutoConnect = false;
        /// <summary>名称表示</summary>
        private bool m_LabelFlag = false;
        /// <summary>名称ベース</summary>
        private int m_LabelBase;
        /// <summary>名称マージン</summary>
        private int m_LabelMargine;
        /// <summary>中央接続点</summary>
        private bool m_EnableCentralPort = false;
        /// <summary>
        /// A zero alpha factor is the default when the definition does not set it.
        /// </summary>
        private int m_ColorAlphaFactor = 0;
        /// <summary>
        /// No initializer is given, but the field still starts false, the same as the flags above
        /// that are set to false explicitly.
        /// </summary>
        private bool m_Highlights;

        /// <summary>
        /// ユニット表示領域(外側にpaddingのイメージ)
        /// </summary>
        private Padding m_UnitDispPadding;
        /// <summary>
        /// Alignment and orientation are kept as plain integers read from the definition and are
        /// not checked against any range here.
        /// </summary>
        private int m_UnitDispHorizontalAlignment;
        /// <summary>
        /// Zero until assigned, like the horizontal alignment, and accepted as any integer.
        /// </summary>
        private int m_UnitDispVerticalAlignment;
        /// <summary>
        /// The colour object stays null until a setter assigns one, so readers of UnitDispFontColor
        /// must allow for null.
        /// </summary>
        private FXVXMLColorInfo m_UnitDispFontColor = null;
        /// <summary>
        /// Kept as a raw integer with a default of zero; nothing here turns it into an angle or
        /// direction.
        /// </summary>
        private int m_UnitDispFontOrientation;

        /// <summary>
        /// Point is a value type, so an unset attach position reads as (0, 0).
        /// </summary>
        private Point m_AttachPosition;
        /// <summary>アタッチ移動属性</summary>
        private bool m_Attachable = false;
        /// <summary>描画用フレーム名</summary>
        private string m_FrameDispName = null;

        /// <summary>削除許可属性</summary>
        private bool m_AllowDelete;
        /// <summary>コピー許可属性</summary>
        private bool m_AllowCopy;
        /// <summary>パラメータ設定情報表示属性</summary>
        private bool m_ParameterSetInfoShow = false;

        /// <summary>ユニット編集用、アタッチエラー時の再帰的な処理制御のためにアタッチしていないユニットを少し光らせる</summary>
        private bool m_AttachErrShow = false;
		/// <summary>配置確認設定</summary>
        private bool m_ArrangementCheck;

		/// <summary>付番有無</summary>
		private bool m_CanNumbering = false;

        /// <summary>GOTのポートタイプ</summary>
        private int m_GOTPortType;

        /// <summary>コメント</summary>
        private string _comment = null;
        #endregion

        #endregion

        #region プロパティ

        #region TypeInfo判別用データプロパティ

        /// <summary>
        /// カテゴリ名
        /// </summary>
        public string CategoryName {
            // Returns null when the name has never been set, because the field starts as null.
            get {
                return m_CategoryName;
            }
            set {
                // Any string is stored as given, including null or an empty string.
                m_CategoryName = value;
            }
        }
        /// <summary>
        /// カテゴリID
        /// </summary>
        public int CategoryID {
            get {
                // Reads zero when no ID has been assigned, as an int field defaults to zero.
                return m_CategoryID;
            }
            set {
                m_CategoryID = value;
            }
        }

        /// <summary>
        /// 描画名
        /// </summary>
        public string TypeName {
            get {
                return m_TypeName;
            }
            set {
                m_TypeName = value;
            }
        }

        /// <summary>
        /// メインタイプ
        /// </summary>
        public int MainType {
            get {
                return m_MainType;
            }
            set {
                // MainType and SubType are set separately, and nothing here keeps the two
                // consistent with each other.
                m_MainType = value;
            }
        }

        /// <summary>
        /// サブタイプ
        /// </summary>
        public int SubType {
            get {
                return m_SubType;
            }
            set {
                m_SubType = value;
            }
        }

        /// <summary>KindFlag</summary>
        public int KindFlag {
            get {
                // The flag value is returned exactly as stored; no bit tests or masking happen
                // here.
                return m_KindFlag;
            }
            set {
                m_KindFlag = value;
            }
        }

        /// <summary>ObjectType</summary>
        public int ObjectType {
            get {
                return m_ObjectType;
            }
            set {
                m_ObjectType = value;
            }
        }

        /// <summary>ObjectSubInfo</summary>
        public int ObjectSubInfo {
            get {
                return m_ObjectSubInfo;
            }
            set {
                m_ObjectSubInfo = value;
            }
        }

        #region Unit基準 プロパティ

        /// <summary>
        /// 初期サイズ
        /// </summary>
        public SizeF InitSize {
            // SizeF is a struct, so the getter returns a copy; to change the size, assign a whole
            // new SizeF through the setter.
            get {
                return m_InitSize;
            }
            set {
                // The initial size is not compared with MinimamSize, so a value smaller than the
                // minimum is stored unchanged.
                m_InitSize = value;
            }
        }
        /// <summary>
        /// 最小サイズ
        /// </summary>
        public SizeF MinimamSize {
            get {
                // Reads as an all-zero size when never assigned.
                return m_MinimamSize;
            }
            set {
                m_MinimamSize = value;
            }
        }
        /// <summary>
        /// 配置時リサイズ属性
        /// </summary>
        public bool ResizeGridgUnit {
            get {
                return m_ResizeGridgUnit;
            }
            set {
                m_ResizeGridgUnit = value;
            }
        }

        /// <summary>
        /// 高さ可変属性
        /// </summary>
        public bool AllowChanegHeight {
            get {
                return m_AllowChanegHeight;
            }
            set {
                m_AllowChanegHeight = value;
            }
        }

        /// <summary>
        /// 幅可変属性
        /// </summary>
        public bool AllowChangeWidth {
            get {
                return m_AllowChangeWidth;
            }
            set {
                m_AllowChangeWidth = value;
            }
        }
        /// <summary>
        /// 外接矩形ｱｽﾍﾟｸﾄ可変属性
        /// </summary>
        public int AspectRatioType {
            get {
                // Stored as a plain integer with no range check, so any value the caller gives is
                // kept.
                return m_AspectRatioType;
            }
            set {
                m_AspectRatioType = value;
            }
        }

        /// <summary>
        /// 移動制限属性
        /// </summary>
        public bool MoveGridgUnit {
            get {
                return m_MoveGridgUnit;
            }
            set {
                m_MoveGridgUnit = value;
            }
        }

        /// <summary>
        /// 割り込み属性
        /// </summary>
        public bool AutoConnect {
            get {
                return m_AutoConnect;
            }
            set {
                m_AutoConnect = value;
            }
        }

        /// <summary>
        /// 名称表示の有無
        /// </summary>
        public bool LabelFlag {
            get {
                return m_LabelFlag;
            }
            set {
                m_LabelFlag = value;
            }
        }

        /// <summary>
        /// ラベルのベース位置(LABEL_BASE_LEFT、LABEL_BASE_UNDER、LABEL_BASE_CENTER)
        /// </summary>
        public int LabelBase {
            get {
                // The setter accepts any integer, including values outside the base positions
                // listed in the summary.
                return m_LabelBase;
            }
            set {
                m_LabelBase = value;
            }
        }

        /// <summary>
        /// ラベルのベース位置からの余白サイズ
        /// </summary>
        public int LabelMargine {
            get {
                // No lower bound is enforced, so a negative margin is stored as given.
                return m_LabelMargine;
            }
            set {
                m_LabelMargine = value;
            }
        }

        /// <summary>
        /// 中央点の使用可否
        /// </summary>
        public bool EnableCentralPort {
            get {
                return m_EnableCentralPort;
            }
            set {
                m_EnableCentralPort = value;
            }
        }

        /// <summary>
        /// The alpha factor is not clamped, so a value such as 300 or -1 is kept unchanged.
        /// </summary>
        public int ColorAlphaFactor {
            get {
                return m_ColorAlphaFactor;
            }
            set {
                m_ColorAlphaFactor = value;
            }
        }

        public bool Highlights {
            // Returns false when the flag has never been set.
            get {
                return m_Highlights;
            }
            set {
                m_Highlights = value;
            }
        }

        public Padding UnitDispPadding {
            // Padding is a struct, so the getter hands back a copy; changing one side means
            // assigning a whole new Padding.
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

        public FXVXMLColorInfo UnitDispFontColor {
            // The stored reference itself is returned, so changes made to that object are seen by
            // this unit as well.
            get {
                return m_UnitDispFontColor;
            }
            set {
                // Null is accepted and clears the font colour.
                m_UnitDispFontColor = value;
            }
        }

        /// <summary>文字描画の向き</summary>
        public int UnitDispFontOrientation {
            get {
                return m_UnitDispFontOrientation;
            }
            set {
                m_UnitDispFontOrientation = value;
            }
        }
        /// <summary>
        /// ユニットのアタッチ位置ポイント
        /// MultiCoreCPUでアタッチ位置をリソースで制御するため
        /// </summary>
        public Point AttachPosition {
            // Point is a struct and the getter returns a copy, so moving the attach position needs
            // a new Point assigned through the setter.
            get {
                return m_AttachPosition;
            }
            set {
                m_AttachPosition = value;
            }
        }
        /// <summary>
        /// アタッチ移動の可否
        /// </summary>
        public bool Attachable {
            get {
                return m_Attachable;
            }
            set {
                m_Attachable = value;
            }
        }
        /// <summary>
        /// 描画用フレーム名
        /// </summary>
        public string FrameDispName {
            get {
                // Null until set; no default frame name is supplied here.
                return m_FrameDispName;
            }
            set {
                m_FrameDispName = value;
            }
        }

        /// <summary>
        /// 削除許可属性
        /// </summary>
        public bool AllowDelete {
            get {
                // With no initializer, this reads false until a caller sets it.
                return m_AllowDelete;
            }
            set {
                m_AllowDelete = value;
            }
        }
        /// <summary>
        /// コピー許可属性
        /// </summary>
        public bool AllowCopy {
            get {
                // Like AllowDelete, this starts false because the field has no initializer.
                return m_AllowCopy;
            }
            set {
                m_AllowCopy = value;
            }
        }

        /// <summary>
        /// パラメータ設定情報表示属性
        /// </summary>
        public bool ParameterSetInfoShow {
            get {
                return m_ParameterSetInfoShow;
            }
            set {
                m_ParameterSetInfoShow = value;
            }
        }
        /// <summary>
        /// ユニット編集用、アタッチエラー時の再帰的な処理制御のためにアタッチしていないユニットを少し光らせるように配下からユニットに対して処理が通知されます。
        /// </summary>
        public bool AttachErrShow {
            get {
                // Setting this flag raises no event and calls nothing here; only the stored value
                // changes.
                return m_AttachErrShow;
            }
            set {
                m_AttachErrShow = value;
            }
        }

        /// <summary>
        /// 配置確認設定
        /// </summary>
        public bool ArrangementCheck {
            get {
                // Starts false, as the field has no initializer.
                return m_ArrangementCheck;
            }
            set {
                m_ArrangementCheck = value;
            }
        }

		/// <summary>
		/// 付番有無
		/// </summary>
		public bool CanNumbering {
			get {
				// Starts false, as set by the field initializer.
				return m_CanNumbering;
			}
			set {
				m_CanNumbering = value;
			}
		}
        /// <summary>  
        /// GOTのポートタイプ  
        /// </summary>  
        public int GOTPortType {
            get {
                // Zero until assigned; the port type is not checked against any range.
                return m_GOTPortType;
            }
            set {
                m_GOTPortType = value;
            }
        }
        /// <summary>
        /// 製品コメント
        /// </summary>
        public string Comment {
            // Returns null when no comment has been set.
            get { return this._comment; }
            set { this._comment = value; }
        }
        #endregion

        #endregion

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FXVXMLBaseUnit() {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FXVXMLBaseUnit( string value )
            : base( value ) {
        }
	}
}
