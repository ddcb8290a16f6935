using System;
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
    public class GXW3UnitConfigNodeFactory : FXVUnitConfigNodeFactory
    {
        #region "Protected Methods"

        /// <summary>
        /// Method to create node for the given parts attributes.
        /// </summary>
        /// <param name="partsAttributes">Parts attributes holding the object information</param>
        /// <returns>Node.</returns>
        protected override Node CreateNodeModel(PartsAttributes partsAttributes)
        {
            Node node = null;
            if (null == partsAttributes)
            {
                // A missing attributes object is a caller error, while a missing object inside it
                // only yields a null node.
                throw new ArgumentNullException();
            }
            SCObject scObject = partsAttributes.GetObject();
            if (null == scObject)
            {
                // Returns null so that the caller builds no node and no biz service for this
                // entry.
                return node;
            }
            ObjectType objType = scObject.ObjectType;
            ProfileFXVConfigUnitInfo pInfo = partsAttributes.GetProfileInfo() as ProfileFXVConfigUnitInfo;

            //1. Prepare the parameters for creating the node
            RectangleF rect = RectangleF.Empty;
            PointF location = PointF.Empty;
            SizeF size = SizeF.Empty;

            //2. Based on the object type create the node.
            switch (objType)
            {
                // Unit bitmaps are created at the origin; their real position is applied later as
                // a pin point by the parts factory.
                case ObjectType.GOTSeries:
                case ObjectType.FXVGeneralUnit:
                case ObjectType.PowerUnit:
                case ObjectType.WithoutProfileUnit:
                // This override has no NetworkCable or MTNetwork case, so those types produce a
                // null node here.
                case ObjectType.ECPUUNIT:
                    //Create the node object using the values
                    rect = new RectangleF(new PointF(0.0F, 0.0F), scObject.ObjectSize);
                    node = new BaseBitmap(rect);
                    break;
                // Text, ellipse and box nodes take their position from the object point in the
                // rectangle itself, unlike the unit bitmaps.
                case ObjectType.ETEXT:
                    //Get the values for creating the object.
                    location = new PointF(scObject.ObjectPoint.X, scObject.ObjectPoint.Y);
                    size = new SizeF(scObject.ObjectSize.Width, scObject.ObjectSize.Height);
                    rect = new RectangleF(location, size);

                    //Create the node object using the values
                    SCText txtSCObj = scObject as SCText;
                    // If the object is not an SCText the node stays null, so a Text object of
                    // another class draws nothing.
                    if (null != txtSCObj)
                    {
                        node = new BaseTextbox(txtSCObj.Text, rect);
                    }
                    break;
                case ObjectType.Image:
                // Image and link file objects share one bitmap node type and differ only in the
                // biz service given to them.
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
                    // Ellipse objects must also be SCText, since the text is drawn inside the
                    // shape.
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
            }
            return node;
        }

        #endregion
    }
}
