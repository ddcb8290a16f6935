using System;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.ConfigBase.Factory;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.BizServices;
using System.Drawing;

namespace syroBex.Navigator.FXVUnitConfig.Data.Factory
{
    /// <summary>
    /// Factory Class to create Parts based on the unit name.
    /// </summary>
    [Serializable()]
    public class GXW3UnitConfigPartsFactory : FXVUnitConfigPartsFactory
    {
        /// <summary>
        /// Default Constructor to initialize the Factory class.
        /// </summary>
        public GXW3UnitConfigPartsFactory()
        {
            //SCObjectFactory
            m_SCObjectFactory = new FXVUnitConfigSCObjectFactory();

            //Node Factory
            m_NodeFactory = new GXW3UnitConfigNodeFactory();

            //BizService factory
            m_BizServiceFactory = new GXW3UnitConfigBizServiceFactory();
        }

        #region "Public Methods"

        /// <summary>
        /// Method to create Node model and Biz service
        /// </summary>
        /// <param name="unitKey">Unit Key used to identify the unit in the DB</param>
        /// <param name="bProfileUnit">Boolean value to identify whether its a profile unit or normal unit</param>
        /// <returns>Created node collection</returns>
        public NodeCollection CreateNodes(UnitKey unitKey, Boolean bProfileUnit)
        {
            //Node collection to be created
            NodeCollection nodeCol = null;

            //Create SCObject
            SCObject scObject = ((FXVUnitConfigSCObjectFactory)m_SCObjectFactory).CreateObject(unitKey, bProfileUnit);

            //if Object is created call the create nodes passing the object
            if (null != scObject)
            {
                // A null return means the object factory produced no object for this key and
                // profile flag.
                nodeCol = CreateNodes(unitKey, scObject);
            }
            //return created nodes.
            return nodeCol;
        }

        /// <summary>
        /// Method to create Node model and Biz service based on the created SC object
        /// </summary>
        /// <param name="unitKey">Unit Key used to identify the unit in the DB</param>
        /// <param name="scObject">Object to create nodes and Biz service.</param>
        /// <returns>Nodecollection created.</returns>
        public NodeCollection CreateNodes(UnitKey unitKey, SCObject scObject)
        {
            //Node collection to be created
            NodeCollection createdNodeCol = null;
            if (null == scObject)
            {
                // Unlike the node factory, a null object here throws instead of returning null.
                throw new ArgumentNullException();
            }
            else 
            {
                //create the biz service to get the partsAttrubutes info
                FXVPartsAttributes partsAttributes = new FXVPartsAttributes();
                partsAttributes.UnitKey = unitKey;
                partsAttributes.SCObject = scObject;
                partsAttributes.DataManager = this.DataManager;
                
                // Only the first node of the collection is bound to the biz service below; an
                // empty or null collection leaves the result null.
                NodeCollection nodeCol = m_NodeFactory.CreateNodes(partsAttributes);
                if (null != nodeCol && nodeCol.Count > 0)
                {
                    //2. Create Biz Component
                    GXW3UnitConfigBizServiceFactory bizFactory = m_BizServiceFactory as GXW3UnitConfigBizServiceFactory;
                    // The unit key lookup is tried first; the object-based, profile-free service
                    // is used only when it returns null.
                    IBaseSinglePartsBizService bizServicePartsObj = bizFactory.CreatePartsBizService(unitKey);

                    if (bizServicePartsObj == null)
                    {
                        //Get the biz service based on the object.
                        IBaseSinglePartsBizService notProfileBizServiceObj = bizFactory.CreatePartsNotProfileBizService(scObject);

                        //If created assign the biz service created.
                        if (null != notProfileBizServiceObj)
                        {
                            bizServicePartsObj = notProfileBizServiceObj;
                        }
                    }
                    //赋予SCObject、节点、Biz service的结合
                    Node nodeObject = nodeCol.First;
                    // The node and the service must reference each other, and the service also
                    // needs the attributes for later lookups.
                    bizServicePartsObj.ShapeNode = nodeObject;
                    ((IBaseShapeIF)nodeObject).BizService = bizServicePartsObj;

                    ((IBaseShapeIF)nodeObject).BizService.PartsAttributes = partsAttributes;

                    //układ位置確定
                    PointF point = scObject.ObjectPoint;
                    // Connectors are skipped because their position comes from their own end
                    // points and vertices.
                    if (!(nodeObject is BaseOrthogonalConnector))
                    {
                        //Set the Pin Point for an object.
                        if (point.X != 0 || point.Y != 0)
                            (nodeObject as IUnitIndependent).SetPinPoint(point, MeasureUnits.Default);
                    }

                    // The collection is returned only after binding, so callers never receive an
                    // unbound node.
                    createdNodeCol = nodeCol;
                }
            }
            //rerurn Node collection.
            return createdNodeCol;
        }
        #endregion
    }
}
