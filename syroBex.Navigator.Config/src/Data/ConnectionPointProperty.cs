/*
 * Describes one connection point of a unit: its channel and station labels, index, point type,
 * visibility, label offset and whether it may be customized. Two constructors set defaults, and a
 * third copies another instance field by field. Clone uses that copy, and
 * AbstractUnitInfo.SetUnitInfo calls Clone so that each copied unit gets its own connection-point
 * properties.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.MSFData;

namespace syroBex.Navigator.Config.Data
{
    //接続点
    [Serializable()]
    public class ConnectionPointProperty : ICloneable
    {
        #region ベースクラスメンバー

        /// <summary>
        /// CHNo No プロパティ
        /// (複数の設定があり得る接続点情報を含む接続名のヘッダの値を、
        ///  M:ラック1基板1、C:ラック1　空スロット1などディスプレイに示されます)
        /// </summary>
        public string CHNoString
        {
            get { return m_CHNoString; }
            set { m_CHNoString = value; }
        }

        /// <summary>
        /// 局No プロパティ
        /// (複数の設定があり得る接続点情報を含む接続名のヘッダのCH1、CH2などの項目です)
        /// </summary>
        public string StationNoString
        {
            get { return m_StationNoString; }
            set { m_StationNoString = value; }
        }

        /// <summary>
        ///  iコネクションポイントインデックス プロパティ
        ///  (複数の設定があり得る接続点情報を含む接続名のヘッダの
        ///	CH1、CH2などの項目が選択されているかどうかのラジオボタン)
        /// </summary>
        public uint PointIndex
        {
            get { return m_PointIndex; }
            set { m_PointIndex = value; }
        }

        /// <summary>
        ///  iポイント種別 プロパティ
        /// (接続点の一覧表の第２カラムにあり、IN/OUT/オブジェクトのいずれか)
        /// </summary>
        public PointType PointType
        {
            get { return m_PointType; }
            set { m_PointType = value; }
        }

        /// <summary>
        /// 表示しているかどうか の プロパティ
        /// </summary>
        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; }
        }

        /// <summary>
        /// ラベルオフセット プロパティ
        /// </summary>
        public SizeF LabelOffset
        {
            // Defaults to SizeF.Empty (0x0), meaning no offset.
            get { return m_LabelOffSet; }
            set { m_LabelOffSet = value; } 
        }
        
        /// <summary>
        /// アプリ標準外のユニットが配置された系統を含む場合に、
        /// 標準外のユニットを含む接続点を編集するかどうか
        /// </summary>
        public bool CanCustomizeGOT
        {
            get { return m_bCanCustomGOT; }
            set { m_bCanCustomGOT = value; }
        }
        #endregion

        #region メンバー定数
        /// <summary>
        /// PointIndex defaults to DefConnectionPointIndex (0), one below MINConnectionPointIndex
        /// (1).
        /// </summary>
        public const int DefConnectionPointIndex = 0;
        public const int MINConnectionPointIndex = 1;
        #endregion

        #region メンバー変数

        /// CHNo
        /// (複数の設定があり得る接続点情報を含む接続名のヘッダの値を、
        ///  M:ラック1基板1、C:ラック1　空スロット1などディスプレイに示されます)
        private string m_CHNoString;
        /// 局No 
        /// (複数の設定があり得る接続点情報を含む接続名のヘッダのCH1、CH2などの項目です)
        private string m_StationNoString;
        /// <summary>
        ///  コネクションポイントインデックス
        ///  (複数の設定があり得る接続点情報を含む接続名のヘッダの
        ///	CH1、CH2などの項目が選択されているかどうかのラジオボタン)
        /// </summary>
        private uint m_PointIndex;
        /// <summary>
        ///  ポイント種別 
        /// (接続点の一覧表の第２カラムにあり、IN/OUT/オブジェクトのいずれか)
        /// </summary>
        private PointType m_PointType;
        /// 表示しているかどうか
        private bool m_Visible;
        /// ラベルオフセット 
        private SizeF m_LabelOffSet;
        /// 標準外のユニットを含む接続点を編集するかどうか
        private bool m_bCanCustomGOT;
        #endregion

        #region コンストラクタ
        /// <summary>  デフォルトコンストラクタ </summary>
        public ConnectionPointProperty()
        {
            // Defaults: empty labels, index 0, point type Object, visible, no label offset and
            // customization off.
            m_CHNoString = string.Empty;
            m_StationNoString = string.Empty;
            m_PointIndex = DefConnectionPointIndex;
            m_PointType = PointType.Object;
            m_Visible = true;
            m_LabelOffSet = SizeF.Empty;
            m_bCanCustomGOT = false;
        }

        /// <summary>  コンストラクタ </summary>
        public ConnectionPointProperty(SizeF offset,bool bIsVisible)
        {
            // Same defaults as the parameterless constructor, except that visibility and label
            // offset come from the arguments.
            m_CHNoString = string.Empty;
            m_StationNoString = string.Empty;
            m_PointIndex = DefConnectionPointIndex;
            m_PointType = PointType.Object;
            m_Visible = bIsVisible;
            m_LabelOffSet = offset;
            m_bCanCustomGOT = false;
        }
     
        /// <summary>  コンストラクタ </summary>
        public ConnectionPointProperty(ConnectionPointProperty src)
        {
            // Throws ArgumentNullException for a null source before any field is read.
            if (src == null)
                throw new ArgumentNullException();

            // Strings are immutable and the uint, bool and SizeF fields are values, so for these
            // fields the new instance does not depend on src.
            this.m_CHNoString = src.m_CHNoString;
            this.m_StationNoString = src.m_StationNoString;
            this.m_PointIndex = src.m_PointIndex;
            this.m_PointType = src.m_PointType;
            this.m_Visible = src.m_Visible;
            this.m_LabelOffSet = src.m_LabelOffSet;
            this.m_bCanCustomGOT = src.m_bCanCustomGOT;
        }
        #endregion

        #region メソッド
        /// <summary>  コピーを生成する </summary>
        public virtual object Clone()
        {
            // Virtual so that a subclass can return its own type; this version always builds a
            // ConnectionPointProperty through the copy constructor.
            return new ConnectionPointProperty(this);
        }
        #endregion
   }
}
