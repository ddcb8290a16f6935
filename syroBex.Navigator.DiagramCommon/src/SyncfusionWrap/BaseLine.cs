/*
 * Extends the diagram library's Line with the same business service reference and display and
 * behaviour settings as the group wrapper. Unlike the group, each line owns its own business
 * service. The copy constructor clones the source's service and points the clone's ShapeNode at
 * the new line, and the deserialization constructor re-links ShapeNode to the rebuilt line. Only
 * the start/end constructor runs InitializeLocal, which locks connecting at both end points.
 * GetObjectData and the deserialization constructor must list the same keys.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.Config.Utility;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
    /// <summary>
    /// シンプル図形（複数属性データ版）用Lineクラスです。<br/>
    /// 本クラスは抽象クラスではないため、シンプル図形（複数属性データ版）を作成する際は、<br/>
    /// 本クラスを派生したクラスを作ります。
    /// </summary>
    /// <remarks>
    /// ※本クラスが派生して作られるクラスには、<br/>
    /// Serializationを行うための【GetObjectData】実装(override)が必要です。<br/>
    /// 【GetObjectData】が無い場合、Serialize時の登録情報が不足し、<br/>
    /// Deserialize時エラーが発生します。<br/>
    /// また【(SerializationInfo info, StreamingContext context)】実装も必須です。
    /// </remarks>
    [Serializable]
    public class BaseLine : Line, IBaseShapeIF
    {
        #region 定数
        /// <summary>
        /// IBaseSinglePartsBizServiceのエントリー
        /// </summary>
        private const string ENTRY_BIZSERVICE = "BizService";

        /// <summary>
        /// クローン可否フラグのエントリー
        /// </summary>
        private const string ENTRY_CANCLONE = "CanClone";

        /// <summary>
        /// パラメータ表示フラグのエントリー
        /// </summary>
        private const string ENTRY_SHOWPARAM = "ShowParam";

        /// <summary>
        /// 明細外エラーカラー表示フラグのエントリー
        /// </summary>
        private const string ENTRY_SHOWATTACHERRORCOLOR = "ShowAttachErrorColor";

        /// <summary>
        /// 移動中のスナップをGridに合わせるかのフラグのエントリー
        /// </summary>
        private const string ENTRY_ISSNAPTOGRIDFORMOVE = "IsSnapToGridForMove";

        /// <summary>
        /// 個数チェックを行うかのフラグのエントリー
        /// </summary>
        private const string ENTRY_NEEDCHECKOBJECTCOUNTOVER = "NeedCheckObjectCountOver";
        
        /// <summary>
        /// 汎用属性エリアの図形部品のハイライト表示の有効無効のフラグのエントリー
        /// </summary>
        private const string ENTRY_CANDISPLAYHIGHLIGHT = "CanDisplayHighlight";

        /// <summary>
        /// 自動接続の有効無効にかんするフラグのエントリー
        /// </summary>
        private const string ENTRY_CANAUTOCONNECT = "CanAutoConnect";

        /// <summary>
        /// アスペクト比のエントリー
        /// </summary>
        private const string ENTRY_ASPECTRATIO = "AspectRatio";

        /// <summary>
        /// 最小サイズのエントリー
        /// </summary>
        private const string ENTRY_MINIMUMSIZE = "MinimumSize";
        #endregion

        #region メンバ変数
        #region 画面寄り
        /// <summary>
        /// 図形部品ビジネスサービス
        /// </summary>
        private IBaseSinglePartsBizService m_BizService = null;

        /// <summary>
        /// クローン可否フラグ<br/>
        /// (false :可否 true :可能)
        /// </summary>
        private bool m_CanClone = false;

        /// <summary>
        /// パラメータ表示フラグ<br/>
        /// (false :非表示 true :表示)
        /// </summary>
        private bool m_ShowParam = false;

        /// <summary>
        /// 明細外エラーカラー表示フラグ<br/>
        /// (false :非表示 true :表示)
        /// </summary>
        private bool m_ShowAttachErrorColor = false;

        /// <summary>
        /// 移動中のスナップをGridに合わせるかのフラグ<br/>
        /// (false :しない true :する)<br/>
        /// true の場合、Gird幅を動作させません。
        /// </summary>
        private bool m_IsSnapToGridForMove = false;

        /// <summary>
        /// 個数チェックを行うかのフラグ<br/>
        /// (false :しない true :する)
        /// </summary>
        private bool m_NeedCheckObjectCountOver = false;

        /// <summary>
        /// 汎用属性エリアの図形部品のハイライト表示の有効無効のフラグ<br/>
        /// （false:非表示　true:表示）
        /// </summary>
        private bool m_CanDisplayHighlight = false;

        /// <summary>
        /// 自動接続の有効無効にかんするフラグ<br/>
        /// （false:有効 true:無効）
        /// </summary>
        private bool m_CanAutoConnect = false;

        /// <summary>
        /// アスペクト比
        /// </summary>
        private AspectRatioType m_AspectRatio;

        /// <summary>
        /// 最小サイズ
        /// </summary>
        private SizeF m_MinimumSize;
        #endregion

        #endregion

        #region プロパティ定義
        #region 画面寄り
        /// <summary>
        /// 図形部品ビジネスサービス<br/>
        /// プロパティ 取得／設定
        /// </summary>
        public IBaseSinglePartsBizService BizService
        {
            get
            {
                return m_BizService;
            }

            set
            {
                // Assigning a service here does not set its ShapeNode. Unlike the copy and
                // deserialization paths, the caller must set that back-reference itself.
                m_BizService = value;
            }
        }

        /// <summary>
        /// クローン可否フラグ<br/>
        /// (false :可否 true :可能)
        /// </summary>
        public bool CanClone
        {
            get
            {
                return m_CanClone;
            }

            set
            {
                m_CanClone = value;
            }
        }

        /// <summary>
        /// パラメータ表示フラグ<br/>
        /// (false :非表示 true :表示)
        /// </summary>
        public bool ShowParam
        {
            get
            {
                return m_ShowParam;
            }
            set
            {
                m_ShowParam = value;
            }
        }

        /// <summary>
        /// 明細外エラーカラー表示フラグ<br/>
        /// (false :非表示 true :表示)
        /// </summary>
        public bool ShowAttachErrorColor
        {
            get
            {
                return m_ShowAttachErrorColor;
            }
            set
            {
                m_ShowAttachErrorColor = value;
            }
        }

        /// <summary>
        /// 移動中のスナップをGridに合わせるかのフラグ<br/>
        /// (false :しない true :する)<br/>
        /// true の場合、Gird幅を動作させません。
        /// </summary>
        public bool IsSnapToGridForMove
        {
            get
            {
                return m_IsSnapToGridForMove;
            }
            set
            {
                m_IsSnapToGridForMove = value;
            }
        }
        
        /// <summary>
        /// 個数チェックを行うかのフラグ<br/>
        /// (false :しない true :する)
        /// </summary>
        public bool NeedCheckObjectCountOver
        {
            get
            {
                return m_NeedCheckObjectCountOver;
            }
            set
            {
                m_NeedCheckObjectCountOver = value;
            }
        }

        /// <summary>
        /// 汎用属性エリアの図形部品のハイライト表示の有効無効のフラグ<br/>
        /// （false:非表示　true:表示）
        /// </summary>
        public bool CanDisplayHighlight
        {
            get
            {
                return m_CanDisplayHighlight;
            }
            set
            {
                m_CanDisplayHighlight = value;
            }
        }

        /// <summary>
        /// 自動接続の有効無効にかんするフラグ<br/>
        /// （false:有効 true:無効）
        /// </summary>
        public bool CanAutoConnect
        {
            get
            {
                return m_CanAutoConnect;
            }

            set
            {
                m_CanAutoConnect = value;
            }
        }

        /// <summary>
        /// アスペクト比
        /// </summary>
        public AspectRatioType AspectRatio
        {
            get
            {
                return m_AspectRatio;
            }
            set
            {
                m_AspectRatio = value;
            }
        }

        /// <summary>
        /// 最小サイズ
        /// </summary>
        public SizeF MinimumSize
        {
            get
            {
                return m_MinimumSize;
            }
            set
            {
                m_MinimumSize = value;
            }
        }
        #endregion
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ptStart">始点座標</param>
        /// <param name="ptEnd">終点座標</param>
        public BaseLine(PointF ptStart, PointF ptEnd) : base(ptStart, ptEnd)
        {
            // InitializeLocal is virtual and called from the constructor. An override in a derived
            // class runs before that class's constructor body, so it cannot depend on fields
            // assigned there.
            this.InitializeLocal();
        }

        /// <summary>
        /// コンストラクタ2
        /// </summary>
        /// <param name="src">コピー元</param>
        public BaseLine(BaseLine src) : base(src)
        {
            // Both the source and its service must be present. A line whose BizService was never
            // assigned cannot be copied, so Clone on such a line throws ArgumentNullException.
            if (src == null || src.m_BizService == null)
            {
                throw new ArgumentNullException();
            }
            // The service must implement ICloneable; otherwise this cast throws
            // InvalidCastException.
            ICloneable iclone = (ICloneable)src.m_BizService;
            // The clone must again be an IBaseSinglePartsBizService. The new line keeps the clone,
            // not the source's service object, so the two lines do not share one service.
            this.m_BizService = (IBaseSinglePartsBizService)iclone.Clone();
            // The cloned service is pointed at this new line. Without this step it would still
            // refer to whatever node its source referred to.
            this.m_BizService.ShapeNode = this;
            // The remaining settings are copied as plain values. SizeF is a struct, so MinimumSize
            // is independent of the source afterwards.
            this.m_CanClone = src.m_CanClone;
            this.m_ShowParam = src.m_ShowParam;
            this.m_ShowAttachErrorColor = src.m_ShowAttachErrorColor;
            this.m_IsSnapToGridForMove = src.m_IsSnapToGridForMove;
            this.m_NeedCheckObjectCountOver = src.m_NeedCheckObjectCountOver;
            this.m_CanDisplayHighlight = src.m_CanDisplayHighlight;
            this.m_CanAutoConnect = src.m_CanAutoConnect;
            this.m_AspectRatio = src.m_AspectRatio;
            this.m_MinimumSize = src.m_MinimumSize;
        }

        #endregion

        #region Serialization
        /// <summary>
        /// シリアライズ用のコンストラクタ
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        /// <remarks>
        /// FormatterServices.GetUninitializedObject を使うと、<br />
        /// コンストラクタが実行されないために Deserialize ときにNullになる危険性があるので、<br />
        /// デフォルトのコンストラクタでは GetValue を使うこと。
        /// </remarks>
        protected BaseLine(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The service is rebuilt by the formatter from the BizService entry. A missing key
            // throws SerializationException.
            this.m_BizService = (IBaseSinglePartsBizService)info.GetValue(ENTRY_BIZSERVICE, typeof(IBaseSinglePartsBizService));
            // This dereference needs a non-null service in the stream. A line saved with a null
            // BizService fails here with NullReferenceException. Re-linking ShapeNode makes the
            // restored service refer to this deserialized line.
            this.m_BizService.ShapeNode = this;
            this.m_CanClone = info.GetBoolean(ENTRY_CANCLONE);
            this.m_ShowParam = info.GetBoolean(ENTRY_SHOWPARAM);
            this.m_ShowAttachErrorColor = info.GetBoolean(ENTRY_SHOWATTACHERRORCOLOR);
            this.m_IsSnapToGridForMove = info.GetBoolean(ENTRY_ISSNAPTOGRIDFORMOVE);
            this.m_NeedCheckObjectCountOver = info.GetBoolean(ENTRY_NEEDCHECKOBJECTCOUNTOVER);
            this.m_CanDisplayHighlight = info.GetBoolean(ENTRY_CANDISPLAYHIGHLIGHT);
            this.m_CanAutoConnect = info.GetBoolean(ENTRY_CANAUTOCONNECT);
            this.m_AspectRatio = (AspectRatioType)info.GetValue(ENTRY_ASPECTRATIO, typeof(AspectRatioType));
            this.m_MinimumSize = (SizeF)info.GetValue(ENTRY_MINIMUMSIZE, typeof(SizeF));
        }

        /// <summary>
        /// クローン（Copy）を作成
        /// </summary>
        /// <returns>クローン</returns>
        /// <remarks>
        /// clone()をオーバーライドし、コピーコンストラクタで派生クラスの型のまま<br />
        /// クローンを作成します。
        /// </remarks>
        public override Object Clone()
        {
            // クローンを作成し返却
            return new BaseLine(this);
        }

        /// <summary>
        /// シリアライズ用関数
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base entries are written first so the base deserialization constructor can read
            // them. Because SerializationInfo rejects duplicate names, derived classes must choose
            // keys that differ from the ones used below.
            base.GetObjectData(info, context);
            // The service is written as part of the object graph, and its runtime type must be
            // serializable for the write to succeed.
            info.AddValue(ENTRY_BIZSERVICE, this.m_BizService);
            info.AddValue(ENTRY_CANCLONE, this.m_CanClone);
            info.AddValue(ENTRY_SHOWPARAM, this.m_ShowParam);
            info.AddValue(ENTRY_SHOWATTACHERRORCOLOR, this.m_ShowAttachErrorColor);
            info.AddValue(ENTRY_ISSNAPTOGRIDFORMOVE, this.m_IsSnapToGridForMove);
            info.AddValue(ENTRY_NEEDCHECKOBJECTCOUNTOVER, this.m_NeedCheckObjectCountOver);
            info.AddValue(ENTRY_CANDISPLAYHIGHLIGHT, this.m_CanDisplayHighlight);
            info.AddValue(ENTRY_CANAUTOCONNECT, this.m_CanAutoConnect);
            info.AddValue(ENTRY_ASPECTRATIO, this.m_AspectRatio);
            info.AddValue(ENTRY_MINIMUMSIZE, this.m_MinimumSize);
        }
        #endregion

        /// <summary>
        /// 拡張初期化
        /// </summary>
        protected virtual void InitializeLocal()
        {
            /* 【説明】
             * Nodeのプロパティ変更をここに記述
             * Node以外に配置されているプロパティがあり、それらの初期値は含まない
             */
            this.HeadEndPoint.LockConnect = true;                   // 始端の接続ロック／ロック解除
            // With both ends locked, neither end of the line can be connected. Copied and
            // deserialized lines do not run this method; they keep the end point state from the
            // base copy or from the stream.
            this.TailEndPoint.LockConnect = true;                   // 終端の接続ロック／ロック解除

        }
    }
}
