using System;
using System.Windows.Forms;

using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.UnitToolCommonOperationController;


namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PositioningMonitorTestTypeR
{
	/// <summary>
	/// Main Dialog of the Positioning Monitor
	/// </summary>
	public class PositioningMonitorTestDlg : System.Windows.Forms.Form
	{
		#region member fields
	    /// <summary>OK</summary>
	    private const int DLG_OK = 1;

        /// <summary>Unit No.</summary>
		protected int m_UnitNo;

        /// <summary>Unit Name</summary>
		protected string m_UnitName;

        /// <summary>Unit Proper-Code</summary>
		protected uint m_ProperCode;

        /// <summary>Unit Build-In Proper-Code</summary>
		protected uint m_CorrProperCode;

        /// <summary>Unit Build-In Proper-Code array</summary>
		protected uint[] m_CorrProperCodeAry;

        /// <summary>Start IO Number(numeric)</summary>
		protected ushort m_StartIO;

        /// <summary>Start IO Number(string)</summary>
        protected string m_StartIOString;

        /// <summary>Slot Number</summary>
		protected ushort m_SlotNoIO;

        /// <summary>write flag(true: write-enabled, false: write-disabled)</summary>
        protected bool m_Writable;

		protected bool	m_VersionFlg;

        /// <summary>Network Type</summary>
        protected uint m_NetWorkKind;

		#endregion

		#region protected methods
		/// <summary>
		/// initialize controller
		/// </summary>
		/// <returns>true: success, false: failed</returns>
		public virtual bool Initialize()
		{
			return true;
		}

        /// <summary>
        /// Unit Select Dialog 
        /// </summary>
        /// <param name="dlgTitle">string of DialogTitle</param>
        /// <returns>true: success, false: failed</returns>
		public bool ShowUnitSelectDlg(string dlgTitle)
		{
			UnitToolCommonOperationControllerProxy controller
				= new UnitToolCommonOperationControllerProxy();
			controller.Initialize();

			controller.SetTitle(dlgTitle);

            // The four proper codes here must match the cases in GetUnitAxisCount; a code added in
            // one place and not the other yields an axis count of 0.
            ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] tmpArray = new ST_GD2COMUIINTELLITOOL_UNITCODETYPE[4];
			tmpArray[0].wProperCode = 0x6241;
			tmpArray[0].wCorrProperCode = 0;
			tmpArray[0].wCPUSeries = 2;
			tmpArray[1].wProperCode = 0x6242;
			tmpArray[1].wCorrProperCode = 0;
			tmpArray[1].wCPUSeries = 2;
			tmpArray[2].wProperCode = 0x6244;
			tmpArray[2].wCorrProperCode = 0;
			tmpArray[2].wCPUSeries = 2;
			tmpArray[3].wProperCode = 0x6245;
			tmpArray[3].wCorrProperCode = 0;
			tmpArray[3].wCPUSeries = 2;
			controller.SetCodeFilterAry(tmpArray, false);

			// Any result other than DLG_OK (1) counts as cancel, and the member fields keep their
			// previous values.
			if(DLG_OK != controller.DoModal())
			{
				return false;
			}

			// Fields are copied before the name check, so a false return caused by an empty name
			// still leaves the new selection's values in place.
			m_UnitNo = controller.GetUnitNo();
			m_UnitName = controller.GetUnitName();
			m_ProperCode = controller.GetProperCode();
			m_CorrProperCode = controller.GetCorrProperCode();
			m_CorrProperCodeAry = controller.GetCorrProperCodeAry();
			m_StartIO = controller.GetStartIO();
            m_StartIOString = controller.GetStartIOString();
			m_SlotNoIO = controller.GetSlotNoIO();
            m_Writable = controller.IsWritable();
			m_VersionFlg = controller.GetVersionflg();

			// An empty unit name is treated as no valid unit selected, even though the dialog
			// returned OK.
			if(this.m_UnitName.Length == 0)
			{
				return false;
			}

			return true;
		}

        /// <summary>
		/// Get Number of Axes of the Unit
		/// </summary>
		/// <returns>Number of Axes</returns>
		protected ushort GetUnitAxisCount()
		{
			// Stays 0 for any proper code outside the four listed, including before a unit has
			// been selected.
			ushort cnt = 0;
			switch(m_ProperCode)
			{
				// Codes 0x6241 and 0x6244 are 2-axis models, while 0x6242 and 0x6245 are 4-axis
				// models.
				case 0x6241:
					cnt =2;
					break;
				case 0x6242:
					cnt=4;
					break;
				case 0x6244:
					cnt=2;
					break;
				case 0x6245:
					cnt=4;
					break;
			}
			return cnt;
		}
		#endregion
	}
}
