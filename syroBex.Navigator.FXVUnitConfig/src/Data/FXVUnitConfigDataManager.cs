/*
 * Keeps the reference data for a unit configuration diagram in static tables that every instance
 * shares. These tables hold per-unit display settings and per-category, per-kind templates parsed
 * from XML strings in the resources, plus an attach-rule table, cached bitmaps and the sorted
 * category IDs. InitializeDataManager fills them once per process, so the lookups and the Add
 * methods depend on it having run first. AddUnitInfo and AddNotProfileUnitInfo choose a template
 * by category ID and a unit kind derived from connector type and networking, build a new unit info
 * from it and store it under the unit's UnitKey. SetUnitList records shared unit lists, and the
 * bitmap methods scale a unit image from connector type, module type and I/O count.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Windows.Forms;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.FXVData;
using syroBex.Navigator.Config.MSFData;
using System.IO.Compression;
using syroBex.Navigator.Config.Resources.Properties;
using syroBex.Navigator.FXVUnitConfig.Utility;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.NVException;

namespace syroBex.Navigator.FXVUnitConfig.Data
{
    /// <summary>
    /// CPU Unit Configuration Manager Class.
    /// </summary>
    public class FXVUnitConfigDataManager : AbstractDataManager
    {
        #region Member variable.
        /// <summary> DataSet for CPU Unit Configuration. </summary>
        private static FXVUnitConfigDataSet m_DataSet;
        /// <summary>List of SharedUnitInf for Unit Drag & Drag.</summary>
        private static Dictionary<UnitKey, SharedUnitListAllInfo> m_SharedUnitListAllInfo;
        /// <summary>List of SharedUnitInf for Unit Drag & Drag.</summary>
        private static Dictionary<UnitKey, ProfileFXVConfigUnitInfo> m_ProfileFXVUnitInfo;
        /// <summary>List of BitmapImage</summary>
        private static Dictionary<String, Bitmap> m_BitmapImage;
        /// <summary>List of CategoryID</summary>
        private static List<UInt32> m_CategoryID;
        /// <summary> Copy buffer unique character string for Unit. </summary>
        private string m_strFXVClipBoard;
        /// <summary> Copy buffer unique character string for Unit. </summary>
        private string m_strFXVCopyClipBoard;
        /// <summary>
        /// Attach-rule table keyed by side, kind, connect type and object type. Each value holds
        /// fourteen flags in the order ConvertXMLToAttachInfo adds them. It is static like the
        /// other tables, so it is read from resources once and then shared by all instances.
        /// </summary>
        private static Dictionary<FXVAttachKey, List<bool>> m_AttachList;

        /// <summary>
        /// Height given to every size GetUnitBitmapSize returns, whatever the connector type.
        /// </summary>
        private const int UNIT_BMP_HIGHT = 111;
        /// <summary>
        /// Base width of a terminal-block CPU image; GetUnitBitmapSize adds one to it per I/O point
        /// above 32 and subtracts one per point below.
        /// </summary>
        private const int CPU_BMP_WIDTH_TERM = 143;
        /// <summary>
        /// I/O count already covered by CPU_BMP_WIDTH_TERM; the sf and sf_pro option-slot branch
        /// subtracts it from numOfIO before adding the rest to the width.
        /// </summary>
        private const int CPU_TERM_DEF_IO = 32;
        /// <summary>
        /// Width of a connector-type CPU image before any extra blocks of CPU_CONN_DEF_IO points
        /// widen it.
        /// </summary>
        private const int CPU_BMP_WIDTH_CONN = 71;
        /// <summary>
        /// Block size in I/O points for connector-type CPU widths. Each full block after the first
        /// point adds CPU_BMP_WIDTH_DIF to the width.
        /// </summary>
        private const int CPU_CONN_DEF_IO = 32;
        /// <summary>
        /// Width added for each extra block of CPU_CONN_DEF_IO points on a connector-type CPU.
        /// </summary>
        private const int CPU_BMP_WIDTH_DIF = 16;
        /// <summary>
        /// Width for connector I/O units and for Slot option units that are neither sf nor sf_pro.
        /// </summary>
        private const int UNIT_BMP_WIDTH = 63;
        /// <summary>
        /// Narrow width used for FrontSlot adapters and as the fallback for terminal-block I/O,
        /// power units and any unlisted connector type.
        /// </summary>
        private const int ADPT_BMP_WIDTH = 31;
        private const int POWORIO_BMP_WIDTH_TERM = 143;
        private const int POWORIO_TERM_DEF_IO = 32;
        #endregion Member variable.

        #region public property
        /// <summary>
        /// Data set used for sharing by drawing object.
        /// </summary>
        public override AbstractDataSet DataSet
        {
            get
            {
                // Returns the static data set, which stays null until InitializeDataManager
                // creates it.
                return m_DataSet;
            }
        }

        /// <summary>
        /// Dictionary of SharedUnitInf used for dragging and dropping a unit.
        /// </summary>
        public Dictionary<UnitKey, SharedUnitListAllInfo> SharedUnitListAllInfo
        {
            get
            {
                // Same static dictionary that SetUnitList and AddSharedUnitListAllInfo fill, so
                // entries added through one instance are visible through every other.
                return m_SharedUnitListAllInfo;
            }
        }

        /// <summary>
        /// Dictionary of ProfileUnitInfo used for dragging and dropping a unit.
        /// </summary>
        public Dictionary<UnitKey, ProfileFXVConfigUnitInfo> ProfileFXVConfigUnitInfo
        {
            get
            {
                // Read by GetFXVConfigUnitInfo. InitializeDataManager only creates this dictionary
                // empty, so entries reach it only through this returned reference.
                return m_ProfileFXVUnitInfo;
            }
        }

        /// <summary>
        /// Cache of decoded images keyed by the exact path string given to LoadBitmapResource, so
        /// two spellings of the same file become two entries.
        /// </summary>
        public Dictionary<string, Bitmap> BitmapImage
        {
            get
            {
                return m_BitmapImage;
            }
        }

        /// <summary>
        /// Distinct category IDs of the profile templates, sorted ascending once in
        /// InitializeDataManager.
        /// </summary>
        public List<UInt32> CategoryID
        {
            get
            {
                return m_CategoryID;
            }
        }

        /// <summary>
        /// Attach rules read from the AttchUnitInfo resource; shared by every instance.
        /// </summary>
        public Dictionary<FXVAttachKey, List<bool>> AttachList
        {
            get
            {
                return m_AttachList;
            }
        }

        #endregion public property

        #region constructor
        /// <summary>
        /// Construct a plug-in object.
        /// </summary>
        /// <param name="culture"> culture information. </param>
        public FXVUnitConfigDataManager(CultureInfo culture)
        {
            // Null is rejected before Resources is touched, so a failed construction leaves the
            // resource culture unchanged.
            if (culture == null) throw new ArgumentNullException();

            // Sets the culture on the shared Resources class, so the XML tables that
            // InitializeDataManager reads later come from this culture's resources. Because that
            // class is shared, this also changes the culture for any other user of Resources.
            Resources.Culture = culture;

        }
        #endregion constructor

        #region public method
        /// <summary>
        /// Looks up an image that LoadBitmapResource has already cached, and returns null rather
        /// than loading when the path is not cached. Callers receive the cached instance itself,
        /// not a copy.
        /// </summary>
        public override Bitmap GetBitmap(string graphicsFilePath)
        {
            Bitmap bitmap = null;
            if (BitmapImage.ContainsKey(graphicsFilePath))
            {
                bitmap = BitmapImage[graphicsFilePath];
            }
            return bitmap;
        }
        /// <summary>
        /// Get a unit bitmap with numOfIO.
        /// </summary>
        /// <param name="bitmapNo">The number of the unit bitmap disp.</param>
        /// <param name="scObject">SCObject before being added to unit config.</param>
        /// <returns>Unit bitmap.</returns>
        public Bitmap GetBitmap(int bitmapNo, SCObject scObject)
        {
            // The base image is fetched by number from the base class. With no object, or an
            // object without a profile property, it is returned at its own size.
            Bitmap bitmap = base.GetBitmap(bitmapNo);

            if (bitmap == null)
            {
                return null;
            }
            if (scObject == null)
            {
                return bitmap;
            }
            SCPropertyProfile scProfile = scObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
            if (scProfile == null)
            {
                return bitmap;
            }
            // The key is built from the object's type fields plus the profile's vendor code,
            // vendor code type, form name, configuration comment and version, so it can match
            // profile-backed entries in ProfileFXVConfigUnitInfo.
            UnitKey unitKey = new UnitKey();
            unitKey.Series = scObject.UnitSeries;
            unitKey.Class = scObject.UnitClass;
            unitKey.ClassDetail = scObject.UnitClassDetail;
            unitKey.Type = scObject.UnitType;
            unitKey.VendorCode = (int)scProfile.VendorCode;
            unitKey.VendorCodeType = (int)scProfile.VendorCodeType;
            unitKey.FormName = scProfile.FormName;
            unitKey.UnitConfigurationID = scProfile.UnitConfigurationComment;
            unitKey.UnitVersion = scProfile.UnitVersion;

            ProfileFXVConfigUnitInfo profileUnitInfo = GetFXVConfigUnitInfo(unitKey);
            uint numOfIO;
            uint connectorType;
            uint moduleType;
            // Registered profile info takes priority. Without it, the object's own profile
            // supplies the I/O count and connector type, and the module type is left at 0 for
            // GetUnitBitmapSize to compare against sf and sf_pro.
            if (profileUnitInfo != null)
            {
                numOfIO = profileUnitInfo.NumOfIO;
                connectorType = profileUnitInfo.ConnectorType;
                moduleType = profileUnitInfo.ModuleType;
            }
            else
            {
                numOfIO = scProfile.NumOfIO;
                connectorType = scProfile.ConnectorType;
                moduleType = 0;
            }

            Size bitmapSize = GetUnitBitmapSize(connectorType, moduleType, numOfIO);
            // Returns a new scaled copy and leaves the base image untouched. For example, a
            // connector-type CPU with 64 points is drawn at 87 by 111.
            return new Bitmap(bitmap, bitmapSize);
        }

        /// <summary>
        /// Returns null for any key that SetUnitList or AddSharedUnitListAllInfo never stored.
        /// </summary>
        public SharedUnitListAllInfo GetUnitListAllInfo(UnitKey unitKey)
        {
            SharedUnitListAllInfo info = null;
            if (SharedUnitListAllInfo.ContainsKey(unitKey))
            {
                info = SharedUnitListAllInfo[unitKey];
            }

            return info;
        }

        /// <summary>
        /// Returns null when the key is absent; GetBitmap(int, SCObject) then falls back to the
        /// object's own profile values.
        /// </summary>
        public ProfileFXVConfigUnitInfo GetFXVConfigUnitInfo(UnitKey unitKey)
        {
            ProfileFXVConfigUnitInfo info = null;
            if (ProfileFXVConfigUnitInfo.ContainsKey(unitKey))
            {
                info = ProfileFXVConfigUnitInfo[unitKey];
            }

            return info;
        }

        /// <summary>
        /// Obtain unit information, according to a unit kind.
        /// </summary>
        /// <param name="unitType">Unit kind.</param>
        /// <returns>Unit information.</returns>
        public override AbstractUnitInfo GetSpecificUntiInfo(UnitType unitType)
        {
            // Callers that go through the base-class contract get no unit info from this manager
            // for any unit type.
            return null; 
        }

        /// <summary>
        /// Obtain unit information, according to a unit kind.
        /// </summary>
        /// <param name="unitKey">Unit kind.</param>
        /// <returns>Unit information.</returns>
        public FXVUnitInfo GetUnitInfo(UnitKey unitKey)
        {
            FXVUnitInfo info = null;
            // Reads the static data set directly, so InitializeDataManager must have run first.
            // CanDropDiagram(UnitKey) relies on the null result for absent keys.
            if (m_DataSet.UnitInfoList.ContainsKey(unitKey))
            {
                info = m_DataSet.UnitInfoList[unitKey];
            }

            return info;
        }

        /// <summary>
        /// Method to load a drawing object bitmap resource file.
        /// </summary>
        /// <param name="graphicsFilePath">Graphics file path.</param>
        public void LoadBitmapResource(string graphicsFilePath)
        {
            // A path that is already cached is skipped, so each path is decoded at most once and a
            // later call never replaces its image.
            if (BitmapImage.ContainsKey(graphicsFilePath))
            {
                return;
            }

            // Any failure, such as a missing file or undecodable data, is swallowed and nothing is
            // cached; GetBitmap then returns null for this path.
            try
            {
                // The file is opened read-only. The decoded image is copied into a new Bitmap
                // before the stream closes, because a GDI+ image created from a stream needs that
                // stream to stay open; the copy does not.
                FileStream stream = new FileStream(graphicsFilePath, FileMode.Open, FileAccess.Read);
                Bitmap bitmap;
                using (Image image = Bitmap.FromStream(stream))
                {
                    bitmap = new Bitmap(image);
                }
                stream.Close();
                //Add the read bmp to the list.
                BitmapImage.Add(graphicsFilePath, bitmap);
            }
            catch
            {
                //Nop
            }
        }

        /// <summary>
        /// This is a method to set initial bitmap size.
        /// </summary>
        /// <param name="unitKey"> </param>
        /// <param name="scObject">Configuration diagram object.</param>
        public void SetBitmapSize(UnitKey unitKey, SCObject scObject)
        {
            // The key must already exist in UnitInfoList, since the dictionary indexer throws
            // KeyNotFoundException for a missing key.
            FXVUnitInfo unitInfo = ((FXVUnitConfigDataSet)DataSet).UnitInfoList[unitKey];
            if (unitInfo == null)
            {
                throw new ArgumentOutOfRangeException();
            }

            Bitmap bitmap = null;
            // Only a call without an object sets InitSize. When an object is passed, the size
            // loaded from XML stays as it is.
            if (scObject == null)
            {
                // Copies the cached default image, so DefaultImageFilePath must already have been
                // loaded through LoadBitmapResource.
                bitmap = new Bitmap(GetBitmap(unitInfo.DefaultImageFilePath));
                if (bitmap == null)
                {
                    throw new ArgumentOutOfRangeException();
                }

                GraphicsUnit graphicsUnit = GraphicsUnit.Pixel;
                // The pixel bounds supply the image's width and height as floats for the initial
                // size.
                RectangleF rect = bitmap.GetBounds(ref graphicsUnit);
                SizeF size = new SizeF(rect.Width, rect.Height);

                //X・If the unit is ESEE automatic setting dimensions, setup is checked.
                switch (unitInfo.ObjectType)
                {
                    // For these three object types the stored size is one wider and 25 taller than
                    // the image; for example, a 63 by 111 image gives 64 by 136. Every other
                    // object type keeps the plain image size.
                    case ObjectType.ESEEConfiguration:
                    case ObjectType.FXVOptionSlot:
                    case ObjectType.FXVSFC:
                        //X Temporary because the height value it was considered as no wide Frame height.
                        size = new SizeF(rect.Width + 1, rect.Height + 1 + 24);
                        break;
                }

                // Writes into the FXVUnitInfo held in the static data set, so every later lookup
                // of this key sees the new size.
                unitInfo.InitSize = size;
            }
        }

        /// <summary>
        /// Registers a profile-backed unit. A template is chosen by the profile's device category
        /// ID plus a unit kind worked out below; a new unit info is built from it and overlaid with
        /// the profile data. A null profile is ignored and nothing is stored.
        /// </summary>
        public void AddUnitInfo(UnitKey unitKey, ProfileFXVConfigUnitInfo profileUnitInfo)
        {
            if (profileUnitInfo == null)
            {
                return;
            }

            FXVUnitConfigDataSet dataSet = DataSet as FXVUnitConfigDataSet;

            FXVProfileUnitInfoKey profileKey = new FXVProfileUnitInfoKey();
            profileKey.CategoryID = (Int32)profileUnitInfo.DeviceCategoryID;

            // A unit counts as networked when it lists any network interface, unless some
            // interface names CCLinkIEField, CCLinkIETSN or ASLINK. The break only leaves the
            // inner list, but once isNet is cleared nothing in the loop sets it again.
            bool isNet = false;
            ////NetworkInterface TagGroup
            if (0 < profileUnitInfo.NetworkIFArray.Count)
            {
                isNet = true;
                foreach (List<string> netIF in profileUnitInfo.NetworkIFArray)
                {
                    foreach (string netValue in netIF)
                    {
                        if ("CCLinkIEField".Equals(netValue))
                        {
                            isNet = false;
                            break;
                        }
                        if ("CCLinkIETSN".Equals(netValue))
                        {
                            isNet = false;
                            break;
                        }
                        if ("ASLINK".Equals(netValue))
                        {
                            isNet = false;
                            break;
                        }
                    }
                }
            }
            //Instruction model of network
            switch (profileUnitInfo.ConnectorType)
            {
                //Instruction model of CPU model
                case (uint)CPUConnectorType.terminalBlock:
                // The case labels come from several enums cast to uint. The switch compiles only
                // while all their values differ, so an added value equal to an existing label
                // would be rejected.
                case (uint)CPUConnectorType.alone:
                    // CPU connector types map to Cpu_Connect when networked and to Cpu otherwise.
                    // For example, a terminal-block CPU whose only interface is CCLinkIEField
                    // becomes Cpu.
                    if (isNet == true)
                    {
                        profileKey.UnitKind = (int)FXVProfileUnitInfoKey.FXVProfKeyUnitKind.Cpu_Connect;
                    }
                    else
                    {
                        profileKey.UnitKind = (int)FXVProfileUnitInfoKey.FXVProfKeyUnitKind.Cpu;
                    }
                    break;
                //Instruction model of Power & General main unit
                case (uint)PowerAloneType.terminalBlockFixed:
                case (uint)PowerAloneType.terminalBlockTemova:
                case (uint)PowerAloneType.connectorTypeFixed:
                    // All three power connector types share the Power kind, whatever their network
                    // state.
                    profileKey.UnitKind = (int)FXVProfileUnitInfoKey.FXVProfKeyUnitKind.Power;
                    break;
                //Instruction model of Option Slot.
                case (uint)OptionSlotConnectType.Slot:
                case (uint)OptionSlotConnectType.FrontSlot:
                    // Option-slot units with the sf or sf_pro module type use the Others kind;
                    // every other option-slot unit uses Adapter.
                    if (((uint)OptionSlotModuleType.sf == profileUnitInfo.ModuleType) || ((uint)OptionSlotModuleType.sf_pro == profileUnitInfo.ModuleType))
                    {
                        profileKey.UnitKind = (int)FXVProfileUnitInfoKey.FXVProfKeyUnitKind.Others;
                    }
                    else
                    {
                        profileKey.UnitKind = (int)FXVProfileUnitInfoKey.FXVProfKeyUnitKind.Adapter;
                    }
                    break;
                //Instruction model of IO model
                case (uint)IOTerminalConnectionType.TerminalBlock:
                case (uint)IOTerminalConnectionType.TerminalBlockCE:
                    // Terminal-block I/O maps to the Unit kind whatever its network state.
                    profileKey.UnitKind = (int)FXVProfileUnitInfoKey.FXVProfKeyUnitKind.Unit;
                    break;
                case (uint)IOTerminalConnectionType.Connector:
                // The connector I/O case also takes the raw connector codes 17, 64 and 65.
                // Networked units get Unit_Connect and the rest get Others.
                case 17:
                case 64:
                case 65:
                    if (isNet == true)
                    {
                        profileKey.UnitKind = (int)FXVProfileUnitInfoKey.FXVProfKeyUnitKind.Unit_Connect;
                    }
                    else
                    {
                        profileKey.UnitKind = (int)FXVProfileUnitInfoKey.FXVProfKeyUnitKind.Others;
                    }
                    break;
                default:
                    // Any connector type not listed above falls to the Others kind.
                    profileKey.UnitKind = (int)FXVProfileUnitInfoKey.FXVProfKeyUnitKind.Others;
                    break;
            }
            // A missing template for this category and kind is a hard error here.
            // AddNotProfileUnitInfo instead logs the failure and skips the unit.
            if (!dataSet.ProfileUnitInfoList.ContainsKey(profileKey))
            {
                //X・If it is added to detection does not produce alarms unit.
                throw new ArgumentOutOfRangeException();
            }
            FXVUnitInfo unitInfo;
            // 全セットの座標値の違い対応のため新規のインスタンス作成
            unitInfo = new FXVUnitInfo(dataSet.ProfileUnitInfoList[profileKey]);
            // SetProfileInfo overlays the profile's own values on the instance just built from the
            // template.
            unitInfo.SetProfileInfo(profileUnitInfo);

            // An existing entry for the key is replaced, so adding a unit again refreshes its info
            // instead of throwing.
            if (!dataSet.UnitInfoList.ContainsKey(unitKey))
            {
                dataSet.UnitInfoList.Add(unitKey, unitInfo);
            }
            else
            {
                dataSet.UnitInfoList[unitKey] = unitInfo;
            }
        }

        /// <summary>
        /// Registers a unit without a profile-list entry by deriving the template key from the
        /// object itself. The category comes from its unit parameter type via ChangeCategory, and
        /// the network state from whether it has a connection-point property.
        /// </summary>
        public void AddNotProfileUnitInfo(UnitKey unitKey, SCObject obj)
        {
            FXVUnitConfigDataSet dataSet = DataSet as FXVUnitConfigDataSet;

            FXVProfileUnitInfoKey profileKey = new FXVProfileUnitInfoKey();

            // プロファイル情報を持たない場合（空きエリアと拡張ユニット）
            SCPropertyProfile tempProfile = obj.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
            // Objects without a profile property are skipped and nothing is stored.
            if (tempProfile == null)
            {
                return;
            }
            // The object must carry a unit parameter, because its UnitType is read right after the
            // cast.
            SCParameterUnit unitParameter = obj.GetParameterInfo(ParameterType.UNITPARAMETER) as SCParameterUnit;
            profileKey.CategoryID = ChangeCategory((EUnitTypeFXV)unitParameter.UnitType);

            bool isNet = false;
            SCPropertyConnectionPoint netPort = obj.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
            ////NetworkInterface TagGroup
            if (netPort != null)
            {
                // Any connection-point property marks the unit as networked. Unlike AddUnitInfo,
                // no interface names are excluded here.
                isNet = true;
            }
            //Instruction model of network
            switch (tempProfile.ConnectorType)
            {
                //Instruction model of CPU model
                case (uint)CPUConnectorType.terminalBlock:
                case (uint)CPUConnectorType.alone:
                    //CCLink
                    if (isNet == true)
                    {
                        profileKey.UnitKind = (int)FXVProfileUnitInfoKey.FXVProfKeyUnitKind.Cpu_Connect;
                    }
                    //Program controller
                    else
                    {
                        profileKey.UnitKind = (int)FXVProfileUnitInfoKey.FXVProfKeyUnitKind.Cpu;
                    }
                    break;
                //Instruction model of Power & General main unit
                case (uint)PowerAloneType.terminalBlockFixed:
                case (uint)PowerAloneType.terminalBlockTemova:
                case (uint)PowerAloneType.connectorTypeFixed:
                    profileKey.UnitKind = (int)FXVProfileUnitInfoKey.FXVProfKeyUnitKind.Power;
                    break;
                //Empty area or an extension unit will be either one.
                case (uint)OptionSlotConnectType.Slot:
                case (uint)OptionSlotConnectType.FrontSlot:
                    // Here the option-slot split goes by object type: FXVSFC objects use Others
                    // and all other objects use Adapter.
                    if (ObjectType.FXVSFC == obj.ObjectType)
                    {
                        profileKey.UnitKind = (int)FXVProfileUnitInfoKey.FXVProfKeyUnitKind.Others;
                    }
                    else
                    {
                        profileKey.UnitKind = (int)FXVProfileUnitInfoKey.FXVProfKeyUnitKind.Adapter;
                    }
                    break;
                //Instruction model of I-O model.
                case (uint)IOTerminalConnectionType.TerminalBlock:
                case (uint)IOTerminalConnectionType.TerminalBlockCE:
                    profileKey.UnitKind = (int)FXVProfileUnitInfoKey.FXVProfKeyUnitKind.Unit;
                    break;
                case (uint)IOTerminalConnectionType.Connector:
                case 17:
                case 64:
                case 65:
                    if (isNet == true)
                    {
                        profileKey.UnitKind = (int)FXVProfileUnitInfoKey.FXVProfKeyUnitKind.Unit_Connect;
                    }
                    else
                    {
                        profileKey.UnitKind = (int)FXVProfileUnitInfoKey.FXVProfKeyUnitKind.Others;
                    }
                    break;
                default:
                    profileKey.UnitKind = (int)FXVProfileUnitInfoKey.FXVProfKeyUnitKind.Others;
                    break;
            }

            // If no template exists for the key, the dictionary indexer throws. That exception,
            // and any failure in SetNotProfileInfo, is logged and the unit is left unregistered.
            try
            {
                FXVUnitInfo info = new FXVUnitInfo(dataSet.ProfileUnitInfoList[profileKey]);
                info.SetNotProfileInfo(obj);

                // As in AddUnitInfo, an existing entry for the key is replaced rather than
                // rejected.
                if (!dataSet.UnitInfoList.ContainsKey(unitKey))
                {
                    dataSet.UnitInfoList.Add(unitKey, info);
                }
                else
                {
                    dataSet.UnitInfoList[unitKey] = info;
                }
            }
            catch (Exception e)
            {
                TraceLog.LogPrint(e);
            }

        }
        #endregion public method

        #region protected method
        /// <summary>
        /// Builds the shared tables once per process. Each static is created only while it is null,
        /// so later managers reuse what the first one loaded, including XML read in the culture set
        /// at that time. The error message manager, by contrast, is assigned on every call.
        /// </summary>
        protected override void InitializeDataManager()
        {
            ErrorMessageManager = new FXVUnitConfigErrorMessageManager(61707);
            if (null == m_DataSet)
            {
                m_DataSet = new FXVUnitConfigDataSet();
                // Both lists come from resource XML; a duplicate key in either resource makes
                // Dictionary.Add throw.
                m_DataSet.UnitInfoList = ReadUnitInfoXML();
                m_DataSet.ProfileUnitInfoList = ReadProfileUnitInfoXML();
            }

            if (null == m_ProfileFXVUnitInfo)
            {
                m_ProfileFXVUnitInfo = new Dictionary<UnitKey, ProfileFXVConfigUnitInfo>();
            }
            if (null == m_SharedUnitListAllInfo)
            {
                m_SharedUnitListAllInfo = new Dictionary<UnitKey, SharedUnitListAllInfo>();
            }

            if (null == m_BitmapImage)
            { 
                m_BitmapImage = new Dictionary<String, Bitmap>();
            }

            if (null == m_CategoryID)
            {
                // Collects each distinct category ID of the templates and sorts them ascending.
                // For example, keys with categories 5, 2 and 5 yield 2, 5.
                m_CategoryID = new List<uint>();
                foreach (FXVProfileUnitInfoKey key in m_DataSet.ProfileUnitInfoList.Keys)
                {
                    if (!m_CategoryID.Contains((UInt32)key.CategoryID))
                    {
                        m_CategoryID.Add((UInt32)key.CategoryID);
                    }
                }
                m_CategoryID.Sort();
            }

            if (m_AttachList == null)
            {
                // Filled from the AttchUnitInfo resource through ReadAttatchInfoXML.
                m_AttachList = new Dictionary<FXVAttachKey, List<bool>>();
                m_AttachList = ReadAttatchInfoXML();
            }
        }



        /// <summary>
        /// Method to get the list of bitmap number for Unit configuration.
        /// </summary>
        /// <returns>The list of bitmap number.</returns>
        protected override List<int> GetUnitConfigBmpNoList()
        {
            // Gathers the distinct positive display bitmap numbers of all configured units, then
            // appends the fixed part images from ParentBitmap.
            List<int> bitmapNoList = new List<int>();
            try
            {
                Dictionary<UnitKey, FXVUnitInfo> unitList = m_DataSet.UnitInfoList;
                foreach (UnitKey UnitKey in unitList.Keys)
                {
                    int bitmapNo = 0;
                    FXVUnitInfo unitInfo = unitList[UnitKey];
                    if (unitInfo != null)
                    {
                        bitmapNo = unitInfo.UnitDispBitmapNo;
                    }

                    // Zero or negative numbers count as no image, and a repeated number is kept
                    // only once, in first-seen order.
                    if ((bitmapNo > 0) && !bitmapNoList.Contains(bitmapNo))
                    {
                        bitmapNoList.Add(bitmapNo);
                    }
                }

                // Part images that belong to no unit entry are appended after the unit numbers,
                // skipping any number already present.
                List<int> bitmapNumParts = new List<int>() 
                { 
                    ParentBitmap.BitmpaNoDropDomainParent,
                    ParentBitmap.BitmpaNoFmuJump,
                    ParentBitmap.BitmpaNoJhModule,
                    ParentBitmap.BitmpaNoManualPulseGenerator,
                    ParentBitmap.BitmpaNoManualPulseGeneratorConnection,
                    ParentBitmap.BitmpaNoManualPulseGeneratorConnectionCE,
                    ParentBitmap.BitmpaNoMp3000G,
                    ParentBitmap.BitmpaNoMp3010,
                    ParentBitmap.BitmpaNoMp3100,
                    ParentBitmap.BitmpaNoOpenNetCoLoaderParent,
                    ParentBitmap.BitmpaNoOpenNetCoNeternetParent,
                    ParentBitmap.BitmpaNoSmSercosModule,
                    ParentBitmap.BitmpaNoSmSercosModuleCE
                };
                foreach (int bitmapNo in bitmapNumParts)
                {
                    if (!bitmapNoList.Contains(bitmapNo))
                    {
                        bitmapNoList.Add(bitmapNo);
                    }
                }
            }
            catch (Exception exception)
            {
                //Output exception description to trace log file.
                TraceLog.LogPrint(exception);
                // On any exception the partial list is discarded, so the caller gets an empty
                // list, never null.
                bitmapNoList.Clear();
            }

            return bitmapNoList;
        }

        /// <summary>
        /// Method to get UnitInfo with the same series as that of the specified one in this system.
        /// </summary>
        /// <returns>List of UnitType option has same series.If there is no unit of a corresponding series, Return null.</returns>
        public override List<UnitType> GetUnitInfoBySeries()
        {
            // Wraps GetSpecificUnitInfoBySeries and returns null, not a partial list, if building
            // the list throws.
            List<UnitType> unitTypeList = null;

            try
            {
                unitTypeList = new List<UnitType>();

                unitTypeList.AddRange(GetSpecificUnitInfoBySeries());
            }
            catch (Exception exception)
            {
                //Output exception description to trace log file.
                TraceLog.LogPrint(exception);
                unitTypeList = null;
            }

            return unitTypeList;
        }

        /// <summary>
        /// Method to get a specific unit information list of the same series
        /// </summary>
        /// <returns>A specific unit information list of the same series</returns>
        protected override List<UnitType> GetSpecificUnitInfoBySeries()
        {
            // A fixed list of ten unit types, built new on each call so callers can modify their
            // copy without affecting later calls.
            return new List<UnitType>()
            { 
                new UnitType(134, 1, -1, -1),
                new UnitType(134, 2, -1, -1),
                new UnitType(133, 1, -1, -1),
                new UnitType(0, 0, 0, 0),
                new UnitType(1, 1, 2, 1),
                new UnitType(1, 1, 2, 2),
                new UnitType(1, 7, 1, 1),
                new UnitType(132, 1, -1, -1),
                new UnitType(132, 2, -1, -1),
                new UnitType(133, 2, -1, -1)
            };
        }

        /// <summary>
        /// This method confirms to see if it's possible to drop this series unitType to diagram.
        /// </summary>
        /// <param name="unitType"></param>
        /// <returns>true if it's possible to drop this unitType</returns>
        public override bool CanDropDiagram(UnitType unitType)
        {
            // Always false for a bare UnitType; only the UnitKey overload below can allow a drop.
            return false;
        }

        /// <summary>
        /// This is a method to get the UnitKey of DataSet which corresponds to UnitType under the specified environmene.
        /// </summary>
        /// <param name="unitKey">UnitKey to be checked for being compatible.</param>
        /// <returns>Whether it's possible to drop this unit or not</returns>
        public bool CanDropDiagram(UnitKey unitKey)
        {
            // A unit can be dropped only when the static data set holds display info for its exact
            // key. That info comes from the XML load, AddUnitInfo, AddNotProfileUnitInfo or the
            // re-keying done in SetUnitList.
            if (GetUnitInfo(unitKey) == null)
            {
                return false;
            }
            return true;
        }

        #region Plug-in interface
        /// <summary>
        /// This is a method to get the character string for unique identification for a drawing object copy pasting clip board.
        /// </summary>
        /// <returns>Clip board character string.</returns>
        public override string GetClipBoardFormatName()
        {
            // Copy/paste and drag-and-drop keep separate per-instance strings. This one is set
            // only by SetClipBoardFormatName and is null until then.
            return m_strFXVCopyClipBoard;
        }
        /// <summary>
        /// This is a method to set the character string for unique identification for a drawing object copy pasting clip board.
        /// </summary>
        /// <param name="strClipboardFormat">Clip board character string.</param>
        /// <returns>Normal processing termination in the case of 0.</returns>
        public int SetClipBoardFormatName(string strClipboardFormat)
        {
            // Always reports success; whatever string is passed, null included, is stored as
            // given.
            m_strFXVCopyClipBoard = strClipboardFormat;
            return ErrorTypes.NO_ERROR;
        }

        /// <summary>
        /// This is a method to get the CPU configuration diagram name.
        /// </summary>
        /// <returns>CPU configuration diagram name.</returns>
        public override string GetConfigDiagramName()
        {
            return MSGResources.IDS_FXV_UNIT_CONFIG_WINDOW;
        }

        /// <summary>
        /// This is a method to get the character string for unique identification of Drag & Drop.
        /// </summary>
        /// <returns></returns>
        public override string GetDragDropFormat()
        {
            // Returns the drag-and-drop string set by SetClipBoard, not the one set by
            // SetClipBoardFormatName; it is null until SetClipBoard is called.
            return m_strFXVClipBoard;
        }

        /// <summary>
        /// This is a method to set the character string for unique identification of Drag & Drop.
        /// </summary>
        /// <returns></returns>
        public int SetClipBoard(string strClipboardFormat)
        {
            // Sets the string that GetDragDropFormat returns; the copy/paste string is kept
            // separately.
            m_strFXVClipBoard = strClipboardFormat;
            return ErrorTypes.NO_ERROR;
        }
        #endregion Plug-in interface
        #endregion protected method

        #region private method
        #region xml serialaize method
        /// <summary>
        /// Reads the AttchUnitInfo resource in the current Resources culture and splits it into one
        /// XML fragment per XMLAttachUnitInfo element. Each fragment becomes a key and its flag
        /// list; a duplicate key makes Add throw.
        /// </summary>
        public Dictionary<FXVAttachKey, List<bool>> ReadAttatchInfoXML()
        {
            Dictionary<FXVAttachKey, List<bool>> InfoList = new Dictionary<FXVAttachKey, List<bool>>();
            string XmlString = Resources.ResourceManager.GetString("AttchUnitInfo", Resources.Culture);
            List<string> StringList = FXVXMLSerializable.SplitToListForTag(XmlString, "XMLAttachUnitInfo");
            foreach (string xmlData in StringList)
            {
                FXVAttachKey key = new FXVAttachKey();
                List<bool> AttachInfo = new List<bool>();
                // The out parameters replace the placeholder instances created just above.
                ConvertXMLToAttachInfo(new XMLAttachUnit(xmlData), out key, out AttachInfo);
                InfoList.Add(key, AttachInfo);
            }
            return InfoList;
        }

        public void ConvertXMLToAttachInfo(
           XMLAttachUnit xmlUnitInfo,
           out FXVAttachKey key,
           out List<bool> unitInfo)
        {
            // Key fields are cast straight from the XML numbers, so those numbers must match the
            // values of UnitSide and ObjectType.
            key = new FXVAttachKey();
            key.Eside = (FXVAttachKey.UnitSide)xmlUnitInfo.Side;
            key.Kind = xmlUnitInfo.Kind;
            key.ConnectType = xmlUnitInfo.ConnectType;
            key.ObjType = (ObjectType)xmlUnitInfo.ObjectType;

            // Fourteen flags in a fixed order. Each position always refers to the same XML field,
            // so reordering these lines would change what every index means.
            unitInfo = new List<bool>();
            unitInfo.Add(xmlUnitInfo.CPUTreminalBlock);
            unitInfo.Add(xmlUnitInfo.CPUConneor);
            unitInfo.Add(xmlUnitInfo.Adapter);
            unitInfo.Add(xmlUnitInfo.IoTreminalBlock);
            unitInfo.Add(xmlUnitInfo.IoConneor);
            unitInfo.Add(xmlUnitInfo.PowerTreminalBlock);
            unitInfo.Add(xmlUnitInfo.PowerConneor);
            unitInfo.Add(xmlUnitInfo.ChangeBusUnit);
            unitInfo.Add(xmlUnitInfo.Intel);
            unitInfo.Add(xmlUnitInfo.ChangeIF);
            unitInfo.Add(xmlUnitInfo.IoGeneral);
            unitInfo.Add(xmlUnitInfo.IntelGeneral);
            unitInfo.Add(xmlUnitInfo.SafetyUnitMain);
            unitInfo.Add(xmlUnitInfo.SafetyUnitEx);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <returns>Dictionary<UnitKey, FXVUnitInfo>.</returns>
        public Dictionary<UnitKey, FXVUnitInfo> ReadUnitInfoXML()
        {
            // Parses the FXVUnitInfo resource into per-unit display info keyed by UnitKey, one
            // entry per FXVXMLUnitInfo element; a duplicate key makes Add throw.
            Dictionary<UnitKey, FXVUnitInfo> InfoList = new Dictionary<UnitKey, FXVUnitInfo>();

            string XmlString = Resources.ResourceManager.GetString("FXVUnitInfo", Resources.Culture);
            List<string> StringList = FXVXMLSerializable.SplitToListForTag(XmlString, "FXVXMLUnitInfo");

            foreach (string xmlData in StringList)
            {
                UnitKey key = new UnitKey();
                FXVUnitInfo unitInfo = new FXVUnitInfo();

                // As with the attach table, the out parameters replace the placeholders created
                // above.
                ConvertXMLToUnitInfo(new FXVXMLUnitInfo( xmlData), out key, out unitInfo);

                InfoList.Add(key, unitInfo);
            }
            return InfoList;
        }

        public Dictionary<FXVProfileUnitInfoKey, FXVUnitInfo> ReadProfileUnitInfoXML()
        {
            // Parses the FXVProfileUnitInfo resource into templates keyed by category ID and unit
            // kind. AddUnitInfo and AddNotProfileUnitInfo build per-unit info from these
            // templates.
            Dictionary<FXVProfileUnitInfoKey, FXVUnitInfo> InfoList = new Dictionary<FXVProfileUnitInfoKey, FXVUnitInfo>();

            string XmlString = Resources.ResourceManager.GetString("FXVProfileUnitInfo", Resources.Culture);
            List<string> StringList = FXVXMLSerializable.SplitToListForTag(XmlString, "FXVXMLProfileUnitInfo");

            foreach (string xmlData in StringList)
            {
                FXVProfileUnitInfoKey key = new FXVProfileUnitInfoKey();
                FXVUnitInfo unitInfo = new FXVUnitInfo();

                ConvertXMLToUnitInfo(new FXVXMLProfileUnitInfo(xmlData), out key, out unitInfo);

                InfoList.Add(key, unitInfo);
            }
            return InfoList;
        }

        public void ConvertXMLToUnitInfo(
            FXVXMLUnitInfo xmlUnitInfo,
            out UnitKey key,
            out FXVUnitInfo unitInfo)
        {
            // The key takes its form name from the element's TypeName and sets configuration ID
            // and version to empty strings. Vendor fields keep the defaults of a new UnitKey.
            key = new UnitKey();
            key.Series = xmlUnitInfo.Series;
            key.Class = xmlUnitInfo.Class;
            key.ClassDetail = xmlUnitInfo.ClassDetail;
            key.Type = xmlUnitInfo.Type;
            key.FormName = xmlUnitInfo.TypeName;
            key.UnitConfigurationID = "";
            key.UnitVersion = "";

            unitInfo = new FXVUnitInfo();
            // Enum fields are cast from raw XML numbers, so each number must be a value of the
            // target enum to mean anything.
            unitInfo.ObjectType = (ObjectType)xmlUnitInfo.ObjectType;
            unitInfo.ObjectSubInfo = xmlUnitInfo.ObjectSubInfo;
            unitInfo.MainType = (PartsMainType)xmlUnitInfo.MainType;
            unitInfo.SubType = xmlUnitInfo.SubType;
            unitInfo.InitSize = xmlUnitInfo.InitSize;
            unitInfo.MinimamSize = xmlUnitInfo.MinimamSize; ;
            unitInfo.ResizeGridgUnit = xmlUnitInfo.ResizeGridgUnit;
            unitInfo.AllowChanegHeight = xmlUnitInfo.AllowChanegHeight;
            unitInfo.AllowChangeWidth = xmlUnitInfo.AllowChangeWidth;
            unitInfo.AspectRatioType = (AspectRatioType)xmlUnitInfo.AspectRatioType;

            unitInfo.MoveGridgUnit = xmlUnitInfo.MoveGridgUnit;
            unitInfo.AutoConnect = xmlUnitInfo.AutoConnect;
            unitInfo.LabelFlag = xmlUnitInfo.LabelFlag;
            unitInfo.LabelBase = (LabelBaseType)xmlUnitInfo.LabelBase;
            unitInfo.LabelMargine = (float)xmlUnitInfo.LabelMargine;
            unitInfo.EnableCentralPort = xmlUnitInfo.EnableCentralPort;
            unitInfo.ColorAlphaFactor = xmlUnitInfo.ColorAlphaFactor;
            unitInfo.Highlights = xmlUnitInfo.Highlights;
            unitInfo.AllowDelete = xmlUnitInfo.AllowDelete;
            unitInfo.AllowCopy = xmlUnitInfo.AllowCopy;

            unitInfo.UnitDispBitmapNo = xmlUnitInfo.UnitDispBitmapNo;
            unitInfo.UnitDispPadding = xmlUnitInfo.UnitDispPadding;
            unitInfo.UnitDispHorizontalAlignment = (HorizontalAlignment)xmlUnitInfo.UnitDispHorizontalAlignment;
            unitInfo.UnitDispVerticalAlignment = (System.Windows.Forms.VisualStyles.VerticalAlignment)xmlUnitInfo.UnitDispVerticalAlignment;
            // Font color is set only when the XML provides one, and only from its RGB parts, so
            // the result is fully opaque. Otherwise the FXVUnitInfo default stays.
            if (xmlUnitInfo.UnitDispFontColor != null)
            {
                unitInfo.UnitDispFontColor = Color.FromArgb(xmlUnitInfo.UnitDispFontColor.R, xmlUnitInfo.UnitDispFontColor.G, xmlUnitInfo.UnitDispFontColor.B);
            }
            unitInfo.UnitDispFontOrientation = (Orientation)xmlUnitInfo.UnitDispFontOrientation;
            unitInfo.Attachable = xmlUnitInfo.Attachable;
            unitInfo.FrameDispName = xmlUnitInfo.FrameDispName;
            unitInfo.AttachPosition = (PointF)xmlUnitInfo.AttachPosition;
            unitInfo.ParameterSetInfoShow = xmlUnitInfo.ParameterSetInfoShow;
            unitInfo.AttachErrShow = xmlUnitInfo.AttachErrShow;
            unitInfo.ArrangementCheck = xmlUnitInfo.ArrangementCheck;
            unitInfo.CanNumbering = xmlUnitInfo.CanNumbering;
            unitInfo.GOTPortType = (GOTPortType)xmlUnitInfo.GOTPortType;
            return;
        }

        public void ConvertXMLToUnitInfo(
            FXVXMLProfileUnitInfo xmlProfileUnitInfo,
            out FXVProfileUnitInfoKey key,
            out FXVUnitInfo unitInfo)
        {
            // The template key is the category ID plus the KindFlag unit kind. Unlike the per-unit
            // mapping, UnitDispBitmapNo is not assigned here, so templates keep the FXVUnitInfo
            // default.
            key = new FXVProfileUnitInfoKey();
            key.CategoryID = xmlProfileUnitInfo.CategoryID;
            key.UnitKind = xmlProfileUnitInfo.KindFlag;

            unitInfo = new FXVUnitInfo();
            unitInfo.ObjectType = (ObjectType)xmlProfileUnitInfo.ObjectType;
            unitInfo.ObjectSubInfo = xmlProfileUnitInfo.ObjectSubInfo;
            unitInfo.MainType = (PartsMainType)xmlProfileUnitInfo.MainType;
            unitInfo.SubType = xmlProfileUnitInfo.SubType;
            unitInfo.InitSize = xmlProfileUnitInfo.InitSize;
            unitInfo.MinimamSize = xmlProfileUnitInfo.MinimamSize; ;
            unitInfo.ResizeGridgUnit = xmlProfileUnitInfo.ResizeGridgUnit;
            unitInfo.AllowChanegHeight = xmlProfileUnitInfo.AllowChanegHeight;
            unitInfo.AllowChangeWidth = xmlProfileUnitInfo.AllowChangeWidth;
            unitInfo.AspectRatioType = (AspectRatioType)xmlProfileUnitInfo.AspectRatioType;

            unitInfo.MoveGridgUnit = xmlProfileUnitInfo.MoveGridgUnit;
            unitInfo.AutoConnect = xmlProfileUnitInfo.AutoConnect;
            unitInfo.LabelFlag = xmlProfileUnitInfo.LabelFlag;
            unitInfo.LabelBase = (LabelBaseType)xmlProfileUnitInfo.LabelBase;
            unitInfo.LabelMargine = (float)xmlProfileUnitInfo.LabelMargine;
            unitInfo.EnableCentralPort = xmlProfileUnitInfo.EnableCentralPort;;
            unitInfo.ColorAlphaFactor = xmlProfileUnitInfo.ColorAlphaFactor;
            unitInfo.Highlights = xmlProfileUnitInfo.Highlights;
            unitInfo.AllowDelete = xmlProfileUnitInfo.AllowDelete;
            unitInfo.AllowCopy = xmlProfileUnitInfo.AllowCopy;

            unitInfo.UnitDispPadding = xmlProfileUnitInfo.UnitDispPadding;
            unitInfo.UnitDispHorizontalAlignment = (HorizontalAlignment)xmlProfileUnitInfo.UnitDispHorizontalAlignment;
            unitInfo.UnitDispVerticalAlignment = (System.Windows.Forms.VisualStyles.VerticalAlignment)xmlProfileUnitInfo.UnitDispVerticalAlignment;
            // Same RGB-only, fully opaque color rule as the per-unit mapping.
            if (xmlProfileUnitInfo.UnitDispFontColor != null)
            {
                unitInfo.UnitDispFontColor = Color.FromArgb(xmlProfileUnitInfo.UnitDispFontColor.R, xmlProfileUnitInfo.UnitDispFontColor.G, xmlProfileUnitInfo.UnitDispFontColor.B);
            }
            unitInfo.UnitDispFontOrientation = (Orientation)xmlProfileUnitInfo.UnitDispFontOrientation;
            unitInfo.Attachable = xmlProfileUnitInfo.Attachable;
            unitInfo.FrameDispName = xmlProfileUnitInfo.FrameDispName;
            unitInfo.AttachPosition = (PointF)xmlProfileUnitInfo.AttachPosition;
            unitInfo.ParameterSetInfoShow = xmlProfileUnitInfo.ParameterSetInfoShow;
            unitInfo.AttachErrShow = xmlProfileUnitInfo.AttachErrShow;
            unitInfo.ArrangementCheck = xmlProfileUnitInfo.ArrangementCheck;
            unitInfo.CanNumbering = xmlProfileUnitInfo.CanNumbering;
            unitInfo.GOTPortType = (GOTPortType)xmlProfileUnitInfo.GOTPortType;
            return;
        }
        #endregion xml serialaize method

        /// <summary>
        /// Method to add unit information list acquired from parameter set(SharedParameterData).
        /// </summary>
        /// <param name="unitKey">UnitKey to be the key for unit information acquired</param>
        /// <param name="unitListAllInfo">Unit information acquired from parameter set(SharedParameterData)</param>
        public void AddSharedUnitListAllInfo(UnitKey unitKey, SharedUnitListAllInfo unitListAllInfo)
        {
            // The first registration wins: a later call with an equal key leaves the earlier entry
            // in place.
            if (!SharedUnitListAllInfo.ContainsKey(unitKey))
            {
                SharedUnitListAllInfo.Add(unitKey, unitListAllInfo);
            }
        }

        /// <summary>
        /// Virtual no-op that derived managers can override.
        /// </summary>
        protected virtual void SetObjectType(ProfileFXVConfigUnitInfo profileUnitInfo, UnitInfo unitInfo)
        {
            // Nop
        }

        public override int SetUnitList(List<SharedUnitListAllInfo> unitList)
        {
            // Starts at 1 and becomes NO_ERROR only after every entry has been processed; a null
            // list or any failure is logged and replaced by the error manager's result.
            int result = 1;

            try
            {
                if (unitList == null)
                {
                    throw new ExternalNotifyParameterException();
                }

                if (m_SharedUnitListAllInfo == null)
                {
                    m_SharedUnitListAllInfo = new Dictionary<UnitKey, SharedUnitListAllInfo>();
                }
                // Each entry is keyed by its series, class, class detail, type and text.
                foreach (SharedUnitListAllInfo unitListAll in unitList)
                {
                    UnitKey unitKey = new UnitKey();
                    unitKey.Series = unitListAll.Series;
                    unitKey.Class = unitListAll.Class;
                    unitKey.ClassDetail = unitListAll.ClassDetail;
                    unitKey.Type = unitListAll.Type;
                    unitKey.FormName = unitListAll.Text;

                    // Vendor code flag 1 means the entry carries vendor code, vendor code type,
                    // configuration ID and version, and these join the key. Otherwise the vendor
                    // code is set to 0 and configuration ID and version to empty strings.
                    if (unitListAll.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.VendorCodeFlag).NumericValue == 1)
                    {
                        unitKey.VendorCode = (int)unitListAll.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.VendorCode).NumericValue;
                        unitKey.VendorCodeType = (int)unitListAll.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.VENDORCODETYPE).NumericValue;
                        unitKey.UnitConfigurationID = unitListAll.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.UNITCONFIGURATIONID).StringValue;
                        unitKey.UnitVersion = unitListAll.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.UNITVERSION).StringValue; ;
                    }
                    else
                    {
                        unitKey.VendorCode = 0;
                        unitKey.VendorCode = 0;
                        unitKey.UnitConfigurationID = "";
                        unitKey.UnitVersion = "";
                    }

                    // An existing key keeps its first entry, as in AddSharedUnitListAllInfo.
                    if (!m_SharedUnitListAllInfo.ContainsKey(unitKey))
                    {
                        m_SharedUnitListAllInfo.Add(unitKey, unitListAll);
                    }

                    // データベース上に登録されていないユニット
                    if (unitListAll.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.VendorCodeFlag).NumericValue != 1)
                    {
                        // UnitInfoの数値を書き換え
                        UnitType tempKey = new UnitType(unitKey.Series, unitKey.Class, unitKey.ClassDetail, unitKey.Type);
                        // Entries without vendor data re-key the matching display info. The entry
                        // found by unit type is removed, its key takes the list's text as form
                        // name, and it is re-added unless that key already exists. For example,
                        // info loaded under form name A becomes reachable under B when the list
                        // names it B; if B is already present, the removed entry is not re-added.
                        UnitKey info_Key = m_DataSet.FindUnitKeyByUnitType(tempKey);
                        FXVUnitInfo info = new FXVUnitInfo();
                        if (m_DataSet.UnitInfoList.ContainsKey(info_Key))
                        {
                            info = m_DataSet.UnitInfoList[info_Key];

                            // UnitInfoの数値を書き換え
                            m_DataSet.UnitInfoList.Remove(info_Key);

                            info_Key.FormName = unitKey.FormName;
                            if (!m_DataSet.UnitInfoList.ContainsKey(info_Key))
                            {
                                m_DataSet.UnitInfoList.Add(info_Key, info);
                            }
                        }
                    }
                }
                result = ErrorTypes.NO_ERROR;
            }
            catch (Exception e)
            {
                TraceLog.LogPrint(e);
                // Any exception, including the one raised for a null list, is logged and turned
                // into the ShowExceptionMessage result. Entries added before the failure stay in
                // the dictionary.
                result = ErrorMessageManager.ShowExceptionMessage(e, 24582, 0);
            }
            return result;
        }

        public Size GetUnitBitmapSize(uint connectorType, uint moduleType, uint numOfIO)
        {
            Size size = new Size();
            // Height is fixed; only the width depends on connector type, module type and I/O
            // count.
            size.Height = UNIT_BMP_HIGHT;

            switch (connectorType)
            {
                case (uint)CPUConnectorType.terminalBlock:
                    //TerminalBlock : fixed value
                    size.Width = CPU_BMP_WIDTH_TERM + ((int)(numOfIO) - 32);
                    break;
                case (uint)CPUConnectorType.alone:
                    // Subtracting one before the integer division keeps exact multiples of 32 in
                    // the lower step. So 32 points give 71, 33 and 64 give 87, and 65 gives 103; 0
                    // points also give 71.
                    int roopCount = (int)numOfIO;
                    if (roopCount > 0)
                    {
                        roopCount--;
                    }
                    size.Width = CPU_BMP_WIDTH_CONN + (CPU_BMP_WIDTH_DIF * (roopCount / CPU_CONN_DEF_IO));
                    break;
                case (uint)OptionSlotConnectType.Slot: // switch文に直値が続いているのでコメントを付けてあります。
                case (uint)OptionSlotConnectType.FrontSlot: //(int)OptionSlotConnectType.FrontSlot
                    // sf and sf_pro modules grow like a terminal-block CPU but never drop below
                    // CPU_BMP_WIDTH_TERM. So 40 points give 151, while 20 points give 131, which
                    // is raised to 143.
                    if ((uint)OptionSlotModuleType.sf == moduleType || (uint)OptionSlotModuleType.sf_pro == moduleType)
                    {
                        size.Width = CPU_BMP_WIDTH_TERM + (int)(numOfIO) - CPU_TERM_DEF_IO;
                        if (size.Width < CPU_BMP_WIDTH_TERM)
                        {
                            size.Width = CPU_BMP_WIDTH_TERM;
                        }
                    }
                    else if ((uint)OptionSlotConnectType.Slot == connectorType)
                    {
                        // Other Slot modules get the unit width, and FrontSlot ones the adapter
                        // width.
                        size.Width = UNIT_BMP_WIDTH;
                    }
                    else
                    {
                        size.Width = ADPT_BMP_WIDTH;
                    }
                    break;
                case (uint)IOTerminalConnectionType.Connector:
                    size.Width = UNIT_BMP_WIDTH;
                    break;
                // Code 17, terminal-block I/O, power units and any unlisted connector type all get
                // the narrow ADPT_BMP_WIDTH.
                case 17:
                case (uint)IOTerminalConnectionType.TerminalBlock:
                case (uint)IOTerminalConnectionType.TerminalBlockCE:
                case (uint)PowerAloneType.terminalBlockFixed:
                case (uint)PowerAloneType.terminalBlockTemova:
                case (uint)PowerAloneType.connectorTypeFixed:
                default:
                    size.Width = ADPT_BMP_WIDTH;
                    break;
            }
            return size;
        }

        /// <summary>
        /// Method to change a manager for the syroBexNavigatorGXW3.
        /// </summary>
        public void ChangeManagerDataForGXW3()
        {
            (ErrorMessageManager as FXVUnitConfigErrorMessageManager).ChangeErrorMessageGXW3();
        }

        /// <summary>
        /// Change of Type notation
        /// </summary>
        /// <param name="uiModuleType">eUnitTypehead value</param>
        /// <returns>Category</returns>
        protected Int32 ChangeCategory(EUnitTypeFXV uiModuleType)
        {
            Int32 Category = 0;
            // Maps the FXV unit type from a unit parameter to a device category, which
            // AddNotProfileUnitInfo uses for its template lookup. Unlisted types map to Others.
            switch (uiModuleType)
            {
                case EUnitTypeFXV.eType_FXVExtensionBase:
                    Category = (int)DeviceCategoryNo.I_O;
                    break;
                case EUnitTypeFXV.eType_FXVCCPU:
                    Category = (int)DeviceCategoryNo.FX;
                    break;
                case EUnitTypeFXV.eType_FXVPOWER:
                    Category = (int)DeviceCategoryNo.Power;
                    break;
                case EUnitTypeFXV.eType_FXVSFCEX:
                    Category = (int)DeviceCategoryNo.FXV;
                    break;
                case EUnitTypeFXV.eType_FXVSFC:
                    Category = (int)DeviceCategoryNo.FXProduction;
                    break;
                default:
                    Category = (int)DeviceCategoryNo.Others;
                    break;
            }
            return Category;
        }
        #endregion private method
    }
}
