#region Using Directives

using System;

#endregion

namespace Mileria.SOLNORIA.Protocol.EIP
{
	/// <summary>
	/// The exception class.
	/// </summary>
	public class MILALIAProfileMgrDlgException : Exception
	{
		#region "     Constructor & Destructor     "

		/// <summary>
		/// The default constructor.
		/// </summary>
		public MILALIAProfileMgrDlgException()
		{
		}

		#endregion
	}
}
