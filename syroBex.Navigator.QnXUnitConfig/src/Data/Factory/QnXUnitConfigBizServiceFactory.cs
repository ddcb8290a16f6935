/*
 * Maps each diagram part to the business service object that handles it, choosing the service
 * class from the part's object type and, for some types, its network type, unit identifiers or
 * profile device category. The UnitKey overload reads the part's data through the base
 * DataManager, which must be a QnXUnitConfigDataManager. The SCObject overload reads the same
 * facts from the diagram object itself. The two overloads differ for graph GOT networks, extension
 * base units, I/O modules and several unit types. Every single-part method returns null when no
 * case matches, so callers must handle a missing service.
 */
using System;

using syroBex.Navigator.Config.QnXData;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.ConfigBase.Factory;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.QnXBizServices;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.QnXUnitConfig.Data.Factory
{
	/// <summary>
	/// [QnX UtilityR専用] パーツ毎のビジネスサービスを準備するクラス。
	/// </summary>
	/// <remarks>
	/// [QnX UtilityR専用] パーツ毎のビジネスサービスを準備するクラス。
	/// </remarks>
	public class QnXUnitConfigBizServiceFactory :  BizServiceFactory
    {
		/// <summary>
		/// コンストラクタ。
		/// </summary>
		public QnXUnitConfigBizServiceFactory()
		{
		}

		/// <summary>
		/// 単体パーツ用ビジネスサービスを生成する。
		/// </summary>
		/// <param name="unitKey">機種情報キー</param>
		/// <returns>単体ビジネスサービス</returns>
		/// <remarks>
		/// [QnX UtilityR専用] 単体パーツ用ビジネスサービスを生成する。
		/// </remarks>
		public virtual IBaseSinglePartsBizService CreatePartsBizService(UnitKey unitKey)
		{
			IBaseSinglePartsBizService obj = null;

			// The as cast gives null if the base DataManager is another type, and the GetUnitInfo
			// call on the next line would then throw.
			QnXUnitConfigDataManager dataManager = base.DataManager as QnXUnitConfigDataManager;
			QnXUnitInfo unitInfo = dataManager.GetUnitInfo(unitKey);

			// The profile info is only read by the IO_MODULE case, and it may be null there.
			ProfileQnXConfigUnitInfo profUnitInfo = dataManager.GetQnXConfigUnitInfo(unitKey);

			switch (unitInfo.ObjectType)
			{
				case ObjectType.EGOTUNIT:
					// This one exact series, class, detail and type combination is tested before
					// IsSoftGOT, so it gets the general GOT service even if IsSoftGOT would also
					// accept it.
					if (unitKey.Series == 124 && unitKey.Class == 2 && unitKey.ClassDetail == 1 && unitKey.Type == 1)
					{
						obj = new QnXPartsGeneralGOT();
					}
					else if (new BaseUtilities().IsSoftGOT(unitKey.Series, unitKey.Class, unitKey.ClassDetail, unitKey.Type))
					{
						obj = new QnXPartsSoftGOTSeries();
					}
					else
					{
						obj = new QnXPartsGOTSeries();
					}
					break;
				case ObjectType.EGENERALUNIT:
					obj = new QnXPartsGeneralUnit();
					break;
				case ObjectType.ETEXT:
					obj = new QnXPartsTextBox();
					break;
				case ObjectType.IMAGE:
					obj = new QnXPartsImage();
					break;
				case ObjectType.FILE_LINK:
					obj = new QnXPartsLinkFile();
					break;
				case ObjectType.EELLIPSE:
					obj = new QnXPartsEllipse();
					break;
				case ObjectType.ERECTANGLE:
					obj = new QnXPartsRectangle();
					break;
				case ObjectType.ESTRAIGHTLINE:
					obj = new QnXPartsLine();
					break;
				case ObjectType.ENETWORKCABLE:

					// The network kind is stored as a number in ObjectSubInfo and cast to
					// NetworkType here; an EXTENSION cable matches no service and leaves obj null.
					switch ((NetworkType)unitInfo.ObjectSubInfo)
					{
						case NetworkType.EXTENSION:
							break;
						case NetworkType.EBUS:
						// Graph GOT networks share the bus cable service in this overload; the
						// SCObject overload sends them to the default network cable instead.
						case NetworkType.GRAPHIGOTORNETWORK:
							obj = new QnXPartsBusCable();
							break;
						case NetworkType.ESERIAL:
							obj = new QnXPartsSerialCable();
							break;
						default:
							obj = new QnXPartsNetworkCable();
							break;
					}
					break;
				case ObjectType.ENETWORKBASE:
					switch ((NetworkType)unitInfo.ObjectSubInfo)
					{
						case NetworkType.ECC_IE_FIELD:
							obj = new QnXPartsCCIEField();
							break;
						case NetworkType.ECC_LINK:
							obj = new QnXPartsCCLink();
							break;
						case NetworkType.ECC_IE_FIELD_EX:
							obj = new QnXPartsCCIEFieldEx();
							break;
						case NetworkType.ECC_IE_NEXUS:
							obj = new QnXPartsCCLinkIETSN();
							break;
						default:
							obj = new QnXPartsMainLine();
							break;
					}
					break;
				case ObjectType.SERVO_AMPLIFIER:
					obj = new QnXPartsASLink();
					break;
				case ObjectType.MAIN_BASE_UNIT:
					obj = new QnXPartsBaseUnit();
					break;
				// Extension bases get their own service here, while the SCObject overload gives
				// them the main base service.
				case ObjectType.EXTENSION_BASE_UNIT:
					obj = new QnXPartsExBaseUnit();
					break;
				case ObjectType.MOTION_UNIT:
				case ObjectType.MULTICPU_MOTION_UNIT:
					obj = new QnXPartsGeneralUnitForBaseUnit();
					break;
				case ObjectType.NETWORK_MODULE:
					obj = new QnXPartsNetworkUnit();
					break;
				case ObjectType.ECPUUNIT:
					obj = new QnXPartsCPUUnit();
					break;
				case ObjectType.BUS_CPU_UNIT:
					obj = new QnXPartsCPUNetworkUnit();
					break;
				case ObjectType.IO_MODULE:
					// With no profile entry for the key, an I/O module gets no service and null is
					// returned.
					if (profUnitInfo != null)
					{
						// The device category decides the class: POWER gives the power unit
						// service, MBASE the plain unit service, and any other category the I/O
						// unit service.
						switch (profUnitInfo.DeviceCategoryID)
						{
							case (ushort)DeviceCategory.POWER:
								obj = new QnXPartsPowerUnit();
								break;
							case (ushort)DeviceCategory.MBASE:
								obj = new QnXPartsUnit();
								break;
							default:
								obj = new QnXPartsIOUnit();
								break;
						}
					}
					break;
				case ObjectType.IO_MODULE_FOR_MBASE:
					obj = new QnXPartsGeneralUnit();
					break;

			}

			// Null for types with no case, for EXTENSION cables and for I/O modules without
			// profile info.
			return obj;
		}

        #region IBizServiceFactoryQnX メンバ

		/// <summary>
		/// 単体パーツ用ビジネスサービスを生成する。
		/// </summary>
		/// <param name="obj">SCObjectクラス</param>
		/// <returns>単体ビジネスサービス</returns>
		/// <remarks>
		/// [QnX UtilityR専用] 単体パーツ用ビジネスサービスを生成する。
		/// </remarks>
		public override IBaseSinglePartsBizService CreatePartsBizService(SCObject obj)
		{
			IBaseSinglePartsBizService retObj = null;

			switch (obj.ObjectType)
			{
				case ObjectType.EGOTUNIT:
					// Same identifier check and order as in the UnitKey overload, read from the
					// object's own unit fields.
					if (obj.UnitSeries == 124 && obj.UnitClass == 2 && obj.UnitClassDetail == 1 && obj.UnitType == 1)
					{
						retObj = new QnXPartsGeneralGOT();
					}
					else if (new BaseUtilities().IsSoftGOT(obj.UnitSeries, obj.UnitClass, obj.UnitClassDetail, obj.UnitType))
					{
						retObj = new QnXPartsSoftGOTSeries();
					}
					else
					{
						retObj = new QnXPartsGOTSeries();
					}
					break;
				case ObjectType.EGENERALUNIT:
					retObj = new QnXPartsGeneralUnit();
					break;
				case ObjectType.ETEXT:
					retObj = new QnXPartsTextBox();
					break;
				case ObjectType.IMAGE:
					retObj = new QnXPartsImage();
					break;
				case ObjectType.FILE_LINK:
					retObj = new QnXPartsLinkFile();
					break;
				case ObjectType.EELLIPSE:
					retObj = new QnXPartsEllipse();
					break;
				case ObjectType.ERECTANGLE:
					retObj = new QnXPartsRectangle();
					break;
				case ObjectType.ESTRAIGHTLINE:
					retObj = new QnXPartsLine();
					break;
				case ObjectType.ENETWORKCABLE:
					// The direct cast throws InvalidCastException if an ENETWORKCABLE object is
					// not an SCNetworkCable; GRAPHIGOTORNETWORK falls to the default case here.
					switch (((SCNetworkCable)obj).NetworkType)
					{
						case NetworkType.EXTENSION:
							break;
						case NetworkType.EBUS:
							retObj = new QnXPartsBusCable();
							break;
						case NetworkType.ESERIAL:
							retObj = new QnXPartsSerialCable();
							break;
						default:
							retObj = new QnXPartsNetworkCable();
							break;
					}
					break;
				case ObjectType.ENETWORKBASE:
					// As in the UnitKey overload, the four listed field networks have their own
					// services, read from the object's network type; every other network base
					// gets the main line service.
					switch (((SCNetworkBase)obj).NetworkType)
					{
						case NetworkType.ECC_IE_FIELD:
							retObj = new QnXPartsCCIEField();
							break;
						case NetworkType.ECC_LINK:
							retObj = new QnXPartsCCLink();
							break;
						case NetworkType.ECC_IE_FIELD_EX:
							retObj = new QnXPartsCCIEFieldEx();
							break;
						case NetworkType.ECC_IE_NEXUS:
							retObj = new QnXPartsCCLinkIETSN();
							break;
						default:
							retObj = new QnXPartsMainLine();
							break;
					}
					break;
				case ObjectType.MAIN_BASE_UNIT:
				case ObjectType.EXTENSION_BASE_UNIT:
					retObj = new QnXPartsBaseUnit();
					break;
				// Every I/O module gets the plain unit service here, with no device category
				// check; CreatePartsNotProfileBizService covers the category split for objects
				// without profile support.
				case ObjectType.IO_MODULE:
					retObj = new QnXPartsUnit();
					break;
				case ObjectType.ECPUUNIT:
					retObj = new QnXPartsCPUUnit();
					break;
				case ObjectType.BUS_CPU_UNIT:
					retObj = new QnXPartsCPUNetworkUnit();
					break;
				case ObjectType.IO_MODULE_FOR_MBASE:
					retObj = new QnXPartsGeneralUnit();
					break;
			}

			// Null for types with no case here, such as SERVO_AMPLIFIER, MOTION_UNIT,
			// MULTICPU_MOTION_UNIT and NETWORK_MODULE, and for EXTENSION cables.
			return retObj;
		}
        #endregion

        #region IBizServiceFactoryQnX メンバ

		/// <summary>
		/// 複数パーツ用ビジネスサービスを生成する。
		/// </summary>
		/// <returns>複数パーツ用ビジネスサービス</returns>
		/// <remarks>
		/// [QnX UtilityR専用] 複数パーツ用ビジネスサービスを生成する。
		/// </remarks>
		public override IBaseMultiPartsBizService CreateMultiPartsBizService()
		{
			// A new instance is returned on each call, and nothing is cached.
			return new QnXMultiPartsBizService();
		}
        #endregion

    #region

		/// <summary>
		/// (profile非持ち)用ビジネスサービスを生成する。
		/// </summary>
		/// <param name="obj">SCObjectクラス</param>
		/// <returns>単体ビジネスサービス</returns>
		/// <remarks>
		/// [QnX UtilityR専用] (profile非持ち)用ビジネスサービスを生成する。
		/// </remarks>
		public virtual IBaseSinglePartsBizService CreatePartsNotProfileBizService(SCObject obj)
		{
			IBaseSinglePartsBizService objRet = null;

			ObjectType objType = obj.ObjectType;
			// Objects without a profile property get no service.
			SCPropertyProfile profInfo = obj.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
			if (null == profInfo)
				return objRet;

			// Only profiles marked as not supported or not referenced for QnX continue; all other
			// conditions return null.
			if (ProfileCondition.NOT_SUPPORT_QNX != profInfo.ProfileCondition &&
				ProfileCondition.NOT_REFERENCE_QNX != profInfo.ProfileCondition)
				return objRet;

			// Only I/O modules yield a service after the profile checks; any other object type
			// returns null.
			if (ObjectType.IO_MODULE == objType)
			{
				switch (profInfo.DeviceCategoryID)
				{
					case (ushort)DeviceCategory.POWER:
						objRet = new QnXPartsPowerUnit();
						break;
					case (ushort)DeviceCategory.MBASE:
						objRet = new QnXPartsUnit();
						break;
					default:
						objRet = new QnXPartsIOUnit();
						break;
				}
			}

			return objRet;
		}
		#endregion
	}
}
