using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Controller.Managed.ProfileDataCalculator
{
	#region Nested Type 
	/// <summary>Profile type</summary>
	public enum ProfileType
	{
		/// <summary>PROFILE_TYPE_CAM</summary>
		PROFILE_TYPE_CAM = 99,
		/// <summary>PROFILE_TYPE_ROTARY_CUTTER</summary>
		PROFILE_TYPE_ROTARY_CUTTER = 110,
		/// <summary>PROFILE_TYPE_ROTARY_CUTTER_LREAL</summary>
		PROFILE_TYPE_ROTARY_CUTTER_LREAL = 123,
		/// <summary>PROFILE_TYPE_DIGITAL_CAM_SWITCH</summary>
		PROFILE_TYPE_DIGITAL_CAM_SWITCH = 150,
		/// <summary>PROFILE_TYPE_MULTI_DIM2</summary>
		PROFILE_TYPE_MULTI_DIM2 = 300,
		/// <summary>PROFILE_TYPE_MULTI_DIM3</summary>
		PROFILE_TYPE_MULTI_DIM3 = 310,
		/// <summary>PROFILE_TYPE_PATH_DATA</summary>
		PROFILE_TYPE_PATH_DATA = 500,
	}
	
	/// <summary>Result code</summary>
	public enum Result
	{
		/// <summary>Result_Error_Success</summary>
		Result_Error_Success = 0,
		/// <summary>WC_OK: the name the work windows test for success</summary>
		WC_OK = Result_Error_Success,
		/// <summary>Result_Error_Exception</summary>
		Result_Error_Exception  ,
		/// <summary>Result_Error_Memory</summary>
		Result_Error_Memory ,
		/// <summary>Result_Error_Interface</summary>
		Result_Error_Interface  ,
		/// <summary>Result_Error_Internal</summary>
		Result_Error_Internal  ,
		/// <summary>Result_Error_Argument</summary>
		Result_Error_Argument ,
		/// <summary>Result_Error_TimeOut</summary>
		Result_Error_TimeOut ,
		/// <summary>Result_Error_NotInitialized</summary>
		Result_Error_NotInitialized ,
		/// <summary>Result_Error_NotCreated</summary>
		Result_Error_NotCreated ,
		/// <summary>Result_Error_NotAnalyzed</summary>
		Result_Error_NotAnalyzed ,
		/// <summary>Result_Error_NotRegistered</summary>
		Result_Error_NotRegistered ,
		/// <summary>Result_Error_NotSupported</summary>
		Result_Error_NotSupported ,

		/// <summary>Result_Error_FileVersion_MinorNew</summary>
		Result_Error_FileVersion_MinorNew ,
		/// <summary>Result_Error_FileVersion_MinorOld</summary>
		Result_Error_FileVersion_MinorOld ,
		/// <summary>Result_Error_FileVersion_MajorNew</summary>
		Result_Error_FileVersion_MajorNew ,
		/// <summary>Result_Error_FileVersion_MajorOld</summary>
		Result_Error_FileVersion_MajorOld ,
		/// <summary>Result_Error_FileVersion_Invalid</summary>
		Result_Error_FileVersion_Invalid ,
		/// <summary>Result_Error_FileSize</summary>
		Result_Error_FileSize ,
		/// <summary>Result_Error_FileNotFound</summary>
		Result_Error_FileNotFound ,
		/// <summary>Result_Error_FileCorruption</summary>
		Result_Error_FileCorruption ,
		/// <summary>Result_Error_FileOpen</summary>
		Result_Error_FileOpen ,
		/// <summary>Result_Error_DataSize</summary>
		Result_Error_DataSize ,
		/// <summary>Result_Error_DataNotFound</summary>
		Result_Error_DataNotFound ,
		/// <summary>Result_Error_DataCorruption</summary>
		Result_Error_DataCorruption ,
		/// <summary>Result_Error_DataAccess</summary>
		Result_Error_DataAccess ,

		/// <summary>Result_Error_InputRange</summary>
		Result_Error_InputRange ,
		/// <summary>Result_Error_InputIncrement</summary>
		Result_Error_InputIncrement ,
		/// <summary>Result_Error_InputLength</summary>
		Result_Error_InputLength ,
		/// <summary>Result_Error_InputChar</summary>
		Result_Error_InputChar ,
		/// <summary>Result_Error_InputValues</summary>
		Result_Error_InputValues ,
		/// <summary>Result_Error_VariableDefinition</summary>
		Result_Error_VariableDefinition ,
		/// <summary>Result_Error_IfDefininiton</summary>
		Result_Error_IfDefininiton ,
		/// <summary>Result_Error_FunctionDefinition</summary>
		Result_Error_FunctionDefinition ,

		/// <summary>Result_Error_End</summary>
		Result_Error_End,

	}
	#endregion

	#region CProfileDataProxy struct
	/// <summary>CamSwitchGraphData line type</summary>
	public enum LineModelType
	{
		/// <summary>PROFILE_TYPE_SWITCH_LINE_POS</summary>
		PROFILE_TYPE_SWITCH_LINE_POS = 0,
		/// <summary>PROFILE_TYPE_SWITCH_LINE_TIME</summary>
		PROFILE_TYPE_SWITCH_LINE_TIME,
	}
	/// <summary>CamSwitchGraphData line On or Off</summary>
	public enum LineOnOFFType
	{
		/// <summary>PROFILE_TYPE_SWITCH_LINE_ON</summary>
		PROFILE_TYPE_SWITCH_LINE_ON = 0,
		/// <summary>PROFILE_TYPE_SWITCH_LINE_OFF</summary>
		PROFILE_TYPE_SWITCH_LINE_OFF,
	}
	/// <summary>CamSwitchGraphData line change or not change</summary>
	public enum LineDecType
	{
		/// <summary>PROFILE_TYPE_SWITCH_LINEDEC_POSITIVE</summary>
		PROFILE_TYPE_SWITCH_LINEDEC_POSITIVE = 0,
		/// <summary>PROFILE_TYPE_SWITCH_LINEDEC_NEGATIVE</summary>
		PROFILE_TYPE_SWITCH_LINEDEC_NEGATIVE,
	}


	/// <summary>CamGraphData struct CamPoint</summary>
	public class CamPoint
	{
		/// <summary>x</summary>
		public int x;
		/// <summary>y</summary>
		public int y;
		/// <summary>CamGraphData struct CamPoint</summary>
		public CamPoint(int x, int y)
		{
			// CamPoint is a class, so arrays of points share instances; changing one point's x or
			// y changes it everywhere that point is referenced.
			this.x = x;
			this.y = y;
		}
	}

	/// <summary>switch clam line data struct</summary>
	public class CamSwitchLine
	{
		/// <summary>Start X point</summary>
		public int iStartX;
		/// <summary>Start Y point</summary>
		public int iStartY;
		/// <summary>End X point</summary>
		public int iEndX;
		/// <summary>End Y point</summary>
		public int iEndY;
		/// <summary>Model Type</summary>
		public LineModelType emModelType;
		/// <summary>ON Or OFF Type</summary>
		public LineOnOFFType emOnOFFType;
		/// <summary>CamSwitchLine struct CamSwitchLine</summary>
		public CamSwitchLine(int iStartX, int iStartY, int iEndX, int iEndY,
			UInt16 emModelType, UInt16 emOnOFFType)
		{
			// Coordinates are ints, so the caller must round or scale any fractional values before
			// constructing a line.
			this.iStartX = iStartX;
			this.iStartY = iStartY;
			this.iEndX = iEndX;
			this.iEndY = iEndY;
			// The UInt16 is cast with no range check, so a value other than 0 or 1 is stored as an
			// undefined LineModelType and no exception is thrown.
			this.emModelType = (LineModelType)emModelType;
			// Same rule as the model type: any UInt16 is accepted, and only 0 (ON) and 1 (OFF)
			// match named members.
			this.emOnOFFType = (LineOnOFFType)emOnOFFType;
		}
	}

	/// <summary>ChangePointInfo change line data struct</summary>
	public class CamSwitchChangePoint
	{
		/// <summary>Start X point</summary>
		public int iStartX;
		/// <summary>Start Y point</summary>
		public int iStartY;
		/// <summary>End X point</summary>
		public int iEndX;
		/// <summary>End Y point</summary>
		public int iEndY;
		/// <summary>Model Type</summary>
		public LineModelType emModelType;
		/// <summary>CamSwitchChangePoint struct CamSwitchChangePoint</summary>
		public CamSwitchChangePoint(int iStartX, int iStartY, int iEndX, int iEndY,
			UInt16 emModelType)
		{
			this.iStartX = iStartX;
			this.iStartY = iStartY;
			this.iEndX = iEndX;
			this.iEndY = iEndY;
			// Unchecked cast; values outside 0 and 1 stay as undefined enum values.
			this.emModelType = (LineModelType)emModelType;
		}
	}

	/// <summary>CamSwitchGraphData struct GraphData</summary>
	public class CamGraphData
	{
		/// <summary>stroke</summary>
		public CamPoint[] stroke;
		/// <summary>vel</summary>
		public CamPoint[] vel;
		/// <summary>acce</summary>
		public CamPoint[] acce;
		/// <summary>jerk</summary>
		public CamPoint[] jerk;
		/// <summary>point</summary>
		public CamPoint[] point;
		/// <summary>dMinStroke</summary>
		public double dMinStroke;
		/// <summary>dMinAcce</summary>
		public double dMinAcce;
		/// <summary>dMinVel</summary>
		public double dMinVel;
		/// <summary>dMinJerk</summary>
		public double dMinJerk;
		/// <summary>dMaxStroke</summary>
		public double dMaxStroke;
		/// <summary>dMaxAcce</summary>
		public double dMaxAcce;
		/// <summary>dMaxVel</summary>
		public double dMaxVel;
		/// <summary>dMaxJerk</summary>
		public double dMaxJerk;
	}

	/// <summary>CamSwitchTableInfo struct  CamSwitchGraphData</summary>
	public class CamSwitchGraphData
	{
		/// <summary>Set Positive Line</summary>
		public CamSwitchLine[] positiveLines;
		/// <summary>Set Negative Line</summary>
		public CamSwitchLine[] negativeLines;
		/// <summary>Set Positive Change Point</summary>
		public CamSwitchChangePoint[] positiveChangePoints;
		/// <summary>Set Negative Change Point</summary>
		public CamSwitchChangePoint[] negativeChangePoints;
		/// <summary>CamSwitchTableInfo struct  CamSwitchGraphData</summary>
		public CamSwitchGraphData(CamSwitchLine[] positiveLines, CamSwitchLine[] negativeLines,
			CamSwitchChangePoint[] positiveChangePoints, CamSwitchChangePoint[] negativeChangePoints)
		{
			// Only the array references are stored, so later changes a caller makes to these
			// arrays show up here. The parameterless constructor leaves all four arrays null.
			this.positiveLines = positiveLines;
			this.negativeLines = negativeLines;
			this.positiveChangePoints = positiveChangePoints;
			this.negativeChangePoints = negativeChangePoints;
		}
		/// <summary>CamSwitchTableInfo struct  CamSwitchGraphData</summary>
		public CamSwitchGraphData()
		{
		}
	}

	/// <summary>CamCurveInfo attribute</summary>
	public class CamStroke
	{
		/// <summary>dStart</summary>
		public double startPos;
		/// <summary>dEnd</summary>
		public double endPos;
		/// <summary>Stroke</summary>
		public double stroke;
		/// <summary>wFuncNo</summary>
		public UInt16 wFuncNo;
		/// <summary>CamCurveInfo attribute</summary>
		public CamStroke(double startPos, double endPos, double stroke, UInt16 wFuncNo)
		{
			// No check that startPos is below endPos, and stroke is stored as given rather than
			// derived from the two positions.
			this.startPos = startPos;
			this.endPos = endPos;
			this.stroke = stroke;
			this.wFuncNo = wFuncNo;
		}
	}

	/// <summary>Stroke curve type definition</summary>
	public class stCamCurve
	{
		public UInt16 wFuncNo;					/* A / G */
		public double dAngle;						/* A / G */
		public double dStroke;					/* A / G */
		public double dVelocity;					/*   / G */
		public double dAccelerate;				/*   / G */
		public double ltStart;					/* A / G */
		public double ltEnd;						/* A / G */
		public UInt16 wVelAdjNo;					/*   / G */
		public UInt16 wAccAdjNo;					/*   / G */
		/// <summary>
		/// Boxed two-element range, allocated in the constructor.
		/// </summary>
		public ValueType[] dAccRange;		/* A / G */
		public ValueType[] dCurveRange;		/* A / G */
		public ValueType[] dStrokeRange;		/* A / G */
		/// <summary>Stroke curve type definition</summary>
		public stCamCurve()
		{
			// Each range array has exactly two slots. ValueType is a reference type, so both slots
			// start as null and hold boxed values once set; reading one needs an unbox to the
			// stored type.
			dAccRange = new ValueType[2];		/* A / G */
			dCurveRange = new ValueType[2];		/* A / G */
			dStrokeRange = new ValueType[2];			/* A / G */
		}
	}

	/// <summary>General Stroke curve type</summary>
	public class stCamStroke
	{
		/// <summary>dAngle</summary>
		public double dAngle;						/* A / G */
		/// <summary>dStroke</summary>
		public double dStroke;					/* A / G */
	};

	/// <summary>Cam advance table data struct</summary>
	public class CamAdvTableData
	{
		/// <summary>Angle</summary>
		public double dAng;						/* A / Q */
		/// <summary>Strok</summary>
		public double dStroke;					/* A / Q */
		/// <summary>Acceleration</summary>
		public double dAcce;						/* A / Q */
		/// <summary>Velocity</summary>
		public double dVel;						/* A / Q */
		/// <summary>Jerk</summary>
		public double dJerk;						/* A       */
		/// <summary>Line Number</summary>
		public SByte cLineNo;			/*       Q */
		/// <summary>CamData</summary>
		public Int32 iCamData;				/*       Q */

		/// <summary>Cam advance table data struct init</summary>
		public CamAdvTableData()
		{
			// These values equal the defaults the runtime already assigns to fields, so the
			// assignments only make the starting state explicit.
			dAng = 0.0;
			dStroke = 0.0;
			dAcce = 0.0;
			dVel = 0.0;
			dJerk = 0.0;
			// cLineNo is signed, so it holds -128 to 127.
			cLineNo = 0;
			iCamData = 0;
		}
	};

	/// <summary>switch clam data struct</summary>
	public class stDitigalCamSwitchElement
	{
		/// <summary>dStart</summary>
		public double dStart;
		/// <summary>dEnd</summary>
		public double dEnd;
		/// <summary>wSwitchMode</summary>
		public UInt16 wSwitchMode;
		/// <summary>wDirection</summary>
		public UInt16 wDirection;

	}
	#endregion

	/// <summary>CProfileDataProxy</summary>
	public partial class CProfileDataProxy : IDisposable
	{
		#region Protected memebrs

		/// <summary>
		/// Raw pointer into the native calculator, so any class that touches it must be compiled
		/// with unsafe code enabled.
		/// </summary>
		unsafe protected Mileria.GXW3.Controller.Native.ProfileDataCalculator.IProfileData* m_lpNative;
		/// <summary>
		/// Windows module handle for the native library.
		/// </summary>
		unsafe protected HINSTANCE__ * m_hDll;
		#endregion
		
		#region Private methods

		/// <summary>
		/// Runs the same native finalize as Dispose, so calling both repeats the call.
		/// </summary>
		private void __private_finalize()
		{
			DLLDefGetProfileData_Finalize();
		}

		#endregion // Private methods
		#region Protected methods

		/// <summary>
		/// This attribute lets corrupted-state exceptions from native code, such as access
		/// violations, reach managed catch blocks in this method; without it .NET 4.0 does not
		/// deliver them to managed handlers.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		#pragma warning disable
			protected virtual void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
		#pragma warning restore
		{
			// Both branches make the same call, so the native calculator is finalized the same way
			// whether this runs from Dispose() or from a finalizer path.
			if (disposing)
				DLLDefGetProfileData_Finalize();
			else
				DLLDefGetProfileData_Finalize();
		}
		#endregion
		#region Public methods

		/// <summary>CProfileDataProxy</summary>
		public void Dispose()
		{
			Dispose(true);
			// Dispose(true) has already run the native finalize, so finalization is suppressed to
			// keep the GC from running cleanup a second time.
			GC.SuppressFinalize(this);
		}
		#endregion

	}
}
