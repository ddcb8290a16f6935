/*
 * Draws and manages a field-network diagram node that shows one unit bitmap with a thin black
 * frame and a single connection point. InitializeNode runs the base setup, requires the shape to
 * be a BaseFieldNetwork, then sets the bitmap, creates the port, colors the lines and copies the
 * shape's ZOrder into the SCObject's DrawOrder. UpdateNodeBySCObject repeats the drawing steps
 * after refreshing the label, and ChangeColor only recolors. Context menus hide or disable a few
 * entries and leave the rest to the base class, and a double-click always asks for the
 * PlcParameter screen.
 */
using System;
using System.Drawing;
using System.Text;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;


namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>
    ///     フィールドネットワーククラス
    /// </summary>
    [Serializable]
    public class QnXPartsASLink : QnXPartsFieldNetwork
    {
        #region 初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public QnXPartsASLink()
        {
        }

        /// <summary>
        /// コピーコンストラクタ
        /// 　ディープコピー
        /// </summary>
        /// <param name="src">コピー元</param>
        public QnXPartsASLink(QnXPartsASLink src) : base( src )
        {
        }

        /// <summary>
        ///     複製を作成する。
        /// </summary>
        /// <returns>
        ///     複製クラス
        /// </returns>
        public override object Clone()
        {
            // The class declares no fields, so what the clone holds depends entirely on the base
            // copy constructor.
            return new QnXPartsASLink( this );
        }

        /// <summary>
        ///     初期化処理
        /// 
        /// 　基底クラスの機能に、以下の機能を追加する。
        /// 　・ConnectPointの振り分け
        /// 　・部品名の配置
        /// 　・枠の表示
        /// </summary>
        public override void InitializeNode( bool isReLoad )
        {
            base.InitializeNode( isReLoad );

            // Later steps cast ShapeNode to BaseFieldNetwork, so any other shape type is rejected
            // here before any drawing state is changed.
            if ( !(ShapeNode is BaseFieldNetwork) )
            {
                throw new InvalidOperationException();
            }

            // 下地を描画する
            ShapeNode.DrawPorts = true;

            // Order matters: SetLineProperties colors the ports found in ShapeNode.Ports, so it
            // must run after SetConnectionPoint creates them, or the new port would keep its
            // default color.
            SetBitmap();

            // 接続点の作成
            SetConnectionPoint();

            // ラインの色の設定
            SetLineProperties();

            // ZOrderの設定
            (ShapeNode as IBaseShapeIF).BizService.PartsAttributes.SCObject.DrawOrder = ShapeNode.ZOrder;
        }

        #endregion 初期化

        #region オーバーライド

        /// <summary>
        ///     ツールチップの表示文字列を取得する
        /// </summary>
        public override string GetToolTipHint()
        {
            StringBuilder           sbTooltip = new StringBuilder();

            // 基底クラスの戻り値を入れる
            sbTooltip.Append( base.GetToolTipHint() );

            // The tooltip is only the base text, passed through DeleteEndOfLineParagraph before it
            // is returned.
            return DeleteEndOfLineParagraph( sbTooltip.ToString() );
        }


        /// <summary>
        ///     右クリック、F10選択時のコンテキストメニュー表示情報
        /// </summary>
        /// <param name="menuID">
        ///     メニューID
        /// </param>
        /// <returns>
        ///     MenuStatus(表示/非表示 | 有効/無効)
        /// </returns>
        public override MenuStatus GetShortCutMenu( MenuKind menuID )
        {
            MenuStatus                  strMenuStatus;

            //MEMBERSHIP_DESIGNERは非表示
            switch ( menuID )
            {
            // MembershipDesigner is hidden; Transaction and both applied-device assign entries
            // stay visible but disabled; every other menu ID gets the base class's status.
            case MenuKind.MembershipDesigner:
                strMenuStatus = MenuStatus.INVISIBLE;
                break;
            case MenuKind.Transaction:
                strMenuStatus = MenuStatus.VISIBLE_DISABLED;
                break;
            case MenuKind.AppliedDeviceDispAssign:
            case MenuKind.AppliedDeviceDispUnAssign:
                strMenuStatus = MenuStatus.VISIBLE_DISABLED;
                break;
            default:
                strMenuStatus = base.GetShortCutMenu( menuID );
                break;
            }
            return strMenuStatus;
        }

        /// <summary>
        ///     D-Click時に表示するサブ画面を取得する
        /// </summary>
        /// <return>
        ///		Action
        /// </return>
        public override ActionType GetDoubleClickAction(ref string strProjectName, ref uint uiPackageType)
        {
            // Both ref arguments are left unchanged; the action does not depend on the node's
            // state.
            return ActionType.PlcParameter;
        }

        /// <summary>
        ///     SCObejectのプロパティ(コメントや接続設備IDである部品設置情報)を変更する
        /// </summary>
        public override void ChangeProperty()
        {
            // A property change only refreshes the label text; the bitmap, ports and colors are
            // redrawn in UpdateNodeBySCObject.
            SetLabelString();
        }

        /// <summary>
        ///     図形全てを再描画する
        /// 
        /// 　変更後のSCObjectに合わせて図形を再描画する。
        /// 　・図形
        /// 　・ネットワークやノードの線
        /// 　・接続点
        /// </summary>
        public override void UpdateNodeBySCObject()
        {
            // Same order as in InitializeNode, with the label refreshed first: ports are recreated
            // before SetLineProperties recolors them.
            ChangeProperty();
            SetBitmap();

            SetConnectionPoint();

            SetLineProperties();
        }

        /// <summary>
        ///     ラインの色変更
        /// </summary>
        public override void ChangeColor()
        {
            SetLineProperties();
        }

        /// <summary>
        ///     接続点描画に関する情報を取得する
        /// </summary>
        /// <param name="port">
        ///     $port $の端子番号
        /// </param>
        /// <returns>
        ///     $port $のConnectPointType
        /// </returns>
        public override ConnectPointType GetConnectPointType(BaseConnectionPoint port)
        {
            // The base call's result is discarded, so every port of this part reports
            // ECONNECTPOINTTYPE_AS_LINK.
            base.GetConnectPointType( port );

            return ConnectPointType.ECONNECTPOINTTYPE_AS_LINK;
        }

        #endregion オーバーライド

        #region プロテクテッド

        /// <summary>
        ///      グラフィカルプロパティを設定する(1)(ライン(ノードの線)に関して)
        /// 
        /// 　SCObjectの情報に従って、ラインやコネクションの色を変える
        /// </summary>
        protected override void SetLineProperties()
        {
            SCObject                    objStruct = PartsAttributes.GetObject();
            // The color starts as Standard and becomes White only for a MY_NETWORK object. For
            // example, any other object type draws its ports and label in the Standard color.
            ColorIndex                  ciColorindex = ColorIndex.Standard;
            ColorInfo                   clrColor;

            // マイネットの場合白色にする
            if ( objStruct.ObjectType == ObjectType.MY_NETWORK )
            {
                ciColorindex = ColorIndex.White;
            }

            // This single color is applied to both the line and the fill of every port, and to the
            // paired label's font.
            clrColor = PartsAttributes.DataManager.GetColorInfo( ciColorindex );

            // コネクション色を変更する
            foreach ( Syncfusion.Windows.Forms.Diagram.ConnectionPoint port in ShapeNode.Ports )
            {
                port.LineStyle.LineColor = clrColor.Color;
                port.FillStyle.ForeColor = clrColor.Color;
            }

            // The `as` casts give null when there is no pair or the pair is not a TextNode, and
            // then the label is left as it is.
            TextNode                    objLabel = (ShapeNode as IBasePartsShapeIF).Pair as TextNode;
            if ( objLabel != null )
            {
                objLabel.FontColorStyle.Color = clrColor.Color;
            }
        }

        /// <summary>
        ///     ビットマップを取得して設定する
        /// </summary>
        protected override void SetBitmap()
        {
            Bitmap                          objBitmap = null;
            Bitmap                          objAddBitmap = null;

            // This direct cast throws InvalidCastException for any other shape type. A null
            // ShapeNode passes the cast and is caught by the null check below.
            BaseFieldNetwork                node = (BaseFieldNetwork)ShapeNode;
            AbstractDataManager             dataManager = PartsAttributes.DataManager;

            // フィールドネットワーククラスであることを確認する
            if ( node == null || dataManager == null )
            {
                throw new NullReferenceException();
            }

            // ビットマップの取得
            GetUnitBitmap( out objBitmap, out objAddBitmap );

            // A missing unit bitmap is treated as an error rather than leaving the node with no
            // image.
            if ( objBitmap == null )
            {
                throw new NullReferenceException();
            }

            // The frame is then set to a 1-unit black line, whatever the object type; only the
            // ports and label change color in SetLineProperties.
            node.Image = objBitmap;

            //　外枠の設定
            node.LineStyle.LineWidth = 1;
            node.LineStyle.LineColor = BizDefine.FRAME_COLOR_BLACK;
        }

        /// <summary>
        ///     コネクションポイントの作成
        /// </summary>
        protected override void SetConnectionPoint()
        {
            // 接続点を作成して、オフセットを指定する
            System.Collections.Generic.List<ConnectionPointLayout> lstConnectionPoints = new System.Collections.Generic.List<ConnectionPointLayout>();

            // Pointレイアウトクラスの作成
            ConnectionPointLayout       item;

            float                       offsetX;
            float                       offsetY;
            // Exactly one layout is built, so the node gets a single port.
            item = new ConnectionPointLayout();

            // 計算にて求めた値
            offsetX = 72;
            offsetY = 8;

            // With a Custom position, the port is placed by the Offset below, here (72, 8),
            // instead of a preset location.
            item.PositionType = Syncfusion.Windows.Forms.Diagram.Position.Custom;
            item.Offset = new SizeF( offsetX, offsetY );
            // The port accepts at most one connection.
            item.ConnectionsLimit = 1;

            lstConnectionPoints.Add( item );

            (ShapeNode as BaseFieldNetwork).CreateConnections( lstConnectionPoints );
        }

        #endregion プロテクテッド

    }
}
