/*
 * Exercises the camera configuration model through ModelFacade in three ways. It checks the range
 * check on a numeric parameter, a save and reload through the unit parameter file, and the release
 * of the exclusive flag after a failed communication test. A parameter is addressed by a setting
 * ID (which camera) and an ID name that IdNameUtility builds from a category and a parameter. The
 * file tests use a fresh temporary path, which they delete in finally. Each CameraSettingModel is
 * disposed before its file is read again or removed.
 */
using System.Collections.Generic;
using System.IO;
using Camera.CameraConfigurationSetting.Common.Utility;
using Camera.CameraConfigurationSetting.Model.Logic;
using Camera.CameraConfigurationSetting.Model.ValueObjects;
using Recording.InterfaceData;
using Recording.Platform;
using Xunit;

namespace Recording.Tests
{
	public class CameraSettingTests
	{
		/// <summary>
		/// Built once and shared by all tests; the same ID name addresses the TCP port of any
		/// camera setting ID.
		/// </summary>
		private static readonly string TcpPort = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.TCPPortNo);

		[Fact]
		public void NumericRangeParameterRefusesAValueOutsideItsRange()
		{
			var facade = new ModelFacade();
			var before = facade.GetParam<int>(SettingID.Camera2, TcpPort).CurrentValue;

			// 70000 is refused with OutOfRangeError, and the next line checks that the stored
			// value is left as it was; 8080 below is accepted and stored.
			Assert.Equal(ErrorID.OutOfRangeError, facade.ParamChangedRequest(SettingID.Camera2, TcpPort, 70000));
			Assert.Equal(before, facade.GetParam<int>(SettingID.Camera2, TcpPort).CurrentValue);

			Assert.Equal(ErrorID.NoError, facade.ParamChangedRequest(SettingID.Camera2, TcpPort, 8080));
			Assert.Equal(8080, facade.GetParam<int>(SettingID.Camera2, TcpPort).CurrentValue);
		}

		/// <summary>OK writes the cameras into the unit's parameter extension file; opening it again reads them back.</summary>
		[Fact]
		public void CameraSettingsAreSavedToTheUnitParameterFileAndReadBack()
		{
			// The GUID in the name keeps each run's file separate, so a file from an earlier run
			// is never read back.
			var file = Path.Combine(Path.GetTempPath(), "camera-" + System.Guid.NewGuid().ToString("N") + ".prm");
			var project = new ProjectStandIn();
			// Keyed by 0x40, the same unit number the models below are opened with.
			project.CameraData[0x40] = new EntityDataForCamera("Project", "en-US",
				new CameraRecorderUnitParam { MasterSlave = MasterSlaveSetting.Master, RecordingBufferForCamera = new Dictionary<int, int>() });
			var controller = new ControllerStandIn();
			var ip = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.IPAddress);
			var comment = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Comment);
			try
			{
				var facade = new ModelFacade();
				// The model is disposed before the file is reopened, so the second model reads
				// what UpdateAllParam wrote.
				using (var model = new CameraSettingModel(facade, project, controller, file, 0x40))
				{
					model.InitAllParam();
					Assert.Equal(ErrorID.NoError, facade.ParamChangedRequest(SettingID.Camera3, ip, "192.168.3.30"));
					Assert.Equal(ErrorID.NoError, facade.ParamChangedRequest(SettingID.Camera3, TcpPort, 8080));
					Assert.Equal(ErrorID.NoError, facade.ParamChangedRequest(SettingID.Camera3, comment, "Press line"));
					// UpdateAllParam must succeed here; the reopened model below reads its values
					// back from the file.
					Assert.Equal(CameraSettingErrorID.NoError, model.UpdateAllParam().CameraSettingErrorID);
				}

				// A new facade holds none of the first facade's values, so what it shows after
				// InitAllParam can only come from the file.
				var reopened = new ModelFacade();
				using (var model = new CameraSettingModel(reopened, project, controller, file, 0x40))
				{
					Assert.Equal(CameraSettingErrorID.NoError, model.InitAllParam().CameraSettingErrorID);
				}
				// the model keeps addresses in the address box's padded form ("192 . 168 .   3 .  30")
				Assert.Equal("192.168.3.30", reopened.GetParam<string>(SettingID.Camera3, ip).CurrentValue.Replace(" ", ""));
				Assert.Equal(8080, reopened.GetParam<int>(SettingID.Camera3, TcpPort).CurrentValue);
				Assert.Equal("Press line", reopened.GetParam<string>(SettingID.Camera3, comment).CurrentValue);
			}
			finally
			{
				File.Delete(file);
			}
		}

		/// <summary>A communication test that fails after taking the unit's exclusive flag (here on an address with no octets) gives the flag back, so the next test runs.</summary>
		[Fact]
		public void FailedCommunicationTestDoesNotLeaveTheExclusiveFlagSet()
		{
			var file = Path.Combine(Path.GetTempPath(), "camera-" + System.Guid.NewGuid().ToString("N") + ".prm");
			var project = new ProjectStandIn();
			project.CameraData[0x40] = new EntityDataForCamera("Project", "en-US",
				new CameraRecorderUnitParam { MasterSlave = MasterSlaveSetting.Master, RecordingBufferForCamera = new Dictionary<int, int>() });
			try
			{
				var facade = new ModelFacade();
				// The model instance is never referenced; the using keeps it open around both
				// communication tests and disposes it afterwards.
				using (new CameraSettingModel(facade, project, new ControllerStandIn(), file, 0x40))
				{
					var defines = new Dictionary<string, Dictionary<int, string>>();
					// A test on an empty address must end with ComError.
					Assert.Equal(CommunicationTestModel.ComResult.ComError,
						new CommunicationTestModel("", "user", "pass", 80, SettingID.Camera1).ExecuteCommunicationTest(defines, facade).Result);
					// Only one thing is checked here: this second run does not stay Running. Its
					// success is not checked, because no answering device is set up.
					Assert.NotEqual(CommunicationTestModel.ComResult.Running,
						new CommunicationTestModel("192.168.3.30", "user", "pass", 80, SettingID.Camera1).ExecuteCommunicationTest(defines, facade).Result);
				}
			}
			finally
			{
				File.Delete(file);
			}
		}
	}
}
