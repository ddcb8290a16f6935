using System;
using Mileria.GXW3.Controller.Print.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Dialog.Print.Managed
{
	/// <summary>
	/// The two bars of the print progress dialog: the whole print job and the current data.
	/// </summary>
	public enum PRINT_PROGRESS_BAR
	{
		ALL,
		DATA_PROGRESS,
	}

	/// <summary>
	/// The print progress dialog the print controller shows while printing (the DialogProvider
	/// hands it out from the "Print" dialog plug-in as PrintProgressDialogProxy). Bars are
	/// numbered by PRINT_PROGRESS_BAR; Cancel is raised when the user presses its cancel button.
	/// </summary>
	public interface IPrintProgressDialog : IDialog, IDisposable
	{
		event CancelEventHandler Cancel;

		void InitializePrtProgressDlg(bool bIsPreview);

		void InitializeProgressBar(int nProgressBar, int lStart, int lEnd);

		/// <summary>Advances the bar by one step.</summary>
		void UpdateProgressBarSetPos(int nProgressBar);

		/// <summary>Sets the bar to lNowVolume of lMaxVolume.</summary>
		void UpdateProgressBarSetPos(int nProgressBar, int lNowVolume, int lMaxVolume);

		void SetPrintItemProgress(int lNow, int lMax);

		void SetDataNameProgress(int lNow, int lMax);

		void UpdateText(string itemName, string dataName, uint pageNo);

		bool CheckCancelButton();

		bool Close();
	}
}

namespace Mileria.GXW3.Dialog.Print.Managed
{
	/// <summary>
	/// The print settings dialog of the "Print" dialog plug-in (PrintCustomDialogProxy): the
	/// printer (DEVNAMES/DEVMODE handles), print target mode and page range chosen by the user.
	/// </summary>
	public interface IPrintCustomDialog : IDialog, System.IDisposable
	{
		void SetParentWindow(System.IntPtr hParent);

		bool LoadPrintSetting();

		System.IntPtr GetDevNames();

		System.IntPtr GetDevMode();

		bool GetPrintTargetMode();

		bool GetPrintPageRangeSetting(out int iFrom, out int iTo);
	}
}
