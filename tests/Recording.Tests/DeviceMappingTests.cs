using System.Collections.Generic;
using Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData;
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceLabelListDesignation;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceMapping;
using DeviceInfo = Recording.InterfaceData.DeviceInfo;
using Recording.Platform;
using Xunit;

namespace Recording.Tests
{
	public class DeviceMappingTests
	{
		/// <summary>A stored D map of one byte (blocks 0 to 7) is read into a D range of 12288 words; only the set block 7 counts: 32 words, 64 bytes.</summary>
		[Fact]
		public void StoredMapShorterThanTheRangeCountsOnlyItsSetBlocks()
		{
			var spec = DeviceSpecification.DeviceSpecificationD;
			var binary = new DeviceMappingBinary(spec, new Range(0, 12288), 0);

			binary.ReplaceMappingBinary(new DeviceLocation(0, 0, spec.DeviceCode, spec.ExtensionCode), new List<byte> { 0x80 });

			Assert.Equal(64L, binary.Size);
		}

		/// <summary>After the label list dialog's result is applied, an edit of the device list asks for the total size again.</summary>
		[Fact]
		public void DeviceListEditAfterTheDialogMarksTheTotalSizeStale()
		{
			EntityDataHolder.Instance.LoadEntityData(new ProjectStandIn());
			var setting = new DeviceLabelListDesignationSetting();
			setting.ChangeSetting(new Recording.InterfaceData.DeviceLabelListDesignationSetting
			{
				LocalLabelSampledProgramNumbers = new List<ushort>(),
				DeviceInfosInProgram = new Dictionary<ushort, List<DeviceInfo>>(),
				DeviceInfosInParameter = new Dictionary<ushort, List<DeviceInfo>>(),
			});
			setting.ChangeTotalSize(64);

			setting.DeviceBinaryInfoList.RestoreDefault();

			Assert.True(setting.UpdatingTotalSizeRequired);
		}
	}
}
