/*
 * Supplies the shared node behaviour for field-network parts. InitializeNode and ChangeProperty
 * both run the label, bitmap, port and line-colour steps in that order, and derived classes supply
 * the bitmap and port steps. The IsReLoad flag is set only for the span of InitializeNode, so
 * SetLabelString can tell a reload apart from other label rebuilds. SetLineProperties colours
 * every port and the paired label by network type, and it marks ports without a complete
 * branch-line connection as empty. The same file also holds two error-data classes: one carries a
 * list of target objects, and the other carries the source and destination objects of a
 * connection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Resources.Properties;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>
    /// フィールドネットワーク抽象化クラス
    /// </summary>
    [Serializable()]
    public abstract class QnXPartsFieldNetwork : AbstractQnXPartsNetWork
    {
        #region プライベート変数

        /// <summary>
        /// 再ロード処理中かどうか
        /// </summary>
        private bool m_bIsReLoad = false;

        #endregion

        #region プロテクテッド関数

        /// <summary>
        /// 再ロード処理中かどうか
        /// </summary>
        protected bool IsReLoad
        {
            // True only while InitializeNode runs; SetLabelString reads it to decide whether a
            // stored label offset may be reused for straight lines.
            get { return this.m_bIsReLoad; }
            set { this.m_bIsReLoad = value; }
        }

        /// <summary>
        /// ビットマップを設定
        /// </summary>
        protected abstract void SetBitmap();

        /// <summary>
        /// 接続点を設定
        /// </summary>
        protected abstract void SetConnectionPoint();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public QnXPartsFieldNetwork() 
        {
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src">コピー元</param>
        public QnXPartsFieldNetwork(QnXPartsFieldNetwork src)
            :base(src)
        {
        }

        #endregion

        #region パブリック関数
        
        /// <summary>
        /// Nodeを初期化する。
        /// </summary>
        /// <param name="isReLoad">再ロード処理かどうかのフラグ</param>
        public override void InitializeNode(bool isReLoad)
        {
            // The flag is set before base initialisation so that the label step sees the reload
            // state, and it is cleared once all steps have run.
            this.IsReLoad = isReLoad;

            // 基底クラスの初期化処理呼び出し
            base.InitializeNode(isReLoad);

            // ラベル表示文字取得
            this.SetLabelString();

            // Nodeに情報を設定する。
            if (!(ShapeNode is BaseFieldNetwork))
            {
                // Field networks must be drawn by a BaseFieldNetwork, because the derived
                // SetBitmap and SetConnectionPoint cast the shape to it.
                throw new InvalidOperationException();
            }

            ShapeNode.DrawPorts = true;

            // ビットマップを設定
            this.SetBitmap();

            // 接続点を設定
            this.SetConnectionPoint();

            // 線の色と太さを設定
            this.SetLineProperties();
            
            // ZOrderを格納する
			((IBaseShapeIF)ShapeNode).BizService.PartsAttributes.SCObject.DrawOrder = this.ShapeNode.ZOrder;

            this.IsReLoad = false;
        }

        /// <summary>
        /// プロパティ変更
        /// </summary>
        public override void ChangeProperty()
        {
            // ラベル表示文字取得
            this.SetLabelString();

            // ビットマップを設定
            this.SetBitmap();

            // 接続点を設定
            this.SetConnectionPoint();

            // 線の色と太さを設定
            this.SetLineProperties();
        }

        /// <summary>
        /// 色変更
        /// </summary>
        public override void ChangeColor()
        {
            // 線の色と太さを設定
            this.SetLineProperties();
        }

        /// <summary>
        /// ダブルクリック時の処理を取得する。
        /// </summary>
        /// <param name="strProjectName">引数が戻り値になるので引数をrefとする</param>
        /// <param name="uiPackageType">パッケージの種別</param>
        /// <returns>処理の種類</returns>
        public override ActionType GetDoubleClickAction(ref string strProjectName, ref uint uiPackageType)
        {
            // Double-click always opens parameter editing, and both ref arguments are returned
            // unchanged.
            return ActionType.SHORTCUT_EDIT_PARAMETER;
        }

        #endregion

        #region プロテクテッド関数

        /// <summary>
        /// ラベル表示文字列を取得する。
        /// </summary>
        protected virtual void SetLabelString()
        {
            StringBuilder name = new StringBuilder();
            SCObject spSCObj = PartsAttributes.GetObject();
            name.Append(spSCObj.ObjectName);
            // The label is the object name followed directly by the object's ID, with no separator
            // between them.
            name.Append(this.GetObjectID());

            // A point with both coordinates at negative infinity marks that no label offset has
            // been stored.
            PointF ptNullLabel = new PointF(System.Single.NegativeInfinity, System.Single.NegativeInfinity);

            // ストレートタイプであるかの判定
            IBasePartsShapeIF shpPartsShape = this.ShapeNode as IBasePartsShapeIF;
            // For a straight line, the stored offset is reused only during reload; outside a
            // reload, for example for a copy, the default label position is recomputed.
            if (ObjectType.LINE_STRAIGHT == shpPartsShape.BizService.PartsAttributes.SCObject.ObjectType)
            {
                // 接続線シンボルにラベルが存在し、かつアイテムのコピーでないかをオフセットを取得して判定する
                if ((PartsAttributes.GetObject().LabelOffset != ptNullLabel) && (this.IsReLoad))
                {
                    // ラベル表示文字を設定(指定あり)
                    shpPartsShape.SetDisplayName(name.ToString(), new SizeF(PartsAttributes.SCObject.LabelOffset), 0);
                }
                else
                {
                    // ラベル表示文字を設定
                    shpPartsShape.SetDisplayName(name.ToString());

                    // シンボルラベルの位置を調整
                    this.SetPinPointOffset(shpPartsShape.Offset.ToPointF());
                }
            }
            else
            {
                // オブジェクトにラベル位置の値が存在するかどうかのチェックを行う。
                if (PartsAttributes.GetObject().LabelOffset != ptNullLabel)
                {
                    // ラベル表示文字を設定(指定あり)
                    shpPartsShape.SetDisplayName(name.ToString(), new SizeF(PartsAttributes.SCObject.LabelOffset), 0);
                }
                else
                {
                    // ラベル表示文字を設定
                    shpPartsShape.SetDisplayName(name.ToString());

                    // シンボルラベルの位置を調整
                    this.SetPinPointOffset(shpPartsShape.Offset.ToPointF());
                }
            }
        }

        /// <summary>
        /// パーツが保持している線の色と太さを変更。
        /// ハイライト処理をしていたら、ハイライト処理線の色と太さを変更
        /// </summary>
        protected override void SetLineProperties()
        {
            // 各ポートの設定を行う
            int i = 0;
            bool bConnect = false;
            SCNetworkBase spSCNetworkBase = (this.PartsAttributes.GetObject() as SCNetworkBase);
            // The colour comes from the network type; an object that is not an SCNetworkBase gets
            // the colour for ENONETWORKTYPE.
            ColorIndex colorIndex = ColorIndex.UNKNOWN_OBJ;			// 未知のオブジェクト
            if (spSCNetworkBase != null)
            {
                colorIndex = GetColorIndexFromUnitNetworkType(spSCNetworkBase.NetworkType);
            }
            else
            {
                colorIndex = GetColorIndexFromUnitNetworkType(NetworkType.ENONETWORKTYPE);
            }
            ColorInfo cInfo = this.PartsAttributes.DataManager.GetColorInfo(colorIndex);
            // i tracks the foreach position, so Ports[i] addresses the same port as cp.
            foreach (ConnectionPoint cp in ShapeNode.Ports)
            {
                // 各ポートの設定を行う
                cp.LineStyle.LineColor = cInfo.Color;

                // 接続されているかを判定するため、配線の検索を行う
                if (cp.Connections.Count > 0)
                {
                    // 配線情報の取得
                    Node node = cp.Connections[0].Container as Node;    // 接続相手のNodeを取得する。
                    
                    // ブランチ線かどうかの判定
                    // 分岐線は、始点と終点があればよい
                    if ((node != null)                                              // 配線情報
                     && ((node as IBaseShapeIF).BizService is BasePartsBranchLine)  
                     && (((ConnectorBase)node).TailEndPoint != null)                // 配線情報
                     && (((ConnectorBase)node).HeadEndPoint != null))               // 配線情報
                    {
                        // A port counts as connected only when its first connection belongs to a
                        // branch line with both ends set; any other connection leaves it drawn as
                        // an empty port.
                        ShapeNode.Ports[i].FillStyle.ForeColor = cInfo.Color;
                        bConnect = true;
                    }
                }
                
                // 接続しているか判定
                if (!bConnect)
                {
                    ShapeNode.Ports[i].FillStyle.ForeColor = BizDefine.COLOR_EMPTY_PORT;
                }
                // Reset so that the next port starts as unconnected.
                bConnect = false;

                // ポートのインデックスをインクリメント
                ++i;
            }

            // 接続情報を持っている場合ラベルについても色を変更する
            TextNode tn = (this.ShapeNode as IBasePartsShapeIF).Pair as TextNode;
            if (tn != null)
            {
                // When a paired text label exists, it takes the same network colour as the ports.
                tn.FontColorStyle.Color = cInfo.Color;
            }
        }

        #endregion
    }

    #region エラーデータ

    /// <summary>
    /// 割り付けデータ保存、移行処理で使用するエラーデータクラス
    /// </summary>
    public class AllocateErrorData : LogicalCheckErrorData
    {
        #region メンバ変数

        /// <summary>
        /// 対象SCObjectリスト
        /// </summary>
        private List<SCObject> m_targetSCObjects;

        #endregion

        #region プロパティ

        /// <summary>
        /// 対象SCObjectリスト
        /// </summary>
        public List<SCObject> TargetSCObjects
        {
            get
            {
                // Returns the live list created in the constructor, so it is never null and
                // callers fill it directly.
                return this.m_targetSCObjects;
            }
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AllocateErrorData()
            :base()
        {
            this.m_targetSCObjects = new List<SCObject>();
        }

        #endregion
    }

    /// <summary>
    /// 接続系エラー情報格納クラス
    /// </summary>
    public class ConnectionErrorData : LogicalCheckErrorData
    {
        #region メンバ変数

        /// <summary>
        /// 接続元SCObject
        /// </summary>
        private SCObject m_FromSCObject;

        /// <summary>
        /// 接続先SCObject
        /// </summary>
        private SCObject m_ToSCObject;

        #endregion

        #region プロパティ

        /// <summary>
        /// 接続元SCObject
        /// </summary>
        public SCObject FromSCObject
        {
            get { return this.m_FromSCObject; }
            set { this.m_FromSCObject = value; }
        }

        /// <summary>
        /// 接続先SCObject
        /// </summary>
        public SCObject ToSCObject
        {
            get { return this.m_ToSCObject; }
            set { this.m_ToSCObject = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConnectionErrorData()
            :base()
        {

        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="checkType">検査種類</param>
        public ConnectionErrorData(LogicalCheckErrorData.LogicalCheckType checkType)
            : base()
        {
            // Rejects values outside the declared LogicalCheckType members, for example an integer
            // cast to the enum that matches no member.
            if (!Enum.IsDefined(typeof(LogicalCheckErrorData.LogicalCheckType), checkType))
            {
                throw new System.ArgumentOutOfRangeException();
            }
            base.CheckType = checkType;
        }
        #endregion
    }
    #endregion
}
