/*
 * Holds error codes as uint compile-time constants, grouped into regions by their hexadecimal
 * range; the class has no state or methods, so code that uses it only compares or returns these
 * values.
 */
using System;







namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TraceAxisTypeL

{
	/// <summary>

	/// Errors for TraceAxisTypeL dialogs

	/// </summary>

	class TraceErr

	{

		/// <summary>
		/// UInt32 is the same type as the uint used below; this value shares only its top byte with
		/// the grouped codes.
		/// </summary>
		public const UInt32 GD2WndOpr_ERR = 0x86000000;



	#region [GD2ComUI_IntelliTrace_ERR_xxxxxx]

		/// <summary>
		/// Base of the general group; members below add 1 through 0xB to it, and OTHER takes 0xFF,
		/// leaving 0xC to 0xFE unassigned.
		/// </summary>
		public const uint GD2ComUI_IntelliTrace_ERR =					0x86300000;

		public const uint GD2ComUI_IntelliTrace_ERR_MEMORY =			0x86300001;

		public const uint GD2ComUI_IntelliTrace_ERR_INTERNAL =			0x86300002;

		public const uint GD2ComUI_IntelliTrace_ERR_PARAMETER =			0x86300003;

		public const uint GD2ComUI_IntelliTrace_ERR_NODATA =			0x86300004;

		public const uint GD2ComUI_IntelliTrace_ERR_NOMATCHDATA =		0x86300005;

		public const uint GD2ComUI_IntelliTrace_ERR_CHANGEVALUE =		0x86300006;

		public const uint GD2ComUI_IntelliTrace_ERR_CHANGETYPE =		0x86300007;

		public const uint GD2ComUI_IntelliTrace_ERR_NOPROJECT =			0x86300008;

		public const uint GD2ComUI_IntelliTrace_ERR_WINDOWWIDTH =		0x86300009;

		public const uint GD2ComUI_IntelliTrace_ERR_WINDOWHEIGHT =		0x8630000A;

		public const uint GD2ComUI_IntelliTrace_ERR_FILEOPEN =			0x8630000B;

		public const uint GD2ComUI_IntelliTrace_ERR_OTHER =				0x863000ff;

	#endregion

	#region [GD2ComUI_IntelliTrace_ERR_SETUP_xxxxxx]

		/// <summary>
		/// The setup and trace regions share one numbering run, 0x86301001 through 0x86301009, so a
		/// new code in either region needs a value not already taken in that run.
		/// </summary>
		public const uint GD2ComUI_IntelliTrace_ERR_DNAVI =				0x86301001;

		public const uint GD2ComUI_IntelliTrace_ERR_CABOBJECT =			0x86301002;

	#endregion

	#region [GD2ComUI_IntelliTrace_ERR_TRACE_xxxxxx]

		public const uint GD2ComUI_IntelliTrace_ERR_INITIALIZE =		0x86301003;

		public const uint GD2ComUI_IntelliTrace_ERR_COND_WRITE =		0x86301004;

		public const uint GD2ComUI_IntelliTrace_ERR_COND =				0x86301005;

		public const uint GD2ComUI_IntelliTrace_ERR_STOP_THREAD =		0x86301006;

		public const uint GD2ComUI_IntelliTrace_ERR_TRACEREAD =			0x86301007;

		public const uint GD2ComUI_IntelliTrace_ERR_RETRY =				0x86301008;

		public const uint GD2ComUI_IntelliTrace_ERR_TRACECANCEL =		0x86301009;

	#endregion

	#region [GD2ComUI_IntelliTrace_ERR_MESSAGE_xxxxxx]

		/// <summary>
		/// Unlike the setup and trace regions, this region defines its base 0x86302000 as a member,
		/// with codes counting up from 1 after it.
		/// </summary>
		public const uint GD2ComUI_IntelliTrace_ERR_MESSAGE =			0x86302000;

		public const uint GD2ComUI_IntelliTrace_ERR_MTRACESTART =		0x86302001;

		public const uint GD2ComUI_IntelliTrace_ERR_MTRACEABORT =		0x86302002;

		public const uint GD2ComUI_IntelliTrace_ERR_MINVALIDTRACEDATA =	0x86302003;

		public const uint GD2ComUI_IntelliTrace_ERR_CHECKCODE =			0x86302004;

		public const uint GD2ComUI_IntelliTrace_ERR_UNITIDENTITY =		0x86302005;

		/// <summary>
		/// Last assigned message code, so the next free value here is 0x86302007.
		/// </summary>
		public const uint GD2ComUI_IntelliTrace_ERR_CPU =				0x86302006;

	#endregion

	}

}
