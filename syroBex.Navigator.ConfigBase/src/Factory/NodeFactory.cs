/*
 * Builds the diagram nodes for one configuration part from its parts attributes. CreateNodes calls
 * the virtual CreateNodeModel, which picks a node class from the object's ObjectType, and wraps
 * the result in a NodeCollection. When that node implements IBasePartsShapeIF and the unit info
 * has LabelFlag set, an empty BaseText label is added and paired with it in both directions. The
 * factory keeps no state between calls. Null attributes throw, and a part that yields no node
 * gives a null collection.
 */
using System;
using System.Drawing;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.ConfigBase.Factory {
    /// <summary>
    /// The class has no fields, so one instance can serve any number of calls; subclasses change
    /// node choice by overriding CreateNodeModel.
    /// </summary>
    [Serializable]
    public class NodeFactory {
        #region  Constructor 
        /// <summary>
        /// RXgN^
        /// </summary>
        public NodeFactory() {
        }
        #endregion

        #region  Public Method 
        /// <summary>
        /// Node̐
        /// </summary>
        /// <param name="partsAttributes">
        /// iAgр[c
        /// </param>
        /// <returns>
        /// NodeCollection
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// 
        /// </exception>
        public NodeCollection CreateNodes(PartsAttributes partsAttributes) {
            // {p[c
            NodeCollection baseNodeCollection = null;

            // The check runs before any node is created, so no partial collection is returned.
            if (partsAttributes == null) {
                throw new ArgumentNullException();
            }

            // iAm[hׂ
            Node baseNode = CreateNodeModel(partsAttributes);
            // A null base node gives a null collection, not an empty one, so callers must check
            // for null.
            if (baseNode == null) {
                return baseNodeCollection;
            }

            // {p[cl
            baseNodeCollection = new NodeCollection();
            // The base node is always added first, so a paired label, when present, is always at
            // index 1.
            baseNodeCollection.Add(baseNode);

            // ILe@\\IuWFNg̏ꍇ
            IBasePartsShapeIF basePartsShapeIF = baseNode as IBasePartsShapeIF;

            // 
            if (basePartsShapeIF != null) {
                // 
                AbstractUnitInfo specificUnitInfo = partsAttributes.SpecificUnitInfo;

                // DȏALCOɂ
                if (specificUnitInfo != null &&
                     specificUnitInfo.LabelFlag == true) {
                    // vpefbڍx̓IuWFN݂
                    BaseText unitRackInfoLbl = new BaseText(string.Empty);

                    // yA
                    basePartsShapeIF.Pair = unitRackInfoLbl;
                    // The pairing is set on both sides so each node can reach its partner.
                    unitRackInfoLbl.Pair = baseNode;

                    // NodeCollectionɒljJ
                    baseNodeCollection.Add(unitRackInfoLbl);
                }
            }
            // The collection holds one node, or two when a label was paired.
            return baseNodeCollection;
        }
        #endregion

        #region  Protected Method 
        /// <summary>
        /// Node̐
        /// </summary>
        /// <param name="partsAttributes">
        /// iAgр[c
        /// </param>
        /// <returns>
        /// IBaseShapeIF
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// 
        /// </exception>
        protected virtual Node CreateNodeModel(PartsAttributes partsAttributes) {
            Node baseNode = null;
            if (partsAttributes == null) {
                throw new ArgumentNullException();
            }

            // A part with no underlying object yields a null node rather than an exception.
            SCObject scObject = partsAttributes.GetObject();
            if (scObject == null) {
                return baseNode;
            }

            ObjectType objectType = scObject.ObjectType;
            // These start empty and are filled only by the cases that need a position or size.
            RectangleF rect = RectangleF.Empty;
            PointF point = PointF.Empty;
            SizeF size = SizeF.Empty;
            // Object types with no case here, ECPUUNIT among them, leave baseNode null, and
            // CreateNodes then returns null.
            switch (objectType) {
                case ObjectType.PSU:
                case ObjectType.OPT:
                case ObjectType.IO:
                case ObjectType.END:
                case ObjectType.EBASELESSCPUUNIT:
                case ObjectType.EGENERALUNIT:
                case ObjectType.EGOTUNIT:
                case ObjectType.BuiltInCCIEB:
                case ObjectType.CCIEB:
                case ObjectType.CCIEBLSlave:
                    // ItZbgO鐶W͊֌WȂ̂Ől0ɃZbgA[L
                    rect = new RectangleF(new PointF(0, 0), scObject.ObjectSize);
                    baseNode = new BaseBitmap(rect);
                    break;
                case ObjectType.ETEXT:
                    // ItZbgO͂̍W܂Ԃ̂ŁAŐؖĳZbg擾
                    point = new PointF(scObject.ObjectPoint.X, scObject.ObjectPoint.Y);
                    size = new SizeF(scObject.ObjectSize.Width, scObject.ObjectSize.Height);
                    rect = new RectangleF(point, size);
                    // CX^X
                    SCText scText = scObject as SCText;
                    // A Text object that is not an SCText leaves the node null, and CreateNodes
                    // then returns null.
                    if (scText != null) {
                        baseNode = new BaseTextbox(scText.Text, rect);
                    }
                    break;
                case ObjectType.EBITMAP:
                case ObjectType.ImageFile:
                    // ItZbgO͊֌WȂ̂Ől0ɃZbgA[L
                    rect = new RectangleF(new PointF(0, 0), scObject.ObjectSize);
                    baseNode = new BaseBitmapImage(rect);
                    break;
                case ObjectType.EELLIPSE:
                    // ItZbgO͂̍W܂Ԃ̂ŁAŐؖĳZbgAgӂɋ󔒂͕\ĂȂ
                    point = new PointF(scObject.ObjectPoint.X, scObject.ObjectPoint.Y);
                    size = new SizeF(scObject.ObjectSize.Width, scObject.ObjectSize.Height);
                    rect = new RectangleF(point, size);
                    // CX^X
                    SCText scEllipse = scObject as SCText;
                    if (scEllipse != null) {
                        baseNode = new BaseEllipseText(scEllipse.Text, rect);
                    }
                    break;
                case ObjectType.ERECTANGLE:
                    // ItZbgɒǉ͂̍W܂Ԃ̂ŁAŐؖĳZbgAgӂɋ󔒂͕\ĂȂ
                    rect = new RectangleF(scObject.ObjectPoint, scObject.ObjectSize);
                    // CX^X
                    SCText scRect = scObject as SCText;
                    if (scRect != null) {
                        baseNode = new BaseRectangleText(scRect.Text, rect);
                    }
                    break;
                case ObjectType.ESTRAIGHTLINE:
                    // ItZbgɒǉ͂̍W܂Ԃ̂ŁAŐؖĳZbgAgӂɋ󔒂͕\ĂȂ
                    baseNode = new BaseLine(((SCStraightLine)scObject).Point1, ((SCStraightLine)scObject).Point2);
                    break;
                case ObjectType.ENETWORKCABLE:
                    // IȂƂӓIɂPassPointArray̐擾
                    int passPointCount = ((SCNetworkCable)scObject).PassPointArray.Count;
                    PointF[] passPoints = new PointF[passPointCount];
                    for (int i = 0; i < passPointCount; i++) {
                        passPoints[i] = ((SCNetworkCable)scObject).PassPointArray[i];
                    }
                    baseNode = new BaseOrthogonalConnector(((SCNetworkCable)scObject).Point1, ((SCNetworkCable)scObject).Point2, passPoints);
                    break;
                case ObjectType.NetworkModule:
                    // Only CC-Link and CC-Link IE Field Ex modules become field network nodes;
                    // every other network type, ECC_IE_FIELD included, becomes a bus line.
                    switch (((SCNetworkBase)scObject).NetworkType) {
                        case NetworkType.ECC_LINK:
                        case NetworkType.ECC_IE_FIELD_EX:
                            // ItZbgO͊֌WȂ̂Ől0ɃZbgA[L
                            rect = new RectangleF(new PointF(0, 0), scObject.ObjectSize);
                            baseNode = new BaseFieldNetwork(rect);
                            break;
                        default:
                            // TCY͍쐬Ƀ^CvfɈˑ̂ŁAđTCYextentA
                            baseNode = new BaseBusLine(new PointF(0, 0), new PointF(scObject.ObjectSize.Width, 0), ((SCNetworkBase)scObject).StartIndexNo, 3);
                            break;
                    }
                    break;
                case ObjectType.RECordASLink:
                    // ItZbgO͊֌WȂ̂Ől0ɃZbgA[L
                    rect = new RectangleF(new PointF(0, 0), scObject.ObjectSize);
                    // AS-Link objects use the same origin-based field network node as the CC-Link
                    // case.
                    baseNode = new BaseFieldNetwork(rect);
                    break;
            }

            // Null here means the object type had no node or the text cast failed.
            return baseNode;
        }
        #endregion
    }
}
