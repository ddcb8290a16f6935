namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
	/// <summary>
	/// ArcCalcException
	/// </summary>
	public class ArcCalcExceptionL : System.SystemException
	{
		/// <summary>
		/// Error no
		/// </summary>
		public enum ERROR_NO
		{
			/// <summary> Pattern data is END </summary>
			PATTERN_IS_END,
			/// <summary> First can not not move </summary>
			FIRST_NOT_MOVE,
			/// <summary> Second can not not move </summary>
			SECOND_NOT_MOVE,
			/// <summary> Can not Calc same straight line </summary>
			SAME_STRAIGHT_LINE,
			/// <summary> Radius is too small </summary>
			RADIUS_IS_TOO_SMALL,
			/// <summary> Radius is too big </summary>
			RADIUS_IS_TOO_BIG,
			/// <summary> Different Axis setting </summary>
			DIFFERENT_AITE_AXIS,
			/// <summary> All points on the same straight line </summary>
			ALL_POINTS_ON_SAME_LINE
		}

		/// <summary> Error no </summary>
		private ERROR_NO m_iErrorNo;

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="iErrorNo">error no</param>
		public ArcCalcExceptionL(ERROR_NO iErrorNo)
		{
			// Holds only the error number; the message text is looked up later, so the exception
			// carries no localized text of its own.
			this.m_iErrorNo = iErrorNo;
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="arcCalcException">arcCalcException</param>
		public ArcCalcExceptionL(ArcCalcExceptionL arcCalcException)
		{
			// Guards copying from itself, which would leave the error number unchanged anyway.
			if(this != arcCalcException)
			{
				this.m_iErrorNo = arcCalcException.m_iErrorNo;
			}
		}

        /// <summary>
        /// <para>Gets the error message.</para>
        /// </summary>
        /// <returns>Error message</returns>
        public string GetErrorMessage()
        {
            // An error number outside the handled cases yields this empty string instead of
            // throwing.
            string strMessage = "";

            // Each error number maps to exactly one localized warning string, so adding a member
            // to ERROR_NO needs a matching case here.
            switch (this.m_iErrorNo)
            {
                case ERROR_NO.PATTERN_IS_END:
                    {
						strMessage = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_SmartDlg_WarningMessage03);
                        break;
                    }
                case ERROR_NO.FIRST_NOT_MOVE:
                    {
                        strMessage = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_SmartDlg_WarningMessage04);
                        break;
                    }
                case ERROR_NO.SECOND_NOT_MOVE:
                    {
                        strMessage = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_SmartDlg_WarningMessage05);
                        break;
                    }
                case ERROR_NO.SAME_STRAIGHT_LINE:
                    {
						strMessage = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_SmartDlg_WarningMessage06);
                        break;
                    }
                case ERROR_NO.RADIUS_IS_TOO_SMALL:
                    {
						strMessage = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_SmartDlg_WarningMessage07);
                        break;
                    }
                case ERROR_NO.RADIUS_IS_TOO_BIG:
                    {
						strMessage = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_SmartDlg_WarningMessage08);
                        break;
                    }
                case ERROR_NO.DIFFERENT_AITE_AXIS:
                    {
                        strMessage = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_SmartDlg_WarningMessage12);
                        break;
                    }
                case ERROR_NO.ALL_POINTS_ON_SAME_LINE:
                    {
                        strMessage = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_SmartDlg_WarningMessage13);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }

            return strMessage;
        }

		/// <summary>
		/// <para>Gets the error no.</para>
		/// </summary>
		/// <returns>Error no</returns>
		public ERROR_NO GetErrorNo()
		{
			// Callers can branch on the number rather than parse the localized message.
			return this.m_iErrorNo;
		}
    }
}
