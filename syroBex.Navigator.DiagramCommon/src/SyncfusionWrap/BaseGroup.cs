/*
 * Extends the diagram library's Group with a business service reference and several display and
 * behaviour settings, and carries them through copying and binary serialization. Groups built
 * without arguments or from a NodeCollection pass through Initialize. Initialize turns off width
 * and height resizing, hides the pin point and rotation handle, and disables the central port. The
 * copy and deserialization constructors skip Initialize and take their values from the source
 * instead. GetObjectData writes each setting under a fixed string key after the base data, and the
 * protected deserialization constructor reads the same keys back, so the two lists must change
 * together. AppendChildren lets the base add the children and then refreshes their parent
 * references.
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
    /// シンプル図形（複数属性データ版）用Groupクラスです。<br/>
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
    public class BaseGroup : Group, IBaseShapeIF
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
        /// 図形の個数チェックを行うかのフラグのエントリー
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
        /// 接続可否フラグ<br/>
        /// (false :不可 true :可能)
        /// </summary>
        private bool m_bCanAttach = true;
        
        /// <summary>
        /// 接続可否フラグ取得／設定
        /// </summary>
        public bool CanAttach
        {
            // CanAttach is copied by the copy constructor but has no serialization entry. A
            // deserialized group therefore starts with the field's initial value of true, whatever
            // the saved group held. Adding it to the stream would need a matching pair of lines in
            // GetObjectData and in the deserialization constructor.
            get
            {
                return m_bCanAttach;
            }
            set
            {
                m_bCanAttach = value;
            }
        }
        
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
        /// <remarks>
        /// 引数なしのコンストラクタも実装しておかないと、<BR/>
        /// Managerクラスで利用する為に型を生成する際にエラーが発生します。
        /// </remarks>
        public BaseGroup() : base()
        {
            // Initialize is virtual and is called from the constructor. A derived override
            // therefore runs before the derived class's own constructor body, so it must not rely
            // on fields that the derived constructor sets. A Node-derived type without this
            // parameterless constructor cannot be created by the type-based construction described
            // in the remarks.
            Initialize();
        }

        /// <summary>
        /// コンストラクタ2
        /// </summary>
        /// <param name="src">コピー元</param>
        public BaseGroup(BaseGroup src) : base(src)
        {
            // A null source is rejected with ArgumentNullException, which carries no parameter
            // name.
            if (src == null)
            {
                throw new ArgumentNullException();
            }
            // The flags and the aspect ratio are copied field by field from the source.
            // MinimumSize is a SizeF struct, so the copy gets its own value and later changes on
            // either group do not affect the other.
            this.m_CanClone = src.m_CanClone;
            this.m_bCanAttach = src.m_bCanAttach;
            this.m_ShowParam = src.m_ShowParam;
            this.m_ShowAttachErrorColor = src.m_ShowAttachErrorColor;
            this.m_IsSnapToGridForMove = src.m_IsSnapToGridForMove;
            this.m_NeedCheckObjectCountOver = src.m_NeedCheckObjectCountOver;
            this.m_CanDisplayHighlight = src.m_CanDisplayHighlight;
            this.m_CanAutoConnect = src.m_CanAutoConnect;
            this.m_AspectRatio = src.m_AspectRatio;
            this.m_MinimumSize = src.m_MinimumSize;
        }

        /// <summary>
        /// コンストラクタ3
        /// </summary>
        /// <param name="nodesChildren">子機能の集合</param>
        public BaseGroup(NodeCollection nodesChildren) : base(nodesChildren)
        {
            // A null collection is rejected here, before Initialize applies the edit defaults to
            // the new group.
            if (nodesChildren == null)
            {
                throw new ArgumentNullException();
            }
            // The NodeCollection path ends up with the same locked resize, hidden handle and
            // disabled central port settings as the parameterless path.
            Initialize();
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
        protected BaseGroup(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Entries are looked up by name, so the order of these reads does not have to match
            // the order of AddValue calls. Every key must be present, though. A stored null
            // BizService is read back as null without error.
            this.m_BizService = (IBaseSinglePartsBizService)info.GetValue(ENTRY_BIZSERVICE, typeof(IBaseSinglePartsBizService));
            // GetBoolean throws a SerializationException if the key is absent. A stream written
            // before an entry existed therefore cannot be read by this constructor.
            this.m_CanClone = info.GetBoolean(ENTRY_CANCLONE);
            this.m_ShowParam = info.GetBoolean(ENTRY_SHOWPARAM);
            this.m_ShowAttachErrorColor = info.GetBoolean(ENTRY_SHOWATTACHERRORCOLOR);
            this.m_IsSnapToGridForMove = info.GetBoolean(ENTRY_ISSNAPTOGRIDFORMOVE);
            this.m_NeedCheckObjectCountOver = info.GetBoolean(ENTRY_NEEDCHECKOBJECTCOUNTOVER);
            this.m_CanDisplayHighlight = info.GetBoolean(ENTRY_CANDISPLAYHIGHLIGHT);
            this.m_CanAutoConnect = info.GetBoolean(ENTRY_CANAUTOCONNECT);
            this.m_AspectRatio = (AspectRatioType)info.GetValue(ENTRY_ASPECTRATIO, typeof(AspectRatioType));
            // AspectRatio and MinimumSize come back as boxed values and are unboxed by the casts.
            // A stored value of another type makes the cast throw InvalidCastException.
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
            return new BaseGroup(this);
        }

        /// <summary>
        /// シリアライズ用関数
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base entries are written first, so the base deserialization constructor finds
            // its own data. SerializationInfo rejects a duplicate name, so a derived class that
            // adds entries must not reuse keys such as CanClone or BizService.
            base.GetObjectData(info, context);
            // The service object becomes part of the serialized graph. When it is not null, its
            // runtime type must itself be serializable for the formatter to write it.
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
        /// 子機能を追加し、子機能から親への参照を更新します。
        /// </summary>
        /// <param name="children">子機能の集合</param>
        /// <param name="startIdx">子機能の開始要素</param>
        /// <returns>基底クラスの戻り値</returns>
        public override int AppendChildren(NodeCollection children, out Int32 startIdx)
        {
            // 本体処理（親子の参照を生成）
            int apend = base.AppendChildren(children, out startIdx);

            // 子 -> 親の参照を生成
            this.UpdateChildrenParents();

            // The count from base.AppendChildren is returned unchanged. startIdx is set only by
            // the base call. UpdateChildrenParents runs after the base has inserted the new
            // children, so they are included in the refresh.
            return apend;
        }

        /// <summary>
        /// フィールドを初期化する
        /// </summary>
        protected virtual void Initialize()
        {
            /* 【説明】
             * Diagramのプロパティ変更をここに記述
             * Node以外に配置されているプロパティがあり、それらの初期値は含まない
             */
            this.EditStyle.AllowChangeHeight = false;               // 高さの変更可/不可
            // Together with the height line above, this stops the user from resizing the group in
            // either direction. These edit-style values are set only on the parameterless and
            // NodeCollection paths; copied and deserialized groups never pass through here.
            this.EditStyle.AllowChangeWidth = false;                // 幅の変更可/不可
            this.EditStyle.HidePinPoint = true;                     // ピンポイントを非表示/表示
            this.EditStyle.HideRotationHandle = true;               // ローテーションハンドルを非表示/表示
            // With the central port disabled, connections cannot attach to the group's centre
            // point.
            this.EnableCentralPort = false;                         // センタポート機能を有効/無効
        }
    }
}
