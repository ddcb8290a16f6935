/*
 * Holds two plain data carriers, one for connection settings and one for simulator start
 * information, plus the managed part of three partial adapter classes that each keep a typed
 * native pointer. Each adapter hands its pointer out as IUnknown* through GetESDataSource. Destroy
 * and Dispose both call Unsafe(); Dispose runs base.Dispose in a finally block, so the base
 * cleanup still runs when Unsafe() throws. The data classes set every number to zero and the host
 * address to an empty string when they are constructed.
 */
using System.CodeDom.Compiler;

namespace Mileria.SOLNORIA.Communication.Easysocket
{
    #region CMNCESOpenData
    /// <summary>
    /// Settings object for opening a connection: each property reads or writes its own field with
    /// no range check, so negative or out-of-range numbers are stored exactly as given.
    /// </summary>
    public class CMNCESOpenData
    {
        // 変数
        private int		m_lNetworkNumber;
        private int		m_lStationNumber;
        private int		m_lUnitNumber;
        private int		m_lConnectUnitNumber;
        private int		m_lIONumber;
        private int		m_lCpuType;
        private int		m_lUnitType;
        private int		m_lPacketType;
        private int     m_lProtocolType;
        private int		m_lPortNumber;
        private int		m_lBaudRate;
        private int		m_lDataBits;
        private int		m_lParity;
        private int		m_lStopBits;
        private int     m_lControl;
        private string  m_strHostAddress;
        private int		m_lCpuTimeOut;
        private int		m_lTimeOut;
        private int		m_lSumCheck;
        private int		m_lSourceNetworkNumber;
        private int		m_lSourceStationNumber;
        private int		m_lDestinationPortNumber;
        private int		m_lDestinationIONumber;
        private int		m_lMultiDropChannelNumber;
        private int		m_lThroughNetworkType;
        private int		m_lIntelligentPreferenceBit;
        private int		m_lDidPropertyBit;
        private int		m_lDsidPropertyBit;

        #region コンストラクタ
        /// <summary>
        /// After construction every numeric setting reads 0 and strHostAddress reads an empty
        /// string, not null, until a caller sets it.
        /// </summary>
        public CMNCESOpenData()
        {
            m_lNetworkNumber            = 0;
            m_lStationNumber            = 0;
            m_lUnitNumber               = 0;
            m_lConnectUnitNumber        = 0;
            m_lIONumber                 = 0;
            m_lCpuType                  = 0;
            m_lUnitType                 = 0;
            m_lPacketType               = 0;
            m_lProtocolType             = 0;
            m_lPortNumber               = 0;
            m_lBaudRate                 = 0;
            m_lDataBits                 = 0;
            m_lParity                   = 0;
            m_lStopBits                 = 0;
            m_lControl                  = 0;
            m_strHostAddress            = string.Empty;
            m_lCpuTimeOut               = 0;
            m_lTimeOut                  = 0;
            m_lSumCheck                 = 0;
            m_lSourceNetworkNumber      = 0;
            m_lSourceStationNumber      = 0;
            m_lDestinationPortNumber    = 0;
            m_lDestinationIONumber      = 0;
            m_lMultiDropChannelNumber   = 0;
            m_lThroughNetworkType       = 0;
            m_lIntelligentPreferenceBit = 0;
            m_lDidPropertyBit           = 0;
            m_lDsidPropertyBit          = 0;
        }
        #endregion

        #region プロパティ
        public int lNetworkNumber
	    {
		    get { return m_lNetworkNumber; }
	        set { m_lNetworkNumber = value; }
	    }
        public int lStationNumber
	    {
		    get { return m_lStationNumber; }
	        set { m_lStationNumber = value; }
	    }
        public int lUnitNumber
	    {
		    get { return m_lUnitNumber; }
	        set { m_lUnitNumber = value; }
	    }
        public int lConnectUnitNumber
	    {
		    get { return m_lConnectUnitNumber; }
	        set { m_lConnectUnitNumber = value; }
	    }
        public int lIONumber
	    {
		    get { return m_lIONumber; }
	        set { m_lIONumber = value; }
	    }
        public int lCpuType
        {
	        get { return m_lCpuType; }
	        set { m_lCpuType = value; }
	    }
        public int lUnitType
	    {
		    get { return m_lUnitType; }
	        set { m_lUnitType = value; }
	    }
        public int lPacketType
	    {
		    get { return m_lPacketType; }
	        set { m_lPacketType = value; }
	    }
        public int lProtocolType
	    {
		    get { return m_lProtocolType; }
	        set { m_lProtocolType = value; }
	    }
        public int lPortNumber
	    {
		    get { return m_lPortNumber; }
	        set { m_lPortNumber = value; }
	    }
        public int lBaudRate
	    {
		    get { return m_lBaudRate; }
	        set { m_lBaudRate = value; }
        }
        public int lDataBits
        {
            get { return m_lDataBits; }
            set { m_lDataBits = value; }
        }
        public int lParity
	    {
		    get { return m_lParity; }
	        set { m_lParity = value; }
	    }
        public int lStopBits
	    {
		    get { return m_lStopBits; }
	        set { m_lStopBits = value; }
	    }
        public int lControl
	    {
		    get { return m_lControl; }
	        set { m_lControl = value; }
	    }
        /// <summary>
        /// The only reference-typed setting; the setter stores null as given.
        /// </summary>
        public string strHostAddress
	    {
		    get { return m_strHostAddress; }
	        set { m_strHostAddress = value; }
	    }
        public int lCpuTimeOut
	    {
		    get { return m_lCpuTimeOut; }
	        set { m_lCpuTimeOut = value; }
        }
        public int lTimeOut
        {
            get { return m_lTimeOut; }
            set { m_lTimeOut = value; }
        }
        public int lSumCheck
	    {
		    get { return m_lSumCheck; }
	        set { m_lSumCheck = value; }
	    }
        public int lSourceNetworkNumber
	    {
		    get { return m_lSourceNetworkNumber; }
	        set { m_lSourceNetworkNumber = value; }
	    }
        public int lSourceStationNumber
	    {
		    get { return m_lSourceStationNumber; }
	        set { m_lSourceStationNumber = value; }
	    }
        public int lDestinationPortNumber
	    {
		    get { return m_lDestinationPortNumber; }
	        set { m_lDestinationPortNumber = value; }
	    }
        public int lDestinationIONumber
	    {
		    get { return m_lDestinationIONumber; }
	        set { m_lDestinationIONumber = value; }
	    }
        public int lMultiDropChannelNumber
        {
            get { return m_lMultiDropChannelNumber; }
            set { m_lMultiDropChannelNumber = value; }
        }
        public int lThroughNetworkType
	    {
		    get { return m_lThroughNetworkType; }
	        set { m_lThroughNetworkType = value; }
	    }
        public int lIntelligentPreferenceBit
	    {
		    get { return m_lIntelligentPreferenceBit; }
	        set { m_lIntelligentPreferenceBit = value; }
	    }
        public int lDidPropertyBit
	    {
		    get { return m_lDidPropertyBit; }
	        set { m_lDidPropertyBit = value; }
	    }
        public int lDsidPropertyBit
	    {
		    get { return m_lDsidPropertyBit; }
	        set { m_lDsidPropertyBit = value; }
	    }
        #endregion
    }
    #endregion
}

namespace Mileria.SOLNORIA.Communication.Easysocket
{
	public partial class CMNCESCommunicationWAdapter : IMNCESBaseAdapter
	{
		/// <summary>
		/// Calls Unsafe() without going through base.Dispose, unlike Dispose below.
		/// </summary>
		private void Destroy()
		{
			Unsafe();
		}

        /// <summary>
        /// Casts the stored pointer with no check, so a null field comes back as a null IUnknown*.
        /// </summary>
        unsafe public override IUnknown* GetESDataSource()
        {
            return (IUnknown*)m_lpESCommunicationW;
        }

		/// <summary>
		/// The try/finally makes base.Dispose run even if Unsafe() throws; the exception still
		/// leaves the method after the base call.
		/// </summary>
		protected override unsafe void Dispose(bool disposing)
		{
			try
			{
				Unsafe();
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Native pointer of type ESCommunicationW*; GetESDataSource only reads it and never
		/// changes it.
		/// </summary>
		private unsafe ESCommunicationW* m_lpESCommunicationW;
	}

}

namespace Mileria.SOLNORIA.Communication.Easysocket
{
	public partial class CMNCESSpecialUnitWAdapter : IMNCESBaseAdapter
	{
		/// <summary>
		/// Same pattern as the communication adapter: calls Unsafe() and skips base.Dispose.
		/// </summary>
		private void Destroy()
		{
			Unsafe();
		}

        /// <summary>
        /// Returns the special-unit pointer cast to IUnknown*, with no null check.
        /// </summary>
        unsafe public override IUnknown* GetESDataSource()
        {
            return (IUnknown*)m_lpESSpecialUnitW;
        }

		/// <summary>
		/// base.Dispose runs in finally, so it still runs when Unsafe() throws.
		/// </summary>
		protected override unsafe void Dispose(bool disposing)
		{
			try
			{
				Unsafe();
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Native pointer of type ESSpecialUnitW*, handed out by GetESDataSource.
		/// </summary>
		private unsafe ESSpecialUnitW* m_lpESSpecialUnitW;
	}

}

namespace Mileria.SOLNORIA.Communication.Easysocket
{
	#region CMNCESSim3StartInfo
	/// <summary>
	/// Simulator start information: four integers that start at 0 and are stored with no
	/// validation.
	/// </summary>
	public class CMNCESSim3StartInfo
	{
		// 変数
		private int		m_lSystemNo;
		private int		m_lCpuNo;
		private int		m_lCpuType;
		private int		m_lStatus;

		#region コンストラクタ
		public CMNCESSim3StartInfo()
		{
            m_lSystemNo		= 0;
            m_lCpuNo		= 0;
            m_lCpuType		= 0;
            m_lStatus		= 0;
		}
		#endregion

		#region プロパティ
        public int lSystemNo
		{
			get{ return m_lSystemNo; }
	        set{ m_lSystemNo = value; }
	    }
        public int lCpuNo
		{
			get{ return m_lCpuNo; }
	        set{ m_lCpuNo = value; }
	    }
        public int lCpuType
		{
			get{ return m_lCpuType; }
	        set{ m_lCpuType = value; }
	    }
        public int lStatus
		{
			get{ return m_lStatus; }
	        set{ m_lStatus = value; }
	    }
        #endregion
    }
	#endregion
}

namespace Mileria.SOLNORIA.Communication.Easysocket
{
	public partial class CMNCESSystemWAdapter : IMNCESBaseAdapter
	{
		/// <summary>
		/// Calls Unsafe() only; base.Dispose is left to Dispose.
		/// </summary>
		private void Destroy()
		{
			Unsafe();
		}

        /// <summary>
        /// Returns the system pointer cast to IUnknown*; a null field gives a null result.
        /// </summary>
        unsafe public override IUnknown* GetESDataSource()
        {
            return (IUnknown*)m_lpESSystemW;
        }

		/// <summary>
		/// The finally block makes sure base.Dispose runs even if Unsafe() fails.
		/// </summary>
		protected override unsafe void Dispose(bool disposing)
		{
			try
			{
				Unsafe();
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Native pointer of type ESSystemW*, read only by GetESDataSource.
		/// </summary>
		private unsafe ESSystemW* m_lpESSystemW;
	}

}
