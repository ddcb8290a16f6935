using System;
using System.Linq;
using syroBex.Navigator.ConfigBase.Factory;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using System.Drawing;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.FXVUnitConfig.Data.Factory
{
    /// <summary>
    /// Node Factory class used to create a node.
    /// </summary>
    public class FXVUnitConfigNodeFactory : NodeFactory
    {
        #region "Protected Methods"

        /// <summary>
        /// Builds the diagram node for one stored object; the node type follows the object type,
        /// and positions for unit bitmaps are applied later.
        /// </summary>
        protected override Node CreateNodeModel(PartsAttributes partsAttributes)
        {
            //Create Node base object to return created node
            Node node = null;

            if (null == partsAttributes)
            {
                throw new ArgumentNullException();
            }

            SCObject scObject = partsAttributes.GetObject();
            // A null object returns a null node instead of throwing.
            if (null == scObject)
            {
                return node;
            }

            ObjectType objType = scObject.ObjectType;

            //1. Prepare the parameters for creating the node
            RectangleF rect = RectangleF.Empty;
            PointF location = PointF.Empty;
            SizeF size = SizeF.Empty;

            //2. Based on the object type create the node.
            switch (objType)
            {
                // Unit bitmaps start at the origin with the object's size; the parts factory moves
                // them with a pin point.
                case ObjectType.GOTSeries:
                case ObjectType.FXVGeneralUnit:
                case ObjectType.PowerUnit:
                case ObjectType.WithoutProfileUnit:
                case ObjectType.ECPUUNIT:
                    //Create the node object using the values
                    rect = new RectangleF(new PointF(0.0F, 0.0F), scObject.ObjectSize);
                    node = new BaseBitmap(rect);
                    break;
                case ObjectType.ETEXT:
                    //Get the values for creating the object.
                    location = new PointF(scObject.ObjectPoint.X, scObject.ObjectPoint.Y);
                    size = new SizeF(scObject.ObjectSize.Width, scObject.ObjectSize.Height);
                    rect = new RectangleF(location, size);

                    //Create the node object using the values
                    SCText txtSCObj = scObject as SCText;
                    if (null != txtSCObj)
                    {
                        node = new BaseTextbox(txtSCObj.Text, rect);
                    }
                    break;
                case ObjectType.Image:
                case ObjectType.ELINKFILE:
                    //Create the node object using the values
                    rect = new RectangleF(new PointF(0.0F, 0.0F), scObject.ObjectSize);
                    node = new BaseBitmapImage(rect);
                    break;
                case ObjectType.EELLIPSE:
                    //Get the values for creating the object.
                    location = new PointF(scObject.ObjectPoint.X, scObject.ObjectPoint.Y);
                    size = new SizeF(scObject.ObjectSize.Width, scObject.ObjectSize.Height);
                    rect = new RectangleF(location, size);

                    //Create the node object using the values
                    SCText ellSCObj = scObject as SCText;
                    if (null != ellSCObj)
                    {
                        node = new BaseEllipseText(ellSCObj.Text, rect);
                    }
                    break;
                case ObjectType.Box:
                    //Get the values for creating the object.
                    rect = new RectangleF(scObject.ObjectPoint, scObject.ObjectSize);

                    //Create the node object using the values
                    SCText rectSCObj = scObject as SCText;
                    if (null != rectSCObj)
                    {
                        node = new BaseRectangleText(rectSCObj.Text, rect);
                    }
                    
                    break;
                case ObjectType.ESTRAIGHTLINE:
                    //Create the node object using the values.
                    node = new BaseLine(((SCStraightLine)scObject).Point1, ((SCStraightLine)scObject).Point2);
                    break;
                // Cable nodes are built from the two end points and the pass points, so the cast
                // assumes an SCNetworkCable.
                case ObjectType.ENETWORKCABLE:
                    //Get the Number of Vertices from the object.
                    int verCount = ((SCNetworkCable)scObject).PassPointArray.Count;

                    //Update the Vertices list
                    PointF[] ptArray = new PointF[verCount];
                    // The pass points are copied in order, so the connector keeps the stored
                    // route; zero pass points gives a direct connector.
                    for (int i = 0; i < verCount; i++)
                    {
                        ptArray[i] = ((SCNetworkCable)scObject).PassPointArray[i];

                    }
                    //Cretae the node object using the values
                    node = new BaseOrthogonalConnector(((SCNetworkCable)scObject).Point1, ((SCNetworkCable)scObject).Point2, ptArray);
                    break;
                case ObjectType.MTNetwork:
                    {
                        //CCLink
                        NetworkType eNetworkType = ((SCNetworkBase)scObject).NetworkType;
                        // A CC-Link network is drawn as a field network box, and any other network
                        // type as a bus line.
                        if (NetworkType.ECC_LINK == eNetworkType)
                        {
                            rect = new RectangleF(new PointF(0.0F, 0.0F), scObject.ObjectSize);
                            node = new BaseFieldNetwork(rect);
                        }
                        else
                        {
                            // The bus line runs horizontally from the origin across the object's
                            // width and starts at the object's start index; 3 is passed as is.
                            node = new BaseBusLine(new PointF(0.0F, 0.0F), new PointF(scObject.ObjectSize.Width, 0.0F), ((SCNetworkBase)scObject).StartIndexNo, 3);
                        }
                    }
                    break;
            }
            // Object types with no case here return null.
            return node;
        }

        #endregion
    }
}
