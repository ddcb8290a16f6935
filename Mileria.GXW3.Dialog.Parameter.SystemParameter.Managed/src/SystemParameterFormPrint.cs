/*
 * Printable variant of the system parameter form. Its factory overrides build print-capable
 * editors, so getPrintDocument can cast each editor back to its print type and return that
 * editor's PrintDocument. Initialize also selects the synchro unit tab when the SI pattern is not
 * 1.
 */
using Mileria.GXW3.Controller.Print.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
	public class SystemParameterFormPrint : SystemParameterForm
	{
		/////////////////////////////////////////////////////////////////////////////
		public System.Drawing.Printing.PrintDocument getPrintDocument(long iSubId, IPrintDocument lpPrintDocument)
		{
			// iSubId picks the page: 1 is IO assignment, 2 is multi-CPU and 3 is synchro; any
			// other value, or an editor that is not the print type, falls through to null.
			if (iSubId == 1)
			{
				IOAssignmentEditorControlPrint ctrlPrint = this.IOAssignmentEditor as IOAssignmentEditorControlPrint;

				if (ctrlPrint != null)
				{
					return ctrlPrint.GetPrintDocument(lpPrintDocument);
				}
			}
			else if (iSubId == 2)
			{
				MultiCpuEditorPrint ctrlPrint = this.MultiCpuEditor as MultiCpuEditorPrint;

				if (ctrlPrint != null)
				{
					return ctrlPrint.GetPrintDocument(lpPrintDocument);
				}
			}
			else if (iSubId == 3)
			{
				SynchroEditorPrint ctrlPrint = this.SynchroEditor as SynchroEditorPrint;

				if (ctrlPrint != null)
				{
					return ctrlPrint.GetPrintDocument(lpPrintDocument);
				}
			}

			return null;
		}

		/////////////////////////////////////////////////////////////////////////////
		public SystemParameterFormPrint(EventTransfer EventTransferInstance) : base(EventTransferInstance)
		{
		}

		/////////////////////////////////////////////////////////////////////////////
		public override void UnitUpdateEvent()
		{
		}

		public override bool Initialize(ulong llDataElementID)
		{
			if (!base.Initialize(llDataElementID))
				return false;

			// Reached only after base initialization succeeds; for example, iSIPattern 0 or 2
			// selects the synchro tab, while 1 leaves the current tab.
			if (1 != iSIPattern)
				SelectSynchroUnitTab();

			return true;
		}

		/////////////////////////////////////////////////////////////////////////////
		protected override IOAssignmentEditorControl _CreateInstance_IOAssignmentEditorControl()
		{
			return new IOAssignmentEditorControlPrint(m_EventTransferInstance);
		}

		protected override MultiCpuEditor _CreateInstance_MultiCpuEditor()
		{
			return new MultiCpuEditorPrint(m_EventTransferInstance);
		}

		protected override SynchroEditor _CreateInstance_SynchroEditor()
		{
			return new SynchroEditorPrint(m_EventTransferInstance);
		}
	}
}
