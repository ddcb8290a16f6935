/*
 * Runs a file-server write test for one setting and reports the outcome in message boxes. It
 * connects through the shared accessor, then runs a single test phase under a progress form that
 * cannot be cancelled. The phase reports one result per I/O number and whether several units were
 * tested. One unit gets a single message; several units get a summary. The connection is closed in
 * finally on every path, including exceptions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Recording.DataAccessLayer.ExternalCommunication;
using Recording.InterfaceData;
using Recording.Properties;
using Recording.UserInterfaceLayer.Helper;
using Recording.UserInterfaceLayer.Helper.ProgressForms;
using Recording.UserInterfaceLayer.Helper.ProgressForms.Engine;
using Recording.UserInterfaceLayer.View.Helper;
using Recording.UserInterfaceLayer.View.Setting.FileServer;
using Result = Recording.UserInterfaceLayer.Helper.ProgressForms.Engine.Procedure.Result;

namespace Recording.BusinessLogicLayer.Function.Setting.FileServer;

internal class TestWriteFileWrapper
{
	#region Private Field

	private readonly IWin32Window view;

	#endregion

	#region Constructor

	public TestWriteFileWrapper(IWin32Window owner)
	{
		view = owner;
	}

	#endregion

	#region Public Method

	/// <summary>
	/// Returns true whenever the planner completes, even if the test itself reports an error. A
	/// failed connection, an incomplete run or an exception returns false and shows the last error
	/// with a failure count of 0.
	/// </summary>
	public bool TestWriteFile(int settingNo, string hostName, string userName, string passWord, string path)
	{
		try
		{
			var connectSetting = new PlatformConnectSetting();
			if (!FileServerCommunicationAccessor.Connect(connectSetting))
			{
				FileServerCommunicationAccessor.ShowLastErrorMessage(view, 0);

				return false;
			}

			var processSetting = new ProgressSetting
			{
				ProgressFormTitle = UIResources.UI_00190016,
				Style = ProgressSetting.ProgressStyle.Marquee,
				Overview = UIResources.UI_00190017
			};
			var processResult = Result.Init;
			Dictionary<ushort, WritingTestResult> testResults = null;
			bool isMultiUnit;

			using (var processForm = new NoCancelProgressForm())
			using (var planner = new Planner(processForm))
			using (var testWriteFilePhase = new FileServerTestWriteFilePhase(processSetting, settingNo, hostName, userName, passWord, path))
			{
				processForm.InvokerApartmentState = System.Threading.ApartmentState.STA;
				processForm.SettingChange(processSetting);
				planner.Items.Enqueue(testWriteFilePhase);

				processResult = planner.Execute(view);

				// The phase's results are read here, inside the using block, before the phase is
				// disposed.
				testResults = testWriteFilePhase.TestResults;
				isMultiUnit = testWriteFilePhase.IsMultiUnit;
			}

			if (processResult == Result.Complete)
			{
				if (isMultiUnit)
				{
					ShowCompleteMessageForMultiUnit(testResults);
				}
				else
				{
					// With an empty dictionary, FirstOrDefault yields a default pair whose Value
					// is the enum's zero value.
					var testResult = testResults.FirstOrDefault().Value;

					if (testResult == WritingTestResult.Success)
					{
						MessageHelper.ShowInformationMessage(view, UIMessages.MI_00180006);
					}
					else
					{
						ShowDetailErrorMessage(testResult);
					}
				}

				return true;
			}

			FileServerCommunicationAccessor.ShowLastErrorMessage(view, 0);

			return false;
		}
		catch (Exception)
		{
			FileServerCommunicationAccessor.ShowLastErrorMessage(view, 0);

			return false;
		}
		finally
		{
			FileServerCommunicationAccessor.Disconnect();
		}
	}

	#endregion

	#region Private Method

	/// <summary>
	/// Three error codes get their own messages; any other value, including Success or Canceled,
	/// falls to the default, which is the same message shown on success.
	/// </summary>
	private void ShowDetailErrorMessage(WritingTestResult testResult)
	{
		switch (testResult)
		{
			case WritingTestResult.SettingNoNG:
				MessageHelper.ShowInformationMessage(view, UIMessages.MI_00180007);
				break;
			case WritingTestResult.AverageNG:
				MessageHelper.ShowInformationMessage(view, UIMessages.MI_00180008);
				break;
			case WritingTestResult.WriteNG:
				MessageHelper.ShowInformationMessage(view, UIMessages.MI_00180009);
				break;
			default:
				MessageHelper.ShowInformationMessage(view, UIMessages.MI_00180006);
				break;
		}
	}

	/// <summary>
	/// Writes one formatted I/O number per line; TrimEnd drops the newline after the last one.
	/// </summary>
	private static string GetIoNoTextLines(List<ushort> ioNoList)
	{
		var textList = new StringBuilder();

		for (var i = 0; i < ioNoList.Count; i++)
		{
			textList.AppendLine(MasterSlaveMessageHelper.GetFormattedIONumber(ioNoList[i]));
		}

		return textList.ToString().TrimEnd();
	}

	private void ShowCompleteMessageForMultiUnit(Dictionary<ushort, WritingTestResult> testResults)
	{
		// Only the first real error, in dictionary order, is reported; Canceled results do not
		// count as errors.
		var testErrorResultList = testResults
			.Where(x => x.Value != WritingTestResult.Success)
			.Where(x => x.Value != WritingTestResult.Canceled)
			.Select(x => x.Value).ToList();

		if (testErrorResultList.Count > 0)
		{
			ShowDetailErrorMessage(testErrorResultList.First());

			return;
		}

		// Reached only when every non-Success result is Canceled. An empty dictionary also passes
		// All, so it shows the OK message with no numbers. Example: {3: Success, 1: Canceled}
		// fails All, so the else branch lists I/O 1.
		if (testResults.All(x => x.Value == WritingTestResult.Success))
		{
			var noErrorIoNoList = testResults
				.Where(x => x.Value == WritingTestResult.Success)
				.Select(x => x.Key)
				.OrderBy(x => x)
				.Select(x => x).ToList();
			var okMessage = string.Format(CultureInfo.InvariantCulture, UIMessages.MI_00180106, GetIoNoTextLines(noErrorIoNoList));

			MessageHelper.ShowInformationMessage(view, okMessage);
		}
		else
		{
			var errorIoNoList = testResults
				.Where(x => x.Value != WritingTestResult.Success)
				.Select(x => x.Key)
				.OrderBy(x => x)
				.Select(x => x).ToList();
			var ngMessage = string.Format(CultureInfo.InvariantCulture, UIMessages.MI_00180107, GetIoNoTextLines(errorIoNoList));

			MessageHelper.ShowInformationMessage(view, ngMessage);
		}
	}

	#endregion
}
