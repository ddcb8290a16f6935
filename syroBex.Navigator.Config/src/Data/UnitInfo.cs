/*
 * Holds how a unit is drawn on the configuration diagram, such as its bitmap number, label
 * padding, alignment, font colour and orientation, and attach position. It also holds flags for
 * attachments, parameter display, placement checks and automatic numbering, plus the GOT port
 * type, on top of the fields in AbstractUnitInfo. The copy constructor and the protected
 * SetUnitInfo both copy every field of this class after AbstractUnitInfo.SetUnitInfo has copied
 * the base part, and Clone goes through the copy constructor. The padding getter moves the label
 * down whenever a frame name is present.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.NVException;

namespace syroBex.Navigator.Config.Data
{
    /// <summary>
    /// ユニット情報クラス
    /// </summary>
    [Serializable]
    public class UnitInfo : AbstractUnitInfo,ICloneable
    {
        /// <summary>
        /// ユニット表示ビットマップ番号
        /// </summary>
        private int m_UnitDispBitmapNo = 0;

        /// <summary>
        /// ユニットのユニット名称の左上座標
        /// </summary>
        protected Padding m_UnitDispPadding = new Padding();

        /// <summary>
        /// ユニット表示文字位置(横方向)
        /// </summary>
        private HorizontalAlignment m_UnitDispHorizontalAlignment = HorizontalAlignment.Left;

        /// <summary>
        /// ユニット表示文字位置(縦方向)
        /// </summary>
        private VerticalAlignment m_UnitDispVerticalAlignment = VerticalAlignment.Top;

        /// <summary>
        /// ユニット表示文字色
        /// </summary>
        private Color m_UnitDispFontColor;

        /// <summary>
        /// ユニット表示文字表示方法
        /// </summary>
        private Orientation m_UnitDispFontOrientation = new Orientation();

        /// <summary>
        /// 付加ユニットの有無
        /// </summary>
        private bool m_Attachable = false;

        /// <summary>
        /// EN/CR/CL/ASマスタの名称
        /// </summary>
        private string m_FrameDispName;

        /// <summary>
        /// 付加ユニット取付位置
        /// </summary>
        private PointF m_AttachPosition = new PointF();

        /// <summary>
        /// パラメータ設定情報 表示
        /// </summary>
        /// bool bParameterSetInfoShow
        private bool m_bParameterSetInfoShow;

        /// <summary>
        /// AL-COPEN
        /// </summary>
        /// bool bALCOPEN
        private bool m_bAttachErrShow;

        /// <summary>
        /// ユニット配置可否判定
        /// </summary>
        /// bool bArrangementCheck
        private bool m_bArrangementCheck;

        /// <summary>
        /// ネットワークNoの自動付加有無
        /// </summary>
        private bool m_bCanNumbering;

        /// <summary>
        /// GOTのポート種別
        /// </summary>
        private GOTPortType m_GOTPortType;

        /// <summary>
        /// コンフィグユニット表示ビットマップ取得
        /// </summary>
        public int UnitDispBitmapNo
        {
            get
            {
                return this.m_UnitDispBitmapNo;
            }

            set
            {
                this.m_UnitDispBitmapNo = value;
            }
        }

        /// <summary>
        /// ユニット名称の左上座標を取得する
        /// </summary>
        public virtual Padding UnitDispPadding
        {
            get
            {
                // Padding is a struct, so this is a copy, and the adjustment below never changes
                // the stored field.
                Padding padding = this.m_UnitDispPadding;
                // Any name other than String.Empty, including null, moves the label down by 24;
                // for example, a stored Top of 10 with a frame name gives Top 34, while Left,
                // Right and Bottom stay unchanged.
                if (String.Empty != this.FrameDispName)
                {
                    padding = new Padding(padding.Left, padding.Top + 24, padding.Right, padding.Bottom);
                }
                return padding;
            }
            set
            {
                // The value is stored as given, so reading it back while a frame name is set
                // returns Top + 24, and writing that value back would add the offset a second
                // time.
                this.m_UnitDispPadding = value;
            }
        }

        /// <summary>
        /// ユニット表示文字位置(横方向)取得
        /// </summary>
        public HorizontalAlignment UnitDispHorizontalAlignment
        {
            get
            {
                return this.m_UnitDispHorizontalAlignment;
            }

            set
            {
                this.m_UnitDispHorizontalAlignment = value;
            }
        }

        /// <summary>
        /// ユニット表示文字位置(縦方向)取得
        /// </summary>
        public VerticalAlignment UnitDispVerticalAlignment
        {
            get
            {
                return this.m_UnitDispVerticalAlignment;
            }

            set
            {
                this.m_UnitDispVerticalAlignment = value;
            }
        }

        /// <summary>
        /// ユニット表示文字色取得
        /// </summary>
        public Color UnitDispFontColor
        {
            get
            {
                return this.m_UnitDispFontColor;
            }

            set
            {
                this.m_UnitDispFontColor = value;
            }
        }

        /// <summary>
        /// ユニット表示文字表示方法取得
        /// </summary>
        public Orientation UnitDispFontOrientation
        {
            get
            {
                return this.m_UnitDispFontOrientation;
            }

            set
            {
                this.m_UnitDispFontOrientation = value;
            }
        }

        /// <summary>
        /// 付加ユニットの有無取得
        /// </summary>
        public bool Attachable
        {
            get
            {
                return this.m_Attachable;
            }

            set
            {
                this.m_Attachable = value;
            }
        }

        /// <summary>
        /// EN/CR/CL/ASマスタの名称取得
        /// </summary>
        public string FrameDispName
        {
            get
            {
                return this.m_FrameDispName;
            }

            set
            {
                // Changing the name also changes what UnitDispPadding returns, because its getter
                // tests this value.
                this.m_FrameDispName = value;
            }
        }

        /// <summary>
        /// 付加ユニット取付位置取得
        /// </summary>
        public PointF AttachPosition
        {
            get
            {
                return this.m_AttachPosition;
            }

            set
            {
                this.m_AttachPosition = value;
            }
        }

        /// <summary>
        /// パラメータ設定情報 表示取得
        /// </summary>
        public bool ParameterSetInfoShow
        {
            get
            {
                return this.m_bParameterSetInfoShow;
            }

            set
            {
                this.m_bParameterSetInfoShow = value;
            }
        }

        /// <summary>
        /// AL-COPEN取得
        /// </summary>
        public bool AttachErrShow
        {
            get
            {
                return this.m_bAttachErrShow;
            }

            set
            {
                this.m_bAttachErrShow = value;
            }
        }

        /// <summary>
        /// ユニット配置可否判定取得
        /// </summary>
        public bool ArrangementCheck
        {
            get
            {
                return this.m_bArrangementCheck;
            }

            set
            {
                this.m_bArrangementCheck = value;
            }
        }

        /// <summary>
        /// ネットワークNoの自動付加有無取得
        /// </summary>
        public bool CanNumbering
        {
            get
            {
                return this.m_bCanNumbering;
            }

            set
            {
                this.m_bCanNumbering = value;
            }
        }

        /// <summary>
        /// GOTのポート種別取得
        /// </summary>
        public GOTPortType GOTPortType
        {
            get
            {
                return this.m_GOTPortType;
            }
            set
            {
                this.m_GOTPortType = value;
            }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public UnitInfo()
        {

        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="unit">ユニット情報</param>
        public UnitInfo(UnitInfo unit)
        {
            //入力引数null例外
            if (unit == null)
            {
                // Null is rejected before anything is copied.
                throw new ArgumentNullException();
            }

            // SetUnitInfo copies the AbstractUnitInfo part and every field of this class; the
            // assignments that follow store the same values.
            this.SetUnitInfo(unit);
            this.m_UnitDispBitmapNo = unit.UnitDispBitmapNo;
            // This copies the stored padding, so the 24 offset from the getter is not copied.
            this.m_UnitDispPadding = unit.m_UnitDispPadding;
            this.m_UnitDispHorizontalAlignment = unit.UnitDispHorizontalAlignment;
            this.m_UnitDispVerticalAlignment = unit.UnitDispVerticalAlignment;
            this.m_UnitDispFontColor = unit.UnitDispFontColor;
            this.m_UnitDispFontOrientation = unit.UnitDispFontOrientation;
            this.m_Attachable = unit.Attachable;
            this.m_FrameDispName = unit.FrameDispName;
            this.m_AttachPosition = unit.AttachPosition;
            this.m_bParameterSetInfoShow = unit.ParameterSetInfoShow;
            this.m_bAttachErrShow = unit.AttachErrShow;
            this.m_bArrangementCheck = unit.ArrangementCheck;
            this.m_bCanNumbering = unit.CanNumbering;
            this.m_GOTPortType = unit.GOTPortType;

        }
        #region ICloneable メンバ

        /// <summary>
        /// クローンを作成
        /// </summary>
        /// <returns>クローン</returns>
        public object Clone()
        {
            // The fields of this class are value types or strings, so editing them on the clone
            // never changes this instance.
            return new UnitInfo(this);
        }
        #endregion

        /// <summary>
        /// ユニット情報の設定
        /// </summary>
        /// <param name="unit">ユニット情報</param>
        protected void SetUnitInfo(UnitInfo unit)
        {
            if (unit == null)
            {
                throw new ArgumentNullException();
            }

            // The base class copies its own fields first, then this class copies its display
            // fields.
            base.SetUnitInfo(unit);

            this.m_UnitDispBitmapNo = unit.UnitDispBitmapNo;
            // The stored padding is copied, without the frame-name offset added by the getter.
            this.m_UnitDispPadding = unit.m_UnitDispPadding;
            this.m_UnitDispHorizontalAlignment = unit.UnitDispHorizontalAlignment;
            this.m_UnitDispVerticalAlignment = unit.UnitDispVerticalAlignment;
            this.m_UnitDispFontColor = unit.UnitDispFontColor;
            this.m_UnitDispFontOrientation = unit.UnitDispFontOrientation;
            this.m_Attachable = unit.Attachable;
            this.m_FrameDispName = unit.FrameDispName;
            this.m_AttachPosition = unit.AttachPosition;
            this.m_bParameterSetInfoShow = unit.ParameterSetInfoShow;
            this.m_bAttachErrShow = unit.AttachErrShow;
            this.m_bArrangementCheck = unit.ArrangementCheck;
            this.m_bCanNumbering = unit.CanNumbering;
            this.m_GOTPortType = unit.GOTPortType;
        }
    }
}
