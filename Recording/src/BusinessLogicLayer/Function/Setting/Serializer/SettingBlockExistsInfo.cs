/*
 * Builds a bit mask stating which setting blocks a recording setting contains. The first three
 * bits are set every time. The others depend on whether files are saved to a file server, whether
 * any camera receive targets exist, whether any of four extended blocks is required, and the
 * caller's SFC flag.
 */
using System;
using Recording.BusinessLogicLayer.ModelData.Setting;
using Recording.BusinessLogicLayer.ModelData.Setting.SavePath;

namespace Recording.BusinessLogicLayer.Function.Setting.Serializer;

internal static class SettingBlockExistsInfo
{
	[System.Flags]
	private enum BitField : uint
	{
		SettingBlock = 0x1u,
		RecordingSettingBlock = 0x2u,
		FileListBlock = 0x4u,
		SaveLocationBlock = 0x8u,
		CameraReceiveBlock = 0x10u,
		RecorderVer07SettingBlock = 0x20u,
		SfcCollectSettingBlock = 0x40u
	}

	/// <summary>
	/// Example: file-server destination, no camera targets, no extended blocks and the flag false
	/// gives 0x1 | 0x2 | 0x4 | 0x8 = 0xF.
	/// </summary>
	public static uint GetSettingBlockExistsInfo(RecordingSetting recordingSetting, bool isRequiredSfcCollectSettingHeader)
	{
		BitField bitField = (BitField)0u;
		bitField |= BitField.SettingBlock;
		bitField |= BitField.RecordingSettingBlock;
		bitField |= BitField.FileListBlock;
		var savePathSetting = recordingSetting.FileSavePathSetting.SavePathSetting;
		if (savePathSetting.SaveDestination == SavePathSetting.SaveDestinationType.FileServer)
		{
			bitField |= BitField.SaveLocationBlock;
		}
		if (recordingSetting.CameraReceiveTargetSetting.GetAllCameraReceiveTargetCount(recordingSetting.CameraReceiveTargetSetting.RecordingSettingInfoList) > 0)
		{
			bitField |= BitField.CameraReceiveBlock;
		}
		// Any one of the four extended-block requirements sets the single 0x20 bit.
		if (recordingSetting.SaveTriggerSetting.IsRequiredExBlock61h
			|| recordingSetting.SaveTriggerSetting.IsRequiredExBlock62h
			|| recordingSetting.FileSavePathSetting.SavePathSetting.IsRequiredExBlock63h
			|| recordingSetting.SaveTriggerSetting.CameraEventTriggerSetting.IsRequiredExBlock64h)
		{
			bitField |= BitField.RecorderVer07SettingBlock;
		}
		if (isRequiredSfcCollectSettingHeader)
		{
			bitField |= BitField.SfcCollectSettingBlock;
		}
		return (uint)bitField;
	}
}
