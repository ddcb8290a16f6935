using System;
using System.Drawing.Printing;

using Mileria.GXW3.Controller.Print.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
	/// <summary>
	/// System Parameter Dialog for print
	/// </summary>
	public class SystemParameterDialogPrint : SystemParameterDialog
	{
		/// <summary>
		/// Printdocument of the parameter information
		/// </summary>
		/// <param name="iSubId">Sub task identifier number</param>
		/// <param name="lpPrintDocument">Print document pointer</param>
		/// <returns>non null:Success null:Fail</returns>
		public PrintDocument getPrintDocument( long iSubId, IPrintDocument lpPrintDocument )
		{
			// Null when the inherited form is not the print variant; callers must handle a null
			// document.
			SystemParameterFormPrint lpFormPrint = this.SystemParameterForm as SystemParameterFormPrint;
			if( null != lpFormPrint )
			{
				return lpFormPrint.getPrintDocument( iSubId, lpPrintDocument );
			}
			return null;
		}

		/// <summary>
		/// Create the instance of 'SystemParameterFormPrint'
		/// </summary>
		protected override SystemParameterForm _CreateInstance_SystemParameterForm()
		{
			// Overriding the factory makes the inherited form a SystemParameterFormPrint, which
			// the cast in getPrintDocument depends on.
			return new SystemParameterFormPrint( m_EventTransferInstance );
		}

		#region "For Print"
		/// <summary>
		/// Constructor
		/// </summary>
		public SystemParameterDialogPrint() : base( EventTransfer.InstanceForPrint )
		{
			//Create form
			IntPtr iHandle = this.SystemParameterForm.Handle; //Get the instance and generate the handle.
		}
		#endregion
	}
}
