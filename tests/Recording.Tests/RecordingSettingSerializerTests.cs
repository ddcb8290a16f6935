/*
 * Round-trips recording settings through RecordingSettingSerializerVer001 and compares what comes
 * back. LoadProject puts a project with one recorder unit into the process-wide EntityDataHolder
 * before the serializer callback is made, so every test calls it first. SaveAndRead writes both
 * the main file data and the version info extension and turns each into bytes. It reads those
 * bytes into fresh file data objects before calling Deserialize, so only the bytes pass from
 * writer to reader. One test keeps to the original layout; the other needs the extension blocks.
 */
using System.Collections.Generic;
using System.Linq;
using Recording.BusinessLogicLayer.Function.Setting.Serializer;
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.BusinessLogicLayer.ModelData.Setting;
using Recording.BusinessLogicLayer.ModelData.Setting.SavePath;
using Recording.DataAccessLayer.FileData.Setting;
using Recording.InterfaceData;
using Recording.Platform;
using Xunit;

namespace Recording.Tests
{
	public class RecordingSettingSerializerTests
	{
		private static RecordingSettingSerializerCallback LoadProject()
		{
			var project = new ProjectStandIn();
			// CPU number 1 matches the ControlCpuNumber of the recorder unit added below.
			project.EntityData.ModelInfo.CpuNumber = 1;
			project.EntityData.UnitInfoList.UnitInfos.Add(new RecorderUnitInfo(
				new UnitInfo { SlotNumber = 1, IONumber = 0x40, InherentCode = UnitInfo.RecorderUnitInherentCode, UnitName = "RD81RC96", ControlCpuNumber = 1 },
				new RecorderUnitParam { RecordingBufferForLoging = new Dictionary<int, int> { { 1, 1024 } } }));
			// EntityDataHolder.Instance is shared by every test in the process, so each test
			// reloads it here before serializing.
			EntityDataHolder.Instance.LoadEntityData(project);
			return new RecordingSettingSerializerCallback(new ControllerStandIn());
		}

		/// <summary>Saves the setting to the offline file layout and reads it back.</summary>
		private static RecordingSetting SaveAndRead(RecordingSetting setting, RecordingSettingSerializerCallback callback)
		{
			var serializer = new RecordingSettingSerializerVer001(callback);
			Assert.Equal(RecordingSettingSerializerVer001.SerializerResult.OK, serializer.Serialize(setting, out var fileData, callback.Compress, callback.CalcCRC));
			// The flag is false here, as it is in GetFileData and SetFileData below.
			serializer.SerializeToExntendFileData(setting, false, out var versionInfo);
			var bytes = fileData.GetFileData(false);

			// The reader gets the callback's CRC routine, the same one that was passed to
			// Serialize.
			var read = new RecordingSettingFileData(callback.CalcCRC);
			read.SetFileData(bytes, false);
			var reader = new RecordingSettingVersionInfoFileData();
			reader.SetFileDataFromVersionInfoFileData(versionInfo.GetFileData());
			// Deserialize takes the setting number from the original, so the result describes the
			// same setting.
			Assert.Equal(RecordingSettingSerializerVer001.SerializerResult.OK, serializer.Deserialize(setting.SettingNo, read, reader, out var result));
			return result;
		}

		/// <summary>Original layout: a simple save path needs no version 07 extension block.</summary>
		[Fact]
		public void BasicSettingIsReadBackEqual()
		{
			var callback = LoadProject();
			var setting = new RecordingSetting(1);
			// RestoreDefault runs first, so only the values changed below differ from the
			// defaults.
			setting.RestoreDefault();
			// The before time goes through the serializer's setter, which returns nothing to
			// check; the after time goes through ChangeAfterSaveTime, which must report success.
			setting.SavePeriodSetting.SaveTriggerData.ChangeBeforeSaveTimeForSerializer(1500);
			Assert.True(setting.SavePeriodSetting.SaveTriggerData.ChangeAfterSaveTime(25u, out _, out _));
			setting.FileSavePathSetting.SavePathSetting.SimpleData.ChangeIsTimeEnabled(false);
			setting.FileSavePathSetting.SavePathSetting.ActionData.ChangeSaveFileMaximumNumber(42);
			// Confirms the premise before saving: this round trip must not involve block 63h.
			Assert.False(setting.FileSavePathSetting.SavePathSetting.IsRequiredExBlock63h);

			var read = SaveAndRead(setting, callback);

			Assert.Equal(1500u, read.SavePeriodSetting.SaveTriggerData.BeforeSaveTime);
			Assert.Equal(25u, read.SavePeriodSetting.SaveTriggerData.AfterSaveTime);
			var path = read.FileSavePathSetting.SavePathSetting;
			Assert.Equal(SavePathSetting.SavePathSettingType.Simple, path.SettingType);
			// Date stays enabled from the defaults, while time, turned off above, reads back off.
			Assert.True(path.SimpleData.IsDateEnabled);
			Assert.False(path.SimpleData.IsTimeEnabled);
			Assert.Equal((ushort)42, path.ActionData.SaveFileMaximumNumber);
		}

		/// <summary>Version 07 layout: a detail path with string data and the trigger comment needs the extension block 63h, and the CPU stop error trigger has its own version 07 block.</summary>
		[Fact]
		public void SettingWithExtensionBlocksIsReadBackEqual()
		{
			var callback = LoadProject();
			var setting = new RecordingSetting(1);
			setting.RestoreDefault();
			var path = setting.FileSavePathSetting.SavePathSetting;
			path.ChangeSettingType(SavePathSetting.SavePathSettingType.Detail);
			Assert.Equal(SavePathDetailData.ChangeFormatResult.Success, path.DetailData.NumericData[0].ChangeEnabled(true));
			Assert.Equal(SavePathNumericData.ChangeDegitResult.Success, path.DetailData.NumericData[0].ChangeDegit(6));
			path.DetailData.NumericData[0].ChangeNumericDisplay(SavePathNumericData.NumericDisplayType.Hexadecimal);
			Assert.Equal(SavePathDetailData.ChangeFormatResult.Success, path.DetailData.StringData[1].ChangeEnabled(true));
			Assert.Equal(SavePathStringData.ChangeStringNumResult.Success, path.DetailData.StringData[1].ChangeStringNum(12));
			Assert.Equal(SavePathDetailData.ChangeFormatResult.Success, path.DetailData.ChangeTriggerComment(true));
			// The trigger comment appears as <TCOMMENT> in the format, and the whole string must
			// come back unchanged.
			Assert.Equal(SavePathDetailData.ChangeFormatResult.Success, path.DetailData.ChangeFormat("<DATETIME><DATA1><DATA4><TCOMMENT>"));
			// Checked before saving, so the round trip really goes through block 63h.
			Assert.True(path.IsRequiredExBlock63h);
			// Only the success flag is checked; the two out values are discarded.
			Assert.True(setting.SaveTriggerSetting.ChangeCPUStopError(true, out _, out _));

			var readSetting = SaveAndRead(setting, callback);
			Assert.True(readSetting.SaveTriggerSetting.CPUStopErrorSave);
			var read = readSetting.FileSavePathSetting.SavePathSetting;

			Assert.Equal(SavePathSetting.SavePathSettingType.Detail, read.SettingType);
			Assert.Equal("<DATETIME><DATA1><DATA4><TCOMMENT>", read.DetailData.Format);
			Assert.True(read.DetailData.NumericData[0].Enabled);
			// A digit count of 6 and hexadecimal display come back as they were set on
			// NumericData[0].
			Assert.Equal((ushort)6, read.DetailData.NumericData[0].Degit);
			Assert.Equal(SavePathNumericData.NumericDisplayType.Hexadecimal, read.DetailData.NumericData[0].NumericDisplay);
			Assert.True(read.DetailData.StringData[1].Enabled);
			Assert.Equal((ushort)12, read.DetailData.StringData[1].StringNum);
			Assert.True(read.DetailData.TriggerComment);
		}
	}
}
