/*
 * Base behaviour for machine-set diagram parts: colouring each connection port, widening the
 * delete set and placing the label. ChangeColor picks one colour from the data manager for all
 * port outlines. A port's fill shows whether its first connection belongs to a fully attached
 * branch line. GetDeleteNodes adds the connected part shapes and their paired shapes to the base
 * delete list. SetLabelString uses the offset stored on the object only when IsReLoad is set and
 * both offset coordinates are usable.
 */
using System;
using System.Drawing;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>設定集合品のBizサービス／Readerクラスです。</summary>
    [Serializable()]
    public abstract class AbstractQnXPartsMachineSet : AbstractQnXPartsBizService
    {
        #region フィールド／プロパティ

        /// <summary>モデル図読込フラグ</summary>
        protected bool m_bIsReLoad = false;
        /// <summary>
        /// Only SetLabelString reads this flag here; it chooses between the stored label offset and
        /// the default label placement.
        /// </summary>
        protected bool IsReLoad
        {
            get { return m_bIsReLoad; }
            set { m_bIsReLoad = value; }
        }
        #endregion

        #region コンストラクタ

        /// <summary>コンストラクタです。</summary>
        public AbstractQnXPartsMachineSet() : base() { }

        /// <summary>複製用のコンストラクタです。</summary>
        /// <param name="src">複製元</param>
        public AbstractQnXPartsMachineSet(AbstractQnXPartsMachineSet src) : base(src) { }
        #endregion

        #region オーバーライド・抽象メソッド

        /// <summary>色を変更します。</summary>
        public override void ChangeColor()
        {
            // Keeps the position of the current port so Ports[iCnt] is the same port as
            // objItemPoint during the foreach.
            int iCnt = 0;
            ColorInfo objPointColor;
            bool IsConUnit = false;
            // A QU_CNNT2 object uses the CCLINK2 colour and every other object type uses CCLINK;
            // the chosen colour serves as both line colour and connected fill colour.
            if (PartsAttributes.SCObject.ObjectType == ObjectType.QU_CNNT2)
            {
                objPointColor = PartsAttributes.DataManager.GetColorInfo(ColorIndex.CCLINK2);
            }
            else
            {
                objPointColor = PartsAttributes.DataManager.GetColorInfo(ColorIndex.CCLINK);
            }

            foreach (ConnectionPoint objItemPoint in ShapeNode.Ports)
            {
                objItemPoint.LineStyle.LineColor = objPointColor.Color;
                if (0 < objItemPoint.Connections.Count)
                {
                    // This reads the first connection of the port.
                    Node cnNode = objItemPoint.Connections[0].Container;
                    // Only a branch line with both a head and a tail end attached counts as
                    // connected; a dangling line leaves the port with the empty-port colour.
                    if ((cnNode != null) &&
                        (((IBaseShapeIF)cnNode).BizService is BasePartsBranchLine) &&
                        (((ConnectorBase)cnNode).TailEndPoint != null) &&
                        (((ConnectorBase)cnNode).HeadEndPoint != null))
                    {
                        ShapeNode.Ports[iCnt].FillStyle.ForeColor = objPointColor.Color;
                        IsConUnit = true;
                    }
                }

                if (!IsConUnit)
                {
                    ShapeNode.Ports[iCnt].FillStyle.ForeColor = BizDefine.COLOR_EMPTY_PORT;
                }
                // Reset so that a connected port does not carry its connected state over to the
                // next port.
                IsConUnit = false;
                iCnt++;
            }
        }

        /// <summary>削除対象のノードを取得します。</summary>
        public override NodeCollection GetDeleteNodes()
        {
            // The base delete list is extended rather than replaced, so nodes the base already
            // selected stay in it.
            NodeCollection objAddNode = base.GetDeleteNodes();

            //CC-Link構成品に付着しているNC
            foreach (Node cnNode in GetConnectionNodes())
            {
                // Connected nodes that are not part shapes are skipped; part shapes are added
                // along with their Pair when that is not null.
                IBasePartsShapeIF objBranchLine = cnNode as IBasePartsShapeIF;
                if (objBranchLine != null)
                {
                    objAddNode.Add(cnNode);
                }

                objBranchLine = cnNode as IBasePartsShapeIF;
                if (objBranchLine != null && objBranchLine.Pair != null)
                {
                    objAddNode.Add(objBranchLine.Pair);
                }
            }
            return objAddNode;
        }

        /// <summary>
        /// ラベルを表示する
        /// </summary>
        /// <param name="labelString">ラベル</param>
        protected void SetLabelString(string labelString)
        {
            SCObject objSCObject = PartsAttributes.GetObject();

            // Negative infinity in either offset coordinate means there is no saved position, so
            // the default label placement is used even on reload.
            if (!IsReLoad ||
                float.IsNegativeInfinity(objSCObject.LabelOffset.X) ||
                float.IsNegativeInfinity(objSCObject.LabelOffset.Y))
            {
                ((IBasePartsShapeIF)ShapeNode).SetDisplayName(labelString);
            }
            else
            {
                // Example: on reload with a stored offset of (12, -4), the label is drawn 12
                // across and -4 down from the shape.
                SizeF szLabelOffset = new SizeF(objSCObject.LabelOffset);
                ((IBasePartsShapeIF)ShapeNode).SetDisplayName(labelString, szLabelOffset, 0);
            }
        }

        /// <summary>コンフィグローダー用</summary>
        /// <param name="recoveryObject">SCObject</param>
        protected override void Recovery(SCObject recoveryObject)
        {

        }
        #endregion
    }
}
