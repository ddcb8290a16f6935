using System;
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.MSFData;
using System.Drawing;

namespace syroBex.Navigator.Config.Data
{
    /// <summary>
    /// ConnectionPointの設置を制御するクラス
    /// </summary>
    public class ConnectionPointLayout : System.ICloneable
    {
        /// <summary>
        /// 位置指定
        /// </summary>
        private Position m_PositionType;
        /// <summary>
        /// ConnectionPointの縦横指定(offset指定しない場合は0)
        /// </summary>
        private SizeF m_offset;
        /// <summary>
        /// ConnectionPointに接続できる線の本数
        /// </summary>
        private int m_ConnectionsLimit;

        /// <summary>
        /// エディタ側で利用する、、、定義済み接続種別情報
        /// </summary>
        private List<string> m_ConnectTypeInfo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConnectionPointLayout()
        {
            // The parameterless form leaves the offset at zero, the limit at 0 and the position at
            // the enum default.
            this.m_ConnectTypeInfo = new List<string>();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="offset">ConnectionPointの縦横指定</param>
        /// <param name="connectionLimit">ConnectionPointに接続できる線の本数</param>
        public ConnectionPointLayout(SizeF offset, int connectionLimit)
        {
            // Custom position means the offset gives the point's place.
            m_PositionType = Position.Custom;
            m_offset = offset;
            m_ConnectionsLimit = connectionLimit;
            this.m_ConnectTypeInfo = new List<string>();
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src">取得元</param>
        public ConnectionPointLayout(ConnectionPointLayout src)
        {
            this.Offset = src.Offset;
            this.m_ConnectionsLimit = src.ConnectionsLimit;
            this.PositionType = src.PositionType;
            // The type list is copied, so a change through the clone is not seen by the
            // source.
            this.ConnectTypeInfo = src.ConnectTypeInfo == null ? null : new List<string>(src.ConnectTypeInfo);
        }

        /// <summary>
        /// 位置指定
        /// </summary>
        public Position PositionType
        {
            get { return m_PositionType; }
            set { m_PositionType = value; }
        }

        /// <summary>
        /// Offset指定
        /// </summary>
        public SizeF Offset
        {
            get { return m_offset; }
            set { m_offset = value; }
        }

        /// <summary>
        /// ConnectionPointに接続できる線の本数
        /// </summary>
        public int ConnectionsLimit
        {
            get { return m_ConnectionsLimit; }
            set { m_ConnectionsLimit = value; }
        }
        /// <summary>
        /// 接続種別情報
        /// </summary>
        public List<string> ConnectTypeInfo
        {
            get { return this.m_ConnectTypeInfo; }
            set { this.m_ConnectTypeInfo = value; }
        }

        /// <summary>
        /// インスタンスを複製する
        /// </summary>
        /// <returns>インスタンス</returns>
        public virtual object Clone()
        {
            // Goes through the copy constructor, so the connection-type list is copied from
            // this instance.
            return new ConnectionPointLayout(this);
        }
    }
}
