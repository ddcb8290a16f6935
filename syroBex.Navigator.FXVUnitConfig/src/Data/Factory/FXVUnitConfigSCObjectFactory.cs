/*
 * Turns a UnitKey into a new SC property object. CreateObject looks up the unit info through the
 * data manager and picks the concrete SC class from the unit's ObjectType. InitializeObject then
 * copies the key's series, class, class detail and type, the initial size, the draw order and the
 * display name onto the object. SetProfileProperty can then append a single-unit profile property.
 * Object types with no case, or with an empty case, produce null, which the parts factory treats
 * as failure.
 */
using System;
using System.Drawing;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.FXVData;

namespace syroBex.Navigator.FXVUnitConfig.Data.Factory
{
    /// <summary>
    /// ユニット構成MSFData/MSFData_Navi由来のSCオブジェクトを生成するFactoryクラスです。
    /// </summary>
    public class FXVUnitConfigSCObjectFactory : SCObjectFactory
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FXVUnitConfigSCObjectFactory()
            : base()
        {
        }

        /// <summary>
        /// オブジェクトを生成する
        /// </summary>
        /// <param name="unitKey">パーツ生成用のキー</param>
        /// <param name="bProfileUnit">プロファイルユニットか</param>
        /// <returns></returns>
        public SCObject CreateObject(UnitKey unitKey, bool bProfileUnit)
        {
            SCObject ret = null;

            // Returns null when the data manager has no entry for the key or the entry is not an
            // FXVUnitInfo.
            FXVUnitInfo unitInfo = (DataManager as FXVUnitConfigDataManager).GetUnitInfo(unitKey) as FXVUnitInfo;
            if (unitInfo == null)
            {
                return null;
            }

            ObjectType type = unitInfo.ObjectType;

            ProfileFXVConfigUnitInfo unitConfigInfo = (DataManager as FXVUnitConfigDataManager).GetFXVConfigUnitInfo(unitKey);
            switch (type)
            {
                case ObjectType.EFXCPUUNIT:
                    ret = new SCFXCPUUnit();
                    break;
                case ObjectType.BaselessPowerSupplyUnit:
                    ret = new SCBaselessPowerUnit();
                    break;
                case ObjectType.EBASELESSFXUNIT:
                    ret = new SCBaselessFXUnit();
                    break;
                case ObjectType.TextBoard:
                    ret = new SCText();
                    break;
                case ObjectType.EBITMAP:
                    ret = new SCBitmap();
                    break;
                case ObjectType.ELINKFILE:
                    ret = new SCLinkFile();
                    break;
                case ObjectType.EELLIPSE:
                    ret = new SCEllipse();
                    break;
                case ObjectType.FreeText:
                    ret = new SCText(ObjectType.FreeText);
                    break;
                case ObjectType.ESTRAIGHTLINE:
                    SCStraightLine layerInfoLine = new SCStraightLine();
                    layerInfoLine.Point1 = new System.Drawing.PointF(0, 0);
                    // The line runs from the origin to the InitSize corner; for example, an
                    // InitSize of 100x20 gives (0,0) to (100,20).
                    layerInfoLine.Point2 = new System.Drawing.PointF(unitInfo.InitSize.Width, unitInfo.InitSize.Height);
                    ret = layerInfoLine;
                    break;
                case ObjectType.ENETWORKCABLE:
                    SCNetworkCable networkInfo = new SCNetworkCable();
                    // ObjectSubInfo holds the network type, which matches the parts factory's
                    // lookup FindUnitKey(ENETWORKCABLE, (int)type).
                    networkInfo.NetworkType = (NetworkType)unitInfo.ObjectSubInfo;
                    // The cable is created in horizontal/vertical line mode.
                    networkInfo.LineMode = LineMode.HorizontalVerticalLine;
                    networkInfo.Point1 = new System.Drawing.PointF(0, 0);
                    networkInfo.Point2 = new System.Drawing.PointF(unitInfo.InitSize.Width, unitInfo.InitSize.Height);
                    ret = networkInfo;
                    break;
                case ObjectType.GOTSeries:
                    ret = new SCGOTUnit();
                    break;
                case ObjectType.EGENERALUNIT:
                    ret = new SCGeneralUnit();
                    break;
                // These types have no SC class in this factory, so ret stays null and CreateObject
                // returns null.
                case ObjectType.EBASEUNIT:
                  break;
                case ObjectType.EmbeddedPLC:
                  break;
                case ObjectType.RS232D_Cable:
                  break;
                case ObjectType.RobotHMI:
                  break;
                case ObjectType.OperationPanel:
                  break;
                case ObjectType.GOTSerialUse:
                  break; ;
            }

            if (ret != null)
            {
                SharedUnitListAllInfo unitListAllInfo = (DataManager as FXVUnitConfigDataManager).GetUnitListAllInfo(unitKey);

                // If the shared unit list has no entry, InitializeObject changes nothing, but the
                // uninitialised object is still returned.
                InitializeObject(ret, unitKey, unitInfo, unitListAllInfo);
                if (bProfileUnit)
                {
                    // The profile property is added after initialization, so it sits alongside the
                    // properties the object already holds.
                    SetProfileProperty(ret, unitKey);
                }
            }

            return ret;
        }

        /// <summary>
        /// Profile用の属性がオブジェクトに存在しない場合は、属性を追加する
        /// </summary>
        /// <param name="scObject">対象オブジェクト</param>
        /// <param name="unitKey">ユニットキー</param>
        protected void SetProfileProperty(SCObject scObject, UnitKey unitKey)
        {
            // Each call appends a new property to PropertyInfoArray; nothing here checks whether
            // one is already present.
            SCPropertyProfileFXV property = new SCPropertyProfileFXV();
            // The key's vendor code type and vendor code are widened to ulong for the property.
            property.VendorCodeType = (ulong)unitKey.VendorCodeType;
            property.VendorCode = (ulong)unitKey.VendorCode;
            property.FormName = unitKey.FormName;
            property.UnitConfigurationID = unitKey.UnitConfigurationID;
            property.UnitVersion = unitKey.UnitVersion;
            property.PropertyProfileType = PropertyProfileType.SingleUnitProfile;
            property.ProfileCondition = ProfileCondition.Restrictions;
            scObject.PropertyInfoArray.Add(property);
        }

        /// <summary>
        /// オブジェクトの初期化
        /// </summary>
        /// <param name="initObject"></param>
        /// <param name="unitInfo"></param>
        protected void InitializeObject(SCObject initObject, UnitKey unitKey,FXVUnitInfo unitInfo, SharedUnitListAllInfo sharedUnitListAllInfo)
        {
            // When any argument is null, the object is left with its constructor defaults.
            if (initObject == null || unitInfo == null || sharedUnitListAllInfo == null)
                return;

            //追加プロパティ親属性の設定
            initObject.UnitSeries = unitKey.Series;
            initObject.UnitClass = unitKey.Class;
            initObject.UnitClassDetail = unitKey.ClassDetail;
            initObject.UnitType = unitKey.Type;

            //Point等の初期化
            PointF ptInit = initObject.ObjectPoint;
            ptInit.X = 0.0f;
            ptInit.Y = 0.0f;
            // The size starts at the unit's InitSize, and DrawOrder starts at -1.
            initObject.ObjectSize = new SizeF(unitInfo.InitSize);
            initObject.DrawOrder = -1;
            // The display name comes from the shared unit list entry's Text.
            initObject.ObjectName = sharedUnitListAllInfo.Text;
        }

    }
}
