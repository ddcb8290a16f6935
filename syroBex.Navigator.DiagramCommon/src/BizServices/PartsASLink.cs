/*
 * Defines the diagram behaviour of a field-network unit node, whose shape must be a
 * BaseFieldNetwork. The node gets its unit bitmap, a set of connection ports built from layout
 * data, and a colour applied to its ports and its paired text label. InitializeNode runs the base
 * initialization and then the bitmap, connection-point and line-colour steps in that order, and
 * finally stores the shape's Z-order as the object's draw order. ChangeProperty and
 * UpdateNodeBySCObject run SetLabelString first and then the same three steps; ChangeColor runs
 * only the colour step. Every port is reported as an AS-Link connect point.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using System.Text;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
    /// <summary>
    /// Class to define a PartsASLink.
    /// </summary>
    [Serializable]
    public class PartsASLink : BasePartsFieldNetwork
    {
        #region  CONSTRUCTOR

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PartsASLink()
        {
            //特に追加はない。
        }

        /// <summary>
        /// 複製用コンストラクタ
        /// </summary>
        /// <param name="src">PartsASLink</param>
        public PartsASLink(PartsASLink src)
            : base(src)
        {
            //特に追加はない。
        }

        /// <summary>
        /// Deserialize用コンストラクタ
        /// </summary>
        /// <param name="info">シリアライズ化したデータを保持するオブジェクト</param>
        /// <param name="context">シリアライズ化の際の入出力先などの情報</param>
        protected PartsASLink(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            //特に追加はない。
        }

        #endregion


        #region  METHOD

        /// <summary>
        /// オブジェクトを複製する
        /// </summary>
        /// <returns>複製されたPartsASLink</returns>
        public override Object Clone()
        {
            // Delegates to the copy constructor, which adds nothing beyond the base copy.
            return new PartsASLink(this);
        }

        /// <summary>
        /// ノードの初期化を行う。
        /// </summary>
        public override void InitializeNode( bool isReLoad )
        {
            base.InitializeNode( isReLoad );

            // This check runs after base initialization. It guards the later steps, which cast
            // ShapeNode to BaseFieldNetwork.
            if ( !( ShapeNode is BaseFieldNetwork ) )
            {
                throw new InvalidOperationException();
            }

            // Turns on port drawing so that the ports created by SetConnectionPoint are visible.
            ShapeNode.DrawPorts = true;

            // SetLineProperties colours the ports it finds in ShapeNode.Ports, so it runs after
            // SetConnectionPoint to reach the ports created there.
            SetBitmap();
            SetConnectionPoint();
            SetLineProperties();

            ( ShapeNode as IBaseShapeIF ).BizService.PartsAttributes.SCObject.DrawOrder = ShapeNode.ZOrder;
        }

        /// <summary>
        /// ツールチップのヒント文字列を取得する
        /// </summary>
        /// <returns>文字列</returns>
        public override string GetToolTipHint()
        {
            // The tooltip is the base hint passed through DeleteEndOfLineParagraph. This part adds
            // no text of its own.
            StringBuilder sbToolTipHint = new StringBuilder();
            sbToolTipHint.Append( base.GetToolTipHint() );
            return DeleteEndOfLineParagraph( sbToolTipHint.ToString() );
        }

        /// <summary>
        /// ショートカットのメニューの可否を得る
        /// </summary>
        /// <param name="menuID">判断したいメニューをMenuKind型で指定</param>
        /// <returns>MenuStatus型で返される。</returns>
        public override MenuStatus GetShortCutMenu( MenuKind menuID )
        {
            // This default is overwritten by every branch of the switch.
            MenuStatus ret = MenuStatus.NotShow;

            switch ( menuID )
            {
                // Open is hidden explicitly instead of leaving the decision to the base class.
                case MenuKind.Open:
                {
                    ret = MenuStatus.NotShow;

                    break;
                }

                // Property and the communication cut and copy commands are always offered for this
                // part.
                case MenuKind.Property:
                case MenuKind.CutConCommunication:
                case MenuKind.CopyConCommunication:
                {
                    ret = MenuStatus.Show;

                    break;
                }

                default:
                {
                    // Every other menu kind uses the base class decision.
                    ret = base.GetShortCutMenu( menuID );

                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// ダブルクリック時のアクションタイプを取得する
        /// </summary>
        /// <returns>アクションタイプ</returns>
        public override ActionType GetDoubleClickAction( ref string strProjectName, ref uint uiPackageType )
        {
            // A double-click always opens property settings. Both ref parameters are left
            // unchanged.
            return ActionType.PropertySetting;
        }

        /// <summary>
        /// プロパティの変更された際に行う処理を記述する。
        /// </summary>
        public override void ChangeProperty()
        {
            SetLabelString();
            SetBitmap();
            SetConnectionPoint();
            SetLineProperties();
        }

        /// <summary>
        /// SCObjectによりノードを更新する。
        /// </summary>
        public override void UpdateNodeBySCObject()
        {
            SetLabelString();
            SetBitmap();
            SetConnectionPoint();
            SetLineProperties();
        }

        public override void ChangeColor()
        {
            // Only recolours the node. The bitmap, the ports and the label are not touched.
            SetLineProperties();
        }

        public override ConnectPointType GetConnectPointType( BaseConnectionPoint port )
        {
            // The base result is discarded. Every port of this part is reported as
            // ECONNECTPOINTTYPE_AS_LINK, whatever the port.
            base.GetConnectPointType( port );

            return ConnectPointType.ECONNECTPOINTTYPE_AS_LINK;
        }

        /// <summary>
        /// ラベルの座標をオブジェクトに登録する。
        /// </summary>
        public void SetLabelPoint()
        {

            // Stores the shape's current pin point as the label offset on the object.
            PartsAttributes.GetObject().LabelOffset = new PointF( ShapeNode.PinPoint.X, ShapeNode.PinPoint.Y );

        }

        protected override void SetLineProperties()
        {
            SCObject scObj = this.PartsAttributes.GetObject();
            // SelectNetwork is the fallback colour. Only objects of type EASLINKUNIT switch to the
            // ASLINK colour.
            ColorIndex colorIndex = ColorIndex.SelectNetwork;

            if (scObj.ObjectType == ObjectType.EASLINKUNIT)
            {
                colorIndex = ColorIndex.ASLINK;
            }

            ColorInfo colorInfo = this.PartsAttributes.DataManager.GetColorInfo(colorIndex);

            // The same colour is applied to the line and the fill of each port, so the port
            // markers match the unit colour.
            foreach( ConnectionPoint port in ShapeNode.Ports )
            {
                port.LineStyle.LineColor = colorInfo.Color;
                port.FillStyle.ForeColor = colorInfo.Color;
            }

            // The pair is recoloured only if it is a TextNode. A missing pair, or a pair of
            // another type, is skipped.
            TextNode pairNode = ((ShapeNode as IBasePartsShapeIF).Pair as TextNode);
            if( pairNode != null )
            {
                pairNode.FontColorStyle.Color = colorInfo.Color;
            }
        }

        private void SetBitmap()
        {
            System.Drawing.Bitmap unitImage = null;
            System.Drawing.Bitmap unitImageDiag = null;

            // A shape that is not a BaseFieldNetwork fails this cast. A null shape or a missing
            // data manager is rejected just below.
            BaseFieldNetwork network = (BaseFieldNetwork)ShapeNode;
            AbstractDataManager dataManager = PartsAttributes.DataManager;
            if( network == null || dataManager == null )
            {
                throw new NullReferenceException();
            }

            // GetUnitBitmap must return both images, or the method throws. Only the first image is
            // assigned to the network.
            GetUnitBitmap( out unitImage, out unitImageDiag );
            if( unitImage == null || unitImageDiag == null )
            {
                throw new NullReferenceException();
            }
            network.Image = unitImage;
            // The frame is always drawn 1 wide in black, whatever colour index applies. The port
            // colours are set separately in SetLineProperties.
            network.LineStyle.LineWidth = 1f;
            network.LineStyle.LineColor = BizDefine.FRAME_COLOR_BLACK;
        }
        private void SetConnectionPoint()
        {
            // Without SharedUnitListAllInfo, or without any layouts, the method returns before
            // CreateConnections is called.
            SharedUnitListAllInfo sharedUnitInfo = this.PartsAttributes.SharedUnitInfo as SharedUnitListAllInfo;
            if( sharedUnitInfo == null )
            {
                return;
            }
            List<ConnectionPointLayout> ConnectionPointLayouts = this.PartsAttributes.SpecificUnitInfo.ConnectionPointLayouts;
            if( ConnectionPointLayouts == null || 1 > ConnectionPointLayouts.Count )
            {
                return;
            }

            // cnt is the smaller of the interface count and the layout count. For example, 4
            // interfaces and 3 layouts give 3 iterations, which keeps the layout index in range.
            int cnt = sharedUnitInfo.NetworkIFCount <= ConnectionPointLayouts.Count ? sharedUnitInfo.NetworkIFCount : ConnectionPointLayouts.Count;

            List<ConnectionPointLayout> newConnectionPointLayouts = new List<ConnectionPointLayout>();
            ConnectionPointLayout newConnectionPoint = null;
            for ( int i = 0; i < cnt; i++ )
            {
                newConnectionPoint = new ConnectionPointLayout();

                // Only BottomLeft layouts produce ports, so fewer than cnt ports can result.
                if ( ConnectionPointLayouts[i].PositionType == Position.BottomLeft )
                {
                    // The layout offset is shifted by 8 horizontally and by 32 vertically. For
                    // example, an offset of (10, 5) becomes (18, 37).
                    float x = ConnectionPointLayouts[i].Offset.Width + 8f;
                    float y = 24f + ConnectionPointLayouts[i].Offset.Height + 8f;

                    newConnectionPoint.PositionType = Position.BottomLeft;
                    newConnectionPoint.Offset = new SizeF( x, y );
                    // Each port accepts a single connection.
                    newConnectionPoint.ConnectionsLimit = 1;

                    newConnectionPointLayouts.Add( newConnectionPoint );
                }
            }

            ( ShapeNode as BaseFieldNetwork ).CreateConnections( newConnectionPointLayouts );
        }
        #endregion
    }
}
