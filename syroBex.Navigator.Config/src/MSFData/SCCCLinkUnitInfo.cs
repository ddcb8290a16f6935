/*
 * Holds the settings of one link unit as plain fields behind get/set properties, including station
 * number, occupied stations, version, mode, speed, buffer sizes, profile details and image bytes.
 * The copy constructor copies every field, and Clone delegates to it. Of all the fields, only the
 * image byte array gets its own copy; strings and enums are shared by value or reference. The
 * dispose pattern only records a flag. GetOccupiedStationCount turns the occupied-station enum
 * into a number.
 */
namespace syroBex.Navigator.Config.MSFData
{
	using System;

	/// <summary>
	/// Every field is marked for serialization by this attribute, including the image bytes and the
	/// disposed flag.
	/// </summary>
	[Serializable]
	public class SCCCLinkUnitInfo : System.ICloneable , System.IDisposable
	{
		// #################################################################################################
		// enum
		public enum EUnitType
		{
			/// <summary>
			/// None is 0, so a unit created with the parameterless constructor starts as None.
			/// </summary>
			None = 0,
			MasterLocal = 1,
			General = 2,
			GOT = 3,
			ROBOT = 4,
			Slave = 5
		}

		public enum EOccupiedStation
		{
			/// <summary>
			/// Each member's value equals its station count, but GetOccupiedStationCount maps them
			/// with a switch and does not rely on the numbers.
			/// </summary>
			None = 0,
			OccupiedStation_1 = 1,
			OccupiedStation_2 = 2,
			OccupiedStation_3 = 3,
			OccupiedStation_4 = 4
		}

		public enum ECCLinkVersion
		{
			/// <summary>
			/// The numbering is offset from the version names: Version_1_00 is stored as 2 and
			/// Version_2_00 as 3.
			/// </summary>
			Version_None = 0,
			Version_Add = 1,
			Version_1_00 = 2,
			Version_2_00 = 3
		}

		public enum EModeSettings
		{
			/// <summary>
			/// No member here is 0, so a default-constructed instance holds 0 in this field, which
			/// matches no named value until it is set.
			/// </summary>
			CCLINK_VER1 = 1,
			CCLINK_VER2 = 2,
			CCLINK_ADD =3,
			CCLINK_REMOTEIO = 4
		}
		public enum ETransmitSpeed
		{
			/// <summary>
			/// This enum also starts at 1, so a freshly constructed instance holds the unnamed
			/// value 0.
			/// </summary>
			CCLINK_AUTO_FOLLOWING = 1,
			CCLINK_156K = 2,
			CCLINK_625K = 3,
			CCLINK_2_5M =4,
			CCLINK_5M = 5,
			CCLINK_10M = 6
		}

		public enum EEXTENDCYCLE
		{
			/// <summary>
			/// These numbers are ordinals: CCLINK4 is 3 and CCLINK8 is 4, so the value is not the
			/// multiplier its name carries.
			/// </summary>
			CCLINK1 = 1,
			CCLINK2 = 2,
			CCLINK4 = 3,
			CCLINK8 = 4
		}

		public enum ERemoteStationPoint
		{
			/// <summary>
			/// The values are ordinals starting at 1, not point counts; for example, CCLink_16 is
			/// 4.
			/// </summary>
			CCLink_0 = 1,
			CCLink_8 = 2,
			CCLink_8_8 = 3,
			CCLink_16 = 4,
			CCLink_32 = 5
		}
		public enum EStationSpecification
		{
			/// <summary>
			/// CCLINK_NONE is 0 and is therefore the default for new instances.
			/// </summary>
			CCLINK_NONE = 0,
			CCLINK_RESERVE = 1,
			CCLINK_INVALID = 2
		}

		public enum EProfileCondition
		{
			/// <summary>
			/// None is the default; NoUnitVersion is a separate state from Exist and NoExist.
			/// </summary>
			None = 0,
			Exist = 1,
			NoExist = 2,
			NoUnitVersion = 3,
		}

		public enum EHostStation
		{
			Other = 0,
			Local = 1,
		}


		// ##################################################################################################
		// private
		private	EUnitType m_UnitType;
		private	uint m_uiHeadXY;
		private	uint m_uiStationNumber;
		private	EOccupiedStation m_OccupiedStation;
		private	ECCLinkVersion m_CCLinkVersion;
		private	EModeSettings m_ModeSettings;
		private ETransmitSpeed m_TransmitSpeed;
		private uint m_uiTotalConnected;
		private EEXTENDCYCLE m_ExtendCycle;
		private ERemoteStationPoint m_RemoteStationIOPoint;
		private EStationSpecification m_StationSpecification;
		private uint m_uiSendBuffer;
		private uint m_uiRecieveBuffer;
		private uint m_uiAutoUpdateBuffer;
		private System.String m_strStationEigenMode;
		private System.String m_strStationEigenModeDisp;
		private uint m_uiPackageType;
		private System.String m_strProjectName;
		private System.String m_FormName;
		private System.String m_strProfileFileVersion;
		private System.String m_strUnitVersion;
		private System.String m_strLanguageInfo;
		private EProfileCondition m_ProfileConditon;
		/// <summary>
		/// The explicit null matches the default every other reference field already gets.
		/// </summary>
		private System.String m_strLinkFilePath = null;
		private uint m_uiCHNumber;
		private uint m_uiInterfaceType;
		/// <summary>
		/// This is the only field that the copy constructor duplicates rather than sharing.
		/// </summary>
		private byte[] m_ImageDataArray;
		private EHostStation m_HostStation;

		/// <summary>
		/// Only Dispose(bool) sets this flag, and only the public Dispose reads it.
		/// </summary>
		private	bool	m_bDisposed;

		// #################################################################################################
		// public
		public EUnitType UnitType { get{ return m_UnitType; } set{ m_UnitType = value; } }
		public uint HeadXY { get{ return m_uiHeadXY; } set{ m_uiHeadXY = value; } }
		public uint StationNumber { get{ return m_uiStationNumber; } set{ m_uiStationNumber = value; } }
		public EOccupiedStation OccupiedStation { get{ return m_OccupiedStation; } set{ m_OccupiedStation = value; } }
		public ECCLinkVersion CCLinkVersion { get { return m_CCLinkVersion; } set { m_CCLinkVersion = value; } }
		public EModeSettings ModeSettings { get { return m_ModeSettings; } set { m_ModeSettings = value; } }
		public ETransmitSpeed TransmitSpeed { get { return m_TransmitSpeed; } set { m_TransmitSpeed = value; } }
		public uint TotalConnected { get { return m_uiTotalConnected; } set { m_uiTotalConnected = value; } }
		public EEXTENDCYCLE ExtendCycle { get { return m_ExtendCycle; } set { m_ExtendCycle = value; } }
		public ERemoteStationPoint RemoteStationIOPoint { get { return m_RemoteStationIOPoint; } set { m_RemoteStationIOPoint = value; } }
		public EStationSpecification StationSpecification { get { return m_StationSpecification; } set { m_StationSpecification = value; } }
		public uint	SendBuffer { get { return m_uiSendBuffer; } set { m_uiSendBuffer = value; } }
		public uint	RecieveBuffer { get { return m_uiRecieveBuffer; } set { m_uiRecieveBuffer = value; } }
		public uint AutoUpdateBuffer { get { return m_uiAutoUpdateBuffer; } set { m_uiAutoUpdateBuffer = value; } }
		public System.String StationEigenMode { get { return m_strStationEigenMode; } set { m_strStationEigenMode = value; } }
		public System.String StationEigenModeDisp { get { return m_strStationEigenModeDisp; } set { m_strStationEigenModeDisp = value; } }
		public uint PackageType { get { return m_uiPackageType; } set { m_uiPackageType = value; } }
		public System.String ProjectName { get { return m_strProjectName; } set { m_strProjectName = value; } }
		public System.String FormName { get { return m_FormName; } set { m_FormName = value; } }
		public System.String ProfileFileVersion { get { return m_strProfileFileVersion; } set { m_strProfileFileVersion = value; } }
		public System.String UnitVersion	{ get { return m_strUnitVersion; } set { m_strUnitVersion = value; } }
		public System.String LanguageInfo	{ get { return m_strLanguageInfo; } set { m_strLanguageInfo = value; } }
		public EProfileCondition ProfileCondition { get { return m_ProfileConditon; } set { m_ProfileConditon = value; } }
		public System.String LinkFilePath { get { return m_strLinkFilePath; } set { m_strLinkFilePath = value; } }
		public uint CHNumber { get { return m_uiCHNumber; } set { m_uiCHNumber = value; } }
		public uint InterfaceType { get { return m_uiInterfaceType; } set { m_uiInterfaceType = value; } }
		/// <summary>
		/// The setter stores the caller's array reference as given, so later edits through either
		/// reference are seen by both.
		/// </summary>
		public byte[] ImageData { get { return m_ImageDataArray; } set { m_ImageDataArray = value; } }
		public EHostStation HostStation { get { return m_HostStation; } set { m_HostStation = value; } }


		// #################################################################################################
		// constructor
		public SCCCLinkUnitInfo()
		{
		}
		/// <summary>
		/// The copy constructor builds a field-by-field copy of src and is the path Clone uses.
		/// </summary>
		public SCCCLinkUnitInfo(SCCCLinkUnitInfo src)
		{

			// The exception is thrown without a parameter name.
			if(src==null){
				throw new System.ArgumentNullException();
			}

			this.m_UnitType = src.m_UnitType;
			this.m_uiHeadXY = src.m_uiHeadXY;
			this.m_uiStationNumber = src.m_uiStationNumber;
			this.m_OccupiedStation = src.m_OccupiedStation;
			this.m_CCLinkVersion = src.m_CCLinkVersion;
			this.m_ModeSettings = src.m_ModeSettings;
			this.m_TransmitSpeed = src.m_TransmitSpeed;
			this.m_uiTotalConnected = src.m_uiTotalConnected;
			this.m_ExtendCycle = src.m_ExtendCycle;
			this.m_RemoteStationIOPoint = src.m_RemoteStationIOPoint;
			this.m_StationSpecification = src.m_StationSpecification;
			this.m_uiSendBuffer = src.m_uiSendBuffer;
			this.m_uiRecieveBuffer = src.m_uiRecieveBuffer;
			this.m_uiAutoUpdateBuffer = src.m_uiAutoUpdateBuffer;
			// The copy shares string references with src; strings are immutable, so this acts like
			// a copy.
			this.m_strStationEigenMode = src.m_strStationEigenMode;
			this.m_strStationEigenModeDisp = src.m_strStationEigenModeDisp;
			this.m_uiPackageType = src.m_uiPackageType;
			this.m_strProjectName = src.m_strProjectName;
			this.m_FormName = src.m_FormName;
			this.m_strProfileFileVersion = src.m_strProfileFileVersion;
			this.m_strUnitVersion = src.m_strUnitVersion;
			this.m_strLanguageInfo = src.m_strLanguageInfo;
			this.m_ProfileConditon = src.m_ProfileConditon;
			this.m_strLinkFilePath = src.m_strLinkFilePath;
			this.m_uiCHNumber = src.m_uiCHNumber;
			this.m_uiInterfaceType = src.m_uiInterfaceType;
			// The array is cloned so that writing to the copy's ImageData elements leaves src
			// unchanged; a null array stays null.
			this.m_ImageDataArray = (src.m_ImageDataArray == null) ? null : (byte[]) src.m_ImageDataArray.Clone();
			this.m_HostStation = src.m_HostStation;
		}

		// #################################################################################################
		// virtual 関数
		public virtual object Clone()
		{
			// The result is typed as object and has to be cast. Because the base copy constructor
			// is called here, a derived class that does not override this gets back a plain
			// SCCCLinkUnitInfo.
			return new SCCCLinkUnitInfo(this);
		}

		// #################################################################################################
		// Destructor
			~SCCCLinkUnitInfo()
		{
			// Destructor では Dispose(false) を終了処理メソッドとして
			// 呼び出すのみとし、
			// リソースの解放はする必要ありません。
			Dispose( false );
		}

		// #################################################################################################
		// Dispose
		public void Dispose()
		{
			// The flag makes repeat calls do nothing after the first.
			if (m_bDisposed==false)
			{
				Dispose(true);
				// Suppressing finalization stops the finalizer from calling Dispose(false) again
				// for an object already disposed.
				System.GC.SuppressFinalize(this);
			}
		}
		//-------------------------------------------------------------------
		//	関数名	 ：	Dispose(bool bDisposing)
		//	機能概要 ： 終了処理を実施
		//	戻り値	 ： なし
		//-------------------------------------------------------------------
		protected virtual void Dispose( bool bDisposing)
		{
			// Both the disposing and the finalizer paths only set the flag, because no resources
			// are held.
			m_bDisposed = true;
			
		}

		// #################################################################################################

		public uint GetOccupiedStationCount()
		{
			// Starting at 0 means any value matching no case below, such as a stored 7, also
			// yields 0.
			uint uiOccupiedStationCount = 0;

			// For example, OccupiedStation_3 reaches the third case and returns 3, while None
			// returns 0.
			switch ( m_OccupiedStation )
			{
				case EOccupiedStation.None:
					uiOccupiedStationCount = 0;
					break;
				case EOccupiedStation.OccupiedStation_1:
					uiOccupiedStationCount = 1;
					break;
				case EOccupiedStation.OccupiedStation_2:
					uiOccupiedStationCount = 2;
					break;
				case EOccupiedStation.OccupiedStation_3:
					uiOccupiedStationCount = 3;
					break;
				case EOccupiedStation.OccupiedStation_4:
					uiOccupiedStationCount = 4;
					break;
			}

			// The result is never more than 4, since the highest mapped member is
			// OccupiedStation_4.
			return	uiOccupiedStationCount;
		}


	}
}
